/*
 * Checks whether a Word document holds the elements a schema requires, either as XML nodes in the
 * document or, when it has none, as bookmarks named after them. Two parallel walks exist: one
 * returns a message for each missing element, the other an integer code. Schema nodes are walked
 * recursively, and each required xs:element name is looked up depth-first in the document's XML
 * node tree. IsWordCompatiblewithXml uses Word's version and build to choose whether to run a test
 * that writes a sample XML file, opens it and checks the active document.
 */
using System;
using System.IO;
using System.Xml;
using Microsoft.Office.Interop.Word;
using Ralbenex.Common.Tools.Properties;

namespace ZalsaRen.Common.Office
{

	public partial class WordXml
	{

        /// <summary>
        /// Returns 0 when no Word instance is found, -1 when Word has no active document, and
        /// otherwise the result of the document overload; the active document is closed and Quit is
        /// called before returning.
        /// </summary>
        static public int DocumentCompatibleTeleactes()
        {
            int Verif = 0;
            WordApplication app = WordApplication.GetApplication();
            if (app != null)
            {
                app.Minimize();
                WordDocument doc = app.GetActiveDocument();
                if (doc != null)
                {
                    Verif = DocumentCompatibleTeleactes(doc);
                    doc.Close();
                }
                else
                    Verif = -1;

                app.Quit();
            }
            return Verif;
        }


        /// <summary>
        /// True only when the file opened into a document; the document stays open and the Word
        /// instance is not quit.
        /// </summary>
        static public bool OpenDocument(string rep)
        {
            bool somethingOpen = false;
            WordApplication app = WordApplication.GetApplication();
            if (app != null)
            {
                WordDocument doc = app.OpenDocument(rep);
                if (doc != null)
                {
                    somethingOpen = true;
                }
             }
            return somethingOpen;
        }

        static private int XmlCheckNodesbool(XmlNodeList childNodes, Microsoft.Office.Interop.Word._Document nativeDoc)
        {
            // Each lookup overwrites compteur, so the result reflects the last required element
            // checked unless -1 was reached; e.g. a found element (1) followed by a missing one
            // (-2) returns -2.
            int compteur = 0;
            foreach (XmlNode node in childNodes)
            {

                // Si pas de minOccurs
                //    OU Si minOccurs est à zéro
                //        alors on ignore


                if (node.Name.Equals("xs:element"))
                {
                    string nodeName = XmlGetAttributeValue(node, "name");
                    string minOccurs = XmlGetAttributeValue(node, "minOccurs");
                    // An absent minOccurs reads as an empty string, which is not "0", so the
                    // element counts as required; unnamed elements are skipped.
                    if (!minOccurs.Equals("0") && nodeName.Length > 0)
                    {
                        compteur = (compteur == -1) ? compteur : XmlNodeExistsbool(nativeDoc, nodeName);
                        // Quand le compteur vaut -1, on évite de rechercher encore
                    }
                }
                // Descends into every child node, not only xs:element, so nested sequences and
                // complex types are visited.
                if (node.ChildNodes.Count > 0)
                    compteur = (compteur == -1) ? compteur : XmlCheckNodesbool(node.ChildNodes, nativeDoc);
            }
            return compteur;
        }


        static private int XmlNodeExistsbool(Microsoft.Office.Interop.Word._Document nativeDoc, string nodeName)
        {
            // The bookmark fallback is used only when the document has no XML nodes at all; e.g.
            // "date-acte" is looked for as bookmark "XML_date_acte", ignoring case.
            if (nativeDoc.XMLNodes.Count == 0)
            {
                string bookmarkName = "XML_" + nodeName.Replace("-", "_");
                // This one name is cut to 40 characters, Word's bookmark name limit.
                if (bookmarkName == "XML_date_lieu_redaction_qualification_juridique")
                    bookmarkName = "XML_date_lieu_redaction_qualification_ju";
                foreach (Microsoft.Office.Interop.Word.Bookmark bk in nativeDoc.Bookmarks)
                {
                    if (bookmarkName.Equals(bk.Name, StringComparison.InvariantCultureIgnoreCase))
                        return 2;
                }
            }
            // Also reached when no bookmark matched; the empty node collection then yields -2.
            return XmlNodeExistsbool(nativeDoc.XMLNodes, nodeName, true);
        }

