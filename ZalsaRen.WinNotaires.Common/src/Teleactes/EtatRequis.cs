/*
 * Defines the tracking states of a requisition. Each member ties its explicit number to a display
 * text (Description) and an XML text (XmlEnum), and most also carry an icon index, a screen group
 * and a tracking column. XmlSerializer reads and writes the XmlEnum text, or the bare member name
 * where a member has none, so renaming a member or editing one of these strings changes what
 * existing XML maps to. No member has value 0, so a default-initialised field holds a number that
 * names no state.
 */
using ZalsaRen.Common;
using ZalsaRen.Common.Suivi;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    /// <summary>
    /// Tracking states of a requisition. Values are explicit and out of order (17 before 14, 28,
    /// 30, 31, 24 at the end), so keep every number as written when adding or moving members.
    /// </summary>
    [System.Serializable]
    public enum EtatRequis
    {
        /// <summary>
        /// Value 1 is the lowest, and this is the only member in the Général group and the
        /// Indetermine column. Its XML text and its description are the same string.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.Indetermine), GroupeAttribute("Général")]
        [Description("En cours de préparation")]
        [XmlEnum(Name = "En cours de préparation")]
        [IconIndex(28)]
        EnCoursDePreparation = 1,


        /// <summary>
        /// The XML text is the literal "En attente...", three dots included. EnAttente (71) writes
        /// "En attente", so the dots alone tell the two apart when XML is read back.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.Virement), GroupeAttribute("Virement")]
        [Description("Virement demandé")]
        [XmlEnum(Name = "En attente...")]
        [IconIndex(60)]
        VirementDemande = 2,


        /// <summary>
        /// The Virement group and Virement column hold this member and its neighbours 2 to 4, plus
        /// 12 and 13 declared further down.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.Virement), GroupeAttribute("Virement")]
        [Description("Réception d'un Avis d'Opéré \"En attente\"")]
        [XmlEnum(Name = "Reçus avis 'en attente'")]
        [IconIndex(28)]
        PreuveDeVirementAttenteRecue = 3,


        /// <summary>
        /// The number differs from the same-named member of EtatRadiation, where 4 is
        /// PreuveDeVirementBaseAlerteRecue. Casting the integer from one enum to the other
        /// therefore lands on a different state.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.Virement), GroupeAttribute("Virement")]
        [Description("Réception d'un avis d'opéré négatif")]
        [XmlEnum(Name = "Reçus avis 'négatif'")]
        [IconIndex(61)]
        ReceptionAvisOpererNegatif = 4,


        /// <summary>
        /// The member name is spelled without the final t of Virement. The XML text is independent
        /// of the name, so renaming the member would not change the XML.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.PreuveDeVirement), GroupeAttribute("Virement")]
        [Description("Preuve de virement reçue")]
        [XmlEnum(Name = "Preuve de virement reçue")]
        [IconIndex(62)]
        PreuveDeViremenRecue = 5,


        /// <summary>
        /// This is the only member placed in the Signature column, with icon 62 like the other
        /// accepted or completed states.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.Signature), GroupeAttribute("Signature")]
        [Description("Réquisition signée")]
        [XmlEnum(Name = "Réquisition signée")]
        [IconIndex(62)]
        RequisitionSignee = 6,


        /// <summary>
        /// This is the only member of the EnvoyeeEnCoursDeTraitement column. Members 8, 9, 30 and
        /// 39 to 43 share its Envoyée group but carry no column.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.EnvoyeeEnCoursDeTraitement), GroupeAttribute("Envoyée")]
        [Description("Réquisition envoyée – En cours de traitement")]
        [XmlEnum(Name = "En cours de traitement")]
        [IconIndex(60)]
        EnvoyeeEnCoursDeTraitement = 7,


        /// <summary>
        /// This member has no ColonneSuivi attribute, so it sits in the Envoyée group without
        /// belonging to any tracking column.
        /// </summary>
        [GroupeAttribute("Envoyée")]
        [Description("Réquisition envoyée – Prise en compte par FIDJI")]
        [XmlEnum(Name = "Prise en compte par FIDJI")]
        [IconIndex(28)]
        EnvoyeePriseEnCompteParFIDJI = 8,

        /// <summary>
        /// The XML text "Refusée" is accented. Refusee (37) has no XmlEnum and writes its bare name
        /// "Refusee", so the accent alone separates the two in XML.
        /// </summary>
        [GroupeAttribute("Envoyée")]
        [Description("Réquisition envoyée – refusée")]
        [XmlEnum(Name = "Refusée")]
        [IconIndex(61)]
        EnvoyeeRefusee = 9,

        /// <summary>
        /// The XML names of this member and the next differ by one letter ("validitée" versus
        /// "validité"); both spellings must stay as written or existing XML will no longer map to
        /// the right member.
        /// </summary>
        [GroupeAttribute("Réponse reçue")]
        [Description("Réponse reçue – En cours de validation")]
        [XmlEnum(Name = "En cours de validitée")]
        [IconIndex(28)]
        ReponseCHRecueEnCoursDeValidation = 10,


        /// <summary>
        /// The same-named member of EtatRadiation carries the IntegreeSignificative column, but
        /// this one carries none. Code that looks for that column finds no requisition state.
        /// </summary>
        [GroupeAttribute("Réponse reçue")]
        [Description("Réquisition acceptée")]
        [XmlEnum(Name = "En cours de validité")]
        [IconIndex(62)]
        Integree = 11,

        /// <summary>
        /// Numbered 12 although it belongs with the transfer states numbered 2 to 5; its place in
        /// the list does not match its value.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.Virement), GroupeAttribute("Virement")]
        [Description("Réception d'un Avis d'Opéré \"Base Alerte\"")]
        [XmlEnum(Name = "Reçus avis 'base alerte'")]
        [IconIndex(63)]
        PreuveDeVirementBaseAlerteRecue = 12,

        /// <summary>
        /// This member follows 12 and closes the transfer-notice states. Icon 61 is shared by every
        /// error or refusal state in this enum.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.Virement), GroupeAttribute("Virement")]
        [Description("Réception d'un Avis \"En erreur\"")]
        [XmlEnum(Name = "Reçus avis 'en erreur'")]
        [IconIndex(61)]
        PreuveDeVirementErreurRecue = 13,

        /// <summary>
        /// Value 17 is declared before 14, 15 and 16; the numbers, not the declaration order, are
        /// what each state stores.
        /// </summary>
        [GroupeAttribute("Réponse reçue")]
        [Description("Réquisition acceptée sans état réponse dématérialisé")]
        [XmlEnum(Name = "Acceptée sans état réponse dématérialisé")]
        [IconIndex(62)]
        IntegreeSansER = 17,


        /// <summary>
        /// The description speaks of validity while the XML text speaks of renewal. Screen text and
        /// XML text cannot be swapped for one another when matching.
        /// </summary>
        [GroupeAttribute("Réponse reçue")]
        [Description("Date de validité expirée")]
        [XmlEnum(Name = "Date de renouvellement expirée")]
        [IconIndex(63)]
        Expiree = 14,

        /// <summary>
        /// Values 14, 15 and 16 form the renewal sequence: expired, being renewed, renewed. All
        /// three sit in the Réponse reçue group.
        /// </summary>
        [GroupeAttribute("Réponse reçue")]
        [Description("Réquisition en cours de renouvellement")]
        [XmlEnum(Name = "En cours de renouvellement")]
        [IconIndex(28)]
        EnCoursDeRenouvellement = 15,

        /// <summary>
        /// Icon 28 is the neutral icon, used here as for other states that are neither errors nor
        /// final acceptances.
        /// </summary>
        [GroupeAttribute("Réponse reçue")]
        [Description("Réquisition renouvelée")]
        [XmlEnum(Name = "Renouvelée")]
        [IconIndex(28)]
        Renouvelee = 16,

        /// <summary>
        /// Shares the PreuveDeVirement column with PreuveDeViremenRecue, so both show in the same
        /// tracking column.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.PreuveDeVirement), GroupeAttribute("Virement")]
        [Description("En attente d'intégration du dépôt")]
        [XmlEnum(Name = "En attente d'intégration du dépôt")]
        [IconIndex(62)]
        AttenteRIDepot = 28,

        /// <summary>
        /// The XML text joins its parts with a plain hyphen, whereas the descriptions use an en
        /// dash. Each character must stay as written or existing XML stops matching.
        /// </summary>
        [GroupeAttribute("Envoyée")]
        [Description("Réquisition envoyée – Prise en compte par FIDJI avec une réponse qui sera différée")]
        [XmlEnum(Name = "Prise en compte par FIDJI - Réponse différée")]
        [IconIndex(28)]
        EnvoyeePriseEnCompteParFIDJIAvecReponseDifferee = 30,

        /// <summary>
        /// Value 31 is the last before the attribute-free block that starts at 32.
        /// </summary>
        [GroupeAttribute("Réponse reçue")]
        [Description("Réquisition acceptée avec réponse issue d'un confrère")]
        [XmlEnum(Name = "Réquisition issue d'un confrère")]
        [IconIndex(28)]
        RetourConfrere = 31,

        /// <summary>
        /// Same description as Integree; only the XML name "Visé" and the value 24 distinguish it.
        /// </summary>
        [GroupeAttribute("Réponse reçue")]
        [Description("Réquisition acceptée")]
        [XmlEnum(Name = "Visé")]
        [IconIndex(28)]
        Visee = 24,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        Validated = 32,
        /// <summary>
        /// Members 32 to 37 carry no attributes at all. XML writes their bare member names, and
        /// they have no group, column, icon or description.
        /// </summary>
        PendingForSignature = 33,
        ToDelete = 34,
        Created = 35,
        IntegreeErreurTag = 36,
        /// <summary>
        /// XML writes this member as "Refusee", distinct only by the missing accent from
        /// EnvoyeeRefusee's "Refusée".
        /// </summary>
        Refusee = 37,
        /// <summary>States of the tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel), grouped as it shows them.</summary>
        [Groupe("En attente d'inscription"), Description("En attente d'inscription"), XmlEnum("En attente d'inscription"), IconIndex(28)] EnAttenteInscription = 38,
        /// <summary>
        /// Members from here to 380 join the existing Envoyée group, so they appear alongside
        /// states 7 to 9 and 30.
        /// </summary>
        [Groupe("Envoyée"), Description("Réquisition envoyée – erreur du guichet unique"), XmlEnum("Erreur GU"), IconIndex(61)] ErreurGU = 39,
        [Groupe("Envoyée"), Description("Réquisition envoyée – PAL"), XmlEnum("PAL"), IconIndex(28)] Pal = 40,
        [Groupe("Envoyée"), Description("Réquisition envoyée – IOF"), XmlEnum("IOF"), IconIndex(28)] Iof = 41,
        [Groupe("Envoyée"), Description("Réquisition envoyée – erreur de traitement"), XmlEnum("Erreur de traitement"), IconIndex(61)] ErreurTraitement = 42,
        [Groupe("Envoyée"), Description("Réquisition envoyée – non compatible"), XmlEnum("Envoyée non compatible"), IconIndex(61)] EnvoyeeNonCompatible = 43,
        /// <summary>
        /// Instancée is a new group formed only by members 44 to 47.
        /// </summary>
        [Groupe("Instancée"), Description("Réquisition abandonnée"), XmlEnum("Abandonnée"), IconIndex(63)] Abandonnee = 44,
        [Groupe("Instancée"), Description("Réquisition inscrite"), XmlEnum("Inscrite"), IconIndex(62)] Inscrite = 45,
        [Groupe("Instancée"), Description("Réquisition partiellement inscrite"), XmlEnum("Partiellement inscrite"), IconIndex(28)] PartiellementInscrit = 46,
        /// <summary>
        /// The description and XML text match AClasserSansSuite in EtatRadiation, but the number
        /// here is 47 against 36 there.
        /// </summary>
        [Groupe("Instancée"), Description("A classer sans suite"), XmlEnum("A classer sans suite"), IconIndex(63)] AClasserSansSuite = 47,
        /// <summary>
        /// The Toutes en cours group holds only members 48 to 53.
        /// </summary>
        [Groupe("Toutes en cours"), Description("Hors délai de remise à la publication"), XmlEnum("Hors délai de remise à la publication"), IconIndex(63)] HorsDelaiRemisePublication = 48,
        [Groupe("Toutes en cours"), Description("Nominé"), XmlEnum("Nominé"), IconIndex(28)] Nomine = 49,
        [Groupe("Toutes en cours"), Description("Cessation d'élaboration de WinNotaires"), XmlEnum("Cessation d'élaboration de WinNotaires"), IconIndex(63)] CessationDElaborationDeWinnotaires = 50,
        [Groupe("Toutes en cours"), Description("Radiation demandée"), XmlEnum("Radiation demandée"), IconIndex(28)] RadiationDemandee = 51,
        [Groupe("Toutes en cours"), Description("Radiation traitée"), XmlEnum("Radiation traitée"), IconIndex(62)] RadiationTraitee = 52,
        [Groupe("Toutes en cours"), Description("Solde effectué"), XmlEnum("Solde effectué"), IconIndex(62)] SoldeEffectue = 53,
        /// <summary>States that 048's filings code (Depots, Inscriptions, Radiations, Retour) sets or tests.</summary>
        [Description("AO prelevee"), XmlEnum("AO prelevee")] AOPrelevee = 54,
        /// <summary>
        /// From here to 430, members have a Description equal to their XML text and no group,
        /// column or icon.
        /// </summary>
        [Description("AO refusee"), XmlEnum("AO refusee")] AORefusee = 55,
        [Description("AO validee"), XmlEnum("AO validee")] AOValidee = 56,
        [Description("Accuse reception spf"), XmlEnum("Accuse reception spf")] AccuseReceptionSpf = 57,
        [Description("Attente accuse spf"), XmlEnum("Attente accuse spf")] AttenteAccuseSpf = 58,
        [Description("Attente rejet fideicommis"), XmlEnum("Attente rejet fideicommis")] AttenteRejetFideicommis = 59,
        [Description("Attente reponse"), XmlEnum("Attente reponse")] AttenteReponse = 60,
        [Description("Attente signature"), XmlEnum("Attente signature")] AttenteSignature = 61,
        [Description("Attente virement"), XmlEnum("Attente virement")] AttenteVirement = 62,
        [Description("Communication liberation"), XmlEnum("Communication liberation")] CommunicationLiberation = 63,
        [Description("Complementaire anf"), XmlEnum("Complementaire anf")] ComplementaireAnf = 64,
        [Description("Delivre"), XmlEnum("Delivre")] Delivre = 65,
        [Description("Demande copie"), XmlEnum("Demande copie")] DemandeCopie = 66,
        [Description("Demande relev"), XmlEnum("Demande relev")] DemandeRelev = 67,
        [Description("Depose"), XmlEnum("Depose")] Depose = 68,
        [Description("Edite"), XmlEnum("Edite")] Edite = 69,
        [Description("Effectue"), XmlEnum("Effectue")] Effectue = 70,
        /// <summary>
        /// The XML text "En attente" differs from VirementDemande's "En attente..." only by the
        /// trailing dots.
        /// </summary>
        [Description("En attente"), XmlEnum("En attente")] EnAttente = 71,
        /// <summary>
        /// The XML text "En cours" is a prefix of "En cours de préparation" and "En cours de
        /// traitement", but XmlEnum matching compares whole strings, so these stay distinct.
        /// </summary>
        [Description("En cours"), XmlEnum("En cours")] EnCours = 72,
        /// <summary>
        /// Members 73 and 74 share a prefix but are separate states with separate texts.
        /// </summary>
        [Description("En erreur"), XmlEnum("En erreur")] EnErreur = 73,
        [Description("En erreur apres envoi"), XmlEnum("En erreur apres envoi")] EnErreurApresEnvoi = 74,
        [Description("Envoi bo"), XmlEnum("Envoi bo")] EnvoiBo = 75,
        [Description("Envoye"), XmlEnum("Envoye")] Envoye = 76,
        [Description("Form demande copie"), XmlEnum("Form demande copie")] FormDemandeCopie = 77,
        [Description("Instance ante publication"), XmlEnum("Instance ante publication")] InstanceAntePublication = 78,
        [Description("Instance conservation"), XmlEnum("Instance conservation")] InstanceConservation = 79,
        [Description("Liberation"), XmlEnum("Liberation")] Liberation = 80,
        [Description("Liberee"), XmlEnum("Liberee")] Liberee = 81,
        [Description("OT non disponible"), XmlEnum("OT non disponible")] OTNonDisponible = 82,
        [Description("Paiement mandat"), XmlEnum("Paiement mandat")] PaiementMandat = 83,
        [Description("Paiement valide"), XmlEnum("Paiement valide")] PaiementValide = 84,
        [Description("Papier envoye"), XmlEnum("Papier envoye")] PapierEnvoye = 85,
        /// <summary>
        /// Prepare and Preparee (87) differ by one letter in both name and XML text. Both must keep
        /// it.
        /// </summary>
        [Description("Prepare"), XmlEnum("Prepare")] Prepare = 86,
        [Description("Preparee"), XmlEnum("Preparee")] Preparee = 87,
        [Description("Pret A envoyer"), XmlEnum("Pret A envoyer")] PretAEnvoyer = 88,
        [Description("SF6"), XmlEnum("SF6")] SF6 = 89,
        /// <summary>
        /// Signe and SigneEnvoye (91) stand apart from RequisitionSignee (6), whose XML text is
        /// "Réquisition signée".
        /// </summary>
        [Description("Signe"), XmlEnum("Signe")] Signe = 90,
        [Description("Signe envoye"), XmlEnum("Signe envoye")] SigneEnvoye = 91,
        [Description("Spf inactif"), XmlEnum("Spf inactif")] SpfInactif = 92,
        /// <summary>States of the signature book (042 Suivi/SuiviTeleactes); nothing in 048 sets them.</summary>
        [Description("Requis valider pour envoyer ABC"), XmlEnum("Requis valider pour envoyer ABC")] RequisValiderPourEnvoyerABC = 93,
        /// <summary>
        /// The XML text differs from PretAEnvoyer (88) by its prefix and suffix, so the two do not
        /// collide.
        /// </summary>
        [Description("Requis pret A envoyer ABC"), XmlEnum("Requis pret A envoyer ABC")] RequisPretAEnvoyerABC = 94,
        /// <summary>The tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel) names them; nothing in 048 sets them.</summary>
        [Groupe("Envoyée"), Description("Réquisition envoyée – rejetée"), XmlEnum("Rejetée"), IconIndex(61)] Rejetee = 95,
        /// <summary>
        /// Traitée is a group of its own with this single member.
        /// </summary>
        [Groupe("Traitée"), Description("Réquisition traitée"), XmlEnum("Traitée"), IconIndex(62)] Traitee = 96,
        /// <summary>The first commit's starting value before an AO code is read (048 TraitementRetourRequis.TraitementAO); never stored.</summary>
        [Description("None"), XmlEnum("None")] None = 97
    }
}
