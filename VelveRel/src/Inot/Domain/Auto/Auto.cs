/*
 * Describes a family of document business objects that all map to the tDocument table under the
 * alias doc, each property tied by an InotProperty attribute to one doc-prefixed column and a
 * MapperHelperEnum mapping kind. Each class fixes its identity in its constructor: the base
 * constructor runs first, then the class writes its own BOID constant into ObjectBoid and "D" into
 * ObjectBoEntId, so the most derived class's values are the ones left on the object. Two
 * inheritance chains appear, Depot_au_service_de_la_publicite_fonciere under its Teleactes
 * subclass and Inscription_prise under its livre foncier and dematerialised subclasses, where
 * subclasses override or hide inherited columns. Nested enums define the numeric codes for
 * IntTraduction columns, each with Unmanaged set to -1, and the enum properties are nullable so an
 * unset column reads as null, not as Unmanaged.
 */
using System;
using VelveRel.Inot.DataMapping.Sql;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot;

namespace VelveRel.Inot.Domain.Auto
{
    [InotClass("tDocument", "doc", true)]
    public partial class Lien_geometre : Piece_electronique
    {
        /// <summary>
        /// The constructor below writes this code into ObjectBoid. Each class here declares its own
        /// BOID constant, which hides any inherited one, so inside a class the name always refers
        /// to that class's value. The Service_de_la_publicite_fonciere override that follows starts
        /// as a ZipEntry built from null, so reading it before any assignment returns an object,
        /// not null.
        /// </summary>
        public const string BOID = "GEO";
        
        /// <summary>
        /// Service de la publicité foncière.
        /// </summary>
        [InotProperty("tDocument", "docBURH", MapperHelperEnum.ZipCity)]
        public override ZipEntry Service_de_la_publicite_fonciere { get; set; } = new ZipEntry(null);
        
        /// <summary>
        /// Calls the Piece_electronique constructor first and then sets the identity codes, so any
        /// ObjectBoid the base assigns is overwritten with "GEO". The overriding auto-properties in
        /// this class have their own backing storage, so reads and writes through a base-typed
        /// reference dispatch to this class's storage, not to the base accessors.
        /// </summary>
        public Lien_geometre() : base()
        {
             ObjectBoid = BOID;
             // Every class in this file writes the same entity code "D" beside its own BOID, so
             // the BOID alone tells these document kinds apart.
             ObjectBoEntId = "D";
        }
        
        /// <summary>
        /// Etat
        /// </summary>
        [InotProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction)]
        public Etat_STADEnum? Etat { get; set; }
        
        /// <summary>
        /// Nom du fichier
        /// </summary>
        [InotProperty("tDocument", "docFINA", MapperHelperEnum.None)]
        public override System.String Nom_du_fichier { get; set; }
        
