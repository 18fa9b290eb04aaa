/*
 * Generates a Word form through an automated Word instance. It copies the template to the
 * temporary folder, reopens the copy and fills it with the writer that matches the file name. It
 * then quits Word. Known names are matched against fixed file-name lists; other names are copied
 * but not filled.
 */
using ZalsaRen.Common;
using ZalsaRen.Common.Office;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;
using System;
using System.IO;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    public class FormulaireWord : FormulaireRedacteur
    {
        public FormulaireWord(Formul formulaireDB)
        {
            this.Formul = formulaireDB;
        }

        #region Propriétés
        public enumTypeFormulaireWord TypeFormulaire { get; set; }

        #endregion Proprietes

        #region Listes Word
        /// <summary>
        /// File-name lists checked by FormulWordType. The lists do not overlap, so at most one type
        /// matches.
        /// </summary>
        string[] listWordDIA = new[]
                                   {
                                       "XFDIA.DOC"
                                   };
        string[] listWordSAFER_A_C = new[]
                                         {
                                             "XFSAFER_A.DOC",
                                             "XFSAFER_C.DOC"
                                         };
        string[] listWordSAFER_B_D = new[]
                                         {
                                             "XFSAFER_B.DOC",
                                             "XFSAFER_D.DOC"
                                         };
        #endregion Listes Word

        public override void WriteDocument(DocaAct docaact)
        {
            // Le type de formulaire
            this.TypeFormulaire = FormulWordType();
            // Le fichier à utiliser
            this.TemplateName = Formul.Fichier;
            // On vérifie l'existence du fichier et on l'ajoute à la docaact
            string fichierTemplate = CheckTemplate();

            // If Word cannot be obtained, the method returns quietly before the document record is
            // changed or saved.
            WordApplication wordApplication = WordApplication.GetApplication();

            if (wordApplication == null)
                return;

            wordApplication.Minimize();
            // Set code WinNot
            docaact.Code = WinnotTools.GetCode(WinnotTools.CodeDocument.DocumentWord);

            docaact.Save();

            WordDocument word_docaact = wordApplication.OpenDocument(fichierTemplate);

            if (!Directory.Exists(ParametresIni.RepertoireTemporaire))
            {
                throw new ApplicationException(
                    String.Format("Le répertoire temporaire {0} n'existe pas.", ParametresIni.RepertoireTemporaire));
            }
            // The copy is named from the document record, so the template itself is never filled.
            string fullPath_docaact = Path.Combine(ParametresIni.RepertoireTemporaire, docaact.DocumentFilename);
            word_docaact.SaveDocumentAs(fullPath_docaact);
            word_docaact.Close();

            // Reopened so the writers work on the saved copy rather than on the template.
            word_docaact = wordApplication.OpenDocument(fullPath_docaact);
            
            // INCONNU matches no case; the copy stays unfilled.
            switch (TypeFormulaire)
            { 
                case enumTypeFormulaireWord.DIA:
                    RedactionFormulaire.cerfa_10072_02_DIA.WriteFormulaire(word_docaact, this.VariablesFormulaire);
                    break;
                case enumTypeFormulaireWord.SAFER_A_C:
                case enumTypeFormulaireWord.SAFER_B_D:
                    // Both SAFER pairs use the same writer.
                    RedactionFormulaire.formulairesSAFER.WriteFormulaire(word_docaact, this.VariablesFormulaire);
                    break;
            }

            wordApplication.Quit();
        }

        public enumTypeFormulaireWord FormulWordType()
        {
            enumTypeFormulaireWord resultat = enumTypeFormulaireWord.INCONNU;


            // The whole file name must match, ignoring case: "xfsafer_b.doc" gives SAFER_B_D,
            // while "XFSAFER_B_V2.DOC" stays INCONNU.
            if (System.Linq.Enumerable.Contains(listWordDIA, Formul.Fichier, StringComparer.InvariantCultureIgnoreCase)) resultat = enumTypeFormulaireWord.DIA;
            if (System.Linq.Enumerable.Contains(listWordSAFER_A_C, Formul.Fichier, StringComparer.InvariantCultureIgnoreCase)) resultat = enumTypeFormulaireWord.SAFER_A_C;
            if (System.Linq.Enumerable.Contains(listWordSAFER_B_D, Formul.Fichier, StringComparer.InvariantCultureIgnoreCase)) resultat = enumTypeFormulaireWord.SAFER_B_D;


            return resultat;
        }
    }
}
