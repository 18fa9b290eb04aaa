using System.ComponentModel;

namespace Ralbenex.WinNotaires.Business.Pieces
{
    /// <summary>
    /// Enumération des types de base d'un document
    /// </summary>
    public enum EnumWinnotDocBaseType
    {
        /// <summary>
        /// Inconnu
        /// </summary>
        [Description("Inconnu")]
        Inconnu = 0,

        /// <summary>
        /// Acte
        /// </summary>
        [Description("Acte")]
        Acte,

        /// <summary>
        /// DocaAct
        /// </summary>
        [Description("DocaAct")]
        DocaAct,

        /// <summary>
        /// QuavodexGedX
        /// </summary>
        [Description("QuavodexGedX")]
        QuavodexGedX,

        /// <summary>
        /// GedOnline
        /// </summary>
        [Description("GedOnline")]
        GedOnline,

        /// <summary>
        /// Pièce de mail
        /// </summary>
        [Description("MailPiece")]
        MailPiece,

        /// <summary>
        /// Document Micen
        /// </summary>
        [Description("Micen")]
        DocumentMicen
    }
}
