/*
 * Reads a building description from an XML file, either by full path or by number from the
 * directory given at construction, where building n is stored as n.xml. A missing file throws
 * FileNotFoundException. A file that exists but fails to deserialize is logged and yields null, so
 * callers must handle both outcomes.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Extensions.Logging;
using VelveRel.Inot.Domain.Files.Immeubles;

namespace VelveRel.Inot.Services
{
    public class ImmeubleFileService
    {
        #region properties
        private ILogger _logger;
        private string _immeubleDirectoryPath;
        #endregion //properties

        #region ctors
        public ImmeubleFileService(ILoggerFactory factory, string directoryPath)
        {
            _logger = factory.CreateLogger<ImmeubleFileService>();
            _immeubleDirectoryPath = directoryPath;
        }
        #endregion //ctors


        #region public methods
        public Immeuble GetImmeubleFromfile(int immNumber)
        {
            // For example, immNumber 42 reads 42.xml inside the configured directory.
            return GetImmeubleFromFile(Path.Combine(_immeubleDirectoryPath, immNumber.ToString() + ".xml"));
        }

        /// <summary>
        /// Permet de récupérer les informations d'un immeuble à partir d'un fichier xml de l'immeuble.
        /// </summary>
        public Immeuble GetImmeubleFromFile(string filePath)
        {
            if (!File.Exists(filePath)) throw new FileNotFoundException("Fichier immeuble non trouvé", filePath);

            Immeuble immo = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Immeuble));
                // A null XmlResolver stops external references from being resolved, and the using
                // block closes the reader even when deserialization throws.
                using (XmlReader reader = new XmlTextReader(filePath) { XmlResolver = null })
                {
                    immo = serializer.Deserialize(reader) as Immeuble;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erreur a la lecture du fichier xml de l'immeuble à "+filePath);
            }
            return immo;
        }
        #endregion public methods
    }
}
