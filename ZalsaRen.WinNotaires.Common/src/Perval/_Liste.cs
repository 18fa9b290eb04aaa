/*
 * Defines the coded value lists for property-sale records. In each list, a member ties a number
 * used in code to the short text that XmlSerializer reads and writes in place of the member name
 * (XmlEnum), and to a display label (DescriptionAttribute). Most lists open with a zero member
 * bound to an empty XML value, so an unset field round-trips as empty text. The wood, grape and
 * land lists have no such member, so their zero default is a real choice. Some lists also carry
 * ChoixFormulaire or NomFormFieldFormulaire strings, and members without XmlEnum are written under
 * their own names.
 */
namespace ZalsaRen.WinNotaires.Common.Perval
{
    using ZalsaRen.Common.Validation;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ralbenex.Common;

    /// <summary>
    /// Lease kinds, mostly with two-letter XML codes. For example, HabitationLoiDe1948 = 9 is
    /// written as "48", and reading "48" gives back 9. Numbers and codes are independent, so code
    /// that compares stored XML must use the code, not the number.
    /// </summary>
    [Serializable]
    public enum EnumTypeBail
    {
        /// <summary>
        /// The zero member is bound to an empty XML value. default(EnumTypeBail) is written as
        /// empty text, and an element with empty text reads back as this member rather than
        /// failing.
        /// </summary>
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Bail commercial</summary>
        [XmlEnum("CO")]
        [Description("Bail commercial")]
        BailCommercial = 1,
        /// <summary>Bail précaire</summary>
        [XmlEnum("PR")]
        [Description("Bail précaire")]
        BailPrecaire = 2,
        /// <summary>Bail verbal</summary>
        [XmlEnum("VE")]
        [Description("Bail verbal")]
        BailVerbal = 3,
        /// <summary>Cooperative (parts)</summary>
        [XmlEnum("CP")]
        [Description("Cooperative (parts)")]
        CooperativeParts = 4,
        /// <summary>Exploitation directe</summary>
        [XmlEnum("ED")]
        [Description("Exploitation directe")]
        ExploitationDirecte = 5,
        /// <summary>Fermage</summary>
        [XmlEnum("FE")]
        [Description("Fermage")]
        Fermage = 6,
        /// <summary>GAEC</summary>
        [XmlEnum("GA")]
        [Description("GAEC")]
        GAEC = 7,
        /// <summary>Habitation: Autre bail</summary>
        [XmlEnum("AU")]
        [Description("Habitation: Autre bail")]
        HabitationAutreBail = 8,
        /// <summary>Habitation: Loi de 1948</summary>
        [XmlEnum("48")]
        [Description("Habitation: Loi de 1948")]
        HabitationLoiDe1948 = 9,
        /// <summary>Metayage</summary>
        [XmlEnum("ME")]
        [Description("Metayage")]
        Metayage = 10,
        /// <summary>Mixte (prof. Et hab.)</summary>
        [XmlEnum("MI")]
        [Description("Mixte (prof. Et hab.)")]
        MixteProfEtHab = 11,
        /// <summary>Vignifié à la propriété</summary>
        [XmlEnum("VI")]
        [Description("Vignifié à la propriété")]
        VignifieALaPropriete = 12,
    }

    /// <summary>
    /// Agricultural property kinds. Here each ChoixFormulaire index equals the numeric value:
    /// BatimentSansTerre = 1 is Choix1, up to TerresSansBatiment = 5, which is Choix5. FERME = 6
    /// has no XmlEnum, Description or choice, so XmlSerializer writes it as "FERME".
    /// </summary>
    [Serializable]

    public enum EnumTypeBienAgricole
    {
        /// <summary>
        /// Same empty-text default as in EnumTypeBail; it carries no ChoixFormulaire, so it names
        /// no form choice.
        /// </summary>
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Bâtiment (sans terre)</summary>
        [XmlEnum("BA")]
        [Description("Bâtiment (sans terre)")]

        [ChoixFormulaire("Choix1")]
        BatimentSansTerre = 1,
        /// <summary>Bois / Futaies / Taillis</summary>
        [XmlEnum("BO")]
        [Description("Bois / Futaies / Taillis")]

        [ChoixFormulaire("Choix2")]
        BoisFutaiesTaillis = 2,
        /// <summary>Domaine (terres &amp; bâtiments)</summary>
        [XmlEnum("DO")]
        [Description("Domaine (terres & bâtiments)")]
        [ChoixFormulaire("Choix3")]
        DomaineTerresEtBatiments = 3,
        /// <summary>Grande Propriété Agricole</summary>
        [XmlEnum("PA")]
        [Description("Grande Propriété Agricole")]

