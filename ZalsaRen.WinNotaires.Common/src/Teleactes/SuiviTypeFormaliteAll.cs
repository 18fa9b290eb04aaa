/*
 * Enumerates the filing kinds the tracking list can show, each with an explicit value, a group, a
 * display text and an XML text. These are three separate strings. Display texts repeat across
 * members, but every XML text is distinct, so writing to XML and reading back returns the same
 * member. A lookup by display text can return the wrong one. Regions in the source do not follow
 * groups: DemandeCopie and DepotServitude sit under Autres yet belong to group Télé@ctes.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common.Suivi;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{

    /// <summary>
    /// Every filing kind the tracking list can show, with explicit numbers 1 to 22 and no member
    /// for 0. DepotActe and AaseActe, both shown as "Acte", have each their own XML name, so
    /// reading the text back from XML gives the kind that was written.
    /// </summary>
    public enum SuiviTypeFormaliteAll
    {
        #region Télé@ctes
        /// <summary>
        /// Values 1 to 9 form one run of Télé@ctes kinds, but the same group also takes 19, 21 and
        /// 23 to 27. A range test on the number therefore does not find the whole group.
        /// </summary>
        [Groupe("Télé@ctes")]
        [Description("Réquisition")]
        [XmlEnum("Réquisition")]
        Requisition = 1,

        [Groupe("Télé@ctes")]
        [Description("Acte")]
        [XmlEnum("Acte")]
        DepotActe = 2,

        [Groupe("Télé@ctes")]
        [Description("Attestation rectificative")]
        [XmlEnum("Attestation rectificative")]
        DepotAttr = 3,

        [Groupe("Télé@ctes")]
        [Description("Acte rectificatif")]
        [XmlEnum("Acte rectificatif")]
        DepotActr = 4,

        [Groupe("Télé@ctes")]
        [Description("Attestation aprés décès")]
        [XmlEnum("Attestation aprés décès")]
        DepotAtte = 5,

        [Groupe("Télé@ctes")]
        [Description("Bordereau")]
        [XmlEnum("Bordereau")]
        InsciptBordereaux = 6,

        [Groupe("Télé@ctes")]
        [Description("Bordereau rectificatif")]
        [XmlEnum("Bordereau rectificatif")]
        InsciptBorr = 7,

        [Groupe("Télé@ctes")]
        [Description("PVI")]
        [XmlEnum("PVI")]
        PVI = 8,

        [Groupe("Télé@ctes")]
        [Description("Radiations")]
        [XmlEnum("Radiations")]
        Radiation = 9,
        #endregion

        #region Authentique
        [Groupe("AAE")]
        [Description("Acte")]
        [XmlEnum("Acte (AAE)")]
        AaseActe = 10,

        [Groupe("AAE-Mention")]
        [Description("Mention")]
        [XmlEnum("Mention")]
        AaseMention = 11,

        [Groupe("AAE-CA")]
        [Description("Copie authentique")]
        [XmlEnum("Copie authentique")]
        AaseCopieAuthentique = 12,

        /// <summary>
        /// AaseCopieExecutoire and FileDepotCopieExecFusion both show "Copie exécutoire". Their XML
        /// texts ("Copie exécutoire" and "Copie exécutoire (dépôt)") and their groups (AAE-CE and
        /// Télé@ctes) tell them apart.
        /// </summary>
        [Groupe("AAE-CE")]
        [Description("Copie exécutoire")]
        [XmlEnum("Copie exécutoire")]
        AaseCopieExecutoire = 13,

        [Groupe("ADSN-BIEN (VTE)")]
        [Description("Vente")]
        [XmlEnum("Vente")]
        Perval = 14,

        [Groupe("Parapheur")]
        [Description("Parapheur")]
        [XmlEnum("Parapheur")]
        Parapheur = 15,

        [Groupe("ADSN-BIEN (Avt-C)")]
        [Description("Avant-contrat")]
        [XmlEnum("Avant-contrat")]
        Tac = 16,
        #endregion

        #region Autres
        [Groupe("ALFI")]
        [Description("eRIN")]
        [XmlEnum("eRIN")]
        Erin = 17,

        /// <summary>
        /// The description "Etat Civil" has a space and the XML text "Etat-Civil" has a hyphen, so
        /// one cannot be parsed as the other.
        /// </summary>
        [Groupe("Etat civil")]
        [Description("Etat Civil")]
        [XmlEnum("Etat-Civil")]
        EtatCivil = 18,

        [Groupe("Télé@ctes")]
        [Description("Demande de copie")]
        [XmlEnum("Demande de copie")]
        DemandeCopie = 19,

        [Groupe("Casier judiciaire")]
        [Description("Casier judiciaire")]
        [XmlEnum("Casier judiciaire")]
        CasierJudiciaire = 20,

        [Groupe("Télé@ctes")]
        [Description("Constitution de servitude")]
        [XmlEnum("Constitution de servitude")]
        DepotServitude = 21,
        #endregion

        #region Authentique vidéo
        /// <summary>
        /// AaseSeancesADistance shares group AAE with AaseActe, though the values 11 to 21 lie
        /// between them.
        /// </summary>
        [Groupe("AAE")]
        [Description("Séances à distance")]
        [XmlEnum("Séances à distance")]
        AaseSeancesADistance = 22,
        #endregion

        /// <summary>Kinds of the signature book's rows (042 Suivi/SuiviTeleactes) that no member above names.</summary>
        [Groupe("Télé@ctes"), Description("Copie exécutoire"), XmlEnum("Copie exécutoire (dépôt)")] FileDepotCopieExecFusion = 23,
        [Groupe("Télé@ctes"), Description("Pièce jointe AAE"), XmlEnum("Pièce jointe AAE")] FileDepotPieceJointeAE = 24,
        [Groupe("Télé@ctes"), Description("Pouvoirs spéciaux"), XmlEnum("Pouvoirs spéciaux")] FileDepotPouvoirSpeciaux = 25,
        [Groupe("Télé@ctes"), Description("Mention AEN du notaire"), XmlEnum("Mention AEN du notaire")] FileDepotMentionAENotaire = 26,
        [Groupe("Télé@ctes"), Description("Bordereau (copie authentique)"), XmlEnum("Bordereau (copie authentique)")] FileInscriptionCopieAuthentique = 27,
        /// <summary>
        /// FilePouvoirAAE is the only member from 23 on outside group Télé@ctes; it shares AAE-CA
        /// with AaseCopieAuthentique.
        /// </summary>
        [Groupe("AAE-CA"), Description("Pouvoir"), XmlEnum("Pouvoir")] FilePouvoirAAE = 28,
    }
}
