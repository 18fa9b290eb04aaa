/*
 * Declares the states of a teleactes filing as an int-backed enum. Most members carry a group
 * label, a French Description, an XmlEnum text and an icon index, and some also carry a
 * tracking-column kind. XmlSerializer reads and writes the XmlEnum strings, so the XML form of a
 * state depends on those texts, not on member names or Description. Every value is explicit and
 * they run from 1 to 75 with no gap, so a member added at the end leaves every existing value in
 * place, while renumbering or reusing one changes which member an existing int maps to.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Suivi;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    /// <summary>
    /// No member has the value 0, so default(EtatDepot), or a field never assigned, holds 0, which
    /// names no state. Enum.IsDefined returns false for it, and XmlSerializer throws rather than
    /// write it.
    /// </summary>
    [Serializable]
    public enum EtatDepot
    {
        /// <summary>
        /// This start state is the only member of the Général group and the only one here whose
        /// column kind is TypeActe.
        /// </summary>
        [Groupe("Général")]
        [ColonneSuivi(ColonneSuiviType.TypeActe)]
        [Description("En cours de préparation")]
        [XmlEnum("En cours de préparation")]
        [IconIndex(28)] EnCoursDePreparation = 1,

        /// <summary>
        /// The XML text "En attente..." is not the Description, so XML carries the waiting wording
        /// while the Description reads "Virement demandé". This member and the next four use
        /// DateReferenceAvecTime as column kind; the received-proof member uses DateReception.
        /// </summary>
        [Groupe("Virement")]
        [ColonneSuivi(ColonneSuiviType.DateReferenceAvecTime)]
        [Description("Virement demandé")]
        [XmlEnum("En attente...")]
        [IconIndex(60)] VirementDemande = 2,

        [Groupe("Virement")]
        [ColonneSuivi(ColonneSuiviType.DateReferenceAvecTime)]
        [Description("Réception d'un Avis d'Opéré \"En attente\"")]
        [XmlEnum("Reçus avis 'en attente'")]
        [IconIndex(28)] PreuveDeVirementAttenteRecue = 3,

        /// <summary>
        /// XmlSerializer matches these texts exactly, quotes, accents and case included, so editing
        /// a string stops XML written with the old text from reading back into this member.
        /// </summary>
        [Groupe("Virement")]
        [ColonneSuivi(ColonneSuiviType.DateReferenceAvecTime)]
        [Description("Réception d'un Avis d'Opéré \"Base Alerte\"")]
        [XmlEnum("Reçus avis 'base alerte'")]
        [IconIndex(63)] PreuveDeVirementBaseAlerteRecue = 4,

        [Groupe("Virement")]
        [ColonneSuivi(ColonneSuiviType.DateReferenceAvecTime)]
        [Description("Réception d'un avis d'opéré négatif")]
        [XmlEnum("Reçus avis 'négatif'")]
        [IconIndex(61)] ReceptionAvisOpererNegatif = 5,

        [Groupe("Virement")]
        [ColonneSuivi(ColonneSuiviType.DateReferenceAvecTime)]
        [Description("Réception d'un Avis \"En erreur\"")]
        [XmlEnum("Reçus avis 'en erreur'")]
        [IconIndex(61)] PreuveDeVirementErreurRecue = 6,

        /// <summary>
        /// The member is named PreuveDeViremenRecue, as spelt, and its column kind switches to
        /// DateReception.
        /// </summary>
        [Groupe("Virement")]
        [ColonneSuivi(ColonneSuiviType.DateReception)]
        [Description("Preuve de virement reçue")]
        [XmlEnum("Preuve de virement reçue")]
        [IconIndex(62)] PreuveDeViremenRecue = 7,

        /// <summary>
        /// Of the three Signature members, only FluxDepotSigne has a column kind (DateSignature);
        /// this one and FormalitePostSigne have none.
        /// </summary>
        [Groupe("Signature")]
        [Description("Copie authentique signée")]
        [XmlEnum("Copie authentique signée")]
        [IconIndex(62)] CopieAuthentiqueSignee = 8,

        [Groupe("Signature")]
        [Description("Formalités postérieures signées")]
        [XmlEnum("Formalités postérieures signées")]
        [IconIndex(62)] FormalitePostSigne = 9,

        [Groupe("Signature")]
        [ColonneSuivi(ColonneSuiviType.DateSignature)]
        [Description("Dépôt signé")]
        [XmlEnum("Dépôt signé")]
        [IconIndex(62)] FluxDepotSigne = 10,

        /// <summary>
        /// The Envoyé group takes values 11 to 14, 19, 20 and 38 to 41. Sorting or comparing by
        /// number therefore interleaves it with other groups rather than keeping it together.
        /// </summary>
        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Fiche envoyée – En cours de traitement")]
        [XmlEnum("En cours de traitement")]
        [IconIndex(60)] EnvoyeEnCoursDeTraitement = 11,

        [Groupe("Envoyé")]
        [Description("Fiche envoyée – Pris en compte par FIDJI")]
        [XmlEnum("Pris en compte par FIDJI")]
        [IconIndex(28)] EnvoyePrisEnCompteParFIDJI = 12,

        [Groupe("Envoyé")]
        [Description("Fiche envoyée – rejetée")]
        [XmlEnum("En instance de rejet")]
        [IconIndex(1)] EnvoyeRejete = 13,

        [Groupe("Envoyé")]
        [Description("Fiche envoyée – refusée")]
        [XmlEnum("Refusée")]
        [IconIndex(63)] EnvoyeRefuse = 14,

        /// <summary>
        /// Integre, Cloturee and Visee share this exact Description and the Publié group. Only
        /// their numbers (15, 22, 24), XML texts and icon indexes differ, so the Description text
        /// alone cannot tell them apart.
        /// </summary>
        [Groupe("Publié")]
        [ColonneSuivi(ColonneSuiviType.DatePublication)]
        [Description("Fiche publiée - Mention intégrée")]
        [XmlEnum("Mention intégrée")]
        [IconIndex(62)] Integre = 15,

        /// <summary>
        /// Expire, EnCoursDeRenouvellement and Renouvele carry no Groupe attribute, unlike the
        /// members around them.
        /// </summary>
        [Description("Date de validité expirée")]
        [XmlEnum("Date de validité expirée")]
        [IconIndex(63)] Expire = 16,

        [Description("Fiche en cours de renouvellement")]
        [XmlEnum("Fiche en cours de renouvellement")]
        [IconIndex(28)] EnCoursDeRenouvellement = 17,

        [Description("Fiche renouveleé")]
        [XmlEnum("Fiche renouvelée")]
        [IconIndex(28)] Renouvele = 18,

        [Groupe("Envoyé")]
        [Description("Rejet Technique par Planète - Dépôt non transmis à la CH")]
        [XmlEnum("Rejet Technique par Planète")]
        [IconIndex(82)] RefusIntegration = 19,

        [Groupe("Envoyé")]
        [Description("Fiche envoyée – rejet partiel")]
        [XmlEnum("Rejet partiel")]
        [IconIndex(1)] EnvoyeRejetePartiel = 20,

        /// <summary>
        /// The Rejeté group holds only MentionRejetTotal and MentionRejetPartiel (21 and 23).
        /// EnvoyeRejete and EnvoyeRejetePartiel stay under Envoyé.
        /// </summary>
        [Groupe("Rejeté")]
        [Description("Fiche envoyée – mention de rejet total")]
        [XmlEnum("Mention de rejet total")]
        [IconIndex(1)] MentionRejetTotal = 21,
      
        /// <summary>
        /// The Description repeats Integre's; only the XML text "Clôturé" and the icon index 58 set
        /// this member apart.
        /// </summary>
        [Groupe("Publié")]
        [ColonneSuivi(ColonneSuiviType.DatePublication)]
        [Description("Fiche publiée - Mention intégrée")]
        [XmlEnum("Clôturé")]
        [IconIndex(58)] Cloturee = 22,

        [Groupe("Rejeté")]
        [Description("Fiche envoyée – mention de rejet partiel")]
        [XmlEnum("Mention de rejet partiel")]
        [IconIndex(1)] MentionRejetPartiel = 23,

        [Groupe("Publié")]
        [ColonneSuivi(ColonneSuiviType.DatePublication)]
        [Description("Fiche publiée - Mention intégrée")]
        [XmlEnum("Visé")]
        [IconIndex(28)] Visee = 24,

        /// <summary>
        /// Exonere ends the run of members written with one attribute per line. RefuseOrRejected
        /// after it has no attribute at all, so XmlSerializer uses its member name as XML text, and
        /// it has no Description, group or icon.
        /// </summary>
        [Groupe("Virement")]
        [Description("Exonération totale de droits")]
        [XmlEnum("Exonération totale")]
        [IconIndex(62)] Exonere = 25,

        /// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
        RefuseOrRejected = 26,
        /// <summary>States of the tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel), grouped as it shows them.</summary>
        [Groupe("En attente d'édition"), Description("En attente d'édition"), XmlEnum("En attente d'édition"), IconIndex(28)] EnAttenteEdition = 27,
        /// <summary>
        /// From here each member declares its attributes on a single line. This member and the next
        /// six share the Groupe text "En attente d'envoi" (28 to 34).
        /// </summary>
        [Groupe("En attente d'envoi"), Description("En attente d'envoi"), XmlEnum("En attente d'envoi"), IconIndex(28)] EnAttenteEnvoi = 28,
        [Groupe("En attente d'envoi"), Description("Transmis"), XmlEnum("Transmis"), IconIndex(60)] Transmis = 29,
        [Groupe("En attente d'envoi"), Description("Transmis sans demande d'extrait"), XmlEnum("Transmis sans demande d'extrait"), IconIndex(60)] TransmisSansDemandeExtrait = 30,
        [Groupe("En attente d'envoi"), Description("En attente d'ouverture"), XmlEnum("En attente d'ouverture"), IconIndex(28)] EnAttenteOuverture = 31,
        [Groupe("En attente d'envoi"), Description("Réception traitée"), XmlEnum("Réception traitée"), IconIndex(62)] ReceptionTraitee = 32,
        [Groupe("En attente d'envoi"), Description("Reçu"), XmlEnum("Reçu"), IconIndex(62)] Recu = 33,
        [Groupe("En attente d'envoi"), Description("Demande de régularisation du dépôt d'acte de vente"), XmlEnum("Demande de régularisation du dépôt d'acte de vente"), IconIndex(63)] DemandeRegularisationDepotActeVente = 34,
        /// <summary>
        /// The Erreur group is exactly these three members, values 35 to 37.
        /// </summary>
        [Groupe("Erreur"), Description("Transmis après correction"), XmlEnum("Transmis après correction"), IconIndex(60)] TransmisApresCorrection = 35,
        [Groupe("Erreur"), Description("Transmis après correction sans demande d'extrait"), XmlEnum("Transmis après correction sans demande d'extrait"), IconIndex(60)] TransmisApresCorrectionSansDemandeExtrait = 36,
        [Groupe("Erreur"), Description("Erreur"), XmlEnum("Erreur"), IconIndex(61)] Erreur = 37,
        /// <summary>
        /// These four carry the same Groupe text "Envoyé" as the earlier Envoyé members, which adds
        /// 38 to 41 to that group.
        /// </summary>
        [Groupe("Envoyé"), Description("Demande de régularisation"), XmlEnum("Demande de régularisation"), IconIndex(63)] DemandeRegularisation = 38,
        [Groupe("Envoyé"), Description("Inscrite"), XmlEnum("Inscrite"), IconIndex(62)] Inscrite = 39,
        [Groupe("Envoyé"), Description("Inscrite partiellement"), XmlEnum("Inscrite partiellement"), IconIndex(28)] InscritePartiellement = 40,
        [Groupe("Envoyé"), Description("Versée"), XmlEnum("Versée"), IconIndex(62)] Versee = 41,
        /// <summary>
        /// The Classées group covers values 42 to 46.
        /// </summary>
        [Groupe("Classées"), Description("A classer sans suite"), XmlEnum("A classer sans suite"), IconIndex(63)] AClasserSansSuite = 42,
        [Groupe("Classées"), Description("Classé sans suite"), XmlEnum("Classé sans suite"), IconIndex(63)] ClasseSansSuite = 43,
        [Groupe("Classées"), Description("Annulée"), XmlEnum("Annulée"), IconIndex(63)] Annulee = 44,
        [Groupe("Classées"), Description("Base STEP"), XmlEnum("Base STEP"), IconIndex(28)] StepBase = 45,
        [Groupe("Classées"), Description("Base STEP – associé ambigu"), XmlEnum("Base STEP – associé ambigu"), IconIndex(63)] StepBaseAssocieAmbigu = 46,
        /// <summary>States that 048's filings code (Depots, Inscriptions, Radiations, Retour) sets or tests.</summary>
        [Description("AO prelevee"), XmlEnum("AO prelevee")] AOPrelevee = 47,
        /// <summary>
        /// Like AOPrelevee above, this member and every later one have only a Description and an
        /// XmlEnum, both holding the same string, with no Groupe, ColonneSuivi or IconIndex.
        /// </summary>
        [Description("AO refusee"), XmlEnum("AO refusee")] AORefusee = 48,
        [Description("AO validee"), XmlEnum("AO validee")] AOValidee = 49,
        /// <summary>
        /// Member names with underscores reach their abbreviated XML texts only through XmlEnum, so
        /// the strings must be kept exactly as written.
        /// </summary>
        [Description("AO SI SIMR rej remettre pour creglt"), XmlEnum("AO SI SIMR rej remettre pour creglt")] AO_SI_SIMR_RejRemettrePourCreglt = 50,
        [Description("AO SI SIP SI pub"), XmlEnum("AO SI SIP SI pub")] AO_SI_SIP_SIPub = 51,
        [Description("AO SI SIRJ rej au publ"), XmlEnum("AO SI SIRJ rej au publ")] AO_SI_SIRJ_RejAuPubl = 52,
        [Description("Accepte par bureau"), XmlEnum("Accepte par bureau")] AccepteParBureau = 53,
        [Description("Attente IM1"), XmlEnum("Attente IM1")] AttenteIM1 = 54,
        [Description("Depose"), XmlEnum("Depose")] Depose = 55,
        [Description("En erreur apres envoi"), XmlEnum("En erreur apres envoi")] EnErreurApresEnvoi = 56,
        [Description("Envoi bo"), XmlEnum("Envoi bo")] EnvoiBo = 57,
        [Description("Envoye misea depot"), XmlEnum("Envoye misea depot")] EnvoyeMiseaDepot = 58,
        [Description("Pre depot"), XmlEnum("Pre depot")] PreDepot = 59,
        [Description("Prepare"), XmlEnum("Prepare")] Prepare = 60,
        [Description("Re signer ges apres"), XmlEnum("Re signer ges apres")] ReSignerGesApres = 61,
        [Description("Signe"), XmlEnum("Signe")] Signe = 62,
        [Description("Signe en attente CA"), XmlEnum("Signe en attente CA")] SigneEnAttenteCA = 63,
        [Description("Signe en attente envoi"), XmlEnum("Signe en attente envoi")] SigneEnAttenteEnvoi = 64,
        [Description("Signe en attentes formalite posterieures"), XmlEnum("Signe en attentes formalite posterieures")] SigneEnAttentesFormalitePosterieures = 65,
        [Description("Signe post comptable"), XmlEnum("Signe post comptable")] SignePostComptable = 66,
        /// <summary>
        /// TRAITE_AVEC_SUITE and TRAITE_SANS_SUITE use upper-case XML text. XmlSerializer compares
        /// enum text with case, so "traite avec suite" would not read back as this member.
        /// </summary>
        [Description("TRAITE AVEC SUITE"), XmlEnum("TRAITE AVEC SUITE")] TRAITE_AVEC_SUITE = 67,
        [Description("TRAITE SANS SUITE"), XmlEnum("TRAITE SANS SUITE")] TRAITE_SANS_SUITE = 68,
        [Description("Valide"), XmlEnum("Valide")] Valide = 69,
        /// <summary>States of the signature book (042 Suivi/SuiviTeleactes); nothing in 048 sets them.</summary>
        [Description("Dossier valide 1 prt envoye"), XmlEnum("Dossier valide 1 prt envoye")] DossierValide1prtEnvoye = 70,
        [Description("Aeu acceptee"), XmlEnum("Aeu acceptee")] Aeu_acceptee = 71,
        [Description("Valider pop"), XmlEnum("Valider pop")] ValiderPop = 72,
        [Description("Valider pour envoyer pop"), XmlEnum("Valider pour envoyer pop")] ValiderPourEnvoyerPop = 73,
        [Description("Paquet envoyer pop 900"), XmlEnum("Paquet envoyer pop 900")] PaquetEnvoyerPop900 = 74,
        /// <summary>State of a filing built by 048 CyteTrateDepotExporter; no list of 042 shows it.</summary>
        [Description("Fonctionnel sans defaut"), XmlEnum("Fonctionnel sans defaut")] Fonctionnel_SansDefaut = 75
    }
}
