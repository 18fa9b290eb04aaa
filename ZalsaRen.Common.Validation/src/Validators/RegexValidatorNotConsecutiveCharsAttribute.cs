/*
 * Attribute that stores the character list and the pattern array and passes both to a new
 * RegexValidatorNotConsecutiveChars each time a validator is created.
 */
using System;

namespace ZalsaRen.Common.Validation.Validators
{
    public class RegexValidatorNotConsecutiveCharsAttribute : ValidatorAttribute
    {
        private readonly string notConsecutiveChars;
        private readonly string[] regexPattern;

        public RegexValidatorNotConsecutiveCharsAttribute(string notConsecutiveChars, string[] regexPattern)
        {
            this.notConsecutiveChars = notConsecutiveChars;
            this.regexPattern = regexPattern;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new RegexValidatorNotConsecutiveChars(notConsecutiveChars, regexPattern);
        }
    }
}
