/*
 * Builds the form writer that matches a form file name: Word for ".doc", PDF for ".pdf" or the
 * special name "QUEST_PERVAL". The stored form record is looked up first. The writer then receives
 * that record's title and the caller's form variables before it is returned.
 */
using System;
using System.IO;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    public class FormulaireFactory
    {
        public static FormulaireRedacteur CreateFormulaireRedacteur(VariablesFormulaire variablesFormulaire, string fichier)
        {
            var formul = Formul.GetFormul(fichier);

            // An unknown form record gives null, as does an unknown format below, so callers must
            // check for null in both cases.
            if (formul == null)
                return null;

            FormulaireRedacteur returnValue = null;

            switch (GetFormulaireFormat(fichier))
            {
                case enumFormatFormulaire.DOC:
                    returnValue = new FormulaireWord(formul);
                    break;
                case enumFormatFormulaire.PDF:
                    returnValue = new FormulairePDF(formul);
                    break;
            }

            // Title and variables are set here, after construction, so a writer is only usable
            // once it comes out of this method.
            if (returnValue != null)
            {
                returnValue.NomFormulaire = formul.Titre;
                returnValue.VariablesFormulaire = variablesFormulaire;
            }

            return returnValue;
        }

        public enum enumFormatFormulaire
        {
            INCONNU,
            DOC,
            PDF
        }

        public static enumFormatFormulaire GetFormulaireFormat(string fichier)
        {
            // "QUEST_PERVAL" has no extension; it is matched exactly and handled as PDF.
            if(fichier == "QUEST_PERVAL")
                return enumFormatFormulaire.PDF;
            
            // Comparisons are case-insensitive, so "XFDIA.DOC" is DOC; ".docx" or no extension
            // falls through to INCONNU.
            string extension = System.IO.Path.GetExtension(fichier);
            var isPdf = extension.Equals(".pdf", StringComparison.InvariantCultureIgnoreCase);
            
            if (isPdf)
            {
                return enumFormatFormulaire.PDF;
            }
            if (extension.Equals(".doc", StringComparison.InvariantCultureIgnoreCase))
            {
                return enumFormatFormulaire.DOC;
            }
            return FormulaireFactory.enumFormatFormulaire.INCONNU;
        }
    }
}
