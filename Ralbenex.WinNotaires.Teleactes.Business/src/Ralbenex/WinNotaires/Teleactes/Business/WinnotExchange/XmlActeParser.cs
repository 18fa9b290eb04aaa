/*
 * Converts a WordprocessingML document of a deed into the deed's own XML text, acting as a SAX
 * handler. StartElement, Characters and EndElement receive the parse events, and every piece of
 * output passes through OutputXml. Before the first element in the deed namespace, the handler
 * gathers the page margins and the Normal style to build a presentation block. After that it
 * translates paragraphs, runs, tables, form fields and bookmarks. ParseFile first asks Word for
 * per-page thresholds used to number the page attribute, then runs the SAX parse. Bookmarks named
 * RMT, AUT or MOD collect the output emitted while they are open, and the valid ones are written
 * into a processing instruction just before the closing texte-acte tag.
 */
using System;
using System.Collections;
using System.IO;
using System.Security;
using System.Text;
using System.Collections.Generic;
using ZalsaRen.Common;
using ZalsaRen.Common.Office;
using ZalsaRen.Common.Xml;
using System.Text.RegularExpressions;
using ZalsaRen.WinNotaires.Business;
using Acte = ZalsaRen.WinNotaires.Business.Acte;

namespace Ralbenex.WinNotaires.Teleactes.Business.WinnotExchange
{
    /// <summary>
    /// All parse state lives in fields, so one instance serves one document: ParseFile resets
    /// nothing, and a second call keeps appending to Xml and reuses the page data read for the
    /// first document.
    /// </summary>
    public class XmlActeParser : IXmlSaxHandler
    {
        /// <summary>
        /// Set by InitDocument even when the Word step fails, so ParseFile opens the document in
        /// Word at most once per instance.
        /// </summary>
        private bool _isDocumentInitialized;

        /// <summary>
        /// Path given to InitDocument; StartElement uses it to look up a fallback data map when the
        /// document carries none.
        /// </summary>
        private string _nameFichierWord = string.Empty;
        /// <summary>
        /// Data map taken from the XMLDATAMAP document variable or from the file-name fallback; it
        /// holds a single space once it has been looked for and not found.
        /// </summary>
        private string _xmldatamap;
        /// <summary>
        /// Maps a bookmark id to the element name rebuilt from its XML_ bookmark name, so the
        /// bookmark end with the same id can close that element.
        /// </summary>
        private readonly Hashtable _xidNames = new Hashtable();
        /// <summary>
        /// Set on the first XML_ bookmark start; it enables the reordering of closing tags in
        /// EndElement.
        /// </summary>
        private bool _useBookmarkAsXml;
        private bool _filterClients;
        /// <summary>
        /// Local names of deed elements opened and not yet closed, with the innermost on top;
        /// EndElement pops one entry for each deed element that ends.
        /// </summary>
        private readonly Stack<string> _xmlElements = new Stack<string>();
        #region présentation de l'acte
        private string _presentation = "";
        private string _marges = "";
        private uint _margeBasse = 0;
        private uint _margeHaute = 0;
        private uint _margeGauche = 0;
        private uint _margeDroite = 0;

        /// <summary>
        /// Paragraph level: "corps", or "1" when the run is bold and underlined but not italic; any
        /// value other than "corps" adds a niveau attribute.
        /// </summary>
        private string _sNiveau = "corps";
        /// <summary>
        /// Body style defaults, overwritten by the Normal style's SZ, FONT, JC and IND before
        /// extraction starts.
        /// </summary>
        private string _styleCorps_Taille = "12";
        private string _styleCorps_Police = "Times New Roman";
        private string _styleCorps_Align = "justifie";
        private string _styleCorpsRetrait = "10";
        #endregion
        /// <summary>
        /// Namespace of deed elements. Only elements with this uri are copied to the output, and
        /// StartPrefixMapping can replace it.
        /// </summary>
        private string _sNS = "http://schemas.quavodex.fr/acte-vente-simple";
        /// <summary>
        /// Set at the end of INSTRTEXT and cleared by a FLDCHAR end or a P end; Characters masks
        /// client names only while it is set.
        /// </summary>
        private bool _isInFormField;
        /// <summary>
        /// Set when the field instruction is FORMDROPDOWN. While it is set, T and CR produce no
        /// paragraph, because the chosen item is written instead.
        /// </summary>
        private bool _isInFormFieldDropDown;
        private bool _isInInstrText;
        /// <summary>
        /// Instruction text gathered by Characters while _isInInstrText is set.
        /// </summary>
        private string _instrText;
        private bool _isInFldData;
        /// <summary>
        /// Base64 field data gathered by Characters while _isInFldData is set, then decoded by
        /// GetFormDropDownChoice and GetFormFieldInfo.
        /// </summary>
        private string _fldData;

        private string _parAlignment = null;      
        /// <summary>
        /// Zero-based index of the current page; the emitted page attribute is this value plus one.
        /// </summary>
        private int _numPage;
        /// <summary>
        /// Count of ended P and TR elements, compared with _pages to advance _numPage.
        /// </summary>
        private int _numPar;
        /// <summary>
        /// When set, each P end outside a table writes an empty paragraph holding a line break.
        /// </summary>
        private bool _isInTAElement;

        /// <summary>
        /// True between the start and the end of the style whose styleId is Normal, and only before
        /// extraction starts.
        /// </summary>
        private bool _recordStyle;
        /// <summary>
        /// False until the first element in the deed namespace; it is set back to false at the end
        /// of ACTE.
        /// </summary>
        private bool _extractionStarted;

        private bool _vanish;
        private bool _bold;
        private bool _italic;
        private bool _underline;

        /// <summary>
        /// True inside a PARTIENORMALISEE element; it adds normalise="oui" to the paragraphs
        /// written there.
        /// </summary>
        private bool _parNormalise;
        /// <summary>
        /// RMT bookmarks that have started and not yet ended; OutputXml appends every output string
        /// to each of them.
        /// </summary>
        private readonly List<BookmarkExtraction> _currentBookmarks = new List<BookmarkExtraction>();
        private readonly List<BookmarkExtraction> _bookmarks = new List<BookmarkExtraction>();
        /// <summary>
        /// True between a TBL start and its end. During that time output is mirrored into
        /// _tableDef, and close tags are tracked in _tableEndDef.
        /// </summary>
        private bool _isIntable;
        /// <summary>
        /// Last escaped character data; each T start clears it.
        /// </summary>
        private string _value = "";
        /// <summary>
        /// Local name of the last started or ended element; Characters writes output only when this
        /// is T.
        /// </summary>
        private string _element = "";
        private readonly StringBuilder _xml = new StringBuilder();
        /// <summary>
        /// Output emitted since the current TBL start, copied into an extracted bookmark that
        /// starts inside the table.
        /// </summary>
        private readonly StringBuilder _tableDef = new StringBuilder();
        /// <summary>
        /// Close tags of the elements started inside the table and not yet ended, kept in opening
        /// order, for instance "&lt;/w:tbl&gt;&lt;/w:tr&gt;&lt;/w:tc&gt;". They are used to close
        /// the fragment of an extracted bookmark.
        /// </summary>
        private string _tableEndDef = "";

