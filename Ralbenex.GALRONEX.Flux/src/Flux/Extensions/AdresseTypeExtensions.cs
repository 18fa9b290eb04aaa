/*
 * Converts an address between the Flux DTO AdresseType and the EcaaseV4 model AdresseType in both
 * directions. Each field is copied one to one, and only the street type is passed to its own
 * conversion extension.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    using Ralbenex.GALRONEX.Flux.DTO;

    using ECAASE4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

    public static class AdresseTypeExtensions
    {
        /// <summary>
        /// Returns null for null input. Otherwise it builds a new DTO: the plain fields are
        /// assigned from the model, and VoieType is converted rather than assigned.
        /// </summary>
        public static AdresseType ToRalbenexType(this ECAASE4.AdresseType item)
        {
            if (item == null) return null;

            return new AdresseType
            {
                AdresseLigne2 = item.AdresseLigne2,
                AdresseLigne3 = item.AdresseLigne3,
                CodePostal = item.CodePostal,
                LieuDit = item.LieuDit,
                Localite = item.Localite,
                Pays = item.Pays,
                Voie = item.Voie,
                VoieExtension = item.VoieExtension,
                VoieNumero = item.VoieNumero,
                VoieType = item.VoieType.ToRalbenexType()
            };
        }

        /// <summary>
        /// Mirror of ToRalbenexType with the same field list, so a field added to one method must
        /// also be added here.
        /// </summary>
        public static ECAASE4.AdresseType ToEcaaseV4(this AdresseType item)
        {
            if (item == null) return null;

            return new ECAASE4.AdresseType
            {
                AdresseLigne2 = item.AdresseLigne2,
                AdresseLigne3 = item.AdresseLigne3,
                CodePostal = item.CodePostal,
                LieuDit = item.LieuDit,
                Localite = item.Localite,
                Pays = item.Pays,
                Voie = item.Voie,
                VoieExtension = item.VoieExtension,
                VoieNumero = item.VoieNumero,
                VoieType = item.VoieType.ToEcaaseV4()
            };
        }
    }
}
