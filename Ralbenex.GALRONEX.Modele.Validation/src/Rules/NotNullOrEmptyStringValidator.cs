/*
 * Flags each entry of a name-to-string dictionary whose value is null, empty or whitespace only,
 * setting VALIDATOR_NOT_NULL and listing the failing names in the remark.
 */
using System.Collections.Generic;

namespace Ralbenex.GALRONEX.Modele.Validation.Rules
{
    /// <summary>
    /// Validation : ces chaînes ne sont ni vides ni null
    /// </summary>
    public class NotNullOrEmptyStringValidator : Validator
    {
        private Dictionary<string, string> _objects;

        private NotNullOrEmptyStringValidator() { }

        public NotNullOrEmptyStringValidator(Dictionary<string, string> objects)
        {
            _objects = objects;
        }

        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();

            foreach (var obj in _objects)
            {
                if (string.IsNullOrWhiteSpace(obj.Value))
                {
                    ValidationResult.CodeErreur = Enumerations.Erreurs.VALIDATOR_NOT_NULL;
                    // The first failing key starts the remark with the fixed prefix, and later
                    // keys are appended after ", ", so keys "x" and "y" give "Objet(s) concerné(s)
                    // : x, y".
                    if (string.IsNullOrWhiteSpace(ValidationResult.Remark))
                        ValidationResult.Remark = "Objet(s) concerné(s) : " + obj.Key;
                    else
                        ValidationResult.Remark += ", " + obj.Key;
                }
            }

            return ValidationResult.IsValid;
        }
    }
}
