using Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;
using System;

namespace Ralbenex.WinNotaires.AAE.Enumerations.Extension
{
    public static class NatureActeTypeExtensions
    {
        /// <summary>
        /// Maps the deed nature to the newer interface, where several names are shortened, for
        /// example Droit_de_la_famille becomes Droit_famille. Any value outside the six defined
        /// members throws.
        /// </summary>
        public static Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType ToEcaaseV4(this NatureActeType winnotValue)
        {
            switch (winnotValue)
            {
                case NatureActeType.Droit_de_la_famille:
                    return Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType.Droit_famille;
                case NatureActeType.Droit_rural:
                    return Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType.Droit_rural;
                case NatureActeType.Droit_des_collectivités_locales:
                    return Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType.Droit_col_locale;
                case NatureActeType.Autre:
                    return Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType.AutreType;
                case NatureActeType.Droit_des_entreprises:
                    return Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType.Droit_entreprise;
                case NatureActeType.Droit_immobilier:
                    return Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4.NatureActeType.Droit_immobilier;
                default:
                    throw new ArgumentOutOfRangeException(nameof(winnotValue));
            }
        }
    }
}
