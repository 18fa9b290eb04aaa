/*
 * Base class for the form writers. The factory fills in the variables and the title after
 * construction, and each subclass sets Formul in its constructor. TemplateName must be assigned
 * before CheckTemplate is called, and WriteDocument runs the whole generation.
 */
using ZalsaRen.Common;
using ZalsaRen.Common.Office;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    public abstract class FormulaireRedacteur
    {
        #region Proprietes

        /// <summary>
        /// Holds the user's selections (properties, etc.) that the concrete writers read; it is set
        /// by FormulaireFactory.
        /// </summary>
        public VariablesFormulaire VariablesFormulaire { get; set; }

        public Formul Formul { get; set; }

        /// <summary>
        /// Correspond à Formul.Titre
        /// </summary>
        public string NomFormulaire { get; set; }

        public string TemplateName { get; set; }
        #endregion Proprietes

        protected string CheckTemplate()
        {
            // Resolves TemplateName through BusinessHelper and returns the path used as the source
            // file.
            return BusinessHelper.GetAndCheckTemplate(TemplateName);
        }

        public abstract void WriteDocument(DocaAct docaact);
    }
}
