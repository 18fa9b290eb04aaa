/*
 * Spells out a whole number in French words, for example 2080 as "deux mille quatre-vingts".
 * Convert splits the value into three-digit groups from billions down to units, spells each group
 * through centaine, which calls dizunite for 0 to 99, and adds the scale word; the thousands word
 * comes from the constructor.
 */
using System.Text;

namespace Ralbenex.GALRONEX.Common.Redaction
{
    public class NombreToLettres
    {
        /// <summary>
        /// A null, empty or blank argument falls back to "mille"; anything else is trimmed and
        /// lowercased.
        /// </summary>
        public NombreToLettres(string motMille)
        {
            if (string.IsNullOrEmpty(motMille) || string.IsNullOrEmpty(motMille.Trim()))
                MotMille = "mille";
            else
                MotMille = motMille.Trim().ToLower();
        }

        /// <summary>
        /// Integer power by repeated multiplication; Convert only uses exponents 0 to 3, and 1000
        /// cubed still fits in an int.
        /// </summary>
        private static int Exp(int nValue, int nExp)
        { // valeur v = 1 pour un décimal (fonction juste si nExp>=0) 
            int n;
            int v = 1;
            for (n = 0; n < nExp; n++)
                v *= nValue;
            return v;
        }

        private static readonly string[] tUnite = new[]{ "zéro", "un", "deux", "trois", "quatre"
                   , "cinq", "six", "sept", "huit", "neuf", "dix", "onze", "douze", "treize"
                   , "quatorze", "quinze", "seize", "dix-sept", "dix-huit", "dix-neuf"};

        /// <summary>
        /// Indices 7 and 9 repeat 6 and 8 because seventy and ninety are written as sixty or eighty
        /// plus ten to nineteen.
        /// </summary>
        private static readonly string[] tDizaine = new[] { "zéro", "dix", "vingt", "trente"
                   , "quarante", "cinquante", "soixante", "soixante", "quatre-vingt"
                   , "quatre-vingt" };

        private static string dizunite(int ndu)
        { // resultat ex : quarante-trois
            int div = ndu / 10;
            var resultat = new StringBuilder();
            if (div == 0 || div == 1)
                resultat = new StringBuilder(tUnite[ndu]);
            else if (div > 0)
            {
                int quot;
                // For 20 to 59 the tens word is followed by 0 to 9; from 60 up the remainder is
                // taken over a twenty-wide band, so 71 gives div 7, quot 71 - 60 = 11 and
                // "soixante et onze", and 91 gives quot 11 and "quatre-vingt-onze".
                if (div > 1 && div < 6)
                    quot = ndu - div * 10;
                else
                    quot = ndu - ((div / 2) * 20);
                if (quot == 0)
                    resultat = new StringBuilder(tDizaine[div]);
                else if ((quot == 1 || quot == 11) && div != 8 && div != 9)
                    resultat = new StringBuilder(tDizaine[div]).Append(" et ").Append(tUnite[quot]);
                else
                    resultat = new StringBuilder(tDizaine[div]).Append("-").Append(tUnite[quot]);
                // Only exactly 80 takes the plural "quatre-vingts"; 81 and above keep
                // "quatre-vingt".
                if (div == 8 && quot == 0)
                    resultat.Append("s");
            }
            return resultat.ToString();
        }

        private readonly string MotMille;

        private static string centaine(int nNombre)
        {
            var resultat = new StringBuilder();
            var centaine = nNombre / 100;
            int dizaine = nNombre % 100;
            if (centaine != 0)
            {
                // "un" is left out before cent, and "s" is added only for an exact multiple above
                // one: 200 gives "deux cents", 201 "deux cent un", 100 "cent".
                resultat = new StringBuilder((centaine > 1 ? tUnite[centaine] + " " : "")).Append("cent");
                resultat.Append((dizaine == 0 ? (centaine > 1 ? "s" : "") : " "));
            }
            resultat.Append((dizaine != 0 ? dizunite(dizaine) : ""));
            return resultat.ToString();
        }

        //convertir n en 'lettres'
        public string Convert(int entier)
        {
            // int.MinValue is kept out of the recursion because negating it overflows back to
            // itself.
            if (entier < 0 && entier != int.MinValue)
                return "moins " + Convert(-entier);
            var resultat = new StringBuilder();
            if (entier == 0)
                return "zéro";
            for (int i = 3; i >= 0; i--)
            {
                int tranche = entier / (Exp(1000, i));
                entier -= tranche * (Exp(1000, i));
                if (tranche > 0)
                {
                    // A thousands group of exactly 1 writes no number, so 1000 reads "mille"
                    // rather than "un mille".
                    if (i != 1 || tranche != 1)
                        resultat.Append(centaine(tranche));
                    switch (i)
                    {
                        case 3:
                            resultat.Append(" milliard");
                            resultat.Append((tranche > 1 ? "s" : ""));
                            break;

                        case 2:
                            resultat.Append(" million");
                            resultat.Append((tranche > 1 ? "s" : ""));
                            break;

                        case 1:
                            // Before the thousands word the plural s is dropped: 200000 first
                            // builds "deux cents" and ends as "deux cent mille".
                            string cen = resultat.ToString();
                            if (cen.EndsWith("cents") || cen.EndsWith("vingts"))
                            {
                                cen = cen.Substring(0, resultat.Length - 1);
                                resultat = new StringBuilder(cen);
                            }
                            resultat.AppendFormat(" {0}", MotMille);
                            break;
                    }
                }
                resultat.Append((entier > 0 ? " " : ""));
            }
            // Groups that are zero still add a separating space, so runs of spaces are collapsed
            // here before the outer ones are trimmed.
            resultat.Replace("    ", " ").Replace("   ", " ").Replace("  ", " ");
            var res = resultat.ToString();
            return res.Trim();
        }
    }
}
