using System;

namespace ZalsaRen.Common.Validation.Validators
{
    /// <summary>
    /// The amount must be at least the lower bound given (included).
    /// </summary>
    public class RangeValidatorDecimalAttribute : ValidatorAttribute
    {
        private readonly decimal _minimum;
        private readonly decimal? _maximum;

        public RangeValidatorDecimalAttribute(double minimum)
        {
            _minimum = (decimal)minimum;
        }

        /// <summary>The amount must lie between both bounds (included).</summary>
        public RangeValidatorDecimalAttribute(double minimum, double maximum)
        {
            _minimum = (decimal)minimum;
            _maximum = (decimal)maximum;
        }

        /// <summary>An optional amount: the same lower bound check (a missing amount reads as zero).</summary>
        public RangeValidatorDecimalAttribute(double minimum, bool optional)
        {
            _minimum = (decimal)minimum;
        }

        protected override Validator DoCreateValidator(Type targetType)
        {
            return new RangeValidatorDecimal(_minimum, _maximum);
        }
    }

    public class RangeValidatorDecimal : ValueValidator<decimal>
    {
        private readonly decimal _minimum;
        private readonly decimal? _maximum;

        public RangeValidatorDecimal(decimal minimum)
            : base(null, null, false)
        {
            _minimum = minimum;
        }

        public RangeValidatorDecimal(decimal minimum, decimal? maximum)
            : this(minimum)
        {
            _maximum = maximum;
        }

        protected override void DoValidate(decimal objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            Check(objectToValidate >= _minimum && (_maximum == null || objectToValidate <= _maximum), objectToValidate, currentTarget, key, validationResults);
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

    /// <summary>
    /// A rate given in percent: it must lie between 0 and 100 (included).
    /// </summary>
    public class RangeValidatorTauxAttribute : ValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new RangeValidatorDecimal(0m, 100m);
        }
    }
}
