/*
 * Converts an establishment between the Flux DTO and the EcaaseV4 model in both directions. It
 * reuses the address conversions, so the nested Adresse is rebuilt as a new object of the target
 * type.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    using Ralbenex.GALRONEX.Flux.DTO;

    using ECAASE4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

    public static class EtablissementTypeExtensions
    {
        public static EtablissementType ToRalbenexType(this ECAASE4.EtablissementType item)
        {
            // Null in gives null out. A null Adresse also becomes null, through the null check in
            // the AdresseType conversion.
            if (item == null) return null;

            return new EtablissementType
            {
                Adresse = item.Adresse.ToRalbenexType(),
                RaisonSociale = item.RaisonSociale
            };
        }

        public static ECAASE4.EtablissementType ToEcaaseV4(this EtablissementType item)
        {
            if (item == null) return null;

            return new ECAASE4.EtablissementType
            {
                Adresse = item.Adresse.ToEcaaseV4(),
                RaisonSociale = item.RaisonSociale
            };
        }
    }
}
