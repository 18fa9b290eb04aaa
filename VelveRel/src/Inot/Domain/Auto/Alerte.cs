/*
 * Models the alert kind of event in the "tEvent" mapping, with the "eve" prefix that every event
 * class here shares. It adds a creator text column, an alert category chosen from a fixed list of
 * numeric codes, and an end date re-declared on the same eveDAFI column that Evenement uses.
 * Evenement's constructor runs first, and this constructor then replaces the identifier it set
 * with "ALRT".
 */
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tEvent", "eve", true)]
    public class Alerte : Evenement
    {
        public const string BOID = "ALRT";

        /// <summary>
        /// Each member's value is the code stored in eveATYP, and each name ends with that same
        /// number; -1 is for a code that is not in the list.
        /// </summary>
        public enum Categorie_ATYPEnum
        {
            Unmanaged = -1,
            Alerte_perso_10017 = 10017,
            Peremption_pieces_10018 = 10018,
            Renouvellement_a_faire_56001 = 56001,
            Relance_a_faire_56002 = 56002,
            A_deposer_au_greffe_date_de_signature_56003 = 56003,
            Non_revenus_du_greffe_date_de_depot_56004 = 56004,
            A_deposer_au_service_de_la_publicite_fonciere_date_de_signature_56005 = 56005,
            Non_revenus_du_service_de_la_publicite_fonciere_date_de_depot_56006 = 56006,
            A_deposer_a_lenregistrement_date_de_signature_56007 = 56007,
            Non_revenus_de_lenregistrement_date_de_depot_56008 = 56008,
            A_deposer_au_livre_foncier_date_de_signature_56009 = 56009,
            Non_revenus_du_livre_foncier_date_de_depot_56010 = 56010,
            Refus__Rejets_non_regularises_56011 = 56011,
        }

        public Alerte() : base()
        {
            // Evenement's constructor has already set "EVEN" by this point, so this assignment is
            // what leaves a new Alerte reporting "ALRT".
            ObjectBoid = BOID;
            ObjectBoEntId = "E";
        }
                [InotProperty("tEvent","eveDAFI",MapperHelperEnum.None,0)]
        public override string Date_de_fin  { get; set; } 
                [InotProperty("tEvent","eveOAPE",MapperHelperEnum.None,0)]
        public virtual string Cree_par  { get; set; } 
                /// <summary>
                /// The 10017 passed here is the value of Alerte_perso_10017.
                /// </summary>
                [InotProperty("tEvent","eveATYP",MapperHelperEnum.IntTraduction,10017)]
        public virtual Categorie_ATYPEnum? Categorie  { get; set; } 
    }
}
