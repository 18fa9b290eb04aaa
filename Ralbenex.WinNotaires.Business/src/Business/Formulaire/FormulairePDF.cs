/*
 * Writes a PDF form and opens it. WriteDocument first works out the form type from the stored file
 * name, then uses that type to choose the template. It resolves and checks the template, records
 * the document (when one is given), and chooses the output path. Write then sends the work to the
 * filler for that type, or copies the template unchanged.
 */
using System;
using System.IO;
using System.Linq;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    public class FormulairePDF : FormulaireRedacteur
    {
        public FormulairePDF(Formul formulaireDB)
        {
            this.Formul = formulaireDB;
        }
        #region Propriétés

        public enumTypeFormulairePdf TypeFormulaire { get; set; }
        #endregion Proprietes

        public override void WriteDocument(DocaAct docaact)
        {
            // Le type de formulaire
            this.TypeFormulaire = FormulPdfType();
            // Le fichier à utiliser
            this.TemplateName = GetPdfTemplate();
            // On vérifie l'existence du fichier.
            string templatePath = CheckTemplate();

            // The document record gets its code and PDF extension and is saved before any file is
            // written.
            if (docaact != null)
            {
                // On set le code docu_act
                SetDocaactCode(docaact);
                // On set l'extension
                docaact.DocumentExtension = "PDF";

                docaact.Save();
            }
            
            var filePDF = string.Empty;
            if (docaact != null)
            {
                // With a document, output goes to the file's act folder, created if needed, under
                // the name built from "D" and the document number.
                filePDF = Path.Combine(DataHelper.GetPathAndCreateItIfNotExists(docaact.DosNum, docaact.ActNum),
                                       WinnotDocumentHelper.GetDocumentName("D", docaact.Num, "PDF"));
            }
            else
            {
                if (!Directory.Exists(ParametresIni.RepertoireTemporaire))
                {
                    throw new ApplicationException(String.Format("Le répertoire temporaire {0} n'existe pas.",
                                                             ParametresIni.RepertoireTemporaire));
                }
                
                // Without a document, output goes to the temporary folder, named after the
                // template with a ".pdf" extension; an earlier file of that name is overwritten.
                filePDF = Path.Combine(ParametresIni.RepertoireTemporaire, Path.ChangeExtension(Path.GetFileName(templatePath), ".pdf"));
            }

            Write(templatePath, filePDF, docaact);
            
            // The file is opened whatever the form type; a generic form is opened as a blank copy
            // of its template.
            ZalsaRen.Common.Fonctions.OpenDocument(filePDF, "PDF");
        }

        /// <summary>
        /// Dispatches on the form type; at most one branch matches. GENERIQUE copies the template
        /// unfilled.
        /// </summary>
        private void Write(string formulairePath, string templateCopy, DocaAct docaact)
        {
            if (TypeFormulaire == enumTypeFormulairePdf.PERVAL)
            {
                QuestionnairePerval.Write(formulairePath, templateCopy, this.VariablesFormulaire, docaact);
            }
            if (TypeFormulaire == enumTypeFormulairePdf.XF2672)
            {
                Formulaire2672.Write(formulairePath, templateCopy, this.VariablesFormulaire, docaact);
            }
            if (TypeFormulaire == enumTypeFormulairePdf.DCU)
            {
                FormulaireDCU.Write(formulairePath, templateCopy, this.VariablesFormulaire, docaact);
            }
            if (TypeFormulaire == enumTypeFormulairePdf.XFQUESACT)
            {
                QuestionnaireAvantContrat.Write(formulairePath, templateCopy, this.VariablesFormulaire, docaact);
            }
            if (TypeFormulaire == enumTypeFormulairePdf.IAL)
            {
                FormulaireIAL.Write(formulairePath, templateCopy, this.VariablesFormulaire, docaact);
            }
            if (TypeFormulaire == enumTypeFormulairePdf.XF2734)
            {
                Formulaire2734.Write(formulairePath, templateCopy, this.VariablesFormulaire, docaact);
            }
            if (TypeFormulaire == enumTypeFormulairePdf.DRU_MAIRIE)
            {
                FormulaireDruMairieLoiret.Write(formulairePath, templateCopy, this.VariablesFormulaire, docaact);
            }
            if (TypeFormulaire == enumTypeFormulairePdf.GENERIQUE)
            {
                // Overwrite is true, so a previous copy at the same path is replaced.
                File.Copy(formulairePath, templateCopy, true);
            }
        }

        private void SetDocaactCode(DocaAct docaact)
        {
            // Only PERVAL gets its own code; every other type, including GENERIQUE, gets the
            // generic forms code.
            switch (TypeFormulaire)
            {
                case enumTypeFormulairePdf.PERVAL:
                    docaact.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.QuestionnairePerval);
                    break;
                default:
                    docaact.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.Formulaires);
                    break;
            }
        }

        /// <summary>
        /// Checks are ordinal, case-sensitive substring tests; the first match wins, so order
        /// matters. "XFIAL_V2.pdf" gives IAL, but "xfial.pdf" matches nothing and becomes
        /// GENERIQUE.
        /// </summary>
        public enumTypeFormulairePdf FormulPdfType()
        {
            if (Formul.Fichier.Contains("QUEST_PERVAL"))
                return enumTypeFormulairePdf.PERVAL;
            if (Formul.Fichier.Contains("XF2672"))
                return enumTypeFormulairePdf.XF2672;
            if (Formul.Fichier.Contains("XFDCU"))
                return enumTypeFormulairePdf.DCU;
            if (Formul.Fichier.Contains("XFQUESACT"))
                return enumTypeFormulairePdf.XFQUESACT;
            if (Formul.Fichier.Contains("XFIAL"))
                return enumTypeFormulairePdf.IAL;
            if (Formul.Fichier.Contains("XF2734"))
                return enumTypeFormulairePdf.XF2734;
            if (Formul.Fichier.Contains("DRU_MAIRIE"))
                return enumTypeFormulairePdf.DRU_MAIRIE;
            return enumTypeFormulairePdf.GENERIQUE;
        }

        public string GetPdfTemplate()
        {
            // For PERVAL the template depends on the first selected property, not on the stored
            // file name.
            if (TypeFormulaire == enumTypeFormulairePdf.PERVAL)
            {
                var bien = this.VariablesFormulaire.GetVariableSelectionnee<IPervalObject>(TypeVariableFormulaire.Biens).FirstOrDefault();
                if (bien == null)
                {
                    throw new ApplicationException(string.Format("Aucun bien sélectionné pour la rédaction.", "ADSN - BIEN"));
                }
                var returned = BusinessHelper.GetQuestPervalTemplate(bien);
                // An empty template name means that property type has no questionnaire; the
                // message names the type's description.
                if (string.IsNullOrEmpty(returned))
                {
                    throw new ApplicationException(string.Format("Le type {0} ne peut faire l'objet d'un questionnaire {1}.", EnumTools.GetDescription(bien.TypeBienPerval), "ADSN - BIEN"));
                }
                return returned;
            }

            return Formul.Fichier;
        }
    }
}
