/*
 * Checks that a DateTime lies in a fixed span of years, 1900 through 2099, for properties marked
 * with the attribute. The attribute builds a fresh validator whatever the target type.
 */
using System;

namespace ZalsaRen.Common.Validation.Validators
{
    /// <summary>
    /// The date must lie between 01/01/1900 and 31/12/2099; an unset date (DateTime.MinValue) fails.
    /// </summary>
    public class RangeValidatorDateTimeAttribute : ValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new RangeValidatorDateTime();
        }
    }

    public class RangeValidatorDateTime : ValueValidator<DateTime>
    {
        /// <summary>
        /// DoValidate treats both bounds as inclusive. DateTime.MinValue, in year 1, lies below
        /// DateMinimum, so an unset date fails.
        /// </summary>
        public static readonly DateTime DateMinimum = new DateTime(1900, 1, 1);
        public static readonly DateTime DateMaximum = new DateTime(2099, 12, 31);

        public RangeValidatorDateTime()
            : base(null, null, false)
        {
        }

        protected override void DoValidate(DateTime objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // DateTime comparison ignores DateTimeKind, so local and UTC values compare by their
            // ticks alone.
            Check(objectToValidate >= DateMinimum && objectToValidate <= DateMaximum, objectToValidate, currentTarget, key, validationResults);
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return "La date doit être comprise entre le 01/01/1900 et le 31/12/2099."; }
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { return "La date ne doit pas être comprise entre le 01/01/1900 et le 31/12/2099."; }
        }
    }
}
