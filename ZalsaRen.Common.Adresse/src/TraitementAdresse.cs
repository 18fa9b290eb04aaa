using System.Text;

namespace ZalsaRen.Common.Adresse
{
    /// <summary>
    /// Text clean-up shared by the address, postcode and country checks.
    /// </summary>
    public static class TraitementAdresse
    {
        /// <summary>
        /// Removes accents and punctuation (apostrophes and hyphens included) so that the text
        /// compares with the reference lists, e.g. "Côte-d'Ivoire" gives "Cote d Ivoire". With mode
        /// 0 each punctuation mark becomes a space; with any other mode it is dropped. Runs of
        /// spaces are collapsed and the ends trimmed; null gives an empty string.
        /// </summary>
        public static string EnleverPonctuation(string chaine, int mode)
        {
            if (string.IsNullOrEmpty(chaine))
                return string.Empty;
            var sb = new StringBuilder(chaine.Length);
            foreach (char c in Ligne.EnleverAccents(chaine))
            {
                if (char.IsLetterOrDigit(c))
                    sb.Append(c);
                else if (char.IsWhiteSpace(c) || mode == 0)
                    sb.Append(' ');
            }
            return Ligne.ReduireEspaces(sb.ToString());
        }
    }
}
