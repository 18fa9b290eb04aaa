/*
 * Fails validation when PDFHelper.FindDateActe returns false for the latest version of the act,
 * and reports OSFErreurLeFichierC with a remark naming the missing mention.
 */
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.PDFNet;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Business.Rules
{
    public class PresenceMentionLanLeValidator : Validator
    {
        Document _acte;

        public PresenceMentionLanLeValidator(Document acte)
        {
            _acte = acte;
        }

        private PresenceMentionLanLeValidator()
        {
        }

        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();

            // A null act, or one for which Existe() returns false, is not checked and passes.
            if (_acte != null && _acte.Existe())
            {
                if (!PDFHelper.FindDateActe(_acte.CheminDerniereVersion))
                {
                    ValidationResult.CodeErreur = Erreurs.OSFErreurLeFichierC;
                    ValidationResult.Remark = "L'OSF ne trouve pas la mention [L'AN...  Le] dans l'acte";
                }
            }

            return this.ValidationResult.IsValid;
        }
    }
}
