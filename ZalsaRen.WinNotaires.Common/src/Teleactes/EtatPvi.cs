/*
 * Declares the states of a PVI declaration as an enum numbered 1 to 34 with no gap. Most members
 * carry a group label, a French Description, an XmlEnum text and an icon index, while the last
 * thirteen keep only Description and XmlEnum. Several members repeat names and XML texts from
 * EtatDepot's transfer states but at different numbers. For example, VirementDemande is 3 here and
 * 2 there, so casting the EtatDepot value by number gives PVIValidee. Their shared XmlEnum text
 * "En attente..." maps to VirementDemande in both.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Suivi;
using ZalsaRen.Common.Validation;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    /// <summary>
    /// No member is 0, so default(EtatPvi) names no state, and XmlSerializer throws rather than
    /// write it.
    /// </summary>
    [Serializable]
    public enum EtatPvi
    {
        /// <summary>
        /// EnCoursDePreparation is the only member of this enum with a ColonneSuivi attribute.
        /// </summary>
        [Groupe("Général")]
        [ColonneSuivi(ColonneSuiviType.TypeActe)]
        [Description("En cours de préparation")]
        [XmlEnum("En cours de préparation")]
        [IconIndex(28)]             
        EnCoursDePreparation = 1,
                           
        /// <summary>
        /// PVIValidee sits before the transfer states, which puts each Virement member one value
        /// above its EtatDepot namesake.
        /// </summary>
        [Groupe("Validation")]
        [Description("PVI validée")]
        [XmlEnum("PVI validée")]
        [IconIndex(62)]
        PVIValidee = 2,

        [Groupe("Virement")]
        [Description("Virement demandé")]
        [XmlEnum("En attente...")]
        [IconIndex(60)]
        VirementDemande = 3,

        [Groupe("Virement")]
        [Description("Réception d'un Avis d'Opéré \"En attente\"")]
        [XmlEnum("Reçus avis 'en attente'")]
        [IconIndex(28)]
        PreuveDeVirementAttenteRecue = 4,

        [Groupe("Virement")]
        [Description("Réception d'un Avis d'Opéré \"Base Alerte\"")]
        [XmlEnum("Reçus avis 'base alerte'")]
        [IconIndex(63)]
        PreuveDeVirementBaseAlerteRecue = 5, 

        [Groupe("Virement")]
        [Description("Réception d'un avis d'opéré négatif")]
        [XmlEnum("Reçus avis 'négatif")]
        [IconIndex(61)]
        ReceptionAvisOpererNegatif = 6,

        [Groupe("Virement")]
        [Description("Réception d'un Avis \"En erreur\"")]
        [XmlEnum("Reçus avis 'en erreur'")]
        [IconIndex(61)]
        PreuveDeVirementErreurRecue = 7,

        [Groupe("Virement")]
        [Description("Preuve de virement reçue")]
        [XmlEnum("Preuve de virement reçue")]
        [IconIndex(62)]
        PreuveDeViremenRecue = 8,

        /// <summary>
        /// This is the only member with a ConditionalDescription, holding "Déclaration exonérée"
        /// beside the usual Description. Its XML text follows the Description ("signée"), while the
        /// member name says Envoyee, so code keyed on the name and code keyed on the XML text must
        /// each use their own form.
        /// </summary>
        [Groupe("Signature")]
        [ConditionalDescription("Déclaration exonérée")]
        [Description("Déclaration prête à être signée")]
        [XmlEnum("Déclaration prête à être signée")]
        [IconIndex(62)]
        PreteAEtreEnvoyee = 9,

        [Groupe("Signature")]
        [Description("PVI signée")]
        [XmlEnum("PVI signée")]
        [IconIndex(62)]
        PVISignee = 10,

        [Groupe("Envoyé")]
        [Description("PVI envoyée")]
        [XmlEnum("PVI envoyée")]
        [IconIndex(62)]
        PVIEnvoyee = 11,
        /// <summary>States of the tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel), grouped as it shows them.</summary>
        [Groupe("Reçue"), Description("En attente d'envoi"), XmlEnum("En attente d'envoi"), IconIndex(28)] EnAttenteEenvoi = 12,
        /// <summary>
        /// The Sans action group covers values 13 to 18. EnAttenteEenvoi above is alone in Reçue,
        /// Desactive alone in Classée, and Terminée holds values 20 and 21.
        /// </summary>
        [Groupe("Sans action"), Description("Attendre la mise à disposition"), XmlEnum("Attendre la mise à disposition"), IconIndex(28)] AttendreMiseADisposition = 13,
        [Groupe("Sans action"), Description("Mise à disposition"), XmlEnum("Mise à disposition"), IconIndex(62)] MisADisposition = 14,
        [Groupe("Sans action"), Description("Reçue pour envoi"), XmlEnum("Reçue pour envoi"), IconIndex(28)] RecuPourEnvoi = 15,
        [Groupe("Sans action"), Description("Réponse de complétude envoyée"), XmlEnum("Réponse de complétude envoyée"), IconIndex(60)] ReponseCompletudeEnvoyee = 16,
        [Groupe("Sans action"), Description("Réponse de concordance envoyée"), XmlEnum("Réponse de concordance envoyée"), IconIndex(60)] ReponseConcordanceEnvoyee = 17,
        [Groupe("Sans action"), Description("Réponse de remise non fondée envoyée"), XmlEnum("Réponse de remise non fondée envoyée"), IconIndex(60)] ReponseRemiseNonFondeEnvoyee = 18,
        [Groupe("Classée"), Description("Désactivée"), XmlEnum("Désactivée"), IconIndex(63)] Desactive = 19,
        [Groupe("Terminée"), Description("Réponse reçue, transformée en dépôt"), XmlEnum("Réponse reçue, transformée en dépôt"), IconIndex(62)] ReponseRecueTransformeEnDepot = 20,
        [Groupe("Terminée"), Description("Réponse de complétude reçue"), XmlEnum("Réponse de complétude reçue"), IconIndex(62)] ReponseCompletudeRecue = 21,
        /// <summary>States that 048's filings code (Depots, Inscriptions, Radiations, Retour) sets or tests.</summary>
        [Description("Attente signature"), XmlEnum("Attente signature")] AttenteSignature = 22,
        /// <summary>
        /// From AttenteSignature to SigneNonEnvoye, members have no Groupe or IconIndex, and the
        /// Description and XmlEnum hold the same text without accents.
        /// </summary>
        [Description("En attente"), XmlEnum("En attente")] EnAttente = 23,
        [Description("En cours"), XmlEnum("En cours")] EnCours = 24,
        [Description("En cours de publication PVI"), XmlEnum("En cours de publication PVI")] EnCoursDePublicationPVI = 25,
        [Description("En erreur"), XmlEnum("En erreur")] EnErreur = 26,
        [Description("Erreur au depot D envoi"), XmlEnum("Erreur au depot D envoi")] ErreurAuDepotDEnvoi = 27,
        [Description("Erreur lors de L envoi"), XmlEnum("Erreur lors de L envoi")] ErreurLorsDeLEnvoi = 28,
        [Description("OT non disponible"), XmlEnum("OT non disponible")] OTNonDisponible = 29,
        /// <summary>
        /// Prepare is 30 here but 60 in EtatDepot, with the same XML text "Prepare". Between the
        /// two enums, only the text carries across; the number does not.
        /// </summary>
        [Description("Prepare"), XmlEnum("Prepare")] Prepare = 30,
        [Description("Refuse"), XmlEnum("Refuse")] Refuse = 31,
        [Description("Signe non envoye"), XmlEnum("Signe non envoye")] SigneNonEnvoye = 32,
        /// <summary>States 048's PlusValuesImmo tests (a declaration filed, a transfer running); nothing in the code sets them.</summary>
        [Description("Déposée"), XmlEnum("Déposée")] Depose = 33,
        /// <summary>
        /// Like the members above, Depose and VirEnCours have no Groupe or IconIndex, but their
        /// texts keep accents ("Déposée"), which XmlSerializer compares exactly.
        /// </summary>
        [Description("Virement en cours"), XmlEnum("Virement en cours")] VirEnCours = 34
    }
}
