namespace Ralbenex.Common.WinUI
{
	/// <summary>
	/// Liste des messages envoyés pas la DLL Ralbenex.Common.WindowsForms
	/// </summary>
	public struct Messages
	{
		/// <summary>
		/// Message sur l'absence d'utilisateurs dans la framework de sécurité
		/// </summary>
		public const string AucunUtilisateur = "Aucun utilisateur n'est disponible pour la sélection.";
		/// <summary>
		/// Message sur l'absence d'utilisateurs dans la framework de sécurité
		/// </summary>
		public const string AucunGroupe = "Aucun groupe n'est disponible pour la sélection.";
		/// <summary>
		/// Message sur l'absence d'utilisateurs dans la framework de sécurité
		/// </summary>
		public const string AucunSecurityItem = "Il n'y a pas de groupe ni d'utilisateur disponible pour la sélection.";
		
		/// <summary>
		/// Message d'invite pour la récupération automatique des licences
		/// </summary>
		public const string TitreMauvaiseLicence = "Licence non conforme";
		/// <summary>
		/// Message d'erreur quand la licence récupérée est mauvaise
		/// </summary>
		public const string MauvaiseLicenceRecupereeAutomatiquement = "La licence a été récupérée automatiquement mais elle est non conforme.";
		/// <summary>
		/// Message d'erreur quand la licence saisie est mauvaise
		/// </summary>
		public const string LicenceInvalideCourt = "Cette licence n'a pas été reconnue comme une licence valide. ";

		/// <summary>
		/// Message de demande d'authentification proxy
		/// </summary>
		public const string DemandeAuthentification = "Pour pouvoir récupérer automatiquement votre licence sur le serveur RALBENEX Informatique, il est nécessaire de se connecter à Internet. \n\nPour cela, votre serveur proxy demande une authentification. Si vous souhaitez récupérer votre licence automatiquement, merci de renseigner votre nom d'utilisateur et votre mot de passe ci-dessous.\nSinon, vous pouvez cliquer sur le bouton \"Annuler\".";
		/// <summary>
		/// Message d'invite pour le déroulement de la récupération automatique
		/// </summary>
		public const string RecuperationAutomatiqueEnCours = "Récupération automatique de la licence...";
		/// <summary>
		/// Message d'invite quand la récupération automatique n'a pas pu se lancer
		/// </summary>
		public const string RecuperationAutomatiqueImpossible = "La récupération automatique n'est pas possible à partir de ce poste.";
		/// <summary>
		/// Message d'invite quand la récupération automatique s'est bien passée
		/// </summary>
		public const string RecuperationAutomatiqueReussie = "Votre licence a été récupérée automatiquement sur le serveur de RALBENEX Informatique.\n\n\n";
		/// <summary>
		/// Message d'information suite à un enregistrement réussi de la licence
		/// </summary>
		public const string RecuperationManuelleReussie = "Votre licence a bien été enregistrée sur le serveur.\n\n\n";
		/// <summary>
		/// Informe l'utilisateur que l'application qu'il va utiliser
		/// </summary>
		public const string InviteUtilisationLogiciel = "Vous pouvez maintenant utiliser {0}. ";
		/// <summary>
		/// Ecrit quel login est utilisé pour l'authentification proxy
		/// </summary>
		public const string LogAuthentification = "Enregistrement du compte proxy avec le login : {0}.";
		/// <summary>
		/// Ecrit quel login est utilisé pour l'authentification proxy
		/// </summary>
		public const string LogEnregistrement = "Validation de la licence (ID = {0}) pour {1}.";

		/// <summary>
		/// Message d'erreur lorsque le code client n'as pas le bon format
		/// </summary>
		public const string TitreFormatCodeClientInvalide = "Code client non conforme";
		/// <summary>
		/// Titre du message d'erreur lors de l'enregistrement du droit
		/// </summary>
		public const string TitreErreurCodeDroit = "Erreur lors de l'enregistrement du droit";
		/// <summary>
		/// Message d'erreur lorsque l'on supprime des droits
		/// </summary>
		public const string TitreConfirmationSuppression = "Confirmation de suppression";
		/// <summary>
		/// Message de confirmation de suppression de 1 droit
		/// </summary>
		public const string ConfirmationSuppressionDroit = "Etes-vous sûr de vouloir supprimer le droit {0} ?";
		/// <summary>
		/// Message de confirmation de suppression de plusieurs droits
		/// </summary>
		public const string ConfirmationSuppressionDroits = "Etes-vous sûr de vouloir supprimer ces {0} droits ?";
		/// <summary>
		/// Message de confirmation de suppression de périmètre
		/// </summary>
		public const string ConfirmationSuppressionPerimetre = "Etes-vous sûr de vouloir supprimer le périmètre {0} ?";
		/// <summary>
		/// Message de confirmation suppression d'un utilisateur
		/// </summary>
		public const string ConfirmationSuprressionUtilisateur = "Etes-vous sûr de vouloir supprimer l'utilisateur {0} ?";
		/// <summary>
		/// Message de confirmation suppression d'un groupe
		/// </summary>
		public const string ConfirmationSuppressionGroupe = "Etes-vous sûr de vouloir supprimer le groupe {0} ?";
		/// <summary>
		/// Message de confirmation suppression multiple
		/// </summary>
		public const string ConfirmationSuppressionMultiple = "Etes-vous sûr de vouloir supprimer ces {0} objets ?";

