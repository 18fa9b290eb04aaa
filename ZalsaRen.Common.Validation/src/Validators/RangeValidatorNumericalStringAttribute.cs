/*
 * Attribute that stores a minimum and a flag and passes them to a new
 * RangeValidatorNumericalString. The bound is taken as int because decimal cannot be an attribute
 * constructor argument, and it is then widened to decimal.
 */
using System;

namespace ZalsaRen.Common.Validation.Validators
{
    public class RangeValidatorNumericalStringAttribute : ValidatorAttribute
    {
        protected decimal minValue = decimal.MinValue;
        protected bool allowMinValue = false;

        public RangeValidatorNumericalStringAttribute(int minValue, bool allowMinValue)
        {
            this.minValue = (decimal)minValue;
            this.allowMinValue = allowMinValue;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new RangeValidatorNumericalString(minValue, allowMinValue);
        }
    }
}
