/*
 * Turns numbers into French words: Convert and ConvertMonetaire round a decimal to two places
 * through Split, then spell the integer part and the hundredths as separate integers, joined by
 * "virgule" or by euro and cent. The private integer Convert walks groups of three digits from
 * billions down, spelling each with centaine, which hands the last two digits to dizunite, which
 * reads the tUnite and tDizaine tables. Tantieme builds a phrase for a share of a total, using
 * Part to turn the total into an ordinal. DateLettreToInt maps uppercase spelled days and a few
 * years back to integers.
 */
using System;
using System.Linq;
using System.Text;

namespace ZalsaRen.Common.Text
{
    /// <summary>
    /// Convertit un nombre en lettres
    /// </summary>
    public static class NombreToLettres
    {
        /// <summary>
        /// Calcul la puissance d'un nombre
        /// </summary>
        /// <param name="nValue">Nombre</param>
        /// <param name="nExp">puissance</param>
        private static int Exp(int nValue, int nExp)
        {
            // Repeated multiplication, so an exponent of 0 or less returns 1; the only calls use
            // base 1000 with exponents 0 to 3, and the largest result, 1,000,000,000, still fits
            // in an int.
            int nNb = 1;
            for (int i = 0; i < nExp; i++)
                nNb *= nValue;

            return nNb;
        }

        /// <summary>
        /// Ecriture des dizaines et des unités
        /// </summary>
        /// <param name="ndu"></param>
        private static string dizunite(int ndu)
        {
            StringBuilder result = new StringBuilder();

            int nD = ndu / 10;
            // Values 0 to 19 each have their own word, so a tens digit of 0 or 1 reads tUnite
            // directly.
            if (nD == 0 || nD == 1)
                result = new StringBuilder(tUnite[ndu]);
            else
                if (nD > 0)
                {
                    int nU;
                    // For 20–59 the unit is the last digit; for 60–99 French counts by twenties,
                    // so the remainder is taken after (nD / 2) * 20: 75 gives 75 - 60 = 15, read
                    // "soixante-quinze", and 91 gives 91 - 80 = 11, read "quatre-vingt-onze".
                    if ((nD > 1) && (nD < 6))
                        nU = ndu - nD * 10;
                    else
                        nU = ndu - ((nD / 2) * 20);

                    // Units 1 and 11 take "et" (21 "vingt et un", 71 "soixante et onze") except
                    // after quatre-vingt, so 81 becomes "quatre-vingt-un"; every other unit is
                    // hyphenated.
                    if (nU == 0)
                        result = new StringBuilder(tDizaine[nD]);
                    else
                        if (((nU == 1) || (nU == 11)) && (nD != 8) && (nD != 9))
                            result = new StringBuilder(tDizaine[nD]).Append(" et ").Append(tUnite[nU]);
                        else
                            result = new StringBuilder(tDizaine[nD]).Append("-").Append(tUnite[nU]);

                    // Only a bare 80 takes the plural s, "quatre-vingts"; 81 to 99 keep
                    // "quatre-vingt".
                    if (nD == 8 && nU == 0)
                        result.Append("s");
                }

            return result.ToString();

        }

        /// <summary>
        /// Traitement de l'écriture des pluriels
        /// </summary>
        /// <param name="nNombre"></param>
        private static string centaine(int nNombre)
        {
            StringBuilder result = new StringBuilder();
            int nC = nNombre / 100; // Centaine
            int nDU = nNombre % 100; // partie DixUnite

            // Cent is preceded by its multiplier only from 200 up and takes s only when nothing
            // follows: 100 gives "cent", 200 "deux cents", 215 "deux cent quinze"; a value of 0
            // yields an empty string.
            if (nC != 0)
            {
                result = new StringBuilder((nC > 1 ? tUnite[nC] + " " : "")).Append("cent");
                result.Append(nDU == 0 ? (nC > 1 ? "s" : "") : " ");
            }

            result.Append(nDU != 0 ? dizunite(nDU) : "");

            return result.ToString();
        }

