namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TypeProjetSignature", Namespace="http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Modele.Enumerations")]
    public enum TypeProjetSignature
    {
        /// <summary>
        /// Numéro : 0
        /// Acte à signer en local
        /// Signature S^, identification SSP ou fréquentielle locale à un lecteur
        /// Intervention d'un notaire
        /// Dépot possible SAE, GED, QP, Minute.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActeASignerLocal = 0,

        /// <summary>
        /// Numéro : 1
        /// Mention postérieure à signer en local
        /// Liasse avec une constatation, une note ou une mainlevée
        /// Signature S^, identification SSP ou fréquentielle locale à un lecteur
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MentionPosterieureASigner = 1,

        /// <summary>
        /// Numéro : 3
        /// Copie simple, à partir d'une minute ou d'un acte signé
        /// Assisté par un notaire
        /// Signature fréquentielle avec injection de données.
        /// Pas de signature, pas d'horodatage
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CopieSimple = 3,

        /// <summary>
        /// Numéro : 6
        /// Copie authentique papier, à partir d'une minute ou d'un acte signé
        /// Assisté par un notaire
        /// Signature S^ avec injection de données réellement mise en oeuvre
        /// Signature S^ et horodatage
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CopieAuthentiquePapier = 6,

        /// <summary>
        /// Numéro : 9
        /// Copie exécutoire papier, à partir d'une minute ou d'un acte signé
        /// Assisté par un notaire
        /// Signature S^ avec injection de données réellement mise en oeuvre
        /// Signature S^ et horodatage
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CopieExecutoirePapier = 9,

        /// <summary>
        /// Numéro : 10
        /// Note postérieure à signer en local
        /// Liasse avec une constatation, une note ou une mainlevée
        /// Signature S^, identification SSP ou fréquentielle locale à un lecteur
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoteASigner = 10,

        /// <summary>
        /// Numéro : 11
        /// Acte à signer en signature distante synchrone
        /// Signature S^, identification SSP ou fréquentielle locale à un lecteur
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActeASignerADistanceSynchrone = 11,

        /// <summary>
        /// Numéro : 12
        /// Acte à signer en signature distante asynchrone
        /// Signature S^, identification SSP ou fréquentielle locale à un lecteur
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActeASignerADistanceAsynchrone = 12,

        /// <summary>
        /// Numéro : 13
        /// Copie simple intégrale, à partir d'une minute ou d'un acte signé
        /// Assisté par un notaire
        /// Signature fréquentielle avec injection de données.
        /// Pas de signature, pas d'horodatage
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CopieSimpleIntegrale = 13,
    
        /// <summary>
        /// Numéro: 14
        /// Copie authentique dématérialisée
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CopieAuthentiqueDematerialisee = 14,

        // Kinds of deed that are signed (Common.Extensions.TypeProjetExtensions): ERS and ERiS
        // remotely, DR locally.
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERS = 15,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ERiS = 16,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DR = 17,

        /// <summary>
        /// Numéro : 18
        /// Acte signé en séance à distance avec rendez-vous, côté notaire participant
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AvecSeanceADistanceEtRV_NotaireParticipant = 18,

        /// <summary>
        /// Compromis (avant-contrat) signé en séance à contacts rapprochés (Business.Rules)
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompromisASigner = 19,

        /// <summary>
        /// Acte déposé au rang des minutes, signé en séance à contacts rapprochés (Business.Rules)
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DepotEnMinutier = 20,
        // Used by the business core (001).
        MentionASigner = MentionPosterieureASigner,
        CopiesSimplesPapier = CopieSimple, // the same projects as 001's ProjetSignature.EnvoiCopiesEtSignature.cs names them
        [System.Runtime.Serialization.EnumMemberAttribute()] CopiesSimplesElectroniques = 22,
        CopiesAuthentiquesPapier = CopieAuthentiquePapier,
        CopiesExecutoiresPapier = CopieExecutoirePapier,
        CopieIntég = CopieSimpleIntegrale,
        [System.Runtime.Serialization.EnumMemberAttribute()] ActeASignerSynchroneAvecLeClavier = 25,
        [System.Runtime.Serialization.EnumMemberAttribute()] Formation = 26,
        [System.Runtime.Serialization.EnumMemberAttribute()] MPO = 27,
        [System.Runtime.Serialization.EnumMemberAttribute()] MentionASignerMicenUnilateral = 28,
        [System.Runtime.Serialization.EnumMemberAttribute()] NotaireAjouteMentionChronoOffice = 29,
        [System.Runtime.Serialization.EnumMemberAttribute()] NotaireDelivreMentionCopieExecutoire = 30,
        [System.Runtime.Serialization.EnumMemberAttribute()] NotaireDepotNoteChronoOffice = 31,
        [System.Runtime.Serialization.EnumMemberAttribute()] NotificationPublicationCopieExecutoireSigneesAvant2017 = 32,
        [System.Runtime.Serialization.EnumMemberAttribute()] Test = 33,
        // Names ProjetSignature (001) uses.
        CSEMinute = CopieAuthentiquePapier,
        AUCopieExecutoire = CopieExecutoirePapier,
        FluxNote = NoteASigner,
        FluxMention = MentionPosterieureASigner,
        [System.Runtime.Serialization.EnumMemberAttribute()] FluxMixte = 34
    }
}
