/*
 * Describes a Fiche_historique_marital as a Personne_physique whose properties are each bound by
 * InotProperty to a "per" column of tPerson, together with a MapperHelperEnum kind. The
 * constructor fixes the ObjectBoid and ObjectBoEntId values. Most members override base
 * declarations to attach their column binding. Coded fields use nullable nested enums owned by
 * this class, independent of Contact's enums with the same names. The remaining values are
 * nullable strings, dates, booleans and counts, empty-initialised ZipEntry and ExtendedBo<Adresse>
 * holders, or a nullable int/string pair.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VelveRel.Inot.DataMapping.Sql;
    using VelveRel.Inot.Domain.Mapper;
    using VelveRel.Inot.InotConfiguration;

    [InotClass("tPerson", "per")]
    public class Fiche_historique_marital : Personne_physique
    {
        public const string BOID = "COCF";

        /// <summary>
        /// The base constructor runs first; this body then sets ObjectBoid to "COCF" and
        /// ObjectBoEntId to "P", so both values are settled after construction whatever
        /// Personne_physique assigned.
        /// </summary>
        public Fiche_historique_marital () : base()
        {
            ObjectBoid = BOID;
            ObjectBoEntId = "P";
        }

        /// <summary>
        /// Shares the perCIV column and the codes 20287, 20289 and 20291 with
        /// Contact.Civilite_CIVEnum, but it is a separate type without ETUDE_10008387, so a value
        /// cannot pass between the two without a cast.
        /// </summary>
        public enum Civilite_CIVEnum
        {
            Unmanaged = -1,
            Monsieur_20287 = 20287,
            Madame_20289 = 20289,
            Mademoiselle_20291 = 20291,
        }

        [InotProperty("tPerson", "perCIV", MapperHelperEnum.IntTraduction)]
        public Civilite_CIVEnum? Civilite { get; set; }

        /// <summary>
        /// Each single-member enum names only Unmanaged (-1). Any other stored number has no member
        /// name, because C# enums are not range-checked, and null stays distinct from -1.
        /// </summary>
        public enum Nature_client_NATCEnum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perNATC", MapperHelperEnum.IntTraduction)]
        public Nature_client_NATCEnum? Nature_client { get; set; }

        public enum Annexe_ANNEEnum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perANNE", MapperHelperEnum.IntTraduction)]
        public Annexe_ANNEEnum? Annexe { get; set; }

        /// <summary>
        /// Renseignement_1 to 5 map to perRSG1 to perRSG5 in order. Each has its own empty enum
        /// type, so the codes of one field cannot be assigned to another without a cast.
        /// </summary>
        public enum Renseignement_1_RSG1Enum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perRSG1", MapperHelperEnum.IntTraduction)]
        public Renseignement_1_RSG1Enum? Renseignement_1 { get; set; }

        public enum Renseignement_2_RSG2Enum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perRSG2", MapperHelperEnum.IntTraduction)]
        public Renseignement_2_RSG2Enum? Renseignement_2 { get; set; }

        public enum Renseignement_3_RSG3Enum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perRSG3", MapperHelperEnum.IntTraduction)]
        public Renseignement_3_RSG3Enum? Renseignement_3 { get; set; }

        public enum Renseignement_4_RSG4Enum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perRSG4", MapperHelperEnum.IntTraduction)]
        public Renseignement_4_RSG4Enum? Renseignement_4 { get; set; }

        public enum Renseignement_5_RSG5Enum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perRSG5", MapperHelperEnum.IntTraduction)]
        public Renseignement_5_RSG5Enum? Renseignement_5 { get; set; }

        /// <summary>
        /// Phone and fax fields carry the same extra arguments as in Contact, 20001 to 20005,
        /// listed here in value order.
        /// </summary>
        [InotProperty("tPerson", "perTEL", MapperHelperEnum.None, 20001)]
        public override string Tel { get; set; }

        [InotProperty("tPerson", "perTEL1", MapperHelperEnum.None, 20002)]
        public override string Tel1 { get; set; }

        [InotProperty("tPerson", "perTEL2", MapperHelperEnum.None, 20003)]
        public override string Tel2 { get; set; }

        [InotProperty("tPerson", "perFAX", MapperHelperEnum.None, 20004)]
        public override string Fax { get; set; }

        [InotProperty("tPerson", "perFAX1", MapperHelperEnum.None, 20005)]
        public override string Fax1 { get; set; }

        [InotProperty("tPerson", "perRMAI", MapperHelperEnum.None)]
        public override string Reference_mailing { get; set; }

        /// <summary>
        /// Each ZipEntry starts as a new empty instance, so the three ZipCity fields are non-null
        /// on a fresh object. Being auto-property overrides, they use their own storage rather than
        /// the base's.
        /// </summary>
        [InotProperty("tPerson", "perCPDB", MapperHelperEnum.ZipCity)]
        public override ZipEntry CP___Ville_Naissance { get; set; } = new ZipEntry();

        [InotProperty("tPerson", "perCPDD", MapperHelperEnum.ZipCity)]
        public override ZipEntry CP___Ville_deces { get; set; } = new ZipEntry();

        [InotProperty("tPerson", "perCPRC", MapperHelperEnum.ZipCity)]
        public override ZipEntry CP___Ville_RCS { get; set; } = new ZipEntry();

        /// <summary>
        /// Adresse, Adresse1 and Adresse2 each start as an empty ExtendedBo&lt;Adresse&gt; and
        /// carry the extra arguments 20006, 20035 and 20036, which are not consecutive.
        /// </summary>
        [InotProperty("tPerson", "perXADR", MapperHelperEnum.ExtendedBo, 20006)]
        public override ExtendedBo<Adresse> Adresse { get; set; } = new ExtendedBo<Adresse>();

        [InotProperty("tPerson", "perXADR1", MapperHelperEnum.ExtendedBo, 20035)]
        public override ExtendedBo<Adresse> Adresse1 { get; set; } = new ExtendedBo<Adresse>();

        [InotProperty("tPerson", "perXADR2", MapperHelperEnum.ExtendedBo, 20036)]
        public override ExtendedBo<Adresse> Adresse2 { get; set; } = new ExtendedBo<Adresse>();

        [InotProperty("tPerson", "perCHAB", MapperHelperEnum.Boolean)]
        public override bool? Client_habituel { get; set; }

        [InotProperty("tPerson", "perVOEU", MapperHelperEnum.Boolean)]
        public override bool? Envoi_des_voeux { get; set; }

        [InotProperty("tPerson", "perNPIN", MapperHelperEnum.None)]
        public override string N_interne { get; set; }

        /// <summary>
        /// Null means no pair is held; a set value combines an int key with a string. The extra
        /// argument 45001 is the same as in Contact.
        /// </summary>
        [InotProperty("tPerson", "perNOTR", MapperHelperEnum.User, 45001)]
        public override KeyValuePair<int, string>? Notaire_de_letude { get; set; }

        [InotProperty("tPerson", "perNOTC", MapperHelperEnum.None)]
        public override string Notaire_client { get; set; }

        /// <summary>
        /// Null leaves the field unset. The three named regimes are 20298 to 20300, each name
        /// ending with its value.
        /// </summary>
        public enum Regime_de_protection_INCAEnum
        {
            Unmanaged = -1,
            Curatelle_20298 = 20298,
            Tutelle_20299 = 20299,
            Sauvegarde_20300 = 20300,
        }

        [InotProperty("tPerson", "perINCA", MapperHelperEnum.IntTraduction)]
        public Regime_de_protection_INCAEnum? Regime_de_protection { get; set; }

        public enum Type_imposition_TIMPEnum
        {
            Unmanaged = -1,
        }

        [InotProperty("tPerson", "perTIMP", MapperHelperEnum.IntTraduction)]
        public Type_imposition_TIMPEnum? Type_imposition { get; set; }

        [InotProperty("tPerson", "perNATI", MapperHelperEnum.None)]
        public override string Nationalite { get; set; }

        [InotProperty("tPerson", "perPROF", MapperHelperEnum.None)]
        public override string Profession { get; set; }

        /// <summary>
        /// Members run from 20623 to 20638 with one value each. When adding a member, keep its name
        /// suffix equal to its value, as in Retraite_20633 = 20633.
        /// </summary>
        public enum CSP_CSOPEnum
        {
            Unmanaged = -1,
            Officier_public_ou_ministeriel_20623 = 20623,
            Profession_liberale_20624 = 20624,
            Agent_commercial_20625 = 20625,
            Associe_Gerant_de_societe_20626 = 20626,
            Autre_Personne_physique_20627 = 20627,
            Indivision_entre_personnes_physiques_20628 = 20628,
            Indivision_avec_personne_morale_20629 = 20629,
            Exploitant_agricole_20630 = 20630,
            ArtisanCommercantChef_dentreprise_20631 = 20631,
            Cadre_et_profession_liberale_20632 = 20632,
            Retraite_20633 = 20633,
            Technicien_et_profession_intermediaire_20634 = 20634,
            Employe_20635 = 20635,
            Ouvrier_20636 = 20636,
            Sans_activite_professionnelle_20637 = 20637,
            Marchands_de_bien_20638 = 20638,
        }

        [InotProperty("tPerson", "perCSOP", MapperHelperEnum.IntTraduction)]
        public CSP_CSOPEnum? CSP { get; set; }

        /// <summary>
        /// Pays, Pays1 and Pays2 share one enum type and the argument 200059, and differ only in
        /// the column they bind.
        /// </summary>
        [InotProperty("tPerson", "perCOUN", MapperHelperEnum.IntTraduction, 200059)]
        public Pays_COUNEnum? Pays { get; set; }

        [InotProperty("tPerson", "perCOUN1", MapperHelperEnum.IntTraduction, 200059)]
        public Pays_COUNEnum? Pays1 { get; set; }

        [InotProperty("tPerson", "perCOUN2", MapperHelperEnum.IntTraduction, 200059)]
        public Pays_COUNEnum? Pays2 { get; set; }

        /// <summary>
        /// Deces, Declaration, Date_donation_entre_epoux and Date_testament are bound with
        /// MapperHelperEnum.Date, whereas Contact's DNaissance uses DateNaissance.
        /// </summary>
        [InotProperty("tPerson", "perDDEA", MapperHelperEnum.Date)]
        public override DateTime? Deces { get; set; }

        [InotProperty("tPerson", "perIDMB", MapperHelperEnum.None)]
        public override string Service_des_impots { get; set; }

        [InotProperty("tPerson", "perDDEC", MapperHelperEnum.Date)]
        public override DateTime? Declaration { get; set; }

        [InotProperty("tPerson", "perNDEC", MapperHelperEnum.None)]
        public override string Declaration_N { get; set; }

        [InotProperty("tPerson", "perNURC", MapperHelperEnum.None)]
        public override string Registre_du_commerce { get; set; }

        /// <summary>
        /// Yes/no fields are nullable bools bound with MapperHelperEnum.Boolean, so null is a third
        /// state beside true and false.
        /// </summary>
        [InotProperty("tPerson", "perCPAT", MapperHelperEnum.Boolean)]
        public override bool? Conseil_patrimonial { get; set; }

        [InotProperty("tPerson", "perDEPX", MapperHelperEnum.Boolean)]
        public override bool? Donation_entre_epoux { get; set; }

        [InotProperty("tPerson", "perDDPX", MapperHelperEnum.Date)]
        public override DateTime? Date_donation_entre_epoux { get; set; }

        [InotProperty("tPerson", "perTEST", MapperHelperEnum.Boolean)]
        public override bool? Testament { get; set; }

        [InotProperty("tPerson", "perDTES", MapperHelperEnum.Date)]
        public override DateTime? Date_testament { get; set; }

        /// <summary>
        /// The child count is a nullable long bound with Integer, while Numero below is a string
        /// bound with Count.
        /// </summary>
        [InotProperty("tPerson", "perNENF", MapperHelperEnum.Integer)]
        public override long? Nombre_denfants { get; set; }

        [InotProperty("tPerson", "perNUMP", MapperHelperEnum.Count)]
        public override string Numero { get; set; }

        [InotProperty("tPerson", "perEMAI", MapperHelperEnum.None)]
        public override string Email { get; set; }

        [InotProperty("tPerson", "perSWEB", MapperHelperEnum.None)]
        public override string Site_web { get; set; }

        /// <summary>
        /// Decede is a separate boolean from the Deces date, and nothing in this class keeps the
        /// two consistent.
        /// </summary>
        [InotProperty("tPerson", "perBDEA", MapperHelperEnum.Boolean)]
        public override bool? Decede { get; set; }

        [InotProperty("tPerson", "perNOTP", MapperHelperEnum.None)]
        public override string Commentaires { get; set; }

    }
}