		/// <summary>
		/// Message d'erreur lorsque vous essayez de supprimer un droit mais n'en avez pas les autorisations
		/// </summary>
		public const string AutorisationsInsuffisantes = "Vous ne disposez pas des autorisations nécessaires pour accéder à cette fonctionalité.\r\nLes droits permetttant l'accès sont :\r\n";
		/// <summary>
		/// Titre du message d'erreur lorsque vous essayez de supprimer un droit mais n'en avez pas les autorisations
		/// </summary>
		public const string TitreAutorisationsInsuffisantes = "Autorisations insuffisantes";
		/// <summary>
		/// Message d'erreur lorsque le format du code renseigné ne correspond pas à votre code client
		/// </summary>
		public const string FormatCodeClientInvalide = "Le format du code renseigné ne correspond pas à votre code client RALBENEX Informatique. Votre code client RALBENEX Informatique comporte 8 chiffres et commence par un ou plusieurs 0. Vous le trouverez sur vos factures RALBENEX Informatique.";

		/// <summary>
		/// Erreur lors de l'affectation de la DataSource de la liste des utilisateurs et des groupes
		/// </summary>
		public const string ErreurDatasourceListeUtilisateursGroupes = "Erreur lors de l'affectation de la DataSource de la liste des utilisateurs et des groupes";
		/// <summary>
		/// Erreur lors de l'affectation de la DataSource de la liste des droits
		/// </summary>
		public const string ErreurDatasourceListeDroits = "Erreur lors de l'affectation de la DataSource de la liste des droits";
		/// <summary>
		/// Erreur lors de la suppression des droits
		/// </summary>
		public const string ErreurSuppressionDroits = "Erreur lors de la suppression des droits sélectionnés";
		/// <summary>
		/// Erreur lors de la modification d'un droit
		/// </summary>
		public const string ErreurModifDroit = "Erreur lors du déclenchement de l'événement ModifieDroit";
		/// <summary>
		/// Erreur pas de droit d'écrire dans le log sur le serveur
		/// </summary>
		public const string ErreurLog = "L'utilisateur \"{0}\" n'a pas le droit d'écrire dans le journal d'événements \"Ralbenex\" sur le serveur.";
		/// <summary>
		/// Erreur modification du security item courant
		/// </summary>
		public const string ErreurModificationSecurityItem = "Erreur lors de la modification de l'utilisateur ou du groupe courant";
		/// <summary>
		/// Erreur lors de la suppression d'un périmètre
		/// </summary>
		public const string ErreurModificationPerimetre = "Erreur lors de la demande de modification du Périmètre";
		/// <summary>
		/// Erreur lors de la suppression des security items sélectionnés
		/// </summary>
		public const string ErreurSuppressionSecurityItem = "Erreur lors de la suppression des utilisateurs et des groupes sélectionnés";
		/// <summary>
		/// Titre du message d'erreur si on n'a pas choisi un login
		/// </summary>
		public const string TitreErreurLogin = "Message d'ouverture de session";
		/// <summary>
		/// Titre du message d'erreur si on a choisi un login qui n'est pas disponible
		/// </summary>
		public const string TitreLoginDejaPris = "Nom d'utilisateur existant";
		/// <summary>
		/// Message d'erreur si on a choisi un login qui n'est pas disponible
		/// </summary>
		public const string LoginDejaPris = "Le nom d'utilisateur \"{0}\" est en cours d'utilisation. Choisissez un autre nom d'utilisateur, puis réessayez.";

		/// <summary>
		/// Titre de la popup pour demander si on veut vraiment rafraichir l'écran
		/// </summary>
		public const string TitreConfirmationRafraichissement = "Demande de confirmation";
		/// <summary>
		/// Message de confirmation de sauvegarde du rafraichissement
		/// </summary>
		public const string ConfirmationRafraichissement = "Vous avez demandé de rafraichir les données de l'écran. \nCela peut entraîner la perte de vos modifications non enregistrées. \nVoulez-vous continuer ?";
		
		/// <summary>
		/// Message de confirmation de sauvegarde des données avant fermeture
		/// </summary>
		public const string ConfirmationSauvegarde = "L'application a détecté que vous avez saisi des informations qui n'ont pas été sauvegardées.\r\nVoulez-vous enregistrer cet écran avant de le quitter ?";

	}
}
