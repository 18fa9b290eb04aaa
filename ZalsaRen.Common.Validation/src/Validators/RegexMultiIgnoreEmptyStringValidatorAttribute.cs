/*
 * Attribute that keeps the pattern array and passes that same array reference to each validator it
 * creates.
 */
using System;

namespace ZalsaRen.Common.Validation.Validators
{
    public class RegExMultiIgnoreEmptyStringValidatorAttribute : ValidatorAttribute
    {
        private readonly string[] patterns;

        public RegExMultiIgnoreEmptyStringValidatorAttribute(string[] patterns)
        {
            this.patterns = patterns;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new RegExMultiIgnoreEmptyStringValidator(patterns);
        }
    }
}
