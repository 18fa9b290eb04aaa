/*
 * Inverse of the non-empty string rule: fails with VALIDATION_NOT_EMPTY for each dictionary entry
 * whose value contains any non-whitespace character, and lists those names in the remark.
 */
using System.Collections.Generic;

namespace Ralbenex.GALRONEX.Modele.Validation.Rules
{
    /// <summary>
    /// Validation : ces chaînes sont vides ou null
    /// </summary>
    public class NullOrEmptyStringValidator : Validator
    {
        private Dictionary<string, string> _objects;

        private NullOrEmptyStringValidator() { }

        public NullOrEmptyStringValidator(Dictionary<string, string> objects)
        {
            _objects = objects;
        }

        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();

            foreach (var obj in _objects)
            {
                // A value of "  " counts as empty and passes, while " a" fails; failing keys "x"
                // and "y" give "Objet(s) concerné(s) : x, y".
                if (!string.IsNullOrWhiteSpace(obj.Value))
                {
                    ValidationResult.CodeErreur = Enumerations.Erreurs.VALIDATION_NOT_EMPTY;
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
