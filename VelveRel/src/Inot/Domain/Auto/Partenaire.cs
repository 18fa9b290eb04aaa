/*
 * Extends Contact into a Partenaire. The constructor overwrites the inherited ObjectBoid, and new
 * fields add a partner type code, two boolean flags and a mailing reference. Several inherited
 * members are overridden or hidden so that each binds its own "per" column. Hiding matters:
 * Civilite and Renseignement_1 to 3 here are new properties with their own enums and columns, so
 * code holding a Contact reference still reaches Contact's versions.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using System;
    using VelveRel.Inot.DataMapping.Sql;
    using VelveRel.Inot.Domain.Mapper;
    using VelveRel.Inot.InotConfiguration;

    [InotClass("tPerson", "per")]
    public class Partenaire : Contact
    {
        public const string BOID = "COPT";

        /// <summary>
        /// Contact's constructor first sets ObjectBoid to "COCT". This body then replaces it, so a
        /// new Partenaire ends with ObjectBoid "COPT" and ObjectBoEntId "P".
        /// </summary>
        public Partenaire () : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "P";
        }

        [InotProperty("tPerson", "perICAR", MapperHelperEnum.None)]
        public virtual string Numero_Icare { get ; set ; }

        [InotProperty("tPerson", "perMAJA", MapperHelperEnum.Boolean)]
        public virtual bool? Ne_pas_mettre_a_jour_automatiquement { get ; set ; }

        [InotProperty("tPerson", "perPHAB", MapperHelperEnum.Boolean)]
        public virtual bool? Partenaire_habituel { get ; set ; }

        /// <summary>
        /// Codes run from 20007 to 20028, then jump to 2000139 and 10008386. Each member name ends
        /// with its value, and that pairing must be kept when adding members.
        /// </summary>
        public enum Type_partenaire_TYPPEnum
        {
            Unmanaged = -1,
            Agence_immobiliere_20007 = 20007,
            Avocats_20008 = 20008,
            Banques_agences_20009 = 20009,
            Banques_successions_20010 = 20010,
            Cabinets_dassurance_20011 = 20011,
            Cabinets_techniques_amiante_20012 = 20012,
            Caisses_de_retraite_20013 = 20013,
            Commissaire_Priseur_20014 = 20014,
            Genealogistes_20015 = 20015,
            Geometres_20016 = 20016,
            Huissiers_20017 = 20017,
            Service_de_la_publicite_fonciere_20018 = 20018,
            Livres_Fonciers_20019 = 20019,
            Mandataires_liquidateurs_20020 = 20020,
            Notaires_Lecture_seule_20021 = 20021,
            Notaires_modifiable___ancien_fichier_20022 = 20022,
            Offices_Lecture_seule_20023 = 20023,
            Recettes_SIE_des_impots_20024 = 20024,
            Recettes_perceptions_20025 = 20025,
            SAFER_20026 = 20026,
            Syndics_de_co_propriete_20027 = 20027,
            Tribunaux_de_commerce_20028 = 20028,
            Tribunaux_de_Grande_Instance_2000139 = 2000139,
            Annexes_Lecture_seule_10008386 = 10008386
        }

        [InotProperty("tPerson", "perTYPP", MapperHelperEnum.IntTraduction)]
        public virtual Type_partenaire_TYPPEnum? Type_partenaire { get; set; }

        [InotProperty("tPerson", "perVOEU", MapperHelperEnum.Boolean)]
        public override bool? Envoi_des_voeux { get ; set ; }

        /// <summary>
        /// Adds Maître_20293 and Maîtres_20294 to Contact's civility codes, but it is a separate
        /// type, so values need a cast to move between the two enums.
        /// </summary>
        public enum Civilite_CIVEnum
        {
            Unmanaged = -1,
            Monsieur_20287 = 20287,
            Madame_20289 = 20289,
            Mademoiselle_20291 = 20291,
            Maître_20293 = 20293,
            Maîtres_20294 = 20294,
            ETUDE_10008387 = 10008387,
        }

        /// <summary>
        /// Declared new, this hides Contact.Civilite. Both bind perCIV but keep separate storage,
        /// so setting one through a Partenaire reference leaves the other, reached through a
        /// Contact reference, unchanged.
        /// </summary>
        [InotProperty("tPerson", "perCIV", MapperHelperEnum.IntTraduction)]
        public new Civilite_CIVEnum? Civilite { get; set; }

        [InotProperty("tPerson", "perNPIN", MapperHelperEnum.None)]
        public override string N_interne { get; set; }

        [InotProperty("tPerson", "perFNAM", MapperHelperEnum.None)]
        public override string Prenom { get; set; }

        [InotProperty("tPerson", "perNAMR", MapperHelperEnum.None)]
        public virtual string Prenom_ou_Abrege { get; set; }

        public enum Renseignement_1_RSG6Enum
        {
            Unmanaged = -1,
        }

        /// <summary>
        /// Hides Contact's non-virtual Renseignement_1, which stays bound to perRSG1. This one
        /// binds perRSG6, and Renseignement_2 and 3 below likewise bind perRSG7 and perRSG8.
        /// </summary>
        [InotProperty("tPerson", "perRSG6", MapperHelperEnum.IntTraduction)]
        public virtual Renseignement_1_RSG6Enum? Renseignement_1 { get; set; }

        public enum Renseignement_2_RSG7Enum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perRSG7", MapperHelperEnum.IntTraduction)]
        public virtual Renseignement_2_RSG7Enum? Renseignement_2 { get; set; }

        public enum Renseignement_3_RSG8Enum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perRSG8", MapperHelperEnum.IntTraduction)]
        public virtual Renseignement_3_RSG8Enum? Renseignement_3 { get; set; }

        [InotProperty("tPerson", "perRMAI", MapperHelperEnum.None)]
        public virtual string Reference_mailing { get; set; }


    }
}
