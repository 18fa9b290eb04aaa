using System;

namespace Ralbenex.GALRONEX.Modele.Validation.Rules
{
    /// <summary>
    /// Validation : la valeur du datetime est différente de la valeur par défaut
    /// </summary>
    public class NotDefaultDateTimeValidator : Validator
    {
        private DateTime _objet;
        private string _objetDescription;

        private NotDefaultDateTimeValidator() { }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="objetDescription">La description de l'objet (ou sa clef dans la base)</param>
        /// <param name="objet">L'objet à vérifier</param>
        public NotDefaultDateTimeValidator(string objetDescription, DateTime objet)
        {
            _objet = objet;
            _objetDescription = objetDescription;
        }

        /// <summary>
        /// Only DateTime.MinValue, the default, fails; any other date passes, whatever its Kind.
        /// </summary>
        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();
            if (_objet == default(DateTime))
            {
                ValidationResult.CodeErreur = Enumerations.Erreurs.VALIDATION_DATETIME_NULL;
                // The description is given as the remark so the report names the date that is
                // missing.
                ValidationResult.Remark = _objetDescription??"";
            }
            return ValidationResult.IsValid;
        }
    }
}
