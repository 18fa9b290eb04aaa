/*
 * Rejects a DateTime equal to DateTime.MinValue, the value an unset date field holds, and reports
 * it with a fixed message. The attribute builds one validator per use.
 */
using System;

namespace ZalsaRen.Common.Validation.Validators
{
    /// <summary>
    /// CC* 1.85 - Envoi d'une date 00/00/0000 dans la Tasse .. aie, bien évité ;)
    /// </summary>
    public class NotNullDateValidatorAttribute : ValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new NotNullDateValidator();
        }

    }
    public class NotNullDateValidator : ValueValidator<DateTime>
    {
        /// <summary>
        /// The fixed text is used directly, so a MessageTemplate set on the validator has no effect
        /// on this result.
        /// </summary>
        const string _dateIncoherente = "La date saisie ne doit pas être vide.";
        public NotNullDateValidator()
            :
            base(string.Empty, string.Empty, false)
        { }

        /// <summary>
        /// DateTime is a value type, so it cannot be null. Only 01/01/0001 00:00:00 exactly fails,
        /// and every other date passes, including a later time on that same day.
        /// </summary>
        protected override void DoValidate(DateTime objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == DateTime.MinValue)
                // Null
                validationResults.AddResult(new ValidationResult(_dateIncoherente,
                                                                    currentTarget,
                                                                    key,
                                                                    string.Empty,
                                                                    Category,
                                                                    this));
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { return string.Empty; }
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return string.Empty; }
        }
    }
}