        /// <summary>
        /// Decompose le nombre
        /// </summary>
        /// <param name="nnombre">valeur a decomposer</param>
        /// <param name="partieEntiere">sortie partie entiere</param>
        /// <param name="partieDecimale">sortie partie decimale</param>
        private static void Split(decimal nnombre, ref int partieEntiere, ref int partieDecimale)
        {
            // The amount is first rounded to the two decimals kept below.
            nnombre = Math.Round(nnombre, 2, MidpointRounding.AwayFromZero);
            // The cast truncates toward zero, so after 12.345 is rounded to 12.35 the integer part
            // is 12 and d is 0.35; amounts beyond the int range make this cast throw an
            // OverflowException.
            partieEntiere = (int)nnombre;
            partieDecimale = 0;
            decimal d = nnombre - (decimal)partieEntiere;

            if (d == 0)
                partieDecimale = 0;
            else
            {
                // "F" keeps two decimals under the current culture, so 0.75 becomes "0.75" and
                // Substring(2) gives "75"; a third decimal is rounded away, and 0.05 parses as 5.
                // The amount is already rounded above, so the remainder never reaches "1.00".
                string str = d.ToString("F");
                string decimalDigits = str.Substring(2);
                // TryParse leaves 0 in partieDecimale if the digits do not parse.
                int.TryParse(decimalDigits, out partieDecimale);
            }
        }

        /// <summary>
        /// Convertit un nombre en lettre
        /// </summary>
        /// <param name="nnombre">nombre à convertir</param>
        /// <returns>le nombre en lettre (en français)</returns>
        public static string Convert(decimal nnombre)
        {
            // Negative values are spelled as their absolute value behind "moins", so the steps
            // below only see values of zero or more.
            if (nnombre < 0)
                return "moins " + Convert(-nnombre);

            StringBuilder result = new StringBuilder();

            int partieEntiere = 0;
            int partieDecilame = 0;

            Split(nnombre, ref partieEntiere, ref partieDecilame);

            // partieEntiere is an int, so this calls the private integer overload rather than
            // recursing into the decimal one.
            result.Append(Convert(partieEntiere));

            if (partieDecilame != 0)
            {
                // The hundredths are spelled as a whole number: 3.75 gives "trois virgule
                // soixante-quinze".
                result.Append(string.Format(" {0} {1}", "virgule", Convert(partieDecilame)));
            }

            return result.ToString().Trim();
        }

        /// <summary>
        /// Convertit un montant en euros et centimes
        /// </summary>
        /// <param name="nnombre">montant</param>
        /// <returns></returns>
        public static string ConvertMonetaire(decimal nnombre)
        {
            if (nnombre < 0)
                return "moins " + ConvertMonetaire(-nnombre);

            StringBuilder result = new StringBuilder();

            int partieEntiere = 0;
            int partieDecilame = 0;

            Split(nnombre, ref partieEntiere, ref partieDecilame);

            string euro = "euro";
            // Euro takes s only above 1, so 0 and 1 both give "euro"; cent follows the same rule,
            // and its trailing space is removed by the final Trim.
            if (partieEntiere > 1)
                euro += "s";

            string cent = "cent";
            if (partieDecilame > 1)
                cent += "s ";
            else
                cent += " ";

            // 2.50 yields "deux euros cinquante cents"; with no hundredths, 3 yields "trois
            // euros".
            result.Append(string.Format("{0} {1}", Convert(partieEntiere), euro));

            if (partieDecilame != 0)
            {
                result.Append(string.Format(" {0} {1}", Convert(partieDecilame), cent));
            }

            return result.ToString().Trim();
        }

