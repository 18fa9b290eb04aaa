/*
 * Prints either a flux type found from its code or the XML namespace table of one Télé@ctes
 * version. The namespaces job builds an XmlNamespaceManager for the version through Load and
 * prints the matching schema version. With a file and an XPath, it then runs the query using those
 * prefixes; otherwise it lists the registered prefixes. An unknown version returns 1 before
 * anything else is printed.
 */
using System;
using System.Xml;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Common.Teleactes.Declarations;

namespace Examples
{
    /// <summary>
    /// ZalsaRen.WinNotaires.Common: flux type codes and the XML namespace tables of each Télé@ctes version.
    /// </summary>
    public static class Part053
    {
        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            switch (job)
            {
                case "typeflux":
                {
                    // args: CODE [TYPE_REPONSE_CH], e.g. SI PB
                    TypeFlux type = TeleactesEnumTools.GetTypeFlux(args[1], args.Length > 2 ? args[2] : null);
                    // The cast prints the enum's numeric value next to its name, description and
                    // icon index.
                    Console.WriteLine((int)type + " " + type + " : " + type.GetDescription() + " (icône " + type.GetIconIndex() + ")");
                    return 0;
                }
                case "namespaces":
                {
                    // args: VERSION [FICHIER.xml XPATH]; VERSION is 2005, 2007, 2008, 2009, soap or etatcivil.
                    var doc = new XmlDocument();
                    // The document is loaded only when a file is named. Otherwise the empty
                    // XmlDocument still supplies the name table the manager is built on.
                    if (args.Length > 2)
                        doc.Load(args[2]);
                    // Load returns null for any version outside its six cases, which is reported
                    // as an unknown version.
                    XmlNamespaceManager ns = Load(args[1], doc);
                    if (ns == null)
                    {
                        Console.WriteLine("version inconnue : " + args[1]);
                        return 1;
                    }
                    // SchemaVersion returns an empty string for soap and etatcivil, so the line
                    // shows no value for them.
                    Console.WriteLine("schéma : " + SchemaVersion(args[1]));
                    // An XPath needs the file as well, since the query is the fourth argument.
                    // With only a file, the prefix list is printed instead.
                    if (args.Length > 3)
                    {
                        // Prefixes in the XPath resolve through the manager, so they must be among
                        // those Load registered for the version.
                        XmlNodeList nodes = doc.SelectNodes(args[3], ns);
                        Console.WriteLine(nodes.Count + " noeud(s)");
                        foreach (XmlNode node in nodes)
                            Console.WriteLine(node.Name + " = " + node.InnerText);
                    }
                    else
                    {
                        // Enumerating the manager also yields the empty default prefix and the
                        // built-in xml and xmlns prefixes, which are skipped.
                        foreach (string prefix in ns)
                            if (prefix != "" && prefix != "xml" && prefix != "xmlns")
                                Console.WriteLine(prefix + " = " + ns.LookupNamespace(prefix));
                    }
                    return 0;
                }
                default:
                    Console.WriteLine("jobs: typeflux CODE [TYPE_REPONSE] | namespaces VERSION [FICHIER.xml XPATH]");
                    return 2;
            }
        }

        private static XmlNamespaceManager Load(string version, XmlDocument doc)
        {
            switch (version)
            {
                case "2005": return NamespaceManager.LoadXmlNamespaceManagerTA2005(doc);
                case "2007": return NamespaceManager.LoadXmlNamespaceManagerTA2007(doc);
                case "2008": return NamespaceManager.LoadXmlNamespaceManagerTA2008(doc);
                case "2009": return NamespaceManager.LoadXmlNamespaceManagerTA2009(doc);
                case "soap": return NamespaceManager.LoadXmlNamespaceManagerSoap(doc);
                case "etatcivil": return NamespaceManager.LoadXmlNamespaceManagerEtatCivil(doc);
                default: return null;
            }
        }

        private static string SchemaVersion(string version)
        {
            switch (version)
            {
                // Only the four dated versions have a declarations class to read a schema version
                // from.
                case "2005": return Declarations2005.SchemaVersion;
                case "2007": return Declarations2007.SchemaVersion;
                case "2008": return Declarations2008.SchemaVersion;
                case "2009": return Declarations2009.SchemaVersion;
                default: return "";
            }
        }
    }
}
