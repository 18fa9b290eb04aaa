/*
 * Translates the V4 and V1 NatureActeType enums into the shared NatureActe enum through two
 * ToNatureActe extension overloads with the same case-by-case mapping. The receiver's static type
 * picks the overload, and any value without its own case ends as NatureActe.Autre instead of
 * throwing.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DOM.Extensions
{
    public static class NatureActeTypeExtensions
    {
        /// <summary>
        /// Maps each named V4 value to its NatureActe counterpart with a switch; every path
        /// returns, so a caller always gets a result and never an exception.
        /// </summary>
        public static NatureActe ToNatureActe(this Model.EcaaseV4.NatureActeType natureActeType)
        {
            switch (natureActeType)
            {
                case Model.EcaaseV4.NatureActeType.Droitdelafamille:
                    return NatureActe.DroitFamille;
                case Model.EcaaseV4.NatureActeType.Droitdesentreprises:
                    return NatureActe.DroitEntreprises;
                case Model.EcaaseV4.NatureActeType.Droitimmobilier:
                    return NatureActe.DroitImmobilier;
                case Model.EcaaseV4.NatureActeType.Droitrural:
                    return NatureActe.DroitRural;
                case Model.EcaaseV4.NatureActeType.Droitdescollectivitéslocales:
                    return NatureActe.DroitCollectivitesLocales;
                case Model.EcaaseV4.NatureActeType.Autre:
                    return NatureActe.Autre;
                // An enum variable can hold any integer, for example (NatureActeType)99, so this
                // branch turns such values into Autre, the same result as the explicit Autre case.
                default:
                    return NatureActe.Autre;
            }
        }
        /// <summary>
        /// Mirrors the V4 overload for V1 values and returns the same NatureActe members, so the
        /// result does not show whether the source was V1 or V4.
        /// </summary>
        public static NatureActe ToNatureActe(this Model.EcaaseV1.NatureActeType natureActeType)
        {
            switch (natureActeType)
            {
                case Model.EcaaseV1.NatureActeType.Droitdelafamille:
                    return NatureActe.DroitFamille;
                case Model.EcaaseV1.NatureActeType.Droitdesentreprises:
                    return NatureActe.DroitEntreprises;
                case Model.EcaaseV1.NatureActeType.Droitimmobilier:
                    return NatureActe.DroitImmobilier;
                case Model.EcaaseV1.NatureActeType.Droitrural:
                    return NatureActe.DroitRural;
                case Model.EcaaseV1.NatureActeType.Droitdescollectivitéslocales:
                    return NatureActe.DroitCollectivitesLocales;
                case Model.EcaaseV1.NatureActeType.Autre:
                    return NatureActe.Autre;
                default:
                    return NatureActe.Autre;
            }
        }
    }
}