        [ChoixFormulaire("Choix4")]
        GrandeProprieteAgricole = 4,
        /// <summary>Terres (sans bâtiment)</summary>
        [XmlEnum("TE")]
        [Description("Terres (sans bâtiment)")]

        [ChoixFormulaire("Choix5")]
        TerresSansBatiment = 5,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        FERME = 6
    }

    /// <summary>
    /// Main property kinds. Members 1 to 10 have two-letter codes and labels. Members 11 to 29 have
    /// neither, so they serialize under their member names. The numbering runs from 0 to 29 with no
    /// gap, so every int in that range casts to a named member.
    /// </summary>
    [Serializable]
    public enum EnumTypeBienPerval
    {
        /// <summary>
        /// Empty-text default for an unset property kind, as in the other lists that have a "_"
        /// member.
        /// </summary>
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Annexes</summary>
        [XmlEnum("DA")]
        [Description("Annexes")]
        Annexes = 1,
        /// <summary>Appartement individuel + annexes éventuelles (garage,..)</summary>
        [XmlEnum("AP")]
        [Description("Appartement individuel + annexes éventuelles (garage,..)")]
        AppartementIndividuel = 2,
        /// <summary>Bien agricole (destiné à la culture et/ou l’élevage)</summary>
        [XmlEnum("AG")]
        [Description("Bien agricole (destiné à la culture et/ou l’élevage)")]
        BienAgricole = 3,
        /// <summary>Bien viticole</summary>
        [XmlEnum("VI")]
        [Description("Bien viticole")]
        BienViticole = 4,
        /// <summary>Garage individuel vendu seul</summary>
        [XmlEnum("GA")]
        [Description("Garage individuel vendu seul")]
        GarageIndividuel = 5,
        /// <summary>Immeuble entier</summary>
        [XmlEnum("IM")]
        [Description("Immeuble entier")]
        ImmeubleEntier = 6,
        /// <summary>Local d'activité (en copropriété ou non)</summary>
        [XmlEnum("LA")]
        [Description("Local d'activité (en copropriété ou non)")]
        LocalActivite = 7,
        /// <summary>Maison individuelle + annexes éventuelles (garage,..)</summary>
        [XmlEnum("MA")]
        [Description("Maison individuelle + annexes éventuelles (garage,..)")]
        MaisonIndividuelle = 8,
        /// <summary>Terrain non agricole (à bâtir ou non)</summary>
        [XmlEnum("TE")]
        [Description("Terrain non agricole (à bâtir ou non)")]
        TerrainNonAgricole = 9,
        /// <summary>Autres cas</summary>
        [XmlEnum("AC")]
        [Description("Autres cas")]
        AutresCas = 10,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        LOGEMENT_PRIVATIF_INDIVIDUEL = 11,
        /// <summary>
        /// Like LOGEMENT_PRIVATIF_INDIVIDUEL, this member has no XmlEnum, so XmlSerializer writes
        /// "PARKING_INDIVIDUEL" and accepts only that exact spelling and case when reading.
        /// </summary>
        PARKING_INDIVIDUEL = 12,
        AA = 13,
        /// <summary>
        /// The members ending in _Rcp (14 to 18) carry no DescriptionAttribute, so any label lookup
        /// finds no attribute text on them.
        /// </summary>
        Deux_Roues_Rcp = 14,
        Garage_Rcp = 15,
        Place_Rcp = 16,
        Terrain_Rcp = 17,
        Local_Commercial_Rcp = 18,
        Commercebureauxlocaux = 19,
        /// <summary>
        /// MacAppart through MacVef take 20 to 23 in sequence and serialize under their own names.
        /// </summary>
        MacAppart = 20,
        MacLot = 21,
        MacMaison = 22,
        MacVef = 23,
        // The kinds of property that part 046's declaration leaves without an energy label.
        BienAutre = 24,
        /// <summary>
        /// Serialized by name, like the other members from 11 upward; no XML code or label is
        /// attached.
        /// </summary>
        DroitReelPropre = 25,
        EnsembleImmobilier = 26,
        Monopole = 27,
        // Kinds that 042's form-file choice (BusinessFacade) names; no form of their own, nothing sets them.
        Ascenseur = 28,
        /// <summary>
        /// LocationAccession = 29 is the highest value in this list, and a value appended after it
        /// would take 30.
        /// </summary>
        LocationAccession = 29
    }

    /// <summary>
    /// Wine-growing property kinds, where the choice index does not follow the numeric value.
    /// DomaineTerresBatiments = 2 is Choix4, GrandeProprieteViticole = 3 is Choix5,
    /// TerresSansBatiment = 4 is Choix2 and VignesSansBatiment = 5 is Choix3. TerresSansBatiment is
    /// also 5 in EnumTypeBienAgricole but 4 here, so converting between the two lists must go
    /// through the name or code, not the number.
    /// </summary>
    [Serializable]
    public enum EnumTypeBienViticole
    {
        /// <summary>
        /// Empty-text default with no form choice attached.
        /// </summary>
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Bâtiment (sans terre)</summary>
        [XmlEnum("BA")]
        [Description("Bâtiment (sans terre)")]

