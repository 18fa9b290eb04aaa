using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common.Suivi;
using ZalsaRen.WinNotaires.Common.AaseMicen;
using ZalsaRen.Common; // Fait en attendant la réalisation de la nouvelle solution.

namespace ZalsaRen.WinNotaires.Common
{
    /// <summary>
    /// Values start at 1, so a default zero value is not any named version.
    /// </summary>
    public enum VersionAaseMicen
    {
        /// <summary>
        /// The Description text is the display label and may differ from the member name, as for V1
        /// against 1.0.1.
        /// </summary>
        [Description("V1")]
        VersionV_1_0_1 = 1,

        [Description("V3.0.2")]
        VersionV_3_0_2 = 2,

        [Description("V3.5")]
        VersionV_3_5 = 3,

        [Description("V3.6")]
        VersionV_3_6 = 4,

        [Description("V4.0")]
        VersionV_4_0 = 5,
    }
}

namespace ZalsaRen.WinNotaires.Common.AaseMicen
{
    /// <summary>
    /// Numbering has gaps, with 4, 6, 7, 11, 13 and 14 unused, so stored integers must not be read
    /// as positions in a sequence.
    /// </summary>
    [Serializable]
    public enum EtatAase
    {
        /// <summary>
        /// Etat permettant d'identifier un acte électronique.
        /// </summary>
        [Groupe("Général")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [Description("En cours de préparation")]
        [XmlEnum("En cours de préparation")]
        [IconIndex(28)]
        EnCoursDePreparation = 1,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature OSF")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [Description("Acte prêt à être signé (OSF)")]
        [XmlEnum("Acte prêt à être signé (OSF)")]
        [IconIndex(28)]
        OSFValidePourSignature = 2,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature OSF")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [Description("La séance de signature a débuté (OSF)")]
        [XmlEnum("La séance de signature a débuté (OSF)")]
        [IconIndex(28)]
        OSFSeanceDebute = 3,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature OSF")]
        [Description("Acte signé (OSF)")]
        [XmlEnum("Acte signé (OSF)")]
        [IconIndex(62)]
        OSFActeSigne = 5,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature Client Micen")]
        [Description("Séance terminée")]
        [XmlEnum("Séance terminée")]
        [IconIndex(28)]
        MICENValidePourSignature = 8,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature Client Micen")]
        [Description("Acte signé, en erreur de conformité")]
        [XmlEnum("Acte signé en erreur de conformité")]
        [IconIndex(61)]
        MICENErreurConformite = 9,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature Client Micen")]
        [Description("Acte signé, en erreur de signature électronique")]
        [XmlEnum("Acte signé en erreur de signature électronique")]
        [IconIndex(63)]
        MICENErreurSignature = 10,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature Client Micen")]
        [Description("Acte authentique, non déposé au MICEN")]
        [XmlEnum("Acte authentique non déposé au MICEN")]
        [IconIndex(63)]
        MICENSignatureOkPreuve = 12,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Déposés")]
        [Description("Acte authentique, à déposer au Micen")]
        [XmlEnum("Acte authentique à déposer au Micen")]
        [IconIndex(60)]
        MICENSigneADeposer = 15,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Déposés")]
        [Description("Acte authentique, en erreur de dépôt au MICEN")]
        [XmlEnum("Acte authentique en erreur de dépôt au MICEN")]
        [IconIndex(61)]
        MICENErreurDepot = 16,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Déposés")]
        [Description("Acte authentique déposé au MICEN")]
        [XmlEnum("Acte authentique déposé au MICEN")]
        [IconIndex(62)]
        MICENDepotOkPreuve = 17,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Déposés")]
        [Description("Copie reçue")]
        [XmlEnum("Copie reçue")]
        [IconIndex(62)]
        MICENOkCopie = 18,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique abandonné.
        /// </summary>
        [Groupe("Actes électroniques abandonnés")]
        [Description("AAE abandonné")]
        [XmlEnum("AAE abandonné")]
        [IconIndex(4)]
        Abandonne = 100,

        // States of the filing of the deed that part 043's follow-up lists.
        [Description("Envoyé, transmis à ED Notaires")]
        EnvoyeTransmisEDNotaires = 101,
        [Description("Envoyé, réceptionné")]
        EnvoyeReceptionnee = 102,
        [Description("Reçu")]
        Reçu = 103,
        [Description("Accepté")]
        Accepte = 104,
        [Description("Confirmé")]
        Confirme = 105,
        [Description("Acceptation confirmée, non réceptionnée")]
        ConfirmeAcceptationNonReceptionnee = 106,
        /// <summary>States of the tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel), grouped as it shows them.</summary>
        [Groupe("A envoyer"), Description("A envoyer"), XmlEnum("A envoyer"), IconIndex(28)] AEnvoyer = 107,
        [Groupe("A envoyer"), Description("Envoyé"), XmlEnum("Envoyé"), IconIndex(60)] Envoye = 108,
        [Groupe("A envoyer"), Description("En erreur d'envoi"), XmlEnum("En erreur d'envoi"), IconIndex(61)] EnErreurEnvoi = 109,
        [Groupe("Traités"), Description("Traité"), XmlEnum("Traité"), IconIndex(62)] Traite = 110,
        [Groupe("Traités"), Description("En attente d'extrait"), XmlEnum("En attente d'extrait"), IconIndex(28)] EnAttenteExtrait = 111,
        [Groupe("Traités"), Description("En erreur de traitement"), XmlEnum("En erreur de traitement"), IconIndex(61)] EnErreurTraitement = 112,
        [Groupe("Traités"), Description("Paiement en attente"), XmlEnum("Paiement en attente"), IconIndex(28)] PaiementEnAttente = 113,
        [Groupe("Instancés"), Description("A classer confidentiel"), XmlEnum("A classer confidentiel"), IconIndex(63)] AClasserConfidentiel = 114,
        [Groupe("Instancés"), Description("A classer sans suite"), XmlEnum("A classer sans suite"), IconIndex(63)] AClasserSansSuite = 115,
        [Groupe("Instancés"), Description("Classé sans suite"), XmlEnum("Classé sans suite"), IconIndex(63)] ClasseSansSuite = 116,
        [Groupe("Toutes en cours"), Description("En attente d'édition de la signature"), XmlEnum("En attente d'édition de la signature"), IconIndex(28)] EnAttenteEditionSignature = 117
    };
}

namespace ZalsaRen.WinNotaires.Common.AaseMicen
{
    /// <summary>
    /// Aucun is declared after Active but holds 0, so it is the default value of this enum;
    /// declaration order does not follow numeric order.
    /// </summary>
    [Serializable]
    public enum EtatAaseDistance
    {
        /// <summary>
        /// Etat permettant d'identifier une fiche AASE non démarrée.
        /// </summary>
        [Groupe("En cours")]
        [Description("Initialisée")]
        [XmlEnum("Initialisée")]
        [IconIndex(28)]
        Initialisee = 10,

