/*
 * Converts objects to and from XML text with XmlSerializer: serializing writes into an in-memory
 * string, and deserializing reads a string through an XmlReader that refuses DTDs.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Ralbenex.Notaires.RealSsl.Helpers
{
    public static class ExtensionHelper
    {
        public static string SerializeObject<T>(this T toSerialize)
        {
            // This uses the runtime type rather than T, so a derived instance is written with its
            // own members, and a null argument throws NullReferenceException.
            XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());

            using (StringWriter textWriter = new StringWriter())
            {
                xmlSerializer.Serialize(textWriter, toSerialize);
                return textWriter.ToString();
            }
        }

        public static T XmlDeserializeFromString<T>(string objectData)
        {
            return (T)XmlDeserializeFromString(objectData, typeof(T));
        }

        public static object XmlDeserializeFromString(string objectData, System.Type type)
        {
            var serializer = new XmlSerializer(type);
            object result;

            // With DTD processing prohibited, any input containing a DOCTYPE throws XmlException,
            // and no external resources are resolved.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

            using (TextReader reader = new StringReader(objectData))
            using (XmlReader xmlReader = XmlReader.Create(reader, settings))
            {
                result = serializer.Deserialize(xmlReader);
            }

            return result;
        }
    }
}
