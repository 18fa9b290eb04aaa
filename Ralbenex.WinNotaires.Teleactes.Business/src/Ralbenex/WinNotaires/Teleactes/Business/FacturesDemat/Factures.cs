/*
 * Turns an invoice file into a readable local XML copy in the temporary directory. For a non-SOAP
 * file, GetFactureFilePathFromBase64 copies the file as it is. For a SOAP envelope, it decodes the
 * base64 content of the planete getResp part and writes it under the same file name, returning the
 * new path or an empty string. GetFactureFromBase64 loads that path into an XDocument, or returns
 * null when no copy was made.
 */
using Ralbenex.WinNotaires.Data;
using System;
using System.IO;
using System.Windows;
using System.Xml;
using System.Xml.Linq;

namespace Ralbenex.WinNotaires.Teleactes.Business.FacturesDemat
{
    public static class Factures
    {
        public static XDocument GetFactureFromBase64(string xmlPath)
        {
            string factureLocale = Factures.GetFactureFilePathFromBase64(xmlPath);
            if (!String.IsNullOrEmpty(factureLocale))
                return XDocument.Load(factureLocale);
            else
                return null;
        }

        public static string GetFactureFilePathFromBase64(string path)
        {
            if (System.IO.File.Exists(path))
            {
                if (Ralbenex.Common.Tools.Xml.XmlHelper.IsSoapFile(path) == false)
                {
                    // Un fichier non SOAP est simplement recopie dans le repertoire temporaire
                    try
                    {
                        string pathTmp = System.IO.Path.Combine(ParametresIni.RepertoireTemporaire, System.IO.Path.GetFileName(path));
                        System.IO.File.Copy(path, pathTmp, true);
                        path = pathTmp;
                        return path;
                    }
                    catch { }
                }
                XmlDocument tmpXdocument = new XmlDocument();
                // The manager is built before Load and must declare the soapenv and planete
                // prefixes used by the XPath below.
                XmlNamespaceManager xmlns = ZalsaRen.WinNotaires.Common.Teleactes.NamespaceManager.LoadXmlNamespaceManagerSoap(tmpXdocument);
                tmpXdocument.Load(path);
                string contenu = Ralbenex.WinNotaires.Teleactes.Common.XML.XMLHelper.GetXMLElementValue(tmpXdocument, "//soapenv:Envelope/soapenv:Body/planete:getResp/planete:part/planete:content", xmlns);
                if (!string.IsNullOrEmpty(contenu))
                {
                    contenu = ZalsaRen.Common.strings.DecodeBase64(contenu);
                    string pathTmp = System.IO.Path.Combine(ParametresIni.RepertoireTemporaire, System.IO.Path.GetFileName(path));
                    System.IO.File.WriteAllText(pathTmp, contenu);
                    path = pathTmp;
                    return path;
                }
                else
                {
                    // A missing path, or an envelope without that content element, gives
                    // string.Empty, which GetFactureFromBase64 turns into null.
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
