using System;
using ZalsaRen.WinNotaires.Common.Perval;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    /// <summary>
    /// Carries the two Perval types whose difference is reported, the one read from the PDF and the
    /// one in the dossier.
    /// </summary>
    public class ImportTypePervalObjectDifferentsException : Exception
    {
        /// <summary>
        /// Récupère le Type(enumeration) du Perval du Formulaire sélectionné en cours
        /// </summary>
        public EnumTypeBienPerval TypeBienFromPdf { get; set; }

        /// <summary>
        /// Récupère le Type(enumeration) du Perval de la cible dans le Dossier
        /// </summary>
        public EnumTypeBienPerval TypeBienCible { get; set; }
    }
}
