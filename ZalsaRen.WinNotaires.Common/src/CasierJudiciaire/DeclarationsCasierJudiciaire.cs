/*
 * Binds the prefix ns2 to the NamespaceRejetB2Fonctionnel URI for XPath queries that select
 * elements of that namespace. The literal "ns2" written in the helper must stay equal to
 * prefixeRejetB2Fonctionnelc.
 */
using System.Xml;

namespace ZalsaRen.WinNotaires.Common.CasierJudiciaire
{
    class DeclarationsCasierJudiciaire
    {
        public const string NamespaceRejetB2Fonctionnel = "http://cjn.real.not/2015/XMLSchema";
        public const string prefixeRejetB2Fonctionnelc = "ns2";
   }
    public static class NamespaceManager
    {
        public static XmlNamespaceManager LoadXmlNamespaceManageCasier(XmlDocument _xmlDoc)
        {
            var mgr = new XmlNamespaceManager(_xmlDoc.NameTable);
            mgr.AddNamespace("ns2", DeclarationsCasierJudiciaire.NamespaceRejetB2Fonctionnel);
            return mgr;
        }
    }
}
