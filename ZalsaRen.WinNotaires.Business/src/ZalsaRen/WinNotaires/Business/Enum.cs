/*
 * Declares the business layer's shared enums and interfaces, plus a few serializable enums in the
 * TransimExchange namespace. Many members carry a Description attribute holding display text or a
 * short code, and the serializable ones carry XmlEnum names, so renaming an identifier or editing
 * those strings changes what is shown or written to XML. Where numbers are set explicitly they fix
 * each member's value; elsewhere values follow declaration order. CorrespondanceRegimeMatrimonial,
 * at the end, links the two marital regime enums by member name, because their numbering parts
 * ways after SeparationDeBiensAC (6).
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business
{
#pragma warning disable 1591
    /// <summary>
    /// Numbers are set explicitly, so reordering the members keeps their values; Monsieur is the
    /// default 0.
    /// </summary>
    public enum Civilite
    {
        [Description("Monsieur")]Monsieur = 0,
        [Description("Mademoiselle")]Mademoiselle = 1,
        [Description("Madame")]Madame = 2
    }

    /// <summary>
    /// Aucune (0) is the default and shows as an empty Description; values run without gaps from 0
    /// to 18.
    /// </summary>
    public enum RegimeMatrimonial
    {
        [Description("")]
        Aucune = 0,
        [Description("Communauté de meubles et acquêts (SC)")]
        CommunauteDeMeublesEtAcquetsSC = 1,
        [Description("Régime légal de la communauté d'acquêts (SC)")]
        CommunauteDeBiensReduiteAuxAcquetsSC = 2,
        [Description("Communauté de meubles et acquêts (AC)")]
        CommunauteDeMeublesEtAcquetsAC = 3,
        [Description("Communauté de biens réduite aux acquêts (AC)")]
        CommunauteDeBiensReduiteAuxAcquetsAC = 4,
        [Description("Communauté universelle (AC)")]
        CommunauteUniverselleAC = 5,
        [Description("Séparation de biens (AC)")]
        SeparationDeBiensAC = 6,
        [Description("Séparation de biens pure et simple")]
        SeparationDeBiensPureEtSimple = 7,

        [Description("Séparation de biens avec société d'acquêts")]
        SeparationDeBiensAvecSocieteAcquets = 8,

        /// <summary>
        /// This accented identifier must be spelled exactly as in ChangementRegimeMatrimonial,
        /// since CorrespondanceRegimeMatrimonial pairs members by name.
        /// </summary>
        [Description("Participation aux acquêts (AC)")]
        ParticipationAuxAcquêtsAC = 9,
        [Description("Régime indéterminé")]
        Indetermine = 10,
        [Description("PACS")]
        PACS = 11,
        [Description("Autre")]
        Autre = 12,
        [Description("Régime étranger")]
        RegimeEtranger = 13,
        [Description("Régime dotal")]
        RegimeDotal = 14,
        /// <summary>The regime 046's Perval export sends under the PACS value; nothing in the code sets it.</summary>
        [Description("Séparation de biens, tous biens acquis en commun")]
        SEPARATION_DE_BIENS_TOUS_BIENS_ACQUIS_EN_COMMUN = 15,
        /// <summary>Variants of the universal community that IsRegimeCommunaute (EvenementEtatCivil) names; nothing sets them.</summary>
        [Description("Communauté universelle sans biens affectés")]
        UniversellSansBienAffectes = 16,
        [Description("Communauté universelle sans biens protection")]
        UniversellSansBienProtection = 17,
        [Description("Communauté universelle sans biens affectés ni protection")]
        UniversellSansBienAffectesNiProtection = 18,
    }

    /// <summary>
    /// Same names as RegimeMatrimonial but other numbers from 7 on; for example, Indetermine is 8
    /// here and 10 there, and 11 is skipped. PACS, RegimeEtranger, RegimeDotal and the members 15
    /// to 18 have no counterpart here, and no Description attributes are set.
    /// </summary>
    public enum ChangementRegimeMatrimonial
    {
        Aucune = 0,

        //régime légal
        CommunauteDeMeublesEtAcquetsSC = 1,
        CommunauteDeBiensReduiteAuxAcquetsSC = 2,

        //régime conventionnel
        CommunauteDeMeublesEtAcquetsAC = 3,
        CommunauteDeBiensReduiteAuxAcquetsAC = 4,
        CommunauteUniverselleAC = 5,
        SeparationDeBiensAC = 6,
        ParticipationAuxAcquêtsAC = 7,

        Indetermine = 8,
        SeparationDeBiensPureEtSimple = 9,
        SeparationDeBiensAvecSocieteAcquets = 10,

        /// <summary>
        /// Autre keeps 12, the same number it has in RegimeMatrimonial.
        /// </summary>
        Autre = 12,
    }

    public enum TypePACS
    {
        [Description("Inconnu")]Inconnu = 0,
        [Description("Authentique")]Authentique = 1,
        [Description("Sous Seing Privé")]SousSeingPrive = 2,
        [Description("Sous Seing Privé, établi par un notaire")]SousSeingPriveEtabliParUnNotaire = 3
    }

    /// <summary>
    /// Starts at 1, so default(enumTypeFamLien), which is 0, is not a declared member.
    /// </summary>
    public enum enumTypeFamLien { Parent = 1, Enfant = 2 }

    /// <summary>
    /// XmlEnum makes XML carry "Carte Réal" and "Manuelle" rather than the identifiers; 0 is not
    /// declared.
    /// </summary>
    public enum SignatureNotaireType
    {
        [Description("Carte Réal")][XmlEnum(Name = "Carte Réal")]Carte=1,
        [Description("Manuelle")][XmlEnum(Name = "Manuelle")]Manuelle=2,
    }

    /// <summary>
    /// Values run implicitly from 0, so inserting a member renumbers every one after it. Icon
    /// indexes repeat: PdfDocument and AutresPiecesMicen share 307, and Miscellaneous and Document
    /// share 13.
    /// </summary>
    public enum WinnotDocumentType
    {
        [IconIndex(102)]WordDocument, //WordDocument
        [IconIndex(58)]XmlDocument, //XmlDocument
        [IconIndex(307)]PdfDocument, //PdfDocument
        [IconIndex(316)]ExcelDocument, //ExcelDocument
        [IconIndex(13)]Miscellaneous, //Miscellaneous
        [IconIndex(50)]DiversDocumentExternes, //Divers Document Externes
        [IconIndex(307)]AutresPiecesMicen, // pieces of an AAE filing (038's MicenPiece, PDF files)
        [IconIndex(13)]Document // an e-filing or request of a file, its files in the GED (DocaAct)
    }

    /// <summary>
    /// Starts at 1; each XmlEnum text equals its Description, so XML holds the same wording the
    /// user sees.
    /// </summary>
    public enum FormatDate
    {
        [Description("En chiffre")][XmlEnum(Name = "En chiffre")]EnChiffres = 1,
        [Description("En toute lettre avec 'MIL'")][XmlEnum(Name = "En toute lettre avec 'MIL'")]EnTouteLettreAvecMil = 2,
        [Description("En toute lettre avec 'MILLE'")][XmlEnum(Name = "En toute lettre avec 'MILLE'")]EnTouteLettreAvecMille = 3,
    }

    /// <summary>
    /// Each Description holds a code, mostly five letters, and _ (0) has an empty one. The codes
    /// are not unique: Vendeurs and Donateurs both carry ECVND, and Acquereurs and Donataires both
    /// carry ECACQ, so a code alone cannot select one member of those pairs.
    /// </summary>
    public enum CodesVariableActe
    {
        [Description("")]_,
        [Description("ECVND")]Vendeurs,
        [Description("ECPRT")]Prets,
        [Description("ECACQ")]Acquereurs,
        [Description("SYNDC")]Syndic,
        [Description("DESGN")]Biens,
        [Description("CAUTB")]Cautions,
        [Description("INTER")]Intervenants,
        [Description("PRETS")]Creances,
        [Description("CONSP")]ConditionsParticulieres,
        [Description("REPAA")]RepartitionAcquereurs,
        [Description("REPAV")]RepartitionVendeurs,
        [Description("HISTO")]ComparantsEtIntervenants,
        [Description("ECVND")]Donateurs,
        [Description("ECACQ")]Donataires,
        [Description("Z2")]Z2_CODE_PARTIE_GROUPE
    }

    /// <summary>
    /// Declared out of numeric order; sorted by number the levels are Information 10, Warning 30,
    /// Validation 40, AvertissementBloquantEnregistrement 45 and Error 50. By those numbers Warning
    /// lies below Validation, while the blocking level and Error lie above it.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// INFORMATION
        /// </summary>
        Information = 10,
        /// <summary>
        /// WARNING
        /// </summary>
        Warning = 30,
        /// <summary>
        /// ERROR
        /// </summary>
        Error = 50,
        /// <summary>
        /// From this level up a message makes the object invalid.
        /// </summary>
        Validation = 40,
        /// <summary>
        /// Blocks the save.
        /// </summary>
        AvertissementBloquantEnregistrement = 45,
    }

    /// <summary>
    /// Contract only: each implementer decides how IsValid relates to the list that Validate
    /// returns.
    /// </summary>
    public interface IValidable
    {
        /// <summary>
        /// Retourne la liste des messages d'erreur de validation de l'objet.
        /// </summary>
        /// <returns>La liste des messages d'erreur de validation.</returns>
        System.Collections.Generic.List<ValidationMessage> Validate();

        /// <summary>
        /// Indique si l'objet est dans un état valide.
        /// </summary>
        bool IsValid { get; }
    }

    /// <summary>
    /// A numbered, titled text; all three members are read-write.
    /// </summary>
    public interface IAaseMentionManuscrite
    {
        decimal Numero { get; set; }
        string Titre { get; set; }
        string Texte { get; set; }
    }

    /// <summary>
    /// Read-only identity and display data; the display name and category have the same names and
    /// types as in IWinnotDocumentContainer, so one class can satisfy both with the same
    /// properties.
    /// </summary>
    public interface IWinnotEntity
    {
        decimal Id { get; }
        string DocumentDisplayName { get; }
        string DocumentCategory { get; }
    }

    /// <summary>
    /// Both lists are get-only, so callers cannot swap the list instances through this interface;
    /// Id and Bien are read-only, while the text and two of the three flags are settable.
    /// </summary>
    public interface IEffetRelatifContainer
    {
        decimal Id { get; }

        System.Collections.Generic.IList<EffetRelatif> EffetsRelatifs { get; }
        System.Collections.Generic.IList<EffetRelatif> AutresFormalitesPubliees { get; }
        string EffetRelatifsTexte { get; set; }
        
        bool IsEffetRelatifsStructure { get; set; }
        bool IsEffetRelatifLibreSupported { get; }
        bool ApplyChronologicalSort { get; set; }

        Bien Bien { get; }
    }

    /// <summary>
    /// Tax figures are all decimals or flags, mostly in rate and amount pairs (TauxX beside
    /// MontantX). The members ending in 2 repeat the departmental, communal, recovery-fee and IDF
    /// pairs as a second set.
    /// </summary>
    public interface ICalculDroit
    {
        decimal Num { get; set; }
        decimal ActNum { get; set; }
        string Clause { get; set; }
        decimal Assiette { get; set; }
        decimal Chgaugm { get; set; }
        string Commune { get; set; }
        string CodeCommune { get; set; }
        string CodeDepartement { get; set; }
        decimal Abattaxd { get; set; }
        decimal Surplus { get; set; }
        decimal Parttva { get; set; }

        decimal MontantPartieRegimeSpecial { get; set; }

        decimal N1594D { get; set; }
        decimal Taxidf { get; set; }
        decimal TotalDroit { get; set; }

        decimal Csi { get; set; }

        decimal TauxTaxeDepartementale { get; set; }
        decimal MontantTaxeDepartementale { get; set; }
        decimal TauxTaxeCommunale { get; set; }
        decimal MontantTaxeCommunale { get; set; }
        decimal TauxTaxeIDF { get; set; }
        decimal MontantTaxeIDF { get; set; }
        decimal MontantFraisRecouvrement { get; set; }
        decimal TauxFraisRecouvrement { get; set; }

        // pour calcul droit de mutation depuis la gestion des garanties
        decimal MontantTvaChargeVendeur { get; set; }

        decimal TauxCHargeVendeur { get; set; }

        decimal AssietteHT { get; set; }

        bool DroitFixe { get; set; }

        decimal TauxTaxeDepartementale2 { get; set; }
        decimal MontantTaxeDepartementale2 { get; set; }
        decimal TauxTaxeCommunale2 { get; set; }
        decimal MontantTaxeCommunale2 { get; set; }
        decimal MontantFraisRecouvrement2 { get; set; }
        decimal TauxFraisRecouvrement2 { get; set; }
        decimal TauxTaxeIDF2 { get; set; }
        decimal MontantTaxeIDF2 { get; set; }
        decimal MontantTaxeDroitPartage { get; set; }
        decimal TauxTaxeDroitPartage { get; set; }

        bool DroitVide { get; set; }
        decimal AbattementGlobal { get; set; }
        decimal TauxOperation { get; set; }
        decimal PrixAchat { get; set; }

        decimal MontantMargeTaxableDeclaree { get; set; }
        decimal TauxCsi { get; set; }
        bool NouvelleSauvegarde { get; set; }

        // Assiette CSI
        decimal AssietteCSI { get; set; }
    }

    /// <summary>
    /// TypeActeString sits beside GetTypeActeList, and TypeRedactionString beside
    /// GetTypeRedactionList; the drafting type is exposed both as a string and as the TypeRedaction
    /// enum.
    /// </summary>
    public interface IEffetRelatif
    {
        System.Collections.Generic.List<string> GetTypeActeList();

        string TypeActeString { get; set; }

        string NomNotaire { get; set; }
        string VilleNotaire { get; set; }

        DateTime DateSignature { get; set; }

        string ConservationDesHypotheques { get; set; }

        DateTime DatePublication { get; set; }

        ZalsaRen.WinNotaires.Common.TypeFormalite TypeFormalite { get; set; }

        string NatureActe { get; set; }

        string CodeSages { get; set; }

        decimal AnneeT1 { get; set; }

        string LettreT1 { get; set; }

        int NumeroEnliassementT1 { get; set; }

        DateTime DateT2 { get; set; }

        decimal NumeroT2 { get; set; }

        decimal VolumeT2 { get; set; }

        string Modele { get; set; }

        string Texte { get; set; }

        bool IsModeleObsolete { get; }

        string TypeRedactionString { get; set; }

        ZalsaRen.WinNotaires.Common.TypeRedaction TypeRedaction { get; set; }

        void RedigerModele();

        System.Collections.Generic.List<string> GetTypeRedactionList();
    }

    /// <summary>
    /// ExtractDocument returns a string, and SaveDocument takes a target file name and reports its
    /// outcome as a bool.
    /// </summary>
    public interface IWinnotDocumentContainer
    {
        string DocumentFilename { get; }
        string DocumentDisplayName { get; }
        string DocumentCategory { get; }
        WinnotDocumentType DocumentType { get; }
        DateTime DateCreation { get; }
        string LibelleEtat { get; }
        int ImageIndex { get; }

        string ExtractDocument();
        bool SaveDocument(string filename);
    }

    /// <summary>
    /// Hectares, ares and centiares are the usual land units, where 1 ha = 100 a and 1 a = 100 ca,
    /// and each has a words form; for example, 2 ha 5 a 30 ca equals 20530 ca.
    /// </summary>
    public interface ISurfaceCadastrale
    {
        decimal Hectares { get; }
        decimal Ares { get; }
        decimal Centiares { get; }

        string HectaresEnLettres { get; }
        string AresEnLettres { get; }
        string CentiaresEnLettres { get; }

        decimal Surface { get; }
    }

    /// <summary>
    /// Implicit values 0 to 2, with Creation as the default.
    /// </summary>
    public enum EnumDosHistoTypeEvt
    {
        [Description("Création")]Creation, [Description("Import")]Import, [Description("Export")]Export
    }

    /// <summary>
    /// The Descriptions are the labels shown, and some differ from the names: Personnes shows as
    /// "Comparutions", Biens as "Désignations", and Noms as a three-part label.
    /// </summary>
    public enum TypeVariableBible
    {
        [Description("Système")]Systeme,
        [Description("Comparutions")]Personnes,
        [Description("Désignations")]Biens,
        [Description("Texte")]Texte,
        [Description("Champs")]Champ,
        [Description("Succession")]Succession,
        [Description("Qualité + Premier prénom + Nom")]Noms,
        [Description("Calculs des droits")]CalculDroits,
        [Description("Créances")]Creance,
        [Description("Donation partage")]DonationPartage,
        [Description("Garanties")]Garantie
    }

    /// <summary>
    /// Type1 to SaisieLibre are fixed at 1 to 5; the last member has no Description and takes the
    /// next value, 6.
    /// </summary>
    public enum EffetRelatifStructureType
    {
        [Description("Type 1")]Type1 = 1, [Description("Type 2")]Type2 = 2, [Description("Type 3")]Type3 = 3,[Description("En cours de publication")]EnCoursDePublication = 4,[Description("Saisie libre")]SaisieLibre = 5,
        // added for 048 (members its files name)
        AutreFormalitePubliee
    }

    /// <summary>
    /// Only the first value is fixed (1), and the rest follow in order up to
    /// MontantMargeTaxableDeclaree = 15, so inserting a member shifts every later number.
    /// </summary>
    public enum TaxeType
    {
        [Description("Taxe Départementale")]TaxeDepartementale = 1,
        [Description("Frais d'Assiette")]FraisAssiette,
        [Description("Abattement sur la taxe départementale")]AbattementTaxeDepartementale,
        [Description("Taxe communale")]TaxeCommunale,
        [Description("Frais de recouvrement (Etat)")]FraisRecouvrement,
        [Description("Taxe additionnelle IDF(art. 1599 sexies)")]TaxeAdditionnelleIdf,
        [Description("T.V.A. à la charge du vendeur")]TVAVendeur,
        [Description("T.P.F. à la charge de l'acquéreur")]TPFAcquereur,
        [Description("Droit fixe à la charge de l'ACQUEREUR")]DFAcquereur,
        [Description("Partie Régime Spécial")]PartieRegimeSpecial,
        [Description("Surplus")]Surplus,
        [Description("Droit de partage")]DroitPartage,
        [Description("Abattement")]AbattementGlobal,
        [Description("T.V.A. sur marge à la charge du vendeur")]TVAMargeVendeur,
        [Description("Montant de la marge taxable déclarée")]MontantMargeTaxableDeclaree
    }

    /// <summary>
    /// Serializable, with each XmlEnum name equal to its Description; values run from 1 to 4, and 0
    /// is not declared.
    /// </summary>
    [Serializable]
    public enum SspAaseType
    {
        [Description("Mention postérieure")][XmlEnum(Name = "Mention postérieure")]Mention = 1,
        [Description("Copie authentique")][XmlEnum(Name = "Copie authentique")]CopieAuthentique = 2,
        [Description("Copie exécutoire")][XmlEnum(Name = "Copie exécutoire")]CopieExecutoire = 3,
        /// <summary>The signature book's powers (042 Suivi/SuiviTeleactes).</summary>
        [Description("Pouvoir")][XmlEnum(Name = "Pouvoir")]PouvoirEspece = 4

    }

    /// <summary>
    /// Each Description is a five-letter code for the kind of record; values are implicit, starting
    /// from ClientPP = 0.
    /// </summary>
    public enum TypeDernieresFichesUtilisateur
    {
        [Description("CLIPP")]ClientPP,
        [Description("CLIPM")]ClientPM,
        [Description("CLICO")]Contact,
        [Description("BIENS")]Bien,
        [Description("DEPOT")]Depot,
        [Description("REQUI")]Requis,
        [Description("INSCR")]Inscription,
        [Description("DOSSI")]Dossier,
    }

    /// <summary>
    /// Numbered 1 to 6, with upper-case labels as Descriptions.
    /// </summary>
    public enum TypeGarantieWinnot
    {
        [Description("HYPOTHEQUE CONVENTIONNELLE")]HypothequeConventionnelle = 1,
        [Description("PRIVILEGE DE PRETEUR DE DENIERS")]PrivilegePreteursDeniers = 2,
        [Description("PRIVILEGE DE VENDEUR")]PrivilegeVendeurs = 3,
        [Description("PRIVILEGE DE VENDEUR AVEC RESERVE D'ACTION RESOLUTOIRE")]PrivilegeVendeursReserveActionResolutoire = 4,
        [Description("PRIVILEGE DE COPARTAGEANTS")]PrivilegeCopartageants = 5,
        [Description("HYPOTHEQUE RECHARGEABLE")]HypothequeConventionnelleRechargeable = 6
    }

    /// <summary>
    /// None (0) is the default and shows as an empty Description.
    /// </summary>
    public enum TypeUtilisateur
    {
        /// <summary>No category set (the column's 0).</summary>
        [Description("")]None=0,
        [Description("Notaire")]Notaire=1,
        [Description("Clerc")]Clerc=2,
        [Description("Secrétaire")]Secretaire=3,
        [Description("Autre")]Autre=4
    }

    /// <summary>
    /// Implicit values run from Inconnue = 0, which has an empty Description, to SeparationFait =
    /// 8.
    /// </summary>
    public enum TypeEvenementEtatCivil
    {
        [Description("")]Inconnue,
        [Description("Mariage")]Mariage,
        [Description("Veuvage")]Veuvage,
        [Description("Divorce")]Divorce,
        [Description("Séparation")]Separation,
        [Description("Vie maritale")]VieMaritale,
        [Description("PACS")]PACS,
        [Description("Instance de divorce")]InstanceDivorce,
        /// <summary>The first commit names it beside Separation (048 WinnotDataImporter.FillRegimeMatrimonial): no regime.</summary>
        [Description("Séparation de fait")]SeparationFait,
    }

    /// <summary>
    /// Judiciaire is 0 and therefore the default.
    /// </summary>
    public enum TypeDIVORCE
    {
        [Description("divorce classique (judiciaire)")]Judiciaire, [Description("divorce juridique (consentement mutuel)")] Consentement
    }

    /// <summary>
    /// The XmlEnum names are the full Description sentences but stand apart from them, so rewording
    /// a Description alone leaves the XML name unchanged; the identifier Intermédiaire keeps its
    /// accent.
    /// </summary>
    public enum TypeCompression
    {
        [Description("Modérée - Permet de conserver une meilleure lisibilité des textes et des plans")][XmlEnum(Name = "Modérée - Permet de conserver une meilleure lisibilité des textes et des plans")]
        Moderee,
        
        [Description("Intermédiaire - Compression accentuée avec une faible perte de lisibilité")][XmlEnum(Name = "Intermédiaire - Compression accentuée avec une faible perte de lisibilité")]
        Intermédiaire,
        
        [Description("Elevée - Fort taux de compression avec un impact important sur la lisibilité")][XmlEnum(Name = "Elevée - Fort taux de compression avec un impact important sur la lisibilité")]
        Elevee
    }

    /// <summary>
    /// GetQualite comes in two forms, with and without a ruleset string.
    /// </summary>
    public interface IPersonne
    {
        string GetQualite(string ruleset);
        string GetQualite();
        string GetNom();
        string GetPrenom();
        bool IsPersonnePhysique();
    }
#pragma warning restore 1591
}

namespace Ralbenex.WinNotaires.TransimExchange
{
#pragma warning disable 1591
    /// <summary>
    /// XmlEnum gives the French text written to XML for each mode.
    /// </summary>
    [Serializable]
    public enum ModeType
    {
        [XmlEnum("T.T.C.")]TTC,
        [XmlEnum("H.T.")]HT,
        [XmlEnum("Acte en main")]Acteenmain,
        [XmlEnum("Net vendeur")]Netvendeur,
        [XmlEnum("Négociation incluse")]Négociationincluse,
        [XmlEnum("Hors négociation")]Horsnégociation,
        [XmlEnum("Acte en main, négociation incluse")]Acteenmainnégociationincluse,
        [XmlEnum("Hon. Négo. inclus")]HonNégoinclus,
        [XmlEnum("Tous frais compris")]Tousfraiscompris,
        [XmlEnum("+ Frais d'actes")]Fraisdactes,
    }

    /// <summary>
    /// Members without XmlEnum, such as Appartement or the accented Propriété, are written to XML
    /// under their identifier.
    /// </summary>
    [Serializable]
    public enum NatureType
    {
        Appartement,
        Maison,
        Terrain,
        Propriété,
        [XmlEnum("Garage - Parking")]GarageParking,
        [XmlEnum("Local d'activité")]Localdactivité,
        Immeuble,
        [XmlEnum("Bien ou terrain agricole")]Bienouterrainagricole,
        [XmlEnum("Bien ou terrain viticole")]Bienouterrainviticole,
        [XmlEnum("Fonds de commerce")]Fondsdecommerce,
        Divers,
    }

    /// <summary>
    /// Enchères has no XmlEnum, so its accented identifier is its XML name.
    /// </summary>
    [Serializable]
    public enum OffreType
    {
        Vente,
        Location,
        Vefa,
        Viager,
        Enchères,
        [XmlEnum("Location saisonnière")]Locationsaisonnière,
    }
#pragma warning restore 1591
}

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Converts between the two regime enums by member name, since their numbers differ.
    /// </summary>
    public static class CorrespondanceRegimeMatrimonial
    {
        /// <summary>
        /// Takes the member's name with ToString and parses it as a RegimeMatrimonial, falling back
        /// to Aucune when no member has that name; for example, Indetermine (8) becomes
        /// RegimeMatrimonial.Indetermine (10). An undeclared value such as 11 prints as "11", and
        /// TryParse also accepts digits, so it maps by number instead (11 is PACS there).
        /// </summary>
        public static RegimeMatrimonial ToRegimeMatrimonial(ChangementRegimeMatrimonial changement)
        {
            RegimeMatrimonial regime;
            return System.Enum.TryParse(changement.ToString(), out regime) ? regime : RegimeMatrimonial.Aucune;
        }

        /// <summary>
        /// Reverse of ToRegimeMatrimonial, again by name: SeparationDeBiensPureEtSimple goes from 7
        /// to 9, while PACS, RegimeEtranger, RegimeDotal and the members 15 to 18 have no
        /// counterpart and come back as Aucune.
        /// </summary>
        public static ChangementRegimeMatrimonial ToChangementRegimeMatrimonial(RegimeMatrimonial regime)
        {
            ChangementRegimeMatrimonial changement;
            return System.Enum.TryParse(regime.ToString(), out changement) ? changement : ChangementRegimeMatrimonial.Aucune;
        }
    }
}