        [ChoixFormulaire("Choix1")]
        BatimentSansTerre = 1,
        /// <summary>Domaine (terres et bâtiments)</summary>
        [XmlEnum("DO")]
        [Description("Domaine (terres et bâtiments)")]

        [ChoixFormulaire("Choix4")]
        DomaineTerresBatiments = 2,
        /// <summary>Grande Propriete Viticole</summary>
        [XmlEnum("PA")]
        [Description("Grande Propriete Viticole")]

        [ChoixFormulaire("Choix5")]
        GrandeProprieteViticole = 3,
        /// <summary>Terres (sans batiment)</summary>
        [XmlEnum("TE")]
        [Description("Terres (sans batiment)")]

        [ChoixFormulaire("Choix2")]
        TerresSansBatiment = 4,
        /// <summary>Vignes (sans batiment)</summary>
        [XmlEnum("VI")]
        [Description("Vignes (sans batiment)")]

        [ChoixFormulaire("Choix3")]
        VignesSansBatiment = 5,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Inconnu = 6,
        /// <summary>
        /// Inconnu and Vert have no XmlEnum, so they are written as "Inconnu" and "Vert"; neither
        /// carries a ChoixFormulaire.
        /// </summary>
        Vert = 7
    }

    /// <summary>
    /// Wood kinds with no empty member, so an unset field is bois_rase = 0 and is written as "bois
    /// rasé". The XML texts hold accents and spaces, for example "résineux" and "points" elsewhere,
    /// and must match exactly when read.
    /// </summary>
    [Serializable]
    public enum EnumTypeBois
    {
        /// <summary>Bois rasé</summary>
        [XmlEnum("bois rasé")]
        [Description("Bois rasé")]
        bois_rase = 0,
        /// <summary>Feuillus</summary>
        [XmlEnum("feuillus")]
        [Description("Feuillus")]
        feuillus = 1,
        /// <summary>Futaies</summary>
        [XmlEnum("futaies")]
        [Description("Futaies")]
        futaies = 2,
        /// <summary>Petit-bois</summary>
        [XmlEnum("petitbois")]
        [Description("Petit-bois")]
        petitbois = 3,
        /// <summary>Peupliers</summary>
        [XmlEnum("peupliers")]
        [Description("Peupliers")]
        peupliers = 4,
        /// <summary>Résineux</summary>
        [XmlEnum("résineux")]
        [Description("Résineux")]
        résineux = 5,
        /// <summary>Taillis</summary>
        [XmlEnum("taillis")]
        [Description("Taillis")]
        taillis = 6,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        CHENES = 7,
        /// <summary>
        /// Like CHENES, these upper-case members serialize under their own names, for example
        /// "FEUILLAGEMIXTE".
        /// </summary>
        FEUILLAGEMIXTE = 8,
        FUTAIESRESINEUX = 9,
        PEUPLEMENTFEUILLUS = 10,
        TAILLISSIMPLE = 11,
        TAILLISSOUSFUTAIE = 12,
        /// <summary>
        /// NONCONNU = 13 ends the list and has the same name and number as in EnumTypeBois4_1 and
        /// EnumTypeTerres.
        /// </summary>
        NONCONNU = 13
    }

