using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Suivi;

namespace Ralbenex.WinNotaires.Suivi
{
    /// <summary>
    /// Énumération listant les différents types de problème possibles pour les documents en attente de signature.
    /// </summary>
    public enum EtatParapheur
    {
        /// <summary>
        /// Copie / Bordereau à signer
        /// </summary>
        [Groupe("Télé@ctes / ADSN-BIEN")]
        [Description("Copie / Bordereau à signer")]
        [XmlEnum("Copie / Bordereau à signer")]
        [IconIndex(42)]
        CopieASigner = 1,

        /// <summary>
        /// Flux à signer
        /// </summary>
        [Groupe("Télé@ctes / ADSN-BIEN")]
        [Description("Dossier à signer")]
        [XmlEnum("Dossier à signer")]
        [IconIndex(262)]
        FluxASigner = 2,

        /// <summary>
        /// Flux à envoyer
        /// </summary>
        [Groupe("Télé@ctes / ADSN-BIEN")]
        [Description("Dossier à envoyer")]
        [XmlEnum("Dossier à envoyer")]
        [IconIndex(75)]
        FluxAEnvoyer = 3,

        /// <summary>
        /// Acte / Mention à signer
        /// </summary>
        [Groupe("AAE MICEN")]
        [Description("Acte / Mention à signer")]
        [XmlEnum("Acte / Mention à signer")]
        [IconIndex(314)]
        AaeActeMentionASigner = 4,

        /// <summary>
        /// Copie Auth. / Exec. à signer
        /// </summary>
        [Groupe("AAE MICEN")]
        [Description("Copie Auth. / Exec. à signer")]
        [XmlEnum("Copie Auth. / Exec. à signer")]
        [IconIndex(314)]
        AaeCopieAuthExecASigner = 5,

        /// <summary>
        /// Etat civil à signer
        /// </summary>
        [Groupe("Etat Civil")]
        [Description("Document à signer")]
        [XmlEnum("Document à signer")]
        [IconIndex(262)]
        EtatCivilASigner = 6,

        /// <summary>
        /// Etat civil à envoyer
        /// </summary>
        [Groupe("Etat Civil")]
        [Description("Document à envoyer")]
        [XmlEnum("Document à envoyer")]
        [IconIndex(75)]
        EtatCivilAEnvoyer = 7,

        /// <summary>
        /// Casier judiciaire à signer
        /// </summary>
        [Groupe("Casier Judiciaire")]
        [Description("Document à signer")]
        [XmlEnum("Document à signer")]
        [IconIndex(262)]
        CasierJudiciaireASigner = 8,

        /// <summary>
        /// Casier judiciaire à envoyer
        /// </summary>
        [Groupe("Casier Judiciaire")]
        [Description("Document à envoyer")]
        [XmlEnum("Document à envoyer")]
        [IconIndex(75)]
        CasierJudiciaireAEnvoyer = 9,

        /// <summary>
        /// Séance de signature à distance à valider
        /// </summary>
        [Groupe("AAE MICEN")]
        [Description("Signatures à distance")]
        [XmlEnum("Signatures à distance")]
        [IconIndex(314)]
        SeancesSignatureADistance = 10
    }
}
