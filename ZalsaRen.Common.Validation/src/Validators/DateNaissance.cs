using System;

namespace ZalsaRen.Common.Validation.Validators
{
    /// <summary>
    /// Vérifie que la date de naissance est un type utilisé dans Télé'Actes. C'est à la charge de l'appelant de savoir s'il accepte les dates null ou vides
    /// <para>Format accepté TéléActe : AAAA
    /// mois/année, jour/mois/année</para>
    /// </summary>
    public class DateNaissanceValidator : ValueValidator<string>
    {
        /// <summary>
        /// Vérification d'une date de naissance TéléActes. Pour résumer, elle doit avoir le format AAAA, MM/AAAA ou JJ/MM/AAAA
        /// </summary>
        public const string DateNaissanceRegex = @"^[0-9]{2}/{1}[0-9]{2}/{1}[0-9]{4}$|^[0-9]{2}/{1}[0-9]{4}$|^[0-9]{4}$";
        /// <summary>
        /// Format de la date : jour sur 2 caractères (01, 31)/mois sur 2 caractères (01, 12)/année sur 4 caractères (1900, 2014)
        /// </summary>
        public const string DateNaissanceTypeMessageTemplate = "Date au format téléactes : année seule, mois/année, jour/mois/année - avec jour et mois sur 2 caractères et année sur 4 caractères.";
        private const string DateIncoherenteMessage = "La date saisie est incohérente, veuillez saisir une date antérieure à la date du jour.";

        public DateNaissanceValidator()
            :
            base(string.Empty, string.Empty, false)
        { }

        /// <summary>
        /// Checks run in order and each failure returns at once, so one result is added at most.
        /// </summary>
        protected override void DoValidate(string stringToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            // Null or empty is reported here rather than ignored, so callers that allow a blank
            // date must not attach this validator.
            if (string.IsNullOrEmpty(stringToValidate))
            {
                validationResults.AddResult(new ValidationResult("La date ne doit pas être vide", currentTarget, key, string.Empty, Category, this));
                return;
            }
            // 1) Le modèle de la date n'est pas respecté
            RegexValidator valid = new RegexValidator(DateNaissanceRegex);
            // The pattern check comes first, so the switch below only sees lengths 4, 7 and 10.
            ValidationResults vr = valid.Validate(stringToValidate);
            if (vr.IsValid == false)
            {
                validationResults.AddResult(new ValidationResult(MessageTemplate, currentTarget, key, string.Empty, Category, this));
                return;
            }
            // TryParse sets result to MinValue when it fails, so MinValue below means the text did
            // not convert.
            DateTime result = DateTime.MinValue;
            switch (stringToValidate.Length)
            {
                // A year alone becomes the first of January, for example "1901" is read as
                // 01/01/1901.
                case 4: // 1901
                    DateTime.TryParse("01/01/" + stringToValidate, out result);
                    break;
                // A month/year gets day 01, for example "03/2014" is read as 01/03/2014.
                case 7: // 01/2014
                    DateTime.TryParse("01/" + stringToValidate, out result);
                    break;
                case 10: // 01/01/1901
                    // TryParse uses the current culture, so the day/month order of this text
                    // follows it.
                    DateTime.TryParse(stringToValidate, out result);
                    break;
            }
            // 2) La date ne peut pas être convertie
            if (result == DateTime.MinValue)
            {
                validationResults.AddResult(new ValidationResult(MessageTemplate, currentTarget, key, string.Empty, Category, this));
            }
            // 3) La date doit être cohérente : elle ne peut pas être supérieure à la date du jour
            else if (result > DateTime.Now)
                validationResults.AddResult(new ValidationResult(DateIncoherenteMessage, currentTarget, key, string.Empty, Category, this));
        }

        protected override string DefaultNegatedMessageTemplate
        {
            get { return string.Empty; }
        }

        protected override string DefaultNonNegatedMessageTemplate
        {
            get { return DateNaissanceTypeMessageTemplate; }
        }
    }


    public class DateNaissanceValidatorAttribute : ValidatorAttribute
    {
        protected override Validator DoCreateValidator(Type targetType)
        {
            return new DateNaissanceValidator();
        }

    }
}