    /// <summary>
    /// Wood kinds tied to form checkboxes: each member from 0 to 6 names one field path through
    /// NomFormFieldFormulaire. The first seven numbers differ from EnumTypeBois; for example,
    /// peupliers is 4 there but Peupliers is 3 here. Members 7 to 13 share names and numbers with
    /// it.
    /// </summary>
    [Serializable]
    public enum EnumTypeBois4_1
    {
        /// <summary>
        /// Bois is the zero value, so an unset field reads as Bois, is written as "bois", and is
        /// tied to the typeBois-petit-bois field path.
        /// </summary>
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].typeBois-petit-bois[0]")]
        [XmlEnum("bois")]
        [Description("Bois")]
        Bois = 0,
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].typeBois-feuillus[0]")]
        [XmlEnum("feuillus")]
        [Description("Feuillus")]
        Feuillus = 1,
        /// <summary>
        /// The XML text is "Futaies" with a capital F, and XmlSerializer matches case, so the
        /// "futaies" used by EnumTypeBois does not read into this member.
        /// </summary>
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].typeBois-futaies[0]")]
        [XmlEnum("Futaies")]
        [Description("Futaies")]
        Futaies = 2,
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].typeBois-peupliers[0]")]
        [XmlEnum("peupliers")]
        [Description("Peupliers")]
        Peupliers = 3,
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].typeBois-resineux[0]")]
        [XmlEnum("résineux")]
        [Description("Résineux")]
        Resineux = 4,
        /// <summary>
        /// The XML text and the label are separate strings. Reading requires the exact XML text,
        /// including its spaces and parentheses.
        /// </summary>
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].typeBois-bois-rase[0]")]
        [XmlEnum("sol de bois (coupes rase)")]
        [Description("Sol de bois (coupes rases)")]
        SolDeBois = 5,
        /// <summary>
        /// As with Futaies, the XML text is capitalized, "Taillis", while EnumTypeBois uses
        /// "taillis".
        /// </summary>
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].typeBois-taillis[0]")]
        [XmlEnum("Taillis")]
        [Description("Taillis")]
        Taillis = 6,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        CHENES = 7,
        /// <summary>
        /// These members have no form field path, so there is no checkbox to tie them to; they
        /// serialize under their own names.
        /// </summary>
        FEUILLAGEMIXTE = 8,
        FUTAIESRESINEUX = 9,
        PEUPLEMENTFEUILLUS = 10,
        TAILLISSIMPLE = 11,
        TAILLISSOUSFUTAIE = 12,
        NONCONNU = 13
    }

    /// <summary>
    /// Grape varieties, with 43 members numbered 0 to 42 in the alphabetical order of their labels,
    /// each with a two-letter code. There is no empty member: an unset field is AltesseVerte and is
    /// written as "AV". Autre = 2 ("AU") is the explicit catch-all.
    /// </summary>
    [Serializable]

    public enum EnumTypeCepage
    {
        /// <summary>Altesse verte</summary>
        [XmlEnum("AV")]
        [Description("Altesse verte")]
        AltesseVerte = 0,
        /// <summary>Aramon</summary>
        [XmlEnum("AR")]
        [Description("Aramon")]
        Aramon = 1,
        /// <summary>Autre</summary>
        [XmlEnum("AU")]
        [Description("Autre")]
        Autre = 2,
        /// <summary>Blanc Brun</summary>
        [XmlEnum("BB")]
        [Description("Blanc Brun")]
        BlancBrun = 3,
        /// <summary>Boussase</summary>
        [XmlEnum("BS")]
        [Description("Boussase")]
        Boussase = 4,
        /// <summary>Burger blanc</summary>
        [XmlEnum("BU")]
        [Description("Burger blanc")]
        BurgerBlanc = 5,
        /// <summary>Cabernet</summary>
        [XmlEnum("CA")]
        [Description("Cabernet")]
        Cabernet = 6,
        /// <summary>Carignan</summary>
        [XmlEnum("CG")]
        [Description("Carignan")]
        Carignan = 7,
        /// <summary>Chambourcin</summary>
        [XmlEnum("CM")]
        [Description("Chambourcin")]
        Chambourcin = 8,
        /// <summary>Chardonnay</summary>
        [XmlEnum("CD")]
        [Description("Chardonnay")]
        Chardonnay = 9,
        /// <summary>Chasselas</summary>
        [XmlEnum("CH")]
        [Description("Chasselas")]
        Chasselas = 10,
        /// <summary>Chemin blanc</summary>
        [XmlEnum("CB")]
        [Description("Chemin blanc")]
        CheminBlanc = 11,
        /// <summary>Cinsault</summary>
        [XmlEnum("CI")]
        [Description("Cinsault")]
        Cinsault = 12,
        /// <summary>Clairette</summary>
        [XmlEnum("CL")]
        [Description("Clairette")]
        Clairette = 13,
        /// <summary>Corbeau</summary>
        [XmlEnum("CO")]
        [Description("Corbeau")]
        Corbeau = 14,
        /// <summary>Corbel</summary>
        [XmlEnum("CR")]
        [Description("Corbel")]
        Corbel = 15,
        /// <summary>Danlas</summary>
        [XmlEnum("DA")]
        [Description("Danlas")]
        Danlas = 16,
        /// <summary>Folie blanche</summary>
        [XmlEnum("FO")]
        [Description("Folie blanche")]
        FolieBlanche = 17,
        /// <summary>Gamay</summary>
        [XmlEnum("GA")]
        [Description("Gamay")]
        Gamay = 18,
        /// <summary>Gewurtztraminer</summary>
        [XmlEnum("GE")]
        [Description("Gewurtztraminer")]
        Gewurtztraminer = 19,
        /// <summary>Grec rouge</summary>
        [XmlEnum("GR")]
        [Description("Grec rouge")]
        GrecRouge = 20,
        /// <summary>Grenache</summary>

        [XmlEnum("GN")]
        [Description("Grenache")]
        Grenache = 21,
        /// <summary>Malbec</summary>
        [XmlEnum("MA")]
        [Description("Malbec")]
        Malbec = 22,
        /// <summary>Malvoisie</summary>
        [XmlEnum("ML")]
        [Description("Malvoisie")]
        Malvoisie = 23,
        /// <summary>Marsanne</summary>
        [XmlEnum("MR")]
        [Description("Marsanne")]
        Marsanne = 24,
        /// <summary>Merlot</summary>
        [XmlEnum("ME")]
        [Description("Merlot")]
        Merlot = 25,
        /// <summary>Mondeuse</summary>
        [XmlEnum("MO")]
        [Description("Mondeuse")]
        Mondeuse = 26,
        /// <summary>Mourvedre</summary>
        [XmlEnum("MV")]
        [Description("Mourvedre")]
        Mourvedre = 27,
        /// <summary>Muscat blanc</summary>
        [XmlEnum("MU")]
        [Description("Muscat blanc")]
        MuscatBlanc = 28,
        /// <summary>Muscat d Alsace</summary>
        [XmlEnum("MS")]
        [Description("Muscat d Alsace")]
        MuscatDAlsace = 29,
        /// <summary>Picpoul</summary>
        [XmlEnum("PQ")]
        [Description("Picpoul")]
        Picpoul = 30,
        /// <summary>Pinot</summary>
        [XmlEnum("PI")]
        [Description("Pinot")]
        Pinot = 31,
        /// <summary>Pinot blanc</summary>
        [XmlEnum("PB")]
        [Description("Pinot blanc")]
        PinotBlanc = 32,
        /// <summary>Pinot noir</summary>
        [XmlEnum("PN")]
        [Description("Pinot noir")]
        PinotNoir = 33,
        /// <summary>Poulsard</summary>
        [XmlEnum("PO")]
        [Description("Poulsard")]
        Poulsard = 34,
        /// <summary>Quillaut</summary>
        [XmlEnum("QU")]
        [Description("Quillaut")]
        Quillaut = 35,
        /// <summary>Riesling</summary>
        [XmlEnum("RI")]
        [Description("Riesling")]
        Riesling = 36,
        /// <summary>Sauvignon</summary>
        [XmlEnum("SA")]
        [Description("Sauvignon")]
        Sauvignon = 37,
        /// <summary>Semillon blanc</summary>
        [XmlEnum("SE")]
        [Description("Semillon blanc")]
        SemillonBlanc = 38,
        /// <summary>Sylvaner</summary>
        [XmlEnum("SL")]
        [Description("Sylvaner")]
        Sylvaner = 39,
        /// <summary>Syrah</summary>
        [XmlEnum("SY")]
        [Description("Syrah")]
        Syrah = 40,
        /// <summary>Tressot</summary>
        [XmlEnum("TR")]
        [Description("Tressot")]
        Tressot = 41,
        /// <summary>Verdesse</summary>
        [XmlEnum("VE")]
        [Description("Verdesse")]
        Verdesse = 42,
    }

    /// <summary>
    /// Intended use of the property. For example, ResidencePrincipale = 2 is written as "RP", and
    /// the zero member as empty text.
    /// </summary>
    [Serializable]
    public enum EnumTypeDestination
    {
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Investissement locatif</summary>
        [XmlEnum("IL")]
        [Description("Investissement locatif")]
        InvestissementLocatif = 1,
        /// <summary>Résidence principale</summary>
        [XmlEnum("RP")]
        [Description("Résidence principale")]
        ResidencePrincipale = 2,
        /// <summary>Résidence secondaire</summary>
        [XmlEnum("RS")]
        [Description("Résidence secondaire")]
        ResidenceSecondaire = 3,
    }

    /// <summary>
    /// Right held over the property, with a two-letter code per case. For example,
    /// NueProprieteEnIndivision = 4 is written as "NI" and read back from "NI".
    /// </summary>
    [Serializable]
    public enum EnumTypeDroit
    {
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Droit d'usage et d'habitation</summary>
        [XmlEnum("UH")]
        [Description("Droit d'usage et d'habitation")]
        DroitDUsageEtDHabitation = 1,
        /// <summary>Indivision en pleine propriété</summary>
        [XmlEnum("PI")]
        [Description("Indivision en pleine propriété")]
        IndivisionEnPleinePropriete = 2,
        /// <summary>Nue propriété</summary>
        [XmlEnum("NP")]
        [Description("Nue propriété")]
        NuePropriete = 3,
        /// <summary>Nue propriété en indivision</summary>
        [XmlEnum("NI")]
        [Description("Nue propriété en indivision")]
        NueProprieteEnIndivision = 4,
        /// <summary>Toute propriété</summary>
        [XmlEnum("TP")]
        [Description("Toute propriété")]
        ToutePropriete = 5,
        /// <summary>Usufruit</summary>
        [XmlEnum("US")]
        [Description("Usufruit")]
        Usufruit = 6,
        /// <summary>Usufruit en indivision</summary>
        [XmlEnum("UI")]
        [Description("Usufruit en indivision")]
        UsufruitEnIndivision = 7,
    }

    /// <summary>
    /// Energy source. The letter codes do not follow the numbers: Autres = 1 is "G", while Bois = 2
    /// through ReseauDeChaleur = 7 take "A" through "F". For example, Electricite = 4 is written as
    /// "C". Each non-zero member also names one form field path.
    /// </summary>
    [Serializable]
    public enum EnumTypeEnergie
    {
        /// <summary>
        /// Unlike members 1 to 7, the zero member names no form field path, so an unset source is
        /// tied to no checkbox.
        /// </summary>
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Autres</summary>
        [XmlEnum("G")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].EP-autre[0]")]
        [Description("Autres")]
        Autres = 1,
        /// <summary>Bois</summary>
        [XmlEnum("A")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].EP-bois[0]")]
        [Description("Bois")]
        Bois = 2,
        /// <summary>Charbon</summary>
        [XmlEnum("B")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].EP-charbon[0]")]
        [Description("Charbon")]
        Charbon = 3,
        /// <summary>Electricité</summary>
        [XmlEnum("C")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].EP-electricite[0]")]
        [Description("Electricité")]
        Electricite = 4,
        /// <summary>Fuel</summary>           
        [XmlEnum("D")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].EP-fioul[0]")]
        [Description("Fuel")]
        Fuel = 5,
        /// <summary>Gaz</summary>
        [XmlEnum("E")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].EP-gaz[0]")]
        [Description("Gaz")]
        Gaz = 6,
        /// <summary>Réseau de chaleur</summary>
        [XmlEnum("F")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].EP-reseau-chaleur[0]")]
        [Description("Réseau de chaleur")]
        ReseauDeChaleur = 7,
    }

    /// <summary>
    /// State of completion, with single-letter codes. Vente = 4 has no XmlEnum, so it is written as
    /// "Vente" rather than as a letter.
    /// </summary>
    [Serializable]
    public enum EnumTypeEtatFuturAchevement
    {
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Achèvement</summary>
        [XmlEnum("A")]
        [Description("Achèvement")]
        Achevement = 1,
        /// <summary>Rénovation</summary>
        [XmlEnum("R")]
        [Description("Rénovation")]
        Renovation = 2,
        /// <summary>Rénovation lourde</summary>
        [XmlEnum("L")]
        [Description("Rénovation lourde")]
        RenovationLourde = 3,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Vente = 4
    }

    /// <summary>
    /// Parking kinds, where the choice index follows the order of declaration, not the numeric
    /// value. ParkingCouvertDansUnParkingCollectif = 4 is Choix2, EmplacementACielOuvert = 2 is
    /// Choix3 and EmplacementIndividuelPour2Roues = 3 is Choix4. Box = 6 is written as "Box" and
    /// has no choice.
    /// </summary>
    [Serializable]
    public enum EnumTypeGarage
    {
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Box fermé dans un parking collectif ou garage individuel</summary>
        [XmlEnum("BO")]
        [Description("Box ferme dans un parking collectif ou garage individuel")]
        [ChoixFormulaire("Choix1")]
        BoxFermeDansUnParkingCollectifOuGarageIndividuel = 1,
        /// <summary>Parking couvert dans un parking collectif</summary>
        [XmlEnum("PA")]
        [Description("Parking couvert dans un parking collectif")]
        [ChoixFormulaire("Choix2")]
        ParkingCouvertDansUnParkingCollectif = 4,
        /// <summary>Emplacement à ciel ouvert</summary>
        [XmlEnum("EM")]
        [Description("Emplacement à ciel ouvert")]
        [ChoixFormulaire("Choix3")]
        EmplacementACielOuvert = 2,
        /// <summary>Emplacement individuel pour 2 roues</summary>
        [XmlEnum("MO")]
        [Description("Emplacement individuel pour 2 roues")]
        [ChoixFormulaire("Choix4")]
        EmplacementIndividuelPour2Roues = 3,
        /// <summary>Un bâtiment à usage de garage, sur un terrain ne dépassant pas 500 m²</summary>
        [XmlEnum("DI")]
        [Description("Un batiment à usage de garage, sur un terrain ne depassant pas 500 m²")]
        [ChoixFormulaire("Choix5")]
        UnBatimentAUsageDeGarageSurUnTerrainNeDepassantPas500MCarre = 5,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Box = 6
    }

    /// <summary>
    /// Kind of joint ownership. PasDIndivision = 4 ("N") records an explicit "none", which is
    /// distinct from the empty default _ = 0.
    /// </summary>
    [Serializable]
    public enum EnumTypeIndivision
    {
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Autres types d'indivisions</summary>
        [XmlEnum("I")]
        [Description("Autres types d'indivisions")]
        AutresTypesDIndivisions = 1,
        /// <summary>Indivision familiale</summary>
        [XmlEnum("F")]
        [Description("Indivision familiale")]
        IndivisionFamiliale = 2,
        /// <summary>Indivision Matrimoniale</summary>
        [XmlEnum("M")]
        [Description("Indivision Matrimoniale")]
        IndivisionMatrimoniale = 3,
        /// <summary>Pas d'indivision</summary>
        [XmlEnum("N")]
        [Description("Pas d'indivision")]
        PasDIndivision = 4,
    }

    /// <summary>
    /// Building materials, where the number, the letter code and the choice index each follow a
    /// different order. For example, Beton is 2, "C" and Choix1, while Autres is 1, "H" and Choix8.
    /// Mapping between any two of them therefore needs the attributes, not arithmetic on the value.
    /// </summary>
    [Serializable]
    public enum EnumTypeMateriaux
    {
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Béton</summary>
        [XmlEnum("C")]
        [Description("Béton")]
        [ChoixFormulaire("Choix1")]
        Beton = 2,
        /// <summary>Métaux / Matériaux métalliques</summary>
        [XmlEnum("G")]
        [Description("Matériaux métalliques")]
        [ChoixFormulaire("Choix2")]
        MateriauxMetalliques = 5,
        /// <summary>Pierre de taille</summary>
        [XmlEnum("D")]
        [Description("Pierre de taille")]
        [ChoixFormulaire("Choix3")]
        PierreDeTaille = 7,
        /// <summary>Bois</summary>
        [XmlEnum("A")]
        [Description("Bois")]
        [ChoixFormulaire("Choix4")]
        Bois = 3,
        /// <summary>Terre</summary>
        [XmlEnum("F")]
        [Description("Terre")]
        [ChoixFormulaire("Choix5")]
        Terre = 8,
        /// <summary>Pierre</summary>
        [XmlEnum("E")]
        [Description("Pierre")]
        [ChoixFormulaire("Choix6")]
        Pierre = 6,
        /// <summary>Brique</summary>
        [XmlEnum("B")]
        [Description("Brique")]
        [ChoixFormulaire("Choix7")]
        Brique = 4,
        /// <summary>Autres</summary>
        [XmlEnum("H")]
        [Description("Autres")]
        [ChoixFormulaire("Choix8")]
        Autres = 1,
    }

    /// <summary>
    /// How the seller acquired the property, with single-letter codes. The letters are not always
    /// initials, for example Dissolution is "I".
    /// </summary>
    [Serializable]
    public enum EnumTypeMutationPrecedente
    {
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Acquisition</summary>
        [XmlEnum("A")]
        [Description("Acquisition")]
        Acquisition = 1,
        /// <summary>Dissolution</summary>
        [XmlEnum("I")]
        [Description("Dissolution")]
        Dissolution = 2,
        /// <summary>Donation / Legs</summary>
        [XmlEnum("D")]
        [Description("Donation / Legs")]
        Donation_Legs = 3,
        /// <summary>Echange</summary>
        [XmlEnum("E")]
        [Description("Echange")]
        Echange = 4,
        /// <summary>Fusion de société</summary>
        [XmlEnum("F")]
        [Description("Fusion de société")]
        FusionDeSociete = 5,
        /// <summary>Licitation</summary>
        [XmlEnum("L")]
        [Description("Licitation")]
        Licitation = 6,
        /// <summary>Partage</summary>
        [XmlEnum("P")]
        [Description("Partage")]
        Partage = 7,
        /// <summary>Remembrement</summary>
        [XmlEnum("R")]
        [Description("Remembrement")]
        Remembrement = 8,
        /// <summary>Succession</summary>
        [XmlEnum("S")]
        [Description("Succession")]
        Succession = 9,
    }

    /// <summary>
    /// Who negotiated the sale. Inconnu = 1 ("IN") is a recorded "unknown", which is separate from
    /// the empty default _ = 0.
    /// </summary>
    [Serializable]
    public enum EnumTypeNegociation
    {
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Inconnu</summary>
        [XmlEnum("IN")]
        [Description("Inconnu")]
        Inconnu = 1,
        /// <summary>Notaire</summary>
        [XmlEnum("NO")]
        [Description("Notaire")]
        Notaire = 2,
        /// <summary>Particulier</summary>
        [XmlEnum("PA")]
        [Description("Particulier")]
        Particulier = 3,
        /// <summary>Professionnel</summary>
        [XmlEnum("PR")]
        [Description("Professionnel")]
        Professionnel = 4,
    }

    /// <summary>
    /// The side of the sale a party stands on: "B" for the buyer and "D" for the seller, or empty
    /// when unset.
    /// </summary>
    [Serializable]
    public enum EnumTypePartie
    {
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Bénéficiaire (acquéreur)</summary>
        [XmlEnum("B")]
        [Description("Bénéficiaire (acquéreur)")]
        BeneficiaireAcquereur = 1,
        /// <summary>Disposant (vendeur)</summary>
        [XmlEnum("D")]
        [Description("Disposant (vendeur)")]
        DisposantVendeur = 2,
    }

    /// <summary>
    /// Loan kinds, where the XML text equals the member name for every member. hypothecaire,
    /// pretSousSeingPrive and PTZ name it through XmlEnum, while PRET_GRATUIT and PRET_MIXTE have
    /// no XmlEnum and fall back to their names.
    /// </summary>
    public enum EnumTypePret
    {
        /// <summary>
        /// Empty-text default for an unset loan kind.
        /// </summary>
        [XmlEnum("")]
        [Description("")]
        _ = 0,
        /// <summary>Prêt hypothécaire</summary>
        [XmlEnum("hypothecaire")]
        [Description("Prêt hypothécaire")]
        hypothecaire = 1,
        /// <summary>Prêt sous seing privé</summary>
        [XmlEnum("pretSousSeingPrive")]
        [Description("Prêt sous seing privé")]
        pretSousSeingPrive = 2,
        /// <summary>Prêt à taux 0</summary>
        [XmlEnum("PTZ")]
        [Description("Prêt à taux 0")]
        PTZ = 3,
        /// <summary>Prêt gratuit (sans intérêts)</summary>
        [Description("Prêt gratuit")]
        PRET_GRATUIT = 4,
        /// <summary>Prêt mixte (garanti par une hypothèque ou une caution)</summary>
        [Description("Prêt mixte")]
        PRET_MIXTE = 5,
    }

    /// <summary>
    /// Land kinds with no empty member, so an unset field is drainees = 0 and is written as
    /// "drainées". The XML texts keep accents and spaces, for example "points d'eau", and are
    /// matched exactly on read.
    /// </summary>
    [Serializable]
    public enum EnumTypeTerres
    {
        /// <summary>Drainées</summary>
        [XmlEnum("drainées")]
        [Description("Drainées")]
        drainees = 0,
        /// <summary>Etang</summary>
        [XmlEnum("étang")]
        [Description("Etang")]
        etang = 1,
        /// <summary>Friches</summary>
        [XmlEnum("friches")]
        [Description("Friches")]
        friches = 2,
        /// <summary>Inondables</summary>
        [XmlEnum("inondables")]
        [Description("Inondables")]
        inondables = 3,
        /// <summary>Irrigables</summary>
        [XmlEnum("irrigables")]
        [Description("Irrigables")]
        irrigables = 4,
        /// <summary>Jachères</summary>
        [XmlEnum("jachères")]
        [Description("Jachères")]
        jacheres = 5,
        /// <summary>Labourables</summary>
        [XmlEnum("labourables")]
        [Description("Labourables")]
        labourables = 6,
        /// <summary>Landes</summary>
        [XmlEnum("landes")]
        [Description("Landes")]
        landes = 7,
        /// <summary>Marais</summary>
        [XmlEnum("marais")]
        [Description("Marais")]
        marais = 8,
        /// <summary>Prairies</summary>
        [XmlEnum("prairies")]
        [Description("Prairies")]
        prairies = 9,
        /// <summary>Polyculture</summary>
        [XmlEnum("polyculture")]
        [Description("Polyculture")]
        polyculture = 10,
        /// <summary>Points d'eau</summary>
        [XmlEnum("points d'eau")]
        [Description("Points d'eau")]
        points_d_eau = 11,
        /// <summary>Spécialisation</summary>
        [XmlEnum("spécialisation")]
        [Description("Spécialisation")]
        specialisation = 12,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        NONCONNU = 13,
        /// <summary>
        /// Like NONCONNU, these upper-case members serialize under their own names, for example
        /// "ARABLES".
        /// </summary>
        ARABLES = 14,
        ARBORICULTURE = 15,
        BOURBES = 16,
        BRANDES = 17,
        CULTURESMARAICHERES = 18,
        /// <summary>
        /// FLEURS is 20, so 19 names no member; casting 19 gives a value that Enum.IsDefined
        /// reports as undefined.
        /// </summary>
        FLEURS = 20,
        MARECAGE = 21,
        PREPARDINS = 22,
        SOLAGAVE = 23,
        VERGERARBORICULTURE = 24,
        /// <summary>
        /// VIGNOBLE = 25 is the highest value in this list.
        /// </summary>
        VIGNOBLE = 25
    }
}
