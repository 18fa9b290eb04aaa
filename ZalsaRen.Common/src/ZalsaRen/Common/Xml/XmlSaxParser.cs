/*
 * Adapts a pull XmlReader to push-style SAX callbacks. Both entry points build a reader that
 * ignores any DTD and keeps whitespace, and Parse turns each node it reads into handler calls.
 */
using System.Collections.Generic;
using System.Xml;

namespace ZalsaRen.Common.Xml
{
    /// <summary>
    /// Reads an XML document from start to end and hands each event (document, prefix mapping, element with its
    /// attributes by local name, text) to a SAX handler, in document order.
    /// </summary>
    public static class XmlSaxParser
    {
        public static void ParseXmlDocument(string xmlDocumentPath, IXmlSaxHandler handler)
        {
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, IgnoreWhitespace = false };
            using (XmlReader reader = XmlReader.Create(xmlDocumentPath, settings))
                Parse(reader, handler);
        }

        /// <summary>The same, for a document held in a string.</summary>
        public static void ParseXmlString(string xml, IXmlSaxHandler handler)
        {
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, IgnoreWhitespace = false };
            // A null string is read as an empty document, which XmlReader rejects for lacking a
            // root element.
            using (XmlReader reader = XmlReader.Create(new System.IO.StringReader(xml ?? string.Empty), settings))
                Parse(reader, handler);
        }

        private static void Parse(XmlReader reader, IXmlSaxHandler handler)
        {
            {
                // StartDocument comes before the first Read, so if reading throws, the handler
                // gets StartDocument but no EndDocument.
                handler.StartDocument();
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            var atts = new List<KeyValuePair<string, string>>();
                            bool empty = reader.IsEmptyElement;
                            // The names are read before moving onto the attributes, because the
                            // reader's name properties then describe the attribute.
                            string uri = reader.NamespaceURI, localName = reader.LocalName, qName = reader.Name;
                            if (reader.MoveToFirstAttribute())
                            {
                                do
                                {
                                    // xmlns:p="u" gives StartPrefixMapping("p", "u") and xmlns="u"
                                    // gives ("", "u"). Both arrive before their element's
                                    // StartElement and are left out of atts, whose keys are local
                                    // names only.
                                    if (reader.Prefix == "xmlns" || reader.Name == "xmlns")
                                        handler.StartPrefixMapping(reader.Prefix == "xmlns" ? reader.LocalName : string.Empty, reader.Value);
                                    else
                                        atts.Add(new KeyValuePair<string, string>(reader.LocalName, reader.Value));
                                } while (reader.MoveToNextAttribute());
                                reader.MoveToElement();
                            }
                            handler.StartElement(uri, localName, qName, atts);
                            // An empty element such as <a/> has no EndElement node of its own, so
                            // one is raised right after StartElement.
                            if (empty)
                                handler.EndElement(uri, localName, qName);
                            break;
                        case XmlNodeType.EndElement:
                            handler.EndElement(reader.NamespaceURI, reader.LocalName, reader.Name);
                            break;
                        // CDATA and whitespace reach the handler as plain text; comments,
                        // processing instructions and other node types are dropped.
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                        case XmlNodeType.Whitespace:
                        case XmlNodeType.SignificantWhitespace:
                            handler.Characters(reader.Value);
                            break;
                    }
                }
                handler.EndDocument();
            }
        }
    }
}
