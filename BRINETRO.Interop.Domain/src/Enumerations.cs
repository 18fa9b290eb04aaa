// Enumerations of the notarial interop schema (http://notaires.fr/interoperabilite/1.0), written
// from the members that the connectors use; the schema itself is not in the sources. Names that
// stand for one value are aliases of it: the first name of a value is the one written to XML.
namespace BRINETRO.Interop.Domain.norm02 {

/// <summary>
/// An alias is the same value as the name it points to: EnumCivilite.Mr == EnumCivilite.Monsieur is
/// true, and Enum.Parse(typeof(EnumCivilite), "Mme") gives Madame (1). ToString() of a value with
/// several names may return any of them, and a switch can't have case labels for two names of one
/// value.
/// </summary>
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumCivilite {
    [System.Xml.Serialization.XmlEnumAttribute("M")] Monsieur = 0,
    M = Monsieur,
    Mr = Monsieur,
    monsieur = Monsieur,
    /// <summary>
    /// Madame, MME and Mme share 1; Mademoiselle, MLLE and Mlle share 2.
    /// </summary>
    [System.Xml.Serialization.XmlEnumAttribute("MME")] Madame = 1,
    MME = Madame,
    Mme = Madame,
    [System.Xml.Serialization.XmlEnumAttribute("MLLE")] Mademoiselle = 2,
    MLLE = Mademoiselle,
    Mlle = Mademoiselle,
    /// <summary>
    /// Maître, with its accent, and notaire are the same value 3.
    /// </summary>
    [System.Xml.Serialization.XmlEnumAttribute("ME")] Maitre = 3,
    Maître = Maitre,
    notaire = Maitre,
    /// <summary>
    /// monsieurMadame (4) and madameMademoiselle (5) are values of their own, not aliases.
    /// </summary>
    monsieurMadame = 4,
    madameMademoiselle = 5,
    SA = 6,
    Autre = 7,
    autre = Autre,
    /// <summary>
    /// Confidentiel (8) and Inconnu (9) are separate values; Undefined is another name for Inconnu.
    /// </summary>
    Confidentiel = 8,
    Inconnu = 9,
    Undefined = Inconnu,
}

/// <summary>
/// This enum, like the other one-member enums in this file, names only 0. Any other number cast to
/// it has no name, and Enum.IsDefined returns false for that number.
/// </summary>
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumCodeConstruction {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumCodeDevise {
    /// <summary>
    /// EUR is 0, so an EnumCodeDevise field that is never set reads as EUR.
    /// </summary>
    EUR = 0,
    FRF = 1,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumComplementNumeroVoie {
    /// <summary>
    /// Three names share 0, the default: an address with no complement holds NonRenseigne.
    /// </summary>
    NonRenseigne = 0,
    voieSansIndicationComplementaire = NonRenseigne,
    Inconnu = NonRenseigne,
    [System.Xml.Serialization.XmlEnumAttribute("B")] Bis = 1,
    BIS = Bis,
    bis = Bis,
    [System.Xml.Serialization.XmlEnumAttribute("T")] Ter = 2,
    TER = Ter,
    ter = Ter,
    [System.Xml.Serialization.XmlEnumAttribute("Q")] Quater = 3,
    QUATER = Quater,
    quater = Quater,
    /// <summary>
    /// QUINQUATER is an alias of Quinquies: both are 4, with XML text "C".
    /// </summary>
    [System.Xml.Serialization.XmlEnumAttribute("C")] Quinquies = 4,
    QUINQUATER = Quinquies,
    quinquies = Quinquies,
    [System.Xml.Serialization.XmlEnumAttribute("Z")] Autre = 5,
    AUTRE = Autre,
    autre = Autre,
    /// <summary>
    /// sp (6) has no XmlEnum text; spécial, with its accent, is the same value.
    /// </summary>
    sp = 6,
    spécial = sp,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumEquipementEnergie {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumEtiquetteClimat {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumEtiquetteEnergie {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumHashcode {
    _256 = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumLabelPerfEner {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumLieuDivorce {
    /// <summary>
    /// PrononceDivorce is 0 like Tribunal; PasTribunalAmiable, Consentement and RegimeAmiable all
    /// share 1.
    /// </summary>
    Tribunal = 0,
    PrononceDivorce = Tribunal,
    PasTribunalAmiable = 1,
    Consentement = PasTribunalAmiable,
    RegimeAmiable = PasTribunalAmiable,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumLieuPacs {
    /// <summary>
    /// Mairie is 0, so a PACS place whose type is never set reads as Mairie.
    /// </summary>
    Mairie = 0,
    Notaire = 1,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumNatureFormaliteDepotActe {
    /// <summary>
    /// Values follow declaration order from 0, with no aliases; inserting a member before VEFA
    /// would renumber it and change what stored numbers mean.
    /// </summary>
    VENT = 0,
    VHAB = 1,
    VIMR = 2,
    VEFA = 3,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumNatureMutation {
    /// <summary>
    /// Vente is 0 and the default; the two-letter codes follow from 1 to 8.
    /// </summary>
    Vente = 0,
    AN = 1,
    AT = 2,
    AU = 3,
    DO = 4,
    EP = 5,
    EC = 6,
    LV = 7,
    VG = 8,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumOccupation {
    /// <summary>
    /// L is 0, so an unset occupation is L; O and P are 1 and 2.
    /// </summary>
    L = 0,
    O = 1,
    P = 2,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumOuiNon {
    /// <summary>
    /// Oui is 0, so an EnumOuiNon field that is never set means Oui, not Inconnu (2); a field that
    /// must stay unknown needs Inconnu set explicitly.
    /// </summary>
    [System.Xml.Serialization.XmlEnumAttribute("O")] Oui = 0,
    /// <summary>
    /// Each ItemN name repeats the number of its value: Item0 is Oui, Item1 is Non and Item2 is
    /// Inconnu.
    /// </summary>
    Item0 = Oui,
    O = Oui,
    [System.Xml.Serialization.XmlEnumAttribute("N")] Non = 1,
    Item1 = Non,
    N = Non,
    [System.Xml.Serialization.XmlEnumAttribute("I")] Inconnu = 2,
    Item2 = Inconnu,
    I = Inconnu,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumPrecisionDate {
    /// <summary>
    /// Jour (0) is the default precision; JJMMAAAA and Année_Mois_et_Jour are the same value.
    /// </summary>
    Jour = 0,
    JJMMAAAA = Jour,
    Année_Mois_et_Jour = Jour,
    Mois = 1,
    /// <summary>
    /// Ann is the same value as Annee (2); Mois is 1.
    /// </summary>
    Annee = 2,
    Ann = Annee,
    /// <summary>
    /// Heure, Minute and Seconde run from 3 to 5, after Annee; Autre is 6.
    /// </summary>
    Heure = 3,
    Minute = 4,
    Seconde = 5,
    Autre = 6,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumProfession {
    /// <summary>
    /// Only Inconnu and inconnu share a value here. Agriculteur (1) and Agriculteurs (2), Retraite
    /// (34) and Retraites (35), and Etudiant (21) and etudiant (45) are distinct, so a mapping must
    /// pick the exact name.
    /// </summary>
    Inconnu = 0,
    inconnu = Inconnu,
    Agriculteur = 1,
    Agriculteurs = 2,
    Artisans = 3,
    AutresPersonnesSansActiviteProfessionnelle = 4,
    AvocatEtConseillerJuridique = 5,
    CadresAdministratifsEtCommerciaux = 6,
    CadresFonctionPublique = 7,
    ChefDEntrepriseDeMoinsDe10Salaries = 8,
    ChefsDEntreprise = 9,
    Commercants = 10,
    ConjointCollaborateur = 11,
    ContremaitresAgentsDeMaitrise = 12,
    EmployeATempsPartiel = 13,
    EmployeAuxer = 14,
    EmployeDeUneAgenceImmobiliere = 15,
    EmployeMunicipalTitulaire = 16,
    EmployeNonTitulaire = 17,
    EmployesAdministratifsEntreprise = 18,
    EmployesDeCommerce = 19,
    EmployesFonctionPublique = 20,
    Etudiant = 21,
    FINContrat = 22,
    FINMissionCDITrempEntrepriseDeTravailLTemp = 23,
    IngenieursEtCadresTechniques = 24,
    MagistratEtAssimile = 25,
    Ouvriers = 26,
    OuvriersQualifieDeLaMaintenance = 27,
    OuvriersQualifieDeLaManutention = 28,
    PasEncoreRenseigne = 29,
    Policier = 30,
    PoliciersEtMilitaires = 31,
    ProfessionsIntermediairesEntreprises = 32,
    ProfessionsLiberales = 33,
    Retraite = 34,
    Retraites = 35,
    SansProfession = 36,
    SousOfficier = 37,
    Techniciens = 38,
    /// <summary>
    /// The lower-case names from 39 to 48 are values of their own, beside the capitalised ones
    /// above.
    /// </summary>
    artisan_commercant = 39,
    autre = 40,
    cadre_sup = 41,
    chef_entreprise = 42,
    ele_primaire = 43,
    employe = 44,
    etudiant = 45,
    ouvrier = 46,
    profession_interm = 47,
    sans_activite = 48,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumRegimeMatrimonial {
    /// <summary>
    /// Inconnu and inconnu are one value (0). AUTRE (1) and autre (20), and PARTICIPATIONAUXACQUETS
    /// (10) and ParticipationAuxAcquets (13), are distinct, as are SEPARATIONBIENS (17), Séparation
    /// (18) and separationDeBiens (29).
    /// </summary>
    Inconnu = 0,
    inconnu = Inconnu,
    AUTRE = 1,
    COMMUNAUTEMEUBLES = 2,
    COMMUNAUTEUNIVERSELLE = 3,
    CONVENTIONELUNIVERSELLE = 4,
    Communaute = 5,
    CommunauteAcquereurs = 6,
    EXCLUSIONDOTALE = 7,
    Etranger = 8,
    LEGAL = 9,
    PARTICIPATIONAUXACQUETS = 10,
    PacsInconnu = 11,
    ParticipationAliNON = 12,
    ParticipationAuxAcquets = 13,
    Particulier = 14,
    PasEncoreRenseigne = 15,
    ProviSans = 16,
    SEPARATIONBIENS = 17,
    Séparation = 18,
    Universelle = 19,
    autre = 20,
    communauteLegale = 21,
    communauteLegaleReduiteAAcquets = 22,
    communauteReduiteAuxAcquets = 23,
    communauteUniverselle = 24,
    communauteUniverselleAvecClauseAdministrationLegaleDesBiens = 25,
    communauteUniverselleAvecClauseAttributionIntegraleAuSurvivant = 26,
    communauteUniverselleAvecClauseExclusiveDeCommunaute = 27,
    communauteUniverselleAvecReprisesEnCasDePrédécès = 28,
    separationDeBiens = 29,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumRoleIntervenant {
    /// <summary>
    /// Autre is 0 and the default; these roles have no aliases. The numbers differ from
    /// EnumTypePartie: (EnumTypePartie)(int)EnumRoleIntervenant.Debitrice is Personne (2), not
    /// Debitrice (0), while Creditrice is 1 in both.
    /// </summary>
    Autre = 0,
    Creditrice = 1,
    Debitrice = 2,
    Donateur = 3,
    Mandataire = 4,
    PiedEtat = 5,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumRoleNotaire {
    /// <summary>
    /// Instrumentaire is 0, so it is the role of a notary when none is set.
    /// </summary>
    Instrumentaire = 0,
    Participation = 1,
    Concours = 2,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumSituationActivite {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumSituationMatrimoniale {
    /// <summary>
    /// Marie (0) is the default, so a situation that is never set reads as married; Remarie is the
    /// same value.
    /// </summary>
    Marie = 0,
    Item0 = Marie,
    Remarie = Marie,
    /// <summary>
    /// Divorce and Item1 are 1; Pacs, Item2 and Pacse are 2; Veuvage, Item4, Veuf and Veuve are 4.
    /// </summary>
    Divorce = 1,
    Item1 = Divorce,
    Pacs = 2,
    Item2 = Pacs,
    Pacse = Pacs,
    /// <summary>
    /// Item3 (3) has no other name, while None is an alias of CELIBATAIRE (5) and Inconnu is 6.
    /// </summary>
    Item3 = 3,
    Veuvage = 4,
    Item4 = Veuvage,
    Veuf = Veuvage,
    Veuve = Veuvage,
    CELIBATAIRE = 5,
    Item5 = CELIBATAIRE,
    None = CELIBATAIRE,
    Inconnu = 6,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumSituationRCS {
    /// <summary>
    /// Only the first three values have XmlEnum texts (I, C, N); the radiation values 3 and 4 have
    /// none.
    /// </summary>
    [System.Xml.Serialization.XmlEnumAttribute("I")] Immatricule = 0,
    Immatriculee = Immatricule,
    [System.Xml.Serialization.XmlEnumAttribute("C")] EnCours = 1,
    EnProcedure = EnCours,
    [System.Xml.Serialization.XmlEnumAttribute("N")] NonImmatricule = 2,
    /// <summary>
    /// Radiee is another name for RadieCasDissolutionLiquidation (3); AutreRadiationJuridique (4)
    /// is a separate value.
    /// </summary>
    RadieCasDissolutionLiquidation = 3,
    Radiee = RadieCasDissolutionLiquidation,
    AutreRadiationJuridique = 4,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeAnnexe {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeAppartement {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeBail {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeBienAgricole {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeBienViticole {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeBois {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeCepage {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeDestination {
    /// <summary>
    /// IL is 0, so it is the destination of an unset field.
    /// </summary>
    IL = 0,
    RP = 1,
    RS = 2,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeDossier {
    /// <summary>
    /// Mutation, mutation, VEN and Vente all share 0, so Enum.Parse with any of them gives the same
    /// value.
    /// </summary>
    Mutation = 0,
    mutation = Mutation,
    VEN = Mutation,
    Vente = Mutation,
    MutationVefa = 1,
    VEFA = MutationVefa,
    Rattachement = 2,
    Autre = 3,
    AUT = Autre,
    Autres = Autre,
    Divers = Autre,
    /// <summary>
    /// Item4 (4) has no other name; Hypothecaire, hypotheque and PTH share 5, and promesseVente is
    /// 6.
    /// </summary>
    Item4 = 4,
    Hypothecaire = 5,
    hypotheque = Hypothecaire,
    PTH = Hypothecaire,
    promesseVente = 6,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeDroitProduire {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeEnergie {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeEtat {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeEtatFuturAchevement {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeFinancement {
    /// <summary>
    /// Apport is 0 and the default; the eight kinds run from 0 to 7 without aliases.
    /// </summary>
    Apport = 0,
    PretBancaire = 1,
    PretRelais = 2,
    PretHypothecaire = 3,
    PretTauxZero = 4,
    PretProfessionnel = 5,
    PretAutre = 6,
    FinancementAutre = 7,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeGaz {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeIndivision {
    /// <summary>
    /// F is 0 and the default; I, M and N follow as 1 to 3.
    /// </summary>
    F = 0,
    I = 1,
    M = 2,
    N = 3,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeMaison {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeMateriaux {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeMutationPrecedente {
    /// <summary>
    /// A is 0 and the default; the other letters run from 1 to 8 in declaration order.
    /// </summary>
    A = 0,
    D = 1,
    E = 2,
    F = 3,
    I = 4,
    L = 5,
    P = 6,
    R = 7,
    S = 8,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeNegociation {
    /// <summary>
    /// NO is 0, so it is the value of an unset field.
    /// </summary>
    NO = 0,
    PA = 1,
    PR = 2,
    IN = 3,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeOrientation {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypePartie {
    /// <summary>
    /// Three names share 0 and three share 1, so EnumTypePartie.VENDEUR == EnumTypePartie.Debitrice
    /// is true; physique is another name for Personne (2).
    /// </summary>
    Disposant = 0,
    VENDEUR = Disposant,
    Item0 = Disposant,
    Debitrice = Disposant,
    Beneficiaire = 1,
    ACQUEREUR = Beneficiaire,
    Item1 = Beneficiaire,
    Creditrice = Beneficiaire,
    Personne = 2,
    physique = Personne,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypePropriete {
    /// <summary>
    /// A is 8 and declared last; B is 0 and the default.
    /// </summary>
    B = 0,
    C = 1,
    E = 2,
    N = 3,
    P = 4,
    S = 5,
    U = 6,
    V = 7,
    A = 8,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeTerres {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeUsageGarage {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeUsageImmeuble {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeUsageLocal {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeUsageTerrain {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeVersionDocument {
    /// <summary>
    /// Initial and Indefini share 0. Autre is 3, but Item3 is 4, the same value as Minute; Signee
    /// is 5 and Enregistrable is 6.
    /// </summary>
    Initial = 0,
    Indefini = Initial,
    Rectificatif = 1,
    Modificatif = 2,
    Autre = 3,
    Item3 = 4,
    Minute = Item3,
    Signee = 5,
    Enregistrable = 6,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeViabilite {
    /// <summary>
    /// Like the other one-member enums, an unset EnumTypeViabilite is Inconnu.
    /// </summary>
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumTypeVitrageCode {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumUsageLogementAppartement {
    Inconnu = 0,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0")]
public enum EnumUsageLogementMaison {
    Inconnu = 0,
}

/// <summary>
/// IncludeInSchema=false keeps this enum out of XML schemas exported from these types.
/// </summary>
[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0", IncludeInSchema=false)]
public enum ItemsChoiceType {
    /// <summary>
    /// codePays (0) has four aliases and pays (1) has three (nom, Voie, codePaysNom); codePays and
    /// pays are different values.
    /// </summary>
    codePays = 0,
    Pays = codePays,
    codePaysInsee = codePays,
    codePaysCodeInsee = codePays,
    codePaysIso = codePays,
    pays = 1,
    nom = pays,
    Voie = pays,
    codePaysNom = pays,
}

[System.SerializableAttribute]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://notaires.fr/interoperabilite/1.0", IncludeInSchema=false)]
public enum ItemsChoiceType1 {
    /// <summary>
    /// There are two values with no aliases; an unset field is codeCommuneInsee (0).
    /// </summary>
    codeCommuneInsee = 0,
    codeCommuneTopad = 1,
}

}
