/*
 * Checks that a configured directory path is set and exists on disk, using a fresh
 * ValidationResult on each ValidateRule call; a blank path gives VALIDATOR_NOT_NULL, and a missing
 * directory gives DOSSIER_INTROUVABLE with the path in the remark.
 */
using System;
using System.IO;

namespace Ralbenex.GALRONEX.Modele.Validation.Rules
{
    /// <summary>
    /// Validation : ce dossier existe
    /// </summary>
    public class DirectoryExistsValidator : Validator
    {
        private string _directoryPath;

        private DirectoryExistsValidator() { }

        public DirectoryExistsValidator(string directoryPath)
        {
            _directoryPath = directoryPath;
        }

        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();

            // A path of spaces only, such as "   ", trims to empty and is treated like null, so
            // Directory.Exists is not called on it.
            if (string.IsNullOrEmpty(_directoryPath) || string.IsNullOrEmpty(_directoryPath.Trim()))
            {
                ValidationResult.CodeErreur = Enumerations.Erreurs.VALIDATOR_NOT_NULL;
            }
            else if (!Directory.Exists(_directoryPath))
            {
                ValidationResult.CodeErreur = Enumerations.Erreurs.DOSSIER_INTROUVABLE;
                ValidationResult.Remark = "Chemin : " + _directoryPath;
            }          

            return ValidationResult.IsValid;
        }
    }
}
