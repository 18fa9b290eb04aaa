/*
 * Loads three families of exemption clauses (PVI, TFCTC, TCTNRC) from resource nodes. For each
 * node, the parent's "name" attribute is split on underscores into a prefix, a clause number and
 * an optional register code. The constructor fills each family's texts and numbers at once,
 * filtered by the register code it is given. A lookup parses an act's XML and collects the ids
 * found under partienormalisee/decl-fiscale. It intersects them with a family's numbers, takes the
 * first match, then rescans that family's nodes for the text with that number and register code.
 * The node lists are shared state: lookups read them as they stand, while the number lists stay as
 * the constructor built them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common.Xml;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    /// Holds, for each family, the raw resource nodes, the kept clause texts and their clause
    /// numbers, with texts and numbers added pairwise in the same order.
    /// </summary>
    public class ClausesExoneration
    {
        // Prefixes pour les ressources
        private const string clauseExoPVIPrefixe = "ClauseExoPVI_";
        /// <summary>
        /// Each prefix is passed to WinnotRes.GetWinnotRessources to select the nodes of one
        /// family.
        /// </summary>
        private const string clauseExoTFCTCPrefixe = "ClauseExoTFCTC";
        private const string clauseExoTCTNRCPrefixe = "ClauseExoTCTNRC_";

        /// <summary>
        /// Stays null when the resource lookup returns null, and the clause lookups then return an
        /// empty string.
        /// </summary>
        private XmlNodeList _nodesExoTFCTC;
        private XmlNodeList _nodesExoTCTNRC;
        private XmlNodeList _nodesExoPVI;

        /// <summary>
        /// Texts kept for the current register, each at the same index as its number in the
        /// matching number list.
        /// </summary>
        private List<string> _clausesExoTFCTC = new List<string>();
        private List<string> _clausesExoTCTNRC = new List<string>();
        private List<string> _clausesExoPVI = new List<string>();

        /// <summary>
        /// Filled only by the constructor; a number can appear twice if two different texts share
        /// it.
        /// </summary>
        private readonly List<string> _numClausesExoPVI = new List<string>();
        private readonly List<string> _numClausesExoTFCTC = new List<string>();
        private readonly List<string> _numClausesExoTCTNRC = new List<string>();


        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="bible">Code Registre</param>
        public ClausesExoneration(string bible)
        {
            // Each call writes only its own family's fields, so their order does not matter.
            ClausesExoneration_PVI(bible);
            ClausesExoneration_TFCTC(bible);
            ClausesExoneration_TCTNRC(bible);
        }

        /// <summary>
        /// Ressources pour les clauses d'exonération TCTNRC
        /// </summary>
        private void ClausesExoneration_TCTNRC(string bible)
        {
            _nodesExoTCTNRC = WinnotRes.GetWinnotRessources(clauseExoTCTNRCPrefixe);
            if (_nodesExoTCTNRC != null)
            {
                foreach (XmlNode noeudClauseLue in _nodesExoTCTNRC)
                {
                    // Skips nodes whose parent has no name attribute and texts already kept, so
                    // the first occurrence of a duplicated text wins, even under another number.
                    if (noeudClauseLue != null && noeudClauseLue.ParentNode != null && noeudClauseLue.ParentNode.Attributes != null &&
                        noeudClauseLue.ParentNode.Attributes["name"] != null && !_clausesExoTCTNRC.Contains(noeudClauseLue.InnerText))
                    {
                        string currentClause = noeudClauseLue.ParentNode.Attributes["name"].Value;
                        // Example: "ClauseExoTCTNRC_12_ABC" gives ["ClauseExoTCTNRC", "12",
                        // "ABC"], where index 1 is the clause number and index 2 the register
                        // code.
                        string[] parts = currentClause.Split('_');

                        // With a register given, a three-part name is kept only if its code
                        // matches; with an empty register it falls to the branch below and is kept
                        // whatever its code.
                        if (parts.Length > 2 && !string.IsNullOrEmpty(bible))
                        {
                            // With bible "abc", "_12_ABC" is kept as number "12"; "_12_XYZ" and
                            // "_12_" are dropped.
                            if (!string.IsNullOrEmpty(parts[2]) && parts[2].EqualsIgnoreCase(bible))
                            {
                                _numClausesExoTCTNRC.Add(parts[1]);
                                _clausesExoTCTNRC.Add(noeudClauseLue.InnerText);
                            }
                        }
                        else if (parts.Length > 1)
                        {
                            _numClausesExoTCTNRC.Add(parts[1]);
                            _clausesExoTCTNRC.Add(noeudClauseLue.InnerText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ressources pour les clauses d'exonération TFCTC
        /// </summary>
        private void ClausesExoneration_TFCTC(string bible)
        {
            // Same filtering rules as the TCTNRC loader, applied to the TFCTC nodes.
            _nodesExoTFCTC = WinnotRes.GetWinnotRessources(clauseExoTFCTCPrefixe);
            if (_nodesExoTFCTC != null)
            {
                foreach (XmlNode noeudClauseLue in _nodesExoTFCTC)
                {
                    if (noeudClauseLue != null && noeudClauseLue.ParentNode != null && noeudClauseLue.ParentNode.Attributes != null &&
                        noeudClauseLue.ParentNode.Attributes["name"] != null && !_clausesExoTFCTC.Contains(noeudClauseLue.InnerText))
                    {
                        string currentClause = noeudClauseLue.ParentNode.Attributes["name"].Value;
                        string[] parts = currentClause.Split('_');

                        if (parts.Length > 2 && !string.IsNullOrEmpty(bible))
                        {
                            if (!string.IsNullOrEmpty(parts[2]) && parts[2].EqualsIgnoreCase(bible))
                            {
                                _numClausesExoTFCTC.Add(parts[1]);
                                _clausesExoTFCTC.Add(noeudClauseLue.InnerText);
                            }
                        }
                        else if (parts.Length > 1)
                        {
                            _numClausesExoTFCTC.Add(parts[1]);
                            _clausesExoTFCTC.Add(noeudClauseLue.InnerText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ressources pour les clauses d'exonération PVI
        /// </summary>
        private void ClausesExoneration_PVI(string bible)
        {
            // Same filtering rules as the TCTNRC loader, applied to the PVI nodes.
            _nodesExoPVI = WinnotRes.GetWinnotRessources(clauseExoPVIPrefixe);
            if (_nodesExoPVI != null)
            {
                foreach (XmlNode noeudClauseLue in _nodesExoPVI)
                {
                    if (noeudClauseLue != null && noeudClauseLue.ParentNode != null && noeudClauseLue.ParentNode.Attributes != null &&
                        noeudClauseLue.ParentNode.Attributes["name"] != null && !_clausesExoPVI.Contains(noeudClauseLue.InnerText))
                    {
                        string currentClause = noeudClauseLue.ParentNode.Attributes["name"].Value;
                        string[] parts = currentClause.Split('_');

                        if (parts.Length > 2 && !string.IsNullOrEmpty(bible))
                        {
                            if (!string.IsNullOrEmpty(parts[2]) && parts[2].EqualsIgnoreCase(bible))
                            {
                                _numClausesExoPVI.Add(parts[1]);
                                _clausesExoPVI.Add(noeudClauseLue.InnerText);
                            }
                        }
                        else if (parts.Length > 1)
                        {
                            _numClausesExoPVI.Add(parts[1]);
                            _clausesExoPVI.Add(noeudClauseLue.InnerText);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Propriété NodesExoTFCTC
        /// </summary>
        public XmlNodeList NodesExoTFCTC
        {
            get { return _nodesExoTFCTC; }
            // Replacing the list changes which nodes a later text lookup scans, but not the
            // numbers cached by the constructor.
            set { _nodesExoTFCTC = value; }
        }

        /// <summary>
        /// Propriété ClausesExoTFCTC
        /// </summary>
        public List<string> ClausesExoTFCTC
        {
            get { return _clausesExoTFCTC; }
            // Replaces only the texts; the number list keeps its constructor contents.
            set { _clausesExoTFCTC = value; }
        }


        /// <summary>
        /// Propriété NodesExoTCTNRC
        /// </summary>
        public XmlNodeList NodesExoTCTNRC
        {
            get { return _nodesExoTCTNRC; }
            set { _nodesExoTCTNRC = value; }
        }

        /// <summary>
        /// Propriété NodesExoPVI
        /// </summary>
        public XmlNodeList NodesExoPVI
        {
            get { return _nodesExoPVI; }
            set { _nodesExoPVI = value; }
        }

        /// <summary>
        /// Propriété ClausesExoTCTNRC
        /// </summary>
        public List<string> ClausesExoTCTNRC
        {
            get { return _clausesExoTCTNRC; }
            set { _clausesExoTCTNRC = value; }
        }


        /// <summary>
        /// Propriété ClausesExoPVI
        /// </summary>
        public List<string> ClausesExoPVI
        {
            get { return _clausesExoPVI; }
            set { _clausesExoPVI = value; }
        }

        /// <summary>
        /// Méthode qui récupère la clause d'exonération d'un acte à l'aide de sa description
        /// </summary>
        /// <param name="acteDesc">Description de l'acte</param>
        /// <param name="bible">Code Registre</param>
        public string GetClauseExonerationPVI(string acteDesc, string bible)
        {
            if (_nodesExoPVI == null)
                return string.Empty;

            // Yields the first PVI number also present in the act, or empty when none is.
            var clauseNumber = ClauseToFind(ShowClausesFor.PVI, acteDesc);
            if (string.IsNullOrEmpty(clauseNumber))
                return string.Empty;

            // The register is checked again here because the number alone can match nodes of
            // several registers.
            return GetTextClauseExonerationPVI(clauseNumber, bible);
        }

        /// <summary>
        /// Méthode qui récupère le texte d'une clause d'exonération PVI à l'aide de son numéro
        /// </summary>
        /// <param name="numeroClause">Numéro de la clause</param>
        public string GetTextClauseExonerationPVI(string numeroClause, string bible)
        {
            // Rescans every PVI node rather than the cached lists and returns the first node in
            // list order whose number, and register when given, match.
            foreach (XmlNode node in _nodesExoPVI)
            {
                if (node != null && node.ParentNode != null && node.ParentNode.Attributes != null &&
                    node.ParentNode.Attributes["name"] != null)
                {
                    var nodeName = node.ParentNode.Attributes["name"].Value;
                    var parts = nodeName.Split('_');

                    if (parts.Length > 2 && !string.IsNullOrEmpty(bible))
                    {
                        // Example: numeroClause "12" and bible "abc" match "_12_ABC" but not
                        // "_12_XYZ" or "_12"; with an empty bible, "_12_XYZ" matches through the
                        // branch below.
                        if (!string.IsNullOrEmpty(parts[2]) && parts[1].EqualsIgnoreCase(numeroClause) && parts[2].EqualsIgnoreCase(bible))
                            return node.InnerText;
                    }
                    else if (parts.Length > 1 && parts[1].EqualsIgnoreCase(numeroClause))
                        return node.InnerText;
                }
            }
            // Also returned when no node matches the number and register.
            return string.Empty;
        }

        /// <summary>
        /// Méthode qui récupère la clause d'exonération TCTNRC d'un acte à l'aide de sa description
        /// </summary>
        public string GetClauseExonerationTCTNRC(string acteDesc, string bible)
        {
            if (_nodesExoTCTNRC == null)
                return string.Empty;

            // Same number selection as the PVI lookup, then the same matching rules inline on the
            // TCTNRC nodes.
            var numeroClause = ClauseToFind(ShowClausesFor.TCTNRC, acteDesc);
            if (string.IsNullOrEmpty(numeroClause))
                return string.Empty;

            foreach (XmlNode node in _nodesExoTCTNRC)
            {
                if (node != null && node.ParentNode != null && node.ParentNode.Attributes != null &&
                    node.ParentNode.Attributes["name"] != null)
                {
                    var nodeName = node.ParentNode.Attributes["name"].Value;
                    var parts = nodeName.Split('_');

                    if (parts.Length > 2 && !string.IsNullOrEmpty(bible))
                    {
                        if (!string.IsNullOrEmpty(parts[2]) && parts[1].EqualsIgnoreCase(numeroClause) && parts[2].EqualsIgnoreCase(bible))
                            return node.InnerText;
                    }
                    else if (parts.Length > 1 && parts[1].EqualsIgnoreCase(numeroClause))
                        return node.InnerText;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Méthode qui récupère le numéro de la clause d'exonération 
        /// </summary>
        /// <param name="showClauseFor">Type de formulaire</param>
        /// <param name="acteDesc">Description de l'acte</param>
        private string ClauseToFind(ShowClausesFor showClauseFor, string acteDesc)
        {
            var acteElements = GetAllDeclFiscClauses(acteDesc);
            List<string> intersectClauseNumbers;

            switch (showClauseFor)
            {
                case ShowClausesFor.PVI:
                    // Intersect keeps the order of the cached numbers and removes duplicates, so
                    // resource order decides: numbers ["3","7"] with act ids ["7","3"] give "3".
                    intersectClauseNumbers = _numClausesExoPVI.Intersect(acteElements).ToList();
                    break;
                case ShowClausesFor.TFCTC:
                    intersectClauseNumbers = _numClausesExoTFCTC.Intersect(acteElements).ToList();
                    break;
                case ShowClausesFor.TCTNRC:
                    intersectClauseNumbers = _numClausesExoTCTNRC.Intersect(acteElements).ToList();
                    break;
                default:
                    // Only the three enum values handled above are accepted.
                    throw new ArgumentOutOfRangeException("showClauseFor");
            }
            // No shared number means the act has no clause of this family.
            if (intersectClauseNumbers.Count == 0)
                return string.Empty;
            return intersectClauseNumbers[0];
        }

        public List<string> GetAllDeclFiscClauses(string acteDesc)
        {
            var acteElements = new List<string>();
            // Récupération de la liste des éléments présent dans l'acte
            var actePaths = XDocument.Parse(XmlSerialization.RemoveNamespaces(acteDesc));
            if (actePaths.Root != null)
            {
                // Element looks up names without a namespace, which is why namespaces are removed
                // before parsing.
                var partieNormalisee = actePaths.Root.Element("partienormalisee");
                if (partieNormalisee != null)
                {
                    var declFiscale = partieNormalisee.Element("decl-fiscale");
                    if (declFiscale != null)
                    {
                        // Each child node is cast to XElement, so decl-fiscale is expected to hold
                        // only element children.
                        foreach (XElement element in declFiscale.Nodes())
                        {
                            var xAttribute = element.Attribute("id");
                            // Only direct children are read; their ids are kept once each, in
                            // document order, and children without an id are ignored.
                            if (xAttribute!=null && !acteElements.Contains(xAttribute.Value))
                                acteElements.Add(xAttribute.Value);
                        }
                    }
                }
            }
            // Empty when the root, partienormalisee or decl-fiscale is missing, so callers then
            // find no clause.
            return acteElements;
        }
    }
}
