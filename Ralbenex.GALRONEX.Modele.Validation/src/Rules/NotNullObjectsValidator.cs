/*
 * Flags every null value in a name-to-object dictionary, setting VALIDATOR_NOT_NULL and joining
 * the names of the null entries into one remark.
 */
using System.Collections.Generic;

namespace Ralbenex.GALRONEX.Modele.Validation.Rules
{
    /// <summary>
    /// Validation : ces objet ne sont pas null
    /// </summary>
    public class NotNullObjectsValidator : Validator
    {
        private Dictionary<string, object> _objects;

        private NotNullObjectsValidator() { }

        public NotNullObjectsValidator(Dictionary<string, object> objects)
        {
            _objects = objects;
        }

        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();

            int objectsNullCount = 0;
            // The dictionary itself must not be null, since foreach over null throws; an empty
            // dictionary passes with an empty remark.
            foreach (var obj in _objects)
            {
                if (obj.Value == null)
                {
                    objectsNullCount++;
                    ValidationResult.CodeErreur = Enumerations.Erreurs.VALIDATOR_NOT_NULL;
                    // Names are joined with a bare comma and no space, so null keys "a" then "b"
                    // build "a,b" here.
                    if (!string.IsNullOrEmpty(ValidationResult.Remark))
                        ValidationResult.Remark += ",";
                    ValidationResult.Remark += obj.Key;
                }
            }
            // The prefix is chosen only after counting: one null key "a" gives "Objet concerné :
            // a", two null keys give "Objets concernés : a,b", and none resets the remark to
            // empty.
            if (objectsNullCount == 0)
                ValidationResult.Remark = string.Empty;
            else if (objectsNullCount == 1)
                ValidationResult.Remark = "Objet concerné : " + ValidationResult.Remark;
            else
                ValidationResult.Remark = "Objets concernés : " + ValidationResult.Remark;

            return ValidationResult.IsValid;
        }
    }
}
