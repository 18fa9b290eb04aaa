using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Office;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.PervalBien.Common
{
    /// <summary>
    /// Oustils Word
    /// </summary>
    public partial class WordTools
    {
        /// <summary>
        /// Ananymise document word - name, first name by xXx
        /// </summary>
        public static void Anonymize(string copieActe, List<string> parties)
        {
            // Order matters: form fields are masked through Word and saved as Word 2003 XML first,
            // so the later steps can load the same file with XDocument.
            AnonymiseWordDocumentFormFields(copieActe);
            AnonymiseWords(copieActe, parties);
            // Runs last so the spouse or partner wording is masked on text that has already had
            // the party names replaced.
            AnonymiseTexteLibre(copieActe);
        }

        #region Anonymise Image

        /// <summary>
        /// Supprime les images du fichier pass en paramtre
        /// </summary>
        /// <param name="docFileName">Nom du fichier</param>
        public static void RemoveImages(string docFileName)
        {
            if (string.IsNullOrEmpty(docFileName))
                return;

            var application = WordApplication.GetApplication();
            try
            {
                if (application == null)
                    return;

                application.Minimize();
               var doc = application.OpenDocument(docFileName);
               
                if (doc == null)
                    return;

                // Protection is removed best effort; a failure is ignored and the deletion still
                // runs on whatever Word allows.
                try
                { doc.Unprotect(); }
                catch { }

                RemoveImages(doc);
                
                // Overwrites the source file; the document is closed only when the save succeeds,
                // and Word is quit in every case below.
                if (doc.SaveDocumentAsXml2003(docFileName))
                    doc.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Quit runs even after an early return or a thrown exception, so Word is never
                // left open by this method.
                if (application != null)
                    application.Quit();
            }
        }

        /// <summary>
        /// Supprime les images du document pass en paramtre
        /// </summary>
        /// <param name="srcDoc">Document</param>
        private static void RemoveImages(WordDocument srcDoc)
        {
            if (srcDoc.InlineShapes == null)
                return;

            // The shapes are copied to a list first, so deleting one does not shift the items
            // still to be visited.
            foreach (Microsoft.Office.Interop.Word.InlineShape item in srcDoc.InlineShapes.Cast<Microsoft.Office.Interop.Word.InlineShape>().ToList())
            {
                // Only embedded pictures are removed; linked pictures, charts and OLE objects keep
                // their type and stay.
                if (item.Type == Microsoft.Office.Interop.Word.WdInlineShapeType.wdInlineShapePicture)
                {
                    item.Delete();
                }
            }
        }
        #endregion  Anonymise Image

        #region Anonymise FormField

        /// <summary>
        /// Anoymize les données du document word
        /// </summary>
        /// <param name="docFileName"></param>
        public static void AnonymiseWordDocumentFormFields(string docFileName)
        {
            if (string.IsNullOrEmpty(docFileName))
                return;

            var application = WordApplication.GetApplication();
            try
            {
                if (application == null)
                    return;

                application.Minimize();
                var doc = application.OpenDocument(docFileName);

                if (doc == null)
                    return;

                try
                { doc.Unprotect(); }
                catch { }

                AnonymiseFormFields(doc);

                // Same save-then-close rule as for images: the anonymised file replaces the input
                // in Word 2003 XML form.
                if (doc.SaveDocumentAsXml2003(docFileName))
                    doc.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (application != null)
                    application.Quit();
            }
        }

        /// <summary>
        /// Renvoi la chaîne de remplacement "XXXX", ou "XXXX-XXXX" pour un nom composé
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private static String GetReplacementCharacters(String field)
        {
            if (String.IsNullOrEmpty(field))
                return "XXXX";
            // Keeps the shape of a hyphenated name, e.g. "Dupont-Martin" becomes "XXXX-XXXX" while
            // "Dupont" becomes "XXXX".
            return field.Contains('-') ? "XXXX-XXXX" : "XXXX";
        }

        #endregion Anonymise FormField

        #region "Anonymise" Find/Replace

        /// <summary>
        /// Anoymize les mots pour les remplacer par xXx
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="parties"></param>
        public static void AnonymiseWords(string fileName, List<string> parties)
        {
            if (parties == null)
                return;

            // Expects the file to already be XML, as written by the form-field step; a binary .doc
            // would fail to load here.
            var doc = XDocument.Load(fileName);
            AnonymiseWords(doc, parties.ToArray());
            doc.Save(fileName);
        }

        /// <summary>
        /// Anonymise les mots pour les remplacer par xXx
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="patterns"></param>
        private static void AnonymiseWords(XDocument doc, String[] patterns)
        {
            XNamespace ns = doc.Root.Name.Namespace;
            foreach (var pattern in patterns)
            {
                // Matches are collected into a list first because text values are changed below
                // while the tree is walked.
                var contentListMatch = doc.Descendants(ns + "t").Where(o => o.Value.ContainsIgnoreCase(pattern)).ToList();
                foreach (var contentMatch in contentListMatch)
                {
                    // récupère la structure standard
                    if (contentMatch.Parent == null || contentMatch.Parent.Parent == null)
                        continue;
                    // The grandparent of a text node (the paragraph around its run) is taken as
                    // the unit, so every run in it is checked, not just the matching one.
                    var structMatch = contentMatch.Parent.Parent;

                    // remplace dans tout les contenues par les caractères de remplacement
                    foreach (var descendant in structMatch.Descendants(ns + "t"))
                    {
                        if (descendant.Value.Contains(pattern, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Text inside a FORMTEXT field result is left untouched, since
                            // field values were already masked in the form-field step.
                            if (!IsInFormTextField(structMatch, descendant, ns))
                            {
                                // The pattern is escaped so names with dots or brackets are
                                // matched literally, ignoring case, e.g. "martin" in "MARTIN"
                                // becomes "XXXX".
                                Regex regEx = new Regex(Regex.Escape(pattern), RegexOptions.IgnoreCase);
                                descendant.Value = regEx.Replace(descendant.Value, GetReplacementCharacters(pattern));
                            }
                        }
                    }
                }
            }
        }

        private static bool IsInFormTextField(XElement paragraph, XElement text, XNamespace ns)
        {
            var inFormText = false;
            foreach (var run in paragraph.Descendants(ns + "r"))
            {
                if (run == text.Parent)
                    return inFormText;
                if (run.Descendants(ns + "instrText").Any(o => o.Value.Contains("FORMTEXT")))
                    inFormText = true;
                else if (run.Elements(ns + "fldChar").Any(o => (string)o.Attribute(ns + "fldCharType") == "end"))
                    inFormText = false;
            }
            return inFormText;
        }

        /// <summary>
        /// Anonymise les textes libre 
        /// </summary>
        /// <param name="fileName"></param>
        private static void AnonymiseTexteLibre(string fileName)
        {
            var patternsAnonymise = new string[]
                                        {
                                            "veuf de", "veuve de", "divorcé de", "divorcée de",
                                            "époux de",
                                              "épouse de", "remarié", "remariée",
                                              "ayant conclu un pacte civil de solidarité avec"
                                        };

            var doc = XDocument.Load(fileName);
            XNamespace ns = doc.Root.Name.Namespace;
            // Matching is done per text node, so wording split across several runs is not found.
            var contentListMatch = doc.Descendants(ns + "t").
                Where(o => patternsAnonymise.Any(pattern =>
                         o.Value.ContainsIgnoreCase(pattern))).ToList();

            contentListMatch.ForEach(textElt =>
            {
                // Only the first pattern in array order is applied; "veuf de" is tried before
                // "épouse de" when a node holds both.
                var pattern = patternsAnonymise.First(o => textElt.Value.ContainsIgnoreCase(o));
                textElt.Value = ReplaceByxXx(textElt.Value, pattern);
            });

            doc.Save(fileName);
        }

        /// <summary>
        /// Remplace la patie nécessaire par des caractère xXx en garantissant les informations 
        /// après "demeurant à"
        /// </summary>
        /// <param name="sentence"></param>
        /// <param name="pattern"></param>
        private static string ReplaceByxXx(string sentence, string pattern)
        {
            // Index just past the marital wording; the pattern is known to be present because the
            // caller only passes nodes that contain it.
            var startFrom = sentence.IndexOf(pattern, 0, StringComparison.OrdinalIgnoreCase) + pattern.Length;
            // Nothing is replaced when the wording ends the text node, e.g. "épouse de" with the
            // name in the next run.
            if (sentence.Length > startFrom)
            {
                // Everything after the wording is dropped, e.g. "veuve de Jean demeurant à Lyon"
                // becomes "veuve de XXXX demeurant à Lyon".
                var replaced = sentence.Substring(0, startFrom) + " XXXX ";
                var beginOfSuiteTxt = _patternsEndOfPhrase.FirstOrDefault(p => sentence.ContainsIgnoreCase(p));
                if (beginOfSuiteTxt != null)
                {
                    // The address is looked for only after the wording, so an earlier "demeurant
                    // à" is not kept twice.
                    var startSuiteTxt = sentence.IndexOf(beginOfSuiteTxt, startFrom, StringComparison.OrdinalIgnoreCase);
                    if (startSuiteTxt > -1)
                        replaced += sentence.Substring(startSuiteTxt);
                }
                return replaced;
            }
            return sentence;
        }
        private static string[] _patternsEndOfPhrase = new[] { "demeurant à" };
        #endregion "Anonymise" Find/Replace
    }
}
