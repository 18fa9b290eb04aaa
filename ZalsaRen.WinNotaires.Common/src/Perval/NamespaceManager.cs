/*
 * Builds an XmlNamespaceManager binding pb to the Perval 2008 namespace, so XPath queries on a
 * document must write pb: before each element of that namespace.
 */
using System.Xml;

namespace ZalsaRen.WinNotaires.Common.Perval
{
    public static class NamespaceManager
    {
        // avec le prefix pb, declaré également dans Perval
        public static XmlNamespaceManager LoadXmlNamespaceManagerPerval2008(XmlDocument _xmlDoc)
        {
            var mgr = new XmlNamespaceManager(_xmlDoc.NameTable);
            mgr.AddNamespace("pb", "http://perval-bien.real.not/v2008");
            return mgr;
        }
    }
}