        static private int XmlNodeExistsbool(XMLNodes xmlNodes, string nodeName, bool withExceptions)
        {
            // -2 means not found; 1 means found, either with non-blank text or as one of the two
            // excepted names.
            int nodeFind = -2;
            if (xmlNodes.Count > 0)
            {
                // Word's COM collections are 1-based, hence indices 1 through Count.
                for (int j = 1; j <= xmlNodes.Count; j++)
                {
                    if (xmlNodes[j].HasChildNodes)
                    {
                        // Once the value is 0 or 1 it stays as it is for later children. A node
                        // at this level with the same name can still set it to 1.
                        nodeFind = (nodeFind == 0 || nodeFind == 1) ? nodeFind :
                            XmlNodeExistsbool(xmlNodes[j].ChildNodes, nodeName, true);
                    }
                    if (xmlNodes[j].BaseName.Equals(nodeName))
                    {
                        // These two element names count as present even when empty; every
                        // recursive call passes true, so the exception also applies at depth.
                        if (withExceptions &&
                            (nodeName.Equals("autres-operations-a-publier") ||
                             nodeName.Equals("certificatconformite")))
                            nodeFind = 1;
                        else
                        {
                            string nodeValue = xmlNodes[j].Text;
                            // Spaces and newlines are removed before trimming, so a node holding
                            // only whitespace, such as " \r\n ", counts as absent.
                            nodeValue = nodeValue.Replace(" ", string.Empty);
                            nodeValue = nodeValue.Replace(Environment.NewLine, string.Empty);
                            nodeValue = nodeValue.Trim();

                            if (! string.IsNullOrEmpty(nodeValue) )
                                nodeFind = 1;
                        }                    
                    }
                }
            }
            return nodeFind;
        }

        static public bool IsWordCompatiblewithXml(string rep, bool unWordParDocument)
        {
            bool compatibility = false;

            WordApplication app = WordApplication.GetApplication();
            if (app != null)
            {
                // Pour vérifier que l'ont peut faire fonctionner
                // l'ouverture de fichier XMl
                Console.WriteLine(app.Version);
                // Only the version string picks the branch; "15.0" and any unlisted version give
                // false without running the test.
                switch (app.Version)
                {
                    case "15.0":
                        { compatibility = false; }
                        break;
                    case "14.0":
                        {
                            string[] separators = {"."};
                            // e.g. Build "14.0.4762.1000" splits into four parts, and the third
                            // part, 4762, is at most 6023, so the test runs; a build with fewer
                            // than three parts leaves the result false.
                            string[] MapBuild = app.Build.Split(separators, StringSplitOptions.None);
                            if (MapBuild.Length >= 3)
                            {
                                int mapbuild = MapBuild[2].ToInteger();
                                if (mapbuild > 6023) // version actuelle en bêta !!
                                    { compatibility = false; }
                                else
                                    compatibility = OpenTestxmlInDoc(rep);
                            }
                        }
                        break;

                    case "12.0":
                        compatibility = OpenTestxmlInDoc(rep);
                        break;
                    case "11.0":
                        compatibility = OpenTestxmlInDoc(rep);
                        break;
                    // Pour OfficeXP Bug
                    default:
                        { compatibility = false; }
                        break;
                }
            }            
            return compatibility;
        }

        static private bool OpenTestxmlInDoc( string rep)
        {
            bool compatibility = false;
            try
            {
                WordApplication app = WordApplication.GetApplication();
                // The sample file is written from a resource string only when it is missing from
                // rep, so an existing file is reused as it is.
                string name = Resources.A0000000_000;
                string repFileTest = Path.Combine(rep, "A0000000_000.xml");

                if (!File.Exists(repFileTest))
                    File.WriteAllText(repFileTest, name);

                bool opened = WordXml.OpenDocument(repFileTest);
                int checkResult = 0;
                if (opened)
                checkResult =DocumentCompatibleTeleactes();

                if (checkResult == 1)
                    compatibility = true;

                // Calls Quit on the instance fetched at the start of this method; any exception
                // anywhere in the test yields false.
                app.Quit();
            }
            catch
            {
            }
            return compatibility;
        }

		static public string GetXMLErrors(string docPath, ref bool xmlDataMapOfDocPresent)
		{
			// Opens the document writable and visible.
			return GetXMLErrors(docPath, false, true, ref xmlDataMapOfDocPresent);
		}

