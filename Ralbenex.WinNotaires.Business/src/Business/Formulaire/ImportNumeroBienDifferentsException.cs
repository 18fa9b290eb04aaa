using System;
using ZalsaRen.WinNotaires.Business.Perval;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    /// <summary>
    /// Carries the two Perval biens whose numbers differ, the one read from the PDF and the one in
    /// the dossier.
    /// </summary>
    public class ImportNumeroBienDifferentsException : Exception
    {
        /// <summary>
        /// Récupère le bien Perval du Formulaire sélectionné en cours
        /// </summary>
        public IPervalObject BienFromPdf { get; set; }

        /// <summary>
        /// Récupère le bien Perval de la cible dans le Dossier
        /// </summary>
        public IPervalObject BienCible { get; set; }
    }
}
