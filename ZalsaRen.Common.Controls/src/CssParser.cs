/*
 * Parses CSS text into a flat list of CssClass records keyed by selector text, then merges them
 * into one computed style on request. LoadCss strips block comments, splits the text into rules on
 * closing braces, and writes each rule's declarations into the entry for every comma-separated
 * selector. A later rule overwrites an earlier value for the same property. GetClass seeds a fresh
 * CssClass from "html" and "body", then UpdateClass layers the requested selector on top, applying
 * descendant parts and pseudo-class bases before the full selector so the most specific entry is
 * applied last.
 */
using System;
using System.Collections.Generic;

namespace ZalsaRen.Common.Controls
{
    class CssParser
    {
        /// <summary>
        /// Filled by LoadFile/LoadCss and only read by the lookups. Selectors match by exact,
        /// case-sensitive string, and a selector used in several rules keeps a single entry.
        /// </summary>
        private List<CssClass> classes = new List<CssClass>();


        public CssParser() { }

        public CssParser(string cssFile) { LoadFile(cssFile); }


        public void LoadFile(string cssFile)
        {
            LoadCss(System.IO.File.ReadAllText(cssFile));
        }

        public void LoadCss(string fileText)
        {

            #region Remove comments

            int start = fileText.IndexOf("/*");

            while (start >= 0)
            {
                int end = fileText.IndexOf("*/", start + 2);
                if (end < 0) { break; }
                fileText = fileText.Remove(start, end - start + 2);
                start = fileText.IndexOf("/*");
            }

            #endregion

            // Line breaks become spaces so a rule can span lines. Splitting on '}' leaves each
            // piece as "selectors { declarations", and the text after the last '}' becomes a piece
            // of its own.
            var lines = fileText.Replace("\r", " ").Replace("\n", " ").Split(new char[] { '}' });

            for (int c = 0; c < lines.Length; c++)
            {
                string line = lines[c];
                if (!string.IsNullOrEmpty(line))
                {
                    var newClasses = new List<CssClass>();
                    string selectors = line;
                    string content = line;

                    // A piece with no '{' keeps its whole text as both the selector list and the
                    // content.
                    int pos = selectors.IndexOf("{");
                    if (pos >= 0)
                    {
                        selectors = selectors.Substring(0, pos);
                        content = content.Substring(pos + 1);
                    }

                    foreach (string cls in selectors.Split(new char[] { ',' }))
                    {
                        // Stray braces are dropped and whitespace is trimmed, so "h1 , h2" yields
                        // "h1" and "h2". Empty names from doubled commas are skipped.
                        string className = cls.Replace("{", "").Trim();
                        if (!string.IsNullOrEmpty(className))
                        {
                            // An existing entry is reused, so declarations from separate rules for
                            // one selector accumulate on the same object.
                            CssClass existing = null;
                            foreach (var @class in classes)
                                if (@class.Class == className)
                                {
                                    existing = @class;
                                    break;
                                }
                            if (existing == null)
                            {
                                existing = new CssClass(className);
                                classes.Add(existing);
                            }

                            newClasses.Add(existing);
                        }
                    }

                    if (newClasses.Count > 0)
                    {
                        foreach (string attribute in content.Split(new char[] { ';' }))
                        {
                            // Only declarations with exactly one colon are kept, so a value that
                            // itself contains ':' is ignored. Names are lowercased; values keep
                            // their case.
                            string[] values = attribute.Trim().Split(new char[] { ':' });
                            if (values.Length == 2)
                            {
                                string aname = values[0].ToLower().Trim();
                                string avalue = values[1].Trim();
                                // Any value mentioning -webkit is skipped, so an earlier plain
                                // value for that property stays in place.
                                if (!avalue.Contains("-webkit"))
                                {
                                    foreach (var cssclass in newClasses)
                                    {
                                        cssclass.Content[aname] = avalue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        public CssClass GetClass(string className) { return GetClass(className, false); }

        /// <summary>
        /// Returns null when the selector is unknown; for "a:hover" it returns null only if neither
        /// "a" nor "a:hover" is known. The html and body layers are applied with limit true, so
        /// their background, border, padding and margin values are not carried over.
        /// </summary>
        public CssClass GetClass(string className, bool limit)
        {
            var c = new CssClass(className);
            UpdateClass(c, "html", true);
            UpdateClass(c, "body", true);

            string[] classNames = className.Split(new char[] { ':' });
            
            if (classNames.Length == 2)
            {
                if (FindClass(classNames[0]) == null && FindClass(className) == null) return null;
            }
            else
            {
                if (FindClass(className) == null) return null;
            }


            UpdateClass(c, className, limit);
            return c;    
        }

        CssClass FindClass(string className)
        {
            foreach (var @class in classes) if (@class.Class == className) return @class;
            return null;
        }

        public void UpdateClass(CssClass cls, string className) { UpdateClass(cls, className, false); }

        /// <summary>
        /// For "div p" it applies "div" limited, then "p" with the caller's limit, then the "div p"
        /// entry itself. For "a:hover" it applies "a" first and then "a:hover". With limit set,
        /// keys starting with background, border, padding or margin are skipped.
        /// </summary>
        public void UpdateClass(CssClass cls, string className, bool limit)
        {
            var splitClasses = className.Trim().Split(new char[] { ' ' });
            if (splitClasses.Length > 1)
            {
                for (int c = 0; c < splitClasses.Length; c++)
                {
                    var subclass = splitClasses[c];
                    // Every part except the last is applied limited, so the box properties of an
                    // ancestor selector do not reach the target.
                    UpdateClass(cls, subclass, limit || c + 1 < splitClasses.Length);
                }
            }

            if (className.IndexOf(" ") < 0)
            {
                var split = className.Split(new char[] { ':' });
                if (split.Length == 2)
                    UpdateClass(cls, split[0], limit);
            }

            CssClass source = FindClass(className);

            if (source != null)
            {
                // A border shorthand in the source clears side, style and width values left by
                // earlier layers. These removals happen even when limit later skips the border key
                // itself.
                if (source.Content.ContainsKey("border"))
                {
                    if (cls.Content.ContainsKey("border-bottom")) cls.Content.Remove("border-bottom");
                    if (cls.Content.ContainsKey("border-top")) cls.Content.Remove("border-top");
                    if (cls.Content.ContainsKey("border-left")) cls.Content.Remove("border-left");
                    if (cls.Content.ContainsKey("border-right")) cls.Content.Remove("border-right");
                    if (cls.Content.ContainsKey("border-style")) cls.Content.Remove("border-style");
                    if (cls.Content.ContainsKey("border-width")) cls.Content.Remove("border-width");
                }

                foreach (var attribute in source.Content)
                {
                    if (limit)
                    {
                        if (attribute.Key.StartsWith("background")) continue;
                        if (attribute.Key.StartsWith("border")) continue;
                        if (attribute.Key.StartsWith("padding")) continue;
                        if (attribute.Key.StartsWith("margin")) continue;
                    }
                    cls.Content[attribute.Key] = attribute.Value;
                }
            }
        }


    }
}
