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
        [Groupe("Général")]
        [ColonneSuivi(ColonneSuiviType.TypeActe)]
        [Description("En cours de préparation")]
        [XmlEnum("En cours de préparation")]
        [IconIndex(28)] EnCoursDePreparation = 1,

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

        [Groupe("Signature")]
        [ColonneSuivi(ColonneSuiviType.DateSignature)]
        [Description("Dossier signé")]
        [XmlEnum("Dossier signé")]
        [IconIndex(62)] FluxCompletSigne = 9,

        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.DateEnvoi)]
        [Description("Fiche envoyée – En cours de traitement")]
        [XmlEnum("En cours de traitement")]
        [IconIndex(60)] EnvoyeeEnCoursDeTraitement = 10,

        [Groupe("Envoyé")]
        [Description("Fiche envoyée – Prise en compte par FIDJI")]
        [XmlEnum("Prise en compte par FIDJI")]
        [IconIndex(28)] EnvoyeePriseEnCompteParFIDJI = 11,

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

        [Groupe("Publié")]
        [Description("Fiche en cours de renouvellement")]
        [XmlEnum("Fiche en cours de renouvellement")]
        [IconIndex(28)] EnCoursDeRenouvellement = 16,

        [Groupe("Publié")]
        [ColonneSuivi(ColonneSuiviType.DatePublication)]
        [Description("Fiche renouvelée")]
        [XmlEnum("Fiche renouvelée")]
        [IconIndex(28)] Renouvelee = 17,

        [Groupe("Envoyé")]
        [Description("Fiche envoyée – rejetée")]
        [XmlEnum("En instance de rejet")]
        [IconIndex(1)] EnvoyeRejete = 18,

        [Groupe("Envoyé")]
        [Description("Rejet Technique par Planète - Dépôt non transmis à la CH")]
        [XmlEnum("Rejet Technique par Planète")]
        [IconIndex(82)] RefusIntegration = 19,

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
    }
}
