/*
 * Validates every annex against PDF/A, recording the outcome on each annex through its
 * ConformitePdfa flag. All failures are gathered into one text that becomes the remark of a single
 * NonConformiteAnnexes error. A null or empty annex list produces no text, so no error code is
 * set.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Validation;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.Common.PDFNet.PDFA;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ralbenex.GALRONEX.Business.Rules
{
    public class AnnexesPdfAValidator : Validator
    {
        List<Document> _annexesAll;
        public AnnexesPdfAValidator(List<Document> annexesAll)
        {
            _annexesAll = annexesAll;
        }
        private AnnexesPdfAValidator() { }
        public override bool ValidateRule()
        {
            ValidationResult = new ValidationResult();
            StringBuilder erreurs = CheckAnnexesPdfA();
            if (erreurs != null)
            {
                // This Erreurs is written with its namespace because the PDFA namespace imported
                // above also supplies a type named Erreurs.
                ValidationResult.CodeErreur = Modele.Enumerations.Erreurs.NonConformiteAnnexes;
                ValidationResult.Remark = erreurs.ToString();
            }
            return ValidationResult.IsValid; // invalid === not OK            
        }

        private StringBuilder CheckAnnexesPdfA()
        {
            if (!(this != null && _annexesAll != null && _annexesAll.Any()))
                return null;

            StringBuilder builder = null;
            // One list and one PDFAHelper serve every annex, and the list is cleared before each
            // check so errors from one annex are not reported against the next.
            List<Ralbenex.Common.PDFNet.PDFA.Erreurs> listErreurs = null;
            PDFAHelper pdfA = PDFAHelper.Create();
            foreach (Document annexe in _annexesAll)
            {
                if (listErreurs != null)
                    listErreurs.Clear();
                // The list is passed by ref, so Valider may allocate it on the first call; a null
                // or empty list afterwards means the annex conforms.
                pdfA.Valider(annexe.CheminDeTravail, ref listErreurs);
                if (listErreurs == null || listErreurs.Count == 0)
                    annexe.ConformitePdfa = true;
                else
                {
                    annexe.ConformitePdfa = false;
                    // The builder is created only when the first failing annex is found, so a null
                    // return tells ValidateRule that every annex passed.
                    if (builder == null)
                        builder = new StringBuilder();
                    // Each failing annex gets a header line, followed by its error descriptions on
                    // one line, each prefixed with " *** "; null entries are skipped.
                    builder.AppendLine($" Annexe {annexe.Intitule} : ");
                    foreach (Ralbenex.Common.PDFNet.PDFA.Erreurs error in listErreurs)
                    {
                        if (error != null)
                            builder.Append($" *** {error.Description()}");
                    }
                }
            }
            return builder;
        }

    }
}
