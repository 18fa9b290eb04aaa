using System;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// Classe conteneur qui regroupe les messages d'information de RALBENEX Business Services. 
    /// Cette classe ne doit pas être instanciée car les champs de la classe sont statiques.
    /// </summary>
    public struct Messages
    {
        #region Messages relatifs aux licences
        /// <summary>
        /// Message servant à indiquer que l'on enregsitre une nouvelle licence. Ce message est caché dans le logger.
        /// Il est à utiliser avec un élément pour passer en paramètre la licence.
        /// </summary>
        internal const String LogEnregLicence = "Enregistrement d'une nouvelle licence : {0}";
        /// <summary>
        /// Message servant à indiquer que la licence est invalide. Il est utilisé avec une erreur qui permet de connaître la cause
        /// de cette invalidité, afin de mieux diagnostiquer le problème. Ce message est caché dans le logger.
        /// </summary>
        public const String LogLicenceInvalide = "La licence suivante a été estimée invalide avec le message : {0}\n{1}";
        /// <summary>
        /// Indique qu'une licence valide a été trouvée.
        /// </summary>
        public const String LicenceValide = "Une licence valide est présente.";
        /// <summary>
        /// Indique qu'aucune licence n'est présente pour le module de la licence. Il faut passer en paramètre le nom du module.
        /// </summary>
        public const String LicenceAbsente = "Une licence d'utilisation est nécessaire pour activer le module {0}.";
        /// <summary>
        /// Renvoie plus d'informations à l'utilisateur pour que celui-ci puisse obtenir une nouvelle licence.
        /// </summary>
        public const String LicenceAbsenteCompl = "\nPour obtenir cette licence :";
        /// <summary>
        /// Indique que la licence a été altérée. Il faut passer en paramètre le nom du module.
        /// </summary>
        public const String LicenceAlteree = "Une licence d'utilisation est nécessaire pour activer le module {0}. Les informations concernant votre licence semblent avoir été altérées dans votre base de données.";
        /// <summary>
        /// Renvoie plus d'informations à l'utilisateur pour que celui-ci puisse obtenir une nouvelle licence.
        /// </summary>
        public const String LicenceAltereeCompl = "\nPour obtenir une licence valide :";        
        /// <summary>
        /// Indique que la licence a expirée. Il faut passer en paramètre le nom du module et la date d'expiration de la licence
        /// expirée.
        /// </summary>
        public const String LicenceExpiree = "Une licence d'utilisation est nécessaire pour activer le module {0}. Vous disposiez d'une licence valide qui est arrivée à expiration le {1}.";
        /// <summary>
        /// Renvoie plus d'informations à l'utilisateur pour que celui-ci puisse obtenir une nouvelle licence.
        /// </summary>
        public const String LicenceExpireeCompl = "\nPour obtenir une nouvelle licence :";
        /// <summary>
        /// Indique que la licence est invalide. Il faut passer en paramètre le nom du module.
        /// </summary>
        public const String LicenceInvalide = "Une licence d'utilisation est nécessaire pour activer le module {0}. La licence dont vous disposez n'est pas valide.";
        /// <summary>
        /// Renvoie plus d'informations à l'utilisateur pour que celui-ci puisse obtenir une nouvelle licence.
        /// </summary>
        public const String LicenceInvalideCompl = "\nPour obtenir une licence valide :";
        /// <summary>
        /// Message en cas d'échec de vérification de licence. Il faut passer en paramètre le nom du module.
        /// </summary>
        public const String VerifLicenceEchouee = "La vérification de la licence a échoué pour le module {0}.";
        /// <summary>
        /// Titre de boîte de dialogue indiquant à l'utilisateur que sa licence n'est pas conforme.
        /// </summary>
        public const String TitreMauvaiseLicence = "Licence non conforme";
        /// <summary>
        /// Indique à l'utilisateur que la licence est altérée en utilisant un message court. Sert à organiser plusieurs messages
        /// sous forme de texte fluide, ce message ne peut donc pas être utilisé seul.
        /// </summary>
        public const String LicenceAltereeCourt = "Cette licence n'a pas été reconnue comme une licence valide (certaines informations semblent avoir été altérées en base de données ou dans la licence). ";
        /// <summary>
        /// Indique à l'utilisateur que la licence est invalide en utilisant un message court. Sert à organiser plusieurs messages
        /// sous forme de texte fluide, ce message ne peut donc pas être utilisé seul.
        /// </summary>
        public const String LicenceInvalideCourt = "Cette licence n'a pas été reconnue comme une licence valide. ";
        /// <summary>
        /// Indique à l'utilisateur que la licence a expirée en utilisant un message court. Sert à organiser plusieurs messages
        /// sous forme de texte fluide, ce message ne peut donc pas être utilisé seul.
        /// </summary>
        public const String LicenceExpireeCourt = "Cette licence n'était valide que jusqu'au {0}.";
        /// <summary>
        /// Indique à l'utilisateur que la licence a déjà été utilisée en utilisant un message court. Sert à organiser plusieurs messages
        /// sous forme de texte fluide, ce message ne peut donc pas être utilisé seul.
        /// </summary>
        public const String LicenceDejaUtiliseeCourt = "Cette licence est déjà enregistrée. Elle n'a pas été reconnue comme une licence valide.";
        #endregion
        #region Messages d'informations
        /// <summary>
        /// Message d'alerte prévenant l'utilisateur qu'en retournant sur l'écran précédent, la licence va être effacée de la base de données
        /// si elle avait été enregistrée, ce qui peut poser des problèmes. A utiliser surtout en tout début d'utilisation lors du premier enregistrement
        /// de licence.
        /// </summary>
        internal const String RetourEffaceLicence = "Si vous retournez sur l\\\'écran précédent, la licence que vous venez de générer va être supprimée. Etes-vous sûr de vouloir continuer ?";
        #endregion
        #region Messages d'erreurs relatifs aux controles
        /// <summary>
        /// Message d'erreur quand le code client n'est pas renseigné. Le code client sert entre autres pour identifier l'utilisateur comme
        /// étant un client RALBENEX Informatique. Ainsi, RALBENEX Business Services peut afficher des publicités par exemple aux clients seulement.
        /// </summary>
        internal const String CodeClientAbsent = "Votre code client RALBENEX Informatique n'est pas encore renseigné. Ce code est nécessaire pour pouvoir continuer.\nIl comporte 8 chiffres et commence par un ou plusieurs 0. Vous le trouverez sur vos factures RALBENEX Informatique.";
        /// <summary>
        /// Titre de boîte de dialogue indiquant à l'utilisateur que le code client qu'il renseigne n'est pas conforme.
        /// </summary>
        internal const String TitreFormatCodeClientInvalide = "Code client non conforme";
        /// <summary>
        /// Indique que le format du code client est invalide. Comme le code client commence par 0, si on le renseigne comme un simple
        /// texte, il faut biensûr garder les 0 au début du code pour qu'il soit valide.
        /// </summary>
        internal const String FormatCodeClientInvalide = "Le format du code renseigné ne correspond pas à votre code client RALBENEX Informatique. Votre code client RALBENEX Informatique comporte 8 chiffres et commence par un ou plusieurs 0. Vous le trouverez sur vos factures RALBENEX Informatique.";
        /// <summary>
        /// Aucun groupe n'est disponible pour la sélection.
        /// </summary>
        internal const String AucunGroupe = "Aucun groupe n'est disponible pour la sélection.";
        /// <summary>
        /// Aucun utilisateur n'est disponible pour la sélection.
        /// </summary>
        internal const String AucunUtilisateur = "Aucun utilisateur n'est disponible pour la sélection.";
        /// <summary>
        /// Il n'y a pas de groupe ni d'utilisateur disponible pour la sélection.
        /// </summary>
        internal const String AucunSecurityItem = "Il n'y a pas de groupe ni d'utilisateur disponible pour la sélection.";
        /// <summary>
        /// Titre pour la boîte de confirmation de suppression.
        /// </summary>
        internal const String TitreConfirmationSuppression = "Confirmation de suppression";
        /// <summary>
        /// Confirmation lors de la suppression d'un utilisateur.
        /// </summary>
        internal const String ConfirmationSuprressionUtilisateur = "Etes-vous sûr de vouloir supprimer l'utilisateur {0} ?";
        /// <summary>
        /// Confirmation lors de la suppression d'un groupe.
        /// </summary>
        internal const String ConfirmationSuppressionGroupe = "Etes-vous sûr de vouloir supprimer le groupe {0} ?";
        /// <summary>
        /// Confirmation lors de la suppression de plusieurs objets.
        /// </summary>
        internal const String ConfirmationSuppressionMultiple = "Etes-vous sûr de vouloir supprimer ces {0} objets ?";
        /// <summary>
        /// Confirmation lors de la suppression d'un droit.
        /// </summary>
        internal const String ConfirmationSuppressionDroit = "Etes-vous sûr de vouloir supprimer le droit {0} ?";        
        /// <summary>
        /// Confirmation lors de la suppression de plusieurs droits.
        /// </summary>
        internal const String ConfirmationSuppressionDroits = "Etes-vous sûr de vouloir supprimer ces {0} droits ?";
        /// <summary>
        /// Confirmation lors de la suppression d'un périmètre.
        /// </summary>
        internal const String ConfirmationSuppressionPerimetre = "Etes-vous sûr de vouloir supprimer le périmètre {0} ?";
        /// <summary>
        /// Confirmation lors de la suppression de plusieurs périmètres.
        /// </summary>
        internal const String ConfirmationSuppressionPerimetres = "Etes-vous sûr de vouloir supprimer ces {0} périmètres ?";
        /// <summary>
        /// Titre du message d'erreur si le code du droit existe déjà
        /// </summary>
        internal const String TitreErreurCodeDroit = "Erreur lors de l'enregistrement du droit";
        /// <summary>
        /// Message d'erreur si le code du droit existe déjà
        /// </summary>
        internal const String ErreurCodeDroit = "Il existe déjà un droit avec le code \"{0}\". Merci de choisir un autre code.";
        /// <summary>
        /// Erreur si les autorisations sont insuffisantes pour passer une commande importante (Parce que normalement, l'administrateur n'a pas le droit de bloquer son utilisateur)
        /// </summary>
        internal const String AutorisationsInsuffisantes = "Vous ne disposez pas des autorisations nécessaires pour accéder à cette fonctionalité.";
        /// <summary>
        /// Titre du message d'erreur Autorisations insuffisantes
        /// </summary>
        internal const String TitreAutorisationsInsuffisantes = "Autorisations insuffisantes";
        #endregion
        #region Messages d'informations pour l'application Ralbenex Business Services (Titre + texte du message)
        /// <summary>
        /// Titre du message d'erreur affiché quand une exception remonte (on affiche l'exception via trace)
        /// </summary>
        internal const String TITRE_ERREUR_LOGIN = "Message d'ouverture de session";
        /// <summary>
        /// Texte du message d'errreur affiché quand une exception remonte (on affiche l'exception via trace)
        /// </summary>
        internal const String ERREUR_LOGIN = "L'application n'a pas pu ouvrir de session. Assurez-vous que le nom d'utilisateur est correct, puis entrez de nouveau votre mot de passe. Entrez le mot de passe en respectant la casse.";
        #endregion
        #region Messages d'informations générales
        /// <summary>
        /// Message d'information après une authentification validée.
        /// </summary>
        internal const String AUTHENTIFICATION_VALIDE = "L'utilisateur a été correctement authentifié.";
        /// <summary>
        /// Message d'information après une authentification refusée (Compte Désactivé)
        /// </summary>
        internal const String COMPTE_DESACTIVE = "Ce compte a été désactivé. Vous pouvez contacter votre administrateur pour le réactiver.";
        /// <summary>
        /// Message d'information après une authentification refusée (Compte verrouillé)
        /// </summary>
        internal const String COMPTE_VERROUILLE = "Ce compte a été verrouillé. Vous pouvez contacter votre administrateur pour le réactiver.";
        /// <summary>
        /// Message d'information après une autorisation générique acceptée (générée par le proxy via IDroitSecurisable.MessageAutorisationAcceptee()).
        /// </summary>
        internal const String AUTORISATION_ACCEPTEE_GENERIQUE = "Autorisation acceptée.";
        /// <summary>
        /// Message d'information après une autorisation acceptée. Paramètre : Nom d'utilisateur, code droit
        /// </summary>
        internal const String AUTORISATION_ACCEPTEE = "L'utilisateur \"{0}\" a le droit \"{1}\".";
        /// <summary>
        /// Message d'information après une autorisation acceptée sur l'utilisateur connecté. Paramètre : code droit
        /// </summary>
        internal const String AUTORISATION_ACCEPTEE_UTILISATEUR_CONNECTE = "Vous avez le droit \"{0}\".";
        /// <summary>
        /// Message d'information après une autorisation générique refusée (générée par le proxy via IDroitSecurisable.MessageAutorisationRefusee()).
        /// </summary>
        internal const String AUTORISATION_REFUSEE_GENERIQUE = "Autorisation refusée.";
        /// <summary>
        /// Message d'information après une autorisation refusée. Paramètre : Nom d'utilisateur, code droit
        /// </summary>
        internal const String AUTORISATION_REFUSEE = "L'utilisateur \"{0}\" n'a pas le droit \"{1}\".";
        /// <summary>
        /// Message d'information après une autorisation refusée sur l'utilisateur connecté. Paramètre : code droit
        /// </summary>
        internal const String AUTORISATION_REFUSEE_UTILISATEUR_CONNECTE = "Vous n'avez pas le droit \"{0}\".";
        /// <summary>
        /// Message d'information après une vérification de format de licence si celle ci est invalide. Paramètre : La licence
        /// </summary>
        internal const String FORMAT_LICENCE_INVALIDE = "Le format de la licence {0} n'est pas valide. La licence doit être composée de 10 parties au moins.";
        /// <summary>
        /// Message d'information qui indique que l'on ne peut pas créer un groupe sans nom défini.
        /// </summary>
        internal const String NOM_GROUPE_OBLIGATOIRE = "Un groupe ne peut pas être créé sans nom.";
        /// <summary>
        /// Message d'information qui indique que l'on ne peut pas créer un utilisateur sans login défini.
        /// </summary>
        internal const String NOM_UTILISATEUR_OBLIGATOIRE = "Un utilisateur ne peut pas être créé sans login.";
        /// <summary>
        /// Message d'information qui indique que le NomAffiche doit obligatoirement être renseigné.
        /// </summary>
        internal const String NOM_AFFICHE_OBLIGATOIRE = "La propriété \"Nom affiché\" doit obligatoirement être renseignée pour créer un utilisateur.";
        /// <summary>
        /// Message d'information qui indique à l'utilisateur que le login qu'il souhaite utilisé est déjà pris.
        /// </summary>
        internal const String TITRE_LOGIN_DEJA_PRIS = "Nom d'utilisateur existant";
        /// <summary>
        /// Message d'information qui indique que le login est déjà pris.
        /// </summary>
        internal const String LOGIN_DEJA_PRIS = "Le nom d'utilisateur \"{0}\" est en cours d'utilisation. Choisissez un autre nom d'utilisateur, puis réessayez.";
        #endregion
        #region Messages d'erreurs
        /// <summary>
        /// Erreur lors du chargement des données d'un utilisateur. Paramètres : clé(s), identifiant utilisateur, module
        /// </summary>
        internal const String ERR_CHARGT_DONNEES_UTILISATEUR = "Erreur lors du chargement des données ayant pour clé(s) \"{0}\" pour l'utilisateur d'identifiant \"{1}\" et le module \"{2}\".";
        /// <summary>
        /// Erreur lors du chargement des données d'un groupe. Paramètres : clé, identifiant groupe, module
        /// </summary>
        internal const String ERR_CHARGT_DONNEES_GROUPE = "Erreur lors du chargement des données ayant pour clé \"{0}\" pour le groupe d'identifiant \"{1}\" et le module \"{2}\".";
        /// <summary>
        /// Erreur lors du chargement des données d'un module. Paramètres : clé, module
        /// </summary>
        internal const String ERR_CHARGT_DONNEES_MODULE = "Erreur lors du chargement des données ayant pour clé \"{0}\" pour le module \"{1}\".";
        /// <summary>
        /// Erreur lors de l'enregistrement d'un droit.
        /// </summary>
        internal const String ERR_ENREG_DROIT = "Erreur lors de l'enregistrement du droit \"{0}\"";
        /// <summary>
        /// Erreur lors du chargement d'un droit. Paramètres : code droit, module
        /// </summary>
        internal const String ERR_CHARG_DROIT = "Erreur lors du chargement du droit ayant pour code \"{0}\" dans le module \"{1}\"";
        /// <summary>
        /// Erreur concernant un groupe.
        /// </summary>
        internal const String ERR_CHARG_GROUPE = "Erreur lors de l'enregistrement du groupe \"{0}\"";
        /// <summary>
        /// Erreur lors du chargement du niveau d'un module.
        /// </summary>
        internal const String ERR_CHARG_NIVEAU = "Erreur lors du chargement du niveau du module \"{0}\" ayant pour code \"{0}\"";
        /// <summary>
        /// Erreur lors du chargement d'un client.
        /// </summary>
        internal const String ERR_CHARG_CLIENT = "Erreur lors du chargement du client \"{0}\"";
        /// <summary>
        /// Erreur lors du chargement d'un périmètre.
        /// </summary>
        internal const String ERR_CHARG_PERIMETRE = "Erreur lors du chargement du périmètre ayant pour code \"{0}\"";
        /// <summary>
        /// Erreur lors de l'enregistrement d'un groupe.
        /// </summary>
        internal const String ERR_ENREG_GROUPE = "Erreur lors de l'enregistrement du groupe \"{0}\"";
        /// <summary>
        /// Erreur lors de la suppression d'un groupe.
        /// </summary>
        internal const String ERR_SUPPR_GROUPE = "Erreur lors de la suppression du groupe \"{0}\"";
        /// <summary>
        /// Erreur lors du chargement des utilisateurs non membres d'un groupe.
        /// </summary>
        internal const String ERR_CHARG_UTIL_NON_MEMBRES = "Erreur lors du chargement des utilisateurs non membres pour le groupe \"{0}\"";
        /// <summary>
        /// Erreur lors de l'ajout d'un utilisateur dans un groupe.
        /// </summary>
        internal const String ERREUR_AJOUT_UTILISATEUR_MEMBRE = "Erreur lors de l'ajout de l'utilisateur {0} dans le groupe {1}.";
        /// <summary>
        /// Erreur lors de l'ajout d'un droit à un groupe.
        /// </summary>
        internal const String ERREUR_AJOUT_DROIT_GROUPE = "Erreur lors de l'ajout du droit {0} au groupe {1}.";
        /// <summary>
        /// Erreur lors de l'ajout d'un droit à un utilisateur.
        /// </summary>
        internal const String ERREUR_AJOUT_DROIT_UTILISATEUR = "Erreur lors de l'ajout du droit {0} à l'utilisateur {1}.";
        /// <summary>
        /// Erreur lors de l'ajout d'un droit pour un écran.
        /// </summary>
        internal const String ERREUR_AJOUT_DROIT_ECRAN = "Erreur lors de l'ajout du droit {0} pour l'écran {1}.";
        /// <summary>
        /// Erreur lors de l'ajout d'un droit pour un élément de navigation.
        /// </summary>
        internal const String ERREUR_AJOUT_DROIT_ELEMENT_NAVIGATION = "Erreur lors de l'ajout du droit {0} pour l'élément de navigation {1}.";
        /// <summary>
        /// Erreur lors de l'ajout d'une parenté de module.
        /// </summary>
        internal const String ERREUR_AJOUT_PARENTE_MODULE = "Erreur lors de l'ajout de la parenté de module, avec {0} en module enfant et {1} en module parent.";
        /// <summary>
        /// Erreur lors de l'ajout d'un niveau à un module.
        /// </summary>
        internal const String ERREUR_AJOUT_NIVEAU_MODULE = "Erreur lors de l'ajout du niveau {0} au module {1}.";
        /// <summary>
        /// Erreur lors de la suppression d'un droit pour un groupe.
        /// </summary>
        internal const String ERREUR_SUPPR_DROIT_GROUPE = "Erreur lors de la suppression du droit {0} pour le groupe {1}.";
        /// <summary>
        /// Erreur lors de la suppression d'un droit pour un utilisateur.
        /// </summary>
        internal const String ERREUR_SUPPR_DROIT_UTILISATEUR = "Erreur lors de la suppression du droit {0} pour l'utilisateur {1}.";
        /// <summary>
        /// Erreur lors de la suppression d'un droit pour un écran.
        /// </summary>
        internal const String ERREUR_SUPPR_DROIT_ECRAN = "Erreur lors de la suppression du droit {0} pour l'écran {1}.";
        /// <summary>
        /// Erreur lors de la suppression d'un droit pour un élément de navigation.
        /// </summary>
        internal const String ERREUR_SUPPR_DROIT_ELEMENT_NAVIGATION = "Erreur lors de la suppression du droit {0} pour l'élément de navigation {1}.";
        /// <summary>
        /// Erreur lors de la suppression d'une parenté de module.
        /// </summary>
        internal const String ERREUR_SUPPR_PARENTE_MODULE = "Erreur lors de la suppression de la parenté de module, avec {0} en module enfant et {1} en module parent.";
        /// <summary>
        /// Erreur lors de la suppression d'un niveau d'un module.
        /// </summary>
        internal const String ERREUR_SUPPR_NIVEAU_MODULE = "Erreur lors de la suppression du niveau {0} pour le module {1}.";
        /// <summary>
        /// Erreur lors de la suppression d'un utilisateur d'un groupe.
        /// </summary>
        internal const String ERREUR_SUPPR_UTILISATEUR_MEMBRE = "Erreur lors de la suppression de l'utilisateur {0} du groupe {1}.";
        /// <summary>
        /// Erreur lors de la mise à jour d'une donnée utilisateur.
        /// </summary>
        internal const String ERR_MAJ_DONNEE_UTILISATEUR = "Erreur lors de la mise à jour de la donnée utilisateur ayant pour clé \"{0}\" dans le module ayant pour code \"{1}\" pour l'utilisateur \"{2}\"";
        /// <summary>
        /// Erreur lors de la mise à jour des données utilisateur.
        /// </summary>
        internal const String ERR_MAJ_DONNEES_UTILISATEUR = "Erreur lors de la mise à jour des données utilisateur ayant pour clé \"{0}\" dans le module ayant pour code \"{1}\" pour l'utilisateur \"{2}\"";
        /// <summary>
        /// Erreur lors de la suppression des données utilisateur.
        /// </summary>
        internal const String ERR_SUPPR_DONNEES_UTILISATEUR = "Erreur lors de la suppression des données utilisateur ayant pour clé \"{0}\" dans le module ayant pour code \"{1}\" pour l'utilisateur \"{2}\"";
        /// <summary>
        /// Erreur lors de la mise à jour d'une donnée groupe.
        /// </summary>
        internal const String ERR_MAJ_DONNEE_GROUPE = "Erreur lors de la mise à jour de la donnée groupe ayant pour clé \"{0}\" dans le module ayant pour code \"{1}\" pour le groupe \"{2}\"";
        /// <summary>
        /// Erreur lors de la mise à jour des données groupe.
        /// </summary>
        internal const String ERR_MAJ_DONNEES_GROUPE = "Erreur lors de la mise à jour des données groupe ayant pour clé \"{0}\" dans le module ayant pour code \"{1}\" pour le groupe \"{2}\"";
        /// <summary>
        /// Erreur lors de la mise à jour d'une donnée module.
        /// </summary>
        internal const String ERR_MAJ_DONNEE_MODULE = "Erreur lors de la mise à jour de la donnée module ayant pour clé \"{0}\" dans le module \"{1}\"";
        /// <summary>
        /// Erreur lors de la mise à jour des données module.
        /// </summary>
        internal const String ERR_MAJ_DONNEES_MODULE = "Erreur lors de la mise à jour des données module ayant pour clé \"{0}\" dans le module \"{1}\"";
        /// <summary>
        /// Erreur lors de la suppression des données groupe.
        /// </summary>
        internal const String ERR_SUPPR_DONNEES_GROUPE = "Erreur lors de la suppression des données groupe ayant pour clé \"{0}\" dans le module ayant pour code \"{1}\" pour le groupe \"{2}\"";
        /// <summary>
        /// Erreur lors de la suppression des données module.
        /// </summary>
        internal const String ERR_SUPPR_DONNEES_MODULE = "Erreur lors de la suppression des données module ayant pour clé \"{0}\" dans le module \"{1}\"";
        /// <summary>
        /// Erreur lors de la vérification d'une autorisation.
        /// </summary>
        internal const String ERR_VERIF_AUTORISATION = "Erreur lors de la vérification d'autorisation pour le droit de code \"{0}\" dans le module \"{1}\" pour l'utilisateur \"{2}\"";
        /// <summary>
        /// Erreur lors de la vérification d'une autorisation dans un périmètre.
        /// </summary>
        internal const String ERR_VERIF_AUTORISATION_PERIMETRE = "Erreur lors de la vérification d'autorisation pour le droit de code \"{0}\" dans le module \"{1}\" dans le périmètre \"{2}\" pour l'utilisateur \"{3}\"";
        /// <summary>
        /// Erreur lors du changement de mot de passe.
        /// </summary>
        internal const String ERR_CHGT_MDP = "Erreur lors du changement de mot de passe pour l'utilisateur \"{0}\"";
        /// <summary>
        /// Erreur lors de la vérification du mot de passe.
        /// </summary>
        internal const String ERR_VERIF_MDP = "Erreur lors de la vérification du mot de passe de l'utilisateur \"{0}\"";
        /// <summary>
        /// Erreur lors de la déconnexion d'un utilisateur.
        /// </summary>
        internal const String ERR_DECONNECT = "Erreur lors de la déconnection de l'utilisateur \"{0}\"";
        /// <summary>
        /// Erreur lors du renseignement de l'identifiant de sécurité Windows.
        /// </summary>
        internal const String ERR_RENSEIGNEMENT_WINDOWS_SID = "Erreur lors du renseignement de l'identifiant de sécurité Windows pour l'utilisateur \"{0}\"";
        /// <summary>
        /// Erreur lors de l'obtention des droits qu'un groupe ne possède pas.
        /// </summary>
        internal const String ERR_DROITS_GROUPE_POSSEDE_PAS = "Erreur lors de l'obtention des droits que le groupe \"{0}\" ne possède pas pour le module \"{0}\"";
        /// <summary>
        /// Erreur lors de l'obtention des droits d'un groupe.
        /// </summary>
        internal const String ERR_DROITS_GROUPE = "Erreur lors de l'obtention des droits du groupe \"{0}\" pour le module \"{0}\"";
        /// <summary>
        /// Erreur lors de l'obtention des droits qu'un utilisateur ne possède pas.
        /// </summary>
        internal const String ERR_DROITS_UTIL_POSSEDE_PAS = "Erreur lors de l'obtention des droits que l'utilisateur \"{0}\" ne possède pas pour le module \"{0}\"";
        /// <summary>
        /// Erreur lors de l'obtention des droits d'un utilisateur.
        /// </summary>
        internal const String ERR_DROITS_UTIL = "Erreur lors de l'obtention des droits de l'utilisateur \"{0}\" pour le module \"{0}\"";
        /// <summary>
        /// Erreur lors de l'obtention des groupes auxquels un utilisateur n'appartient pas.
        /// </summary>
        internal const String ERR_GROUPES_UTIL_APPARTIENT_PAS = "Erreur lors de l'obtention des groupes auxquels l'utilisateur \"{0}\" n'appartient pas";
        /// <summary>
        /// Erreur lors de l'enregistrement d'un utilisateur.
        /// </summary>
        internal const String ERR_ENREG_UTIL = "Erreur lors de l'enregistrement de l'utilisateur \"{0}\"";
        /// <summary>
        /// Erreur lors de l'authentification d'un utilisateur.
        /// </summary>
        internal const String ERR_AUTH_USER = "Erreur lors de l'authentification de l'utilisateur";
        /// <summary>
        /// Erreur lors de l'authentification d'un utilisateur par son login.
        /// </summary>
        internal const String ERR_AUTH_USER_LOGIN = "Erreur lors de l'authentification de l'utilisateur ayant pour login \"{0}\"";
        /// <summary>
        /// Erreur lors de l'authentification d'un utilisateur par son SID Windows.
        /// </summary>
        internal const String ERR_AUTH_USER_SID = "Erreur lors de l'authentification de l'utilisateur ayant pour SID Windows \"{0}\"";
        /// <summary>
        /// Erreur lors de l'obtention des utilisateurs ayant un droit.
        /// </summary>
        internal const String ERR_OBTIENT_UTIL_AYANT_DROIT = "Erreur lors de l'obtention des utilisateurs qui ont le droit de code \"{0}\" dans le module de code \"{1}\"";
        /// <summary>
        /// Erreur lors du chargement d'un utilisateur par son login.
        /// </summary>
        internal const String ERR_CHARGEMENT_USER_PAR_LOGIN = "Erreur lors du chargement de l'utilisateur ayant pour login \"{0}\"";
        /// <summary>
        /// Erreur lors du cryptage d'un identifiant de sécurité.
        /// </summary>
        internal const String ERR_CRYPTAGE_SID = "Erreur lors du cryptage de l'identifiant de sécurité \"{0}\" pour l'utilisateur \"{1}\"";
        /// <summary>
        /// Erreur lors du cryptage d'un mot de passe.
        /// </summary>
        internal const String ERR_CRYPTAGE_MDP = "Erreur lors du cryptage du mot de passe pour l'utilisateur \"{0}\"";
        /// <summary>
        /// Erreur lors du décryptage d'un mot de passe.
        /// </summary>
        internal const String ERR_DECRYPTAGE_MDP = "Erreur lors du décryptage du mot de passe pour l'utilisateur \"{0}\"";
        /// <summary>
        /// Erreur lors du chargement de l'utilisateur authentifié.
        /// </summary>
        internal const String ERR_CHARGEMENT_UTIL_AUTHENTIFIE = "Erreur lors du chargement de l'utilisateur authentifié \"{0}\"";
        /// <summary>
        /// Echec de vérification de la licence.
        /// </summary>
        internal const String ERR_ECHEC_VERIF_LICENCE = "Echec de vérification de la licence";
        /// <summary>
        /// Erreur d'unicité. Paramètres : propriété, valeur
        /// </summary>
        internal const String ErreurUnicite = "Il existe déjà un élément avec la valeur {1} pour la propriété {0}";
        /// <summary>
        /// Erreur lors de la suppression des droits sélectionnés.
        /// </summary>
        internal const String ERR_SUPPR_DROITS = "Erreur lors de la suppression des droits sélectionnés";
        /// <summary>
        /// Erreur lors du déclenchement de l'événement ModifieDroit.
        /// </summary>
        internal const String ERR_MODIF_DROIT = "Erreur lors du déclenchement de l'événement ModifieDroit";
        /// <summary>
        /// Erreur lors de la demande de modification d'un périmètre.
        /// </summary>
        internal const String ERR_MODIF_PERIMETRE = "Erreur lors de la demande de modification du Périmètre";
        /// <summary>
        /// Erreur lors de la suppression des utilisateurs et groupes sélectionnés.
        /// </summary>
        internal const String ERR_SUPPR_SI = "Erreur lors de la suppression des utilisateurs et des groupes sélectionnés";
        /// <summary>
        /// Erreur lors de la modification de l'utilisateur ou du groupe courant.
        /// </summary>
        internal const String ERR_MODIF_SI = "Erreur lors de la modification de l'utilisateur ou du groupe courant";
        /// <summary>
        /// Erreur lors de l'affectation de la source de données de la liste des utilisateurs et des groupes.
        /// </summary>
        internal const String ERR_DATASOURCE_LISTE_UTIL_GRP = "Erreur lors de l'affectation de la DataSource de la liste des utilisateurs et des groupes";
        /// <summary>
        /// Erreur lors de l'affectation de la source de données de la liste des droits.
        /// </summary>
        internal const String ERR_DATASOURCE_LISTE_DROITS = "Erreur lors de l'affectation de la DataSource de la liste des droits";
        /// <summary>
        /// Erreur lors de la vérification de la disponibilité d'un login.
        /// </summary>
        internal const String ERR_VERIF_DISPO_LOGIN = "Erreur lors de la vérification de la disponibilité du login \"{0}\"";
        /// <summary>
        /// Erreur si l'utilisateur ne peut pas écrire dans le journal d'événements.
        /// </summary>
        internal const String ERR_LOG = "L'utilisateur \"{0}\" n'a pas le droit d'écrire dans le journal d'événements \"Ralbenex\" sur le serveur.";
        #endregion
        #region Messages d'informations pour les événements de sécurité
        /// <summary>
        /// Message d'information lors de chargement (Window) à la création de FBSProxy
        /// </summary>
        internal const String USER_LOGGUED = "L'utilisateur \"{0} ({1})\" s'est identifié correctement. Ouverture de session.";
        /// <summary>
        /// Message d'information lors de chargement (Window) à la création de FBSProxy
        /// </summary>
        internal const String BAD_USERNAME_OR_PASSWORD = "Erreur d'authentification pour l'utilisateur \"{0}\". Mauvais nom d'utilisateur ou mot de passe.";
        /// <summary>
        /// Message d'information lors de chargement (Window) à la création de FBSProxy
        /// </summary>
        internal const String BAD_USERNAME = "Erreur d'authentification pour l'utilisateur \"{0}\". Ce nom d'utilisateur est inconnu.";
        /// <summary>
        /// Message d'information si l'utilisateur ce deconnecte avec le lien "FermerSession"
        /// </summary>
        internal const String USER_DISCONNECTED = "L'utilisateur \"{0} ({1})\" s'est déconnecté.";
        /// <summary>
        /// Message d'information lors de la suppression d'un utilisateur
        /// </summary>
        internal const String USER_DELETED = "L'utilisateur \"{0} (login {1})\" a été supprimé.";
        /// <summary>
        /// Message d'information lors de la suppression d'un groupe
        /// </summary>
        internal const String GROUP_DELETED = "Le groupe \"{0}\" a été supprimé.";
        /// <summary>
        /// Message d'information lors de la création d'un utilisateur
        /// </summary>
        internal const String USER_CREATED = "L'utilisateur \"{0} (login {1})\" a été créé.";
        /// <summary>
        /// Message d'information lors de la création d'un groupe
        /// </summary>
        internal const String GROUP_CREATED = "Le groupe \"{0}\" a été créé.";
        #endregion
        #region Message d'informations pour les données utilisateurs
        /// <summary>
        /// Message d'information lors de l'enregistrement du compte proxy
        /// </summary>
        internal const String LOG_AUTHENTIFICATION = "Enregistrement du compte proxy avec le login : {0}.";
        #endregion
    }
}
