/*
 * Maps street-number extensions between their long and one-letter forms (BIS and B, TER and T,
 * QUATER and Q, QUINQUIES and C), and builds an alternation pattern holding all of them.
 */
using System;
using System.Collections.Generic;

namespace ZalsaRen.Common.Adresse
{
	public class DataExtensions
	{
        public static readonly string RegEx;
        private static readonly Dictionary<string, string> items;
        private static readonly Dictionary<string, string> reverse;

        /// <summary>
        /// RegEx lists each long form and then its short form in the dictionary's enumeration
        /// order, giving "(BIS|B|TER|T|QUATER|Q|QUINQUIES|C)"; Substring(1) drops the leading '|'.
        /// </summary>
        static DataExtensions()
	    {
            RegEx = string.Empty;
	        items = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase)
	                    {
	                        {"BIS", "B"},
	                        {"TER", "T"},
	                        {"QUATER", "Q"},
	                        {"QUINQUIES", "C"}
	                    };
	        reverse = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> kvp in items)
                reverse.Add(kvp.Value, kvp.Key);
            foreach (KeyValuePair<string, string> kvp in items)
                RegEx += "|" + kvp.Key + "|" + kvp.Value;
            RegEx = "(" + RegEx.Substring(1) + ")";
        }
        /// <summary>
        /// Upper-cases and trims the input, then tries the long forms first and the short forms
        /// second; "bis" returns true with "B" and "BIS". The out parameters take the short form
        /// first and the long form second.
        /// </summary>
        public static bool Contains(string search, out string shortValue, out string longValue)
        {
            shortValue = string.Empty;
            longValue = string.Empty;
            if (string.IsNullOrEmpty(search) || string.IsNullOrEmpty(search.Trim())) return false;

            var normSearch = search.ToUpper().Trim();
            if (items.ContainsKey(normSearch))
            {
                shortValue = items[normSearch];
                longValue = normSearch;
                return true;
            }
            if (reverse.ContainsKey(normSearch))
            {
                shortValue = normSearch;
                longValue = reverse[normSearch];
                return true;
            }
            return false;
        }
    }
}
