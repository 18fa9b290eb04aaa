using Ralbenex.WinNotaires.PervalBien.Common.Repertoires;
using ZalsaRen.Common;
using ZalsaRen.Common.IO;
using System.IO;
using System.Linq;
using ZalsaRen.Common.Extensions;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.PervalBien.Common
{
    /// <summary>
    /// Classe de base pour les sérialisation XML Perval pour le Télétransfert
    /// </summary>
    public abstract class  PervalBase : DirtyNotifyPropertyChangeBase
    {
        /// <summary>
        /// Répertoire temporaire, on indique de façon à ce que les dérivés  specifient leurs propre emplacement en propriétés
        /// </summary>
        public abstract string RepertoireTemporaire { get; }

        /// <summary>
        /// Conteneur du document PDF
        /// </summary>
        protected PdfContainer _documentPdf;

        /// <summary>
        /// A partir du container Pdf, on crée un pdf physique a l'aide des propriétés Directory et Path, celui-ci stocket directement dans le répertoire.
        /// </summary>
        /// <returns></returns>
        public string CreatePhysicalPdf()
        {
            // No content gives an empty string, while a temporary directory that cannot be created
            // gives null; callers have to handle both.
            if (_documentPdf.PdfBytes == null || _documentPdf.PdfBytes.Length == 0) return string.Empty;
            if (!Directory.Exists(RepertoireTemporaire))
            {
                try
                {
                    Directory.CreateDirectory(RepertoireTemporaire);
                }
                catch
                { }
            }
            if (!Directory.Exists(RepertoireTemporaire)) return null; //pas d'exception
            // A random file name avoids collisions between several PDFs in the same temporary
            // directory.
            string fileName = Path.GetRandomFileName();
            fileName = Path.ChangeExtension(fileName, "pdf");
            string finalPath = Path.Combine(RepertoireTemporaire, fileName);
            return Files.StreamFileToFile(_documentPdf.PdfBytes, finalPath);
        }

        /// <summary>
        /// Nettoie le répertoire temp des fichiers
        /// </summary>
        public void CleanUpTemporaryData()
        {
            if (!Directory.Exists(RepertoireTemporaire)) return;
            try
            {
                // Deletes every file in the directory, not only the PDFs created here. The first
                // failure stops the loop silently, leaving the remaining files.
                Directory.GetFiles(RepertoireTemporaire).ToList().ForEach(o => File.Delete(o));
            }
            catch
            {
                //on fait silence
            }
        }
    }


}
