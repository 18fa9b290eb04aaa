/*
 * Parses and compares dates and turns an optional date into the text blocks of a signature, chosen
 * by a FormatDateSignature value. OSFAnnee, OSFJour and OSFString all go through Formatter, which
 * fills a year part and a day part. The two written-out formats fill both parts through
 * FormatterDateEnLettres and NombreToLettres. Every other handled format leaves the year part
 * empty and puts the whole date in the day part. For these numeric formats a null date gives a
 * placeholder with dots in place of the digits.
 */
using System;
using System.Globalization;
using System.Text;
using Ralbenex.GALRONEX.Common.Redaction;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Common.Extensions
{
    public static class DateExtensions
    {
        public static DateTime? DateTimeTryParse(this string dateValue)
        {
            if (string.IsNullOrWhiteSpace(dateValue))
                return null;
            DateTime date;
            if (DateTime.TryParse(dateValue, out date))
                return date;
            return null;
        }

        /// <summary>
        /// True only when dt1 is strictly later than dt2, so equal dates give false;
        /// DateTime.Compare looks at ticks alone, so the Kind of each value plays no part.
        /// </summary>
        public static bool Superieure(this DateTime dt1, DateTime dt2)
        {
            bool isSuperieure;

            int i = DateTime.Compare(dt1, dt2);
            if (i > 0) isSuperieure = true;
            else isSuperieure = false;
            return isSuperieure;
        }

        public static string ToHorodatageStringFormat(this DateTime dateToFormat)
        {
            // Fixed pattern on a 24-hour clock with a literal T between date and time and hyphens
            // instead of colons between hours, minutes and seconds.
            return dateToFormat.ToString("yyyy-MM-ddTHH-mm-ss");
        }

        /// <summary>
        /// Returns the year part upper-cased and without accents; for every format other than the
        /// two written-out ones that part is empty. A format Formatter does not handle throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string OSFAnnee(this DateTime? date, FormatDateSignature formatDate)
        {
            string annee;
            string jour;
            Formatter(date, formatDate, out annee, out jour);
            return annee.ToUpper().RemoveDiacritics();
        }

        /// <summary>
        /// Same as OSFAnnee for the day part, which for the numeric formats is the whole formatted
        /// date.
        /// </summary>
        public static string OSFJour(this DateTime? date, FormatDateSignature formatDate)
        {
            string annee;
            string jour;
            Formatter(date, formatDate, out annee, out jour);
            return jour.ToUpper().RemoveDiacritics();
        }

        public static string OSFString(this DateTime? date, FormatDateSignature formatDate)
        {
            string annee;
            string jour;
            Formatter(date, formatDate, out annee, out jour);
            // Each format whose year part is empty returns its day part as built, keeping case and
            // accents, so only the two written-out formats reach the last line.
            if (formatDate == FormatDateSignature.ArreteJJProjetsDematerialises)
                return jour;
            if (formatDate == FormatDateSignature.ArreteJJMMMMAA)
                return jour;
            if (formatDate == FormatDateSignature.DateEtHeure || formatDate == FormatDateSignature.ComplementLieuEtDate || formatDate == FormatDateSignature.DATE_ECAAS)
                return jour;
            // Year line then day line, upper-cased but with accents kept, unlike OSFAnnee and
            // OSFJour; a null date gives L'AN and LE on two lines.
            return string.Format("{0}{1}{2}", annee, Environment.NewLine, jour).ToUpper();
        }


        /// <summary>
        /// Each case sets both out parameters; an enum value with no case here throws, so a new
        /// FormatDateSignature member needs its own case.
        /// </summary>
        private static void Formatter(DateTime? date, FormatDateSignature formatDate, out string annee, out string jour)
        {
            switch (formatDate)
            {
                // The two written-out formats differ only in the word NombreToLettres uses for the
                // thousand in the year.
                case FormatDateSignature.ArreteMilleJJMMMM:
                    FormatterDateEnLettres(date, "mille", out annee, out jour);
                    break;
                case FormatDateSignature.ArreteMilJJMMMM:
                    FormatterDateEnLettres(date, "mil", out annee, out jour);
                    break;
                case FormatDateSignature.ArreteJJProjetsDematerialises:
                    annee = string.Empty;
                    if (date == null)
                        jour = "Le ../../....";
                    else
                        jour = "Le " + date.Value.ToShortDateString();
                    break;
                case FormatDateSignature.ArreteJJMMMMAA:
                    annee = string.Empty;
                    if (date == null)
                        jour = "Le .. ... ....";
                    else
                        jour = "Le " + date.Value.ToString("d MMMM yyyy");
                    break;
                case FormatDateSignature.DateEtHeure:
                    annee = string.Empty;
                    // The quotes keep the à literal in the pattern, and HH gives a 24-hour clock.
                    jour = date == null ? "Le ../../.... à ..:.." : "Le " + date.Value.ToString("dd/MM/yyyy 'à' HH:mm");
                    break;
                case FormatDateSignature.ComplementLieuEtDate:
                    // Follows the place on the same line: "A l'Office, le 13 décembre 2026".
                    annee = string.Empty;
                    jour = date == null ? ", le .. ... ...." : ", le " + date.Value.ToString("d MMMM yyyy");
                    break;
                case FormatDateSignature.DATE_ECAAS:
                    // The date of the signature stamps (001 OSFModel): "Signée électroniquement par le Notaire le 13/12/2026 à 15:10".
                    annee = string.Empty;
                    jour = date == null ? "le ../../.... à ..:.." : "le " + date.Value.ToString("dd/MM/yyyy 'à' HH:mm");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("formatDate");

            }
        }

        /// <summary>
        /// Starts from the bare labels L'AN and LE, which are what a null date returns. Otherwise
        /// the day and the year are written in words by NombreToLettres with the given thousand
        /// word, and the month name is taken from the French culture.
        /// </summary>
        private static void FormatterDateEnLettres(DateTime? date, string motMille, out string annee, out string jour)
        {
            annee = "L'AN";
            jour = "LE";
            if (date == null)
                return;
            var dateValue = date.Value;

            // A null, empty or blank thousand word falls back to mille.
            if (string.IsNullOrEmpty(motMille) || string.IsNullOrEmpty(motMille.Trim()))
                motMille = "mille";
            var cv = new NombreToLettres(motMille);
            var culture = new CultureInfo("fr-Fr");
            var jourLettre = cv.Convert(dateValue.Day);
            var moisLettre = culture.DateTimeFormat.GetMonthName(dateValue.Month);
            var anneeLettre = cv.Convert(dateValue.Year);
            // A day whose words start with un, in any case, has those two letters replaced by
            // premier, so un becomes premier.
            if (jourLettre.StartsWith("un", StringComparison.OrdinalIgnoreCase))
                jourLettre = "premier" + jourLettre.Substring(2);
            annee = "L'AN " + anneeLettre;
            jour = "LE " + jourLettre + " " + moisLettre;
        }
    }
}
