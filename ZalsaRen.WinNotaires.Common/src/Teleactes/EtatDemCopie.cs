namespace ZalsaRen.WinNotaires.Common.Teleactes {
	using System;
	using System.ComponentModel;
    using ZalsaRen.Common.Suivi;
    using ZalsaRen.Common;
	using System.Xml.Serialization;

	#region enum EtatDemCopie
	/// <summary>
	/// C'est l'état de la demande du bordereau de la demande de copie
	/// </summary>
    [Serializable]
    public enum EtatDemCopie
    {
        /// <summary>
		/// Le bordereau est en préparation chez le notaire
		/// </summary>
		[Groupe("Général")]
		[ColonneSuivi(ColonneSuiviType.Etat)]
        [Description("En cours de préparation")]
        [XmlEnum(Name = "En cours de préparation")]
        [IconIndex(28)]
		EnCoursDePreparation = 1,
		/// <summary>
		/// Le virement est envoyé
		/// </summary>
		[Groupe("Virement")]
		[ColonneSuivi(ColonneSuiviType.ValeurVirement)]
        [Description("Virement demandé")]
        [XmlEnum(Name = "En attente...")]
		[IconIndex(60)]
		VirementDemande = 2,
		/// <summary>
		/// Le virement est effectué
		/// </summary>
		[Groupe("Virement")]
		[ColonneSuivi(ColonneSuiviType.ValeurVirement)]
        [Description("Réception d'un Avis d'Opéré \"En attente\"")]
        [XmlEnum(Name = "Reçus avis 'en attente'")]
        [IconIndex(28)]
		PreuveDeVirementAttenteRecue = 3,
		/// <summary>
		/// Le virement est mis en erreur
		/// </summary>
		[Groupe("Virement")]
		[ColonneSuivi(ColonneSuiviType.ValeurVirement)]
        [Description("Réception d'un avis d'opéré négatif")]
        [XmlEnum(Name = "Reçus avis 'négatif'")]
        [IconIndex(61)]
		ReceptionAvisOpererNegatif = 4,
		/// <summary>
		/// Le virement arrive mais n'est pas encore sur FIDJI
		/// </summary>
		[Groupe("Virement")]
		[ColonneSuivi(ColonneSuiviType.EtatDemandeCopie)]
        [Description("Preuve de virement reçue")]
        [XmlEnum(Name = "Preuve de virement reçue")]
        [IconIndex(62)]
		PreuveDeViremenRecue = 5,
		/// <summary>
		/// La demande est envoyé et le virement est effectué (donc pret pour FIDDJI)
		/// </summary>
		[Groupe("Signature")]
		[ColonneSuivi(ColonneSuiviType.Signature)]
        [Description("Demande de copie signée")]
        [XmlEnum(Name = "Demande de copie signée")]
        [IconIndex(62)]
		DemandeSignee = 6,
		/// <summary>
		/// C est l'état final du bordero recu par FIDJI mais pas encore répondu
		/// </summary>
		[Groupe("Envoyée")]
		[ColonneSuivi(ColonneSuiviType.Envoi)]
        [Description("Demande de copie envoyée – En cours de traitement")]
        [XmlEnum(Name = "En cours de traitement")]
        [IconIndex(60)]
		EnvoyeeEnCoursDeTraitement = 7,
		/// <summary>
		/// Le FIDDJI envoie un accusé reception de la demande de copie
		/// </summary>
		[Groupe("Envoyée")]
        [Description("Demande de copie envoyée – Prise en compte par FIDJI")]
        [XmlEnum(Name = "Prise en compte par FIDJI")]
        [IconIndex(28)]
		EnvoyeePriseEnCompteParFIDJI = 8,
		/// <summary>
		/// Le bordereau à été réjété pour  une raison quelquonque par le FIDDJI
		/// </summary>
		[Groupe("Envoyée")]
		[Description("Demande de copie envoyée – refusée")]
        [XmlEnum(Name = "Refusée")]
        [IconIndex(61)]
		EnvoyeeRefusee = 9,

		/// <summary>
		/// le FIDDJI envoie la reponse à la demande de copie
		/// </summary>
		[Groupe("Réponse reçue")]
		[Description("Réponse reçue – En cours de validation")]
        [XmlEnum(Name = "En cours de validitée")]
        [IconIndex(28)]
		ReponseCHRecueEnCoursDeValidation = 10,

		/// <summary>
		/// C'est l'état de la demande de copie complètement accpetée
		/// </summary>
		[Groupe("Réponse reçue")]
		[Description("Demande de copie acceptée avec document")]
        [XmlEnum(Name = "Acceptée avec document")]
        [IconIndex(62)]
		Integree = 11,

        /// <summary>
        /// Added after Integree with value 12 but belongs to the Virement group, so numeric order
        /// is not stage order.
        /// </summary>
        [Groupe("Virement")]
		[ColonneSuivi(ColonneSuiviType.ValeurVirement)]
        [Description("Réception d'un Avis d'Opéré \"Base Alerte\"")]
        [XmlEnum(Name = "Reçus avis 'base alerte'")]
		[IconIndex(63)]
        PreuveDeVirementBaseAlerteRecue = 12,

        /// <summary>
        /// Error notice distinct from ReceptionAvisOpererNegatif (4); both use icon 61.
        /// </summary>
        [Groupe("Virement")]
		[ColonneSuivi(ColonneSuiviType.ValeurVirement)]
        [Description("Réception d'un Avis \"En erreur\"")]
        [XmlEnum(Name = "Reçus avis 'en erreur'")]
		[IconIndex(61)]
        PreuveDeVirementErreurRecue = 13,

        /// <summary>
        /// FIDJI a accepté la demande de copie mais n'a pas trouvé de document
        /// </summary>
		[Groupe("Réponse reçue")]
		[Description("Demande de copie acceptée sans document trouvé")]
        [XmlEnum(Name = "Acceptée sans document trouvé")]
        [IconIndex(61)]
		IntegreeSansPDFTrouve = 17,

        /// <summary>
        /// la reception d'un pdf du FIDGI a echouee
        /// FIDGI a accepté la demande de copie, le document a été trouvé, mais pas envoyé
        /// FIDGI a accepté la demande de copie, le document a été trouvé, mais il n'a pas pu le retrouver
        /// </summary>
		[Groupe("Réponse reçue")]
		[Description("Demande de copie acceptée avec document non envoyé")]
        [XmlEnum(Name = "Acceptée avec document non envoyé")]
		[IconIndex(63)]
        IntegreeSansPDFEnvoye = 18,

        /// <summary>
        /// Demande de copie – visée
        /// </summary>
		[Groupe("Réponse reçue")]
		[Description("Demande de copie acceptée avec document")]
        [XmlEnum(Name = "Visé")]
        [IconIndex(28)]
        Visee = 24,
        /// <summary>States of the signature book (042 Suivi/SuiviTeleactes); nothing in 048 sets them.</summary>
        [Groupe("Signature"), Description("Dem copie validee"), XmlEnum("Dem copie validee"), IconIndex(28)] DemCopie_Validee = 25,
        [Groupe("Signature"), Description("Dem copie pret A envoyer"), XmlEnum("Dem copie pret A envoyer"), IconIndex(62)] DemCopie_PretAEnvoyer = 26,
    }
    #endregion
}