        /// <summary>
        /// Convertit un nombre entier en littéral
        /// </summary>
        /// <param name="entier">nombre entier</param>
        /// <returns></returns>
        private static string Convert(int entier)
        {
            StringBuilder result = new StringBuilder();

            // Zero is returned early because the group loop below would otherwise produce an empty
            // string.
            if (entier == 0)
                return "zéro";

            // Each pass takes one group of three digits, from billions (i = 3) down to units (i =
            // 0), and subtracts it so entier holds the remainder; an int holds at most 2 billions.
            for (int i = 3; i >= 0; i--)
            {
                int nC = entier / Exp(1000, i);
                entier -= nC * Exp(1000, i);

                if (nC > 0)
                {
                    // A lone thousand is written "mille", not "un mille", so centaine is skipped
                    // only for a thousands group equal to 1; "un million" and "un milliard" keep
                    // their "un".
                    if (i != 1 || nC != 1)
                        result.Append(centaine(nC));

                    switch (i)
                    {
                        case 3:
                            result.Append(" milliard");
                            result.Append(nC > 1 ? "s" : "");
                            break;
                        case 2:
                            result.Append(" million");
                            result.Append(nC > 1 ? "s" : "");
                            break;
                        case 1:
                            string a = result.ToString();

                            // Before mille, a final plural s of cents or vingts is dropped: 200000
                            // becomes "deux cent mille" and 80000 "quatre-vingt mille".
                            if (a.EndsWith("cents") || a.EndsWith("vingts"))
                            {
                                a = a.Substring(0, result.Length - 1);
                                result = new StringBuilder(a);
                            }

                            result.Append(" mille");
                            break;
                        default:
                            break;
                    }
                }

                // A separator is added after every group, even an empty one, while digits remain,
                // so runs of spaces appear; for 1001 the text before cleanup is "   mille un".
                result.Append(entier > 0 ? " " : "");
            }


            // Collapsing runs of four, three and two spaces in that order, then trimming, leaves
            // single spaces: "   mille un" becomes "mille un".
            result.Replace("    ", " ").Replace("   ", " ").Replace("  ", " ");

            return result.ToString().Trim();
        }

        /// <summary>
        /// Convertit un tantieme en littéral
        /// </summary>
        /// <param name="tantieme">Valeur du tantieme</param>
        /// <param name="totalTantieme">Total des tantiemes</param>
        public static string Tantieme(decimal tantieme, decimal totalTantieme)
        {
            StringBuilder result = new StringBuilder();

            // The tantieme != 0 test in each branch keeps the division by tantieme from running on
            // zero; the named phrases apply when the total equals the share or is exactly 2, 3 or
            // 4 times it, so 50 of 100 gives "la moitié".
            if (tantieme != 0 && totalTantieme == tantieme)
                result = new StringBuilder("la totalité");
            else
                if (tantieme != 0 && (totalTantieme / tantieme == 2))
                    result = new StringBuilder("la moitié");
                else
                    if (tantieme != 0 && (totalTantieme / tantieme == 3))
                        result = new StringBuilder("le tiers");
                    else
                        if (tantieme != 0 && (totalTantieme / tantieme == 4))
                            result = new StringBuilder("le quart");
                        else
                        {
                            // Other shares spell both numbers, with the ordinal plural when the
                            // share is above 1: 3 of 10 gives "les trois - dixièmes".
                            result = new StringBuilder(tantieme > 1 ? "les " : "le ");

                            result.Append(Convert(tantieme) + " - ");
                            result.Append(Part(totalTantieme, (tantieme > 1)));            
                            result.Replace("le un - un", "le un");
                        }

            // The format prints up to seventeen decimals without trailing zeros, so 12.50 prints
            // as 12.5 and 3 as 3.
            string strFmt = "0.#################";

            result.Append(" (");
            result.Append(tantieme.ToString(strFmt));
            result.Append("/");
            result.Append(totalTantieme.ToString(strFmt));

            // The ordinal suffix is added only after totals above 4: 3 of 10 ends in "
            // (3/10èmes)".
            if (totalTantieme > 4)
                result.Append(tantieme > 1 ? "èmes" : "ème");

            result.Append(")");

            return result.ToString();
        }

        /// <summary>
        /// Appelle la fonction convertir pour avoir le texte correspondant puis remplace le nom avec un "ieme" at le resultat
        /// </summary>
        /// <param name="value">valeur</param>
        /// <param name="isPluriel">true si pluriel</param>
        private static string Part(decimal value, bool isPluriel)
        {
            string s = (isPluriel) ? "s" : "";

            // One million is handled before spelling because Convert gives "un million", which the
            // rules below would turn into "un millionième".
            if (value == 1000000)
                return "millionième" + s;

            StringBuilder sb = new StringBuilder(Convert(value));

            // +-------------------------------------------+
            // | remplacement simplifie des chaines        |
            // +-------------------------------------------+
            if (sb.Length > 0)
            {
                string str = sb.ToString();

                // The last letter is adjusted before "ième" is added: a final e is dropped (quatre
                // to quatrième), f becomes v (neuf to neuvième), and q gains u (cinq to
                // cinquième).
                if (str.EndsWith("e"))
                    sb = new StringBuilder(str.Substring(0, sb.Length - 1));
                else if (str.EndsWith("f"))
                    sb = new StringBuilder(str.Substring(0, sb.Length - 1) + "v");
                else if (str.EndsWith("q"))
                    sb.Append("u");

                sb.Append("ième");

                // These replacements remove the plural s of vingts, cents and millions that
                // Convert leaves before the suffix, so "quatre-vingts" becomes "quatre-vingtième"
                // and "deux cents" becomes "deux centième".
                sb.Replace("vingtsième", "vingtième");
                sb.Replace("vingts millième", "vingt millième");

                sb.Replace("centsième", "centième");
                sb.Replace("millionsième", "millionième");
                sb.Replace("vingts millionième", "vingt millionième");
                sb.Replace("cents millième", "cent millième");
                sb.Replace("cents millionième", "cent millionième");



            }

            // The plural s goes after the suffix, giving for example "dixièmes".
            sb.Append(s);
            return sb.ToString();


        }