        /// <summary>
        /// Backslash-separated path of the qualified names of the open elements.
        /// </summary>
        private string _sXPATH = "";

        /// <summary>
        /// Per-page thresholds read from Word. When InitDocument fails this stays empty, so
        /// _numPage never advances and every paragraph gets page="1".
        /// </summary>
        private List<int> _pages = new List<int>();

        /// <summary>
        /// Bookmarks whose output is captured for the processing instruction and for BkmExtracted.
        /// </summary>
        private readonly List<BookmarkExtraction> _bkmExtracted = new List<BookmarkExtraction>();
        /// <summary>
        /// Ids of extracted bookmarks that are still open, each wrapped as ";id;"; for example,
        /// ";7;;9;" means bookmarks 7 and 9 are open.
        /// </summary>
        private string _bkmExtracting = "";

        public XmlActeParser()
        {
           
        }

        /// <summary>
        /// Overrides the deed namespace before parsing; StartPrefixMapping can still replace it
        /// during the parse.
        /// </summary>
        public XmlActeParser(string xmlnamespace)
        {
            _sNS = xmlnamespace;
        }
        public string NameSpace
        {
            get { return _sNS; }
            set { _sNS = value; }
        }

        public string Xml
        {
            get { return _xml.ToString(); }
        }

        public string XmlDataMap
        {
            get { return _xmldatamap; }
        }

        public bool FiltrerClients
        {
            get { return _filterClients; }
            set { _filterClients = value; }
        }

        /// <summary>
        /// Margins in points, set from PGMAR when parsing reaches it or set by the caller.
        /// </summary>
        public uint MargeBasse
        {
            get { return _margeBasse; }
            set { _margeBasse = value; }
        }
        public uint MargeHaute
        {
            get { return _margeHaute; }
            set { _margeHaute = value; }
        }

        public uint MargeGauche
        {
            get { return _margeGauche; }
            set { _margeGauche = value; }
        }

        public uint MargeDroite
        {
            get { return _margeDroite; }
            set { _margeDroite = value; }
        }
        
        /// <summary>
        /// Opens the document in a minimized Word instance, reads the page thresholds into _pages,
        /// then closes the document and quits Word, all between the lock and unlock calls on the
        /// path. Every exception from the Word step is swallowed, so a document Word cannot open is
        /// still parsed, with _pages left as it was.
        /// </summary>
        private XmlActeParser InitDocument(string docPath)
        {
            _nameFichierWord = docPath;
            //Chargement depuis Word
            WordDocument.MSWAppBarLockInitialisation(docPath);

            try
            {
                WordApplication aWord = WordApplication.GetApplication();
                if (aWord != null)
                {
                    aWord.Minimize();
                    WordDocument aDocument = aWord.OpenDocument(docPath, false);

                    if (aDocument != null)
                    {
                        try
                        {
                            // A failure while reading the pages is swallowed here, so the document
                            // is still closed afterwards.
                            _pages = aDocument.GetPagesParagraphsCount();
                        }
                        catch
                        {
                        }

                        //Fermeture du document Word
                        aDocument.Close();
                    }
                    aWord.Quit();                  
                }
            }
            catch
            {
            }

            // Placed after the try block, so the unlock runs whether or not the Word step
            // succeeded.
            WordDocument.MSWAppBarUnlockInitialisation(docPath);

            _isDocumentInitialized = true;

            return this;
        }

        /// <summary>
        /// Returns the selected item of the decoded list. When the index falls outside the list, it
        /// returns an empty string; for instance, an index of 3 with two items gives "".
        /// </summary>
        internal static string GetFormDropDownChoice(string base64string)
        {
            int iSelected = 0;

            List<string> items = GetFormDropDownChoices(base64string, ref iSelected);

            if (iSelected >= 0 && iSelected < items.Count)
                return items[iSelected];

            return "";
           
        }

