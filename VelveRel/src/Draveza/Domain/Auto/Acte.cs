/*
 * Declares the Acte document type, which its attributes map onto tDocument columns with the doc
 * prefix and join to the shared object table. Each property names its column and, when the value
 * is not plain text, a MapperHelperEnum for its kind: Money goes with decimal?, Integer with
 * Int64?, Boolean with Boolean?, Date with DateTime?, User with an optional int and string pair,
 * and IntTraduction with one of the nested enums. Plain text columns use the two-argument
 * attribute, so their Source is None. Any fourth argument is stored as DefaultValId.
 */
namespace VelveRel.Draveza.Domain.Auto
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Collections.Generic;
    using VelveRel.Draveza.DravezaConfiguration;
    using DravezaClass = VelveRel.Draveza.DataMapping.Sql.DravezaClassAttribute;
    using DravezaProperty = VelveRel.Draveza.DataMapping.Sql.DravezaPropertyAttribute;
    using MapperHelperEnum = VelveRel.Draveza.DataMapping.Sql.MapperHelperEnum;

    /// <summary>
    /// Acte / DEED
    /// </summary>
    [DravezaClass("tDocument", "doc", true)]
    public partial class Acte : Document
    {

        /// <summary>
        /// Mapped Business Object identifier
        /// </summary>
        public const string BOID = "DEED";

        /// <summary>
        /// Verrouillage
        /// </summary>
        [DravezaProperty("tDocument", "docXLCK", MapperHelperEnum.ExtendedBo, 20039)]
        public virtual ExtendedBo<Verrouillage> Verrouillage { get; set; } = new ExtendedBo<Verrouillage>();

        /// <summary>
        /// Constructor of class Acte
        /// </summary>
        public Acte()
            : base()
        {
            // This runs after base() has finished, so these values replace any that the Document
            // constructor set. BOID matches BOProperties.BO.Document.DEED.
            ObjectBoid = BOID;
            // D is the Document entity letter in BOProperties. Property initializers run before
            // any constructor body, so Verrouillage already holds a new ExtendedBo here, whose
            // attribute passes 20039.
            ObjectBoEntId = "D";
        }


        /// <summary>
        /// Nom_du_fichier
        /// </summary>
        [DravezaProperty("tDocument", "docFINA")]
        public override string Nom_du_fichier { get; set; }

        /// <summary>
        /// Index_sous_produit_(Courant)
        /// </summary>
        [DravezaProperty("tDocument", "docSIDX", MapperHelperEnum.Integer)]
        public virtual Int64? Index_sous_produit_courant { get; set; }

        /// <summary>
        /// Index_mention_(Courant)
        /// </summary>
        [DravezaProperty("tDocument", "docMIDX", MapperHelperEnum.Integer)]
        public virtual Int64? Index_mention_courant { get; set; }

        /// <summary>
        /// Montant_Transaction
        /// </summary>
        [DravezaProperty("tDocument", "docMTRL", MapperHelperEnum.Money)]
        public virtual decimal? Montant_transaction { get; set; }

        /// <summary>
        /// Bien_gréve_d_inscription_(Coché)
        /// </summary>
        [DravezaProperty("tDocument", "docBGIN", MapperHelperEnum.Boolean)]
        public virtual Boolean? Bien_greve_dinscription_coche { get; set; }

        /// <summary>
        /// N_chrono_MICEN
        /// </summary>
        [DravezaProperty("tDocument", "docCMIC")]
        public virtual string N_chrono_MICEN { get; set; }

        /// <summary>
        /// Numéro_d_'acte
        /// </summary>
        [DravezaProperty("tDocument", "docNUMA", MapperHelperEnum.Count)]
        public virtual string Numero { get; set; }

        /// <summary>
        /// N_interne_minute
        /// </summary>
        [DravezaProperty("tDocument", "docDNAR")]
        public virtual string N_interne { get; set; }

        /// <summary>
        /// Nature_d_ 'acte
        /// </summary>
        [DravezaProperty("tDocument", "docNATU")]
        public virtual string Nature_Depot { get; set; }

        /// <summary>
        /// Nom_des_parties
        /// </summary>
        [DravezaProperty("tDocument", "docNDPA")]
        public virtual string Nom_des_parties { get; set; }

        /// <summary>
        /// N_Acte
        /// </summary>
        [DravezaProperty("tDocument", "docNOLD")]
        public virtual string N_Acte { get; set; }

        /// <summary>
        /// N_Acte_Suite
        /// </summary>
        [DravezaProperty("tDocument", "docNOLS")]
        public virtual string N_Acte_Suite { get; set; }

        /// <summary>
        /// Notaire
        /// </summary>
        [DravezaProperty("tDocument", "docDNOT", MapperHelperEnum.User, 45001)]
        public virtual KeyValuePair<int, String>? Notaire { get; set; }

        /// <summary>
        /// Clerc
        /// </summary>
        [DravezaProperty("tDocument", "docDCLE", MapperHelperEnum.User, 45000)]
        public virtual KeyValuePair<int, String>? Clerc { get; set; }

        /// <summary>
        /// Date_Suite
        /// </summary>
        [DravezaProperty("tDocument", "docDOLS", MapperHelperEnum.Date)]
        public virtual DateTime? Date_Suite { get; set; }

        /// <summary>
        /// Secrétaire
        /// </summary>
        [DravezaProperty("tDocument", "docDSEC", MapperHelperEnum.User, 45002)]
        public virtual KeyValuePair<int, String>? Secretaire { get; set; }

        /// <summary>
        /// Intitulé
        /// </summary>
        [DravezaProperty("tDocument", "docTITL")]
        public override string Intitule { get; set; }

        /// <summary>
        /// Famille_d_'acte
        /// </summary>
        [DravezaProperty("tDocument", "docUOdd")]
        public virtual string Famille_dacte { get; set; }

        /// <summary>
        /// Transfert_RADAR
        /// </summary>
        [DravezaProperty("tDocument", "docPRDR", MapperHelperEnum.Boolean)]
        public virtual Boolean? Transfert_RADAR { get; set; }

        /// <summary>
        /// Signature_prévisionnelle
        /// </summary>
        [DravezaProperty("tDocument", "docDDSP", MapperHelperEnum.Date)]
        public virtual DateTime? Signature_previsionnelle { get; set; }

        /// <summary>
        /// Signature
        /// </summary>
        [DravezaProperty("tDocument", "docDATS", MapperHelperEnum.Date)]
        public virtual DateTime? Signature { get; set; }

        /// <summary>
        /// Présence_au_rep_officiel
        /// </summary>
        [DravezaProperty("tDocument", "docPREP", MapperHelperEnum.Boolean)]
        public virtual Boolean? Presence_au_rep_officiel { get; set; }

        /// <summary>
        /// Base_taxable
        /// </summary>
        [DravezaProperty("tDocument", "docBTAX", MapperHelperEnum.Money)]
        public virtual decimal? Base_taxable { get; set; }

        /// <summary>
        /// Rep_officiel
        /// </summary>
        [DravezaProperty("tDocument", "docRENO", MapperHelperEnum.Integer)]
        public virtual Int64? Rep_officiel { get; set; }

        /// <summary>
        /// Visa
        /// </summary>
        [DravezaProperty("tDocument", "docREVF", MapperHelperEnum.Boolean)]
        public virtual Boolean? Visa { get; set; }

        /// <summary>
        /// Date_de_visa
        /// </summary>
        [DravezaProperty("tDocument", "docDVIS", MapperHelperEnum.Date)]
        public virtual DateTime? Date_de_visa { get; set; }

        /// <summary>
        /// Montant_prévisionnel
        /// </summary>
        [DravezaProperty("tDocument", "docEMOL", MapperHelperEnum.Money)]
        public virtual decimal? Montant_previsionnel { get; set; }

        /// <summary>
        /// Values of the docTYPD column for the Type property, which uses IntTraduction. Each
        /// member's number is repeated in its name, so Acte_30017 is 30017 and a name shows its
        /// stored value. Type passes 30017, the value of Acte_30017, as DefaultValId. The User
        /// properties above also pass numbers: 45001 for Notaire, 45000 for Clerc and 45002 for
        /// Secretaire.
        /// </summary>
        public enum Type_TYPDEnum
        {
            /// <summary>
            /// Unmanaged value
            /// </summary>
            Unmanaged = -1,
            /// <summary>
            /// The three members use 30017, 30018 and 30020, so 30019 has no member.
            /// </summary>
            Acte_30017 = 30017,
            Acte_bis_30018 = 30018,
            Special_30020 = 30020,
        }
        /// <summary>
        /// Type
        /// </summary>
        [DravezaProperty("tDocument", "docTYPD", MapperHelperEnum.IntTraduction, 30017)]
        public virtual Type_TYPDEnum? Type { get; set; }

        /// <summary>
        /// Values of docMINU for the BM property, which passes 30022, the value of Minute_30022, as
        /// DefaultValId.
        /// </summary>
        public enum BM_MINUEnum
        {
            /// <summary>
            /// Unmanaged value
            /// </summary>
            Unmanaged = -1,
            /// <summary>
            /// BM runs from 30021 to 30025, directly after Type's 30020. Across Etat, Type, BM, CSN
            /// and Exonere__Neant no number is used twice, so each stored number matches at most
            /// one member of one enum.
            /// </summary>
            Brevet_30021 = 30021,
            Minute_30022 = 30022,
            Autre_30023 = 30023,
            Sous_Seing_Prive_30024 = 30024,
            Hors_Etude_30025 = 30025,
        }
        /// <summary>
        /// BM
        /// </summary>
        [DravezaProperty("tDocument", "docMINU", MapperHelperEnum.IntTraduction, 30022)]
        public virtual BM_MINUEnum? BM { get; set; }

        /// <summary>
        /// Values of docSTAD for Etat, whose DefaultValId is 30001, the value of Nouveau_30001. The
        /// numbers have gaps: 30004 to 30007 and 30010 to 30013 have no member, and casting such an
        /// integer to this enum in C# still gives a value that has no name. Unlike the other mapped
        /// properties, Etat is not virtual, so a derived class cannot override it.
        /// </summary>
        public enum Etat_STADEnum
        {
            /// <summary>
            /// Unmanaged value
            /// </summary>
            Unmanaged = -1,
            Nouveau_30001 = 30001,
            Genere_30002 = 30002,
            Signe_30003 = 30003,
            Archive_30008 = 30008,
            Copie_demat_signee_30009 = 30009,
            Vise_30014 = 30014,
            Officiel_30015 = 30015,
            Officiel_et_valide_30016 = 30016,
        }
        /// <summary>
        /// Etat
        /// </summary>
        [DravezaProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 30001)]
        public Etat_STADEnum? Etat { get; set; }

        /// <summary>
        /// Values of docCCSN for the CSN property. Its attribute gives no default, so the
        /// three-argument constructor stores 0 as DefaultValId, and 0 is not among these numbers.
        /// There is one member for each number from 30026 to 30052.
        /// </summary>
        public enum CSN_CCSNEnum
        {
            /// <summary>
            /// Unmanaged value
            /// </summary>
            Unmanaged = -1,
            DROITS_DE_LA_FAMILLE_30026 = 30026,
            VENTES_CONSTRUCTION_30027 = 30027,
            VENTES_HABITATIONS_30028 = 30028,
            DIVERS_30029 = 30029,
            BAIL_HABITATION_30030 = 30030,
            CREDIT_RURAL_30031 = 30031,
            VENTES_INDUSTRIELLES_COMMERCIALES_ET_PRO_30032 = 30032,
            CREDIT_INDUSTRIEL_COMMERCIAL_ET_PROF_30033 = 30033,
            VENTES_NON_VENTILEES_30034 = 30034,
            CREDIT_CONSTRUCTIONS_30035 = 30035,
            VENTES_RURALES_30036 = 30036,
            CREDITS_NON_VENTILES_30037 = 30037,
            BAIL_INDUSTRIEL_COMMERCIAL_ET_PROF_30038 = 30038,
            SOCIETES_NON_VENTILEES_30039 = 30039,
            FONCIER_BAIL_30040 = 30040,
            BAUX_NON_VENTILES_30041 = 30041,
            BAIL_CONSTRUCTION_30042 = 30042,
            SOCIETES_INDUSTRIELLES_COMMERCIALES_ET_PR_30043 = 30043,
            SOCIETES_RURALES_30044 = 30044,
            VENTES_DEFISCALISATION_30045 = 30045,
            CREDIT_HABITATIONS_30046 = 30046,
            SOCIETES_HABITATION_30047 = 30047,
            SOCIETES_DE_CONSTRUCTIONS_30048 = 30048,
            /// <summary>
            /// This member name contains a non-ASCII letter, which C# identifiers allow. Any code
            /// that matches member names as text must use the same character.
            /// </summary>
            PRÊTS_30049 = 30049,
            MAINLEVEE_30050 = 30050,
            PLACEMENT_BAIL_30051 = 30051,
            NEGOCIATIONS_PRETS_30052 = 30052,
        }
        /// <summary>
        /// CSN
        /// </summary>
        [DravezaProperty("tDocument", "docCCSN", MapperHelperEnum.IntTraduction)]
        public virtual CSN_CCSNEnum? CSN { get; set; }

        /// <summary>
        /// Notaire_en_concours
        /// </summary>
        [DravezaProperty("tDocument", "docNENC")]
        public virtual string Notaire_en_concours { get; set; }

        /// <summary>
        /// N_cpte_principal
        /// </summary>
        [DravezaProperty("tDocument", "docNCPP")]
        public virtual string N_cpte_principal { get; set; }

        /// <summary>
        /// N_cpte_secondaire
        /// </summary>
        [DravezaProperty("tDocument", "docNCPS")]
        public virtual string N_cpte_secondaire { get; set; }

        /// <summary>
        /// Enregistrement
        /// </summary>
        [DravezaProperty("tDocument", "docDENR", MapperHelperEnum.Boolean)]
        public virtual Boolean? Enregistrement { get; set; }

        /// <summary>
        /// Depot_Enreg
        /// </summary>
        [DravezaProperty("tDocument", "docNBEN", MapperHelperEnum.Integer)]
        public virtual Int64? Depot_Enreg { get; set; }

        /// <summary>
        /// Publicité_foncière
        /// </summary>
        [DravezaProperty("tDocument", "docDHYP", MapperHelperEnum.Boolean)]
        public virtual Boolean? Publicite_fonciere { get; set; }

        /// <summary>
        /// Depot_Pub
        /// </summary>
        [DravezaProperty("tDocument", "docNBHY", MapperHelperEnum.Integer)]
        public virtual Int64? Depot_Pub { get; set; }

        /// <summary>
        /// Greffe
        /// </summary>
        [DravezaProperty("tDocument", "docDGRF", MapperHelperEnum.Boolean)]
        public virtual Boolean? Greffe { get; set; }

        /// <summary>
        /// Depot_Greffe
        /// </summary>
        [DravezaProperty("tDocument", "docNBGR", MapperHelperEnum.Integer)]
        public virtual Int64? Depot_Greffe { get; set; }

        /// <summary>
        /// Livre_foncier
        /// </summary>
        [DravezaProperty("tDocument", "docDLIF", MapperHelperEnum.Boolean)]
        public virtual Boolean? Livre_foncier { get; set; }

        /// <summary>
        /// Depot_LFonc
        /// </summary>
        [DravezaProperty("tDocument", "docNBLF", MapperHelperEnum.Integer)]
        public virtual Int64? Depot_LFonc { get; set; }

        /// <summary>
        /// Paiement_sur_état_empêché
        /// </summary>
        [DravezaProperty("tDocument", "docDPSE", MapperHelperEnum.Boolean)]
        public virtual Boolean? Paiement_sur_etat { get; set; }

        /// <summary>
        /// Values of docEXNE for Exonere__Neant. As with CSN, no default is passed, so DefaultValId
        /// is 0. The numbers 30053 to 30055 follow directly after the last CSN value, 30052.
        /// </summary>
        public enum Exonere__Neant_EXNEEnum
        {
            /// <summary>
            /// Unmanaged value
            /// </summary>
            Unmanaged = -1,
            Differe_30053 = 30053,
            Exonere_30054 = 30054,
            Neant_30055 = 30055,
        }
        /// <summary>
        /// Exonéré_/_Néant
        /// </summary>
        [DravezaProperty("tDocument", "docEXNE", MapperHelperEnum.IntTraduction)]
        public virtual Exonere__Neant_EXNEEnum? Exonere__Neant { get; set; }

        /// <summary>
        /// Droit_sur_état
        /// </summary>
        [DravezaProperty("tDocument", "docDMND", MapperHelperEnum.Money)]
        public virtual decimal? Droit_sur_etat { get; set; }

        /// <summary>
        /// Transmission
        /// </summary>
        [DravezaProperty("tDocument", "docIDTR")]
        public virtual string Transmission { get; set; }

        /// <summary>
        /// Traçabilité
        /// </summary>
        [DravezaProperty("tDocument", "docIDTC")]
        public virtual string Tracabilite { get; set; }

        /// <summary>
        /// Values of docTACT for Teleactes, whose DefaultValId is 35003, the value of
        /// Non_controle_35003. These numbers start a separate 35000 range, apart from the 30000
        /// values of the other enums in this class.
        /// </summary>
        public enum Teleactes_TACTEnum
        {
            /// <summary>
            /// Unmanaged value
            /// </summary>
            Unmanaged = -1,
            /// <summary>
            /// The check and the structured-data generation each have a non-valid member and a
            /// valid member: 35005 and 35007 for the check, 35006 and 35008 for the generation.
            /// </summary>
            Non_controle_35003 = 35003,
            Acte_non_Teleactable_non_gere_35004 = 35004,
            Controle_Teleactes_non_valide_35005 = 35005,
            Generation_donnees_structurees_non_valide_35006 = 35006,
            Controle_Teleactes_valide_35007 = 35007,
            Generation_donnees_structurees_valide_35008 = 35008,
        }
        /// <summary>
        /// Téléactes
        /// </summary>
        [DravezaProperty("tDocument", "docTACT", MapperHelperEnum.IntTraduction, 35003)]
        public virtual Teleactes_TACTEnum? Teleactes { get; set; }

        /// <summary>
        /// Texte_des_anomalies_Télé_actes
        /// </summary>
        [DravezaProperty("tDocument", "docTXAC")]
        public virtual string Texte_anomalies_Teleactes { get; set; }

    } // Acte
} // VelveRel.Draveza.Domain.Auto
