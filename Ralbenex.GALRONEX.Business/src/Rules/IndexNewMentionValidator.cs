/*
 * Checks that the index typed for a new subsequent mention follows the existing ones. The index
 * must parse as an integer and must be 1 when there are no mentions. Otherwise every mention must
 * carry a readable index, the highest index must not be zero, and the new index must be one more
 * than it. The first failing check sets an error code and returns.
 */
using System.Collections.Generic;
using System.Linq;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business.Rules
{
    public class IndexNewMentionValidator : Validator
    {
        List<Document> _mentions;
        string _indexNewMentionString;

        public IndexNewMentionValidator(string indexNewMentionString, List<Document> mentions)
        {
            _mentions = mentions;
            _indexNewMentionString = indexNewMentionString;
        }

        private IndexNewMentionValidator()
        {
        }

        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();

            // A string that doesn't convert to an int fails first, and the remark quotes the raw
            // text.
            int? indexNewMention = _indexNewMentionString.ToIntNullable();
            if (!indexNewMention.HasValue)
            {
                ValidationResult.CodeErreur = Erreurs.IndexNouvelleMentionInvalide;
                ValidationResult.Remark = "La valeur du nouvel index est " + _indexNewMentionString;
                return this.ValidationResult.IsValid;
            }

            // With a null or empty list only 1 is accepted; for example "2" gives
            // IndexPremiereMentionDoitEtreUn with no remark.
            if (_mentions == null || !_mentions.Any())
            {
                if (indexNewMention != 1)
                {
                    ValidationResult.CodeErreur = Erreurs.IndexPremiereMentionDoitEtreUn;
                    ValidationResult.Remark = null;
                }
                return this.ValidationResult.IsValid;
            }

            // Any document that isn't a MentionPosterieure, or whose IndexMention doesn't convert,
            // makes the whole list fail before the maximum is taken.
            if (_mentions.Any(m => !GetIndexMention(m).HasValue))
            {
                ValidationResult.CodeErreur = Erreurs.MentionSansIndex;
                ValidationResult.Remark = null;
                return this.ValidationResult.IsValid;
            }

            int? indexMax = _mentions.Max(m => GetIndexMention(m));
            if (!indexMax.HasValue)
            {
                ValidationResult.CodeErreur = Erreurs.IndexMentionIntrouvable;
                ValidationResult.Remark = null;
                return this.ValidationResult.IsValid;
            }

            if (indexMax.Value == 0)
            {
                ValidationResult.CodeErreur = Erreurs.IndexMentionZero;
                ValidationResult.Remark = null;
                return this.ValidationResult.IsValid;
            }

            // Example: mentions indexed 1, 2 and 3 give a maximum of 3, so only 4 passes; entering
            // 5 fails with the remark that the index should be 4. Gaps or repeats among existing
            // indexes aren't checked, only the maximum.
            if (indexNewMention != indexMax.Value + 1)
            {
                ValidationResult.CodeErreur = Erreurs.IndexNouvelleMentionIncorrect;
                ValidationResult.Remark = string.Format("L'index de la nouvelle mention devrait être {0}", indexMax.Value + 1);
            }

            return this.ValidationResult.IsValid;
        }

        /// <summary>
        /// Returns null for documents of another type, so the list check treats them as mentions
        /// without an index.
        /// </summary>
        private static int? GetIndexMention(Document document)
        {
            MentionPosterieure mention = document as MentionPosterieure;
            if (mention == null)
                return null;
            return mention.IndexMention.ToIntNullable();
        }
    }
}
