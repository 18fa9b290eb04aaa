using System;
using System.Collections.Generic;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.PDF;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
    /// <summary>
    /// Classe représentant le modele des données de la vue GenerateCopieWindow
    /// </summary>
    public class GenerateCopieWindowViewModel : IDisposable
    {
        #region Propriétés
        public Logiciel Logiciel { get; set; }
        public string DestinataireCopieExecutoire { get; set; }

        public string UITitre { get; set; }
        public string UITextActionButton { get; set; }
        /// <summary>
        /// Settable only inside this assembly, so other code can read the options but cannot
        /// replace the object.
        /// </summary>
        public OptionsGenerationCopie OptionsGenerationCopie { get; internal set; }

        /// <summary>
        /// Copie préparée avant ajout du cartouche d'apposition de la formule exécutoire
        /// </summary>
        public string CopiePrepareeAvantCartouchePath { get; set; }

        /// <summary>
        /// Copie préparée complète
        /// </summary>
        public string CopiePrepareeCompletePath { get; set; }

        /// <summary>
        /// Le numéro de page du cartouche de la copie exécutoire.
        /// </summary>
        public int NumPageCartoucheCopieExecutoire { get; set; }

        /// <summary>
        /// Indique si on a choisi de lancer la génaration
        /// </summary>
        public bool ExecuteGeneration { get; set; } = false;

        /// <summary>
        /// Liste des annexes sélectionné dans ce dialog
        /// </summary>
        public List<Document> AnnexesSelectionnees { get; set; } = null;
        /// <summary>
        /// Liste des Mentions sélectionnées dans ce dialog
        /// </summary>
        public List<Document>  MentionsSelectionnees { get; set; } = null;
        /// <summary>
        /// Liste des Notes sélectionnées dans ce dialog
        /// </summary>
        public List<Document> NotesSelectionnees { get; set; } = null;
        #endregion

        #region Dispose pattern
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Nothing is held that needs releasing. The paths and selected document lists keep their
        /// values after disposal.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Free other state (managed objects).
            }
        }
        #endregion
    }
}
