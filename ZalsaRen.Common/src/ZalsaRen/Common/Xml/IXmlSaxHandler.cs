/*
 * Callbacks that a streaming, SAX-style XML reader raises as it walks a document; each start tag
 * delivers its attributes as name-value pairs.
 */
using System.Collections.Generic;

namespace ZalsaRen.Common.Xml
{
    /// <summary>
    ///     Gestionnaire d'évènements de lecture Xml
    /// </summary>
    public interface IXmlSaxHandler
    {
        void StartElement(string uri, string localName, string qName, List<KeyValuePair<string, string>> atts);
        void EndElement(string uri, string localName, string qName);
        void Characters(string chars);
        void EndDocument();
        void StartDocument();
        void StartPrefixMapping(string prefix, string uri);
    }
}
