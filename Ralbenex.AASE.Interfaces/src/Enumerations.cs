/*
 * Declares, inside one static holder class, the shared enumerations and folder-name constants for
 * a signing tool: titles, document and project kinds, MICEN rights, environments, error codes,
 * signing-session events, date formats, communication channels, storage places and linked actions.
 * Many members carry a DescriptionAttribute from System.ComponentModel, whose French text can be
 * read back through reflection to show a label or message, while the member names and numbers act
 * as the codes. Nothing here holds state or runs logic. What a maintainer must guard is each
 * member's numeric value, which shifts when implicit members are inserted or reordered, and the
 * value zero that every uninitialized field of these types takes.
 */
using System.ComponentModel;

namespace Ralbenex.AASE.Interfaces
{
	/// <summary>
	/// Static, so it cannot be instantiated; it only groups the nested types, which code reaches as
	/// Enumerations.Erreurs, Enumerations.LieuStockage and so on.
	/// </summary>
	public static class Enumerations
	{
		/// <summary>
		/// Civilité du détenteur d'une carte.
		/// </summary>
		public enum Civilite
		{
			/// <summary>
			/// Aucun is 0, so default(Civilite) and any uninitialized Civilite field mean no title,
			/// and its empty description yields an empty label rather than a word.
			/// </summary>
			[Description("")]
			Aucun,
			[Description("Madame")]
			Madame,
			/// <summary>
			/// Values are implicit (Aucun 0, Madame 1, Mademoiselle 2, Monsieur 3), so inserting a
			/// member above Monsieur renumbers it; for these three titles the description text
			/// equals the member name, so a label and ToString give the same word.
			/// </summary>
			[Description("Mademoiselle")]
			Mademoiselle,
			[Description("Monsieur")]
			Monsieur
		}

		/// <summary>
		/// Values are implicit except for one explicit jump: Acte 0, AnnexeRecapitulative 1, Annexe
		/// 2, MentionPosterieureASigner 3, MentionPosterieure 4, MentionConformite 5, then
		/// MentionEntete forced to 7, so 6 is unused and the last four take 8, 9, 10 and 11.
		/// Because 0 is Acte, an uninitialized DocumentType reads as Acte rather than as no type.
		/// </summary>
		public enum DocumentType
		{
			Acte,
			AnnexeRecapitulative,
			Annexe,
			MentionPosterieureASigner,
			MentionPosterieure,
			MentionConformite,
			/// <summary>
			/// The explicit 7 pins this member and all after it. Adding one member above would make
			/// MentionConformite 6; adding two would give it 7 as well, and C# accepts duplicate
			/// enum values without error, so the two would become equal by value.
			/// </summary>
			MentionEntete = 7,
			MentionExecutoire,
			MentionDelivrance,
			/// <summary>
			/// NoteASigner is 10 and Note 11; appending after Note continues at 12 without touching
			/// any earlier value.
			/// </summary>
			NoteASigner,
			Note
		}

		/// <summary>
		/// Enumération déclinant les types de droits MICEN:
		/// PutDroits:
		///		- Positionnement
		///		- Positionnement sur Cave
		///		- Positionnement sur Coffre
		///		
		/// MoveActe:
		///		- MoveActe sur Cave
		///		- MoveActe sur Coffre
		///		
		/// GetPreuveDepot:
		///		- GetPreuveDepot sur Cave
		///		- GetPreuveDepot sur Coffre
		///		
		/// GetPreuveSignature:
		///		- GetPreuveSignature sur Cave
		///		- GetPreuveSignature sur Coffre
		///		
		/// SignNote:
		///		- SignNote sur Cave
		///		- SignNote sur Coffre
		///		
		/// GetActe:
		///		- GetActe sur Cave
		///		- GetActe sur Coffre
		/// 
		/// GetCopieAuthentique
		///		- GetCopieAuthentique sur Cave
		///		- GetCopieAuthentique sur Coffre
		/// 
		/// SearchActe
		///		- SearchActe sur Cave
		///		- SearchActe sur Coffre
		///		
		/// RecueilSignatures
		///		- RecueilSignatures sur Cave
		///		- RecueilSignatures sur Coffre
		/// </summary>
		public enum DroitsMicen
		{
			/// <summary>
			/// Aucun is 0, the default for an uninitialized right. The other fourteen members share
			/// one pattern: the tens digit names the operation (1 GetActe, 2 GetCopieAuthentique, 3
			/// GetPreuveDepot, 4 GetPreuveSignature, 5 RecueilSignatures, 6 SearchActe, 7 SignNote)
			/// and the units digit the place, 0 for Cave and 1 for Coffre. For example
			/// SignNote_Coffre is 71: tens 7, units 1.
			/// </summary>
			Aucun = 0,
			/// <summary>
			/// The units digit does not follow LieuStockage, where Cave is 1 and Coffre 2: adding
			/// LieuStockage.Cave (1) to the GetActe base 10 gives 11, which is GetActe_Coffre, not
			/// GetActe_Cave.
			/// </summary>
			GetActe_Cave = 10,
			GetActe_Coffre = 11,
			GetCopieAuthentique_Cave = 20,
			GetCopieAuthentique_Coffre = 21,
			GetPreuveDepot_Cave = 30,
			GetPreuveDepot_Coffre = 31,
			GetPreuveSignature_Cave = 40,
			GetPreuveSignature_Coffre = 41,
			RecueilSignatures_Cave = 50,
			RecueilSignatures_Coffre = 51,
			SearchActe_Cave = 60,
			SearchActe_Coffre = 61,
			SignNote_Cave = 70,
			/// <summary>
			/// Every value is written out, so members can be reordered, or a new operation added at
			/// an unused tens base such as 80, without changing existing values; reusing a number
			/// would compile silently and make two rights equal.
			/// </summary>
			SignNote_Coffre = 71
		}

		/// <summary>
		/// Environnement Minutier Central.
		/// </summary>
		public enum Environnement
		{
			/// <summary>
			/// Demonstration is 0, so an uninitialized Environnement is Demonstration rather than a
			/// neutral value. The descriptions are upper-case codes that differ from the names
			/// (Demonstration maps to DEMO), so turning such a code back into a member has to go
			/// through the attribute, because Enum.Parse matches member names.
			/// </summary>
			[Description("DEMO")]
			Demonstration,
			[Description("EVALUATION")]
			Evaluation,
			[Description("PRODUCTION")]
			Production,
			[Description("TEST")]
			Test
		}

