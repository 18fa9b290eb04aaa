/*
 * Two string validators reject the placeholder "++++" once surrounding white space is trimmed.
 * NotPlusPlusValidator also rejects null and empty strings, while NotPlusPlusIgnoreEmptyValidator
 * lets them pass. Each attribute creates its matching validator.
 */
using System;

namespace ZalsaRen.Common.Validation.Validators
{
    public class NotPlusPlusValidatorAttribute : ValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new NotPlusPlusValidator();
        }
    }

    public class NotPlusPlusIgnoreEmptyValidatorAttribute : ValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new NotPlusPlusIgnoreEmptyValidator();
        }

    }
    public class NotPlusPlusValidator : ValueValidator<string>
    {
        const string _saisieIncorrecte = "L'élément ne doit pas être vide.";
        public NotPlusPlusValidator()
            : base(string.Empty, string.Empty, false)
        {

        }

        protected override void DoValidate(string stringToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // An empty MessageTemplate is overwritten with the local text before the result is
            // built. The assignment stays on the instance for later calls.
            if (string.IsNullOrEmpty(MessageTemplate))
                MessageTemplate = _saisieIncorrecte;
            // Examples: null, "" and " ++++ " fail, while "+++", "+++++" and "   " pass. Only an
            // exact "++++" after trimming matches, and the all-space string trims to "".
            if (string.IsNullOrEmpty(stringToValidate) || stringToValidate.Trim() == "++++") // Null ou vide
                validationResults.AddResult(new ValidationResult(MessageTemplate
                                                                    , currentTarget
                                                                    , key
                                                                    , string.Empty
                                                                    , Category
                                                                    , this));
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { return string.Empty; }
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return _saisieIncorrecte; }
        }
    }


    /// <summary>
    /// Runs the same placeholder check as NotPlusPlusValidator without the empty test, and uses its
    /// own default message text.
    /// </summary>
    public class NotPlusPlusIgnoreEmptyValidator : ValueValidator<string>
    {
        const string _saisieIncorrecte = "La chaine ne doit pas être vide.";
        public NotPlusPlusIgnoreEmptyValidator()
            : base(string.Empty, string.Empty, false)
        {

        }

        protected override void DoValidate(string stringToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // Null and empty values return with no result, so this validator reacts only to the
            // placeholder itself.
            if (!string.IsNullOrEmpty(stringToValidate))
            {
                if (string.IsNullOrEmpty(MessageTemplate))
                    MessageTemplate = _saisieIncorrecte;
                // Trim removes leading and trailing white space, so "\t++++ " fails while "++ ++"
                // passes.
                if (stringToValidate.Trim() == "++++")
                    validationResults.AddResult(new ValidationResult(MessageTemplate
                                                                        , currentTarget
                                                                        , key
                                                                        , string.Empty
                                                                        , Category
                                                                        , this));
            }
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { return string.Empty; }
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return _saisieIncorrecte; }
        }
    }

}
