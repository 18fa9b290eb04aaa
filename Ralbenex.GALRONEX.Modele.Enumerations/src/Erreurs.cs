/*
 * Lists the program's error codes as one enum, and most members carry a French message in a
 * Description attribute from the Attributes namespace imported here. A member without its own
 * value is one more than the member before it, and the first member is 0. Values run from 0 to 348
 * with 91, 168, 181, 185 and 206 unused, then from 349 to 418, then in the explicit groups 419 to
 * 426, 501 to 504 and 601 to 614. Four names share 0, and no member from
 * ANNEXE_INTEGRALITE_NON_CONSULTEE onward has a Description attribute.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Each member's number comes from its position unless it is assigned explicitly. Adding,
    /// removing or reordering a member shifts every implicit value after it, up to the next
    /// explicit one. Wherever this enum is stored or exchanged as an integer, append new members at
    /// the end or give them an explicit value. The explicit values below also act as checkpoints:
    /// if one of them stops matching the count of the members before it, the numbers in between
    /// have shifted.
    /// </summary>
    public enum Erreurs
    {
        /// <summary>
        /// First member, so its value is 0, the enum's default. A field of this type that was never
        /// assigned reads as this member. The message is handled through the Description attribute
        /// like any other member.
        /// </summary>
        [Description("")]
        Aucune,
        /// <summary>
        /// Members from here up to FluxMentionNotExist are numbered implicitly from 1, so this one
        /// is 1 and FluxMentionNotExist is 90.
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
        /// <summary>
        /// Value 7. GetActe failures are split by stage, each with its own number: 7 when the
        /// service answered but the XML file is missing, 11 when the ChronoMicen number is missing,
        /// 12 when the call itself fails and 13 when writing the returned stream to disk fails.
        /// </summary>
        [Description("Le service MICEN a bien retourné l'acte mais le fichier XML est introuvable.")]
        MicenGetActeOkButFluxActeNotExist,
        [Description("Le flux 'Mention' est invalide.")]
        FluxMentionInvalide,
        [Description("Un projet est déjà ouvert pour ce dossier mais dans un autre objectif.")]
        AutreTypeProjetOuvert,
        /// <summary>
        /// Value 10. The message quotes the service name 'GetPoidsMaxActeMentionMo' rather than the
        /// PoidsMaxMinute of the member name, so a search of the messages for that service finds
        /// this member and a search of the names does not.
        /// </summary>
        [Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPoidsMaxActeMentionMo'.")]
        MicenGetPoidsMaxMinuteFailure,
        [Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetActe'. Il est impossible de récupérer l'acte car le numéro ChronoMicen est manquant.")]
        GetActeFluxFailureChronoMicenMissing,
        [Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetActe'.")]
        MicenGetActeFailure,
        [Description("Le Service Micen 'GetActe' a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
        GetActeFluxFailureStreamWriter,
        /// <summary>
        /// Catch-all for failures with no more specific code. ErreurGenerique further down is a
        /// separate member with its own number, so the two cannot be used interchangeably.
        /// </summary>
        [Description("Une erreur non gérée par l'Outil de Signature RALBENEX est survenue.")]
        ErreurNonGeree,
        /// <summary>
        /// Value 15. ParametresLancementOSFInvalides (198) also reports bad launch parameters, with
        /// a different wording and number, so a test for one of them does not match the other.
        /// </summary>
        [Description("Les paramètres de lancement de l'OSF ne sont pas valides ou cohérents.")]
        OpenProjectArgumentInvalid,
        [Description("L'initialisation du nouveau projet de signature a échoué.")]
        OpenProjectPreparationFailed,
        [Description("L'initialisation du projet de signature de la mention postérieure a échoué.")]
        OpenProjectPreparationMentionPosterieureFailed,
        [Description("L'élaboration de l'acte au format PDF incluant les signatures et les mentions a échoué.")]
        OpenProjectBuildActeDerniereVersion,
        /// <summary>
        /// Value 19. FluxNoteParsingError (167) carries the same sentence, extended to the flux
        /// that holds the information note.
        /// </summary>
        [Description("Il n'est pas possible de lire le contenu du flux, ou bien il est incomplet.")]
        FluxParsingError,
        /// <summary>
        /// Value 20. The message points to an incomplete MICEN client setup in general;
        /// ClientMicenFolder1ASignerNotExist (22) is the narrower case for the single folder that
        /// receives projects to sign.
        /// </summary>
        [Description("L'un des dossiers gérés par le SignActe (Logiciel ADSN) est inaccessible ou n'existe pas. L'installation et la configuration du client MICEN semble incomplète.")]
        ClientMicenFolderNotExist,
        /// <summary>
        /// Value 21. ClientMicenTailleFluxError (25) also reports a size limit, for the flux sent
        /// to the Minutier Central; the two keep separate numbers and messages.
        /// </summary>
        [Description("La taille du flux à transmettre ne respecte pas les limites prévues par Real.")]
        RulesTailleFluxEchec,
        [Description("Le dossier dans lequel sont copiés les projets de signature à destination du MICEN est inaccessible ou n'existe pas.")]
        ClientMicenFolder1ASignerNotExist,
        /// <summary>
        /// Value 23. The member name describes the folder state, while the message reports its
        /// consequence, a project already being transmitted.
        /// </summary>
        [Description("Un projet de signature est déjà en cours de transmission.")]
        ClientMicenFolder1ASignerNotEmpty,
        [Description("Le document signé par le notaire est introuvable.")]
        ClientMicenProjetOSFNotExist,
        [Description("La taille du flux à transmettre au Minutier Central dépasse les limites imposées par Real.")]
        ClientMicenTailleFluxError,
        /// <summary>
        /// Value 26, the member just before ChampsDateIntrouvables at 27.
        /// </summary>
        [Description("La copie du flux dans le dossier 1_A_Signer du SignActe (Logiciel ADSN) a échoué.")]
        ClientMicenCopieFluxError,
        /// <summary>
        /// The date text quoted in this message is the marker the tool looks for on the first page.
        /// If the detection rule changes, this text no longer matches what is checked.
        /// </summary>
        [Description("La première page d'un acte à signer doit contenir la date de l'acte. Or, l'outil de signature n'a pas réussi à repérer le texte correspondant, à savoir : L'AN... Le.")]
        ChampsDateIntrouvables,
        /// <summary>
        /// Value 28. ChampsDateIntrouvables (27) covers not finding the date text on page 1; this
        /// member covers the later step of changing that date.
        /// </summary>
        [Description("La modification de la date de l'acte (page 1) a échoué.")]
        SaveDateActeFailed,
        [Description("L'application de la signature dans le PDF a échoué.")]
        SaveSignatureFailed,
        [Description("L'écriture des caractéristiques de la signature dans le flux MICEN a échoué.")]
        WriteDataSignatureFailed,
        [Description("L'incorporation du ou des PDF dans le flux MICEN a échoué.")]
        IncorporatePDF,
        /// <summary>
        /// Value 32. Moving an act appears under several numbers: 56 MoveActeFailed, 106 a missing
        /// ChronoMicen, 107 the COM call, 110 a key that is not a notary's and 426
        /// TransfoMoveActe_LRA, so a check for one of them does not catch the others.
        /// </summary>
        [Description("Le déplacement de l'acte au MICEN a échoué")]
        DeplacementActe,
        [Description("La vérification de l'abonnement de l'étude au MICEN a échoué")]
        VerificationAbonnement,
        /// <summary>
        /// This message is the same as the one on OpenProjectPreparationNotesFailed. Code that maps
        /// a message back to a member cannot tell the two apart.
        /// </summary>
        [Description("L'ouverture de la minute a échoué")]
        OpenProjectPreparationMinuteFailed,
        /// <summary>
        /// Value 35, first of the run that ends at FluxMentionNotExist. Each later member in this
        /// run is 35 plus its distance from here, for example GetMinuteCOMFailed at 89.
        /// </summary>
        [Description("Une erreur s'est produite pendant le montage du fichier PDF")]
        MontagePDFError,
        [Description("L'initialisation du projet de mention copie a échoué.")]
        OpenProjectPreparationMentionCopieFailed,
        [Description("Une erreur s'est produite pendant la génération de la copie.")]
        GenerationCopieEchec,
        [Description("La vérification des droits a échoué")]
        VerificationDroits,
        [Description("L'acte a déjà été signé par le notaire.")]
        ActeDejaSigneParNotaire,
        /// <summary>
        /// Value 40. Key-holder role checks use three numbers: 40 for a notary key that holds a
        /// signature image, 43 for a notary or authorised clerk, 80 for a notary only.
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
        /// <summary>
        /// Value 45. PDF/A failures are spread over many numbers: 45 and 46 here, 169, 170, 214 and
        /// 348, and the business-rule codes 361 and 362.
        /// </summary>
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
        /// <summary>
        /// Value 50, with 51 just after; both refuse a refresh of the minute, one because the
        /// requested operation is not ActeASigner and one because the signing session has begun.
        /// </summary>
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
        /// Value 55. PutDroits has more specific numbers: 108 for a missing key number, 109 for the
        /// COM call and 118 for a key that is not a notary's, while saving rights also fails under
        /// SetDroitsMicenException at 300.
        /// </summary>
        [Description("L'exécution de la requête PutDroits a échoué.")]
        PutDroitsFailed,
        [Description("L'exécution de la requête MoveActe a échoué.")]
        MoveActeFailed,
        /// <summary>
        /// Value 57, opening the GetPreuveDepot group: 58 call failure, 59 disk write of the proof,
        /// 60 empty answer, 61 XML file missing, 68 index not an integer, 70 disk write of the
        /// flux, 84 COM call, 87 missing file name, 88 file already present, and 114 for a user
        /// without the right.
        /// </summary>
        [Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPreuveDepot'. Il est impossible de récupérer l'acte car le numéro ChronoMicen est manquant.")]
        GetPreuveDepotFailureChronoMicenMissing,
        [Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPreuveDepot'.")]
        MicenGetPreuveDepotFailure,
        [Description("Le Service Micen 'GetPreuveDepot' a bien retourné la preuve de dépôt attendue mais l'écriture sur le disque est un échec.")]
        GetPreuveDepotFailureStreamWriter,
        /// <summary>
        /// Value 60. The message covers an empty or null answer, whereas
        /// SearchActeFailureResponseNull (78) speaks only of null.
        /// </summary>
        [Description("Le Service Micen 'GetPreuveDepot' a bien retourné une réponse mais celle-ci est vide ou null.")]
        GetPreuveDepotFailureResponseEmpty,
        [Description("Le service MICEN a bien retourné la preuve de dépôt mais le fichier XML est introuvable.")]
        MicenGetPreuveDepotOkButFichierNotExist,
        [Description("Le diagnostic SignActe a échoué.")]
        DiagnosticSignActe,
        /// <summary>
        /// Value 63, the GetPreuveSignature counterpart of 61. That group uses 64 to 67, 69, 72,
        /// 83, 85, 86 and 113 in the same roles as 57 to 60, 68, 70, 84, 87, 88 and 114 in the
        /// GetPreuveDepot group.
        /// </summary>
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
        /// <summary>
        /// Value 68. The message reports a requested index that is not an integer; the
        /// GetPreuveSignature twin is 69 and the note-related ones are 162 to 164.
        /// </summary>
        [Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPreuveDepot'. Il est impossible de récupérer l'acte car l'index demandé n'est pas un entier.")]
        GetPreuveDepotFailureIndexInvalid,
        [Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetPreuveSignature'. Il est impossible de récupérer l'acte car l'index demandé n'est pas un entier.")]
        GetPreuveSignatureFailureIndexInvalid,
        [Description("Le Service Micen 'GetPreuveDepot' a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
        GetPreuveDepotFluxFailureStreamWriter,
        /// <summary>
        /// Value 71. SearchActeFailureSerializer (79) has exactly this message, so the text alone
        /// cannot tell the two numbers apart.
        /// </summary>
        [Description("Le Service Micen 'SearchActe' a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
        SearchActeFluxFailureStreamWriter,
        [Description("Le Service Micen 'GetPreuveSignature' a bien retourné le flux attendu mais l'écriture sur le disque est un échec.")]
        GetPreuveSignatureFluxFailureStreamWriter,
        [Description("Le service MICEN 'SearchActe' a bien retourné une réponse mais le fichier XML est introuvable.")]
        MicenSearchActeOkButFichierNotExist,
        /// <summary>
        /// Value 74; 75 and 76 follow for a missing CRPCEN and a missing storage place, then 77 for
        /// the call itself and 78 for a null answer.
        /// </summary>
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
        /// <summary>
        /// Value 81. The message quotes the method name AddDateSignatureToPartieTextuelle(), so a
        /// renamed method leaves this text naming the old one.
        /// </summary>
        [Description("L'exécution de la méthode AddDateSignatureToPartieTextuelle() a échoué.")]
        AddDateSignatureToPartieTextuelleEchec,
        [Description("Le traitement de l'image a échoué.")]
        TraitementImages,
        /// <summary>
        /// Value 83. COM-call failures take a separate number per operation: 83, 84, 89, 107, 109,
        /// 138, 144, 150, 156 and 175.
        /// </summary>
        [Description("Une erreur s'est produite lors de l'exécution d'un 'GetPreuveSignature' via COM.")]
        GetPreuveSignatureCOMFailed,
        [Description("Une erreur s'est produite lors de l'exécution d'un 'GetPreuveDepot' via COM.")]
        GetPreuveDepotCOMFailed,
        [Description("'GetPreuveSignature' n'a pas été exécuté car le nom du fichier attendu n'est pas renseigné.")]
        GetPreuveSignatureFailureFileNameMissing,
        /// <summary>
        /// Value 86. The message says the operation was not run because the target file already
        /// exists; 88 is the GetPreuveDepot twin.
        /// </summary>
        [Description("'GetPreuveSignature' n'a pas été exécuté car le fichier attendu existe déjà.")]
        GetPreuveSignatureFailureFileExists,
        [Description("'GetPreuveDepot' n'a pas été exécuté car le nom du fichier attendu n'est pas renseigné.")]
        GetPreuveDepotFailureFileNameMissing,
        [Description("'GetPreuveDepot' n'a pas été exécuté car le fichier attendu existe déjà.")]
        GetPreuveDepotFailureFileExists,
        [Description("Une erreur s'est produite lors de l'exécution d'un 'GetMinute' via COM.")]
        GetMinuteCOMFailed,
        /// <summary>
        /// Last implicit member before the explicit 92. One insertion above it moves it to 91 and
        /// closes the gap without any compile error; a second moves it to 92, the value of
        /// OpenOSF_ModeTSE, which C# also accepts, and the two names then share one number.
        /// </summary>
        [Description("Flux Mention non trouvé.")]
        FluxMentionNotExist,
        /// <summary>
        /// Explicit 92, one more than the next implicit value, so no member is numbered 91. Members
        /// up to GetCollaborateurs continue from here: 93 through 124.
        /// </summary>
        [Description("L'ouverture du projet OSF en mode TSE a échoué.")]
        OpenOSF_ModeTSE = 92,
        /// <summary>
        /// Value 93, opening the run after the explicit 92. Casting 91 to Erreurs still compiles
        /// and runs, but Enum.IsDefined finds no member for it.
        /// </summary>
        [Description("Le flux à déposer n'existe pas ou n'est pas défini.")]
        FluxADeposerNotExist,
        [Description("Echec de la méthode HashFile().")]
        HashFileFailed,
        [Description("Toutes les annexes ne sont pas présentes dans le flux à déposer.")]
        FluxIncomplet,
        [Description("Le flux à signer n'a pas été prévalidé par le client MICEN.")]
        FluxNonPrevalideParClientMICEN,
        /// <summary>
        /// Value 97. Stored-procedure exceptions sit at 97, 100 and 103, and failed notifications
        /// through a stored procedure at 104, 253, 254, 256, 257 and 268.
        /// </summary>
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
        /// <summary>
        /// Value 104. NotifierEvenementSignaturePSKO (257) has the same sentence except that the
        /// word for event carries an acute accent there and a grave one here, so the two texts
        /// differ by one character.
        /// </summary>
        [Description("La notification de l'évènement de signature par procédure stockée a échoué")]
        NotifierEvenementSignaturePS,
        /// <summary>
        /// Value 105. The message quotes 'GetActe' though the member name says GetMinute;
        /// MicenGetMinuteFailure (176) does the same.
        /// </summary>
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
        /// <summary>
        /// Value 110. The notary-only refusals are 110 for moving an act, 118 for saving rights and
        /// 120 for sending to signature.
        /// </summary>
        [Description("Le déplacement d'un acte à la cave ou au coffre est réservé aux détenteurs d'une clé 'notaire'.")]
        CanMoveActe_NotNotaire,
        [Description("La lecture de la clé a échoué.")]
        EchecLectureCle,
        [Description("Une erreur s'est produite pendant l'analyse de la carte connectée.")]
        ParserSacreUserNumberException,
        /// <summary>
        /// Value 113, first of five per-operation permission refusals that run to 117 for searching
        /// an act; all five names end in NOK.
        /// </summary>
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
        /// <summary>
        /// Value 120. Transmission to SignActe is split into 121 and 122 under the prefix
        /// TransmissionToSignActe_ and 123 and 124 under TransmitToSignActe_, so a search on one
        /// prefix misses the other pair.
        /// </summary>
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
        /// <summary>
        /// Value 125, the 33rd member after OpenOSF_ModeTSE, so it directly precedes the explicit
        /// 126 of OsfObsolete with no number skipped. One insertion in that run moves this to 126,
        /// the value of OsfObsolete; C# accepts the duplicate and both names then share one number.
        /// </summary>
        [Description("Une erreur s'est produite lors de l'exécution d'un 'GetCollaborateurs'.")]
        GetCollaborateurs,
        /// <summary>
        /// Explicit 126, so no member is numbered 125. Members up to FluxNoteParsingError continue
        /// from here: 127 through 167.
        /// </summary>
        [Description("L'OSF installé sur le poste n'est pas à jour.")]
        OsfObsolete = 126,
        /// <summary>
        /// Value 127, opening the run that ends at FluxNoteParsingError. Each member in it is 127
        /// plus its distance from here, so AttributDigestControlMissing is 131.
        /// </summary>
        [Description("Le lancement de la validation du flux par SignActe a échoué.")]
        LancementValidationSignActe,
        [Description("Le scellement du flux signé par le clerc habilité a échoué.")]
        EchecScellementFlux,
        /// <summary>
        /// Value 129. EchecScellementFlux (128) reports a sealing that failed, this member an
        /// exception thrown while sealing.
        /// </summary>
        [Description("Une exception s'est produite pendant le scellement du flux signé par le clerc habilité.")]
        ExceptionScellementFlux,
        [Description("Le rechargement du flux prévalidé a échoué.")]
        EchecRefreshActeASigner,
        [Description("Le flux récupéré n'est pas prévalidé. (attribut DigestControl manquant).")]
        AttributDigestControlMissing,
        [Description("Le Client MICEN n'a pas validé ce flux.")]
        ClientMicenPrevalidationFalse,
        /// <summary>
        /// Value 133. TE_FLUX_PREVALIDATION_INTERROMPUE (416) also names an interrupted
        /// prevalidation, but under another number and without a Description attribute.
        /// </summary>
        [Description("La prévalidation a été interrompue avant sa réalisation.")]
        PrevalidationCanceled,
        [Description("La note à signer est introuvable.")]
        NoteASignerIntrouvable,
        [Description("Le flux 'Note' est invalide.")]
        FluxNoteInvalide,
        /// <summary>
        /// Value 136. OpenProjectPreparationNotesFailed (165) differs from this name by one letter
        /// and carries another message, the one it shares with 34.
        /// </summary>
        [Description("L'initialisation du projet de signature de la note a échoué.")]
        OpenProjectPreparationNoteFailed,
        [Description("Flux Note non trouvé.")]
        FluxNoteNotExist,
        /// <summary>
        /// Value 138. GetListeNotesCOMFailed (175) differs by one letter; its message names
        /// 'ListeNotes' where this one names 'GetListeNotes'.
        /// </summary>
        [Description("Une erreur s'est produite lors de l'exécution d'un 'GetListeNotes' via COM.")]
        GetListeNoteCOMFailed,
        /// <summary>
        /// Value 139. Each of the four note services gets six consecutive numbers in one order, COM
        /// call, missing ChronoMicen, missing file name, service failure, empty answer, disk write:
        /// GetListeNote from 138, GetNote from 144, preuveDepot (note) from 150 and
        /// attestationSignature (note) from 156.
        /// </summary>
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
        /// <summary>
        /// Value 150. The messages of this group call the service 'preuveDepot' (note), while the
        /// index error at 162 calls it 'GetPreuveDepotNote'.
        /// </summary>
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
        /// <summary>
        /// Value 162, with 163 for GetNote and 164 for GetAttestationSignatureNote; a GetNote index
        /// that is not given at all is a separate case at 174.
        /// </summary>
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
        /// <summary>
        /// Value 167, last of the run from 127. The explicit 169 of NotPdfa leaves 168 free, so one
        /// insertion in the run fills 168 and a second gives this member 169, the value of NotPdfa.
        /// </summary>
        [Description("Il n'est pas possible de lire le contenu du flux contenant la note d'information, ou bien il est incomplet.")]
        FluxNoteParsingError,
        /// <summary>
        /// Explicit 169, so no member is numbered 168. The next four values are pinned explicitly,
        /// and each matches the count, so those four lines can be read as a check.
        /// </summary>
        [Description("Non respect de la norme PDF/A.")]
        NotPdfa = 169,
        /// <summary>
        /// Same message as AnnexeNotPdfa further down, but a different number. Code that maps a
        /// message back to a member cannot tell the two apart.
        /// </summary>
        [Description("Une ou plusieurs annexes ne respectent pas la norme PDF/A.")]
        AnnexesNotPdfa = 170,
        /// <summary>
        /// Value 171. Simple copies also appear at 115 for the user's right, 253 for the
        /// stored-procedure notification and 363 among the business rules.
        /// </summary>
        [Description("Le test de construction d'une copie simple a échoué.")]
        EchecTestCopieSimple = 171,
        /// <summary>
        /// Explicit 173 below; GetNoteFailureIndexRequired then continues implicitly at 174.
        /// </summary>
        [Description("Des annexes apparaissent plusieurs fois.")]
        AnnexesDoublon = 172,
        /// <summary>
        /// Value 173, the last of the pinned values. Its implicit value would also be 173 as long
        /// as it directly follows 172.
        /// </summary>
        [Description("L'ajout de la liste des annexes dans l'annexe récapitulative a échoué.")]
        EchecPresentationAnnexeRecapitulative = 173,
        /// <summary>
        /// Value 174. GetNoteFailureIndexInvalid (163) covers an index that is not an integer; this
        /// member covers an index that is not given at all.
        /// </summary>
        [Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetNote'. L'index de la note n'est pas indiqué.")]
        GetNoteFailureIndexRequired,
        [Description("Une erreur s'est produite lors de l'exécution d'un 'ListeNotes' via COM.")]
        GetListeNotesCOMFailed,
        /// <summary>
        /// Same message as MicenGetActeFailure (value 12), under a different number. A message
        /// alone does not identify the member.
        /// </summary>
        [Description("Une erreur s'est produite lors de l'utilisation du Service Micen 'GetActe'.")]
        MicenGetMinuteFailure,
        /// <summary>
        /// Value 177, followed by 178; 177 concerns reading MICEN_CONFIG for the SignActe and
        /// DeposActe paths, 178 reading the MICEN client configuration file.
        /// </summary>
        [Description("Impossible d'utiliser MICEN_CONFIG pour connaitre le chemin à SignActe et DeposActe.")]
        MicenConfigReaderEchec,
        [Description("Impossible de lire le fichier de configuration du client Micen.")]
        MicenConfigFileReaderEchec,
        [Description("Cette méthode ou ce cas d'utilisation n'est pas implémenté pour Signature.")]
        FonctionnaliteNonImplementeePourSignature,
        /// <summary>
        /// Value 180, the last before the unused 181. One insertion between 174 and here makes this
        /// 181; two make it 182, the value of DiagnosticKO.
        /// </summary>
        [Description("Cette méthode ne contient pas l'implémentation de l'acte à signer à distance.")]
        ActeASignerADistanceNotImplemented,
        /// <summary>
        /// Explicit 182. The member before it, ActeASignerADistanceNotImplemented, is 180, so no
        /// member is numbered 181. StopSignActeKO is 183 and LireMetadonneesOfficeKO is 184.
        /// </summary>
        [Description("Le diagnostic est KO.")]
        DiagnosticKO = 182,
        /// <summary>
        /// Value 183, then LireMetadonneesOfficeKO at 184. The explicit 186 below leaves 185 free,
        /// so one insertion after DiagnosticKO is absorbed and a second collides with
        /// ChronoOfficeNonDefini.
        /// </summary>
        [Description("Echec arrêt de SignActe Serveur.")]
        StopSignActeKO,
        [Description("Echec lecture des métadonnées d'un office.")]
        LireMetadonneesOfficeKO,
        /// <summary>
        /// Explicit 186, so no member is numbered 185. Members up to ChronoOfficeDifferent continue
        /// from here: 187 through 205.
        /// </summary>
        [Description("Le chrono-office n'est pas défini.")]
        ChronoOfficeNonDefini = 186,
        /// <summary>
        /// Value 187. Settings checks run from 186 to 192: chrono-office, OBNODEX connection
        /// string, three values for the Micen service headers, then the project path, unreachable
        /// at 191 and not set at 192.
        /// </summary>
        [Description("La ConnectionString pour OBNODEX n'est pas définie.")]
        ConnectionStringNonDefini,
        [Description("Le code LRA à fournir en entête des services Micen n'est pas défini.")]
        CodeLRAForRealNonDefini,
        [Description("La version du LRA à fournir en entête des services Micen n'est pas définie.")]
        VersionLRAForRealNonDefini,
        [Description("Le code SSII à fournir en entête des services Micen n'est pas défini.")]
        CodeSSIIForRealNonDefini,
        [Description("Le chemin au projet de l'OSF n'existe pas ou n'est pas accessible.")]
        ProjectPathNotExist,
        [Description("Le chemin au projet de l'OSF n'est pas défini.")]
        ProjectPathNonDefini,
        /// <summary>
        /// Value 193, then 194 for several recueils and 195 for none defined in the flux; other
        /// recueil checks are 260, 372 and 373.
        /// </summary>
        [Description("Aucun recueil n'est associé au notaire instrumentaire.")]
        AucunRecueilNotaireInstrumentaire,
        [Description("Plusieurs recueils sont associés au notaire instrumentaire.")]
        PlusieursRecueilsPourLeNotaireInstrumentaire,
        [Description("Les recueils de signature ne sont pas définis.")]
        RecueilsNonDefinisDansLeFlux,
        /// <summary>
        /// Value 196. NotNullObjectError (223) is its opposite, a value set that should stay null
        /// or empty; among the validation rules, VALIDATOR_NOT_NULL (349) and VALIDATION_NOT_EMPTY
        /// (352) report the same two cases.
        /// </summary>
        [Description("Des éléments ne sont pas définis.")]
        NullObjectError,
        /// <summary>
        /// Value 197. Err_CreationRepertoire (376) covers creating a folder, and
        /// ClientMicenFolderNotExist (20) the MICEN client folders.
        /// </summary>
        [Description("Le dossier n'existe pas")]
        DirectoryNotExists,
        [Description("Les paramètres de lancement de l'OSF sont invalides.")]
        ParametresLancementOSFInvalides,
        [Description("La sauvegarde des flux dans le dossier de travail de l'OSF a échoué.")]
        EchecSaveFlux,
        [Description("L'OSF ne peut pas ouvrir le dossier.")]
        EchecCreateViewModel,
        /// <summary>
        /// Value 201. ExceptionSTU (339) is the other member about the STU tablet.
        /// </summary>
        [Description("La détection du modèle de tablet STU a échoué.")]
        EchecGuessSTU,
        [Description("Une exception s'est produite pendant la valorisation de la propriété 'Visé' de l'une des annexes.")]
        EchecSetPropertyAnnexeLue,
        /// <summary>
        /// Value 203. VALIDATION_DATETIME_NULL (351) also reports a date not set, among the
        /// validation rules.
        /// </summary>
        [Description("Date non définie.")]
        DateNonDefinie,
        [Description("La mention de conformité de la copie authentique papier n'est pas définie.")]
        MentionConformiteNonDefinie,
        /// <summary>
        /// Value 205, last of the run from 187. The explicit 207 of TypeProjetNonConcerne leaves
        /// 206 free, so a second insertion in that run collides with it.
        /// </summary>
        [Description("Le chrono-office transmis par le LRA est différent de celui actuellement ouvert dans l'OSF.")]
        ChronoOfficeDifferent,
        /// <summary>
        /// Explicit 207, so no member is numbered 206. The 50 members that follow take 208 through
        /// 257, which lines up with the explicit 258 on GetFullEnveloppeKO.
        /// </summary>
        [Description("Le dossier actuel n'est pas concerné par cette opération.")]
        TypeProjetNonConcerne = 207,
        /// <summary>
        /// Value 208, opening the run pinned by GetFullEnveloppeKO at 258. Reading-session codes
        /// are 208 already finished, 209 finished, 210 appendices still unread and 219 not yet
        /// finished.
        /// </summary>
        [Description("La séance de lecture est déjà terminée.")]
        SeanceLectureDejaTerminee,
        [Description("La séance de lecture est terminée.")]
        SeanceLectureTerminee,
        [Description("Toutes les annexes n'ont pas été lues. La séance de lecture n'est pas terminée.")]
        AnnexesNonLues,
        /// <summary>
        /// Value 211. The member name speaks of the server program not being found while the
        /// message says starting it failed; EchecStartSAServeur (302) and SAServerNonInstalle (303)
        /// are the other start and install cases, the second spelled SAServer, so a search on one
        /// spelling misses it.
        /// </summary>
        [Description("Le démarrage de Micen SignActe, Logiciel ADSN, a échoué.")]
        SAServeurExeNotFound,
        /// <summary>
        /// Value 212. ClercHabiliteADistance (377) reports the same restriction for remote sessions
        /// under another number, and ClercSignataireInterdit (340) bars any clerk from collecting
        /// the parties' signatures.
        /// </summary>
        [Description("Les clercs habilités ne sont pas permis pour les signatures à distance.")]
        ClercHabiliteSignataireInterdit,
        /// <summary>
        /// Value 213. FluxNonPrevalideParClientMICEN (96) and ClientMicenPrevalidationFalse (132)
        /// are the other not-prevalidated cases.
        /// </summary>
        [Description("La minute à déposer comporte des anomalies et n'est pas prévalidée.")]
        FluxNonPrevalide,
        /// <summary>
        /// Value 214; the plural AnnexesNotPdfa is 170, and NonConformiteAnnexes (362) carries a
        /// third wording of the same failure.
        /// </summary>
        [Description("Une ou plusieurs annexes ne respectent pas la norme PDF/A.")]
        AnnexeNotPdfa,
        /// <summary>
        /// Value 215 for an act not set in the flux, and ActeNotExist at 216 for one set but not
        /// found; ActeIntrouvable (3) covers a project with no act.
        /// </summary>
        [Description("L'acte n'a pas été défini dans le flux.")]
        ActeNull,
        [Description("L'acte n'a pas été retrouvé dans le flux.")]
        ActeNotExist,
        /// <summary>
        /// Value 217. Already-signed acts use 39 for the notary, 217 for a party and 218 for the
        /// authorised clerk.
        /// </summary>
        [Description("L'acte a déjà été signé par cette partie.")]
        ActeDejaSigneParPartie,
        [Description("L'acte a déjà été signé par le clerc habilité.")]
        ActeDejaSigneParClerc,
        /// <summary>
        /// The character between "cliqué" and "sur" is a non-breaking space, so the line does not
        /// wrap between them. Keep the escape when editing this text.
        /// </summary>
        [Description("Vous ne pouvez pas commencer à faire signer les comparants tant que vous n'avez pas cliqué\u00A0sur le bouton [Terminer la séance de lecture].")]
        SeanceLectureNonTerminee,
        [Description("La clé REAL attendue n'est pas connectée.")]
        CleAttendueInvalide,
        /// <summary>
        /// Value 221. DROITS_INSUFFISANTS (419) differs only in case and underscores but is a
        /// separate member with another number and no message.
        /// </summary>
        [Description("Les droits de l'utilisateur connecté sont insuffisants.")]
        DroitsInsuffisants,
        [Description("Une nouvelle version du dossier Micen est disponible.")]
        NouveauDossierEnvoyeParLRA,
        [Description("Une propriété a été valorisée alors qu'elle devrait rester null ou vide.")]
        NotNullObjectError,
        [Description("La séance de signature à distance n'est pas à l'état PREPAREE")]
        EtatSeanceNonPrepare,
        /// <summary>
        /// Value 225, and LibelleNoteDoublon is 226; ILExisteDejaUneNoteDuMemeLibelle (370) reports
        /// the same duplicate note label among the business rules.
        /// </summary>
        [Description("Un dossier est déjà ouvert pour une autre séance de signature.")]
        AutreSeanceADistanceID,
        /// <summary>
        /// The double space in this message is part of the literal. Text comparisons on this
        /// description must include it.
        /// </summary>
        [Description("Le libellé de la note d'information à  déposer est déjà utilisé.")]
        LibelleNoteDoublon,
        /// <summary>
        /// Value 227. Mention-index checks run from 227 to 232 here and from 364 to 369 among the
        /// business rules: first index must be 1 at 227 and 365, an index of zero at 229 and 368.
        /// </summary>
        [Description("L'index de la première mention d'un acte électronique doit être 1.")]
        IndexPremiereMentionShouldBe1,
        [Description("Incohérence dans la liste des mentions déposée : L'index de la dernière mention déposée est null.")]
        LastIndexMentionNull,
        [Description("Incohérence dans la liste des mentions déposée : L'index de la dernière mention déposée est 0.")]
        LastIndexMention0,
        [Description("L'index de la prochaine mention n'est pas valide")]
        NewMentionIndexInvalid,
        /// <summary>
        /// Value 231. The member name says Null while the message says the new mention's index is
        /// not numeric.
        /// </summary>
        [Description("L'index de la nouvelle mention n'est pas numérique")]
        IndexNouvelleMentionNull,
        [Description("Index non numérique(s) trouvé(s) dans la liste des mentions déposées")]
        BadIndexMentionDeposee,
        [Description("Le FileSystemWatcher a déclenché une erreur")]
        FileSystemWatcherError,
        [Description("La clé connectée n'autorise pas la signature du recueil.")]
        CrpcenRecueilDifferentCrpcenCle,
        /// <summary>
        /// Value 235. The singular RecueilNotaireParticipantNonSigne is a separate member at 612
        /// with no message.
        /// </summary>
        [Description("Tous les recueils des notaires participants n'ont pas été signés.")]
        RecueilsNotaireParticipantNonSignes,
        [Description("En mode 'déconnecté, le notaire ou le clerc ne doivent pas apposer leur signature.")]
        SignataireInterditModeDeconnecte,
        /// <summary>
        /// Value 237. Other general-purpose codes are ErreurNonGeree (14), Exception (354) and
        /// ErreurTechnique (375), each with its own message.
        /// </summary>
        [Description("Erreur générique")]
        ErreurGenerique,
        [Description("Une erreur s'est produite pendant le chargement des pièces du dossier")]
        CompleterDossierAsyncErreur,
        /// <summary>
        /// Value 239. FLUX_ECHEC_VALIDATION_AAE (353) also reports a flux that does not match its
        /// schema, among the validation rules.
        /// </summary>
        [Description("Le flux ne respecte pas les schémas XSD")]
        SchemaXSDNonRespecte,
        [Description("Le dossier Micen n'est pas valide.")]
        ValidationOSFModelKO,
        /// <summary>
        /// Value 241. ActeImparfaitManquant (503) has a similar name in the 501 group but no
        /// message.
        /// </summary>
        [Description("Le dossier ne contient pas l'acte imparfait à prévalider.")]
        ActeImparfaitAPrevaliderNull,
        [Description("Micen SignActe, Logiciel ADSN, n'a pas validé ce dossier")]
        ValidationSAServeurKO,
        [Description("La validation du flux de type Minute a échoué")]
        ValidationFluxMinuteKO,
        [Description("Le flux de type Minute n'existe pas ou sa désérialisation a échoué")]
        FluxMinuteNull,
        /// <summary>
        /// Value 245. The members from here to GetListeNotesKO at 252 all end in KO;
        /// GetPreuveDepotKO at 247 is separate from the service failure MicenGetPreuveDepotFailure
        /// at 58.
        /// </summary>
        [Description("L'inscription en base de données a échoué")]
        InscriptionDatabaseKO,
        [Description("La recherche de l'acte déposé au Micen a échoué")]
        RechercherActeKO,
        [Description("La recherche de la preuve de dépot a échoué")]
        GetPreuveDepotKO,
        [Description("La recherche de l'attestation de signature a échoué")]
        GetAttestationSignatureKO,
        [Description("Le chargement de l'annuaire notarial a échoué")]
        GetAnnuaireOfficesKO,
        [Description("Le chargement des séances de signatures à distance a échoué")]
        ListeSeancesSignatureADistanceKO,
        [Description("L'initialisation de la séance de signature à distance a échoué")]
        InitialisationSeanceADistanceKO,
        [Description("La récupération de la liste des notes d'information a échoué")]
        GetListeNotesKO,
        [Description("La notification de la copie simple par procédure stockée a échoué")]
        NotifierCopieSimplePSKO,
        [Description("La notification de l'erreur par procédure stockée a échoué")]
        NotifierErreurPSKO,
        /// <summary>
        /// Value 255, the one notification failure in this stretch without PS in its name.
        /// </summary>
        [Description("La notification de l'évènement de signature a échoué")]
        NotifierEvenementSignatureKO,
        [Description("La notification de l'évènement par procédure stockée a échoué")]
        NotifierEvenementSimplePSKO,
        /// <summary>
        /// Value 257, the 50th member after TypeProjetNonConcerne. One insertion in that run makes
        /// this 258, a duplicate of GetFullEnveloppeKO.
        /// </summary>
        [Description("La notification de l'événement de signature par procédure stockée a échoué")]
        NotifierEvenementSignaturePSKO,
        /// <summary>
        /// Explicit 258, equal to the value it would get implicitly. The line confirms that the 50
        /// members before it have not shifted. Members up to GetChronoOfficeException continue from
        /// here: 259 through 336.
        /// </summary>
        [Description("La récupération du dossier complet a échoué.")]
        GetFullEnveloppeKO = 258,
        /// <summary>
        /// Value 259, opening the longest implicit run, 78 members. Each is 259 plus its distance
        /// from here, so OSFDejaOuvert is 281.
        /// </summary>
        [Description("La récupération de l'état de la séance de signature a échoué")]
        LireEtatSeanceSeanceSignatureADistanceKO,
        [Description("L'identification des notaires associé au(x) recueil(s) n'est pas valide.")]
        IdentificationNotaireRecueil,
        [Description("Le flux à valider n'est pas défini.")]
        FluxAValiderUndefined,
        [Description("Le flux à valider n'a pas été trouvé ou est inaccessible.")]
        FluxAValiderNotExist,
        [Description("Le flux à valider dépasser la limite de taille.")]
        FluxAValiderTropLourd,
        /// <summary>
        /// Value 264. The Micen limits for an act to sign use 266 for limits not met and 267 for an
        /// error while checking them.
        /// </summary>
        [Description("Les limitations Micen n'ont pas été fournies à l'OSF")]
        LimitationsNonFournies,
        [Description("La simulation de la séance de signature a échoué")]
        SimulerSeanceSignatureEchec,
        [Description("Les limitations Micen pour un acte à signer ne sont pas respectées")]
        LimitationActeASignerNonRespectees,
        [Description("Une erreur s'est produite pendant le contrôle des limitations Micen pour un acte à signer")]
        LimitationActeASignerErreur,
        [Description("La notification de la copie authentique papier par procédure stockée a échoué")]
        NotifierCopieAuthentiquePapierPSKO,
        [Description("La validation du flux Mention a échoué")]
        ValidationFluxMentionKO,
        /// <summary>
        /// Value 270. Mention sizes use 270 for the critical size and 271 for the maximum,
        /// NoteTailleCritiqueAtteinte (274) is the note case, and RV_MENTION_OSF_FLUX_SIZE and its
        /// _CRITIQUE variant (406, 407) have no message.
        /// </summary>
        [Description("La taille critique autorisée pour le dépot d'une mention est atteinte.")]
        MentionTailleCritiqueAtteinte,
        [Description("La taille maximum autorisée pour le dépot d'une mention est atteinte.")]
        WarningMentionTailleMaxiAtteinte,
        [Description("La récupération de la minute déposée a échoué.")]
        LoadMinuteDeposeeErreur,
        [Description("La validation du flux Note a échoué")]
        ValidationFluxNoteKO,
        [Description("La taille critique autorisée pour le dépot d'une note est atteinte.")]
        NoteTailleCritiqueAtteinte,
        /// <summary>
        /// Value 275; 305 and 306 add the archive and safe cases, and 301, 304, 307 and 308 hold
        /// the other checks of an authorised clerk.
        /// </summary>
        [Description("Le clerc n'est pas habilité à faire signer un acte.")]
        ClercNonHabilite,
        [Description("Erreur à la récupération de la dernière version du dossier.")]
        RecupereDossier,
        /// <summary>
        /// Value 277. Missing Micen folder data is split: 277 no key, 279 no folder, 282 neither,
        /// and 280 a key that does not match the folder.
        /// </summary>
        [Description("La clé du dossier Micen n'est pas fournie.")]
        DossierMicenKeyNull,
        [Description("Les propriétés de l'utilisateur ne sont pas fournis.")]
        UserParametresNull,
        [Description("Le dossier Micen n'a pas été fourni à l'OSF.")]
        DossierMicenNull,
        [Description("La clé du dossier Micen n'est pas cohérente avec le dossier.")]
        DossierMicenKeyIncoherentes,
        /// <summary>
        /// Value 281. OSFOccupe (345) and OSFOccupeAutreDossier (401) are the busy cases; the
        /// latter has no message.
        /// </summary>
        [Description("L'OSF est déjà ouvert.")]
        OSFDejaOuvert,
        [Description("Le LRA n'a fourni ni le dossier Micen ni sa clé.")]
        DossierMicenKeyAndDossierMicenNull,
        [Description("L'OSF est ouvert hors connexion et n'accepte aucune demande du LRA.")]
        OSFOuvertHorsConnexion,
        [Description("La récupération du dossier Micen auprès du LRA a échoué.")]
        EchecRecuperationDossierMicen,
        [Description("La récupération de l'annexe a échoué.")]
        EchecRecuperationAnnexe,
        [Description("Le LRA interdit cette opération.")]
        RefusLRA,
        [Description("La transmission de la dernière version du dossier Micen sur le serveur de l'étude a échoué.")]
        EchecBackupDossierMicen,
        [Description("La transmission du rapport de validation au LRA a échoué.")]
        EchecPostValidation,
        /// <summary>
        /// Value 289, with FaireSignerException at 290 for starting the signature.
        /// </summary>
        [Description("La signature a échoué.")]
        SignatureWindowException,
        [Description("Le lancement de la signature a échoué.")]
        FaireSignerException,
        [Description("Suite à un incident technique, l'OSF doit être relancé.")]
        AppOnDispatcherUnhandledException,
        [Description("Impossible de réaliser la notification d'une modification de l'acte à signer.")]
        NotifierModificationActeASigner,
        [Description("L'affectation de la valeur du champ a échoué.")]
        ErreurSetChampValue,
        [Description("L'annulation de la signature du notaire a échoué.")]
        AnnulationSignatureNotaireException,
        /// <summary>
        /// Value 295; GetChronoOfficeException has the same message at 336, and
        /// MicenErreurRetrouverChronoMicen (421) has a similar name and no message.
        /// </summary>
        [Description("La recherche du chrono-micen a échoué.")]
        GetChronoMicenException,
        /// <summary>
        /// Value 296. GetEtatMentionException (314) and GetEtatNoteException (315) cover the
        /// mention and note states; MicenErreurRetrouverEtatActe (422) has no message.
        /// </summary>
        [Description("La recherche de l'état de l'acte Micen a échoué.")]
        GetEtatActeException,
        [Description("La recherche de l'acte Micen a échoué.")]
        SearchActeException,
        [Description("La purge de la base locale a échoué.")]
        PurgeLocalDatabaseException,
        [Description("La recherche des droits du collaborateur a échoué.")]
        GetDroitsMicenException,
        [Description("L'enregistrement des droits du collaborateur a échoué.")]
        SetDroitsMicenException,
        [Description("Le contrôle des habilitations a échoué.")]
        EchecControleAutorisationsClercHabilite,
        [Description("SignActe n'est pas démarré ou n'est pas prêt.")]
        EchecStartSAServeur,
        [Description("SignActe n'est pas installé.")]
        SAServerNonInstalle,
        /// <summary>
        /// Value 304, reporting a clerk check skipped because SignActe is absent; 307 is the same
        /// for no key connected.
        /// </summary>
        [Description("SignActe n'est pas installé. L'habilitation du clerc n'a pas été vérifiée.")]
        ClercHabiliteNonControleCarSignActeNonInstalle,
        [Description("Le clerc n'est pas habilité à faire signer un acte stocké aux archives.")]
        ClercNonHabiliteArchives,
        [Description("Le clerc n'est pas habilité à faire signer un acte stocké au coffre.")]
        ClercNonHabiliteCoffre,
        [Description("Aucune clé connectée. L'habilitation du clerc n'a pas été vérifiée.")]
        ClercHabiliteNonControleCarAucuneCleConnectee,
        [Description("Attention : pour terminer la séance de lecture vous devez insérer la clé du clerc habilité défini dans l'acte.")]
        ClercHabiliteMauvaiseCle,
        /// <summary>
        /// Value 309, with 310 for one note and 311 for the minute.
        /// </summary>
        [Description("Le téléchargement de la liste des notes d'information a échoué.")]
        DownloadListeNotesEchec,
        [Description("Le téléchargement d'une note d'information a échoué.")]
        DownloadNotesEchec,
        [Description("Le téléchargement de la minute a échoué.")]
        DownloadMinuteEchec,
        [Description("L'ouverture du dossier a échoué.")]
        OuvrirDossier,
        [Description("La validation du dossier a échoué.")]
        ValiderDossier,
        [Description("La recherche de l'état de la mention Micen a échoué.")]
        GetEtatMentionException,
        [Description("La recherche de l'état de la note Micen a échoué.")]
        GetEtatNoteException,
        /// <summary>
        /// Value 316. Signature attestations use 316 to 318 and deposit proofs 319 to 321, each in
        /// the order act, mention, note.
        /// </summary>
        [Description("La transmission de l'attestation de signature de l'acte Micen a échoué.")]
        EchecPostAttestationSignatureActe,
        [Description("La transmission de l'attestation de signature de la mention Micen a échoué.")]
        EchecPostAttestationSignatureMention,
        [Description("La transmission de l'attestation de signature de la note Micen a échoué.")]
        EchecPostAttestationSignatureNote,
        [Description("La transmission de la preuve de dépôt de l'acte Micen a échoué")]
        EchecPostPreuveDepotActe,
        [Description("La transmission de la preuve de dépôt de la mention Micen a échoué")]
        EchecPostPreuveDepotMention,
        [Description("La transmission de la preuve de dépôt de la note Micen a échoué")]
        EchecPostPreuveDepotNote,
        /// <summary>
        /// Value 322. Authentic copies use 322 signature, 323 transmission and 324 preparation; 325
        /// and 326 are the signature and transmission steps for a plain document.
        /// </summary>
        [Description("La signature de la copie authentique a échoué.")]
        EchecSignatureCAD,
        [Description("La transmission de la copie authentique a échoué.")]
        EchecTransmissionCAD,
        [Description("La preparation de la copie authentique a échoué.")]
        EchecPreparationCAD,
        [Description("La signature du document a échoué.")]
        EchecSignaturePDF,
        [Description("La transmission du document a échoué.")]
        EchecTransmissionPDF,
        [Description("La récupération de la note a échoué.")]
        GetNoteKO,
        /// <summary>
        /// Value 328, opening the SSP group that runs to 335.
        /// </summary>
        [Description("La fenêtre de présentation de documents SSP est déjà ouverte.")]
        LiasseSSPDejaOuvert,
        [Description("L'OSF ne peut pas ouvrir la liasse de documents SSP.")]
        EchecCreateLiasseSSPModel,
        [Description("L'ouverture de la liasse de documents SSP a échoué.")]
        OuvrirLiasseSSP,
        [Description("L'enregistrement de la dernière version du document SSP sur le disque a échoué.")]
        WriteDocumentSSPLocalement,
        [Description("L'enchaînement de la signature SSP après l'authentification d'un AAE a échoué.")]
        EchecEnchainementAAESSP,
        [Description("La notification de la modification de la liasse SSP a échoué.")]
        EchecNotifierLiasseSSPModifiee,
        /// <summary>
        /// Value 334. Unlike its neighbours, its message names an action rather than a failure.
        /// </summary>
        [Description("Signer un document SSP.")]
        SignerUnDocumentSSP,
        [Description("La transmission au LRA des éléments déposées au Micen a échoué.")]
        EchecSendDocumentsDeposes,
        /// <summary>
        /// Same message as GetChronoMicenException, under a different number. A message alone does
        /// not identify the member.
        /// </summary>
        [Description("La recherche du chrono-micen a échoué.")]
        GetChronoOfficeException,
        /// <summary>
        /// Explicit 337, equal to its implicit position, another checkpoint. EchecReadResponseAsync
        /// is 338 and ExceptionSTU is 339.
        /// </summary>
        [Description("Le process Flatten + SaveAsPDFA a échoué")]
        EchecFlattenAndSaveASPDFA = 337,
        [Description("Echec lecture de la réponse du service APIRest")]
        EchecReadResponseAsync,
        [Description("Une exception concernant la STU a été détectée.")]
        ExceptionSTU,
        /// <summary>
        /// Explicit 340, matching the count after ExceptionSTU at 339. The members after it
        /// continue up to DocumentsNotPdfa at 348.
        /// </summary>
        [Description("Un clerc ne peut pas recueillir les signatures des parties.")]
        ClercSignataireInterdit = 340,
        [Description("L'aperçu des recueils a échoué.")]
        PreviewRecueilsKO,
        [Description("L'objet de la séance est différent de l'objet de l'acte.")]
        ObjetSeanceInvalide,
        [Description("Une erreur s'est produite pendant la récupération des informations.")]
        GetInformationsException,
        [Description("La transmission du rapport de validation de l'acte SSP au LRA a échoué.")]
        EchecPostValidationActeSSP,
        [Description("L'OSF est occupé sur un autre traitement.")]
        OSFOccupe,
        [Description("L'enchaînement de la signature SSP de documents après la finalisation d'un acte SSP a échoué.")]
        EchecEnchainementActeSSPDocumentsVracs,
        /// <summary>
        /// Value 347, the member before DocumentsNotPdfa at 348.
        /// </summary>
        [Description("La récupération du document de la liasse SSP a échoué.")]
        EchecRecuperationDocumentLiasseActeSSP,
        /// <summary>
        /// Value 348. The members appended below it continue from 349.
        /// </summary>
        [Description("Les documents donnés ne sont pas pdfa")]
        DocumentsNotPdfa,
        /// <summary>
        /// Other names of Aucune (0): the validation rules' success and the "no code" of the
        /// error events.
        /// </summary>
        [Description("")]
        SUCCES = Aucune,
        /// <summary>
        /// Value 0. Enum.ToString and Enum.GetName on 0 may return any of the names of 0, so
        /// compare values rather than names. After this alias the next implicit value would be 1,
        /// which is why VALIDATOR_NOT_NULL carries 349 explicitly; without it, it would equal
        /// OSFProjectCreateFailed.
        /// </summary>
        [Description("")]
        x0000 = Aucune,
        /// <summary>
        /// Errors of the validation rules (Modele.Validation.Rules), from 349.
        /// </summary>
        [Description("Une valeur obligatoire n'est pas renseignée.")]
        VALIDATOR_NOT_NULL = 349,
        /// <summary>
        /// Value 350; VALIDATION_DATETIME_NULL and VALIDATION_NOT_EMPTY follow at 351 and 352.
        /// </summary>
        [Description("Dossier introuvable.")]
        DOSSIER_INTROUVABLE,
        [Description("La date n'est pas renseignée.")]
        VALIDATION_DATETIME_NULL,
        [Description("Une valeur qui doit rester vide est renseignée.")]
        VALIDATION_NOT_EMPTY,
        /// <summary>
        /// The flux does not conform to its schema (Flux.ValidationRules.SchemaV4Validator), 353.
        /// </summary>
        [Description("Le flux n'est pas conforme à son schéma.")]
        FLUX_ECHEC_VALIDATION_AAE,
        /// <summary>
        /// Value 354. The member shares its name with System.Exception, but it is reached as
        /// Erreurs.Exception, so code using both still resolves the bare name to the type.
        /// </summary>
        [Description("Une erreur inattendue s'est produite.")]
        Exception,
        [Description("La génération du document OSF est impossible.")]
        GenerationOSFImpossible,
        [Description("Erreur tracée sans sa pile d'appels.")]
        StackTraceNoLog,
        /// <summary>
        /// Value 357, and PDF is 358, the last of the validation-rule members.
        /// </summary>
        [Description("Une erreur s'est produite sur un fichier.")]
        Fichier,
        [Description("Une erreur s'est produite pendant le traitement d'un PDF.")]
        PDF,
        /// <summary>
        /// Errors of the business rules (Business.Rules validators).
        /// </summary>
        [Description("L'acte à contrôler n'est pas défini.")]
        ActePourConformiteNonDefini,
        /// <summary>
        /// Value 360. ActePourConformiteNonDefini at 359 opens the business-rule members that run
        /// to 377.
        /// </summary>
        [Description("Le fichier de l'acte à contrôler est introuvable.")]
        ActePourConformiteNotFound,
        [Description("L'acte ne peut pas être converti en PDF.")]
        ConformitePDFInvalide,
        [Description("Des annexes ne sont pas conformes PDF/A.")]
        NonConformiteAnnexes,
        [Description("La copie simple n'est pas réalisable.")]
        CopieSimpleNonRealisable,
        [Description("L'index de la nouvelle mention est invalide.")]
        IndexNouvelleMentionInvalide,
        [Description("L'index de la première mention doit être 1.")]
        IndexPremiereMentionDoitEtreUn,
        [Description("Une mention n'a pas d'index.")]
        MentionSansIndex,
        [Description("L'index d'une mention est introuvable.")]
        IndexMentionIntrouvable,
        [Description("L'index d'une mention vaut zéro.")]
        IndexMentionZero,
        [Description("L'index de la nouvelle mention ne suit pas celui de la dernière mention.")]
        IndexNouvelleMentionIncorrect,
        [Description("Il existe déjà une note du même libellé.")]
        ILExisteDejaUneNoteDuMemeLibelle,
        /// <summary>
        /// Value 371. AnnexesDoublon (172) also reports duplicated appendices, under another number
        /// and message.
        /// </summary>
        [Description("Des pièces annexes sont en double.")]
        DoublonsPieceAnnexes,
        [Description("La liste des recueils est vide.")]
        ListeRecueilsVide,
        [Description("Des notaires des recueils ne sont pas identifiés.")]
        NotairesRecueilNonIdentifies,
        /// <summary>
        /// Value 374. This message writes the date marker with guillemets and a single ellipsis
        /// character, while ChampsDateIntrouvables (27) writes it with three dots, so a text search
        /// for one form misses the other.
        /// </summary>
        [Description("La mention « L'an… le… » est absente de l'acte.")]
        OSFErreurLeFichierC,
        [Description("Une erreur technique s'est produite.")]
        ErreurTechnique,
        [Description("La création du répertoire a échoué.")]
        Err_CreationRepertoire,
        /// <summary>
        /// Value 377, the last member with a Description attribute; every member after it has none.
        /// </summary>
        [Description("Un clerc habilité ne peut pas intervenir dans une séance de signature à distance.")]
        ClercHabiliteADistance,
        // Used by the business core (001).
        ANNEXE_INTEGRALITE_NON_CONSULTEE,
        /// <summary>
        /// Value 379, after ANNEXE_INTEGRALITE_NON_CONSULTEE at 378. Members from 378 to 418 appear
        /// in ordinal name order, so placing a new one at its sorted position renumbers every
        /// member after it.
        /// </summary>
        ANotreTraceECart,
        CLE_NON_VALIDE_POUR_SIGNER_NOTE,
        DIAGNOSTIC_FAIT_LES_DROITS_NE_SONT_PAS_OK_POUR_CONTINUER,
        DossierMicenInconnuANotreTrace,
        DroitsMicenUIntrouvablesTechniquementUtilisateur,
        /// <summary>
        /// Value 384. The number in the name is not the member's value, since 182 is DiagnosticKO;
        /// likewise ERREUR_221 is 385 and ERREUR_520 is 386.
        /// </summary>
        ERREUR_182,
        ERREUR_221,
        ERREUR_520,
        ERREUR_521,
        ERREUR_522,
        ERREUR_526,
        ERREUR_527,
        ERREUR_528,
        ERREUR_ACTUALISATION_DOSS_AVANT_REPRENDRE,
        ERREUR_DOSSIER_NON_REGULARISE,
        /// <summary>
        /// Value 394; ERREUR_INCONNUE_402 to ERREUR_INCONNUE_407 follow at 395 to 398.
        /// </summary>
        ERREUR_INCONNUE_37,
        ERREUR_INCONNUE_402,
        ERREUR_INCONNUE_405,
        ERREUR_INCONNUE_406,
        ERREUR_INCONNUE_407,
        ErreurCreationOSF,
        ErreurGax,
        OSFOccupeAutreDossier,
        OuvretureFinSeanceRequiere,
        /// <summary>
        /// Value 403. The RV_ members follow at 404 to 414.
        /// </summary>
        RENVOI_FLUX_MINUTE_CORROMPU,
        RV_FLUX_ERROR,
        RV_MENTION_OSF_FLUX_ERROR,
        RV_MENTION_OSF_FLUX_SIZE,
        RV_MENTION_OSF_FLUX_SIZE_CRITIQUE,
        RV_MINUTE_ERROR,
        RV_MINUTE_FLUX_GENERATION_FAILURE,
        RV_MINUTE_FLUX_STIMULATION_SIZE,
        RV_MINUTE_SIGNEE_1,
        RV_MINUTE_SIMULATION_FAILURE,
        RV_NOTE_OSF_FLUX_ERROR,
        RV_NOTE_OSF_FLUX_SIZE,
        TAILLE_DOSSIER_SIGNE_TROP_IMPORTANTE,
        TE_FLUX_PREVALIDATION_INTERROMPUE,
        W_DEBIT_INTERNET_INSUFFISANT,
        /// <summary>
        /// Value 418, the last implicit member. One member added anywhere from VALIDATOR_NOT_NULL
        /// down to here makes this 419, the value of DROITS_INSUFFISANTS, and C# accepts the
        /// duplicate.
        /// </summary>
        W_DOSSIER_SCELLE_PREVALIDATION_FAILURE,
        /// <summary>
        /// Value 0, a fourth name of Aucune; unlike SUCCES and x0000 it has no Description
        /// attribute.
        /// </summary>
        IlNYAPasDErreur = Aucune,
        /// <summary>
        /// Value 419. It needs its explicit value because it follows an alias of 0: left implicit
        /// it would be 1, the value of OSFProjectCreateFailed. DroitsInsuffisants is a different
        /// member at 221.
        /// </summary>
        DROITS_INSUFFISANTS = 419,
        ERREUR_ANNULER_SIGNATURE_NOTAIRE = 420,
        MicenErreurRetrouverChronoMicen = 421,
        MicenErreurRetrouverEtatActe = 422,
        /// <summary>
        /// Value 423; as with ERREUR_182, the number in the name is not the value, and ERREUR_497
        /// is 424.
        /// </summary>
        ERREUR_842 = 423,
        ERREUR_497 = 424,
        ERR_RECUPERATION_DM_IMPOSSIBLE = 425,
        /// <summary>
        /// Value 426, the end of this explicit group; no member uses 427 to 500.
        /// </summary>
        TransfoMoveActe_LRA = 426,
        // 001b (the OSF back-office queries): 501+
        GetEnveloppeNull = 501,
        /// <summary>
        /// Value 502. EchecPostValidation (288) has a message and a different number.
        /// </summary>
        PostValidationEchec = 502,
        ActeImparfaitManquant = 503,
        /// <summary>
        /// Value 504, the end of the group; no member uses 505 to 600.
        /// </summary>
        PrevalidationEchec = 504,
        // 001 (ProjetSignature: signing, copies): 601+
        BadCrpcen = 601,
        /// <summary>
        /// Value 602. The members from 601 to 614 are in ordinal name order with consecutive
        /// explicit values, so a new one placed at its sorted position needs the values after it
        /// renumbered by hand, or it takes a number above 614.
        /// </summary>
        BadEnvironment = 602,
        BadRoleCleRecueil = 603,
        ConsentementAlreadySigned = 604,
        CopieAuthentique_PDFBuildError = 605,
        DLS_ErreurTransmissionActeASigner = 606,
        /// <summary>
        /// Value 607. DroitsMicenUIntrouvablesTechniquementUtilisateur (383) has a similar name and
        /// no message.
        /// </summary>
        DroitsMicenNotOK = 607,
        ErreurSignatureDepotMicenInconnu = 608,
        MicenServiceFailed = 609,
        RecueilActeAlreadySigned = 610,
        RecueilClercSigne = 611,
        RecueilNotaireParticipantNonSigne = 612,
        RecueilsSignesHorsConnexion = 613,
        /// <summary>
        /// Value 614, the highest value in the enum; with no underlying type declared, the enum is
        /// stored as int.
        /// </summary>
        TransmissionCopieFailed = 614
    }
}