        /// <summary>
        /// Codes for the docSTAD column, read and written through the Etat property. Unlike the
        /// Etat properties of the other classes here, that property is not virtual, so a subclass
        /// cannot override it. This is the widest state list in the file and repeats codes that the
        /// narrower Etat enums of the depot and inscription classes also define, such as 30098 and
        /// 30099.
        /// </summary>
        public enum Etat_STADEnum
        {
            /// <summary>
            /// Unmanaged is -1 in every enum of this file, below all the positive codes, so it
            /// cannot collide with a real column code. A null Etat is a separate state from
            /// Unmanaged.
            /// </summary>
            Unmanaged = -1,
            /// <summary>
            /// Each member name ends with its own numeric value, so changing a member's number also
            /// means renaming it to keep the two in step. The first four codes form a 3700 block,
            /// apart from the 30001, 36101, 55001 and 90101 blocks that follow.
            /// </summary>
            Non_classe_3700 = 3700,
            Manuel_3701 = 3701,
            Automatique_3702 = 3702,
            Vise_3703 = 3703,
            /// <summary>
            /// The blocks have gaps: nothing is defined from 30017 to 30058, for example. Casting
            /// such an int to this enum still succeeds, but the result matches no member and
            /// Enum.IsDefined returns false for it.
            /// </summary>
            Nouveau_30001 = 30001,
            Genere_30002 = 30002,
            Signe_30003 = 30003,
            Depose_30004 = 30004,
            Refus_Technique_30005 = 30005,
            Rejete_30006 = 30006,
            Retourne_30007 = 30007,
            Archive_30008 = 30008,
            Copie_demat_signee_30009 = 30009,
            Envoye_30010 = 30010,
            Supprime_30011 = 30011,
            Recu_30012 = 30012,
            Relance_30013 = 30013,
            Vise_30014 = 30014,
            Officiel_30015 = 30015,
            Officiel_et_valide_30016 = 30016,
            Valide_30059 = 30059,
            Deposee_30098 = 30098,
            Revenue_30099 = 30099,
            Rejetee_30100 = 30100,
            Refusee_30101 = 30101,
            Annule_30136 = 30136,
            Fiche_a_generer_30137 = 30137,
            A_transferer_a_la_comptabilite_30138 = 30138,
            En_attente_dAO_de_la_comptabilite_30139 = 30139,
            A_envoyer_a_PLANETE_30140 = 30140,
            En_attente_dintegration_des_services_de_publicite_fonciere_30141 = 30141,
            /// <summary>
            /// Recu appears twice, at 30012 and 30142. Likewise Vise appears at 3703 and 30014,
            /// Perime at 30145 and 36107, Pointe at 30150 and 36108, and Integre at 30166 and
            /// 36109, so choose a member by its number, not its label.
            /// </summary>
            Recu_30142 = 30142,
            En_attente_de_reception_30143 = 30143,
            Refuse__Rejete_30144 = 30144,
            Perime_30145 = 30145,
            En_attente_de_signature_de_la_copie_authentique_dematerialisee_30146 = 30146,
            En_cours_de_traitement_30147 = 30147,
            En_attente_denvoi_a_Planete_30148 = 30148,
            Retour_dematerialise_a_pointer_30149 = 30149,
            Pointe_30150 = 30150,
            Plus_en_Cours_30151 = 30151,
            Attache_30152 = 30152,
            /// <summary>
            /// The sequence jumps here over 30153 to 30159, and again over 30164 before
            /// En_attente_dintegration_30165.
            /// </summary>
            Signe_en_production_30160 = 30160,
            SigneCOMA_en_attente_de_depot_30161 = 30161,
            Depose_en_production_30162 = 30162,
            Depose_en_formation_30163 = 30163,
            En_attente_dintegration_30165 = 30165,
            Integre_30166 = 30166,
            Rejet_definitif_30168 = 30168,
            Refus__Rejet_Partiel_30169 = 30169,
            Depot_en_cours_de_regularisation_30170 = 30170,
            En_cours_denvoi_30171 = 30171,
            Erreur_lors_de_lenvoi_30172 = 30172,
            Transfere_30173 = 30173,
            Repondu_30174 = 30174,
            Repondu_a_tous_30175 = 30175,
            /// <summary>
            /// Among the enums in this file, codes from 36101 upward appear only in this one.
            /// </summary>
            En_attente_de_signature_36101 = 36101,
            A_envoyer_a_Planete_36102 = 36102,
            En_attente_denvoi_a_Planete_36103 = 36103,
            Depose_sur_Planete_36104 = 36104,
            En_cours_de_traitement_36105 = 36105,
            Retour_a_pointer_36106 = 36106,
            Perime_36107 = 36107,
            Pointe_36108 = 36108,
            Integre_36109 = 36109,
            Refuse_par_la_collectivite_36110 = 36110,
            Echec_du_depot_36111 = 36111,
            Echec_de_la_livraison_36112 = 36112,
            Preempte_36113 = 36113,
            Non_preempte_36114 = 36114,
            Dia_Papier_36117 = 36117,
            Envoyee_non_purgee_36120 = 36120,
            Envoyee_purgee_36121 = 36121,
            Preempte_Office_36122 = 36122,
            Renonciation_SAFER_36123 = 36123,
            Preemptee_SAFER_36124 = 36124,
            Fixation_judiciaire_du_prix_36125 = 36125,
            Vente_accordee_a_la_SAFER_36126 = 36126,
            A_completer_Office_36128 = 36128,
            Rejetee_dossier_incomplet_36129 = 36129,
            Annulee_ou_Abandon_de_la_vente_36130 = 36130,
            Rupture_dematerialisee_36131 = 36131,
            DIA_terminee_36132 = 36132,
            Preemptee_SAFER_avec_revision_du_prix_36133 = 36133,
            DIA_a_envoyer_36135 = 36135,
            Decision_PP_a_envoyer_36136 = 36136,
            AR_Preemption_SAFER_36137 = 36137,
            Incoherence_SAFER_36138 = 36138,
            Relance_a_faire_55001 = 55001,
            Prepare_55002 = 55002,
            /// <summary>
            /// The 90101 block closes the list. Its largest value, 90105, fits easily in the enum's
            /// default int underlying type.
            /// </summary>
            Erreur_de_signature_90101 = 90101,
            Erreur_de_conformite_90102 = 90102,
            Signe_par_clerc_90103 = 90103,
            Acte_imparfait_90104 = 90104,
            Erreur_de_depot_90105 = 90105,
        }
    }
    
    [InotClass("tDocument", "doc", true)]
    public partial class Depot_au_greffe : Depot
    {
        /// <summary>
        /// This constant "GREF" ends up in ObjectBoid on every new Depot_au_greffe, because the
        /// constructor writes it after Depot's constructor has run.
        /// </summary>
        public const string BOID = "GREF";
        
        /// <summary>
        /// Montant_Provision and Montant_Percu, declared after this constructor, are strings mapped
        /// with MapperHelperEnum.None, so this class does no numeric parsing of them. Code that
        /// calculates with these amounts has to parse them itself.
        /// </summary>
        public Depot_au_greffe() : base()
        {
             ObjectBoid = BOID;
             ObjectBoEntId = "D";
        }
        
        /// <summary>
        /// Greffe
        /// </summary>
        [InotProperty("tDocument", "docBGRF", MapperHelperEnum.None)]
        public virtual System.String Greffe { get; set; }
        
        /// <summary>
        /// Montant provision
        /// </summary>
        [InotProperty("tDocument", "docMPRO", MapperHelperEnum.None)]
        public virtual System.String Montant_Provision { get; set; }
        
        /// <summary>
        /// Montant perçu
        /// </summary>
        [InotProperty("tDocument", "docMNTP", MapperHelperEnum.None)]
        public virtual System.String Montant_Percu { get; set; }
        
        /// <summary>
        /// Saisie du retour
        /// </summary>
        [InotProperty("tDocument", "docGRNU", MapperHelperEnum.None)]
        public virtual System.String Saisie_du_retour { get; set; }
        
        /// <summary>
        /// Dépôt refusé par ...
        /// </summary>
        [InotProperty("tDocument", "docDFRC", MapperHelperEnum.IntTraduction, 36015)]
        public virtual _DFRCEnum? DFRC { get; set; }
        
        /// <summary>
        /// Dépôt refusé par ...
        /// </summary>
        [InotProperty("tDocument", "docDFRC1", MapperHelperEnum.IntTraduction, 36015)]
        public virtual _DFRC1Enum? DFRC1 { get; set; }
        
        /// <summary>
        /// Etat
        /// </summary>
        [InotProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction)]
        public virtual Etat_STADEnum? Etat { get; set; }
        
        /// <summary>
        /// Only 30098 and 30099 are named for this class's docSTAD column. They share their numbers
        /// with same-named members of Lien_geometre.Etat_STADEnum, but the enum types are distinct,
        /// so converting between them needs a cast through the integer, e.g.
        /// (Depot_au_greffe.Etat_STADEnum)(int)x.
        /// </summary>
        public enum Etat_STADEnum
        {
            Unmanaged = -1,
            Deposee_30098 = 30098,
            Revenue_30099 = 30099,
        }
        
        /// <summary>
        /// Backs DFRC1, mapped to docDFRC1; DFRC uses the matching enum below for docDFRC. Both
        /// attributes pass 36015 as a fourth argument, which is the value of the _E_36015 member.
        /// </summary>
        public enum _DFRC1Enum
        {
            Unmanaged = -1,
            _E_36015 = 36015,
            F_36017 = 36017,
        }
        
        /// <summary>
        /// Has the same members as _DFRC1Enum but is a different type, so a value of one cannot be
        /// assigned to the other without a cast. Editing one list does not change the other.
        /// </summary>
        public enum _DFRCEnum
        {
            Unmanaged = -1,
            _E_36015 = 36015,
            F_36017 = 36017,
        }
    }
    
    [InotClass("tDocument", "doc", true)]
    public partial class Depot_au_service_de_la_publicite_fonciere : Depot
    {
        /// <summary>
        /// Holds "HYPO", written by this class's constructor; the Teleactes subclass overwrites it
        /// with its own constant after that constructor returns. Service_de_la_publicite_fonciere
        /// and the four extended properties below get fresh instances from their initializers,
        /// which run before any constructor body, so they are non-null on a new object.
        /// </summary>
        public const string BOID = "HYPO";
        
        /// <summary>
        /// Service de la publicité foncière.
        /// </summary>
        [InotProperty("tDocument", "docBURH", MapperHelperEnum.ZipCity)]
        public virtual ZipEntry Service_de_la_publicite_fonciere { get; set; } = new ZipEntry(null);
        
        /// <summary>
        /// Références cadastrales
        /// </summary>
        [InotProperty("tDocument", "docXVOL", MapperHelperEnum.ExtendedArrayBo, 30072)]
        public virtual ArrayExtendedBo<Reference> Reference { get; set; } = new ArrayExtendedBo<Reference>();
        
        /// <summary>
        /// Montants
        /// </summary>
        [InotProperty("tDocument", "docXMNT", MapperHelperEnum.ExtendedBo, 30070)]
        public virtual ExtendedBo<Provisions_detaillees> Provisions_detaillees { get; set; } = new ExtendedBo<Provisions_detaillees>();
        
        /// <summary>
        /// Références modèle1
        /// </summary>
        [InotProperty("tDocument", "docXRM1", MapperHelperEnum.ExtendedArrayBo, 30071)]
        public virtual ArrayExtendedBo<Reference_modele_1> Reference_modele_1 { get; set; } = new ArrayExtendedBo<Reference_modele_1>();
        
        /// <summary>
        /// Montants perçus
        /// </summary>
        [InotProperty("tDocument", "docXMNP", MapperHelperEnum.ExtendedBo, 30073)]
        public virtual ExtendedBo<Montants_Percus> Montants_Percus { get; set; } = new ExtendedBo<Montants_Percus>();
        
        /// <summary>
        /// Runs Depot's constructor and then sets the identity codes. The property initializers
        /// above have already created the ZipEntry and the extended collections, so nothing here
        /// needs to allocate them. Reference, Provisions_detaillees, Reference_modele_1 and
        /// Montants_Percus carry the codes 30072, 30070, 30071 and 30073 in their attributes, while
        /// Inscription_prise maps the same docXVOL column with 30077.
        /// </summary>
        public Depot_au_service_de_la_publicite_fonciere() : base()
        {
             ObjectBoid = BOID;
             ObjectBoEntId = "D";
        }
        
        /// <summary>
        /// Nature du dépôt
        /// </summary>
        [InotProperty("tDocument", "docNATU", MapperHelperEnum.None)]
        public virtual System.String Nature_Depot { get; set; }
        
        /// <summary>
        /// Chef du Service de la publicité foncière
        /// </summary>
        [InotProperty("tDocument", "docNCON", MapperHelperEnum.None)]
        public virtual System.String Chef_du_SPF { get; set; }
        
        /// <summary>
        /// Date de la cession antérieure
        /// </summary>
        [InotProperty("tDocument", "docDCAN", MapperHelperEnum.Date)]
        public virtual System.DateTime? Date_cession_ante { get; set; }
        
        /// <summary>
        /// Date de prorogation
        /// </summary>
        [InotProperty("tDocument", "docDPRO", MapperHelperEnum.Date)]
        public virtual System.DateTime? Prorogation { get; set; }
        
        /// <summary>
        /// Date de subrogation
        /// </summary>
        [InotProperty("tDocument", "docDSUB", MapperHelperEnum.Date)]
        public virtual System.DateTime? Subrogation { get; set; }
        
        /// <summary>
        /// Numéro de subrogation
        /// </summary>
        [InotProperty("tDocument", "docNSUB", MapperHelperEnum.None)]
        public virtual System.String N_subrogation { get; set; }
        
        /// <summary>
        /// Date de la radiation
        /// </summary>
        [InotProperty("tDocument", "docDRAD", MapperHelperEnum.Date)]
        public virtual System.DateTime? Radiation { get; set; }
        
        /// <summary>
        /// Numéro de radiation
        /// </summary>
        [InotProperty("tDocument", "docNRAD", MapperHelperEnum.None)]
        public virtual System.String N_radiation { get; set; }
        
        /// <summary>
        /// Inclure au bordereau
        /// </summary>
        [InotProperty("tDocument", "docIBDX", MapperHelperEnum.Boolean, 1)]
        public virtual System.Boolean? Inclure_au_bordereau { get; set; }
        
        /// <summary>
        /// Numéro du bordereau
        /// </summary>
        [InotProperty("tDocument", "docNBDX", MapperHelperEnum.None)]
        public virtual System.String N_de_bordereau { get; set; }
        
        /// <summary>
        /// Nature de l'ARAD
        /// </summary>
        [InotProperty("tDocument", "docARAD", MapperHelperEnum.IntTraduction)]
        public virtual Nature_Retour_ARADEnum? Nature_Retour { get; set; }
        
        /// <summary>
        /// Numéro de recette
        /// </summary>
        [InotProperty("tDocument", "docNREC", MapperHelperEnum.None)]
        public virtual System.String N_de_recette { get; set; }
        
        /// <summary>
        /// Etat
        /// </summary>
        [InotProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction)]
        public virtual Etat_STADEnum? Etat { get; set; }
        
        /// <summary>
        /// The named docSTAD codes for this class are 30098 to 30101. The Teleactes subclass
        /// declares its own Etat with a different enum type, which hides this property instead of
        /// overriding it.
        /// </summary>
        public enum Etat_STADEnum
        {
            Unmanaged = -1,
            Deposee_30098 = 30098,
            Revenue_30099 = 30099,
            Rejetee_30100 = 30100,
            Refusee_30101 = 30101,
        }
        
        /// <summary>
        /// Codes for the docARAD column behind Nature_Retour: 30066 for total and 30067 for
        /// partial. Inclure_au_bordereau, declared earlier, is a nullable Boolean mapped with
        /// MapperHelperEnum.Boolean and an extra argument of 1.
        /// </summary>
        public enum Nature_Retour_ARADEnum
        {
            Unmanaged = -1,
            Totale_30066 = 30066,
            Partielle_30067 = 30067,
        }
    }
    
    [InotClass("tDocument", "doc", true)]
    public partial class Depots_au_service_de_la_publicite_fonciere_Teleactes : Depot_au_service_de_la_publicite_fonciere
    {
        /// <summary>
        /// Holds "HYPT". Depot_au_service_de_la_publicite_fonciere's constructor runs first and
        /// writes "HYPO", so a new Teleactes object ends up with "HYPT" in ObjectBoid.
        /// </summary>
        public const string BOID = "HYPT";
        
        /// <summary>
        /// Nature_Depot, Nom_du_fichier and Depot_Date below override inherited virtual properties
        /// and have their own backing storage, so reads through a base-typed reference dispatch
        /// here. Etat is declared with new instead, so the object holds two Etat values, both
        /// mapped to docSTAD. A caller typed as Depot_au_service_de_la_publicite_fonciere reads and
        /// writes the base value, never this one.
        /// </summary>
        public Depots_au_service_de_la_publicite_fonciere_Teleactes() : base()
        {
             ObjectBoid = BOID;
             ObjectBoEntId = "D";
        }
        
        /// <summary>
        /// Intitulé
        /// </summary>
        [InotProperty("tDocument", "docTITL", MapperHelperEnum.None)]
        public virtual System.String Intitule { get; set; }
        
        /// <summary>
        /// Nature du dépôt
        /// </summary>
        [InotProperty("tDocument", "docNATU", MapperHelperEnum.None)]
        public override System.String Nature_Depot { get; set; }
        
        /// <summary>
        /// Nom du fichier
        /// </summary>
        [InotProperty("tDocument", "docFINA", MapperHelperEnum.None)]
        public override System.String Nom_du_fichier { get; set; }
        
        /// <summary>
        /// Date de signature
        /// </summary>
        [InotProperty("tDocument", "docDATS", MapperHelperEnum.Date)]
        public virtual System.DateTime? Signature { get; set; }
        
        /// <summary>
        /// Etat
        /// </summary>
        [InotProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 30137)]
        public new Etat_STADEnum? Etat { get; set; }
        
        /// <summary>
        /// Date de validation
        /// </summary>
        [InotProperty("tDocument", "docVALD", MapperHelperEnum.Date)]
        public virtual System.DateTime? Date_de_validation { get; set; }
        
        /// <summary>
        /// Id lien avec la compta
        /// </summary>
        [InotProperty("tDocument", "docIDCP", MapperHelperEnum.None)]
        public virtual System.String Id_lien_compta { get; set; }
        
        /// <summary>
        /// Date AO de la compta
        /// </summary>
        [InotProperty("tDocument", "docDIAO", MapperHelperEnum.Date)]
        public virtual System.DateTime? Date_AO { get; set; }
        
        /// <summary>
        /// Résultat de l'AO de la compta
        /// </summary>
        [InotProperty("tDocument", "docEOPE", MapperHelperEnum.None)]
        public virtual System.String Resultat_AO { get; set; }
        
        /// <summary>
        /// Date de Boite aux lettres
        /// </summary>
        [InotProperty("tDocument", "docDBAL", MapperHelperEnum.Date)]
        public virtual System.DateTime? Boîte_aux_lettres { get; set; }
        
        /// <summary>
        /// Date de dépôt
        /// </summary>
        [InotProperty("tDocument", "docDDEP", MapperHelperEnum.Date)]
        public override System.DateTime? Depot_Date { get; set; }
        
        /// <summary>
        /// Id planete
        /// </summary>
        [InotProperty("tDocument", "docGNUM", MapperHelperEnum.None)]
        public virtual System.String Id_Planete { get; set; }
        
        /// <summary>
        /// Validité
        /// </summary>
        [InotProperty("tDocument", "docDVAL", MapperHelperEnum.Date)]
        public virtual System.DateTime? Validite { get; set; }
        
        /// <summary>
        /// Date de pointage
        /// </summary>
        [InotProperty("tDocument", "docDPTD", MapperHelperEnum.Date)]
        public virtual System.DateTime? Date_de_Pointage { get; set; }
        
        /// <summary>
        /// Date plus en cours
        /// </summary>
        [InotProperty("tDocument", "docDPEC", MapperHelperEnum.Date)]
        public virtual System.DateTime? Date_plus_en_cours { get; set; }
        
        /// <summary>
        /// Date de régularisation
        /// </summary>
        [InotProperty("tDocument", "docDREG", MapperHelperEnum.Date)]
        public virtual System.DateTime? Date_regularisation { get; set; }
        
        /// <summary>
        /// Date de refus Planete
        /// </summary>
        [InotProperty("tDocument", "docDRPL", MapperHelperEnum.Date)]
        public virtual System.DateTime? Date_refus_planete { get; set; }
        
        /// <summary>
        /// The Teleactes docSTAD codes, none of which overlap the four codes of the hidden base
        /// enum. The Etat attribute passes 30137, which is the value of Fiche_a_generer_30137.
        /// </summary>
        public enum Etat_STADEnum
        {
            Unmanaged = -1,
            /// <summary>
            /// Refus_Technique_30005 is the only code here below 30137. The rest run from 30137 to
            /// 30170 with gaps; for example, 30138, 30142, 30143 and 30145 have no member.
            /// </summary>
            Refus_Technique_30005 = 30005,
            Fiche_a_generer_30137 = 30137,
            En_attente_dAO_de_la_comptabilite_30139 = 30139,
            A_envoyer_a_PLANETE_30140 = 30140,
            En_attente_dintegration_des_services_de_publicite_fonciere_30141 = 30141,
            Refuse__Rejete_30144 = 30144,
            En_attente_de_signature_de_la_copie_authentique_dematerialisee_30146 = 30146,
            En_cours_de_traitement_30147 = 30147,
            En_attente_denvoi_a_Planete_30148 = 30148,
            Retour_dematerialise_a_pointer_30149 = 30149,
            Pointe_30150 = 30150,
            Plus_en_Cours_30151 = 30151,
            Rejet_definitif_30168 = 30168,
            Refus__Rejet_Partiel_30169 = 30169,
            Depot_en_cours_de_regularisation_30170 = 30170,
        }
    }
    
    [InotClass("tDocument", "doc", true)]
    public partial class Inscription_prise_au_livre_foncier : Inscription_prise
    {
        /// <summary>
        /// Holds "INLF", which the constructor writes after Inscription_prise's constructor has set
        /// "INSP".
        /// </summary>
        public const string BOID = "INLF";
        
        /// <summary>
        /// This class adds only an override of Chef_du_SPF, which Inscription_prise declares
        /// virtual. The override has its own storage but keeps the same docNCON column; everything
        /// else, including the extended collections and the Etat enum, is inherited unchanged from
        /// Inscription_prise.
        /// </summary>
        public Inscription_prise_au_livre_foncier() : base()
        {
             ObjectBoid = BOID;
             ObjectBoEntId = "D";
        }
        
        /// <summary>
        /// Chef du Service de la publicité foncière
        /// </summary>
        [InotProperty("tDocument", "docNCON", MapperHelperEnum.None)]
        public override System.String Chef_du_SPF { get; set; }
    }
    
    [InotClass("tDocument", "doc", true)]
    public partial class Inscription_Prise_Dematerialisee : Inscription_prise
    {
        /// <summary>
        /// Holds "INPT", which replaces the "INSP" set by Inscription_prise's constructor.
        /// </summary>
        public const string BOID = "INPT";
        
        /// <summary>
        /// Adds the comment, number, index and bordereau reference columns as plain strings. It
        /// also overrides Depot_Date once more, so a value set through an Inscription_prise
        /// reference is stored in this class's override.
        /// </summary>
        public Inscription_Prise_Dematerialisee() : base()
        {
             ObjectBoid = BOID;
             ObjectBoEntId = "D";
        }
        
        /// <summary>
        /// Commentaire
        /// </summary>
        [InotProperty("tDocument", "docNOTD", MapperHelperEnum.None)]
        public virtual System.String Commentaire { get; set; }
        
        /// <summary>
        /// Date de dépôt
        /// </summary>
        [InotProperty("tDocument", "docDDEP", MapperHelperEnum.Date)]
        public override System.DateTime? Depot_Date { get; set; }
        
        /// <summary>
        /// Numéro
        /// </summary>
        [InotProperty("tDocument", "docENUM", MapperHelperEnum.None)]
        public virtual System.String Numero { get; set; }
        
        /// <summary>
        /// Index
        /// </summary>
        [InotProperty("tDocument", "docINDX", MapperHelperEnum.None)]
        public virtual System.String Index { get; set; }
        
        /// <summary>
        /// Référence bordereau
        /// </summary>
        [InotProperty("tDocument", "docBORD", MapperHelperEnum.None)]
        public virtual System.String Ref_Bordereau { get; set; }
    }
    
    [InotClass("tDocument", "doc", true)]
    public partial class Inscription_prise : Depot
    {
        /// <summary>
        /// Holds "INSP", which this class's constructor writes and each subclass in this file then
        /// replaces with its own BOID. The eight extended properties that follow each start as a
        /// new instance from a parameterless constructor and carry the codes 30074 to 30081, one
        /// each.
        /// </summary>
        public const string BOID = "INSP";
        
        /// <summary>
        /// Extended array Creancier
        /// </summary>
        [InotProperty("tDocument", "docXCRE", MapperHelperEnum.ExtendedArrayBo, 30078)]
        public virtual ArrayExtendedBo<Creancier> Creancier { get; set; } = new ArrayExtendedBo<Creancier>();
        
        /// <summary>
        /// Extended array Debiteur
        /// </summary>
        [InotProperty("tDocument", "docXPER", MapperHelperEnum.ExtendedArrayBo, 30079)]
        public virtual ArrayExtendedBo<Debiteur> Debiteur { get; set; } = new ArrayExtendedBo<Debiteur>();
        
        /// <summary>
        /// Extended array Caution
        /// </summary>
        [InotProperty("tDocument", "docXCAU", MapperHelperEnum.ExtendedArrayBo, 30080)]
        public virtual ArrayExtendedBo<Caution> Caution { get; set; } = new ArrayExtendedBo<Caution>();
        
        /// <summary>
        /// Extended array Crédirentier
        /// </summary>
        [InotProperty("tDocument", "docXCDI", MapperHelperEnum.ExtendedArrayBo, 30081)]
        public virtual ArrayExtendedBo<Credirentier> Credirentier { get; set; } = new ArrayExtendedBo<Credirentier>();
        
        /// <summary>
        /// Extended array Reference
        /// </summary>
        [InotProperty("tDocument", "docXVOL", MapperHelperEnum.ExtendedArrayBo, 30077)]
        public virtual ArrayExtendedBo<Reference> Reference { get; set; } = new ArrayExtendedBo<Reference>();
        
        /// <summary>
        /// Extended Prêt
        /// </summary>
        [InotProperty("tDocument", "docXPRT", MapperHelperEnum.ExtendedBo, 30074)]
        public virtual ExtendedBo<Prêt> Prêt { get; set; } = new ExtendedBo<Prêt>();
        
        /// <summary>
        /// Extended array Details des montants
        /// </summary>
        [InotProperty("tDocument", "docIPNT", MapperHelperEnum.ExtendedArrayBo, 30075)]
        public virtual ArrayExtendedBo<Details_des_montants> Details_des_montants { get; set; } = new ArrayExtendedBo<Details_des_montants>();
        
        /// <summary>
        /// Extended array Radiation / Mainlevée
        /// </summary>
        [InotProperty("tDocument", "docIRDM", MapperHelperEnum.ExtendedArrayBo, 30076)]
        public virtual ArrayExtendedBo<Radiation__mainlevee> Radiation__mainlevee { get; set; } = new ArrayExtendedBo<Radiation__mainlevee>();
        
        /// <summary>
        /// Depot's constructor runs before this body, so any ObjectBoid it sets is overwritten with
        /// "INSP". Chef_du_SPF below is declared virtual and is overridden by
        /// Inscription_prise_au_livre_foncier. Depot_Date and Retour override properties inherited
        /// through Depot.
        /// </summary>
        public Inscription_prise() : base()
        {
             ObjectBoid = BOID;
             ObjectBoEntId = "D";
        }
        
        /// <summary>
        /// Date de dépôt
        /// </summary>
        [InotProperty("tDocument", "docDDEP", MapperHelperEnum.Date)]
        public override System.DateTime? Depot_Date { get; set; }
        
        /// <summary>
        /// Date de péremption
        /// </summary>
        [InotProperty("tDocument", "docDPER", MapperHelperEnum.Date)]
        public virtual System.DateTime? Peremption { get; set; }
        
        /// <summary>
        /// Chef du Service de la publicité foncière
        /// </summary>
        [InotProperty("tDocument", "docNCON", MapperHelperEnum.None)]
        public virtual System.String Chef_du_SPF { get; set; }
        
        /// <summary>
        /// Date de retour
        /// </summary>
        [InotProperty("tDocument", "docDRET", MapperHelperEnum.Date)]
        public override System.DateTime? Retour { get; set; }
        
        /// <summary>
        /// Nom du créancier Gestion
        /// </summary>
        [InotProperty("tDocument", "docNCRA", MapperHelperEnum.None)]
        public virtual System.String Nom_creancier { get; set; }
        
        /// <summary>
        /// Suivi renouvellement
        /// </summary>
        [InotProperty("tDocument", "docSUVR", MapperHelperEnum.Boolean)]
        public virtual System.Boolean? Suivi_renouvellement { get; set; }
        
        /// <summary>
        /// Dispense de courrier
        /// </summary>
        [InotProperty("tDocument", "docDSPC", MapperHelperEnum.Boolean)]
        public virtual System.Boolean? Dispense_courrier { get; set; }
        
        /// <summary>
        /// Lettre de renouvellement
        /// </summary>
        [InotProperty("tDocument", "docLETR", MapperHelperEnum.IntTraduction)]
        public virtual Lettre_de_renouvellement_LETREnum? Lettre_de_renouvellement { get; set; }
        
        /// <summary>
        /// Agence
        /// </summary>
        [InotProperty("tDocument", "docAGE1", MapperHelperEnum.None)]
        public virtual System.String Agence { get; set; }
        
        /// <summary>
        /// Complément
        /// </summary>
        [InotProperty("tDocument", "docAGE2", MapperHelperEnum.None)]
        public virtual System.String Complement { get; set; }
        
        /// <summary>
        /// Numéro de compte
        /// </summary>
        [InotProperty("tDocument", "docNCPT", MapperHelperEnum.None)]
        public virtual System.String Numero_de_compte { get; set; }
        
        /// <summary>
        /// Numéro de dossier
        /// </summary>
        [InotProperty("tDocument", "docNODO", MapperHelperEnum.None)]
        public virtual System.String Numero_de_dossier { get; set; }
        
        /// <summary>
        /// Etat
        /// </summary>
        [InotProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction)]
        public virtual Etat_STADEnum? Etat { get; set; }
        
        /// <summary>
        /// Has the same four codes as the Etat enum of Depot_au_service_de_la_publicite_fonciere,
        /// but is a separate type, so values pass between the two only by casting through int.
        /// </summary>
        public enum Etat_STADEnum
        {
            Unmanaged = -1,
            Deposee_30098 = 30098,
            Revenue_30099 = 30099,
            Rejetee_30100 = 30100,
            Refusee_30101 = 30101,
        }
        
        /// <summary>
        /// Lettre_de_renouvellement has a single named code besides Unmanaged. Its value, 10022344,
        /// is far above the state codes but still fits the default int underlying type.
        /// </summary>
        public enum Lettre_de_renouvellement_LETREnum
        {
            Unmanaged = -1,
            Lettre_de_renouvellement_N1_10022344 = 10022344,
        }
    }
}