        /// <summary>
        /// Reads 16-bit little-endian values from offset 4 until one equals 65535. It then reads an
        /// item count from just after that value. Starting 4 bytes past that point, it reads count
        /// items, each stored as a 16-bit length followed by that many 16-bit character codes.
        /// iSelected comes from byte 4: a byte of 14 gives (14 - 2) / 4 = 3. An input of 6 bytes or
        /// fewer gives an empty list and leaves iSelected unchanged.
        /// </summary>
        internal static List<string> GetFormDropDownChoices(string base64string, ref int iSelected)
        {
            byte[] bytes = Convert.FromBase64String(base64string);

            List<string> items = new List<string>();

            if (bytes.Length > 6)
            {
                iSelected = (bytes[4] - 2) / 4;
                int endPos = -1;
                for (int i = 4; i < bytes.Length; i += 2)
                {
                    // The low byte comes first: bytes 0x34 then 0x12 give 0x1234.
                    int val = (bytes[i] + (bytes[i + 1] << 8));

                    if (val == 65535) // fin du tableau des choix
                    {
                        endPos = i + 2;
                        break;
                    }
                }
                if (endPos > 0)
                {
                    int nItems = bytes[endPos] + (bytes[endPos + 1] << 8);

                    // A selection above the item count falls back to the first item. An index
                    // equal to the count is kept here and rejected later by GetFormDropDownChoice.
                    if (iSelected > nItems) // bidout contre question fantome
                        iSelected = 0;
                    // deb du tableau des choix
                    endPos += 4;

                    for (int k = 0; k < nItems; k++)
                    {
                        int nLength = bytes[endPos] + (bytes[endPos + 1] << 8);
                        endPos += 2;

                        string str = "";

                        for (int i = 0; i < nLength; i++)
                        {
                            int val = (bytes[endPos] + (bytes[endPos + 1] << 8));
                            // Each 16-bit code becomes one char, so the item text is rebuilt from
                            // UTF-16 code units one at a time.
                            str += ((Char)val).ToString();

                            endPos += 2;
                        }

                        items.Add(str);
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// Reads a 16-bit little-endian value, returning 0 when pos is at or past the end.
        /// </summary>
        private static int GetInt(byte[] bytes, int pos)
        {
            if ((pos >= bytes.Length))
                return 0;

            return (bytes[pos] + (bytes[pos + 1] << 8));
        }

        private static Char GetChar(byte[] bytes, int pos)
        {
            if ((pos >= bytes.Length))
                return '\0';

            return ((Char)(bytes[pos] + (bytes[pos + 1] << 8)));
        }

        /// <summary>
        /// Reads the 16-bit count at startpos, then up to that many characters starting two bytes
        /// later, and stops early at a zero character. With a count of 3 at startpos 14, it reads
        /// the characters at 16, 18 and 20.
        /// </summary>
        private static string ExtractText(byte[] bytes, int startpos)
        {
            string str = string.Empty;

            int nChars = GetInt(bytes, startpos);
            for (int j = startpos + 2; j <= startpos + 2 * nChars; j += 2)
            {
                char c = GetChar(bytes, j);
                if (c == '\0')
                    return str;

                str += c;
            }
            return str;

        }

        /// <summary>
        /// Decodes up to four strings in sequence. Each string takes its 2-byte length, 2 bytes per
        /// character and 2 more bytes, so the next one starts at startpos + 2 * length + 4; a
        /// length of 3 at offset 14 puts the next string at 24. When byte 5 equals 131, reading
        /// starts at 16 and DefaultValue is not read. Fields that are not reached stay empty
        /// strings.
        /// </summary>
        internal static FormFieldInfo GetFormFieldInfo(string base64string)
        {
            FormFieldInfo info = new FormFieldInfo();
            byte[] bytes = Convert.FromBase64String(base64string);


            if (bytes.Length > 6)
            {
                int flags = bytes[5];

                int startpos = 14;

                if (flags == 131)
                    startpos = 16;

                int length;
                // default value
                if (!(flags == 131))
                {
                    length = GetInt(bytes, startpos);
                    info.DefaultValue = ExtractText(bytes, startpos);

                    startpos = startpos + 2 * length + 4;
                }
                length = GetInt(bytes, startpos);
                info.Format = ExtractText(bytes, startpos);

                startpos = startpos + 2 * length + 4;
                
                length = GetInt(bytes, startpos);
                info.StatusText = ExtractText(bytes, startpos);

                startpos = startpos + 2 * length + 4;

                length = GetInt(bytes, startpos);
                info.HelpText = ExtractText(bytes, startpos);
            }

            return info;
        }

        /// <summary>
        /// Appends to the main buffer, mirrors into _tableDef inside a table, appends to each open
        /// RMT bookmark, and appends to each extracted bookmark listed in _bkmExtracting.
        /// </summary>
        private void OutputXml(string xmldata)
        {
            _xml.Append(xmldata);
            if (_isIntable)
                _tableDef.Append(xmldata);

            // Ajout des données du texte dans les Bookmarks
            foreach (BookmarkExtraction bp in _currentBookmarks)
                bp.Texte += xmldata;
            // Ajout des données du texte dans les Bookmarks extraits d'un bookmark
            char[] sep = new char[] { ';' };
            // Splitting ";7;;9;" on ';' gives "", "7", "", "9", "". The loop starts at index 1 and
            // skips the empty parts, so bookmarks 7 and 9 receive the text.
            string[] bookmarks = _bkmExtracting.Split(sep);
            if (bookmarks.Length > 1)
            {
                for (int i = 1; i < bookmarks.Length; i++)
                {
                    if (!(string.IsNullOrEmpty(bookmarks[i])))
                    {
                        int iB = -1;
                        // The search stops at the first match, so only the first extracted
                        // bookmark with a given id receives the text.
                        for (int j = 0; j < _bkmExtracted.Count && iB<0 ; j++)
                        {
                            if(_bkmExtracted[j].BookMarkID == bookmarks[i])
                                iB = j;
                        }
                        if(iB >= 0)
                            _bkmExtracted[iB].Texte += xmldata;
                    }
                }
            }
        }

        /// <summary>
        /// Integer division by 20 truncates: 1440 gives 72 and 25 gives 1.
        /// </summary>
        private static int TwipsToPoint(int nTwips)
        {
            return nTwips / 20;
        }

        // Cas particuliers partie-normalisee, deuxieme-partie & qualification-juridique
        private static string GetRealNotName(string nodename)
        {
            // The comparison uses the lowercase name, so "PartieNormalisee" also maps to
            // "partie-normalisee"; any other name is returned with its original case.
            string name = nodename.ToLower();

            if (name == "partienormalisee")
                return "partie-normalisee";
            else if (name == "deuxiemepartie")
                return "deuxieme-partie";
            else if (name == "date-lieu-redaction-qualification-ju")
                return "date-lieu-redaction-qualification-juridique";

            return nodename;
        }

        /// <summary>
        /// Builds a processing instruction holding a variables element with one var for each
        /// extracted bookmark that passes IsValid. Attribute values are escaped, but Texte is
        /// inserted as it stands, because it is already output markup.
        /// </summary>
        private string AddWinnotPI()
        {
            string processInstruct = "<?Winnot <wn:variables xmlns:wn=\"http://winnot.quavodex.fr\">";
            // Exemple : <wn:var t="01" f="CLICODE" i1="2102" >0000000013</wn:var>
            foreach (BookmarkExtraction bp in _bkmExtracted)
            {
                if (bp.IsValid())
                    processInstruct += "<wn:var t=\"" + SecurityElement.Escape(bp.CodeTable) + "\" f=\"" + SecurityElement.Escape(bp.FieldName)
                        + "\" i1=\"" + SecurityElement.Escape(bp.Index1) + "\" i2=\"" 
                        + SecurityElement.Escape(bp.Index2) + "\" i3=\"" + SecurityElement.Escape(bp.Index3) + "\">" + bp.Texte + "</wn:var>";
            }
            processInstruct += "</wn:variables> ?>";
            return processInstruct;
        }

        /// <summary>
        /// Returns the value of the first attribute whose name matches exactly, case included, or
        /// defaultvalue when none matches.
        /// </summary>
        private string getValueFromName(string name, List<KeyValuePair<string, string>> atts
                                      , string defaultvalue)
        {
            foreach (KeyValuePair<string, string> kvp in atts)
            {
                if (kvp.Key == name)
                {
                    return kvp.Value;
                }
            }

            return defaultvalue;

        }

        /// <summary>
        /// A missing attribute gives defaultvalue. A present but unparsable value gives 0, because
        /// TryParse sets its output to 0 on failure, so w="abc" yields 0 rather than the default.
        /// </summary>
        private int getIntValueFromName(string name, List<KeyValuePair<string, string>> atts, int defaultvalue)
        {
            string val = getValueFromName(name, atts, null);

            if (val == null)
                return defaultvalue;
            int ival;
            int.TryParse(val, out ival);

            return ival;
        }

        /// <summary>
        /// Replaces the escaped forms of carriage return, line feed, tab, space and underscore with
        /// the characters themselves, ignoring case, so "a_X0020_b" becomes "a b".
        /// </summary>
        internal static string NormalizeStringOffice2007SP2(string toNormalize)
        {
            String normalized = toNormalize;
            normalized = Regex.Replace(normalized, "_x000d_", "\r", RegexOptions.IgnoreCase);
            normalized = Regex.Replace(normalized, "_x000a_", "\n", RegexOptions.IgnoreCase);
            normalized = Regex.Replace(normalized, "_x0009_", "\t", RegexOptions.IgnoreCase);
            normalized = Regex.Replace(normalized, "_x0020_", " ", RegexOptions.IgnoreCase);
            normalized = Regex.Replace(normalized, "_x005f_", "_", RegexOptions.IgnoreCase);
            return normalized;
        }

        /// <summary>
        /// Works in two phases. Until extraction starts, it only gathers margins and Normal style
        /// values, and the first element in the deed namespace starts extraction. Afterwards it
        /// writes opening markup for deed elements, paragraphs, tables and cells, and it tracks run
        /// formatting, form fields and bookmarks. Before either phase, XML_ bookmark annotations
        /// are turned into deed elements, and the matching bookmark end is handled as an element
        /// end.
        /// </summary>
        public void StartElement(string uri, string localName, string qName
                               , List<KeyValuePair<string, string>> atts)
        {
            _element = localName;

            // Appended with a backslash separator; EndElement strips it off again.
            _sXPATH += @"\" + qName;

            string nodeName = localName.ToUpper();

            if (nodeName == "DOCVAR")
            {
                string xmlDataMapName = getValueFromName("name", atts, "");

                if (xmlDataMapName.EqualsIgnoreCase("XMLDATAMAP"))
                {
                    _xmldatamap = getValueFromName("val", atts, "");
                    _xmldatamap = NormalizeStringOffice2007SP2(_xmldatamap);
                }
            }

            // Runs on every element while the data map is empty. The single space set below keeps
            // later elements from repeating the fallback lookup, unless that lookup itself returns
            // an empty value.
            if (string.IsNullOrEmpty(_xmldatamap))
            {
                //corrige problème Word 2016
                //Ne pas envoyer l'exception mais considérer qu'il n'y a pas de DataMap, pour éviter un plantage à la transformation Word -> Xml
                _xmldatamap = " ";   
                try
                {
                    if (!string.IsNullOrEmpty(_nameFichierWord))
                    {
                        string preffix = string.Empty;
                        string suffix = string.Empty;

                        // The document name yields a number plus a prefix and a suffix. Prefix "A"
                        // looks the number up as an Acte, any other prefix as a DocaAct, and the
                        // suffix together with the record's dossier number selects the fallback
                        // data map.
                        decimal numeroActeOrChap = WinnotDocumentHelper.GetNumeroFromDocumentName(_nameFichierWord, ref preffix, ref suffix);

                        if (numeroActeOrChap > 0)
                        {
                            if (preffix == "A")
                            {
                                Acte acte = Acte.GetActe(numeroActeOrChap);

                                if (acte != null && !String.IsNullOrEmpty(suffix))
                                {

                                    _xmldatamap = WinnotDocumentHelper.GetDataMapSecoursFromNameOfFile(suffix, acte.Dosnum, acte.Num);
                                    _xmldatamap = NormalizeStringOffice2007SP2(_xmldatamap);
                                }

                                acte = null;
                            }
                            else
                            {
                                DocaAct chap = DocaAct.GetDocaAct(numeroActeOrChap);

                                if (chap != null && !String.IsNullOrEmpty(suffix))
                                {

                                    _xmldatamap = WinnotDocumentHelper.GetDataMapSecoursFromNameOfFile(suffix, chap.DosNum, 0);
                                    _xmldatamap = NormalizeStringOffice2007SP2(_xmldatamap);
                                }

                                chap = null;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // ne pas renvoyer l'exception même si mauvaise référence
                    //L'exception aura le même comportement dans le code appelant, mais le code appelant n'aura pas le nom de fichier à utiliser pour regénérer les fichiers print
                    // et ceux dans les temp folders.
                }
            }

            if (nodeName == "ANNOTATION")
            {
                string bmid = getValueFromName("id", atts, "");
                string bmType = getValueFromName("type", atts, "");
                string bmName = getValueFromName("name", atts, "");

                // A bookmark end whose id was recorded from an XML_ start becomes the end of that
                // element. The rest of this method is then skipped, including the close-tag
                // tracking for tables.
                if (bmType == "Word.Bookmark.End")
                {
                    var realName = (String) _xidNames[bmid];

                    if (!string.IsNullOrEmpty(realName))
                    {
                        localName = realName;
                        nodeName = localName.ToUpper();

                        // cas particulier quand le xml est récupéré à partir de bookmarks.
                        // reconstitution element sans attribut.
                        uri = _sNS;
                        qName = "ns0:" + realName;
                        EndElement(uri, localName, qName);
                        return;
                    }  
                }
                else if (bmType=="Word.Bookmark.Start" && bmName.StartsWith("XML_"))
                {
                    _useBookmarkAsXml = true;
                    // The name "XML_date_lieu" gives "date-lieu", and every "µ" is removed.
                    localName = bmName.Substring(4).Replace("_","-").Replace("µ","");
                    nodeName = localName.ToUpper();

                    // cas particulier quand le xml est récupéré à partir de bookmarks.
                    // reconstitution element sans attribut.
                    uri = _sNS;
                    qName = "ns0:" + localName;

                    // Recorded so that the bookmark end with the same id can close this element.
                    _xidNames[bmid] = localName;
                    
                }
            }

            // Until this point elements only feed the presentation block, so the page margins and
            // the Normal style must appear before the first deed element, or the defaults remain.
            if (!_extractionStarted)
            {
                if (uri == _sNS)
                {
                    _extractionStarted = true;
                    if (nodeName == "ACTE")
                    {
                        OutputXml("<texte-acte>");

                        // A missing or zero first-line indent falls back to 10.
                        if (string.IsNullOrEmpty(_styleCorpsRetrait) || _styleCorpsRetrait.EqualsIgnoreCase("0"))
                            _styleCorpsRetrait = "10";
                        // _marges stays empty when no PGMAR was seen before this element.
                        _presentation = "<presentation>" + _marges + "<style niveau=\"corps\" police=\"" + _styleCorps_Police + "\"" +
                                        " taille=\"" + _styleCorps_Taille + "\" retrait-1ligne=\"" + _styleCorpsRetrait + "\"" +
                                        " alignement=\"" + _styleCorps_Align + "\"/></presentation>";
                        OutputXml(_presentation);
                    }
                    else
                    {
                        OutputXml("<" + GetRealNotName(localName) + ">");
                        _xmlElements.Push(localName);
                    }
                }

                if (nodeName == "PGMAR")
                {
                    // Attribute values are in twips, and the defaults apply only when an attribute
                    // is missing; for example, top="1440" gives 72 points.
                    int margeHaute = TwipsToPoint(getIntValueFromName("top", atts, 25));
                    int margeDroite = TwipsToPoint(getIntValueFromName("right", atts, 15));
                    int margeBasse = TwipsToPoint(getIntValueFromName("bottom", atts, 45));
                    int margeGauche = TwipsToPoint(getIntValueFromName("left", atts, 55));

                    _margeBasse = (uint)margeBasse;
                    _margeDroite = (uint)margeDroite;
                    _margeGauche = (uint)margeGauche;
                    _margeHaute = (uint)margeHaute;

                    _marges = "<marge haut=\"" + margeHaute + "\" bas=\"" + margeBasse + "\"" + 
                              " gauche=\"" + margeGauche + "\" droite=\"" + margeDroite + "\" />";
                }


                if (nodeName == "STYLE")
                    if (getValueFromName("styleId", atts, "") == "Normal")
                        _recordStyle = true;

                if (_recordStyle && nodeName == "IND")
                {
                    // A first-line value of 240 gives 12 points; any result above 100 points
                    // resets to 10.
                    int iRetrait = getIntValueFromName("first-line", atts, 10);
                    iRetrait = TwipsToPoint(iRetrait);
                    if (iRetrait > 100)
                        iRetrait = 10;
                    _styleCorpsRetrait = iRetrait.ToString();
                }

                if (_recordStyle && nodeName == "JC")
                {
                    string albk = getValueFromName("val", atts, "");

                    if (albk == "both")
                        _styleCorps_Align = "justifie";
                    if (albk == "right")
                        _styleCorps_Align = "droite";
                    if (albk == "left")
                        _styleCorps_Align = "gauche";
                    if (albk == "center")
                        _styleCorps_Align = "centre";
                }

                if (_recordStyle && nodeName == "FONT")
                {
                    string font = getValueFromName("val", atts, "");

                    if (!string.IsNullOrEmpty(font))
                        _styleCorps_Police = font.Trim();
                }

                if (_recordStyle && nodeName == "SZ")
                {
                    // SZ counts half-points: val="24" gives 12. A missing value gives 0, and any
                    // result above 100 gives 12.
                    int iTaille = getIntValueFromName("val", atts, 0);
                    
                    iTaille = iTaille / 2;
                    if (iTaille > 100)
                        iTaille = 12;
                    _styleCorps_Taille = iTaille.ToString();
                }
            }
            else
            {
                // Same opening as in the first phase, but it also sets _isInTAElement for elements
                // other than the three listed names.
                if (uri == _sNS)
                {
                    _extractionStarted = true;
                    if (nodeName == "ACTE")
                    {
                        
                        OutputXml("<texte-acte>");

                        if (string.IsNullOrEmpty(_styleCorpsRetrait) || _styleCorpsRetrait.EqualsIgnoreCase("0"))
                            _styleCorpsRetrait = "10";

                        _presentation = "<presentation>" + _marges + "<style niveau=\"corps\" police=\"" + _styleCorps_Police + "\"" +
                                        " taille=\"" + _styleCorps_Taille + "\" retrait-1ligne=\"" + _styleCorpsRetrait + "\"" +
                                        " alignement=\"" + _styleCorps_Align + "\"/></presentation>";
                        OutputXml(_presentation);
                    }
                    else
                    {
                        OutputXml("<" + GetRealNotName(localName) + ">");
                        //Garder le track des elements car en mode bookmarks, le bookmark inclut aussi
                        //le texte avant/apres.
                        _xmlElements.Push(localName);

                        // The rename only affects the comparison below; the tag was already
                        // written.
                        if (localName == "date-lieu-redaction-qualification-ju")
                            localName = "date-lieu-redaction-qualification-juridique";

                        if (localName != "partienormalisee" && localName != "presentation" && localName != "texteacte")
                            _isInTAElement = true;
                    }
                }

                if (nodeName == "INSTRTEXT")
                {
                    _instrText = string.Empty;
                    _isInInstrText = true;
                }

                if (nodeName == "FLDDATA")
                {
                    _fldData = string.Empty;
                    _isInFldData = true;
                }

                // A field-character end closes the current form field, including a drop-down.
                if (nodeName == "FLDCHAR")
                {
                    string fldCharType = getValueFromName("fldCharType", atts, "");

                    if (fldCharType == "end")
                    {
                        _isInFormField = false;
                        _isInFormFieldDropDown = false;
                    }
                }

                // A CR opens a paragraph containing a line break, which is closed at the CR end.
                // Collapsing double spaces removes the gap left after the page attribute when no
                // formatting attribute follows.
                if ((nodeName == "CR") && !_isInFormFieldDropDown)
                {
                    string sPage = "<par" + ((_sNiveau != "corps") ? " niveau=\"" + _sNiveau + "\"" : "")
                                          + " page=\"" + (_numPage + 1) + "\" "
                                          + ((_parNormalise) ? " normalise=\"oui\"" : "")
                                          + (_bold ? " graisse=\"gras\"" : "")
                                          + (_italic ? " italique=\"oui\"" : "")
                                          + (_underline ? " souligne=\"oui\"" : "")
                                           + "><br/>";
                    //(75134) pour éviter que <par .. ><br/> soit génèré alors que le <par .. > est déjà créé précédement
                    sPage = sPage.Replace("  ", " ");
                    OutputXml(sPage);
                }

                if (nodeName == "JC")
                {
                    // Maps the alignment values; an unknown value gives null, and an alignment
                    // equal to the body style's is also reset to null.
                    switch (getValueFromName("val", atts, ""))
                    {
                        case "both":
                            _parAlignment = "justifie";
                            break;
                        case "right":
                            _parAlignment = "droite";
                            break;
                        case "left":
                            _parAlignment = "gauche";
                            break;
                        case "center":
                            _parAlignment = "centre";
                            break;
                        default:
                            _parAlignment = null;
                            break;
                    }
                    // Ticket 12034 - Alignement entre Winnot et Winword differents
                    if (_parAlignment == _styleCorps_Align)
                        _parAlignment = null;
                }

                // Each visible text element outside a drop-down becomes its own paragraph: it is
                // opened here, filled by Characters and closed at the T end.
                if ((nodeName == "T") && !_isInFormFieldDropDown && !_vanish)
                {
                    // The page advances by at most one per text element, once the paragraph count
                    // passes the current page's threshold. With _pages [30, 25], the first T after
                    // the 31st paragraph end is written on page 2.
                    if ((_numPage < _pages.Count) && (_numPar > _pages[_numPage]))
                        _numPage += 1;

                    _sNiveau = "corps";
                    if ((_bold) && (_underline) && (!_italic))
                        _sNiveau = "1";

                    string sPage = "<par" + ((_sNiveau != "corps") ? " niveau=\"" + _sNiveau + "\"" : "")
                                          + " page=\"" + (_numPage + 1) + "\" "
                                          + ((_parNormalise) ? " normalise=\"oui\"" : "")
                                          + (_bold ? " graisse=\"gras\"" : "")
                                          + (_italic ? " italique=\"oui\"" : "")
                                          + (_underline ? " souligne=\"oui\"" : "")
                                          + ">";
                    //(75134) pour éviter que <par .. >text</par><par ..> soit généré
                    sPage = sPage.Replace("  ", " ");
                    OutputXml(sPage);
                    _value = "";//important pour corriger le bug 64877
                }
                if (nodeName == "R")
                {
                    _vanish = false;
                    _bold = false;
                    _italic = false;
                    _underline = false;
                }

                if (nodeName == "VANISH")
                    _vanish = true;

                if (nodeName == "B")
                    _bold = true;

                if (nodeName == "U")
                    _underline = true;

                if (nodeName == "I")
                    _italic = true;

                // Opens a paragraph and the table. _isIntable is set before the tracking at the
                // end of this method, so the table's own close tag is the first one recorded.
                if (nodeName == "TBL")
                {
                    string sPage = "<par" + ((_sNiveau != "corps") ? " niveau=\"" + _sNiveau + "\"" : "")
                                          + " page=\"" + (_numPage + 1) + "\" "
                                          + ((_parNormalise) ? " normalise=\"oui\"" : "")
                                          + (_bold ? " graisse=\"gras\"" : "")
                                          + (_italic ? " italique=\"oui\"" : "")
                                          + (_underline ? " souligne=\"oui\"" : "")
                                          + ">";
                    _isIntable = true;
                    _tableDef.Length = 0;
                    _tableEndDef = "";
                    OutputXml(sPage + "<table>");
                }
                if (nodeName == "GRIDCOL")
                {
                    // A missing width gives 100 twips, which is 5 points; w="2000" gives 100.
                    int iWidth = getIntValueFromName("w", atts, -1);

                    if (iWidth < 0)
                        iWidth = 100;
                    iWidth = TwipsToPoint(iWidth);
                    OutputXml("<table-column column-width=\"" + iWidth + "\"/>");
                }
                if (nodeName == "TR")
                {
                    OutputXml("<table-row>");
                }
                if (nodeName == "TC")
                {
                    // The cell tag is left open without '>'. GRIDSPAN and TCW add attributes to
                    // it, and the TCPR end closes it, so those elements must come before the end
                    // of the cell properties.
                    OutputXml("<table-cell");
                }

                if (nodeName == "GRIDSPAN")
                {
                    // nb de colonnes à fusionner
                    int iSpan = getIntValueFromName("val", atts, -1);
                    // Ticket 12120 Remplacement de grid-columns-spanned=" par number-columns-spanned
                    // Nouvelle version così prise en compte de Word 2007 SP2 et Office 2007 SP1
                    // http://support.microsoft.com/kb/956954/fr
                    if (iSpan > 0)
                        OutputXml(" number-columns-spanned=\"" + iSpan + "\"");
                }

                if (nodeName == "TCW")
                {
                    // A missing or non-positive width gives 50 twips, which truncates to 2 points.
                    int iColWidth = getIntValueFromName("w", atts, -1);

                    if (iColWidth <= 0)
                        iColWidth = 50;
                    iColWidth = TwipsToPoint(iColWidth);
                    OutputXml(" width=\"" + iColWidth + "\"");

                }
                if (nodeName == "PARTIENORMALISEE")
                {
                    _parNormalise = true;
                }

                if (nodeName == "ANNOTATION")
                {
                    string bmType = getValueFromName("type", atts, "");

                    if (bmType == "Word.Bookmark.Start")
                    {
                        string bmName = getValueFromName("name", atts, "");
                        string bmid = getValueFromName("id", atts, "");

                        string bmType1 = bmName;
                        if (bmType1.Length >= 3)
                            bmType1 = bmType1.Substring(0, 3);

                        if (bmType1 == "RMT" || bmType1 == "AUT" || bmType1 == "MOD")
                        {
                            const char separateur = 'ç';
                            // The name is split on 'ç': "RMT01çCLICODEç2102" gives codeTable
                            // "RMT01", fieldName "CLICODE" and index1 "2102", and any missing
                            // parts stay empty.
                            string[] codeChamp = bmName.Split(separateur);

                            string codeTable = codeChamp.Length > 0 ? codeChamp[0] : "";
                            string fieldName = codeChamp.Length > 1 ? codeChamp[1] : "";
                            string index1 = codeChamp.Length > 2 ? codeChamp[2] : "";
                            string index2 = codeChamp.Length > 3 ? codeChamp[3] : "";
                            string index3 = codeChamp.Length > 4 ? codeChamp[4] : "";
                            string role = codeChamp.Length > 5 ? codeChamp[5] : "";

                            // Only RMT bookmarks collect text through _currentBookmarks.
                            if (bmType1 == "RMT")
                            {
                                BookmarkExtraction objBookMark = new BookmarkExtraction
                                                                     {
                                                                         BookMarkID = bmid, 
                                                                         CodeTable = codeTable, 
                                                                         FieldName = fieldName,
                                                                         Index1 = index1, 
                                                                         Index2 = index2, 
                                                                         Index3 = index3, 
                                                                         Role = role
                                                                     };
                                _bookmarks.Add(objBookMark);
                                _currentBookmarks.Add(objBookMark);
                            }

                            // Every matching bookmark is extracted, except one whose field is
                            // MOD_NUM and whose index1 is not one of the three listed values.
                            if ((fieldName != "MOD_NUM"
                                || index1 == "4970" || index1 == "0691") || index1 == "2996")
                            {
                                BookmarkExtraction objBookMark = new BookmarkExtraction
                                {
                                    BookMarkID = bmid,
                                    CodeTable = codeTable,
                                    FieldName = fieldName,
                                    Index1 = index1,
                                    Index2 = index2,
                                    Index3 = index3,
                                    Role = role
                                };
                                // Cas particulier pour les bookmarks en table                                
                                if (_isIntable)
                                    objBookMark.Texte = _tableDef.ToString();
                                // Inside a table, Texte was seeded with the table output emitted
                                // so far, so the fragment begins with the opening table markup.
                                // The id is then listed as open so that OutputXml feeds it.
                                _bkmExtracted.Add(objBookMark);
                                _bkmExtracting += ";" + bmid + ";";
                            }
                        }
                    }

                    if (bmType == "Word.Bookmark.End")
                    {
                        string bmid = getValueFromName("id", atts, "");
                        // Only the first ";id;" occurrence is removed.
                        int i = _bkmExtracting.IndexOf(";" + bmid + ";");
                        if (i >= 0)
                            _bkmExtracting = _bkmExtracting.Remove(i, (";" + bmid + ";").Length);

                        // Only the first open RMT bookmark with this id is dropped, and breaking
                        // right after Remove stops the enumeration of the list just changed.
                        foreach (BookmarkExtraction bp in _currentBookmarks)
                        {
                            if (bp.BookMarkID == bmid)
                            {
                                _currentBookmarks.Remove(bp);
                                break;
                            }
                        }

                        // A bookmark that ends inside a table receives the recorded close tags,
                        // translated to output tags, so its fragment closes the table markup it
                        // opened with.
                        if (_isIntable)
                        {
                            int iB = -1;
                            for (int j = 0; j < _bkmExtracted.Count && iB < 0; j++)
                            {
                                if (_bkmExtracted[j].BookMarkID == bmid)
                                    iB = j;
                            }
                            if (iB >= 0)
                            {
                                // Le recordset Livres d'une Table donne le résultat suivant :
                                // <+> text <+>      au lieu de       <+> text </+>
                                // exemple : <b3+>CAT EMP1-P<b3+>    --> <b3+>CAT EMP1-P<b4+>
                                // Solution : remplacement du fermeture tag
                                // Modif pour la transformation Xml --> Texte
                                string strDef = _tableEndDef;
                                // Each replacement turns a recorded close tag into its output
                                // form; for example, "</w:tc>" becomes "</table-cell>" and
                                // "</w:t>" becomes "</par>".
                                strDef = strings.StrTran(strDef, "</w:t>", "</par>");
                                strDef = strings.StrTran(strDef, "</w:p>", "</par>");
                                strDef = strings.StrTran(strDef, "</w:tbl>", "</table-body></table></par>");
                                strDef = strings.StrTran(strDef, "</w:tr>", "</table-row>");
                                strDef = strings.StrTran(strDef, "</w:tc>", "</table-cell>");
                                strDef = strings.StrTran(strDef, "</w:tblgrid>", "</table-body>");
                                _bkmExtracted[iB].Texte += strDef;
                            }
                        }
                    }
                }
            }
            // Every start element inside a table records its close tag here, and EndElement
            // removes that tag again when the element ends.
            if (_isIntable)
                _tableEndDef = _tableEndDef + "</" + qName.Trim() + ">";
        }

        /// <summary>
        /// Mirrors StartElement. It trims the path and the table close-tag list, then, while
        /// extraction runs, writes closing markup, emits drop-down choices, counts paragraphs and
        /// finishes the deed at the ACTE end. Before extraction, it only ends Normal style
        /// recording.
        /// </summary>
        public void EndElement(string uri, string localName, string qName)
        {
            string nodeName = localName.ToUpper();

            _element = localName;
            // Removes the trailing backslash and qName from the path.
            if (_sXPATH.EndsWith(qName))
                _sXPATH = _sXPATH.Substring(0, _sXPATH.Length - (qName.Length + 1));
            if (_isIntable && _tableEndDef.EndsWith("</" + qName + ">", StringComparison.Ordinal))
            {
                int longueurNom = ("</" + qName + ">").Length;
                // Only an end tag that matches the last recorded start tag is removed; any other
                // qName leaves the recorded tags as they are.
                _tableEndDef = _tableEndDef.Substring(0, _tableEndDef.Length - longueurNom);
            }

            if (_extractionStarted)
            {
                if (uri == _sNS)
                {
                    if (nodeName == "ACTE")
                    {
                        // The end of ACTE stops extraction, and the processing instruction is
                        // written just before the closing tag.
                        _extractionStarted = false;
                        
                        //Un Acte avec certificat de conformité peut avoir perdu son check en Vbs. Le repositionner dans le XML.
                        //Le Process Instruct doit rester en dernier
                        if (_xml.ToString().IndexOf("<certificat-conformite>") >= 0)
                            OutputXml("<certificat-conformite/>" + AddWinnotPI() + "</texte-acte>");
                        else
                            OutputXml(AddWinnotPI() + "</texte-acte>");
                    }
                    else
                    {
                        bool doneCorrection = false;
                        // In bookmark mode, a closing tag can arrive just after the next element
                        // was opened. For example, the stack holds a then b, the output ends with
                        // "<b>", and a ends: the output becomes "...</a><b>" and the stack keeps
                        // b.
                        if (_useBookmarkAsXml && _xmlElements.Count > 0)
                        {
                            string eltName = _xmlElements.Peek();

                            if (localName != eltName)
                            {
                                //Entry au bookmark ?
                                if (_xml.ToString().EndsWith("<" + GetRealNotName(eltName) + ">"))
                                {
                                    _xmlElements.Pop();

                                    if (_xmlElements.Count > 0 && _xmlElements.Peek() == localName)
                                    {
                                        _xmlElements.Pop();
                                        _xmlElements.Push(eltName);

                                        _xml.Insert(_xml.Length - ("<" + GetRealNotName(eltName) + ">").Length,
                                                    "</" + GetRealNotName(localName) + ">");

                                        if (localName == "partienormalisee" || localName == "presentation" || localName == "texteacte")
                                        {
                                            _isInTAElement = false;
                                            if (eltName != "partienormalisee" && eltName != "presentation" && eltName != "texteacte")
                                                _isInTAElement = true;
                                        }
                                        doneCorrection = true;
                                    }
                                    else
                                        _xmlElements.Push(eltName);
                                }
                            }
                        }
                        // Normal case: pop the element, then recompute _isInTAElement from the new
                        // innermost element, or clear it when none is left.
                        if (!doneCorrection)
                        {
                            _xmlElements.Pop();
                            if (_xmlElements.Count > 0)
                            {
                                string eltName = _xmlElements.Peek();
                                if (eltName == "partienormalisee" || eltName == "presentation" || eltName == "texteacte")
                                    _isInTAElement = false;
                            }
                            else
                                _isInTAElement = false;
                            OutputXml("</" + GetRealNotName(localName) + ">");
                        }
                    }
                }

                if (nodeName == "INSTRTEXT")
                {
                    _isInInstrText = false;
                    _isInFormField = true;

                    // A drop-down needs field data plus the instruction FORMDROPDOWN, ignoring
                    // case and surrounding spaces, so FLDDATA must end before INSTRTEXT does.
                    _isInFormFieldDropDown = (!string.IsNullOrEmpty(_fldData))
                                             && _instrText.Trim().EqualsIgnoreCase("FORMDROPDOWN");

                    if (_isInFormFieldDropDown)
                    {
                        // The chosen item is written as a complete paragraph, using the same page
                        // and level rules as text.
                        string choice = GetFormDropDownChoice(_fldData);

                        if (!string.IsNullOrEmpty(choice))
                        {
                            // Escaped as in Characters, with the euro sign written as a numeric
                            // reference.
                            choice = SecurityElement.Escape(choice).Replace("€", "&#8364;");

                            if ((_numPage < _pages.Count) && (_numPar > _pages[_numPage]))
                                _numPage += 1;

                            _sNiveau = "corps";
                            if ((_bold) && (_underline) && (!_italic))
                                _sNiveau = "1";

                            string sPage = "<par" + ((_sNiveau != "corps") ? " niveau=\"" + _sNiveau + "\"" : "")
                            + " page=\"" + (_numPage + 1) + "\" "
                            + ((_parNormalise) ? " normalise=\"oui\"" : "")
                            + (_bold ? " graisse=\"gras\"" : "")
                            + (_italic ? " italique=\"oui\"" : "")
                            + (_underline ? " souligne=\"oui\"" : "")
                            + ">";
                            //(75134) pour éviter que <par .. >text</par><par ..> soit généré
                            sPage = sPage.Replace("  ", " ");
                            OutputXml(sPage);
                            OutputXml(choice);
                            OutputXml("</par>");
                        }
                    }
                }

                if (nodeName == "FLDDATA")
                    _isInFldData = false;

                // CR and T ends close the paragraphs opened at their starts; both branches write
                // the same tag.
                if ((nodeName == "CR") && !_isInFormFieldDropDown)
                {
                    if (string.IsNullOrEmpty(_value))
                        OutputXml("</par>");
                    else
                        OutputXml("</par>");
                }

                if ((nodeName == "T") && !_isInFormFieldDropDown && !_vanish)
                {
                    // changemt de page dans l'éditeur si nouveau para
                    if (string.IsNullOrEmpty(_value))
                        OutputXml("</par>");
                    else
                        OutputXml("</par>");
                }

                // A paragraph end clears the field state and counts the paragraph for page
                // numbering.
                if (nodeName == "P")
                {
                    _isInFormFieldDropDown = false;
                    _isInFormField = false;

                    _numPar += 1;
                    if(!_isIntable && this._isInTAElement)
                        OutputXml("<par page=\"" + (this._numPage + 1) + "\"><br/></par>\r\n");
                }

                // The table body opens after the GRIDCOL column definitions.
                if (nodeName == "TBLGRID")
                {
                    OutputXml("<table-body>");
                }

                if (nodeName == "TBL")
                {
                    OutputXml("</table-body></table></par>");
                    _isIntable = false;
                }
                // Table rows also count towards page numbering.
                if (nodeName == "TR")
                {
                    _numPar += 1;
                    OutputXml("</table-row>");
                }

                if (nodeName == "TC")
                {
                    OutputXml("</table-cell>");
                }

                // Closes the table-cell tag left open at the TC start, after its attributes.
                if (nodeName == "TCPR")
                {
                    OutputXml(">");
                }
                if (nodeName == "PARTIENORMALISEE")
                {
                    _parNormalise = false;
                }               
               
            }
            else
            {
                // Outside extraction only STYLE ends matter; they end the recording of the Normal
                // style.
                if (nodeName == "STYLE")
                {
                    if(_recordStyle)
                        _recordStyle = false;
                }
            }
        }

        /// <summary>
        /// Accumulates field instruction and field data text, masks client names in form fields
        /// when FiltrerClients is set, escapes the text, and writes it only inside a visible T
        /// element during extraction.
        /// </summary>
        public void Characters(string chars)
        {
            if (_isInInstrText)
            {
                if (string.IsNullOrEmpty(_instrText))
                    _instrText = chars;
                else _instrText += chars;
            }

            if (_isInFldData)
            {
                if (string.IsNullOrEmpty(_fldData))
                    _fldData = chars;
                else
                    _fldData += chars;
            }

            // Cas du certificat de conformité > masquer le contenu du TexteLibre
            if (_filterClients && _isInFormField && !string.IsNullOrEmpty(_fldData))
            {
                // get field help text
                FormFieldInfo info = GetFormFieldInfo(_fldData);

                // When the field's help text names a client or clientpm name or first name, in any
                // case, the characters are replaced with "XXXX".
                bool cliNom = info.HelpText.ToLower().Contains("client.clinom");
                bool cliPren1 = info.HelpText.ToLower().Contains("client.clipren1");
                bool cliPren2 = info.HelpText.ToLower().Contains("client.clipren2");

                bool cliPMNom = info.HelpText.ToLower().Contains("clientpm.clinom");
                bool cliPMPren1 = info.HelpText.ToLower().Contains("clientpm.clipren1");
                bool cliPMPren2 = info.HelpText.ToLower().Contains("clientpm.clipren2");

                if (cliNom || cliPren1 || cliPren2 || cliPMNom || cliPMPren1 || cliPMPren2)
                    chars = "XXXX";
            }

            // remplacer les caractères spéciaux, y compris dans un bookmark RMT

            chars = SecurityElement.Escape(chars).Replace("€", "&#8364;");

            // Stored already escaped; each T start clears it.
            _value = chars;

            // Instruction and field-data text never reach the output, because _element then names
            // those elements rather than T.
            if ((!_vanish) && !_isInFormFieldDropDown && _element.EqualsIgnoreCase("T") && _extractionStarted)
                OutputXml(chars);
        }

        public void EndDocument()
        {
        }

        public void StartDocument()
        {
        }

        public void StartPrefixMapping(string prefix, string uri)
        {
            // A document that declares another schemas.quavodex.fr namespace takes it in place of
            // the default, so namespace checks follow the document.
            if (uri.IndexOf("http://schemas.quavodex.fr/") == 0 && _sNS != uri)
                _sNS = uri;
        }

        /// <summary>
        /// Returns the live list, so it reflects the bookmarks gathered by the last parse.
        /// </summary>
        public List<BookmarkExtraction> BkmExtracted
        {
            get { return _bkmExtracted; }
        }

        /// <summary> permet de parser un document Word
        /// </summary>
        /// <param name="xmlDocumentPath">
        /// Path from the Document
        /// </param>
        /// <returns>
        /// Actual object
        /// </returns>
        public XmlActeParser ParseFile(string xmlDocumentPath)
        {
            // Word is opened only on the first call for this instance.
            if (!_isDocumentInitialized)
                InitDocument(xmlDocumentPath);

            // The SAX parser calls back into this instance's handler methods.
            XmlSaxParser.ParseXmlDocument(xmlDocumentPath, this);

            return this;
        }

        /// <summary>
        /// Parses the file with a new parser that uses the default namespace, then builds a
        /// TexteActe from the resulting XML.
        /// </summary>
        public static Common.Depot.TexteActe GetTexteActe(string acteFileName)
        {
           XmlActeParser parser = new XmlActeParser().ParseFile(acteFileName);
           return Common.Depot.TexteActe.FromString(parser.Xml);
        }

        /// <summary>
        /// Uses the caller's parser, so a namespace, client filtering or margins set beforehand
        /// apply. The parser should not have parsed anything before, because its Xml keeps earlier
        /// output.
        /// </summary>
        public static Common.Depot.TexteActe GetTexteActe(string acteFileName, XmlActeParser parser)
        {
            parser.ParseFile(acteFileName);
            return Common.Depot.TexteActe.FromString(parser.Xml);
        }

        /// <summary>
        /// The fields default to empty strings, so HelpText can be read even when the data is too
        /// short to decode.
        /// </summary>
        internal class FormFieldInfo
        {
            public string DefaultValue = string.Empty;
            public string Format = string.Empty;
            public string HelpText = string.Empty;
            public string StatusText = string.Empty;
        }
        
        #region BookmarkExtraction Class
        /// <summary>
        /// Holds one bookmark's name parts, split on 'ç', together with the output collected while
        /// the bookmark was open.
        /// </summary>
        public class BookmarkExtraction
        {
            private string _bookmarkID = "";
            private string _codeTable = "";
            private string _fieldName = "";
            private string _index1 = "";
            private string _index2 = "";
            private string _index3 = "";
            private string _role = null;
            private string _tableDef = "";
            public BookmarkExtraction()
            {
            }

            public string BookMarkID
            {
                set { _bookmarkID = value; }
                get { return _bookmarkID; }
            }

            public string CodeTable
            {
                set { _codeTable = value; }
                get { return _codeTable; }
            }

            public string FieldName
            {
                set { _fieldName = value; }
                get { return _fieldName; }
            }

            public string Index1
            {
                set { _index1 = value; }
                get { return _index1; }
            }

            public string Index2
            {
                set { _index2 = value; }
                get { return _index2; }
            }

            public string Index3
            {
                set { _index3 = value; }
                get { return _index3; }
            }

            public string Role
            {
                set { _role = value; }
                get { return _role; }
            }

            public string Texte
            {
                // Texte is backed by the field named _tableDef.
                set { _tableDef = value; }
                get { return _tableDef; }
            }

            public BookmarkExtraction _childBookmark;
            public BookmarkExtraction _parentBookmark;
            /// <summary>
            /// Only bookmarks with a code table, a field name and a first index are written into
            /// the processing instruction.
            /// </summary>
            public bool IsValid()
            {
                return !(string.IsNullOrEmpty(CodeTable)) && !(string.IsNullOrEmpty(FieldName)) && !(string.IsNullOrEmpty(Index1));
            }
        }
        #endregion

    }
}
