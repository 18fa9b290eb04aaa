/*
 * Defines the states an Lre passes through, from preparation to the replies received after
 * sending, numbered 0 to 8. Each member carries a display group (Général, A envoyer or Envoyé), a
 * tracking-column style, an icon index, a description, and the text XmlSerializer uses in place of
 * the member name.
 */
using System;
using ZalsaRen.Common.Suivi;
using ZalsaRen.Common;
using System.Xml.Serialization;
using Ralbenex.Common.Tools;
using ZalsaRen.Common.Validation;
using System.ComponentModel;

namespace ZalsaRen.WinNotaires.Common.Lre {
    /// <summary>
    /// Liste des différents états d'un <see cref="Lre"/>.
    /// </summary>
    [Serializable]
    public enum EtatLre {
        #region Général
        /// <summary>
        /// Value 0 is the enum default, so a field never assigned holds Aucun.
        /// </summary>
        [Groupe("Général")]
        [ColonneSuivi(ColonneSuiviType.IconeEtTexte)]
        [XmlEnum(Name = "En cours de préparation")]
        [IconIndex(28)]
        [Description("Aucun")]
        Aucun = 0,

        [Groupe("Général")]
        [ColonneSuivi(ColonneSuiviType.IconeEtTexte)]
        [XmlEnum(Name = "En attente de validation")]
        [IconIndex(60)]
        [Description("En attente de validation")]
        Redige = 1,
        #endregion

        #region A envoyer
        [Groupe("A envoyer")]
        [ColonneSuivi(ColonneSuiviType.IconeEtTexte)]
        [XmlEnum(Name = "A envoyer")]
        [IconIndex(62)]
        [Description("A envoyer")]
        Vise = 2,
        #endregion

        #region Envoyé
        /// <summary>
        /// The Envoyé members reuse icon indexes 61 and 62, so the icon alone does not tell these
        /// states apart; the text must.
        /// </summary>
        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.IconeEtTexte)]
        [XmlEnum(Name = "En erreur")]
        [IconIndex(61)]
        [Description("En erreur")]
        EnvoyeErreur = 3,

        /// <summary>
        /// XmlSerializer writes and reads these XmlEnum names, so changing one makes existing XML
        /// that holds the old text fail to deserialize.
        /// </summary>
        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.IconeEtTexte)]
        [XmlEnum(Name = "En attente de la preuve de dépôt")]
        [IconIndex(61)]
        [Description("En attente de la preuve de dépôt")]
        EnvoyeAttentePreuveDepot = 4,

        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.IconeEtTexte)]
        [XmlEnum(Name = "Preuve de dépôt reçue")]
        [IconIndex(61)]
        [Description("Preuve de dépôt reçue")]
        EnvoyePreuveDepot = 5,

        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.IconeEtTexte)]
        [XmlEnum(Name = "Accusé de réception (acceptation) reçu")]
        [IconIndex(62)]
        [Description("Accusé de réception (acceptation) reçu")]
        EnvoyeAccuseReception = 6,

        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.IconeEtTexte)]
        [XmlEnum(Name = "Justificatif de refus reçu")]
        [IconIndex(62)]
        [Description("Justificatif de refus reçu")]
        EnvoyeJustificatifRefus = 7,

        /// <summary>
        /// Last member, with no trailing comma, so a state added after it needs one.
        /// </summary>
        [Groupe("Envoyé")]
        [ColonneSuivi(ColonneSuiviType.IconeEtTexte)]
        [XmlEnum(Name = "Justificatif de non réclamation reçu")]
        [IconIndex(61)]
        [Description("Justificatif de non réclamation reçu")]
        EnvoyeJustificatifNonReclamation = 8
        #endregion
    }
}
