namespace ZalsaRen.WinNotaires.Redaction.Biens
{
    using ZalsaRen.WinNotaires.Business;
    using ZalsaRen.Common.Text;
    using System.Text;
    using System.Linq;
    
    /// <summary>
    /// Permet de rédiger la nature d'un bien
    /// </summary>
    public class RedactionNature
    {
        /// <summary>
        /// Permet de rédiger la nature d'un bien en copropriété, avec le genre d'un bien
        /// Ex: "Dans un ensemble immobilier dénommé "MADISON","
        /// </summary>
        /// <param name="sb">Le StringBuilder</param>
        /// <param name="bien">Le bien</param>
        public static void AppendModeleDesignationNatureBienCopropriete(StringBuilder sb, Bien bien)
        {
            // The opening phrase is always written, even when no name follows, so the caller gets
            // "Dans un ensemble immobilier" alone in that case.
            sb.Append("Dans un ensemble immobilier");

            Bien coproMere = bien;

            // A lot in a co-ownership takes its name from the parent co-ownership; any other
            // property names itself.
            if (bien.IsFilleCopropriete && bien.Copropriete != null)
            {
                coproMere = bien.Copropriete.CoproprieteMere;
            }

            // CoproprieteMere may be null, in which case no name and no trailing comma are
            // written.
            if (coproMere != null && !string.IsNullOrEmpty(coproMere.Genre))
            {
                sb.Append(" dénommé ").Append("\"" + RtfTools.XFLD(coproMere, (Bien b) => b.Genre) + "\"");
                sb.Append(",");
            }
        }

        /// <summary>
        /// Permet de rédiger la nature d'un bien simple, avec le genre d'un bien
        /// Ex: "Une propriété avec jardin, bois et pré "
        /// </summary>
        /// <param name="sb">Le StringBuilder</param>
        /// <param name="bien">Le bien</param>
        public static void AppendModeleDesignationNatureBienSimple(StringBuilder sb, Bien bien)
        {
            // The trailing space is added even when Genre is empty, so the next fragment can be
            // appended directly.
            sb.Append(RtfTools.XFLD(bien, (Bien b) => b.Genre));
            sb.Append(" ");
        }
    }
}
