/*
 * Converts a ValeurReferentielType, with its Code, Libelle and Referentiel, between the EcaaseV4
 * model and the Flux DTO in both directions by plain assignment.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    using Ralbenex.GALRONEX.Flux.DTO;

    using ECAASE4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

    public static class ValeurReferentielTypeExtensions
    {
        public static ValeurReferentielType ToRalbenexType(this ECAASE4.ValeurReferentielType item)
        {
            // Null gives null. Otherwise a new object holds the same three values, so a round trip
            // through both methods keeps them.
            if (item == null) return null;

            return new ValeurReferentielType
            {
                Code = item.Code,
                Libelle = item.Libelle,
                Referentiel = item.Referentiel
            };
        }

        public static ECAASE4.ValeurReferentielType ToEcaaseV4(this ValeurReferentielType item)
        {
            if (item == null) return null;

            return new ECAASE4.ValeurReferentielType
            {
                Code = item.Code,
                Libelle = item.Libelle,
                Referentiel = item.Referentiel
            };
        }
    }
}
