/*
 * Converts the WinNotaires deed nature into the EcaaseV4 model's enum of the same name, as an
 * extension method called as value.ToEcaaseV4(). The return type is written out in full because
 * both enums are named NatureActeType.
 */
using Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;
using System;

namespace Ralbenex.WinNotaires.AAE.Enumerations.Extension
{
    public static class NatureActeTypeExtensions
    {
        /// <summary>
        /// Maps the deed nature to the newer interface, where several names are shortened, for
        /// example Droit_de_la_famille becomes Droitdelafamille. Any value outside the six defined
        /// members throws.
        /// </summary>
        public static Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType ToEcaaseV4(this NatureActeType winnotValue)
        {
            // Each case maps one member to exactly one target. A member added later to the source
            // enum falls to the default and throws until a case is added here.
            switch (winnotValue)
            {
                case NatureActeType.Droit_de_la_famille:
                    return Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType.Droitdelafamille;
                case NatureActeType.Droit_rural:
                    return Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType.Droitrural;
                case NatureActeType.Droit_des_collectivités_locales:
                    return Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType.Droitdescollectivitéslocales;
                case NatureActeType.Autre:
                    return Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType.Autre;
                case NatureActeType.Droit_des_entreprises:
                    return Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType.Droitdesentreprises;
                case NatureActeType.Droit_immobilier:
                    return Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType.Droitimmobilier;
                // This is also reached by an integer cast to the enum that matches no member, for
                // example (NatureActeType)99.
                default:
                    throw new ArgumentOutOfRangeException(nameof(winnotValue));
            }
        }
    }
}
