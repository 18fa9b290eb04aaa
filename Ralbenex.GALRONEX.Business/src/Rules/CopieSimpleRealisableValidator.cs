/*
 * Tests whether a simple copy of an act and its annexes can be built by actually running
 * CopiesBuilder.BuildCopieSimple with page 1 numbered and a fixed footer text. Any exception from
 * the build is turned into a CopieSimpleNonRealisable error carrying the exception message. If the
 * act is null or Existe returns false, nothing is built and no error code is set.
 */
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.PDF.PDFNet;
using System;
using System.Collections.Generic;

namespace Ralbenex.GALRONEX.Business.Rules
{
    public class CopieSimpleRealisableValidator : Validator
    {
        Document _acte;
        List<Document> _annexesAll;
        public CopieSimpleRealisableValidator(Document acte, List<Document> annexesAll)
        {
            _acte = acte;
            _annexesAll = annexesAll;
        }

        private CopieSimpleRealisableValidator() { }

        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();
            try
            {
                CheckCopieSimpleRealisable();
            }
            catch (Exception ex)
            {
                ValidationResult.CodeErreur = Erreurs.CopieSimpleNonRealisable;
                ValidationResult.Remark = ex.Message;
            }
            return ValidationResult.IsValid; // invalid === not OK            
        }

        private void CheckCopieSimpleRealisable()
        {
            // A missing act is not reported here, so this rule records no error for it.
            if (_acte == null || !_acte.Existe())
                return;

            OptionsGenerationCopie options = new OptionsGenerationCopie()
                                                    {
                                                        IsNumeroterPage1 = true,
                                                        TexteDePiedDePage = "Edition d'une copie simple"
                                                    };

            // The act, its working folder and the full annex list all go into the build, so a
            // failure in any annex also surfaces as an exception here.
            CopiesBuilder.BuildCopieSimple(_acte.WorkingFolder, _acte, _annexesAll, null, null, options);
        }
    }
}
