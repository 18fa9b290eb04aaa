/*
 * Defines the mortgage registration statuses as an enum whose members carry metadata attributes: a
 * group label, an optional tracking column, a display label, the XML text and an icon index.
 * XmlSerializer writes and reads a member by its XmlEnum text, not by its name or Description, so
 * those texts are the XML form of each status. Values run from 1 to 89 with no gap. Values 1 to 24
 * are the workflow statuses, each with an icon and all but one with a group. Values 25 to 42 add
 * filter-tree states with a group and an icon but no tracking column. Values 43 to 89 carry only a
 * Description and an identical XmlEnum text.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Suivi;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    /// <summary>
    /// Status of a mortgage registration. It mirrors EtatDepot for values 1 to 7 and 18 to 24, with
    /// the same names and XmlEnum texts, but values 8 to 17 differ, so an EtatDepot value must
    /// never be cast to this type by number.
    /// </summary>
    [Serializable]
    public enum EtatInscription
    {
        /// <summary>
        /// This is the only member whose tracking column is TypeActe rather than a date.
        /// </summary>
        [Groupe("Général")]
        [ColonneSuivi(ColonneSuiviType.TypeActe)]
        [Description("En cours de préparation")]
        [XmlEnum("En cours de préparation")]
        [IconIndex(28)] EnCoursDePreparation = 1,

        /// <summary>
        /// The XML text keeps its three dots. "En attente" without dots is a separate status (56),
        /// so trimming or normalising either text would make the two collide.
        /// </summary>
        [Groupe("Virement")]
        [ColonneSuivi(ColonneSuiviType.DateReferenceAvecTime)]
        [Description("Virement demandé")]
        [XmlEnum("En attente...")]
        [IconIndex(60)] VirementDemande = 2,

        /// <summary>
        /// Values 2 to 6 all name DateReferenceAvecTime, so every transfer-notice status shares one
        /// date-and-time tracking column.
        /// </summary>
        [Groupe("Virement")]
        [ColonneSuivi(ColonneSuiviType.DateReferenceAvecTime)]
        [Description("Réception d'un Avis d'Opéré \"En attente\"")]
        [XmlEnum("Reçus avis 'en attente'")]
        [IconIndex(28)] PreuveDeVirementAttenteRecue = 3,

        [Groupe("Virement")]
        [ColonneSuivi(ColonneSuiviType.DateReferenceAvecTime)]
        [Description("Réception d'un Avis d'Opéré \"Base Alerte\"")]
        [XmlEnum("Reçus avis 'base alerte'")]
        [IconIndex(63)] PreuveDeVirementBaseAlerteRecue = 4,

        /// <summary>
        /// The XmlEnum text closes its quote after "négatif", as in EtatDepot. EtatPvi's text for
        /// the same status lacks the closing quote, so the XML value of this status cannot be
        /// copied between those lists.
        /// </summary>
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
        /// This is the only member here that names DateReception.
        /// </summary>
        [Groupe("Virement")]
        [ColonneSuivi(ColonneSuiviType.DateReception)]
        [Description("Preuve de virement reçue")]
        [XmlEnum("Preuve de virement reçue")]
        [IconIndex(62)] PreuveDeViremenRecue = 7,

        /// <summary>
        /// BaliseInscriptionSignee has no ColonneSuivi; only FluxCompletSigne records
        /// DateSignature.
        /// </summary>
        [Groupe("Signature")]
        [Description("Bordereau signé")]
        [XmlEnum("Bordereau signé")]
        [IconIndex(62)] BaliseInscriptionSignee = 8,

        /// <summary>
        /// Value 9 here is the signed dossier. In EtatDepot, 9 is a different signature step and
        /// its DateSignature status is 10, so the numbers cannot be carried across.
        /// </summary>
        [Groupe("Signature")]
        [ColonneSuivi(ColonneSuiviType.DateSignature)]
        [Description("Dossier signé")]
        [XmlEnum("Dossier signé")]
        [IconIndex(62)] FluxCompletSigne = 9,

        /// <summary>
        /// This is the only member that names DateEnvoi. The statuses after it in the Envoyé group
        /// fill no tracking column.
        /// </summary>
        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Fiche envoyée – En cours de traitement")]
        [XmlEnum("En cours de traitement")]
        [IconIndex(60)] EnvoyeeEnCoursDeTraitement = 10,

        /// <summary>
        /// The XML text starts "Prise", whereas EtatDepot's status at 12 uses "Pris", so the two
        /// XML values differ by one letter.
        /// </summary>
        [Groupe("Envoyé")]
        [Description("Fiche envoyée – Prise en compte par FIDJI")]
        [XmlEnum("Prise en compte par FIDJI")]
        [IconIndex(28)] EnvoyeePriseEnCompteParFIDJI = 11,

        /// <summary>
        /// The XmlEnum text "Refusée" matches EtatDepot.EnvoyeRefuse, but the name and number
        /// differ (12 here, 14 there).
        /// </summary>
        [Groupe("Envoyé")]
        [Description("Fiche envoyée – refusée")]
        [XmlEnum("Refusée")]
        [IconIndex(63)] EnvoyeeRefusee = 12,

        /// <summary>
        /// This is the only status with no Groupe attribute, and its XmlEnum text is longer than
        /// its Description.
        /// </summary>
        [Description("Réponse reçue – En cours de validation")]
        [XmlEnum("Réponse CH reçue – En cours de validation")]
        [IconIndex(28)] ReponseCHRecueEnCoursDeValidation = 13,

        /// <summary>
        /// Integree names no tracking column, unlike EtatDepot.Integre. Only Renouvelee, Cloturee
        /// and Visee name DatePublication here.
        /// </summary>
        [Groupe("Publié")]
        [Description("Fiche publiée - Mention intégrée")]
        [XmlEnum("Mention intégrée")]
        [IconIndex(62)] Integree = 14,

        /// <summary>
        /// Unlike EtatDepot.Expire, Expiree and the renewal statuses do carry a group here.
        /// </summary>
        [Groupe("Envoyé")]
        [Description("Date de validité expirée")]
        [XmlEnum("Date de validité expirée")]
        [IconIndex(63)] Expiree = 15,

        /// <summary>
        /// The renewal in progress has no tracking column; only the finished renewal below names
        /// DatePublication.
        /// </summary>
        [Groupe("Publié")]
        [Description("Fiche en cours de renouvellement")]
        [XmlEnum("Fiche en cours de renouvellement")]
        [IconIndex(28)] EnCoursDeRenouvellement = 16,

        /// <summary>
        /// Here Description and XmlEnum have the same spelling.
        /// </summary>
        [Groupe("Publié")]
        [ColonneSuivi(ColonneSuiviType.DatePublication)]
        [Description("Fiche renouvelée")]
        [XmlEnum("Fiche renouvelée")]
        [IconIndex(28)] Renouvelee = 17,

        /// <summary>
        /// EnvoyeRejete is 18 here but 13 in EtatDepot, with the same XmlEnum text, so mapping
        /// between the lists must go by name or text, not by number.
        /// </summary>
        [Groupe("Envoyé")]
        [Description("Fiche envoyée – rejetée")]
        [XmlEnum("En instance de rejet")]
        [IconIndex(1)] EnvoyeRejete = 18,

        /// <summary>
        /// Name, number 19 and XmlEnum text all match EtatDepot.RefusIntegration.
        /// </summary>
        [Groupe("Envoyé")]
        [Description("Rejet Technique par Planète - Dépôt non transmis à la CH")]
        [XmlEnum("Rejet Technique par Planète")]
        [IconIndex(82)] RefusIntegration = 19,

        /// <summary>
        /// Partial and pending rejections (18, 20) sit in Envoyé, while the rejection mentions (21,
        /// 23) form the Rejeté group.
        /// </summary>
        [Groupe("Envoyé")]
        [Description("Fiche envoyée – rejet partiel")]
        [XmlEnum("Rejet partiel")]
        [IconIndex(1)] EnvoyeRejetePartiel = 20,

        [Groupe("Rejeté")]
        [Description("Fiche envoyée – mention de rejet total")]
        [XmlEnum("Mention de rejet total")]
        [IconIndex(1)] MentionRejetTotal = 21,

        /// <summary>
        /// The XmlEnum stays "Clôturé" while the label reads "Fiche acceptée", so renaming the
        /// label leaves XML unaffected.
        /// </summary>
        [Groupe("Publié")]
        [ColonneSuivi(ColonneSuiviType.DatePublication)]
        [Description("Fiche acceptée")]
        [XmlEnum("Clôturé")]
        [IconIndex(58)] Cloturee = 22,

        [Groupe("Rejeté")]
        [Description("Fiche envoyée – mention de rejet partiel")]
        [XmlEnum("Mention de rejet partiel")]
        [IconIndex(1)] MentionRejetPartiel = 23,

        /// <summary>
        /// Visee shares the Integree Description; tell them apart by value or XmlEnum name.
        /// </summary>
        [Groupe("Publié")]
        [ColonneSuivi(ColonneSuiviType.DatePublication)]
        [Description("Fiche publiée - Mention intégrée")]
        [XmlEnum("Visé")]
        [IconIndex(28)] Visee = 24,
        /// <summary>States of the tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel), grouped as it shows them.</summary>
        [Groupe("A envoyer"), Description("A envoyer"), XmlEnum("A envoyer"), IconIndex(28)] AEnvoyer = 25,
        /// <summary>
        /// The group label is a plain string shared by the members 25 to 29, so grouping compares
        /// these texts exactly.
        /// </summary>
        [Groupe("A envoyer"), Description("Retiré"), XmlEnum("Retiré"), IconIndex(63)] Retire = 26,
        [Groupe("A envoyer"), Description("En attente d'ouverture"), XmlEnum("En attente d'ouverture"), IconIndex(28)] EnAttenteOuverture = 27,
        [Groupe("A envoyer"), Description("Préinscrit"), XmlEnum("Préinscrit"), IconIndex(28)] Preinscrit = 28,
        [Groupe("A envoyer"), Description("En attente d'envoi"), XmlEnum("En attente d'envoi"), IconIndex(28)] EnAttenteEnvoi = 29,
        [Groupe("Traitées"), Description("En attente d'extrait"), XmlEnum("En attente d'extrait"), IconIndex(28)] EnAttenteExtrait = 30,
        [Groupe("Traitées"), Description("Traité"), XmlEnum("Traité"), IconIndex(62)] Traite = 31,
        /// <summary>
        /// Annulee, at 37, sits in this En erreur group, while EtatDepot puts its Annulee under
        /// Classées.
        /// </summary>
        [Groupe("En erreur"), Description("En erreur d'envoi"), XmlEnum("En erreur d'envoi"), IconIndex(61)] EnErreurEnvoi = 32,
        [Groupe("En erreur"), Description("En erreur de traitement"), XmlEnum("En erreur de traitement"), IconIndex(61)] EnErreurTraitement = 33,
        [Groupe("En erreur"), Description("Traitement en erreur (code 02)"), XmlEnum("Traitement en erreur (code 02)"), IconIndex(61)] TraitementEnErreurCode02 = 34,
        [Groupe("En erreur"), Description("Non reçu – transmission manuelle"), XmlEnum("Non reçu – transmission manuelle"), IconIndex(63)] NonRecuTransmessionManuelle = 35,
        [Groupe("En erreur"), Description("Non reçu – retour en attente"), XmlEnum("Non reçu – retour en attente"), IconIndex(63)] NonRecuRetourEnAttente = 36,
        [Groupe("En erreur"), Description("Annulée"), XmlEnum("Annulée"), IconIndex(63)] Annulee = 37,
        [Groupe("Classées"), Description("A classer sans suite"), XmlEnum("A classer sans suite"), IconIndex(63)] AClasserSansSuite = 38,
        [Groupe("Classées"), Description("Classé sans suite"), XmlEnum("Classé sans suite"), IconIndex(63)] ClasseSansSuite = 39,
        /// <summary>
        /// Toutes en cours holds only values 40 to 42.
        /// </summary>
        [Groupe("Toutes en cours"), Description("Rétrocédé"), XmlEnum("Rétrocédé"), IconIndex(28)] Retrocede = 40,
        [Groupe("Toutes en cours"), Description("Base STEP"), XmlEnum("Base STEP"), IconIndex(28)] StepBase = 41,
        [Groupe("Toutes en cours"), Description("Base STEP – associé ambigu"), XmlEnum("Base STEP – associé ambigu"), IconIndex(63)] StepBaseAssocieAmbigu = 42,
        /// <summary>States that 048's filings code (Depots, Inscriptions, Radiations, Retour) sets or tests.</summary>
        [Description("AO prelevee"), XmlEnum("AO prelevee")] AOPrelevee = 43,
        /// <summary>
        /// From 43 on, no member has Groupe, IconIndex or ColonneSuivi, so any lookup of those
        /// attributes finds none. The AO names match EtatDepot but not their numbers: AOPrelevee is
        /// 43 here and 47 there.
        /// </summary>
        [Description("AO refusee"), XmlEnum("AO refusee")] AORefusee = 44,
        [Description("AO validee"), XmlEnum("AO validee")] AOValidee = 45,
        [Description("AO SI SIMR rej remettre pour creglt"), XmlEnum("AO SI SIMR rej remettre pour creglt")] AO_SI_SIMR_RejRemettrePourCreglt = 46,
        /// <summary>
        /// EtatDepot has AO_SI_SIP_SIPub between these two AO statuses; it has no counterpart here,
        /// so this member follows directly at 47.
        /// </summary>
        [Description("AO SI SIRJ rej au publ"), XmlEnum("AO SI SIRJ rej au publ")] AO_SI_SIRJ_RejAuPubl = 47,
        [Description("A saisir"), XmlEnum("A saisir")] ASaisir = 48,
        [Description("A signer"), XmlEnum("A signer")] ASigner = 49,
        [Description("Acceptation retour papier"), XmlEnum("Acceptation retour papier")] AcceptationRetourPapier = 50,
        [Description("Accepte non integre"), XmlEnum("Accepte non integre")] AccepteNonIntegre = 51,
        [Description("Attente manuel"), XmlEnum("Attente manuel")] AttenteManuel = 52,
        [Description("Attente rejet AP"), XmlEnum("Attente rejet AP")] AttenteRejetAP = 53,
        [Description("Attente spf"), XmlEnum("Attente spf")] AttenteSpf = 54,
        [Description("Attente virement"), XmlEnum("Attente virement")] AttenteVirement = 55,
        [Description("En attente"), XmlEnum("En attente")] EnAttente = 56,
        [Description("En cours"), XmlEnum("En cours")] EnCours = 57,
        [Description("En erreur"), XmlEnum("En erreur")] EnErreur = 58,
        /// <summary>
        /// "En preparation" has no accent and is a different XML text from "En cours de
        /// préparation" at value 1, so the two statuses do not stand in for each other.
        /// </summary>
        [Description("En preparation"), XmlEnum("En preparation")] EnPreparation = 59,
        [Description("Enregistre mfu"), XmlEnum("Enregistre mfu")] EnregistreMfu = 60,
        /// <summary>
        /// EnvoiBo is 61 here and 57 in EtatDepot.
        /// </summary>
        [Description("Envoi bo"), XmlEnum("Envoi bo")] EnvoiBo = 61,
        [Description("Envoye non receptionne"), XmlEnum("Envoye non receptionne")] EnvoyeNonReceptionne = 62,
        [Description("Integralement accepte"), XmlEnum("Integralement accepte")] IntegralementAccepte = 63,
        [Description("Non envoye"), XmlEnum("Non envoye")] NonEnvoye = 64,
        [Description("Non integre"), XmlEnum("Non integre")] NonIntegre = 65,
        [Description("OT non disponible"), XmlEnum("OT non disponible")] OTNonDisponible = 66,
        [Description("Point"), XmlEnum("Point")] Point = 67,
        [Description("Point not In400 max"), XmlEnum("Point not In400 max")] PointNotIn400Max = 68,
        [Description("Point present"), XmlEnum("Point present")] PointPresent = 69,
        [Description("Prepare"), XmlEnum("Prepare")] Prepare = 70,
        [Description("Present"), XmlEnum("Present")] Present = 71,
        [Description("Pret A envoyer"), XmlEnum("Pret A envoyer")] PretAEnvoyer = 72,
        [Description("Recu papier"), XmlEnum("Recu papier")] RecuPapier = 73,
        [Description("Rejet retour papier"), XmlEnum("Rejet retour papier")] RejetRetourPapier = 74,
        [Description("Remise supprimee"), XmlEnum("Remise supprimee")] RemiseSupprimee = 75,
        [Description("Remise validee"), XmlEnum("Remise validee")] RemiseValidee = 76,
        [Description("SG AR envoi AR"), XmlEnum("SG AR envoi AR")] SG_AR_EnvoiAR = 77,
        /// <summary>
        /// Signe is 78 here and 62 in EtatDepot, with the same XML text.
        /// </summary>
        [Description("Signe"), XmlEnum("Signe")] Signe = 78,
        [Description("Signe non envoye"), XmlEnum("Signe non envoye")] SigneNonEnvoye = 79,
        [Description("Supprime A nouveau"), XmlEnum("Supprime A nouveau")] SupprimeANouveau = 80,
        /// <summary>
        /// These upper-case texts differ in case and accent from "Traité" at 31, so they are
        /// separate XML values and separate statuses.
        /// </summary>
        [Description("TRAITE AVEC SUITE"), XmlEnum("TRAITE AVEC SUITE")] TRAITE_AVEC_SUITE = 81,
        [Description("TRAITE SANS SUITE"), XmlEnum("TRAITE SANS SUITE")] TRAITE_SANS_SUITE = 82,
        [Description("Valide invalide"), XmlEnum("Valide invalide")] ValideInvalide = 83,
        [Description("Valide valide"), XmlEnum("Valide valide")] ValideValide = 84,
        [Description("Valider physiquement"), XmlEnum("Valider physiquement")] ValiderPhysiquement = 85,
        [Description("Virement accepte"), XmlEnum("Virement accepte")] VirementAccepte = 86,
        /// <summary>States of the signature book (042 Suivi/SuiviTeleactes); nothing in 048 sets them.</summary>
        [Description("Dossier valide 1 prt"), XmlEnum("Dossier valide 1 prt")] Dossier_valide1prt = 87,
        /// <summary>
        /// Value 89 is the highest. A member added after it leaves every existing number unchanged,
        /// whereas one inserted earlier with explicit values must not reuse any number.
        /// </summary>
        [Description("Valider pour envoyer requete"), XmlEnum("Valider pour envoyer requete")] ValiderPourEnvoyerRequete = 88,
        [Description("Envoyer requete"), XmlEnum("Envoyer requete")] EnvoyerRequete = 89
    }
}
