/*
 * Declares extension records mapped onto tObjectExtension fields through InotClass and
 * InotProperty attributes. Each class is told apart by the four-letter code its
 * ObjectExtensionProId override returns. Several classes derive from others here:
 * Provisions_detaillees leads to Montants_Percus, and Alertes_Personnelles leads to
 * Dates_peremptions and then to Renouvellements and Relances. A subclass inherits the base's
 * mapped properties and replaces only the code and any property it overrides. The InotProperty
 * letters run upward from A within a chain, and a subclass's new fields continue where its base
 * stops. Choice fields are nullable nested enums whose members carry Tra labels, numeric values
 * and an Unmanaged member of -1.
 */
namespace VelveRel.Inot.Domain.Auto
{
    using System;
    using System.Collections.Generic;
    using VelveRel.Inot.DataMapping;
    using VelveRel.Inot.DataMapping.Sql;
    /// <summary>
    /// Crédirentier
    /// </summary>
    /// <remarks>
    /// Fiche d'extension
    /// </remarks>
    [InotClass("tObjectExtension", "oex", true)]
    public class Credirentier : Domain.Auto.Debiteur
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// Returns the fixed code XCDI, which replaces any code the Debiteur base supplies.
        /// Credirentier declares no mapped properties of its own, so this code is the only thing
        /// that sets it apart from its base.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XCDI");
            }
        }
        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Does nothing, so the record holds only what the base gives it plus the XCDI code.
        /// </summary>
        public Credirentier()
        {

        }
        #endregion
    }

    /// <summary>
    /// Créancier
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Creancier : Domain.Auto.Debiteur
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// Returns XCRE in place of the base code. Reference_EXT below is the only property this
        /// class adds. It maps to oexXREF at letter C as a plain string.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XCRE");
            }
        }

        /// <summary>
        /// Référence
        /// </summary>
        [InotProperty("tObjectExtension", "oexXREF", MapperHelperEnum.None, 'C', 0)]
        public virtual string Reference_EXT { get; set; }
        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Does nothing, so Reference_EXT starts null until a value is assigned.
        /// </summary>
        public Creancier()
        {

        }
        #endregion
    }

    /// <summary>
    /// Complément du modèle d'acte
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Complement_modele_dacte : VelveRel.Inot.InotConfiguration.BaseExtendedBo
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// Returns XDEE. This class derives straight from BaseExtendedBo and adds fourteen
        /// properties at letters A to N. The yes/no style fields, such as Generer_testament and
        /// Creer_Fiche_DS, are typed string with MapperHelperEnum.None. By contrast,
        /// Activer_synchro_Exchange in XPAG is a nullable bool mapped with
        /// MapperHelperEnum.Boolean, so no boolean conversion is attached to these fields by their
        /// attributes.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XDEE");
            }
        }

        /// <summary>
        /// Brevet/Minute
        /// </summary>
        [InotProperty("tObjectExtension", "oexBTME", MapperHelperEnum.None, 'A', 0)]
        public virtual string Brevet__Minute { get; set; }

        /// <summary>
        /// Modèle Enregistrement
        /// </summary>
        [InotProperty("tObjectExtension", "oexMENR", MapperHelperEnum.None, 'B', 0)]
        public virtual string Modele_Enregistrement { get; set; }

        /// <summary>
        /// Modèle dépôt au service de la publicité foncière
        /// </summary>
        [InotProperty("tObjectExtension", "oexMHYP", MapperHelperEnum.None, 'C', 0)]
        public virtual string Modele_depot_au_service_de_la_publicite_fonciere { get; set; }

        /// <summary>
        /// Modèle Greffe
        /// </summary>
        [InotProperty("tObjectExtension", "oexMGRF", MapperHelperEnum.None, 'D', 0)]
        public virtual string Modele_Greffe { get; set; }

        /// <summary>
        /// Modèle Livre foncier
        /// </summary>
        [InotProperty("tObjectExtension", "oexMLIF", MapperHelperEnum.None, 'E', 0)]
        public virtual string Modele_Livre_foncier { get; set; }

        /// <summary>
        /// Fiche Répertoire
        /// </summary>
        [InotProperty("tObjectExtension", "oexFIRE", MapperHelperEnum.None, 'F', 0)]
        public virtual string Fiche_Repertoire { get; set; }

        /// <summary>
        /// Créer Fiche DS
        /// </summary>
        [InotProperty("tObjectExtension", "oexFIDS", MapperHelperEnum.None, 'G', 0)]
        public virtual string Creer_Fiche_DS { get; set; }

        /// <summary>
        /// Créer Fiche Donation
        /// </summary>
        [InotProperty("tObjectExtension", "oexFIDO", MapperHelperEnum.None, 'H', 0)]
        public virtual string Creer_Fiche_Donation { get; set; }

        /// <summary>
        /// Modèle Paiement sur Etat
        /// </summary>
        [InotProperty("tObjectExtension", "oexMPET", MapperHelperEnum.None, 'I', 0)]
        public virtual string Modele_PaiementSurEtat { get; set; }

        /// <summary>
        /// Modèle Exonéré
        /// </summary>
        [InotProperty("tObjectExtension", "oexMEXE", MapperHelperEnum.None, 'J', 0)]
        public virtual string Modele_Exonere { get; set; }

        /// <summary>
        /// de mettre à jour l'adresse des acquéreurs lors de la signature de cet acte ?
        /// </summary>
        [InotProperty("tObjectExtension", "oexACQU", MapperHelperEnum.None, 'K', 0)]
        public virtual string de_mettre_a_jour_ladresse_des_acquereurs_lors_de_la_signature_de_cet_acte { get; set; }

        /// <summary>
        /// Générer testament ?
        /// </summary>
        [InotProperty("tObjectExtension", "oexCTES", MapperHelperEnum.None, 'L', 0)]
        public virtual string Generer_testament { get; set; }

        /// <summary>
        /// Montant du droit pour l'Etat
        /// </summary>
        [InotProperty("tObjectExtension", "oexMOET", MapperHelperEnum.None, 'M', 0)]
        public virtual string Montant_du_droit_pour_etat { get; set; }

        /// <summary>
        /// Modèle Type par défaut
        /// </summary>
        [InotProperty("tObjectExtension", "oexMTYP", MapperHelperEnum.IntTraduction, 'N', 30179)]
        public virtual Complement_modele_dacte.Modele_Type_par_defaut_MTYPEnum? Modele_Type_par_defaut { get; set; }

        /// <summary>
        /// Holds the values for the letter N field, which is mapped with
        /// MapperHelperEnum.IntTraduction. The attribute's last argument, 30179, equals Acte, the
        /// first member. The three real choices run without gaps from 30179 to 30181, and Unmanaged
        /// sits at -1, outside that range.
        /// </summary>
        public enum Modele_Type_par_defaut_MTYPEnum
        {
            /// <summary>
            /// Each Tra attribute holds the display label, and the member name is an
            /// identifier-safe form of it. For example, Acte_bis is labelled "Acte bis", and
            /// Special drops the accent its label keeps. Renaming a member therefore leaves its
            /// label and value unchanged.
            /// </summary>
            [Tra("Acte")]
            Acte = 30179
            , [Tra("Acte bis")]
            Acte_bis = 30180
            , [Tra("Spécial")]
            Special = 30181
            , Unmanaged = -1
        }
        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Does nothing. Every property declared here, including the nullable enum, starts null.
        /// </summary>
        public Complement_modele_dacte()
        {

        }
        #endregion
    }
    /// <summary>
    /// Verrouillage
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Verrouillage : VelveRel.Inot.InotConfiguration.BaseExtendedBo
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// Returns XLCK. Its three fields hold a lock's date, user and machine. Only the date uses
        /// MapperHelperEnum.Date with a nullable DateTime; the user and machine are plain strings
        /// with no mapper helper.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XLCK");
            }
        }

        /// <summary>
        /// Date de verrouillage
        /// </summary>
        [InotProperty("tObjectExtension", "oexXLDT", MapperHelperEnum.Date, 'A', 0)]
        public virtual DateTime? Date_de_verrouillage_EXT { get; set; }

        /// <summary>
        /// Utilisateur du verrou
        /// </summary>
        [InotProperty("tObjectExtension", "oexXLUS", MapperHelperEnum.None, 'B', 0)]
        public virtual string Utilisateur_du_verrou_EXT { get; set; }

        /// <summary>
        /// Ordinateur du verrou
        /// </summary>
        [InotProperty("tObjectExtension", "oexXLPC", MapperHelperEnum.None, 'C', 0)]
        public virtual string Ordinateur_du_verrou_EXT { get; set; }
        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Does nothing, so all three lock fields start null until they are set.
        /// </summary>
        public Verrouillage()
        {

        }
        #endregion
    }
    /// <summary>
    /// Complément
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Complement : VelveRel.Inot.InotConfiguration.BaseExtendedBo
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// Returns XMDL. Its twelve properties run from letter A to L, and all are strings mapped
        /// with MapperHelperEnum.None. The last-modification date at L is typed string, unlike the
        /// date in Verrouillage, which goes through MapperHelperEnum.Date as a DateTime. No date
        /// typing comes from this field's attribute.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XMDL");
            }
        }

        /// <summary>
        /// Documents associé
        /// </summary>
        [InotProperty("tObjectExtension", "oexDOCA", MapperHelperEnum.None, 'A', 0)]
        public virtual string Documents_associe { get; set; }

        /// <summary>
        /// Forme associée
        /// </summary>
        [InotProperty("tObjectExtension", "oexFORA", MapperHelperEnum.None, 'B', 0)]
        public virtual string Forme_associee { get; set; }

        /// <summary>
        /// Trame associée
        /// </summary>
        [InotProperty("tObjectExtension", "oexTRAA", MapperHelperEnum.None, 'C', 0)]
        public virtual string Trame_associee { get; set; }

        /// <summary>
        /// Modèle intégrée
        /// </summary>
        [InotProperty("tObjectExtension", "oexMODA", MapperHelperEnum.None, 'D', 0)]
        public virtual string Modele_integree { get; set; }

        /// <summary>
        /// Sous Trame
        /// </summary>
        [InotProperty("tObjectExtension", "oexSORA", MapperHelperEnum.None, 'E', 0)]
        public virtual string Sous_Trame { get; set; }

        /// <summary>
        /// Répertoire
        /// </summary>
        [InotProperty("tObjectExtension", "oexREPE", MapperHelperEnum.None, 'F', 0)]
        public virtual string Repertoire { get; set; }

        /// <summary>
        /// Code téléacte
        /// </summary>
        [InotProperty("tObjectExtension", "oexCOTE", MapperHelperEnum.None, 'G', 0)]
        public virtual string Code_teleacte { get; set; }

        /// <summary>
        /// Label Court
        /// </summary>
        [InotProperty("tObjectExtension", "oexLABC", MapperHelperEnum.None, 'H', 0)]
        public virtual string Label_Court { get; set; }

        /// <summary>
        /// Commentaire
        /// </summary>
        [InotProperty("tObjectExtension", "oexMCOM", MapperHelperEnum.None, 'I', 0)]
        public virtual string Commentaire { get; set; }

        /// <summary>
        /// Couple Courrier
        /// </summary>
        [InotProperty("tObjectExtension", "oexMCOU", MapperHelperEnum.None, 'J', 0)]
        public virtual string Couple_Courrier { get; set; }

        /// <summary>
        /// Nom d'utilisateur de la dernière modification pour un modèle de bible
        /// </summary>
        [InotProperty("tObjectExtension", "oexNUDM", MapperHelperEnum.None, 'K', 0)]
        public virtual string Nom_utilisateur_de_la_derniere_modification_pour_un_modele_de_bible { get; set; }

        /// <summary>
        /// Date de la dernière modification pour un modèle de bible
        /// </summary>
        [InotProperty("tObjectExtension", "oexDDDM", MapperHelperEnum.None, 'L', 0)]
        public virtual string Date_de_la_derniere_modification_pour_un_modele_de_bible { get; set; }
        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Does nothing. All twelve string properties start null.
        /// </summary>
        public Complement()
        {

        }
        #endregion
    }
    /// <summary>
    /// Montants des provisions perçues (prêt ou hors prêt)
    /// </summary>
    /// <remarks>
    /// Fiche d'extension
    /// </remarks>
    [InotClass("tObjectExtension", "oex", true)]
    public class Montants_Percus : Domain.Auto.Provisions_detaillees
    {
        #region *************************** PROPERTIES ********************************
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XMNP");
            }
        }

        /// <summary>
        /// Montant total provisions*
        /// </summary>
        [InotProperty("tObjectExtension", "oexTAOT", MapperHelperEnum.None, 'J', 0)]
        public override string Montant_total_provision { get; set; }

        /// <summary>
        /// Montant perçu hors inscription/prêt
        /// </summary>
        [InotProperty("tObjectExtension", "oexXMTP", MapperHelperEnum.None, 'K', 0)]
        public override string Montant_percu_hors_inscriptionprêt_EXT { get; set; }

        /// <summary>
        /// Montant perçu avec inscription/prêt
        /// </summary>
        [InotProperty("tObjectExtension", "oexXMPP", MapperHelperEnum.None, 'L', 0)]
        public override string Montant_percu_avec_inscriptionprêt_EXT { get; set; }

        /// <summary>
        /// Montant Inscription
        /// </summary>
        [InotProperty("tObjectExtension", "oexMTIN", MapperHelperEnum.None, 'M', 0)]
        public override string Montant_inscription { get; set; }

        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Does nothing. Both the overridden and the inherited properties start at their defaults.
        /// </summary>
        public Montants_Percus()
        {

        }
        #endregion
    }
    /// <summary>
    /// Provisions détaillées
    /// </summary>
    /// <remarks>
    /// Fiche d'extension
    /// </remarks>
    [InotClass("tObjectExtension", "oex", true)]
    public class Provisions_detaillees : VelveRel.Inot.InotConfiguration.BaseExtendedBo
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// Returns XMNT. Every amount here is a string mapped with MapperHelperEnum.None, so no
        /// numeric type is attached by the attribute. Only DFRC at letter N goes through
        /// IntTraduction. The letters run from A to O without gaps, and Montants_Percus reuses J to
        /// M for its overrides.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XMNT");
            }
        }

        /// <summary>
        /// Fte Unique
        /// </summary>
        [InotProperty("tObjectExtension", "oexMFTE", MapperHelperEnum.None, 'A', 0)]
        public virtual string Fte_Unique { get; set; }

        /// <summary>
        /// Inscription
        /// </summary>
        [InotProperty("tObjectExtension", "oexMINS", MapperHelperEnum.None, 'B', 0)]
        public virtual string Inscription { get; set; }

        /// <summary>
        /// Etat/Formalité/Prorogation
        /// </summary>
        [InotProperty("tObjectExtension", "oexMEFT", MapperHelperEnum.None, 'C', 0)]
        public virtual string Etat_FormaliteProrogation { get; set; }

        /// <summary>
        /// Contribution de sécurité immobilière
        /// </summary>
        [InotProperty("tObjectExtension", "oexMSAL", MapperHelperEnum.None, 'D', 0)]
        public virtual string Contribution_de_securite_immobiliere { get; set; }

        /// <summary>
        /// CSI prêt
        /// </summary>
        [InotProperty("tObjectExtension", "oexMSAP", MapperHelperEnum.None, 'E', 0)]
        public virtual string CSI_prêt { get; set; }

        /// <summary>
        /// Frais Envoi
        /// </summary>
        [InotProperty("tObjectExtension", "oexMFEN", MapperHelperEnum.None, 'F', 0)]
        public virtual string Frais_Envoi { get; set; }

        /// <summary>
        /// TVA
        /// </summary>
        [InotProperty("tObjectExtension", "oexMTVA", MapperHelperEnum.None, 'G', 0)]
        public virtual string TVA { get; set; }

        /// <summary>
        /// Plus Value
        /// </summary>
        [InotProperty("tObjectExtension", "oexMPVL", MapperHelperEnum.None, 'H', 0)]
        public virtual string Plus_Value { get; set; }

        /// <summary>
        /// Autres
        /// </summary>
        [InotProperty("tObjectExtension", "oexMAUT", MapperHelperEnum.None, 'I', 0)]
        public virtual string Autres { get; set; }

        /// <summary>
        /// Montant total provisions*
        /// </summary>
        [InotProperty("tObjectExtension", "oexTAOT", MapperHelperEnum.None, 'J', 0)]
        public virtual string Montant_total_provision { get; set; }

        /// <summary>
        /// Montant perçu hors inscription/prêt
        /// </summary>
        [InotProperty("tObjectExtension", "oexXMTP", MapperHelperEnum.None, 'K', 0)]
        public virtual string Montant_percu_hors_inscriptionprêt_EXT { get; set; }

        /// <summary>
        /// Montant perçu avec inscription/prêt
        /// </summary>
        [InotProperty("tObjectExtension", "oexXMPP", MapperHelperEnum.None, 'L', 0)]
        public virtual string Montant_percu_avec_inscriptionprêt_EXT { get; set; }

        /// <summary>
        /// Montant Inscription
        /// </summary>
        [InotProperty("tObjectExtension", "oexMTIN", MapperHelperEnum.None, 'M', 0)]
        public virtual string Montant_inscription { get; set; }

        /// <summary>
        /// DFRC
        /// </summary>
        [InotProperty("tObjectExtension", "oexDFRC", MapperHelperEnum.IntTraduction, 'N', 36015)]
        public virtual Provisions_detaillees._DFRCEnum? DFRC { get; set; }
        /// <summary>
        /// Maps letter O, the last field in this class, which follows DFRC. Unlike its neighbours
        /// it has no summary text. Like the other amounts, it is a string with no mapper helper.
        /// </summary>
        [InotProperty("tObjectExtension", "oexTVPL", MapperHelperEnum.None, 'O', 0)]
        public virtual string Total_TVA_PLUS_PVI { get; set; }

        /// <summary>
        /// Holds the values for DFRC. The attribute's number, 36015, equals _E, the first member.
        /// The next member, F, is 36017, so no member has the value 36016. Unmanaged is -1.
        /// </summary>
        public enum _DFRCEnum
        {
            /// <summary>
            /// _E carries the euro sign as its label, and F carries the letter F. The euro sign
            /// cannot appear in a C# identifier, so the member name uses _E instead.
            /// </summary>
            [Tra("€")]
            _E = 36015
            , [Tra("F")]
            F = 36017
            , Unmanaged = -1
        }
        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Does nothing. Every amount starts null, and so does DFRC.
        /// </summary>
        public Provisions_detaillees()
        {

        }
        #endregion
    }
    /// <summary>
    /// Dates péremptions
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Dates_peremptions : Domain.Auto.Alertes_Personnelles
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// Returns XPAE. This class adds three user fields at letters D, E and F, continuing after
        /// the A to C fields that Alertes_Personnelles maps. Each uses MapperHelperEnum.User and a
        /// nullable KeyValuePair&lt;int, string&gt;, which is null until assigned. The attribute
        /// numbers 45001, 45000 and 45002 differ per field and do not follow the order of the
        /// letters.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XPAE");
            }
        }

        /// <summary>
        /// Notaire
        /// </summary>
        [InotProperty("tObjectExtension", "oexPANO", MapperHelperEnum.User, 'D', 45001)]
        public virtual KeyValuePair<int, string>? Notaire { get; set; }

        /// <summary>
        /// Clerc
        /// </summary>
        [InotProperty("tObjectExtension", "oexPACL", MapperHelperEnum.User, 'E', 45000)]
        public virtual KeyValuePair<int, string>? Clerc { get; set; }

        /// <summary>
        /// Secrétaire
        /// </summary>
        [InotProperty("tObjectExtension", "oexPASE", MapperHelperEnum.User, 'F', 45002)]
        public virtual KeyValuePair<int, string>? Secretaire { get; set; }
        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Does nothing. The three user fields start null, as do the fields inherited from
        /// Alertes_Personnelles.
        /// </summary>
        public Dates_peremptions()
        {

        }
        #endregion
    }
    /// <summary>
    /// Paramétrage Agenda
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class XPAG : VelveRel.Inot.InotConfiguration.BaseExtendedBo
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// Returns XPAG, the same text as the class name. Of its six fields at letters A to F, five
        /// use IntTraduction with nested enums. The sixth, Activer_synchro_Exchange at E, is a
        /// nullable bool mapped with MapperHelperEnum.Boolean. These IntTraduction fields pass 0 as
        /// the attribute's number, whereas Complement_modele_dacte and Provisions_detaillees pass
        /// their enum's first value.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XPAG");
            }
        }

        /// <summary>
        /// Jour début
        /// </summary>
        [InotProperty("tObjectExtension", "oexJSMF", MapperHelperEnum.IntTraduction, 'A', 0)]
        public virtual XPAG.Jour_debut_JSMFEnum? Jour_debut { get; set; }

        /// <summary>
        /// Jour fin
        /// </summary>
        [InotProperty("tObjectExtension", "oexJSMT", MapperHelperEnum.IntTraduction, 'B', 0)]
        public virtual XPAG.Jour_fin_JSMTEnum? Jour_fin { get; set; }

        /// <summary>
        /// Heure début
        /// </summary>
        [InotProperty("tObjectExtension", "oexJHRF", MapperHelperEnum.IntTraduction, 'C', 0)]
        public virtual XPAG.Heure_debut_JHRFEnum? Heure_debut { get; set; }

        /// <summary>
        /// Heure fin
        /// </summary>
        [InotProperty("tObjectExtension", "oexJHRT", MapperHelperEnum.IntTraduction, 'D', 0)]
        public virtual XPAG.Heure_fin_JHRTEnum? Heure_fin { get; set; }

        /// <summary>
        /// Activer Synchro Exchange
        /// </summary>
        [InotProperty("tObjectExtension", "oexSYOL", MapperHelperEnum.Boolean, 'E', 0)]
        public virtual bool? Activer_synchro_Exchange { get; set; }

        /// <summary>
        /// Emplacement
        /// </summary>
        [InotProperty("tObjectExtension", "oexLIEU", MapperHelperEnum.IntTraduction, 'F', 0)]
        public virtual XPAG.Emplacement_LIEUEnum? Emplacement { get; set; }

        /// <summary>
        /// Holds the values for Emplacement at letter F: four places numbered 10029 to 10032, plus
        /// Unmanaged at -1. The other agenda enums use numbers from 30301 upward.
        /// </summary>
        public enum Emplacement_LIEUEnum
        {
            /// <summary>
            /// The labels keep accents and apostrophes that the member names drop. For example,
            /// a_lexterieur is shown as "à l'extérieur".
            /// </summary>
            [Tra("sur place")]
            sur_place = 10029
            , [Tra("à l'extérieur")]
            a_lexterieur = 10030
            , [Tra("au restaurant")]
            au_restaurant = 10031
            , [Tra("à l'hôtel")]
            a_lhotel = 10032
            , Unmanaged = -1
        }

        /// <summary>
        /// Start times run from 06:00 to 10:00 in 15-minute steps, giving 17 members numbered 30315
        /// to 30331 without gaps. A time's value is 30315 plus the number of quarter hours after
        /// 06:00. For example, 08:30 is ten quarters after 06:00, which gives 30325.
        /// </summary>
        public enum Heure_debut_JHRFEnum
        {
            /// <summary>
            /// Each member name is the label with the colon removed and a leading underscore added,
            /// because a C# identifier cannot begin with a digit.
            /// </summary>
            [Tra("06:00")]
            _0600 = 30315
            , [Tra("06:15")]
            _0615 = 30316
            , [Tra("06:30")]
            _0630 = 30317
            , [Tra("06:45")]
            _0645 = 30318
            , [Tra("07:00")]
            _0700 = 30319
            , [Tra("07:15")]
            _0715 = 30320
            , [Tra("07:30")]
            _0730 = 30321
            , [Tra("07:45")]
            _0745 = 30322
            , [Tra("08:00")]
            _0800 = 30323
            , [Tra("08:15")]
            _0815 = 30324
            , [Tra("08:30")]
            _0830 = 30325
            , [Tra("08:45")]
            _0845 = 30326
            , [Tra("09:00")]
            _0900 = 30327
            , [Tra("09:15")]
            _0915 = 30328
            , [Tra("09:30")]
            _0930 = 30329
            , [Tra("09:45")]
            _0945 = 30330
            , [Tra("10:00")]
            _1000 = 30331
            , Unmanaged = -1
        }

        /// <summary>
        /// End times run from 16:00 to 23:45 in 15-minute steps, giving 32 members. The numbering
        /// starts at 30332, but 30343 is unused, so _1845 is 30344. Every later value sits one
        /// above the plain offset: 19:00 is twelve quarters after 16:00, yet its value is 30345,
        /// not 30344.
        /// </summary>
        public enum Heure_fin_JHRTEnum
        {
            /// <summary>
            /// The labels and member names follow the same pattern as Heure_debut_JHRFEnum: the
            /// colon is removed and an underscore is placed in front.
            /// </summary>
            [Tra("16:00")]
            _1600 = 30332
            , [Tra("16:15")]
            _1615 = 30333
            , [Tra("16:30")]
            _1630 = 30334
            , [Tra("16:45")]
            _1645 = 30335
            , [Tra("17:00")]
            _1700 = 30336
            , [Tra("17:15")]
            _1715 = 30337
            , [Tra("17:30")]
            _1730 = 30338
            , [Tra("17:45")]
            _1745 = 30339
            , [Tra("18:00")]
            _1800 = 30340
            , [Tra("18:15")]
            _1815 = 30341
            , [Tra("18:30")]
            _1830 = 30342
            , [Tra("18:45")]
            _1845 = 30344
            , [Tra("19:00")]
            _1900 = 30345
            , [Tra("19:15")]
            _1915 = 30346
            , [Tra("19:30")]
            _1930 = 30347
            , [Tra("19:45")]
            _1945 = 30348
            , [Tra("20:00")]
            _2000 = 30349
            , [Tra("20:15")]
            _2015 = 30350
            , [Tra("20:30")]
            _2030 = 30351
            , [Tra("20:45")]
            _2045 = 30352
            , [Tra("21:00")]
            _2100 = 30353
            , [Tra("21:15")]
            _2115 = 30354
            , [Tra("21:30")]
            _2130 = 30355
            , [Tra("21:45")]
            _2145 = 30356
            , [Tra("22:00")]
            _2200 = 30357
            , [Tra("22:15")]
            _2215 = 30358
            , [Tra("22:30")]
            _2230 = 30359
            , [Tra("22:45")]
            _2245 = 30360
            , [Tra("23:00")]
            _2300 = 30361
            , [Tra("23:15")]
            _2315 = 30362
            , [Tra("23:30")]
            _2330 = 30363
            , [Tra("23:45")]
            _2345 = 30364
            , Unmanaged = -1
        }

        /// <summary>
        /// Start weekdays run from Monday at 30301 to Sunday at 30307. The leading digit in each
        /// label gives the day's place in the week, counting from Monday.
        /// </summary>
        public enum Jour_debut_JSMFEnum
        {
            [Tra("1. Lundi")]
            _1_Lundi = 30301
            , [Tra("2. Mardi")]
            _2_Mardi = 30302
            , [Tra("3. Mercredi")]
            _3_Mercredi = 30303
            , [Tra("4. Jeudi")]
            _4_Jeudi = 30304
            , [Tra("5. Vendredi")]
            _5_Vendredi = 30305
            , [Tra("6. Samedi")]
            _6_Samedi = 30306
            , [Tra("7. Dimanche")]
            _7_Dimanche = 30307
            , Unmanaged = -1
        }

        /// <summary>
        /// End weekdays use their own range, 30308 to 30314, so the same day has a different value
        /// in each enum. Friday is 30305 as a start day and 30312 as an end day. Only the labels
        /// and member names match across the two enums, not the raw values.
        /// </summary>
        public enum Jour_fin_JSMTEnum
        {
            [Tra("1. Lundi")]
            _1_Lundi = 30308
            , [Tra("2. Mardi")]
            _2_Mardi = 30309
            , [Tra("3. Mercredi")]
            _3_Mercredi = 30310
            , [Tra("4. Jeudi")]
            _4_Jeudi = 30311
            , [Tra("5. Vendredi")]
            _5_Vendredi = 30312
            , [Tra("6. Samedi")]
            _6_Samedi = 30313
            , [Tra("7. Dimanche")]
            _7_Dimanche = 30314
            , Unmanaged = -1
        }
        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Does nothing. All six agenda fields start null.
        /// </summary>
        public XPAG()
        {

        }
        #endregion
    }
    /// <summary>
    /// Alertes Personnelles
    /// </summary>
    [InotClass("tObjectExtension", "oex", true)]
    public class Alertes_Personnelles : VelveRel.Inot.InotConfiguration.BaseExtendedBo
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// Returns XPAP. This class is the base of Dates_peremptions and, through it, of
        /// Renouvellements and Relances, so its three fields at A to C are inherited down that
        /// chain. Actives uses MapperHelperEnum.Boolean with a nullable bool. The two day counts
        /// use MapperHelperEnum.Integer with nullable long, and Renouvellements overrides
        /// Nb_jours_apres_butoir.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XPAP");
            }
        }

        /// <summary>
        /// Actives
        /// </summary>
        [InotProperty("tObjectExtension", "oexPACT", MapperHelperEnum.Boolean, 'A', 0)]
        public virtual bool? Actives { get; set; }

        /// <summary>
        /// Nb Jours à l'avance
        /// </summary>
        [InotProperty("tObjectExtension", "oexPADB", MapperHelperEnum.Integer, 'B', 0)]
        public virtual long? Nb_jours_a_lavance { get; set; }

        /// <summary>
        /// Nb Jours après butoir
        /// </summary>
        [InotProperty("tObjectExtension", "oexPADA", MapperHelperEnum.Integer, 'C', 0)]
        public virtual long? Nb_jours_apres_butoir { get; set; }
        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Does nothing. The flag and both day counts start null.
        /// </summary>
        public Alertes_Personnelles()
        {

        }
        #endregion
    }
    /// <summary>
    /// Renouvellements
    /// </summary>
    /// <remarks>
    /// Fiche d'extension
    /// </remarks>
    [InotClass("tObjectExtension", "oex", true)]
    public class Renouvellements : Domain.Auto.Dates_peremptions
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// Returns XPAR. The single override below repeats the base attribute for
        /// Nb_jours_apres_butoir (oexPADA, Integer, letter C) without change, so its mapping
        /// matches Alertes_Personnelles. The other fields, including the three users from
        /// Dates_peremptions, are inherited as they are.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XPAR");
            }
        }

        /// <summary>
        /// Nb Jours après butoir
        /// </summary>
        [InotProperty("tObjectExtension", "oexPADA", MapperHelperEnum.Integer, 'C', 0)]
        public override long? Nb_jours_apres_butoir { get; set; }

        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Does nothing. Every inherited field starts at its default.
        /// </summary>
        public Renouvellements()
        {

        }
        #endregion
    }
    /// <summary>
    /// Relances
    /// </summary>
    /// <remarks>
    /// Fiche d'extension
    /// </remarks>
    [InotClass("tObjectExtension", "oex", true)]
    public class Relances : Domain.Auto.Dates_peremptions
    {
        #region *************************** PROPERTIES ********************************
        /// <summary>
        /// Returns XPAT. This code is the only thing Relances changes, so it carries exactly the
        /// fields of Dates_peremptions and Alertes_Personnelles under a different code.
        /// </summary>
        public override string ObjectExtensionProId
        {
            get
            {
                return ("XPAT");
            }
        }

        #endregion

        #region **************************** CONSTRUCTORS *****************************
        /// <summary>
        /// Does nothing. Every inherited field starts at its default.
        /// </summary>
        public Relances()
        {

        }
        #endregion
    }
}
