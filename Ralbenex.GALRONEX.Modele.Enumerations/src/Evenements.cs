/*
 * Gives a number to each event of a signature session and the tasks around it. Most members carry
 * a French Description text for display. Values run implicitly from 0 to GetMinute at 28, then
 * restart at the explicit 30 on VerificationFluxASigner and go up by one to the end, reaching 183
 * on DepotSeanceSignatureADistanceEffectuee. Every number depends on position, so reordering,
 * inserting or deleting a member changes every value after it, including any value already stored
 * or exchanged as a number. Members from CONTROLE_BLOCAGE_MEMOIRE onward have no Description
 * attribute, unlike all the members before them.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Liste des évènements rencontrés pendant une séance de signature.
    /// </summary>
    public enum Evenements
    {
        /// <summary>
        /// Members before VerificationFluxASigner take implicit values from 0, so inserting one
        /// here renumbers every later event. This member is 0 and is also the default of an unset
        /// Evenements.
        /// </summary>
        [Description("Le projet est en train de s'ouvrir.")]
        OuvertureProjetSignature,

        /// <summary>
        /// Value 1. Events 0 to 10 follow a project from opening, through one signer's session, to
        /// closing, so as written their numbers rise in that order.
        /// </summary>
        [Description("Le projet est ouvert.")]
        ProjetSignatureOuvert,

        [Description("Un signataire se prépare à signer.")]
        SignataireDemarreSeanceSignature,

        /// <summary>
        /// Value 3, inside the signer run of 2 to 8, so a range test over that run also covers a
        /// cancelled session.
        /// </summary>
        [Description("Le signataire a annulé sa séance de signature.")]
        SignataireAnnuleSeanceSignature,

        [Description("La page à signer est présentée au signataire.")]
        PresentationDocumentASigner,

        [Description("Le signataire commence à signer un document.")]
        SignatureDocumentCommencee,

        /// <summary>
        /// DocumentSigne (6) is raised per document, while SignataireASigne (7) is raised once a
        /// signer has signed all the documents, going by the two descriptions.
        /// </summary>
        [Description("Le signataire a terminé de signer un document.")]
        DocumentSigne,
        
        [Description("Le signataire a signé les documents.")]
        SignataireASigne,
        
        [Description("La séance de signature est terminée.")]
        SeanceSignatureTerminee,
        
        [Description("Le projet est en train de se fermer.")]
        FermetureProjetSignature,
        
        /// <summary>
        /// Value 10, the last session step; Indetermine takes 11 right after it.
        /// </summary>
        [Description("Le projet est fermé.")]
        ProjetSignatureFerme,

        /// <summary>
        /// Indetermine is 11, not 0, so an unset value reads as OuvertureProjetSignature rather
        /// than as undetermined.
        /// </summary>
        [Description("Evènement indéterminé")]
        Indetermine,

        /// <summary>
        /// Value 12. ClientMicenTransmissionFluxNone at 19 is the not-transferred counterpart of
        /// this event, so the two outcomes of one transfer are seven apart.
        /// </summary>
        [Description("Transmission d'un acte au SignActe (Logiciel ADSN)")]
        ClientMicenTransmissionFlux,

        [Description("Contrôle de l'installation et de la configuration du SignActe (Arborescence)")]
        ClientMicenControlInstallation,

        /// <summary>
        /// Value 14. GenerationCopieSimple (17), GenererCopieSimple (144) and SendCopieSimple (156)
        /// also concern a simple copy, but each is a separate value.
        /// </summary>
        [Description("Etablissement de la copie simple d'un AASE")]
        GetCopieSimple,

        [Description("Déplacement de la minute")]
        DeplacementMinute,

        [Description("Vérification de l'abonnement de l'étude au MICEN")]
        VerificationAbonnement,

        [Description("Génération d'une copie simple")]
        GenerationCopieSimple,

        [Description("Vérification des droits")]
        VerificationDroits,

        [Description("Flux non transféré vers le SignActe (Logiciel ADSN)")]
        ClientMicenTransmissionFluxNone,

        [Description("Génération d'une copie authentique papier")]
        GenerationCopieAuthentiquePapier,

        [Description("Génération d'une copie exécutoire papier")]
        GenerationCopieExecutoirePapier,

        /// <summary>
        /// Value 22. Several actions here pair with a later authorization check: PutDroits 22 with
        /// CanPutDroits 41, MoveActe 23 with CanMoveActe 33, GetPreuveDepot 24 with
        /// CanGetPreuveDepot 36, and SearchActe 26 with CanSearchActe 39.
        /// </summary>
        [Description("Enregistrement des droits au Micen")]
        PutDroits,

        [Description("Déplacement d'un acte à la cave ou au coffre")]
        MoveActe,

        [Description("Demande de preuve de dépôt")]
        GetPreuveDepot,

        [Description("Demande de preuve de signature")]
        GetPreuveSignature,

        [Description("Recherche d'un AAE")]
        SearchActe,

        /// <summary>
        /// Value 27, the last of the implicit run before GetMinute. PrevalidationFlux (49) and
        /// PrevaliderActe (171) are separate members with their own values.
        /// </summary>
        [Description("Prévalidation du client MICEN")]
        Prevalidation,

        /// <summary>
        /// GetMinute is 28 by position, and the explicit 30 on the next member leaves 29 unused.
        /// </summary>
        [Description("Récupération de la minute déposée")]
        GetMinute,

        /// <summary>
        /// Fixed at 30, so members after it count on from here: VerificationAutorisationSiteAnnexe
        /// is 31 and CanMoveActe is 33. Adding members above this one keeps these numbers only
        /// while the implicit run stays at 28 or below; reaching 30 would duplicate a value.
        /// </summary>
        [Description("Vérification de l'intégrité d'un flux")]
        VerificationFluxASigner = 30,

        [Description("Vérifier que le site a le droit d'entrer en séance de signature")]
        VerificationAutorisationSiteAnnexe,

        [Description("Remonter un dossier de signature vers le site principal")]
        TransfertActeASignerVersSitePrincipal,

        /// <summary>
        /// Value 33. The authorization checks run from here to CanDemandeCopieExecutoire at 43,
        /// broken only by LectureCarteReal at 34, so a range test over 33 to 43 would also match
        /// that member.
        /// </summary>
        [Description("Vérifier l'autorisation de déplacer un acte à la cave ou au coffre")]
        CanMoveActe,

        [Description("Lire la clé Real connectée")]
        LectureCarteReal,

        [Description("Vérifier l'autorisation de récupérer une preuve de signature à la cave ou au coffre")]
        CanGetPreuveSignature,

        [Description("Vérifier l'autorisation de récupérer une preuve de dépôt à la cave ou au coffre")]
        CanGetPreuveDepot,

        [Description("Vérifier l'autorisation de récupérer une copie simple à la cave ou au coffre")]
        CanGetCopieSimple,

        [Description("Vérifier l'autorisation de récupérer une copie authentique à la cave ou au coffre")]
        CanGetCopieAuthentique,

        [Description("Vérifier l'autorisation de chercher un acte à la cave ou au coffre")]
        CanSearchActe,

        [Description("Vérifier l'autorisation de déposer une mention postérieure à la cave ou au coffre")]
        CanDeposerMentionPosterieure,

        [Description("Vérifier l'autorisation d'enregistrer des droits MICEN")]
        CanPutDroits,

        [Description("Vérifier l'autorisation de signer un acte")]
        CanSignActe,

        [Description("Vérifier l'autorisation de demander une copie exécutoire à la cave ou au coffre")]
        CanDemandeCopieExecutoire,

        /// <summary>
        /// Value 44. This member relates to TransfertActeASignerVersSitePrincipal at 32, but the
        /// two are not adjacent.
        /// </summary>
        [Description("Demander la suspension d'une séance de signature à l'annexe avec remontée de la version vers le site principal")]
        SuspensionEtTransfertSitePrincipal,

        [Description("Liste de notaires / collaborateurs de l’office")]
        GetCollaborateurs,

        [Description("Exécuter une action sur un poste d'un site annexe.")]
        SiteAnnexeRequest,

        /// <summary>
        /// Sealing is 47 and validating the sealed flow is 48; FluxScelleParClerc at 87 is a
        /// separate event for the sealed flow.
        /// </summary>
        [Description("Sceller le flux signé par le clerc habilité.")]
        ScellementFlux,

        [Description("Valider le flux scellé après la signature du clerc.")]
        ValidationFluxScelle,

        [Description("Prévalider du flux.")]
        PrevalidationFlux,

        /// <summary>
        /// Value 50, outside the 33 to 43 run, so not all authorization checks are contiguous;
        /// CanGetActe sits apart at 63 as well.
        /// </summary>
        [Description("Vérifier l'autorisation de déposer une note à la cave ou au coffre")]
        CanDeposerNote,

        [Description("Récupérer la liste des notes d'information")]
        GetListeNotes,

        /// <summary>
        /// The description marks this member obsolete in favour of GetNote, but it stays in place
        /// because removing it would shift every later value.
        /// </summary>
        [Description("Obsolète - Utiliser GetNote - Récupérer des notes d'information")]
        GetNotes,

        /// <summary>
        /// Value 53. The note events fill 50 to 56, with the obsolete GetNotes at 52 inside that
        /// group.
        /// </summary>
        [Description("Récupérer la preuve de dépôt d'une note d'information")]
        GetPreuveDepotNote,

        [Description("Récupérer l'attestation de signature d'une note d'information")]
        GetAttestationSignatureNote,

        [Description("Lecture du flux contenant la note d'information")]
        ReadFluxNote,

        /// <summary>
        /// Value 56. GetNotes (52) names this member as its replacement, but the two values differ,
        /// so code that still raises 52 is not counted as 56.
        /// </summary>
        [Description("Récupérer la note d'information")]
        GetNote,

        [Description("Exécution de l'outil de configuration")]
        LancementOutilConfigurationOSF,

        /// <summary>
        /// Value 58. CommenceSession (136) and demarrage (172) are separate later members without
        /// descriptions.
        /// </summary>
        [Description("Démarrage de la session de signature")]
        DemarrageSessionSignature,

        [Description("Arrêt de l'OSF (shutdown)")]
        ShutDown,

        [Description("Extraction et sauvegarde des éléments du dossier")]
        ExtractionEtSauvegarde,

        [Description("Demander la fin de la séance de lecture")]
        DemanderConfirmationFinSeanceLecture,

        [Description("Synchronisation avec le serveur")]
        Synchronisation, 

        /// <summary>
        /// Value 63. GETACTE (140) is a different value and has no Description.
        /// </summary>
        [Description("Contrôle du droit à récupérer un acte Micen")]
        CanGetActe,
        
        [Description("Déposer un recueil de signatures complet")]
        SignerDeposerRecueilSignatureComplet,
        
        [Description("Déposer un recueil de signatures incomplet")]
        DeposerRecueilSignatureIncomplet,
        
        /// <summary>
        /// Value 66. It is distinct from SeanceSignatureTerminee (8) and from
        /// SeanceLectureActeSSPTerminee (130).
        /// </summary>
        [Description("La séance de lecture est terminée.")]
        SeanceLectureTerminee,
        
        [Description("Chargement et ouverture du dossier")]
        GetDossierAsync,

        /// <summary>
        /// Values 68 to 70 cover validation of the model, of SignActe and of the Minute flow; the
        /// Mention and Note flow validations come later at 81 and 82.
        /// </summary>
        [Description("Validation du modèle de données")]
        ValidationOSFModel,

        [Description("Validation de SignActe")]
        ValidationSAServeur,

        [Description("Validation du flux de type Minute")]
        ValidationFluxMinute,

        [Description("Recherche d'un acte déposé au Micen")]
        RechercherActe,

        [Description("Recherche de l'attestation de signature")]
        GetAttestationSignature,

        [Description("Chargement de l'annuaire notarial")]
        GetAnnuaireOffices,

        [Description("Liste des séances de signature à distance")]
        ListeSeancesSignatureADistance,

        [Description("Initialisation d'une séance de signature à distance")]
        InitialisationSeanceADistance,

        /// <summary>
        /// ValideFluxMicenFromOSF and ValideFluxMicenFromLRA share the same description, so the
        /// displayed text alone does not tell them apart.
        /// </summary>
        [Description("Validation du flux Micen et de son dossier")]
        ValideFluxMicenFromOSF,

        /// <summary>
        /// Value 77, right after ValideFluxMicenFromOSF at 76. PostValidationLRA (170) is a
        /// separate event.
        /// </summary>
        [Description("Validation du flux Micen et de son dossier")]
        ValideFluxMicenFromLRA,

        [Description("Récupération de l'état de la séance de signature à distance")]
        GetEtatSeanceADistance,

        [Description("Ping")]
        Ping,

        /// <summary>
        /// Value 80, separate from SignatureDocumentCommencee (5), which is raised per document.
        /// </summary>
        [Description("Séance de signature du notaire instrumentaire commencée")]
        SeanceSignatureCommencee,

        [Description("Validation du flux Mention")]
        ValidationFluxMention,

        [Description("Validation du flux Note")]
        ValidationFluxNote,

        [Description("Réception d'un document")]
        ReceptionDocument,

        [Description("Sauvegarde sur le serveur de l'étude")]
        BackupServeur,

        /// <summary>
        /// Sending a validation report is 85 and receiving one is 86; PostValidationActeSSP (129)
        /// is the SSP version.
        /// </summary>
        [Description("Transmission du rapport de validation")]
        PostValidation,

        [Description("Réception du rapport de validation")]
        ReceptionValidation,

        [Description("Flux signé et scellé par le clerc habilité")]
        FluxScelleParClerc,

        [Description("Annulation de la signature du notaire")]
        AnnulationSignatureNotaire,

        [Description("Recherche du chrono-micen")]
        GetChronoMicen,

        [Description("Recherche de l'état Micen")]
        GetEtatActe,

        [Description("Purge de la base locale")]
        PurgeLocalDatabase,

        [Description("Recherche des droits du collaborateur")]
        GetDroitsMicen,

        [Description("Enregistrement des droits du collaborateur")]
        SetDroitsMicen,

        [Description("Démarrage de SignActe")]
        StartSAServeur,

        [Description("Controle de l'habilitation du clerc")]
        ControleHabilitationClerc,

        [Description("Téléchargement de la liste des notes")]
        DownloadListeNotes,

        [Description("Téléchargement d'une note")]
        DownloadNotes,

        [Description("Téléchargement d'une minute")]
        DownloadMinute,

        /// <summary>
        /// SignActe outcomes come in threes of signed, deposited and error: acte 99 to 101, mention
        /// 102 to 104, note 107 to 109. GetEtatMention (105) and GetEtatNote (106) sit between the
        /// groups, and GetEtatActe sits far off at 90.
        /// </summary>
        [Description("Acte signé dans le SignActe")]
        ActeSigneAuthentiqueDansSignAct,

        [Description("Acte déposé Micen dans le SignActe")]
        ActeDeposeMicenDansSignAct,

        [Description("Acte en erreur dans SignActe")]
        ActeEnErreurDansSignAct,

        [Description("Mention postérieure signée dans le SignActe")]
        MentionPosterieureSigneeAuthentiqueDansSignAct,

        [Description("Mention postérieure déposée Micen dans le SignActe")]
        MentionPosterieureDeposeeMicenDansSignAct,

        [Description("Mention postérieure en erreur dans SignActe")]
        MentionPosterieureEnErreurDansSignAct,

        [Description("Recherche de l'état Micen d'une mention")]
        GetEtatMention,

        [Description("Recherche de l'état Micen d'une note")]
        GetEtatNote,

        [Description("Note signée dans le SignActe")]
        NoteSigneeAuthentiqueDansSignAct,

        [Description("Note déposée Micen dans le SignActe")]
        NoteDeposeeMicenDansSignAct,

        [Description("Note en erreur dans SignActe")]
        NoteEnErreurDansSignAct,

        /// <summary>
        /// The attestation posts (110 to 112) and the deposit proof posts (113 to 115) keep the
        /// same acte, mention, note order, so each kind sits at the same offset within its group.
        /// </summary>
        [Description("Transmission de l'attestation de signature de l'acte")]
        PostAttestationSignatureActe,

        [Description("Transmission de l'attestation de signature de la mention")]
        PostAttestationSignatureMention,

        [Description("Transmission de l'attestation de signature de la note")]
        PostAttestationSignatureNote,

        [Description("Transmission de la preuve de dépôt de l'acte")]
        PostPreuveDepotActe,

        [Description("Transmission de la preuve de dépôt de la mention")]
        PostPreuveDepotMention,

        [Description("Transmission de la preuve de dépôt de la note")]
        PostPreuveDepotNote,

        /// <summary>
        /// Values 116 to 120 cover copy generation and the dematerialised authentic copy, in the
        /// order of preparation, signature and then transmission.
        /// </summary>
        [Description("Génération d'une copie")]
        GenerationCopie,

        [Description("Génération d'une copie avant la signature SSP")]
        GenerationCopieAvantSignatureSSP,

        [Description("Preparation d'une copie authentique dématérialisée")]
        PreparationCopieAuthentiqueDematerialisee,

        [Description("Signature d'une copie authentique dématérialisée")]
        SignatureCopieAuthentiqueDematerialisee, 

        [Description("Transmission d'une copie authentique dématérialisée")]
        TransmissionCopieAuthentiqueDematerialisee,

        [Description("Signature d'un document PDF")]
        SignaturePDF,

        /// <summary>
        /// Values 122 to 124 follow the SSP bundle from opening, to opened, to closing;
        /// FermetureLiasseActeSSP at 131 is a separate closing event.
        /// </summary>
        [Description("Ouverture de la liasse de documents SSP")]
        OuvertureLiasseSSP,

        [Description("La liasse SSP est ouverte.")]
        LiasseSSPOuverte,

        [Description("La liasse SSP est en train de se fermer.")]
        FermetureLiasseDocumentsVracSSP,

        [Description("Transmission des éléments déposées au Micen.")]
        SendDocumentsDeposes,

        [Description("Recherche du chrono-office")]
        GetChronoOffice,

        [Description("Aperçu des recueils")]
        PreviewRecueils,
        
        [Description("Informations sur le poste")]
        GetInformations,

        [Description("Transmission du rapport de validation acte SSP")]
        PostValidationActeSSP,
        
        [Description("La séance de lecture de l'acte SSP est terminée.")]
        SeanceLectureActeSSPTerminee,

        [Description("La liasse acte SSP est en train de se fermer.")]
        FermetureLiasseActeSSP,

        /// <summary>
        /// Value 132. It is followed by ValidationLiasseActeSSP at 133 and OSFD_ExecuteInvokeEvent
        /// at 134.
        /// </summary>
        [Description("Le recueil de l'acte distant a été déposé.")]
        DepotRecueilActeDistant,

        /// <summary>
        /// New events go after this last member so that existing numbers keep their meaning.
        /// </summary>
        [Description("Validation de la liasse acte SSP")]
        ValidationLiasseActeSSP,
        /// <summary>
        /// Value 134, and the last member that carries a Description.
        /// </summary>
        [Description("Exécution d'un évènement OSF")]
        OSFD_ExecuteInvokeEvent,
        // Used by the business core (001).
        CONTROLE_BLOCAGE_MEMOIRE,
        /// <summary>
        /// Value 136. From CONTROLE_BLOCAGE_MEMOIRE (135) down, no member has a Description
        /// attribute, so anything that reads that attribute finds none for them.
        /// </summary>
        CommenceSession,
        CommunicationAvecLeMicen,
        ErreurDemarrageSeance,
        FermerDossier,
        GETACTE,
        GenerationOSF,
        GenererCopieAuthentique,
        GenererCopieExecutoire,
        GenererCopieSimple,
        GenererCopieSimpleIntegrale,
        NOTE_A_SIGNER,
        OSFLaunched,
        OUVERTURE_FLUX_XML,
        /// <summary>
        /// Value 149, next to OUVERTURE_FLUX_XML at 148. FermerDossier is at 139.
        /// </summary>
        OuvretureDossier,
        PREVALIDATION_RESEAU_INSUFFISANT,
        PREVALIDATION_SERVEUR_SCELLEMENT,
        PROJET_MENTION_A_SIGNER_MICEN,
        RecuperationDossierMicen,
        RecupererDroitsCopieSimpleDepuisMicen,
        SendCopieExecutoirePapier,
        SendCopieSimple,
        SendCopieSimpleAuthentiquePapier,
        SignerDocument,
        TELECHARGEMENT_MINUTE_SIGNEE,
        TransferDuDossier,
        VALIDATION_DU_FLUX_MICEN,
        VALIDATION_LECTURE_ACTEASIGNER,
        msgOsfAnnuleSignatureNotaire,
        MicenErreurServiceChronoMicen,
        MicenErreurServiceEtatActe,
        ERROR_CLIENT,
        ENV_SERVICE,
        /// <summary>
        /// Aucun is 168, not 0, so default(Evenements) is still OuvertureProjetSignature. Aucun,
        /// Indetermine (11) and Undefined (182) are three distinct values.
        /// </summary>
        Aucun,
        ValiderActeASigner,
        PostValidationLRA,
        PrevaliderActe,
        /// <summary>
        /// Value 172. Enum.Parse and Enum.TryParse compare names case-sensitively unless told to
        /// ignore case, so only the exact text demarrage matches.
        /// </summary>
        demarrage,
        ProjectOpened,
        // ProjetSignature (001): signing, copies, closing.
        ActeASigner,
        /// <summary>
        /// Value 175. It is only an enum member that shares its name with
        /// System.ApplicationException and is not tied to that type.
        /// </summary>
        ApplicationException,
        CopieAuthentiqueGeneration,
        CopieAuthentiqueTransmissionLRA,
        CopieExecutoireTransmissionLRA,
        Envoi,
        SignatureCancelled,
        SignatureElectronique,
        /// <summary>
        /// Value 182, the next to last member; DepotSeanceSignatureADistanceEffectuee follows at
        /// 183.
        /// </summary>
        Undefined,
        // ProjetSignature (001): remote deposit done.
        DepotSeanceSignatureADistanceEffectuee
    }
}
