/*
 * Deserializes a binder description from an XML file with a static helper. Any exception while
 * opening or reading, including a missing file or invalid XML, is swallowed and null is returned.
 */
using System.Xml;
using System.Xml.Serialization;
using VelveRel.Inot.Domain.File.BoFolder;

namespace VelveRel.Inot.Services
{
    public class InotBofolderService
    {
        /// <summary>
        /// Permet de récupérer les informations d'un classeur à partir d'un fichier xml du classeur.
        /// </summary>
        public static InotBofolder GetBofolderFromfile(string filePath)
        {
            InotBofolder folder = null;

            // Declared outside try so finally can close it whether or not deserialization
            // succeeded.
            XmlReader reader = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(InotBofolder));
                reader = new XmlTextReader(filePath) { XmlResolver = null };
                folder = serializer.Deserialize(reader) as InotBofolder;
            }
            catch { }
            finally
            {
                if (reader != null) reader.Close();
            }
            return folder;
        }
    }
}
