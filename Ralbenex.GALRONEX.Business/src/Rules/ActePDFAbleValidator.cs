/*
 * Checks whether an act document can be converted to PDF by actually running the conversions. A
 * null act or one for which Existe returns false is rejected with its own error code. Otherwise a
 * PDF/A save and then a plain PDF save are run into the act's working folder. Any exception from
 * either save becomes a ConformitePDFInvalide error whose remark is the exception message.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.PDFNet;
using System;

namespace Ralbenex.GALRONEX.Business.Rules
{
    public class ActePDFAbleValidator : Validator
    {
        Document _acte;
        public ActePDFAbleValidator(Document acte)
        {
            _acte = acte;
        }

        private ActePDFAbleValidator() { }

        public override bool ValidateRule()
        {
            // A fresh result on every call keeps an error code or remark from an earlier run out
            // of this one.
            ValidationResult = new ValidationResult();
            if (_acte == null)
            {
                ValidationResult.CodeErreur = Erreurs.ActePourConformiteNonDefini;
                ValidationResult.Remark = "L'acte n'est pas défini";
                return false; // invalid === not OK            
            }
            if (!_acte.Existe())
            {
                ValidationResult.CodeErreur = Erreurs.ActePourConformiteNotFound;
                ValidationResult.Remark = "Acte non trouvé";
                return false; // invalid === not OK   
            }
            try
            {
                CheckActePDFAble();

            }
            catch (Exception ex)
            {
                ValidationResult.CodeErreur = Erreurs.ConformitePDFInvalide;
                ValidationResult.Remark = ex.Message;
            }
            return ValidationResult.IsValid; // invalid === not OK    
        }

        private void CheckActePDFAble()
        {
            // The PDF/A save runs first; if it throws, the plain PDF save is skipped and the
            // exception reaches the catch in ValidateRule.
            PDFHelper.SaveAsPdfA(_acte.WorkingFolder, _acte);
            PDFHelper.SaveAsPDF(_acte.WorkingFolder, _acte);
        }

    }
}