        /// <summary>
        /// Etat permettant d'identifier une fiche AASE en cours de préparation.
        /// </summary>
        [Groupe("En cours")]
        [Description("Preparée")]
        [XmlEnum("Preparée")]
        [IconIndex(28)]
        Preparee = 20,

        /// <summary>
        /// Etat permettant d'identifier une fiche AASE activée.
        /// </summary>
        [Groupe("En cours")]
        [Description("Active")]
        [XmlEnum("Active")]
        [IconIndex(28)]
        Active = 30,


        /// <summary>
        /// Etat permettant d'identifier une fiche AASE qui n'est pas initialisée.
        /// </summary>
        [Groupe("Autre")]
        [Description("Aucun")]
        [XmlEnum("Aucun")]
        [IconIndex(28)]
        Aucun = 0,

        /// <summary>
        /// Etat permettant d'identifier une fiche AASE suspendue.
        /// </summary>
        [Groupe("Autre")]
        [Description("Suspendue")]
        [XmlEnum("Suspendue")]
        [IconIndex(28)]
        Suspendue = 40,

        /// <summary>
        /// Etat permettant d'identifier une fiche AASE cloturée.
        /// </summary>
        [Groupe("Autre")]
        [Description("Cloturée")]
        [XmlEnum("Cloturée")]
        [IconIndex(28)]
        Cloturee = 50,

        /// <summary>
        /// Etat permettant d'identifier une fiche AASE supprimée.
        /// </summary>
        [Groupe("Autre")]
        [Description("Supprimée")]
        [XmlEnum("Supprimée")]
        [IconIndex(28)]
        Supprimee = 60,

