using Ralbenex.Common.Data;
using Ralbenex.Connecteur.Plugin.Core;
using ZalsaRen.WinNotaires.Business;
using System.Collections.Generic;
using System.Linq;

namespace Ralbenex.Connecteur.WinNotaires.Plugin.Business
{
    /// <summary>
    /// Implémentation de ITitreDocument : un titre de document en usage dans l'étude, lui-même comme Identifiant.
    /// </summary>
    public class TitreDocument : IBaseObject, ITitreDocument
    {
        public string Identifiant { get; private set; }

        public string Titre { get; private set; }

        private TitreDocument(string titre)
        {
            Identifiant = titre;
            Titre = titre;
        }

        /// <summary>
        /// The distinct titles of the documents of the case files (DOCAACT), sorted.
        /// </summary>
        public static IEnumerable<ITitreDocument> GetTitres()
        {
            var documents = new DatabaseCollection<DocaAct>();
            if (!documents.Open(new DatabaseCriteria { Sort = "DOC_TITRE" }))
                return new List<ITitreDocument>();
            return documents.Select(d => d.Titre).Where(t => !string.IsNullOrEmpty(t)).Distinct()
                            .Select(t => new TitreDocument(t)).Cast<ITitreDocument>().ToList();
        }
    }
}