        /// <summary>
        /// Conversion d'une date écrit en toutes lettres à un nombre entier.
        /// </summary>
        /// <param name="texte"></param>
        /// <returns></returns>
        public static int DateLettreToInt(string texte)
        {
            // Each row pairs a value with its uppercase spelling; the years 2008 to 2013 appear
            // twice, spelled once with MILLE and once with MIL.
            object[,] texteValeur = new object[,] 
            { 
                {0, ""},
                {1, "UN"}, {2, "DEUX"}, {3, "TROIS"}, {4, "QUATRE"}, {5, "CINQ"}, {6, "SIX"}, {7, "SEPT"}, {8, "HUIT"}, {9, "NEUF"}, {10, "DIX"}, {11, "ONZE"}, {12, "DOUZE"}, {13, "TREIZE"}, {14, "QUATORZE"}, {15, "QUINZE"}, {16, "SEIZE"}, {17, "DIX-SEPT"}, {18, "DIX-HUIT"}, {19, "DIX-NEUF"}, {20, "VINGT"}, {21, "VINGT ET UN"}, {22, "VINGT-DEUX"}, {23, "VINGT-TROIS"}, {24, "VINGT-QUATRE"}, {25, "VINGT-CINQ"}, {26, "VINGT-SIX"}, {27, "VINGT-SEPT"}, {28, "VINGT-HUIT"}, {29, "VINGT-NEUF"}, {30, "TRENTE"}, {31, "TRENTE ET UN"},
                {2008, "DEUX MILLE HUIT"}, {2008, "DEUX MIL HUIT"}, {2009, "DEUX MILLE NEUF"}, {2009, "DEUX MIL NEUF"}, {2010, "DEUX MILLE DIX"}, {2010, "DEUX MIL DIX"}, {2011, "DEUX MILLE ONZE"}, {2011, "DEUX MIL ONZE"}, {2012, "DEUX MILLE DOUZE"}, {2012, "DEUX MIL DOUZE"}, {2013, "DEUX MILLE TREIZE"}, {2013, "DEUX MIL TREIZE"}
            };

            // Length counts all cells and Rank is 2, the same as the column count here, so the
            // quotient is the number of rows; matching is exact and case-sensitive, and text not
            // in the table returns 0, as does the empty string through row 0.
            for (int i = 0; i < texteValeur.Length / texteValeur.Rank; i++)
            {
                if (texte == texteValeur[i, 1].ToString())
                    return (int)texteValeur[i, 0];
            }

            return 0;
        }


        #region Variable

        // les variables pour les convertisions
        // de nombres en lettres ...
        private readonly static string[] tUnite = new string[] {"zéro" ,"un"  , "deux", "trois" ,  "quatre" ,   "cinq" , "six" ,
   "sept" , "huit",      "neuf" ,    "dix"    ,    "onze" ,    "douze" ,     "treize",     "quatorze" ,  "quinze" ,    "seize",
   "dix-sept" ,       "dix-huit" ,       "dix-neuf" };

        /// <summary>
        /// Indexed by the tens digit; 7 repeats soixante and 9 repeats quatre-vingt because
        /// dizunite writes 70–79 and 90–99 as those words followed by 10–19.
        /// </summary>
        private readonly static string[] tDizaine = new string[] {"zéro" , "dix" , "vingt"          , "trente"        , "quarante" ,
   "cinquante"     , "soixante"       , "soixante"     , "quatre-vingt" , "quatre-vingt"};

        #endregion

    }
}
