using System;

namespace ZalsaRen.Common.Validation.Validators
{
    /// <summary>
    /// The amount must be at least the lower bound given (included).
    /// </summary>
    public class RangeValidatorDecimalAttribute : ValidatorAttribute
    {
        private readonly decimal _minimum;

        public RangeValidatorDecimalAttribute(double minimum)
        {
            _minimum = (decimal)minimum;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new RangeValidatorDecimal(_minimum);
        }
    }

    public class RangeValidatorDecimal : ValueValidator<decimal>
    {
        private readonly decimal _minimum;

        public RangeValidatorDecimal(decimal minimum)
            : base(null, null, false)
        {
            _minimum = minimum;
        }

        protected override void DoValidate(decimal objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            Check(objectToValidate >= _minimum, objectToValidate, currentTarget, key, validationResults);
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return "Le montant doit être supérieur ou égal à " + _minimum + "."; }
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { return "Le montant doit être inférieur à " + _minimum + "."; }
        }
    }
}
