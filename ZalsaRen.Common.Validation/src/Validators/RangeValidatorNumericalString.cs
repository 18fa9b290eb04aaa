/*
 * Validates that a text holds a decimal number above a minimum, or equal to it when allowMinValue
 * is set. It adds its own failure result when the text doesn't parse or the number is too small.
 */
using System.Globalization;

namespace ZalsaRen.Common.Validation.Validators
{
    /// <summary>
    /// The text must hold a number above the minimum (or equal to it when allowMinValue is set);
    /// an empty text or one that is not a number fails.
    /// </summary>
    public class RangeValidatorNumericalString : ValueValidator<string>
    {
        private readonly decimal _minValue;
        private readonly bool _allowMinValue;

        public RangeValidatorNumericalString(decimal minValue, bool allowMinValue)
            : base(string.Empty, string.Empty, false)
        {
            _minValue = minValue;
            _allowMinValue = allowMinValue;
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            decimal value;
            // A null text becomes empty and so fails to parse. Commas become dots, so under the
            // invariant culture '12,5' and '12.5' both parse as 12.5.
            string text = (objectToValidate ?? string.Empty).Trim().Replace(',', '.');
            // With a minimum of 0 and allowMinValue false, '0' fails and '0,01' passes; with
            // allowMinValue true, '0' passes as well.
            bool valid = decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value)
                         && (value > _minValue || (_allowMinValue && value == _minValue));
            if (!valid)
                validationResults.AddResult(new ValidationResult(MessageTemplate, currentTarget, key, string.Empty, Category, this));
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            // Formatted with the current culture, so the minimum shows the user's decimal
            // separator.
            get { return string.Format(CultureInfo.CurrentCulture, _allowMinValue ? "Doit être un nombre supérieur ou égal à {0}." : "Doit être un nombre supérieur à {0}.", _minValue); }
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { return string.Empty; }
        }
    }
}
