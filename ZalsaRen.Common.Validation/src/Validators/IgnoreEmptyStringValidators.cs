/*
 * Wraps the regex and string-length validators so that an empty or null text passes: DoValidate
 * calls the base check only for non-empty input, and adds no result otherwise. Each attribute
 * keeps its constructor arguments and builds a new validator from them whenever DoCreateValidator
 * is called.
 */
using System;
using System.Text.RegularExpressions;

namespace ZalsaRen.Common.Validation.Validators
{
    /// <summary>
    /// Pattern check that lets an empty (or null) text pass.
    /// </summary>
    public class RegExIgnoreEmptyStringValidator : RegexValidator
    {
        public RegExIgnoreEmptyStringValidator(string pattern)
            : base(pattern)
        {
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // Empty or null input returns without touching validationResults, which counts as
            // valid; "" passes any pattern, while "abc" goes on to the base check.
            if (!string.IsNullOrEmpty(objectToValidate))
                base.DoValidate(objectToValidate, currentTarget, key, validationResults);
        }
    }

    public class RegExIgnoreEmptyStringValidatorAttribute : ValidatorAttribute
    {
        private readonly string _pattern;

        public RegExIgnoreEmptyStringValidatorAttribute(string pattern)
        {
            _pattern = pattern;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new RegExIgnoreEmptyStringValidator(_pattern);
        }
    }

    /// <summary>
    /// Length check that lets an empty (or null) text pass.
    /// </summary>
    public class StringLengthIgnoreEmptyStringValidator : StringLengthValidator
    {
        public StringLengthIgnoreEmptyStringValidator(int upperBound)
            : base(upperBound)
        {
        }

        public StringLengthIgnoreEmptyStringValidator(int lowerBound, int upperBound)
            : base(lowerBound, upperBound)
        {
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // Same guard as the pattern check: with bounds 2 and 5, "" adds no result, while "a"
            // is measured by the base check.
            if (!string.IsNullOrEmpty(objectToValidate))
                base.DoValidate(objectToValidate, currentTarget, key, validationResults);
        }
    }

    public class StringLengthIgnoreEmptyStringValidatorAttribute : ValidatorAttribute
    {
        private readonly int _lowerBound;
        private readonly int _upperBound;

        /// <summary>
        /// Chains to a lower bound of 0, so the attribute always builds the validator with two
        /// bounds and never with the single-bound constructor.
        /// </summary>
        public StringLengthIgnoreEmptyStringValidatorAttribute(int upperBound)
            : this(0, upperBound)
        {
        }

        public StringLengthIgnoreEmptyStringValidatorAttribute(int lowerBound, int upperBound)
        {
            _lowerBound = lowerBound;
            _upperBound = upperBound;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new StringLengthIgnoreEmptyStringValidator(_lowerBound, _upperBound);
        }
    }
}
