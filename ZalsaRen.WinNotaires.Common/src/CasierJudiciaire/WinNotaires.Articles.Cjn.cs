using System.ComponentModel;
using ZalsaRen.Common.Suivi;
using System.Xml.Serialization;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Common.CasierJudiciaire
{
    /// <summary>
	/// Etat permettant de renseigner l'état des demandes d'extrait de casier judiciaire.
	/// </summary>
    [System.Serializable]
	public enum EtatCasierJudiciaire
	{
		/// <summary>
        /// État indiquant qu'une demande d'extrait de casier judiciaire se trouve en cours de préparation.
		/// </summary>
		[Groupe("Général")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [Description("En cours de préparation")]
        [XmlEnum("En cours de préparation")]
        [IconIndex(28)]
        EnCoursDePreparation = 1,

		/// <summary>
		/// État indiquant qu'une demande d'extrait de casier judiciaire a été validée avant envoi.
		/// </summary>
		[Groupe("Valide")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [Description("Valide")]
        [XmlEnum("Valide")]
        [IconIndex(62)]
        EnCoursValide = 20,

		/// <summary>
		/// État indiquant qu'une demande d'extrait de casier judiciaire est prête à être envoyée.
		/// </summary>
		[Groupe("Valide")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [Description("Prêt pour l'envoi")]
        [XmlEnum("Prêt pour l'envoi")]
        [IconIndex(62)]
        EnCoursPretAEnvoyer = 30,

		/// <summary>
		/// État indiquant qu'une demande d'extrait de casier judiciaire a été envoyée.
		/// </summary>
		[Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Demande envoyée – En cours de traitement")]
        [XmlEnum("En cours de traitement")]
        [IconIndex(60)]
        EnvoyeeEnCoursDeTraitement = 40,

		/// <summary>
		/// État indiquant que le fichier d'erreur PLANETE TC a été reçu.
		/// </summary>
		[Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("En erreur REJET PLANETE")]
        [XmlEnum("En erreur REJET PLANETE")]
        [IconIndex(61)]
        ReponseErreurPlanete = 50,

		/// <summary>
		/// État indiquant que le fichier d'erreur TE-CJN a été reçu.
		/// </summary>
		[Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("En erreur CJN")]
        [XmlEnum("En erreur CJN")]
        [IconIndex(61)]
        ReponseErreurCJN = 60,

		/// <summary>
		/// État indiquant que l'extrait de casier judiciaire a été refusé.
		/// </summary>
		[Groupe("Réponse reçue")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Rejetée (Rejet fonctionnel)")]
        [XmlEnum("Rejetée (Rejet fonctionnel)")]
        [IconIndex(61)]
        ReponseRejetée = 90,

		/// <summary>
		/// État indiquant que l'extrait de casier judiciaire a été refusé.
		/// </summary>
		[Groupe("Réponse reçue")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Rejetée (Rejet technique)")]
        [XmlEnum("Rejetée (Rejet technique)")]
        [IconIndex(61)]
        ReponseRejetéeTechnique = 95,

		/// <summary>
		/// État indiquant que l'extrait de casier judiciaire a été accepté.
		/// </summary>
		[Groupe("Réponse reçue")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Présence de condamnation")]
        [XmlEnum("Présence de condamnation")]
        [IconIndex(61)]
        ReponseRecueCondamnation = 100,

		/// <summary>
		/// État indiquant que l'extrait de casier judiciaire a été accepté.
		/// </summary>
		[Groupe("Réponse reçue")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Absence de condamnation")]
        [XmlEnum("Absence de condamnation")]
        [IconIndex(62)]
        ReponseRecueAbsenceCondamnation = 110,

		/// <summary>
		/// État indiquant qu'une demande d'extrait CJ est expirée.
		/// </summary>
		[Groupe("Demande expirée")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Demande expirée")]
        [XmlEnum("Demande expirée")]
        [IconIndex(63)]
        DemandeExpiree = 140,

		/// <summary>
		/// État indiquant qu'une demande d'extrait CJ a été cloturée et expirée.
		/// </summary>
		[Groupe("Demande clôturée")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Demande cloturée et demande expirée")]
        [XmlEnum("Demande cloturée et demande expirée")]
        [IconIndex(62)]
        DemandeClotureeExpiree = 145,

		/// <summary>
		/// État indiquant qu'un extrait de casier judiciaire cloturé a été refusé.
		/// </summary>
		[Groupe("Demande clôturée")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Demande cloturée - Rejetée (Rejet fonctionnel)")]
        [XmlEnum("Demande cloturée - Rejetée (Rejet fonctionnel)")]
        [IconIndex(62)]
        DemandeClotureeRejetée = 150,

		/// <summary>
		/// État indiquant qu'un extrait de casier judiciaire cloturé a été refusé.
		/// </summary>
		[Groupe("Demande clôturée")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Demande cloturée - Rejetée (Rejet technique)")]
        [XmlEnum("Demande cloturée - Rejetée (Rejet technique)")]
        [IconIndex(62)]
        DemandeClotureeRejetéeTechnique = 155,

		/// <summary>
		/// État indiquant qu'un extrait de casier judiciaire cloturé a été acceptée.
		/// </summary>
		[Groupe("Demande clôturée")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Demande cloturée - Présence de condamnation")]
        [XmlEnum("Demande cloturée - Présence de condamnation")]
        [IconIndex(62)]
        DemandeClotureeRecueCondamnation = 160,

		/// <summary>
		/// État indiquant qu'un extrait de casier judiciaire cloturé a été acceptée.
		/// </summary>
		
		[Groupe("Demande clôturée")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Demande cloturée - Absence de condamnation")]
        [XmlEnum("Demande cloturée - Absence de condamnation")]
        [IconIndex(62)]
        DemandeClotureeRecueAbsenceCondamnation = 170,

		/// <summary>
		/// État indiquant qu'une demande d'extrait CJ a été purgée.
		/// </summary>
		[Groupe("Demande purgée")]
        [ColonneSuivi(ColonneSuiviType.DateHeure1)]
        [Description("Demande purgée")]
        [XmlEnum("Demande purgée")]
        [IconIndex(62)]
        DemandeSupprimee = 180,

		/// <summary>Values the code of part 043 tests or sets; no code of their own in the files exchanged.</summary>
		EnvoyeGreffeOuPARedressement = 181,
		/// <summary>States of the tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel), grouped as it shows them.</summary>
		[Groupe("En attente d'édition"), Description("En attente d'édition"), XmlEnum("En attente d'édition"), IconIndex(28)] EnAttenteEdition = 190,
		[Groupe("A envoyer"), Description("A envoyer"), XmlEnum("A envoyer"), IconIndex(28)] AEnvoyer = 191,
		[Groupe("A envoyer"), Description("Retiré"), XmlEnum("Retiré"), IconIndex(63)] Retire = 192,
		[Groupe("A envoyer"), Description("En attente d'ouverture"), XmlEnum("En attente d'ouverture"), IconIndex(28)] EnAttenteOuverture = 193,
		[Groupe("A envoyer"), Description("En erreur d'édition"), XmlEnum("En erreur d'édition"), IconIndex(61)] EnErreurEdition = 194,
		[Groupe("A envoyer"), Description("Préradié"), XmlEnum("Préradié"), IconIndex(28)] Preradie = 195,
		[Groupe("Envoyé"), Description("En attente d'envoi"), XmlEnum("En attente d'envoi"), IconIndex(28)] EnAttenteEnvoi = 196,
		[Groupe("Envoyé"), Description("En attente d'extrait"), XmlEnum("En attente d'extrait"), IconIndex(28)] EnAttenteExtrait = 197,
		[Groupe("Envoyé"), Description("En erreur d'envoi"), XmlEnum("En erreur d'envoi"), IconIndex(61)] EnErreurEnvoi = 198,
		[Groupe("Traité"), Description("Traité"), XmlEnum("Traité"), IconIndex(62)] Traite = 199,
		[Groupe("Instancé"), Description("En erreur de traitement"), XmlEnum("En erreur de traitement"), IconIndex(61)] EnErreurTraitement = 200,
		[Groupe("Instancé"), Description("Traitement en erreur (code 02)"), XmlEnum("Traitement en erreur (code 02)"), IconIndex(61)] TraitementEnErreurCode02 = 201,
		[Groupe("Instancé"), Description("Non reçu – retour en attente"), XmlEnum("Non reçu – retour en attente"), IconIndex(63)] NonRecuRetourEnAttente = 202,
		[Groupe("Instancé"), Description("A classer sans suite"), XmlEnum("A classer sans suite"), IconIndex(63)] AClasserSansSuite = 203,
		[Groupe("Instancé"), Description("Classé sans suite"), XmlEnum("Classé sans suite"), IconIndex(63)] ClasseSansSuite = 204,
		[Groupe("Annulé"), Description("Annulée"), XmlEnum("Annulée"), IconIndex(63)] Annulee = 205,
		/// <summary>States of the signature book (042 Suivi/SuiviTeleactes); nothing in 048 sets them.</summary>
		[Groupe("A envoyer"), Description("Demandee necessite signature"), XmlEnum("Demandee necessite signature"), IconIndex(28)] DemandeeNecessiteSignature = 206,
		[Groupe("A envoyer"), Description("Demande avec signature"), XmlEnum("Demande avec signature"), IconIndex(28)] DemandeAvecSignature = 207
	} // Enumeration EtatCasierJudiciaire
}
