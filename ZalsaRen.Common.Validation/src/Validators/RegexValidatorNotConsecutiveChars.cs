/*
 * Validates a non-empty string in two stages. First, every regular expression in the list must
 * match, and each failure is reported with its message from the '|'-separated MessageTemplate.
 * Then the string is checked against a set of characters that may not stand alone or side by side.
 * At most one result is added per value, and the two error texts for the second stage are built
 * once in the constructor with the character list inside them.
 */
using System;


namespace ZalsaRen.Common.Validation.Validators
{
    /// <summary>
    /// Runs a list of patterns, then rejects a value made of one single character from
    /// notConsecutiveChars, or holding two adjacent characters from it.
    /// </summary>
    public class RegexValidatorNotConsecutiveChars : ValueValidator<string>
    {
        /// <summary>
        /// Used as a set of characters: a character counts as listed when IndexOf finds it anywhere
        /// in this string.
        /// </summary>
        private readonly string notConsecutiveChars;
        private readonly string[] regexPattern;
        private readonly string errorMessageAnnexe6EtendueOnly;
        private readonly string errorMessageAnnexe6EtendueConsecutif;

        public RegexValidatorNotConsecutiveChars(string notConsecutiveChars, string[] regexPattern) : base(string.Empty, string.Empty, false)
        {
            this.notConsecutiveChars = notConsecutiveChars;
            this.regexPattern = regexPattern;
            // The messages embed the list text exactly as given, so all of its characters,
            // including any space, appear in the text shown to the user.
            errorMessageAnnexe6EtendueOnly = "La chaine ne doit pas contenir uniquement les caractères "
                                             + notConsecutiveChars
                                             + ". Attention aussi aux espaces de début et fin de chaine";
            errorMessageAnnexe6EtendueConsecutif = "La chaine ne doit pas contenir deux caractères consécutifs appartenant à la liste suivante : "
                                                   + notConsecutiveChars
                                                   + ". Attention, cela concerne aussi les espaces";
        }

        protected override void DoValidate(string stringToValidate, object currentTarget, string key,
                                           ValidationResults validationResults)
        {
            // Null and empty values add no result, so neither stage runs on them.
            if (string.IsNullOrEmpty(stringToValidate))
                return;

            // The template holds one '|'-separated message per pattern; a pattern without its own
            // message uses the last one.
            var messages = MessageTemplate.Split('|');


            // Patterns run in array order. The first failure ends validation, so the character
            // stage is skipped in that case.
            for (int i = 0; i < regexPattern.Length; i++)
            {
                var regexValidator = new RegexValidator(regexPattern[i]);
                ValidationResults vr = regexValidator.Validate(stringToValidate);
                if (!vr.IsValid)
                {
                    // Message du pattern en erreur
                    validationResults.AddResult(new ValidationResult(i < messages.Length ? messages[i] : messages[messages.Length - 1],
                                                                     currentTarget,
                                                                     key,
                                                                     string.Empty,
                                                                     Category,
                                                                     this));
                    return;
                }
            }

            // Only reached when every pattern matched; a longer value is checked for two adjacent
            // characters from the list.
            if (stringToValidate.Length == 1)
            {
                // With a single character, Contains acts as a membership test. For example, with
                // list "-'" the value "-" fails and "a" passes.
                if (notConsecutiveChars.Contains(stringToValidate))
                {
                    validationResults.AddResult(new ValidationResult(errorMessageAnnexe6EtendueOnly,
                                                                     currentTarget,
                                                                     key,
                                                                     string.Empty,
                                                                     Category,
                                                                     this));
                }
            }
            else
            {
                // Each pair of neighbouring characters is tested. For example, with list "-'" the
                // value "a-'b" fails at i = 2, where '-' and the apostrophe meet, while "a-b'c"
                // passes.
                for (int i = 1; i < stringToValidate.Length; i++)
                {
                    if (notConsecutiveChars.IndexOf(stringToValidate[i - 1]) >= 0
                        && notConsecutiveChars.IndexOf(stringToValidate[i]) >= 0)
                    {
                        validationResults.AddResult(new ValidationResult(errorMessageAnnexe6EtendueConsecutif,
                                                                         currentTarget,
                                                                         key,
                                                                         string.Empty,
                                                                         Category,
                                                                         this));
                        // Returning after the first matching pair keeps a single result even when
                        // several pairs match.
                        return;
                    }
                }
            }
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { return string.Empty; }
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return string.Empty; }
        }
    }
}
