/*
 * Runs the inherited numeric-string range check only on non-empty input, so null and "" produce no
 * result.
 */
namespace ZalsaRen.Common.Validation.Validators
{
    public class RangeValidatorNumericalStringIgnoreEmptyString : RangeValidatorNumericalString
    {
        public RangeValidatorNumericalStringIgnoreEmptyString(decimal minValue, bool allowMinValue) : base(minValue, allowMinValue)
        {
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // A string of spaces is not empty, so it still reaches the base check.
            if (!string.IsNullOrEmpty(objectToValidate))
                base.DoValidate(objectToValidate, currentTarget, key, validationResults);
        }
    }
}
