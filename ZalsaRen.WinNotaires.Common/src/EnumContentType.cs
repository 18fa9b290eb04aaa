using System.ComponentModel;

namespace ZalsaRen.WinNotaires.Common
{
    /// <summary>
    /// Type de contenu associé à la valeur de l'en-tête http ContentType
    /// </summary>
    public enum EnumContentType
    {
        /// <summary>
        /// XML en UT8
        /// </summary>
        [Description("text/xml;charset=UTF-8")]
        textxmlcharsetUTF8=0,


        /// <summary>
        /// Type MIME des fichiers pdf
        /// </summary>
        [Description("application/pdf;charset=UTF-8")]
        applicationpdf=1
    }
}