        /// <summary>
        /// Etat permettant d'identifier une fiche AASE purgée.
        /// </summary>
        [Groupe("Autre")]
        [Description("Purgée")]
        [XmlEnum("Purgée")]
        [IconIndex(28)]
        Purgee = 70,
        /// <summary>States of the signature book (042 Suivi/SuiviTeleactes); nothing in 048 sets them.</summary>
        [Groupe("En cours"), Description("Attente executant pouvoir parapheur"), XmlEnum("Attente executant pouvoir parapheur"), IconIndex(28)] AttenteExecutantPouvoirParapheur = 71
    }
}

namespace ZalsaRen.WinNotaires.Common.AaseMicen
{
    /// <summary>
    /// The same numeric values as EtatAase are kept, so casting between the two enums keeps
    /// matching meanings; 4 is used here for a cancelled session, but there is no Abandonne.
    /// </summary>
    [Serializable]
    public enum EtatSspAase
    {
        /// <summary>
        /// Etat permettant d'identifier un acte électronique.
        /// </summary>
        [Groupe("Général")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [Description("En cours de préparation")]
        [XmlEnum("En cours de préparation")]
        [IconIndex(28)]
        EnCoursDePreparation = 1,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature OSF")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [Description("Prêt à être signé (OSF)")]
        [XmlEnum("Prêt à être signé (OSF)")]
        [IconIndex(28)]
        OSFValidePourSignature = 2,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature OSF")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [Description("La séance de signature a débuté (OSF)")]
        [XmlEnum("La séance de signature a débuté (OSF)")]
        [IconIndex(28)]
        OSFSeanceDebute = 3,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature OSF")]
        [ColonneSuivi(ColonneSuiviType.Affiche)]
        [Description("La séance de signature a été annulée (OSF)")]
        [XmlEnum("La séance de signature a été annulée (OSF)")]
        [IconIndex(63)]
        OSFSeanceAnnule = 4,

        /// <summary>
        /// This member has no summary and no tracking column, unlike the three OSF states above it.
        /// </summary>
        [Groupe("Signature OSF")]
        [Description("Signé (OSF)")]
        [XmlEnum("Signé (OSF)")]
        [IconIndex(62)]
        OSFSigne = 5,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature Client Micen")]
        [Description("Flux prêt à être signé (Micen)")]
        [XmlEnum("Flux prêt à être signé (Micen)")]
        [IconIndex(28)]
        MICENValidePourSignature = 8,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature Client Micen")]
        [Description("Erreur de conformité du flux (Micen)")]
        [XmlEnum("Erreur de conformité du flux (Micen)")]
        [IconIndex(61)]
        MICENErreurConformite = 9,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature Client Micen")]
        [Description("Erreur de signature du flux (Micen)")]
        [XmlEnum("Erreur de signature du flux (Micen)")]
        [IconIndex(63)]
        MICENErreurSignature = 10,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Signature Client Micen")]
        [Description("Authentique – non déposé au MICEN")]
        [XmlEnum("Authentique – non déposé au MICEN")]
        [IconIndex(63)]
        MICENSignatureOkPreuve = 12,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Déposés")]
        [Description("A déposer (Micen)")]
        [XmlEnum("A déposer (Micen)")]
        [IconIndex(60)]
        MICENSigneADeposer = 15,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Déposés")]
        [Description("Erreur de dépôt (Micen)")]
        [XmlEnum("Erreur de dépôt (Micen)")]
        [IconIndex(61)]
        MICENErreurDepot = 16,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Déposés")]
        [Description("Déposé au MICEN")]
        [XmlEnum("Déposé au MICEN")]
        [IconIndex(62)]
        MICENDepotOkPreuve = 17,

        /// <summary>
        /// Etat permettant d'identifier un acte électronique terminé.
        /// </summary>
        [Groupe("Déposés")]
        [Description("Copie reçue")]
        [XmlEnum("Copie reçue")]
        [IconIndex(62)]
        MICENOkCopie = 18,
        /// <summary>States of the tracking screen's filter tree (042 Suivi/EtatFormalitesViewModel), grouped as it shows them.</summary>
        [Groupe("A envoyer"), Description("A envoyer"), XmlEnum("A envoyer"), IconIndex(28)] AEnvoyer = 19,
        [Groupe("A envoyer"), Description("Envoyé"), XmlEnum("Envoyé"), IconIndex(60)] Envoye = 20,
        [Groupe("A envoyer"), Description("En erreur d'envoi"), XmlEnum("En erreur d'envoi"), IconIndex(61)] EnErreurEnvoi = 21,
        [Groupe("A envoyer"), Description("Paiement en attente"), XmlEnum("Paiement en attente"), IconIndex(28)] PaiementEnAttente = 22,
        [Groupe("Traités"), Description("Traité"), XmlEnum("Traité"), IconIndex(62)] Traite = 23,
        [Groupe("Traités"), Description("En erreur de traitement"), XmlEnum("En erreur de traitement"), IconIndex(61)] EnErreurTraitement = 24,
        [Groupe("Traités"), Description("En attente d'extrait"), XmlEnum("En attente d'extrait"), IconIndex(28)] EnAttenteExtrait = 25,
        [Groupe("Instancés"), Description("A classer confidentiel"), XmlEnum("A classer confidentiel"), IconIndex(63)] AClasserConfidentiel = 26,
        [Groupe("Instancés"), Description("A classer sans suite"), XmlEnum("A classer sans suite"), IconIndex(63)] AClasserSansSuite = 27,
        [Groupe("Instancés"), Description("Classé sans suite"), XmlEnum("Classé sans suite"), IconIndex(63)] ClasseSansSuite = 28,
        [Groupe("Instancés"), Description("En attente d'édition de la signature"), XmlEnum("En attente d'édition de la signature"), IconIndex(28)] EnAttenteEditionSignature = 29
    };


    /// <summary>
    /// These values do not line up with EtatSspAase, for example ErreurDeConformite is 2 here and 9
    /// there, so a plain cast between them gives the wrong state.
    /// </summary>
    [Serializable]
    public enum EtatMicenByDirectory
    {
        ASigner = 1,
        ErreurDeConformite = 2,
        ErreurDeSignature = 3,
        /// <summary>
        /// 4 is unused, so DepotOkPreuve follows at 6.
        /// </summary>
        ErreurDeDepot = 5,
        DepotOkPreuve = 6,
        OkCopies = 7,
        SignatureOkPreuve = 8,
    }
}
