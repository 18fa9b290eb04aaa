/*
 * Accepts a string of exactly four digits and rejects anything else, including null and empty,
 * with one fixed message. The attribute creates a fresh validator for each use.
 */
using System;

namespace ZalsaRen.Common.Validation.Validators
{
    /// <summary>
    /// Permet de valider une année comprise entre 1000 et 9999
    /// </summary>
    public class YearValidatorAttribute : ValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new YearValidator();
        }

    }
    public class YearValidator : ValueValidator<string>
    {
        /// <summary>
        /// The same text is reported for both kinds of failure, so a length error cannot be told
        /// apart from a character error.
        /// </summary>
        const string _dateIncoherente = "L'année saisie est incorrecte.";
        public YearValidator()
            :
            base(string.Empty, string.Empty, false)
        { }

        protected override void DoValidate(string stringToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // The length test comes first, so the digit scan only ever sees four characters. Null,
            // "" and "199" fail here.
            if (string.IsNullOrEmpty(stringToValidate) || stringToValidate.Length != 4) // Null ou mauvaise longueur
            {
                validationResults.AddResult(new ValidationResult(_dateIncoherente,
                                                                    currentTarget,
                                                                    key,
                                                                    string.Empty,
                                                                    Category,
                                                                    this));
                return;
            }
            // On regarde si sur la chaine, les caractères sont des chiffres ou non
            bool sontNumeriques = true;
            // The loop does not stop early: &= keeps the result false once any character is not a
            // digit. For example, "19a9" fails.
            foreach (char c in stringToValidate)
                sontNumeriques &= char.IsDigit(c);
            // No numeric range is applied: "0042" has four digits and passes.
            if (!sontNumeriques) // Caractères non numériques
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