		static public string GetXMLErrors(string docPath, bool readOnly, bool visible, ref bool xmlDataMapOfDocPresent)
		{
			string errorMsg = String.Empty;
			WordApplication app = WordApplication.GetApplication();
			if(app != null)
			{
				app.Minimize();
				WordDocument doc = app.OpenDocument(docPath, readOnly, visible, false);
				if(doc != null)
				{
					errorMsg = GetErrorMessage(doc.NativeDoc);
                    // The flag is only ever set to true here and no path sets it false, so the
                    // caller must initialise it.
                    string str = doc.GetVariable("XMLDataMap");
                    if (!string.IsNullOrEmpty(str))
                    {
                        xmlDataMapOfDocPresent = true;
                    }
				}
			}
			// Empty when Word or the document is unavailable, as well as when no errors are
			// reported.
			return errorMsg;
		}

		static private string XmlCheckNodes(XmlNodeList childNodes, Microsoft.Office.Interop.Word._Document nativeDoc)
		{
			string err = String.Empty;
			foreach(XmlNode node in childNodes)
			{
                if (node.Name.Equals("xs:element"))
                {
                    string nodeName = XmlGetAttributeValue(node, "name");
                    string minOccurs = XmlGetAttributeValue(node, "minOccurs");
                    if (!minOccurs.Equals("0") && nodeName.Length > 0)
                    {
                        // Each missing required element adds one message line, and results for
                        // nested nodes are appended after it, in schema order.
                        if (!XmlNodeExists(nativeDoc, nodeName))
                            err += "L\'élement '" + nodeName + "' est absent ou manquant." + Environment.NewLine;
                    }
                }
                if (node.ChildNodes.Count > 0)
                    err += XmlCheckNodes(node.ChildNodes, nativeDoc);
            }
			return err;
		}

		/// <summary>
		/// Returns the first attribute whose name matches exactly, or an empty string when there is
		/// none; callers read that empty string as "no name" or as "required".
		/// </summary>
		static private string XmlGetAttributeValue(XmlNode xmlNode, string name)
		{
			if(xmlNode.Attributes.Count > 0)
			{
				foreach(XmlAttribute attr in xmlNode.Attributes)
				{
					if(attr.Name.Equals(name))
						return attr.InnerText;
				}
			}
			return String.Empty;
		}

		static private bool XmlNodeExists(Microsoft.Office.Interop.Word._Document nativeDoc, string nodeName)
		{
			if(nativeDoc.XMLNodes.Count == 0)
			{
                string bookmarkName = "XML_" + nodeName.Replace("-", "_");
                if (bookmarkName == "XML_date_lieu_redaction_qualification_juridique")
                    bookmarkName = "XML_date_lieu_redaction_qualification_ju";
                foreach (Microsoft.Office.Interop.Word.Bookmark bk in nativeDoc.Bookmarks)
                {
                    if (bookmarkName.Equals(bk.Name, StringComparison.InvariantCultureIgnoreCase))
                        return true;
                }
			}
			// Also reached when no bookmark matched; the empty node collection then yields false.
			return XmlNodeExists(nativeDoc.XMLNodes, nodeName, true);
		}

		static private bool XmlNodeExists(XMLNodes xmlNodes, string nodeName, bool withExceptions)
		{
			bool nodeFind = false;
			if(xmlNodes.Count > 0)
			{
				for(int j = 1; j <= xmlNodes.Count; j++)
				{
					if(xmlNodes[j].HasChildNodes)
					{
						// Once nodeFind is true, the short-circuit skips searching further
						// subtrees, and nothing later sets it back to false.
						nodeFind = nodeFind || XmlNodeExists(xmlNodes[j].ChildNodes, nodeName, true);
					}
					if(xmlNodes[j].BaseName.Equals(nodeName))
					{
						if(withExceptions && (nodeName.Equals("autres-operations-a-publier") || nodeName.Equals("certificatconformite")))
							nodeFind = true;
						else
						{
                            string nodeValue = xmlNodes[j].Text;
                            nodeValue = nodeValue.Replace(" ", string.Empty);
                            nodeValue = nodeValue.Replace(Environment.NewLine, string.Empty);
                            nodeValue = nodeValue.Trim();

                            if (!string.IsNullOrEmpty(nodeValue))
                                nodeFind = true;
						}
					}
				}
			}
			return nodeFind;
		}		
	}
}
