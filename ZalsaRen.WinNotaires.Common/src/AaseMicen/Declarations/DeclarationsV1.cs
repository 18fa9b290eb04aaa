/*
 * Holds the namespace URIs, prefixes, root element names and XPath expressions for reading
 * AASE-MICEN deposit proofs, plus helpers that build an XmlNamespaceManager binding those
 * prefixes. Every step of the XPath constants carries the eca prefix, so they resolve only when
 * evaluated with the manager from LoadXmlNamespaceManagerAaseV1, which binds eca to SchemaVersion.
 * SOAP envelope elements are queried with the separate manager from LoadXmlNamespaceManagerSoap.
 */
using System;
using System.Xml;

namespace ZalsaRen.WinNotaires.Common.AaseMicen.Declarations
{
    public class DeclarationsV1
    {
        /// <value>Version des schémas AASE-MICEN utilisée pour construire les documents</value>
        public const string SchemaVersion = "http://ecaase.real.not/2007/06";
        public const string NamespaceXMLDsig = "http://www.w3.org/2000/09/xmldsig#";
        public const string NamespaceSOAPEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        /// <summary>
        /// The XPath constants below and LoadXmlNamespaceManagerAaseV1 both spell "eca" literally,
        /// so this value has to stay "eca" to agree with them.
        /// </summary>
        public const string prefixeEca = "eca";
        public const string prefixeEcaPartie = "eca-parties";
        public const string namespaceEcaPartie = "http://ecaase.real.not/parties/2007/06";
        public const string prefixeSOAPEnv = "soapenv";

        /// <summary>
        /// Ends with "/", so a child step such as "eca:ActePreuveDepot" must be appended before it
        /// is a complete expression. The leading "//" finds PreuveDepot at any depth, for instance
        /// inside a SOAP body.
        /// </summary>
        public const string xPathPreuvedepot = "//eca:PreuveDepot/eca:Preuve/eca:Depot/";
        public const string RootElementPreuveSignature = "PreuveSignature";
        public const string xPathActePreuvedepot = "//eca:PreuveDepot/eca:Preuve/eca:Depot/eca:ActePreuveDepot";
        public const string xPathActeNoChronoMicen = "//eca:PreuveDepot/eca:Preuve/eca:Depot/eca:ActePreuveDepot/eca:NoChrono";
        public const string xPathActeDateEnreg = "//eca:PreuveDepot/eca:Preuve/eca:Depot/eca:ActePreuveDepot/eca:DateEnregistrement";
        public const string xPathActeNoChronoOffice = "//eca:PreuveDepot/eca:Preuve/eca:Depot/eca:ActePreuveDepot/eca:ActeMetadonnees/eca:NoChronoOffice";
        public const string xPathNotePreuvedepot = "//eca:PreuveDepot/eca:Preuve/eca:Depot/eca:NotePreuveDepot";
        public const string xPathNoteNoChronoMicen = "//eca:PreuveDepot/eca:Preuve/eca:Depot/eca:NotePreuveDepot/eca:NoChrono";
        public const string xPathNoteIndex = "//eca:PreuveDepot/eca:Preuve/eca:Depot/eca:NotePreuveDepot/eca:Index";
        public const string xPathNoteDateEtablissement = "//eca:PreuveDepot/eca:Preuve/eca:Depot/eca:NotePreuveDepot/eca:DateEtablissement";
        public const string xPathMentionPreuvedepot = "//eca:PreuveDepot/eca:Preuve/eca:Depot/eca:MentionPreuveDepot";
        public const string xPathMentionNoChronoMicen = "//eca:PreuveDepot/eca:Preuve/eca:Depot/eca:MentionPreuveDepot/eca:NoChrono";
        public const string xPathMentionIndex = "//eca:PreuveDepot/eca:Preuve/eca:Depot/eca:MentionPreuveDepot/eca:Index";
        public const string xPathMentionDateEtablissement = "//eca:PreuveDepot/eca:Preuve/eca:Depot/eca:MentionPreuveDepot/eca:DateEtablissement";

        public const string RootElementMinuteDepot = "MinuteDepot";

    }

    public class DeclarationsCommon
    {
        public const string NamespaceSOAPEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string prefixeSOAPEnv = "soapenv";
    }

    /// <summary>
    /// Classes named NamespaceManager also exist in the CasierJudiciaire and Perval namespaces, so
    /// code importing more than one of these namespaces must qualify the name.
    /// </summary>
    public static class NamespaceManager
    {
        /// <summary>
        /// Charge le XmlNamespaceManager pour les documents de la version1 de la norme AAASE
        /// </summary>
        public static XmlNamespaceManager LoadXmlNamespaceManagerAaseV1(XmlDocument _xmlDoc)
        {
            // The manager is built on the document's own NameTable, so queries are meant to run
            // against that same XmlDocument. XPath matches on the namespace URI, not on the prefix
            // the document itself uses, so "eca:" still matches when the file declares the schema
            // under another prefix or as its default namespace.
            var mgr = new XmlNamespaceManager(_xmlDoc.NameTable);
            mgr.AddNamespace("eca", DeclarationsV1.SchemaVersion);
            mgr.AddNamespace(DeclarationsV1.prefixeEcaPartie, DeclarationsV1.namespaceEcaPartie);
            return mgr;
        }

        /// <summary>
        /// Only soapenv is bound here, so running an eca expression with this manager throws
        /// because that prefix is undeclared.
        /// </summary>
        public static XmlNamespaceManager LoadXmlNamespaceManagerSoap(XmlDocument _xmlDoc)
        {
            var mgr = new XmlNamespaceManager(_xmlDoc.NameTable);
            mgr.AddNamespace(DeclarationsCommon.prefixeSOAPEnv, DeclarationsCommon.NamespaceSOAPEnv);
            return mgr;
        }
    }
}
