/*
 * Defines the coded value sets of the Perval data. Each member pairs an explicit integer with a
 * display label through Description. Most members also carry an XmlEnum code, which XmlSerializer
 * writes and reads in place of the member name. Some sets add a ChoixFormulaire label or a form
 * field path per member, and the deposit-state set adds icon, group, tracking-column and index
 * attributes. The numbers often do not follow declaration order, so a member is identified by its
 * value and never by its position. Most sets begin with `_ = 0`, the value any unset field of that
 * type holds.
 */
using System;
using Ralbenex.Common;
using ZalsaRen.Common.Suivi;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ZalsaRen.WinNotaires.Common.Perval
{
    /// <summary>
    /// Serialized under one-letter XmlEnum codes: Valorisante is written as "V". XML text other
    /// than the declared codes makes XmlSerializer throw while reading.
    /// </summary>
    [Serializable]
    public enum TypeVue
    {
        [Description("")]
        [XmlEnum(Name = "")]
        _ = 0,

        [Description("Valorisante")]
        [XmlEnum(Name = "V")]
        Valorisante = 1,

        [Description("Devalorisante")]
        [XmlEnum(Name = "D")]
        Devalorisante = 2,

        [Description("Neutre")]
        [XmlEnum(Name = "N")]
        Neutre = 3,
    }

    /// <summary>
    /// Exchange codes are two letters. The display labels keep the spaces and apostrophes that the
    /// member names replace with underscores: Professionnel_de_l_immobilier shows as "Professionnel
    /// de l'immobilier".
    /// </summary>
    [Serializable]
    public enum QualitePersonne
    {
        [Description("")]
        [XmlEnum(Name = "")]
        _ = 0,

        [Description("Administration")]
        [XmlEnum(Name = "AD")]
        Administration = 1,

        [Description("Autre Entreprise")]
        [XmlEnum(Name = "EN")]
        Autre_Entreprise = 2,

        [Description("Particulier")]
        [XmlEnum(Name = "PA")]
        Particulier = 3,

        [Description("Professionnel de l'immobilier")]
        [XmlEnum(Name = "PR")]
        Professionnel_de_l_immobilier = 4,

        [Description("SAFER")]
        [XmlEnum(Name = "SA")]
        SAFER = 5,

        [Description("Secteur Social")]
        [XmlEnum(Name = "SO")]
        Secteur_Social = 6,

        [Description("Société Civile Immobilière")]
        [XmlEnum(Name = "SC")]
        Societe_Civile_Immobiliere = 7,

        /// <summary>The quality 046's import gives an insurance company or a provident body (no code of its own in the files exchanged).</summary>
        [Description("Assurance mutuelle")]
        AssuranceMutuelle = 8,

    }

    /// <summary>
    /// Members 1 to 3 carry ChoixFormulaire labels Choix1 to Choix3 in value order.
    /// ResidenceServices (4) has none, so reading that attribute for it finds nothing.
    /// </summary>
    [Serializable]
    public enum EnumUsageAppartement
    {
        [Description("")]
        [XmlEnum(Name = "")]
        _ = 0,

        [Description("Habitation")]
        [XmlEnum(Name = "HA")]
        [ChoixFormulaireAttribute("Choix1")]
        Habitation = 1,

        [Description("Mixte habitation professionnel")]
        [XmlEnum(Name = "MI")]
        [ChoixFormulaireAttribute("Choix2")]
        MixteHabitationProfessionnel = 2,

        [Description("Professionnel")]
        [XmlEnum(Name = "PR")]
        [ChoixFormulaireAttribute("Choix3")]
        Professionnel = 3,

        [Description("Résidence Services")]
        [XmlEnum(Name = "RS")]
        ResidenceServices = 4,
    }

    /// <summary>
    /// The ChoixFormulaire label follows the XmlEnum letter, not the numeric value. Simple is 3 but
    /// has code "A" and Choix1, Autres is 1 but has code "E" and Choix5, and A to E map to Choix1
    /// to Choix5.
    /// </summary>
    [Serializable]
    public enum EnumTypeVitrage
    {
        [Description("")]
        [XmlEnum(Name = "")]
        _ = 0,

        [Description("Autres")]
        [XmlEnum(Name = "E")]
        [ChoixFormulaireAttribute("Choix5")]
        Autres = 1,

        [Description("Double vitrage")]
        [XmlEnum(Name = "C")]
        [ChoixFormulaireAttribute("Choix3")]
        DoubleVitrage = 2,

        [Description("Simple")]
        [XmlEnum(Name = "A")]
        [ChoixFormulaireAttribute("Choix1")]
        Simple = 3,

        [Description("Survitrage")]
        [XmlEnum(Name = "B")]
        [ChoixFormulaireAttribute("Choix2")]
        Survitrage = 4,

        [Description("Triple")]
        [XmlEnum(Name = "D")]
        [ChoixFormulaireAttribute("Choix4")]
        Triple = 5,

    }

    /// <summary>
    /// The Choix labels run opposite to the values: Viabilise (3, "VV") is Choix1 and
    /// NonViabilisable (1, "NV") is Choix3.
    /// </summary>
    [Serializable]
    public enum EnumViabilite
    {
        [Description("")]
        [XmlEnum(Name = "")]
        _ = 0,

        [Description("Non viabilisable")]
        [XmlEnum(Name = "NV")]
        [ChoixFormulaireAttribute("Choix3")]
        NonViabilisable = 1,

        [Description("Viabilisable")]
        [XmlEnum(Name = "VN")]
        [ChoixFormulaireAttribute("Choix2")]
        Viabilisable = 2,

        [Description("Viabilisé")]
        [XmlEnum(Name = "VV")]
        [ChoixFormulaireAttribute("Choix1")]
        Viabilise = 3,

    }

    /// <summary>
    /// Values are not in declaration order: HabitationPlanGouvernementalMaisonA100000Euros holds 2,
    /// between Habitation (1) and MixteHabitationProfessionnel (3). It and ResidenceServices have
    /// no ChoixFormulaire label.
    /// </summary>
    [Serializable]
    public enum EnumUsageLogement
    {
        [Description("")]
        [XmlEnum(Name = "")]
        _ = 0,

        [Description("Habitation")]
        [XmlEnum(Name = "HA")]
        [ChoixFormulaireAttribute("Choix1")]
        Habitation = 1,

        [Description("Mixte habitation professionnel")]
        [XmlEnum(Name = "MI")]
        [ChoixFormulaireAttribute("Choix2")]
        MixteHabitationProfessionnel = 3,

        [Description("Professionnel")]
        [XmlEnum(Name = "PR")]
        [ChoixFormulaireAttribute("Choix3")]
        Professionnel = 4,

        [Description("Habitation plan gouvernemental maison à 100 000 euros")]
        [XmlEnum(Name = "SO")]
        HabitationPlanGouvernementalMaisonA100000Euros = 2,

        [Description("Résidence Services")]
        [XmlEnum(Name = "RS")]
        ResidenceServices = 5,

        /// <summary>Named by 042's form filling (RedactionFormulaire); no code in the files exchanged, nothing sets it.</summary>
        [Description("Habitat temporaire")]
        HabitatTemporaire = 6,

    }

    /// <summary>
    /// Choix labels run Choix1 to Choix14 in declaration order while the values are scattered, for
    /// example Habitation 8 and ActivitesMedicales 1. Members from 18 up have neither Description
    /// nor XmlEnum, so XmlSerializer writes them under their member names, such as "Commercial".
    /// </summary>
    [Serializable]
    public enum EnumUsageImmeuble
    {
        [Description("")]
        [XmlEnum(Name = "")]
        _ = 0,

        [Description("Habitation")]
        [XmlEnum(Name = "HA")]
        [ChoixFormulaireAttribute("Choix1")]
        Habitation = 8,

        [Description("Mixte professionnel / habitation")]
        [XmlEnum(Name = "MI")]
        [ChoixFormulaireAttribute("Choix2")]
        MixteProfessionnel_Habitation = 10,

        [Description("Parking collectif")]
        [XmlEnum(Name = "PA")]
        [ChoixFormulaireAttribute("Choix3")]
        ParkingCollectif = 12,

        [Description("Multi professionnel")]
        [XmlEnum(Name = "MP")]
        [ChoixFormulaireAttribute("Choix4")]
        MultiProfessionnel = 11,

        [Description("Administration / service public")]
        [XmlEnum(Name = "AS")]
        [ChoixFormulaireAttribute("Choix5")]
        Administration_servicePublic = 2,

        [Description("Atelier / Activite artisanale")]
        [XmlEnum(Name = "AT")]
        [ChoixFormulaireAttribute("Choix6")]
        Atelier_ActiviteArtisanale = 3,

        [Description("Activités médicales")]
        [XmlEnum(Name = "CL")]
        [ChoixFormulaireAttribute("Choix7")]
        ActivitesMedicales = 1,

        [Description("Commerce / Magasin / Boutique")]
        [XmlEnum(Name = "CO")]
        [ChoixFormulaireAttribute("Choix8")]
        Commerce_Magasin_Boutique = 6,

        [Description("Cinema / Théâtre / Spectacle")]
        [XmlEnum(Name = "CT")]
        [ChoixFormulaireAttribute("Choix9")]
        Cinema_Theatre_Spectacle = 5,

        [Description("Hotel Restaurant")]
        [XmlEnum(Name = "HO")]
        [ChoixFormulaireAttribute("Choix10")]
        Hotel_Restaurant = 9,

        [Description("Professionnel")]
        [XmlEnum(Name = "PR")]
        [ChoixFormulaireAttribute("Choix11")]
        Professionnel = 13,

        [Description("Résidence Service")]
        [XmlEnum(Name = "RS")]
        [ChoixFormulaireAttribute("Choix12")]
        ResidenceService = 14,

        [Description("Bureau")]
        [XmlEnum(Name = "BU")]
        [ChoixFormulaireAttribute("Choix13")]
        Bureau = 4,

        [Description("Usine et local industriel")]
        [XmlEnum(Name = "US")]
        [ChoixFormulaireAttribute("Choix14")]
        UsineEtLocalIndustriel = 15,

        /// <summary>
        /// Has no ChoixFormulaire attribute, unlike the fourteen coded members declared before it.
        /// </summary>
        [Description("Entrepot / Garde meubles")]
        [XmlEnum(Name = "EN")]
        EntrepotGardeMeubles = 7,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Commercial = 18,
        Entrepot = 19,
        Industriel = 20,
        Mixte_professionnelUniquement = 21,
        ProfessionnelLiberal = 22,
        ExploitationAgricole = 23
    }

    /// <summary>
    /// Choix labels follow declaration order except for the last two: MixteProfessionnel_Habitation
    /// is Choix13, and StationService_Garage, declared after it, is Choix12.
    /// </summary>
    [Serializable]
    public enum EnumUsageLocal
    {

        [Description("")]
        [XmlEnum(Name = "")]
        _ = 0,

        [Description("Administration / service public")]
        [XmlEnum(Name = "AS")]
        [ChoixFormulaireAttribute("Choix1")]
        Administration_servicePublic = 2,

        [Description("Atelier / Activite artisanale")]
        [XmlEnum(Name = "AT")]
        [ChoixFormulaireAttribute("Choix2")]
        Atelier_ActiviteArtisanale = 3,

        [Description("Residence Service")]
        [XmlEnum(Name = "RS")]
        [ChoixFormulaireAttribute("Choix3")]
        ResidenceService = 12,

        [Description("Activités médicales")]
        [XmlEnum(Name = "CL")]
        [ChoixFormulaireAttribute("Choix4")]
        ActivitesMedicales = 1,

        [Description("Commerce / Magasin / Boutique")]
        [XmlEnum(Name = "CO")]
        [ChoixFormulaireAttribute("Choix5")]
        Commerce_Magasin_Boutique = 6,

        [Description("Cinema / Théâtre / Spectacle")]
        [XmlEnum(Name = "CT")]
        [ChoixFormulaireAttribute("Choix6")]
        Cinema_Theatre_Spectacle = 5,

        [Description("Entrepôt / Garde meubles")]
        [XmlEnum(Name = "EN")]
        [ChoixFormulaireAttribute("Choix7")]
        Entrepot_GardeMeubles = 7,

        [Description("Hotel Restaurant")]
        [XmlEnum(Name = "HO")]
        [ChoixFormulaireAttribute("Choix8")]
        Hotel_Restaurant = 8,

        [Description("Multi professionnel")]
        [XmlEnum(Name = "MP")]
        [ChoixFormulaireAttribute("Choix9")]
        MultiProfessionnel = 10,

        [Description("Parking collectif")]
        [XmlEnum(Name = "PA")]
        [ChoixFormulaireAttribute("Choix10")]
        ParkingCollectif = 11,

        [Description("Bureau")]
        [XmlEnum(Name = "BU")]
        [ChoixFormulaireAttribute("Choix11")]
        Bureau = 4,

        [Description("Mixte professionnel / habitation")]
        [XmlEnum(Name = "MI")]
        [ChoixFormulaireAttribute("Choix13")]
        MixteProfessionnel_Habitation = 9,

        [Description("Station Service / Garage")]
        [XmlEnum(Name = "ST")]
        [ChoixFormulaireAttribute("Choix12")]
        StationService_Garage = 13,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        H = 14,
        /// <summary>
        /// Like H and LOYE, it carries no attributes, so XmlSerializer writes it as "LORA" and any
        /// Description lookup finds no attribute.
        /// </summary>
        LORA = 15,
        LOYE = 16
    }

    /// <summary>
    /// Has no `_` member: Prairies is 0, so an unset field of this type reads as Prairies. Instead
    /// of a Choix label, each coded member names a form field path through NomFormFieldFormulaire.
    /// The XmlEnum names are French words, with "points d'eau" and "labourables" in lower case, and
    /// XmlSerializer matches them with case sensitivity.
    /// </summary>
    [Serializable]
    public enum EnumTypeTerres4_1
    {
        [Description("Prairies")]
        [XmlEnum(Name = "Prairies")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-prairie[0]")]
        Prairies = 0,

        [Description("Polyculture")]
        [XmlEnum(Name = "Polyculture")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-polyculture[0]")]
        Polyculture = 1,

        [Description("Landes")]
        [XmlEnum(Name = "Landes")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-lande[0]")]
        Landes = 2,

        [Description("Friches")]
        [XmlEnum(Name = "Friches")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-friche[0]")]
        Friches = 3,

        [Description("Etang")]
        [XmlEnum(Name = "Etang")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-etang[0]")]
        Etang = 4,

        [Description("Marais")]
        [XmlEnum(Name = "Marais")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-marais[0]")]
        Marais = 5,

        /// <summary>
        /// The XmlEnum name keeps the accent ("Jachères"), so the XML must carry the accented text
        /// to map back to this member.
        /// </summary>
        [Description("Jachères")]
        [XmlEnum(Name = "Jachères")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-jachere[0]")]
        Jacheres = 6,

        [Description("Inondables")]
        [XmlEnum(Name = "Inondables")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-inondable[0]")]
        Inondables = 7,

        [Description("Irrigables")]
        [XmlEnum(Name = "Irrigables")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-irrigable[0]")]
        Irrigables = 8,

        [Description("Points d'eau")]
        [XmlEnum(Name = "points d'eau")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-point-eau[0]")]
        PointsDeau = 9,

        [Description("Labourables")]
        [XmlEnum(Name = "labourables")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-labourable[0]")]
        Labourables = 10,

        [Description("Drainées")]
        [XmlEnum(Name = "Drainées")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-drainee[0]")]
        Drainees = 11,

        [Description("Spécialisation")]
        [XmlEnum(Name = "Spécialisation")]
        [NomFormFieldFormulaireAttribute("topmostSubform[0].Page1[0].typeterres-specialisation[0]")]
        Specialisation = 12,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        NONCONNU = 13,
        /// <summary>
        /// From NONCONNU on, members have no attributes and are written under their upper-case
        /// member names, which differ from the capitalized XmlEnum names above.
        /// </summary>
        ARABLES = 14,
        ARBORICULTURE = 15,
        BOURBES = 16,
        BRANDES = 17,
        CULTURESMARAICHERES = 18,
        FLEURS = 20,
        MARECAGE = 21,
        PREPARDINS = 22,
        SOLAGAVE = 23,
        VERGERARBORICULTURE = 24,
        VIGNOBLE = 25
    }

    /// <summary>
    /// Choix1 to Choix10 follow declaration order, while the values do not: Administration,
    /// declared last with Choix10, holds 1. Labels differ from member names: CollectifHabitation
    /// shows as "Constructible Collectif Résidentiel".
    /// </summary>
    [Serializable]
    public enum EnumUsageTerrain
    {
        [Description("")]
        [XmlEnum(Name = "")]
        _ = 0,

        [Description("Constructible Collectif Résidentiel")]
        [XmlEnum(Name = "CH")]
        [ChoixFormulaireAttribute("Choix1")]
        CollectifHabitation = 3,

        [Description("Constructible Collectif Non Résidentiel ou Mixte")]
        [XmlEnum(Name = "CM")]
        [ChoixFormulaireAttribute("Choix2")]
        CollectifMixte = 4,

        [Description("Constructible Individuel Résidentiel ou Mixte")]
        [XmlEnum(Name = "HA")]
        [ChoixFormulaireAttribute("Choix3")]
        ConstructibleHabitation_Mixte = 6,

        [Description("Constructible Individuel Non Résidentiel")]
        [XmlEnum(Name = "PR")]
        [ChoixFormulaireAttribute("Choix4")]
        ConstructibleProfessionnel = 7,

        [Description("Constructible à usage parking")]
        [XmlEnum(Name = "PA")]
        [ChoixFormulaireAttribute("Choix5")]
        ConstructibleAUsageParking = 5,

        [Description("Non Constructible")]
        [XmlEnum(Name = "NC")]
        [ChoixFormulaireAttribute("Choix6")]
        NonConstructible = 10,

        [Description("Loisir / Caravaning Constructible")]
        [XmlEnum(Name = "LC")]
        [ChoixFormulaireAttribute("Choix7")]
        LoisirCaravaning = 8,

        [Description("Loisir / Caravaning Non Constructible")]
        [XmlEnum(Name = "LN")]
        [ChoixFormulaireAttribute("Choix8")]
        LoisirCaravaningNonConstructible = 9,

        [Description("Administration Constructible")]
        [XmlEnum(Name = "AC")]
        [ChoixFormulaireAttribute("Choix9")]
        AdministrationConstructible = 2,

        /// <summary>
        /// The member name is Administration, but its label says "Non Constructible". Its
        /// counterpart is AdministrationConstructible (2, "AC").
        /// </summary>
        [Description("Administration Non Constructible")]
        [XmlEnum(Name = "AD")]
        [ChoixFormulaireAttribute("Choix10")]
        Administration = 1,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        CoursJardinsAgrements = 11,
        UsagePublicNonBatiUsCulturelsSportifs = 12,
        BatiIndustriel = 13,
        BatiLogementCollectif = 14,
        Commercial = 15,
        Individuel = 16,
        Divers = 17
    }

    /// <summary>
    /// Unlike most sets above, this one has no [Serializable] and no `_` member, so an unset state
    /// reads as EnCoursDePreparation (0). EnCoursDePreparation and EnCoursDePreparationSansErreur
    /// share Index 0 and the NomDossier tracking column. Among the three members at Index 3, only
    /// Integre sets IsPrimaryIndex.
    /// </summary>
    public enum EtatDepotPerval
    {
        [Description("En cours de préparation")]
        [XmlEnum("En cours de préparation")]
        [IconIndexAttribute(28)]
        [GroupeAttribute("Général")]
        [ColonneSuiviAttribute(ColonneSuiviType.NomDossier)]
        [IndexAttribute(0)]
        EnCoursDePreparation = 0,

        [Description("En cours de préparation sans erreur")]
        [XmlEnum("En cours de préparation sans erreur")]
        [IconIndexAttribute(28)]
        [GroupeAttribute("Général")]
        [ColonneSuiviAttribute(ColonneSuiviType.NomDossier)]
        [IndexAttribute(0)]
        EnCoursDePreparationSansErreur = 8,

        /// <summary>
        /// The Description is an abbreviated label, while the XmlEnum text spells it out.
        /// DemandeDeRenseignementsComplementaireEnvoyee (7) is a separate state with no Index
        /// attribute.
        /// </summary>
        [Description("Demande de renseignements comp.")]
        [XmlEnum("Demande de renseignements complémentaires")]
        [IconIndexAttribute(60)]
        [GroupeAttribute("Envoyé")]
        [IndexAttribute(3)]
        DemandeDeRenseignementsComplementaire = 3,

        [Description("Demande de renseignements complémentaires envoyée")]
        [XmlEnum("Demande de renseignements complémentaires envoyée")]
        [IconIndexAttribute(62)]
        [GroupeAttribute("Envoyé")]
        DemandeDeRenseignementsComplementaireEnvoyee = 7,

        /// <summary>
        /// Display text and exchange text differ here: the member shows as "Avis de traitement
        /// négatif" but is serialized as "Refusé", so editing the Description does not change the
        /// XML.
        /// </summary>
        [Description("Avis de traitement négatif")]
        [XmlEnum("Refusé")]
        [IconIndexAttribute(61)]
        [GroupeAttribute("Envoyé")]
        [IndexAttribute(3)]
        Negatif = 4,

        [Description("Validé")]
        [XmlEnum("Validé")]
        [IconIndexAttribute(62)]
        [GroupeAttribute("Validé")]
        [IndexAttribute(1)]
        Valide = 6,

        /// <summary>
        /// Serialized as "Accepté" and shown as "Envoyé – Accepté". The member name matches
        /// neither, so trace it by value (5) or XML code.
        /// </summary>
        [Description("Envoyé – Accepté")]
        [XmlEnum("Accepté")]
        [IconIndexAttribute(62)]
        [GroupeAttribute("Envoyé")]
        [IndexAttribute(3, IsPrimaryIndex = true)]
        Integre = 5,

        /// <summary>
        /// Apart from the two preparation states, the only member with a tracking column, set to
        /// DateEnvoi instead of NomDossier.
        /// </summary>
        [Description("Envoyé – En cours de traitement")]
        [XmlEnum("En cours de traitement")]
        [IconIndexAttribute(28)]
        [GroupeAttribute("Envoyé")]
        [ColonneSuiviAttribute(ColonneSuiviType.DateEnvoi)]
        [IndexAttribute(2)]
        EnvoyeEnCoursDeTraitement = 2,

        /// <summary>
        /// The XmlEnum text uses a typographic apostrophe (’). XML that carries a straight
        /// apostrophe will not map to this member.
        /// </summary>
        [Description("Copie de l’acte signée")]
        [XmlEnum("Copie de l’acte signée")]
        [IconIndexAttribute(62)]
        [GroupeAttribute("Signature")]
        CopieAuthentiqueSignee = 1,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Envoye = 9,
        /// <summary>
        /// Envoye, Consulte and Transmis carry no attributes: XmlSerializer writes them under their
        /// member names, and they have no group, icon or index.
        /// </summary>
        Consulte = 10,
        Transmis = 11,
        /// <summary>States of the tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel), grouped as it shows them.</summary>
        [Groupe("En attente d'édition"), Description("En attente d'édition"), XmlEnum("En attente d'édition"), IconIndex(28)] AttentEdition = 12,
        /// <summary>
        /// These one-line members use the short attribute names, which C# resolves to
        /// GroupeAttribute and IconIndexAttribute. Each one's Description and XmlEnum texts are
        /// equal, while its group can differ: Archive is in "Terminée".
        /// </summary>
        [Groupe("Terminée"), Description("Archivé"), XmlEnum("Archivé"), IconIndex(62)] Archive = 13,
        [Groupe("A envoyer"), Description("A envoyer"), XmlEnum("A envoyer"), IconIndex(28)] AEnvoyer = 14,
        [Groupe("En traitement"), Description("En cours d'envoi"), XmlEnum("En cours d'envoi"), IconIndex(60)] EnEnvoi = 15,
        [Groupe("En traitement"), Description("En erreur d'envoi"), XmlEnum("En erreur d'envoi"), IconIndex(61)] EnErreurEnvoi = 16,
        /// <summary>States of the signature book (042 Suivi/SuiviTeleactes); nothing in 048 sets them.</summary>
        [Groupe("Signature"), Description("Dossier A signer"), XmlEnum("Dossier A signer"), IconIndex(28)] DossierASigner = 17,
        /// <summary>Set by 046's handling of a request for more details (TraitementDRCPerval); no screen sets it.</summary>
        [Groupe("Envoyé"), Description("Attendre retour versement Perval"), XmlEnum("Attendre retour versement Perval"), IconIndex(60)] AttendreRetourVersementPerval = 18
    }

    /// <summary>
    /// Values are not consecutive (0, 4, 41, 42, 2008), so casting any other integer gives an
    /// unnamed value. With no XmlEnum, XmlSerializer uses member names such as "Version4_1", and
    /// Indeterminee (0) is the default.
    /// </summary>
    public enum VersionPerval
    {
        [Description("")]
        Indeterminee = 0,

        /// <summary>
        /// Version4_1 is 4 while Version4_1EDDA is 41, so the two 4.1 variants are not adjacent in
        /// numeric order.
        /// </summary>
        [Description("4.1")]
        Version4_1 = 4,

        [Description("4.2")]
        Version4_2 = 42,

        [Description("4.1 EDDA")]
        Version4_1EDDA = 41,

        [Description("2008")]
        Version2008 = 2008
    }

    /// <summary>
    /// Member names and labels differ: Global shows as "Droit d'usage" and Flux as "Consommation au
    /// flux". With no XmlEnum, the XML carries "Global" or "Flux".
    /// </summary>
    public enum TypeFacturationPerval
    {
        [Description("Aucun")]
        _ = 0,

        [Description("Droit d'usage")]
        Global = 1,

        [Description("Consommation au flux")]
        Flux = 2,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Prestation = 3
    }
}