		/// <summary>
		/// Enumération des différentes erreurs fonctionnelles.
		/// </summary>
		public enum Erreurs
		{
			/// <summary>
			/// Aucune erreur rencontrée.
			/// </summary>
			[Description("")]
			Aucune,
			/// <summary>
			/// Values are implicit from Aucune at 0: this member is 1 and each following member
			/// adds one, so UnhandledException below is 14. Inserting or removing a member above
			/// the explicit 92 renumbers every member down to FluxMentionNotExist, while
			/// OpenOSF_ModeTSE and everything after it keep their values.
			/// </summary>
			[Description("La création du projet de signature a échoué")]
			OSFProjectCreateFailed,
			[Description("Le flux à charger est introuvable.")]
			OpenProjectFluxIntrouvable,
			[Description("Le projet ne contient pas d'acte.")]
			ActeIntrouvable,
			[Description("La mention postérieure à signer est introuvable.")]
			MentionPosterieureASignerIntrouvable,
			[Description("Impossible d'ouvrir ce projet. Un autre projet de signature est ouvert.")]
			AutreProjetSignatureOuvert,
			[Description("Une séance de signature est en cours.")]
			SessionSignatureOpened,
			[Description("Le service MICEN a bien retourné l'acte mais le fichier XML est introuvable.")]
			MicenGetActeOkButFluxActeNotExist,
			[Description("Le flux 'Mention' est invalide.")]
			FluxMentionInvalide,
			[Description("Un projet est déjà ouvert pour ce dossier mais dans un autre objectif.")]
			AutreTypeProjetOuvert,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPoidsMaxActeMentionMo'.")]
			MicenGetPoidsMaxMinuteFailure,
			/// <summary>
			/// This is one of several ChronoMicenMissing members, each pairing a named service
			/// (GetActe here; GetPreuveDepot, GetPreuveSignature, SearchActe, MoveActe and the note
			/// services further down) with the missing input, and each a separate value.
			/// </summary>
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetActe'. Il est impossible de récupérer l'acte car le numéro ChronoMicen est manquant.")]
			GetActeFluxFailureChronoMicenMissing,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetActe'.")]
			MicenGetActeFailure,
			[Description("Le Service Micen 'GetActe' a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
			GetActeFluxFailureStreamWriter,
			/// <summary>
			/// UnhandledException is 14; unlike its neighbours, its message names no specific step
			/// or service.
			/// </summary>
			[Description("L'Outil de Signature RALBENEX rencontre des difficultés et ne peut exécuter l'action demandée.")]
			UnhandledException,
			[Description("Les paramètres de lancement de l'OSF ne sont pas valides ou cohérents.")]
			OpenProjectArgumentInvalid,
			[Description("L'initialisation du nouveau projet de signature a échoué.")]
			OpenProjectPreparationFailed,
			[Description("L'initialisation du projet de signature de la mention postérieure a échoué.")]
			OpenProjectPreparationMentionPosterieureFailed,
			[Description("L'élaboration de l'acte au format PDF incluant les signatures et les mentions a échoué.")]
			OpenProjectBuildActeDerniereVersion,
			[Description("Il n'est pas possible de lire le contenu du flux, ou bien il est incomplet.")]
			FluxParsingError,
			[Description("L'un des dossiers gérés par le SignActe (Logiciel ADSN) est inaccessible ou n'existe pas. L'installation et la configuration du client MICEN semble incomplète.")]
			ClientMicenFolderNotExist,
			[Description("La taille du flux à transmettre ne respecte pas les limites prévues par Real.")]
			RulesTailleFluxEchec,
			[Description("Le dossier dans lequel sont copiés les projets de signature à destination du MICEN est inaccessible ou n'existe pas.")]
			ClientMicenFolder1ASignerNotExist,
			[Description("Un projet de signature est déjà en cours de transmission.")]
			ClientMicenFolder1ASignerNotEmpty,
			[Description("Le document signé par le notaire est introuvable.")]
			ClientMicenProjetOSFNotExist,
			[Description("La taille du flux à transmettre au Minutier Central dépasse les limites imposées par Real.")]
			ClientMicenTailleFluxError,
			[Description("La copie du flux dans le dossier 1_A_Signer du SignActe (Logiciel ADSN) a échoué.")]
			ClientMicenCopieFluxError,
			[Description("La première page d'un acte à signer doit contenir la date de l'acte. Or, l'outil de signature n'a pas réussi à repérer le texte correspondant, à savoir : L'AN... Le.")]
			ChampsDateIntrouvables,
			[Description("La modification de la date de l'acte (page 1) a échoué.")]
			SaveDateActeFailed,
			[Description("L'application de la signature dans le PDF a échoué.")]
			SaveSignatureFailed,
			[Description("L'écriture des caractéristiques de la signature dans le flux MICEN a échoué.")]
			WriteDataSignatureFailed,
			[Description("L'incorporation du ou des PDF dans le flux MICEN a échoué.")]
			IncorporatePDF,
			[Description("Le déplacement de l'acte au MICEN a échoué")]
			DeplacementActe,
			[Description("La vérification de l'abonnement de l'étude au MICEN a échoué")]
			VerificationAbonnement,
			[Description("L'ouverture de la minute a échoué")]
			OpenProjectPreparationMinuteFailed,
			[Description("Une erreur s'est produite pendant le montage du fichier PDF")]
			MontagePDFError,
			[Description("L'initialisation du projet de mention copie a échoué.")]
			OpenProjectPreparationMentionCopieFailed,
			[Description("Une erreur s'est produite pendant la génération de la copie.")]
			GenerationCopieEchec,
			[Description("La vérification des droits a échoué")]
			VerificationDroits,
			[Description("L'acte a déjà été signé par un notaire.")]
			ActeDejaSigneParNotaire,
			/// <summary>
			/// The Real-key holder requirements are spread across separate codes:
			/// CleNotaireWithImageSignatureAttendue is 40, CleNotaireClercAttendue 43 and
			/// CleNotaireAttendue, further down, 80.
			/// </summary>
			[Description("Le détenteur de la clé Réal doit être un notaire et sa clé doit contenir l'image de sa signature.")]
			CleNotaireWithImageSignatureAttendue,
			[Description("L'étude n'est pas ou plus abonnée aux services du Minutier Central.")]
			EtudeNonAbonnee,
			[Description("Aucune clé appartenant à l'étude du notaire instrumentaire n'est connectée.")]
			CleNonConnectee,
			[Description("Le détenteur de la clé Réal doit être un notaire ou un clerc habilité.")]
			CleNotaireClercAttendue,
			[Description("Des annexes étant présentes, le projet doit contenir une annexe récapitulative. Celle-ci est manquante.")]
			AnnexeRecapitulativeMissing,
			[Description("L'acte inclus dans le projet ne peut pas être enregistré au format PDF/A.")]
			ActeNotPdfable,
			[Description("L'annexe récapitulative incluse dans le projet ne peut pas être enregistrée au format PDF/A.")]
			AnnexeRecapitulativeNotPdfable,
			[Description("La reprise de la séance de signature a échoué.")]
			RepriseSeanceSignature,
			[Description("La version de l'AASE avant signature du notaire est introuvable.")]
			FluxAvantSignatureNotaireNotFound,
			[Description("La version de l'AASE avant signature du clerc est introuvable.")]
			FluxAvantSignatureClercNotFound,
			[Description("Le rafraichissement de la minute à déposer a échoué car l'opération commandée par la RA n'est pas ActeASigner.")]
			RefreshFailedActeASignerExpected,
			[Description("Le rafraichissement de la minute à déposer a échoué car la séance de signature est commencée.")]
			RefreshFailedSignatureHasStarted,
			[Description("Le certificat de votre clé n'autorise pas la signature.")]
			CertificatCleInvalide,
			[Description("Erreur de connexion à l'Outil de Signature RALBENEX.")]
			ConnexionOSF,
			[Description("La compression du document PDF a échoué.")]
			CompressionFailed,
			/// <summary>
			/// PutDroitsFailed (55) and MoveActeFailed (56) are distinct from the COM-specific
			/// MoveActeCOMFailed (107) and PutDroitsCOMFailed (109) declared after the jump to 92.
			/// </summary>
			[Description("L'exécution de la requête PutDroits a échoué.")]
			PutDroitsFailed,
			[Description("L'exécution de la requête MoveActe a échoué.")]
			MoveActeFailed,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPreuveDepot'. Il est impossible de récupérer l'acte car le numéro ChronoMicen est manquant.")]
			GetPreuveDepotFailureChronoMicenMissing,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPreuveDepot'.")]
			MicenGetPreuveDepotFailure,
			[Description("Le Service Micen 'GetPreuveDepot' a bien retourné la preuve de dépôt attendue mais l'écriture sur le disque est un échec.")]
			GetPreuveDepotFailureStreamWriter,
			[Description("Le Service Micen 'GetPreuveDepot' a bien retourné une réponse mais celle-ci est vide ou null.")]
			GetPreuveDepotFailureResponseEmpty,
			[Description("Le service MICEN a bien retourné la preuve de dépôt mais le fichier XML est introuvable.")]
			MicenGetPreuveDepotOkButFichierNotExist,
			[Description("Le diagnostic SignActe a échoué.")]
			DiagnosticSignActe,
			[Description("Le service MICEN a bien retourné la preuve de signature mais le fichier XML est introuvable.")]
			MicenGetPreuveSignatureOkButFichierNotExist,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPreuveSignature'. Il est impossible de récupérer l'acte car le numéro ChronoMicen est manquant.")]
			GetPreuveSignatureFailureChronoMicenMissing,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPreuveSignature'.")]
			MicenGetPreuveSignatureFailure,
			[Description("Le Service Micen 'GetPreuveSignature' a bien retourné la preuve de signature attendue mais l'écriture sur le disque est un échec.")]
			GetPreuveSignatureFailureStreamWriter,
			[Description("Le Service Micen 'GetPreuveSignature' a bien retourné une réponse mais celle-ci est vide ou null.")]
			GetPreuveSignatureFailureResponseEmpty,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPreuveDepot'. Il est impossible de récupérer l'acte car l'index demandé n'est pas un entier.")]
			GetPreuveDepotFailureIndexInvalid,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPreuveSignature'. Il est impossible de récupérer l'acte car l'index demandé n'est pas un entier.")]
			GetPreuveSignatureFailureIndexInvalid,
			[Description("Le Service Micen 'GetPreuveDepot' a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
			GetPreuveDepotFluxFailureStreamWriter,
			[Description("Le Service Micen 'SearchActe' a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
			SearchActeFluxFailureStreamWriter,
			[Description("Le Service Micen 'GetPreuveSignature' a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
			GetPreuveSignatureFluxFailureStreamWriter,
			[Description("Le service MICEN 'SearchActe' a bien retourné une réponse mais le fichier XML est introuvable.")]
			MicenSearchActeOkButFichierNotExist,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'SearchActe'. Il est impossible de rechercher l'acte car le numéro ChronoMicen est manquant.")]
			SearchActeFailureChronoMicenMissing,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'SearchActe'. Il est impossible de rechercher l'acte car le CRPCEN est manquant.")]
			SearchActeFailureCrpcenMissing,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'SearchActe'. Il est impossible de rechercher l'acte car le lieu de stockage n'est pas précisé.")]
			SearchActeFailureLieuStockageMissing,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'SearchActe'.")]
			MicenSearchActeFailure,
			[Description("Le Service Micen 'SearchActe' a bien retourné une réponse mais celle-ci est null.")]
			SearchActeFailureResponseNull,
			[Description("Le Service Micen 'SearchActe' a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
			SearchActeFailureSerializer,
			[Description("Le détenteur de la clé Réal doit être un notaire.")]
			CleNotaireAttendue,
			[Description("L'exécution de la méthode AddDateSignatureToPartieTextuelle() a échoué.")]
			AddDateSignatureToPartieTextuelleEchec,
			[Description("Le traitement de l'image a échoué.")]
			TraitementImages,
			[Description("Une erreur s'est produite lors de l'exécution d'un 'GetPreuveSignature' via COM.")]
			GetPreuveSignatureCOMFailed,
			[Description("Une erreur s'est produite lors de l'exécution d'un 'GetPreuveDepot' via COM.")]
			GetPreuveDepotCOMFailed,
			/// <summary>
			/// The FileNameMissing and FileExists members describe checks whose messages say the
			/// service call was not made ("n'a pas été exécuté"), as opposed to the Failure
			/// members, whose messages report an error during the call itself.
			/// </summary>
			[Description("'GetPreuveSignature' n'a pas été exécuté car le nom du fichier attendu n'est pas renseigné.")]
			GetPreuveSignatureFailureFileNameMissing,
			[Description("'GetPreuveSignature' n'a pas été exécuté car le fichier attendu existe déjà.")]
			GetPreuveSignatureFailureFileExists,
			[Description("'GetPreuveDepot' n'a pas été exécuté car le nom du fichier attendu n'est pas renseigné.")]
			GetPreuveDepotFailureFileNameMissing,
			[Description("'GetPreuveDepot' n'a pas été exécuté car le fichier attendu existe déjà.")]
			GetPreuveDepotFailureFileExists,
			[Description("Une erreur s'est produite lors de l'exécution d'un 'GetMinute' via COM.")]
			GetMinuteCOMFailed,
			/// <summary>
			/// FluxMentionNotExist is 90, the last implicit value before the jump; 91 belongs to no
			/// member.
			/// </summary>
			[Description("Flux Mention non trouvé.")]
			FluxMentionNotExist,
			/// <summary>
			/// The explicit 92 restarts the count, so this member and all later ones do not move
			/// when members are added above. That holds only while the run above stays short: two
			/// more members above would make FluxMentionNotExist 92 too, a duplicate C# accepts
			/// silently.
			/// </summary>
			[Description("L'ouverture du projet OSF en mode TSE a échoué.")]
			OpenOSF_ModeTSE = 92,
			/// <summary>
			/// Continues at 93, and each later member adds one; the region markers below do not
			/// affect numbering, so the last member, AppOnDispatcherUnhandledException, ends at
			/// 181.
			/// </summary>
			[Description("Le flux à déposer n'existe pas ou n'est pas défini.")]
			FluxADeposerNotExist,
			[Description("Echec de la méthode HashFile().")]
			HashFileFailed,
			[Description("Toutes les annexes ne sont pas présentes dans le flux à déposer.")]
			FluxIncomplet,
			[Description("Le flux à signer n'a pas été prévalidé par le client MICEN.")]
			FluxNonPrevalideParClientMICEN,
			[Description("La procédure stockée P_ANNEXE_VERIF_CHRONO a généré une exception.")]
			ProcStock_VerifChrono,
			[Description("Ce site n'est pas autorisé à entrer en séance de signature.")]
			SiteNonAutorise,
			[Description("Le contrôle d'entrée en séance de signature pour ce signataire a échoué.")]
			CheckDroitsSignatureLRA,
			[Description("La procédure stockée P_ANNEXE_VERIF_SIGNATURE a généré une exception.")]
			ProcStock_AnnexeVerifSignatureException,
			[Description("Ce signataire n'est pas autorisé à entrer en séance de signature.")]
			SignataireNonAutorise,
			[Description("Une erreur s'est produite pendant la copie de fichiers vers la zone de transfert à destination du site principal.")]
			TransfererVersSiteCentral,
			[Description("La procédure stockée P_ANNEXE_ERREUR_CONFORMITE_SIGNATURE a généré une exception.")]
			ProcStock_AnnexeErreurException,
			[Description("La procédure stockée P_ANNEXE_EVENT_OSF a généré une exception.")]
			ProcStock_AnnexeEventOSFException,
			[Description("'GetActe' n'a pas été exécuté car le nom du fichier attendu n'est pas renseigné.")]
			GetMinuteFailureFileNameMissing,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'MoveActe'. Le numéro ChronoMicen est manquant.")]
			MoveActeFailedChronoMicenMissing,
			[Description("Une erreur s'est produite lors de l'exécution d'un 'MoveActe' via COM.")]
			MoveActeCOMFailed,
			[Description("'PutDroits' n'a pas été exécuté car il manque le numéro de la clé")]
			PutDroitsNumeroCleMissing,
			[Description("Une erreur s'est produite lors de l'exécution d'un 'PutDroits' via COM.")]
			PutDroitsCOMFailed,
			[Description("Le déplacement d'un acte à la cave ou au coffre est réservé aux détenteurs d'une clé 'notaire'.")]
			CanMoveActe_NotNotaire,
			[Description("La lecture de la clé a échoué.")]
			EchecLectureCle,
			[Description("Une erreur s'est produite pendant l'analyse de la carte connectée.")]
			ParserSacreUserNumberException,
			[Description("L'utilisateur connecté n'est pas autorisé à récupérer la preuve de signature.")]
			CanGetPreuveSignatureNOK,
			[Description("L'utilisateur connecté n'est pas autorisé à récupérer la preuve de dépôt.")]
			CanGetPreuveDepotNOK,
			[Description("L'utilisateur connecté n'est pas autorisé à récupérer une copie simple.")]
			CanGetCopieSimpleNOK,
			[Description("L'utilisateur connecté n'est pas autorisé à récupérer une copie authentique.")]
			CanGetCopieAuthentiqueNOK,
			[Description("L'utilisateur connecté n'est pas autorisé à rechercher un acte électronique.")]
			CanSearchActeNOK,
			[Description("La sauvegarde des droits MICEN est réservée aux détenteurs d'une clé 'notaire'.")]
			CanPutDroits_NotNotaire,
			[Description("Une erreur s'est produite dans le composant responsable de la communication avec WinNot/OBNODEX.")]
			RunloggerFailed,
			[Description("L'envoi pour signature au client Micen est réservé aux détenteurs d'une clé 'notaire'.")]
			CanTransmitToSignActe_NotNotaire,
			[Description("La méthode de transmission ne gère pas ce type de flux.")]
			TransmissionToSignActe_TypeProjetNotSupported,
			[Description("Le dossier dans lequel se trouve le flux à transmettre est indéterminé.")]
			TransmissionToSignActe_RepertoireIndetermine,
			[Description("Le nom du flux source à transmettre à SignActe est indéterminé.")]
			TransmitToSignActe_FluxSourceIndetermine,
			[Description("Le flux source à transmettre à SignActe est introuvable.")]
			TransmitToSignActe_FluxSourceIntrouvable,
			[Description("Une erreur s'est produite lors de l'exécution d'un 'GetCollaborateurs'.")]
			GetCollaborateurs,
			[Description("L'OSF installé sur le poste n'est pas à jour.")]
			OsfObsolete,
			[Description("Le lancement de la validation du flux par SignActe a échoué.")]
			LancementValidationSignActe,
			[Description("Le scellement du flux signé par le clerc habilité a échoué.")]
			EchecScellementFlux,
			[Description("Une exception s'est produite pendant le scellement du flux signé par le clerc habilité.")]
			ExceptionScellementFlux,
			[Description("Le rechargement du flux prévalidé a échoué.")]
			EchecRefreshActeASigner,
			[Description("Le flux récupéré n'est pas prévalidé. (attribut DigestControl manquant).")]
			AttributDigestControlMissing,
			[Description("Le Client MICEN n'a pas validé ce flux.")]
			ClientMicenPrevalidationFalse,
			[Description("La prévalidation a été interrompue avant sa réalisation.")]
			PrevalidationCanceled,
			[Description("La note à signer est introuvable.")]
			NoteASignerIntrouvable,
			[Description("Le flux 'Note' est invalide.")]
			FluxNoteInvalide,
			[Description("L'initialisation du projet de signature de la note a échoué.")]
			OpenProjectPreparationNoteFailed,
			[Description("Flux Note non trouvé.")]
			FluxNoteNotExist,
			[Description("Une erreur s'est produite lors de l'exécution d'un 'GetListeNotes' via COM.")]
			GetListeNoteCOMFailed,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetListeNote' car le numéro ChronoMicen est manquant.")]
			GetListeNotesFailureChronoMicenMissing,
			[Description("'GetListeNote' n'a pas été exécuté car le nom du fichier attendu n'est pas renseigné.")]
			GetListeNotesFailureFileNameMissing,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetListeNote'.")]
			MicenGetListeNotesFailure,
			[Description("Le Service Micen 'GetListeNote' a bien retourné une réponse mais celle-ci est vide ou null.")]
			GetListeNotesFailureResponseEmpty,
			[Description("Le Service Micen 'GetListeNote' a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
			GetListeNotesFluxFailureStreamWriter,
			[Description("Une erreur s'est produite lors de l'exécution d'un 'GetNote' via COM.")]
			GetNoteCOMFailed,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetNote' car le numéro ChronoMicen est manquant.")]
			GetNoteFailureChronoMicenMissing,
			[Description("'GetNote' n'a pas été exécuté car le nom du fichier attendu n'est pas renseigné.")]
			GetNoteFailureFileNameMissing,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetNote'.")]
			MicenGetNoteFailure,
			[Description("Le Service Micen 'GetNote' a bien retourné une réponse mais celle-ci est vide ou null.")]
			GetNoteFailureResponseEmpty,
			[Description("Le Service Micen 'GetNote' a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
			GetNoteFluxFailureStreamWriter,
			[Description("Une erreur s'est produite lors de l'exécution d'un 'preuveDepot' (note) via COM.")]
			GetPreuveDepotNoteCOMFailed,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'preuveDepot' (note) car le numéro ChronoMicen est manquant.")]
			GetPreuveDepotNoteFailureChronoMicenMissing,
			[Description("'preuveDepot' (note) n'a pas été exécuté car le nom du fichier attendu n'est pas renseigné.")]
			GetPreuveDepotNoteFailureFileNameMissing,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'preuveDepot' (note).")]
			MicenGetPreuveDepotNoteFailure,
			[Description("Le Service Micen 'preuveDepot' (note) a bien retourné une réponse mais celle-ci est vide ou null.")]
			GetPreuveDepotNoteFailureResponseEmpty,
			[Description("Le Service Micen 'preuveDepot' (note) a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
			GetPreuveDepotNoteFluxFailureStreamWriter,
			[Description("Une erreur s'est produite lors de l'exécution d'un 'attestationSignature' (note) via COM.")]
			GetAttestationSignatureNoteCOMFailed,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'attestationSignature' (note) car le numéro ChronoMicen est manquant.")]
			GetAttestationSignatureNoteFailureChronoMicenMissing,
			[Description("'attestationSignature' (note) n'a pas été exécuté car le nom du fichier attendu n'est pas renseigné.")]
			GetAttestationSignatureNoteFailureFileNameMissing,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'attestationSignature' (note).")]
			MicenGetAttestationSignatureNoteFailure,
			[Description("Le Service Micen 'attestationSignature' (note) a bien retourné une réponse mais celle-ci est vide ou null.")]
			GetAttestationSignatureNoteFailureResponseEmpty,
			[Description("Le Service Micen 'attestationSignature' (note) a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
			GetAttestationSignatureNoteFluxFailureStreamWriter,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPreuveDepotNote'. L'index demandé n'est pas un entier.")]
			GetPreuveDepotNoteFailureIndexInvalid,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetNote'. L'index demandé n'est pas un entier.")]
			GetNoteFailureIndexInvalid,
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetAttestationSignatureNote'. L'index demandé n'est pas un entier.")]
			GetAttestationSignatureNoteFailureIndexInvalid,
			[Description("L'ouverture de la minute a échoué")]
			OpenProjectPreparationNotesFailed,
			[Description("Le chargement du flux contenant la note d'information a échoué.")]
			LoadingFluxNoteFailure,
			[Description("Il n'est pas possible de lire le contenu du flux contenant la note d'information, ou bien il est incomplet.")]
			FluxNoteParsingError,

			#region CORRECTIF BUG 3.6 (AASEMonitorApp)

			/// <summary>
			/// CreerFichierListeAnnexeFailed is 168, numbered straight on from FluxNoteParsingError
			/// (167), because #region lines are ignored by the compiler.
			/// </summary>
			[Description("Impossible d'établir la liste des annexes (ListAnnexes.xml)")]
			CreerFichierListeAnnexeFailed,

			#endregion

			#region NOUVEAU TEST 3.6.2 - BUG AASEMonitorApp

			[Description("Non respect de la norme PDF/A.")]
			NotPdfa,
			[Description("Une ou plusieurs annexes ne respectent pas la norme PDF/A.")]
			AnnexesNotPdfa,
			[Description("Le test de construction d'une copie simple a échoué.")]
			EchecTestCopieSimple,
			[Description("Des annexes apparaissent plusieurs fois.")]
			AnnexesDoublon,
			[Description("L'ajout de la liste des annexes dans l'annexe récapitulative a échoué.")]
			EchecPresentationAnnexeRecapitulative,

			#endregion

			#region Evolution 36

			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetNote'. L'index de la note n'est pas indiqué.")]
			GetNoteFailureIndexRequired,
			
			[Description("Une erreur s'est produite lors de l'exécution d'un 'ListeNotes' via COM.")]
			GetListeNotesCOMFailed,

			#endregion

			#region Internes

			/// <summary>
			/// MicenGetMinuteFailure (176) has the same message as MicenGetActeFailure (12), so the
			/// description alone cannot tell them apart and only the member or its value does;
			/// OpenProjectPreparationMinuteFailed and OpenProjectPreparationNotesFailed, and
			/// SearchActeFluxFailureStreamWriter and SearchActeFailureSerializer, also share their
			/// texts.
			/// </summary>
			[Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetActe'.")]
			MicenGetMinuteFailure,
			[Description("Impossible d'utiliser MICEN_CONFIG pour connaitre le chemin à SignActe et DeposActe.")]
			MicenConfigReaderEchec,
			[Description("Impossible de lire le fichier de configuration du client Micen.")]
			MicenConfigFileReaderEchec,
			[Description("La détection du modèle de tablet STU a échoué.")]
			EchecGuessSTU,
			[Description("STU GetReport exception")]
			StuGetReporException,
			/// <summary>
			/// Last member, 181, with no trailing comma; appending a member needs a comma here, and
			/// the new member would take 182.
			/// </summary>
			[Description("Suite à un incident technique, l'OSF doit être relancé.")]
			AppOnDispatcherUnhandledException
			#endregion Internes
		}

		/// <summary>
		/// Evènements qui peuvent être déclenchés au niveau du contrôle OSF, en fonction des actions du signataire ou du déroulement de la séance de signature.
		/// </summary>
		public enum Evenements
		{
			/// <summary>
			/// Every value is written out, so the numbers do not depend on order: they run 0 to 28,
			/// skip 29, then 30 to 49 and 50 to 56. Since OuvertureProjetSignature is 0, an
			/// uninitialized Evenements field reads as a project opening, not as Indetermine.
			/// </summary>
			[Description("Le projet est entrain de s'ouvrir.")]
			OuvertureProjetSignature = 0,
			/// <summary>
			/// Values 0 to 10 follow a project's course in the order the descriptions give:
			/// opening, opened, a signer starting, possibly cancelling, the page shown, signing
			/// begun, a document signed, the signer done, session over, closing, closed. Comparing
			/// two of these numerically follows that order, though nothing here makes events arrive
			/// in it.
			/// </summary>
			[Description("Le projet est ouvert.")]
			ProjetSignatureOuvert = 1,
			[Description("Un signataire se prépare à signer.")]
			SignataireDemarreSeanceSignature = 2,
			[Description("Le signataire a annulé sa séance de signature.")]
			SignataireAnnuleSeanceSignature = 3,
			[Description("La page à signer est présentée au signataire.")]
			PresentationDocumentASigner = 4,
			[Description("Le signataire commence à signer un document.")]
			SignatureDocumentCommencee = 5,
			[Description("Le signataire a terminé de signer un document.")]
			DocumentSigne = 6,
			[Description("Le signataire a signé les documents.")]
			SignataireASigne = 7,
			[Description("La séance de signature est terminée.")]
			SeanceSignatureTerminee = 8,
			[Description("Le projet est entrain de se fermer.")]
			FermetureProjetSignature = 9,
			[Description("Le projet est fermé.")]
			ProjetSignatureFerme = 10,
			/// <summary>
			/// Indetermine sits at 11, among concrete events rather than at 0, so it has to be
			/// assigned explicitly to mean an unknown event.
			/// </summary>
			[Description("Evènement indéterminé")]
			Indetermine = 11,
			[Description("Transmission d'un acte au SignActe (Logiciel ADSN)")]
			ClientMicenTransmissionFlux = 12,
			[Description("Contrôle de l'installation et de la configuration du SignActe (Arborescence)")]
			ClientMicenControlInstallation = 13,
			[Description("Etablissement de la copie simple d'un AASE")]
			GetCopieSimple = 14,
			[Description("Déplacement de la minute")]
			DeplacementMinute = 15,
			[Description("Vérification de l'abonnement de l'étude au MICEN")]
			VerificationAbonnement = 16,
			[Description("Génération d'une copie simple")]
			GenerationCopieSimple = 17,
			[Description("Vérification des droits")]
			VerificationDroits = 18,
			/// <summary>
			/// ClientMicenTransmissionFluxNone (19) is the no-transfer counterpart of
			/// ClientMicenTransmissionFlux (12); the two are separate values, not one value plus a
			/// flag.
			/// </summary>
			[Description("Flux non transféré vers le SignActe (Logiciel ADSN)")]
			ClientMicenTransmissionFluxNone = 19,
			[Description("Génération d'une copie authentique papier")]
			GenerationCopieAuthentiquePapier = 20,
			[Description("Génération d'une copie exécutoire papier")]
			GenerationCopieExecutoirePapier = 21,
			[Description("Enregistrement des droits au Micen")]
			PutDroits = 22,
			[Description("Déplacement d'un acte à la cave ou au coffre")]
			MoveActe = 23,
			[Description("Demande de preuve de dépôt")]
			GetPreuveDepot = 24,
			[Description("Demande de preuve de signature")]
			GetPreuveSignature = 25,
			[Description("Recherche d'un AAE")]
			SearchActe = 26,
			[Description("Prévalidation du client MICEN")]
			Prevalidation = 27,
			/// <summary>
			/// GetMinute is 28; 29 belongs to no member, and the next block starts at 30.
			/// </summary>
			[Description("Récupération de la minute déposée")]
			GetMinute = 28,

			#region Tablettes STU

			[Description("Vérifier l'intégrité d'un flux avant d'entrer en séance de signature")]
			VerificationFluxASigner = 30,
			[Description("Vérifier que le site a le droit d'entrer en séance de signature")]
			VerificationAutorisationSiteAnnexe = 31,
			[Description("Remonter un dossier de signature vers le site principal")]
			TransfertActeASignerVersSitePrincipal = 32,
			[Description("Vérifier l'autorisation de déplacer un acte à la cave ou au coffre")]
			CanMoveActe = 33,
			[Description("Lire la clé Real connectée")]
			LectureCarteReal = 34,
			[Description("Vérifier l'autorisation de récupérer une preuve de signature à la cave ou au coffre")]
			CanGetPreuveSignature = 35,
			[Description("Vérifier l'autorisation de récupérer une preuve de dépôt à la cave ou au coffre")]
			CanGetPreuveDepot = 36,
			[Description("Vérifier l'autorisation de récupérer une copie simple à la cave ou au coffre")]
			CanGetCopieSimple = 37,
			[Description("Vérifier l'autorisation de récupérer une copie authentique à la cave ou au coffre")]
			CanGetCopieAuthentique = 38,
			[Description("Vérifier l'autorisation de chercher un acte à la cave ou au coffre")]
			CanSearchActe = 39,
			[Description("Vérifier l'autorisation de déposer une mention postérieure à la cave ou au coffre")]
			CanDeposerMentionPosterieure = 40,
			[Description("Vérifier l'autorisation d'enregistrer des droits MICEN")]
			CanPutDroits = 41,
			[Description("Vérifier l'autorisation de signer un acte")]
			CanSignActe = 42,
			[Description("Vérifier l'autorisation de demander une copie exécutoire à la cave ou au coffre")]
			CanDemandeCopieExecutoire = 43,
			[Description("Demander la suspension d'une séance de signature à l'annexe avec remontée de la version vers le site principal")]
			SuspensionEtTransfertSitePrincipal = 44,
			[Description("Liste de notaires / collaborateurs de l’office")]
			GetCollaborateurs = 45,
			[Description("Exécuter une action sur un poste d'un site annexe.")]
			SiteAnnexeRequest = 46,
			[Description("Sceller le flux signé par le clerc habilité.")]
			ScellementFlux = 47,
			[Description("Valider le flux scellé après la signature du clerc.")]
			ValidationFluxScelle = 48,
			[Description("Prévalider du flux.")]
			PrevalidationFlux = 49,

			#endregion Tablettes STU

			#region Evolution 36

			[Description("Vérifier l'autorisation de déposer une note à la cave ou au coffre")]
			CanDeposerNote = 50,
			[Description("Récupérer la liste des notes d'information")]
			GetListeNotes = 51,
			/// <summary>
			/// GetNotes (52) is marked obsolete only in its description text; no ObsoleteAttribute
			/// is applied, so the compiler gives no warning when it is used. The text points to
			/// GetNote, which is 56.
			/// </summary>
			[Description("Obsolète - Utiliser GetNote - Récupérer des notes d'information")]
			GetNotes = 52,
			[Description("Récupérer la preuve de dépôt d'une note d'information")]
			GetPreuveDepotNote = 53,
			[Description("Récupérer l'attestation de signature d'une note d'information")]
			GetAttestationSignatureNote = 54,
			[Description("Lecture du flux contenant la note d'information")]
			ReadFluxNote = 55,
			/// <summary>
			/// Last member with no trailing comma. A new member needs a comma here and an unused
			/// explicit value, such as 57; reusing a number already in the list compiles but makes
			/// the two events equal.
			/// </summary>
			[Description("Récupérer la note d'information")]
			GetNote = 56
			#endregion Evolution 36
		}

		/// <summary>
		/// Format de présentation d'une date.
		/// </summary>
		public enum FormatDate
		{
			/// <summary>
			/// No descriptions are attached, and values are implicit 0 to 3, so
			/// EnToutesLettresAvecMille is what an uninitialized field holds. The last member's
			/// name reads as a .NET custom date pattern (day, full month name, four-digit year),
			/// but nothing here turns a member into a pattern string.
			/// </summary>
			EnToutesLettresAvecMille,
			EnToutesLettresAvecMil,
			EnChiffres,
			ddMMMMyyyy
		}

		/// <summary>
		/// Technologie de communication avec le poste de l'office.
		/// </summary>
		public enum LRA
		{
			/// <summary>
			/// NonDefini is 0, so an uninitialized LRA means no channel chosen; no description
			/// attributes are attached, so the string form of each member is its name.
			/// </summary>
			NonDefini,
			OBNODEX,
			WinNot
		}

		/// <summary>
		/// Etablissement concerné par la demande MICEN.
		/// </summary>
		public enum LieuStockage
		{
			/// <summary>
			/// Aucun 0, Cave 1, Coffre 2 by position; each description is the member name in upper
			/// case (AUCUN, CAVE, COFFRE).
			/// </summary>
			[Description("AUCUN")]
			Aucun,
			[Description("CAVE")]
			Cave,
			[Description("COFFRE")]
			Coffre
		}

		#region Actions autorisées

		/// <summary>
		/// Types d'actions possibles et autorisées pour liens OSF (Advanced Scripts) dans RA (WinNot/OBNODEX).
		/// Correspondances :
		/// ActeASigner – CreateProjetActeASigner,
		/// MentionPosterieure	– CreateProjetMentionPosterieure,
		/// ActeAResigner – CreateProjetActeAResigner,
		/// CopieSimpleAvecOSF – CreateProjetCopieSimpleAvecOSF,
		/// MentionAuthentiqueDemat	– CreateProjetMentionCopieAuthentiqueDemat,
		/// CopieAuthentiqueDemat – CreateProjetCopieAuthentiqueDemat,
		/// CopieAuthentiquePapier – CreateProjetCopieAuthentiquePapier,
		/// MentionExecutoireDemat	– CreateProjetMentionCopieExecutoireDemat,
		/// CopieExecutoireDemat – CreateProjetCopieExecutoireDemat,
		/// CopieExecutoirePapier – CreateProjetCopieExecutoirePapier,
		///	FermerOSF	– FermerProjet,
		///	PutDroits – FermerProjet,
		///	CopieSimpleSansOSF – CreateProjetCopieSimpleSansOSF,
		/// GetDroits – FermerProjet,
		/// MoveActe – FermerProjet,
		/// GetCleRealDN - RetournerCleRealDN
		/// </summary>
		public enum LinkOSFActionType
		{
			/// <summary>
			/// Values are implicit from 0, and the trailing comments only record them; the compiler
			/// does not check those comments, so inserting a member above makes every comment below
			/// it wrong.
			/// </summary>
			ActeASigner, // 0
			MentionPosterieure, // 1
			ActeAResigner, // 2
			CopieSimpleAvecOSF, // 3
			MentionAuthentiqueDemat, // 4
			CopieAuthentiqueDemat, // 5
			CopieAuthentiquePapier, // 6
			MentionExecutoireDemat, // 7
			CopieExecutoireDemat, // 8
			CopieExecutoirePapier, // 9
			FermerOSF, // 10
			PutDroits, // 11
			CopieSimpleSansOSF, // 12
			GetDroits, // 13
			MoveActe, // 14
			GetCleRealDN, // 15
			GetPreuveDepot, // 16
			GetPreuveSignature, // 17
			/// <summary>
			/// GetMinute is 18; the next member is set to 20, leaving 19 unused.
			/// </summary>
			GetMinute, // 18
			/// <summary>
			/// The explicit 20 anchors the rest: TransmitToSignActe 21, Note 22, up to
			/// GetPreuveDepotNote 26. Adding one member above would make GetMinute 19; adding two
			/// would give it 20 too, a duplicate C# accepts without complaint.
			/// </summary>
			LireCleRealDN = 20,// 20
			TransmitToSignActe, // 21
			Note, // 22
			GetAttestationSignatureNote, // 23
			GetListeNotes, // 24
			GetNote,//25
			/// <summary>
			/// Last member, 26, with no trailing comma; appending a member after it needs a comma
			/// here and continues at 27.
			/// </summary>
			GetPreuveDepotNote//26
		}

		#endregion

		/// <summary>
		/// Ce mode est permet de lancer l'OSF en mode TSE.
		/// </summary>
		public enum ModeCommunicationOSF
		{
			/// <summary>
			/// En production.
			/// </summary>
			Normal,
			/// <summary>
			/// Pour lancer l'OSF en mode TSE uniquement pour validation.
			/// </summary>
			TSE
		}

		/// <summary>
		/// La nature d'une partie d'un acte.
		/// </summary>
		public enum NaturePartie
		{
			/// <summary>
			/// Aucun is 0 with an empty description, the default for an uninitialized party.
			/// Notaire and Collaborateur carry labels that differ from their names, so a label
			/// lookup and ToString give different text for them.
			/// </summary>
			[Description("")]
			Aucun,
			[Description("Comparant")]
			Comparant,
			[Description("Notaire de l'étude")]
			Notaire,
			[Description("Collaborateur de l'étude")]
			Collaborateur
		}

		#region RA (WinNot/OBNODEX)

		/// <summary>
		/// Source contenant la minute.
		/// </summary>
		public enum SourceMinute
		{
			/// <summary>
			/// Récupère la dernière version du projet de signature à partir du Minutier Central.
			/// </summary>
			[Description("Aller chercher le flux stocké au Minutier Central.")]
			Serveur = 0,
			/// <summary>
			/// Ouvre le projet de signature stocké en local.
			/// </summary>
			[Description("Utiliser le flux stocké en local.")]
			Local = 1
		}

		#endregion

		/// <summary>
		/// Sous répertoires utilisés en mode TSE.
		/// </summary>
		public static class TseRelativePathes
		{
			/// <summary>
			/// Each constant is a relative folder name. Because they are const, their text is
			/// copied into every compiled caller, so a changed value only takes effect in callers
			/// once they are rebuilt.
			/// </summary>
			public const string PutDroits = "PutDroits";
			public const string MoveActe = "MoveActe";
			public const string ActesASigner = "ActesASigner";
			public const string PreuvesDepot = "PreuvesDepot";
			public const string PreuvesSignature = "PreuvesSignature";
			public const string Minutes = "Minutes";
			public const string CopiesSimples = "CopiesSimples";
			public const string CopiesAuthentiquesPapier = "CopiesAuthentiquesPapier";
			public const string CopiesExecutoiresPapier = "CopiesExecutoiresPapier";
			/// <summary>
			/// The constant's name is plural but its value is the singular MentionPosterieure.
			/// Paths use the value, so renaming the constant moves no folder, while changing the
			/// value does.
			/// </summary>
			public const string MentionsPosterieures = "MentionPosterieure";
			public const string CleReal = "CleReal";
			/// <summary>
			/// Name and value differ here too: TransmitToSignActe resolves to the folder
			/// TransmissionsSignActe.
			/// </summary>
			public const string TransmitToSignActe = "TransmissionsSignActe";
			public const string Setups = "Setups";
			#region Evolution 36
			/// <summary>
			/// The five note-related constants hold distinct values, so each note request gets its
			/// own subfolder; nothing stops two constants from holding the same text, which would
			/// send two kinds of file to one folder without any warning.
			/// </summary>
			public const string Notes = "Notes";
			public const string ListesNotes = "ListesNotes";
			public const string NotesDeposees = "NotesDeposees";
			public const string AttestationsSignaturesNotes = "AttestationsSignaturesNotes";
			public const string PreuvesDepotsNotes = "PreuvesDepotsNotes";
			#endregion
		}

		/// <summary>
		/// Type de document signable.
		/// </summary>
		public enum TypeDocumentSignable
		{
			/// <summary>
			/// Aucun 0, Acte 1, Annexe 2 by position. DocumentType uses some of the same names with
			/// other numbers, so the two enums are not interchangeable by cast: casting
			/// TypeDocumentSignable.Acte (1) to DocumentType gives AnnexeRecapitulative. Here
			/// Annexe's description names the summary annex.
			/// </summary>
			[Description("")]
			Aucun,
			[Description("Acte")]
			Acte,
			[Description("Annexe récapitulative")]
			Annexe
		}

		/// <summary>
		/// Type de projet de signature.
		/// </summary>
		public enum TypeProjetSignature
		{
			/// <summary>
			/// Values are implicit 0 to 10, and ActeASigner, at 0, is the default. Positions 0 to 9
			/// line up with the first ten members of LinkOSFActionType (MentionPosterieureASigner
			/// with MentionPosterieure and CopieSimple with CopieSimpleAvecOSF, the rest by
			/// identical name); at 10 they part, NoteASigner here against FermerOSF there.
			/// </summary>
			ActeASigner,
			MentionPosterieureASigner,
			ActeAResigner,
			CopieSimple,
			MentionAuthentiqueDemat,
			CopieAuthentiqueDemat,
			CopieAuthentiquePapier,
			MentionExecutoireDemat,
			CopieExecutoireDemat,
			CopieExecutoirePapier,
			/// <summary>
			/// NoteASigner is 10, the same number as DocumentType.NoteASigner, but the other
			/// members of the two enums do not line up; MentionPosterieureASigner, for instance, is
			/// 1 here and 3 in DocumentType.
			/// </summary>
			NoteASigner
		}

		/// <summary>
		/// Remontée TSE.
		/// </summary>
		public enum TypeRemonteeTSE
		{
			/// <summary>
			/// NonDefinie is 0, so an uninitialized TypeRemonteeTSE means no upload kind was set;
			/// the other two values are 1 and 2 by position.
			/// </summary>
			NonDefinie,
			SeanceSignatureTermineeAnnexe,
			SeanceSignatureSuspendueAnnexeEtRepriseAuSitePrincipal
		}
	}
}
