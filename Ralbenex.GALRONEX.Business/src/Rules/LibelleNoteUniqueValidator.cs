/*
 * Rejects a note label that equals the title of one of the given notes, setting
 * ILExisteDejaUneNoteDuMemeLibelle when a match is found.
 */
using System.Collections.Generic;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business.Rules
{
    public class LibelleNoteUniqueValidator : Validator
    {
        List<Document> _notes;
        string _libelleNoteADeposer;

        public LibelleNoteUniqueValidator(string libelleNoteADeposer, List<Document> notes)
        {
            _notes = notes;
            _libelleNoteADeposer = libelleNoteADeposer;
        }

        private LibelleNoteUniqueValidator()
        {
        }

        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();

            // The list must not be null and each note's Titre is dereferenced; the comparison uses
            // Titre.Equals with the label as given, with no trimming.
            if (_notes.Exists(n => n.Titre.Equals(_libelleNoteADeposer)))
            {
                ValidationResult.CodeErreur = Erreurs.ILExisteDejaUneNoteDuMemeLibelle;
                ValidationResult.Remark = null;
            }

            return this.ValidationResult.IsValid;
        }

    }
}
