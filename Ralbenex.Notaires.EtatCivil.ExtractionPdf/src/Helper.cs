using System.Globalization;
using System.Text;

namespace Ralbenex.Notaires.EtatCivil.ExtractionPdf
{
    /// <summary>
    /// Normalisations de texte utilisées pour comparer une personne de la demande et celle de la réponse.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Remplace les ligatures (œ, æ) par leurs deux lettres, comme les écrit la demande. Null donne "".
        /// </summary>
        public static string TransformerCaracteresLigatures(string texte)
        {
            if (texte == null) return string.Empty;
            return texte.Replace("œ", "oe").Replace("Œ", "OE").Replace("æ", "ae").Replace("Æ", "AE");
        }

        /// <summary>
        /// Le nom d'une commune sous la forme comparée : sans ce qui suit une parenthèse (arrondissement, département),
        /// sans accents ni ligatures, sans espaces, apostrophes ni traits d'union, "SAINT"/"SAINTE" abrégés en "ST"/"STE".
        /// Null donne "".
        /// </summary>
        public static string GetNomCommunePourComparaison(string commune)
        {
            if (string.IsNullOrEmpty(commune)) return string.Empty;
            string nom = commune.Split('(')[0];
            nom = TransformerCaracteresLigatures(nom).Normalize(NormalizationForm.FormD);
            var sb = new StringBuilder();
            foreach (char c in nom)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark) continue;
                sb.Append(c == '-' || c == '\'' || c == '’' ? ' ' : char.ToUpperInvariant(c));
            }
            var mots = sb.ToString().Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < mots.Length; i++)
            {
                if (mots[i] == "SAINT") mots[i] = "ST";
                else if (mots[i] == "SAINTE") mots[i] = "STE";
            }
            return string.Concat(mots);
        }
    }
}
