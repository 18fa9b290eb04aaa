using System.IO;
using System.Xml;

namespace Ralbenex.Common.Tools.Xml
{
    /// <summary>
    /// Checks on XML texts and files (the flows received from Planète and their contents).
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// True when the text reads as one well-formed XML document (no DTD is read).
        /// </summary>
        public static bool IsWellFormedXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return false;
            try
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(xml), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                    while (reader.Read()) { }
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the file is a SOAP message: its root element is an Envelope of the SOAP 1.1 or 1.2 namespace.
        /// </summary>
        public static bool IsSoapFile(string path)
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(path, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    reader.MoveToContent();
                    return reader.LocalName == "Envelope" && (reader.NamespaceURI == "http://schemas.xmlsoap.org/soap/envelope/"
                        || reader.NamespaceURI == "http://www.w3.org/2003/05/soap-envelope");
                }
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }
}
