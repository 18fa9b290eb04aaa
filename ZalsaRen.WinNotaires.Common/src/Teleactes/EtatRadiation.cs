/*
 * Lists the tracking states of a radiation filing and of the wider tracking list. Each member
 * carries a display text (Description) and an XML text (XmlEnum). Members up to 37 also carry an
 * icon index and a group, and some carry a tracking column. Values are explicit and skip 15 to 18,
 * 20, 21 and 23, so the stored integers stay fixed whatever order the members are written in.
 * XmlSerializer writes and reads the XmlEnum text, not the member name, so existing XML depends on
 * that text; Description only feeds what is shown.
 */
using ZalsaRen.Common;
using ZalsaRen.Common.Suivi;
using System.ComponentModel;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    /// <summary>
    /// No member has value 0, so default(EtatRadiation) names no member, and neither does a cast of
    /// an unlisted integer such as 15. XmlSerializer refuses to write such a value.
    /// </summary>
    [System.Serializable]
    public enum EtatRadiation
    {        
        /// <summary>
        /// GroupeAttribute here and Groupe from AEnvoyer on are one attribute type, because C# lets
        /// the Attribute suffix be dropped.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.Indetermine), GroupeAttribute("Général")]
        [Description("En cours de préparation")]
        [XmlEnum(Name = "En cours de préparation")]
        [IconIndex(28)]
        EnCoursDePreparation = 1,


        /// <summary>
        /// The XML text "En attente..." shares no words with the description, so matching incoming
        /// XML against the displayed text would not find this member.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.Virement), GroupeAttribute("Virement")]
        [Description("Virement demandé")]
        [XmlEnum(Name = "En attente...")]
        [IconIndex(60)]
        VirementDemande = 2,


        /// <summary>
        /// Icon indexes repeat across members (this one matches EnCoursDePreparation), so an index
        /// cannot be mapped back to a single state.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.Virement), GroupeAttribute("Virement")]
        [Description("Réception d'un Avis d'Opéré \"En attente\"")]
        [XmlEnum(Name = "Reçus avis 'en attente'")]
        [IconIndex(28)]
        PreuveDeVirementAttenteRecue = 3,


        [ColonneSuiviAttribute(ColonneSuiviType.Virement), GroupeAttribute("Virement")]
        [Description("Réception d'un Avis d'Opéré \"Base Alerte\"")]
        [XmlEnum(Name = "Reçus avis 'base alerte'")]
        [IconIndex(63)]
        PreuveDeVirementBaseAlerteRecue = 4,


        [ColonneSuiviAttribute(ColonneSuiviType.Virement), GroupeAttribute("Virement")]
        [Description("Réception d'un avis d'opéré négatif")]
        [XmlEnum(Name = "Reçus avis 'négatif'")]
        [IconIndex(61)]
        ReceptionAvisOpererNegatif = 5,


        [ColonneSuiviAttribute(ColonneSuiviType.Virement), GroupeAttribute("Virement")]
        [Description("Réception d'un Avis \"En erreur\"")]
        [XmlEnum(Name = "Reçus avis 'en erreur'")]
        [IconIndex(61)]
        PreuveDeVirementErreurRecue = 6,


        /// <summary>
        /// Only this member uses ColonneSuiviType.PreuveDeVirement; the five before it all use
        /// ColonneSuiviType.Virement.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.PreuveDeVirement), GroupeAttribute("Virement")]
        [Description("Preuve de virement reçue")]
        [XmlEnum(Name = "Preuve de virement reçue")]
        [IconIndex(62)]
        PreuveDeViremenRecue = 7,


        /// <summary>
        /// BaliseRadiationSignee has a group but no ColonneSuivi attribute, so a lookup of its
        /// tracking column finds none. Its XML text "Mainlevée signée" differs from its
        /// description.
        /// </summary>
        [GroupeAttribute("Signature")]
        [Description("Radiation signée")]
        [XmlEnum(Name = "Mainlevée signée")]
        [IconIndex(62)]
        BaliseRadiationSignee = 8,


        [ColonneSuiviAttribute(ColonneSuiviType.Signature), GroupeAttribute("Signature")]
        [Description("Flux radiation signé")]
        [XmlEnum(Name = "Dossier signé")]
        [IconIndex(28)]
        FluxCompletSigne = 9,


        [ColonneSuiviAttribute(ColonneSuiviType.EnvoyeeEnCoursDeTraitement), GroupeAttribute("Envoyé")]
        [Description("Radiation envoyée – En cours de traitement")]
        [XmlEnum(Name = "En cours de traitement")]
        [IconIndex(60)]
        EnvoyeeEnCoursDeTraitement = 10,


        /// <summary>
        /// EnvoyeePriseEnCompteParFIDJI, EnvoyeeRefusee and RefusIntegration belong to group
        /// "Envoyé" without a tracking column.
        /// </summary>
        [GroupeAttribute("Envoyé")]
        [Description("Radiation envoyée – Prise en compte par FIDJI")]
        [XmlEnum(Name = "Prise en compte par FIDJI")]
        [IconIndex(28)]
        EnvoyeePriseEnCompteParFIDJI = 11,


        [GroupeAttribute("Envoyé")]
        [Description("Radiation envoyée – refusée")]
        [XmlEnum(Name = "Refusée")]
        [IconIndex(61)]
        EnvoyeeRefusee = 12,


        /// <summary>
        /// The XML text contains an en dash rather than a hyphen. XmlSerializer matches enum text
        /// exactly, so XML holding a hyphen would not read back as this member.
        /// </summary>
        [GroupeAttribute("Publié")]
        [Description("Réponse reçue – En cours de validation")]
        [XmlEnum(Name = "Réponse reçue – En cours de validation")]
        [IconIndex(28)]
        ReponseCHRecueEnCoursDeValidation = 13,


        /// <summary>
        /// Integree and Cloturee share the description "Radiation acceptée". Their XML texts
        /// "Mention intégrée" and "Clôturée" keep them apart, so only a reverse lookup by
        /// description is ambiguous.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.IntegreeSignificative), GroupeAttribute("Publié")]
        [Description("Radiation acceptée")]
        [XmlEnum(Name = "Mention intégrée")]
        [IconIndex(62)]
        Integree = 14,


        /// <summary>
        /// RefusIntegration is 19 and sits in group "Envoyé", though its number lies between the
        /// "Publié" members 14 and 22; grouping follows the attribute, not the number.
        /// </summary>
        [GroupeAttribute("Envoyé")]
        [Description("Rejet Technique par Planète - Dépôt non transmis à la CH")]
        [XmlEnum(Name = "Rejet Technique par Planète")]
        [IconIndex(82)]
        RefusIntegration = 19,


        [ColonneSuiviAttribute(ColonneSuiviType.IntegreeSignificative), GroupeAttribute("Publié")]
        [Description("Radiation acceptée")]
        [XmlEnum(Name = "Clôturée")]
        [IconIndex(62)]
        Cloturee = 22,

        /// <summary>
        /// Visee is the last member with a ColonneSuivi attribute; none from 25 on has one.
        /// </summary>
        [ColonneSuiviAttribute(ColonneSuiviType.IntegreeSignificative), GroupeAttribute("Publié")]
        [Description("Fiche publiée - Mention intégrée")]
        [XmlEnum(Name = "Visé")]
        [IconIndex(28)]
        Visee = 24,
        /// <summary>States of the tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel), grouped as it shows them.</summary>
        [Groupe("A envoyer"), Description("A envoyer"), XmlEnum("A envoyer"), IconIndex(28)] AEnvoyer = 25,
        /// <summary>
        /// From AEnvoyer to ClasseSansSuite the description and the XML text are the same string.
        /// Editing it for display therefore also changes what is written to XML, unless the two are
        /// split.
        /// </summary>
        [Groupe("A envoyer"), Description("Retiré"), XmlEnum("Retiré"), IconIndex(63)] Retire = 26,
        [Groupe("A envoyer"), Description("En attente d'ouverture"), XmlEnum("En attente d'ouverture"), IconIndex(28)] EnAttenteOuverture = 27,
        [Groupe("A envoyer"), Description("Préradié"), XmlEnum("Préradié"), IconIndex(28)] Preradie = 28,
        [Groupe("A envoyer"), Description("En attente d'envoi"), XmlEnum("En attente d'envoi"), IconIndex(28)] EnAttenteEnvoi = 29,
        /// <summary>
        /// EnAttenteExtrait's group text is "Traitées", while Traite, AClasserSansSuite and
        /// ClasseSansSuite use "Traité". Grouping by exact text keeps them apart.
        /// </summary>
        [Groupe("Traitées"), Description("En attente d'extrait"), XmlEnum("En attente d'extrait"), IconIndex(28)] EnAttenteExtrait = 30,
        [Groupe("En erreur"), Description("En erreur d'envoi"), XmlEnum("En erreur d'envoi"), IconIndex(61)] EnErreurEnvoi = 31,
        [Groupe("En erreur"), Description("En erreur de traitement"), XmlEnum("En erreur de traitement"), IconIndex(61)] EnErreurTraitement = 32,
        [Groupe("En erreur"), Description("Traitement en erreur (code 02)"), XmlEnum("Traitement en erreur (code 02)"), IconIndex(61)] TraitementEnErreurCode02 = 33,
        [Groupe("En erreur"), Description("Non reçu – retour en attente"), XmlEnum("Non reçu – retour en attente"), IconIndex(63)] NonRecuRetourEnAttente = 34,
        [Groupe("Traité"), Description("Traité"), XmlEnum("Traité"), IconIndex(62)] Traite = 35,
        [Groupe("Traité"), Description("A classer sans suite"), XmlEnum("A classer sans suite"), IconIndex(63)] AClasserSansSuite = 36,
        [Groupe("Traité"), Description("Classé sans suite"), XmlEnum("Classé sans suite"), IconIndex(63)] ClasseSansSuite = 37,
        /// <summary>States that 048's filings code (Depots, Inscriptions, Radiations, Retour) sets or tests.</summary>
        [Description("AO SI SIMR rej remettre pour creglt"), XmlEnum("AO SI SIMR rej remettre pour creglt")] AO_SI_SIMR_RejRemettrePourCreglt = 38,
        /// <summary>
        /// This member and every other from 38 to 62 carry only a description and an XML text. They
        /// have no group, icon index or tracking column, so lookups of those attributes find none.
        /// </summary>
        [Description("Accorder virement"), XmlEnum("Accorder virement")] AccorderVirement = 39,
        [Description("Ao apic transmise"), XmlEnum("Ao apic transmise")] AoApicTransmise = 40,
        [Description("Attente accord"), XmlEnum("Attente accord")] AttenteAccord = 41,
        [Description("Attente signature balise pour envoi"), XmlEnum("Attente signature balise pour envoi")] AttenteSignatureBalisePourEnvoi = 42,
        [Description("Attente signature flux pour envoi"), XmlEnum("Attente signature flux pour envoi")] AttenteSignatureFluxPourEnvoi = 43,
        [Description("Autres operations"), XmlEnum("Autres operations")] AutresOperations = 44,
        [Description("Balise notaire formalite signe"), XmlEnum("Balise notaire formalite signe")] BaliseNotaireFormaliteSigne = 45,
        [Description("Cloturer accepte"), XmlEnum("Cloturer accepte")] CloturerAccepte = 46,
        [Description("Cloturer refuse"), XmlEnum("Cloturer refuse")] CloturerRefuse = 47,
        [Description("Comptabilisation folio O charges avances de journal calcul"), XmlEnum("Comptabilisation folio O charges avances de journal calcul")] ComptabilisationFolioOChargesAvancesDeJournalCalcul = 48,
        [Description("Confirmation reception refus AOP"), XmlEnum("Confirmation reception refus AOP")] ConfirmationReceptionRefusAOP = 49,
        [Description("Demande A positive"), XmlEnum("Demande A positive")] DemandeAPositive = 50,
        [Description("Demande A refus"), XmlEnum("Demande A refus")] DemandeARefus = 51,
        [Description("Flux signe"), XmlEnum("Flux signe")] FluxSigne = 52,
        [Description("Flux signe envoye"), XmlEnum("Flux signe envoye")] FluxSigneEnvoye = 53,
        [Description("Mise au role fid"), XmlEnum("Mise au role fid")] MiseAuRoleFid = 54,
        [Description("Mise au role justif adr"), XmlEnum("Mise au role justif adr")] MiseAuRoleJustifAdr = 55,
        [Description("Radiation provisoirement acceptee"), XmlEnum("Radiation provisoirement acceptee")] RadiationProvisoirementAcceptee = 56,
        [Description("Radiation provisoirement rejetee"), XmlEnum("Radiation provisoirement rejetee")] RadiationProvisoirementRejetee = 57,
        [Description("SG AR envoi AR"), XmlEnum("SG AR envoi AR")] SG_AR_EnvoiAR = 58,
        [Description("Validation du virement"), XmlEnum("Validation du virement")] ValidationDuVirement = 59,
        /// <summary>States of the signature book (042 Suivi/SuiviTeleactes); nothing in 048 sets them.</summary>
        [Description("Dossier valide 1 prt envoye"), XmlEnum("Dossier valide 1 prt envoye")] DossierValide1prtEnvoye = 60,
        [Description("Valider pour envoyer fb"), XmlEnum("Valider pour envoyer fb")] ValiderPourEnvoyerFb = 61,
        /// <summary>
        /// EnvoyerFb, at 62, is the highest value. A new member needs an unused number: C# accepts
        /// a duplicate value, and the two names would then read back as one state.
        /// </summary>
        [Description("Envoyer fb"), XmlEnum("Envoyer fb")] EnvoyerFb = 62
    }
}
