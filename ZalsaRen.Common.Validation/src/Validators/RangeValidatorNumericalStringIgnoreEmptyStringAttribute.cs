/*
 * Has the same shape as RangeValidatorNumericalStringAttribute, but builds the variant that skips
 * null and empty strings.
 */
using System;

namespace ZalsaRen.Common.Validation.Validators
{
    public class RangeValidatorNumericalStringIgnoreEmptyStringAttribute : ValidatorAttribute
    {
        /// <summary>
        /// The only constructor replaces both initial values, so these initial values never reach
        /// DoCreateValidator.
        /// </summary>
        protected decimal minValue = decimal.MinValue;
        protected bool allowMinValue = false;

        public RangeValidatorNumericalStringIgnoreEmptyStringAttribute(int minValue, bool allowMinValue)
        {
            this.minValue = (decimal)minValue;
            this.allowMinValue = allowMinValue;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new RangeValidatorNumericalStringIgnoreEmptyString(minValue, allowMinValue);
        }
    }
}
