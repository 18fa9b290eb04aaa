/*
 * Tests a non-empty string against a list of regular expressions, in order, and reports only the
 * first pattern that fails. The message for that failure is picked from the '|'-separated
 * MessageTemplate by the pattern's position.
 */
using System;

namespace ZalsaRen.Common.Validation.Validators
{
    public class RegExMultiIgnoreEmptyStringValidator : ValueValidator<string>
    {
        private readonly string[] regexPatterns;

        public RegExMultiIgnoreEmptyStringValidator(string[] patterns)
                : base(string.Empty, string.Empty, false)
        {
            regexPatterns = patterns;
        }

        protected override void DoValidate(string stringToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (string.IsNullOrEmpty(stringToValidate))
                return;       
            // An empty template splits into one empty string, so a failure then carries an empty
            // message.
            var messages = MessageTemplate.Split('|');
            for (int i = 0; i < regexPatterns.Length; i++)
            {
                var pattern = regexPatterns[i];
                // A pattern without its own message reuses the first message. For example, with
                // template "A|B" and three patterns, a failure of the third pattern reports "A".
                var currentMessageTemplate = i < messages.Length ? messages[i] : messages[0];

                var regexValidator = new RegexValidator(pattern);
                ValidationResults vr = regexValidator.Validate(stringToValidate);
                if (!vr.IsValid)
                {
                    // Message du pattern en erreur
                    validationResults.AddResult(new ValidationResult(currentMessageTemplate,
                                                                        currentTarget,
                                                                        key,
                                                                        string.Empty,
                                                                        Category,
                                                                        this));
                    // Stopping here means there is at most one result per value, even when later
                    // patterns would also fail.
                    return;
                }
            }
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get
            {
                return string.Empty;
            }
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get
            {
                return string.Empty;
            }
        }
    }
}
