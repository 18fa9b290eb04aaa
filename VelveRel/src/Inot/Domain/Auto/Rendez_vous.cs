/*
 * Appointment event and the deepest class in the calendar chain. It adds recurrence, organizer,
 * privacy and synchronisation columns to tEvent. Its constructor runs after those of Evenement,
 * Evenement_calendrier and Evenement_personne_pour_calendrier, so "RV" is the identifier that
 * remains. Text columns stay strings, while the recurrence bounds, flags and counters are typed
 * nullable values picked by the MapperHelperEnum given with each column.
 */
using System;
using System.Collections.Generic;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.DataMapping;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.InotWorker;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tEvent", "eve", true)]
    public class Rendez_vous : Evenement_personne_pour_calendrier
    {
        public const string BOID = "RV";

        /// <summary>
        /// Place codes 10029 to 10032, with -1 for any code that is not listed.
        /// </summary>
        public enum Emplacement_LIEUEnum
        {
            Unmanaged = -1,
            sur_place_10029 = 10029,
            a_lexterieur_10030 = 10030,
            au_restaurant_10031 = 10031,
            a_lhotel_10032 = 10032,
        }

        /// <summary>
        /// Recurrence units: four codes from 10033 to 10036 and two in the 35000 range (35001,
        /// 35002), so a new unit cannot be assumed to follow 10036.
        /// </summary>
        public enum Toustoutes_les_PERIEnum
        {
            Unmanaged = -1,
            Jours_10033 = 10033,
            Semaines_10034 = 10034,
            Mois_même_quantieme_10035 = 10035,
            Ans_10036 = 10036,
            _15_jours_35001 = 35001,
            Mois_même_joursemaine_35002 = 35002,
        }

        /// <summary>
        /// Category codes 10019 to 10028, one member for each value.
        /// </summary>
        public enum Type_CATEEnum
        {
            Unmanaged = -1,
            Signature_10019 = 10019,
            Demande_de_renseignements_10020 = 10020,
            Premier_contact_10021 = 10021,
            Reunion_10022 = 10022,
            Ouverture_du_courrier_10023 = 10023,
            Indisponible_10024 = 10024,
            Trajet_10025 = 10025,
            Conges_10026 = 10026,
            Formation_10027 = 10027,
            Exterieur_10028 = 10028,
        }

        public Rendez_vous() : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "E";
        }
                [InotProperty("tEvent","eveRVRC",MapperHelperEnum.None,0)]
        public virtual string Info_de_la_recurrence  { get; set; } 
                /// <summary>
                /// A plain Integer column, eveRVTY, kept apart from the Type property below, which
                /// reads eveCATE through IntTraduction into Type_CATEEnum.
                /// </summary>
                [InotProperty("tEvent","eveRVTY",MapperHelperEnum.Integer,0)]
        public virtual long? Type_de_rendez_vous  { get; set; } 
                /// <summary>
                /// The User mapper gives a pair of an int key and a string; the property is null
                /// when no pair is set.
                /// </summary>
                [InotProperty("tEvent","eveORGA",MapperHelperEnum.User,0)]
        public virtual KeyValuePair<int, string>? Organisateur_du_rendez_vous  { get; set; } 
                [InotProperty("tEvent","eveCATE",MapperHelperEnum.IntTraduction,0)]
        public virtual Type_CATEEnum? Type  { get; set; } 
                [InotProperty("tEvent","evePERI",MapperHelperEnum.IntTraduction,0)]
        public virtual Toustoutes_les_PERIEnum? Toustoutes_les  { get; set; } 
                [InotProperty("tEvent","eveDMOD",MapperHelperEnum.None,0)]
        public virtual string Date_de_derniere_modification_par_utilisateur  { get; set; } 
                [InotProperty("tEvent","eveDSYN",MapperHelperEnum.None,0)]
        public virtual string Derniere_synchro_Exchange  { get; set; } 
                /// <summary>
                /// Date_de_debut and Date_de_fin stay strings, but the recurrence bounds
                /// Debut_periodicite and Fin_periodicite are Date-mapped to DateTime?.
                /// </summary>
                [InotProperty("tEvent","eveDDPR",MapperHelperEnum.Date,0)]
        public virtual DateTime? Debut_periodicite  { get; set; } 
                /// <summary>
                /// Override on the same eveDAFI column that Evenement maps.
                /// </summary>
                [InotProperty("tEvent","eveDAFI",MapperHelperEnum.None,0)]
        public override string Date_de_fin  { get; set; } 
                [InotProperty("tEvent","eveDSYM",MapperHelperEnum.None,0)]
        public virtual string Derniere_synchro_Outlook  { get; set; } 
                [InotProperty("tEvent","eveDFPR",MapperHelperEnum.Date,0)]
        public virtual DateTime? Fin_periodicite  { get; set; } 
                /// <summary>
                /// Prive, Protege and Occurrence_autonome are bool?, so an absent value stays
                /// distinct from false.
                /// </summary>
                [InotProperty("tEvent","eveRPRI",MapperHelperEnum.Boolean,0)]
        public virtual bool? Prive  { get; set; } 
                [InotProperty("tEvent","eveRPRO",MapperHelperEnum.Boolean,0)]
        public virtual bool? Protege  { get; set; } 
                /// <summary>
                /// ID_modele, N_occurrence, Nbr_total_doccurrences and Nbr_de_convocations are all
                /// Integer-mapped long? values.
                /// </summary>
                [InotProperty("tEvent","eveRVMT",MapperHelperEnum.Integer,0)]
        public virtual long? ID_modele  { get; set; } 
                [InotProperty("tEvent","eveRVNO",MapperHelperEnum.Integer,0)]
        public virtual long? N_occurrence  { get; set; } 
                [InotProperty("tEvent","eveLIEU",MapperHelperEnum.IntTraduction,0)]
        public virtual Emplacement_LIEUEnum? Emplacement  { get; set; } 
                [InotProperty("tEvent","eveRVPM",MapperHelperEnum.Boolean,0)]
        public virtual bool? Occurrence_autonome  { get; set; } 
                [InotProperty("tEvent","eveRVTO",MapperHelperEnum.Integer,0)]
        public virtual long? Nbr_total_doccurrences  { get; set; } 
                [InotProperty("tEvent","eveNCVN",MapperHelperEnum.Integer,0)]
        public virtual long? Nbr_de_convocations  { get; set; } 
                /// <summary>
                /// A text column, eveOLID, kept as a string like Derniere_synchro_Outlook and
                /// Derniere_synchro_Exchange.
                /// </summary>
                [InotProperty("tEvent","eveOLID",MapperHelperEnum.None,0)]
        public virtual string ID_Outlook  { get; set; } 
    }
}
