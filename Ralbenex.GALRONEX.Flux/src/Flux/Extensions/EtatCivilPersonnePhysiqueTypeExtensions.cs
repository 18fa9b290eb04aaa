/*
 * Converts a person's civil status between the Flux DTO and the EcaaseV4 model in both directions.
 * Names and birth details are assigned as they are, while Civilite and Prenoms go through their
 * own conversion extensions.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    using Ralbenex.GALRONEX.Flux.DTO;

    using ECAASE4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

    public static class EtatCivilPersonnePhysiqueTypeExtensions
    {
        public static EtatCivilPersonnePhysiqueType ToRalbenexType(this ECAASE4.EtatCivilPersonnePhysiqueType item)
        {
            // Null input returns null before any nested conversion runs.
            if (item == null) return null;

            // DateNaissance and the other plain fields are assigned directly, so both types must
            // declare them with matching types. Civilite and Prenoms are converted, not shared.
            return new EtatCivilPersonnePhysiqueType
            {
                Civilite = item.Civilite.ToRalbenexType(),
                CommuneNaissance = item.CommuneNaissance,
                DateNaissance = item.DateNaissance,
                DepartementNaissance = item.DepartementNaissance,
                LibellePaysNaissance = item.LibellePaysNaissance,
                Nom = item.Nom,
                Prenoms = item.Prenoms.ToRalbenexType()
            };
        }

        /// <summary>
        /// Reverse of ToRalbenexType with the same field list, so both methods must be kept in step
        /// when fields change.
        /// </summary>
        public static ECAASE4.EtatCivilPersonnePhysiqueType ToEcaaseV4(this EtatCivilPersonnePhysiqueType item)
        {
            if (item == null) return null;

            return new ECAASE4.EtatCivilPersonnePhysiqueType
            {
                Civilite = item.Civilite.ToEcaaseV4(),
                CommuneNaissance = item.CommuneNaissance,
                DateNaissance = item.DateNaissance,
                DepartementNaissance = item.DepartementNaissance,
                LibellePaysNaissance = item.LibellePaysNaissance,
                Nom = item.Nom,
                Prenoms = item.Prenoms.ToEcaaseV4()
            };
        }
    }
}
