namespace ZalsaRen.Common.Adresse
{
using System;
    using System.Globalization;
    using System.Text;

// This is a utility class which translates some Java methode usage
// to the C#/.NET framework.

public static class jLang
	{
		/// <summary>
		/// If either argument is null the result is -1, even when both are null, so a null never
		/// compares as equal. Otherwise this is a culture-sensitive string.CompareTo.
		/// </summary>
		public static int compareTo(string s1, string s2)
		{
			if (s1 != null && s2 != null)
				return s1.CompareTo(s2);
			else
				return -1;
		}

		//----------------------------------------------------------------
		// newly added in csharp
		//----------------------------------------------------------------
		public static string valueOf(string o1)
		{
			return o1;
		}

		//----------------------------------------------------------------
		// newly added in csharp
		//----------------------------------------------------------------
		public static string valueOf(StringBuilder o1)
		{
			// Throws NullReferenceException on a null builder.
			return o1.ToString();
		}

		public static string valueOf(int o1)
		{
			return o1.ToString();
		}

		//----------------------------------------------------------------
		// java uses startsWith(string,string)
		// in c#, the format is string.startsWith(string)
		// This method swith the order of the parameters
		//----------------------------------------------------------------
		public static bool startsWith(string s1, string s2)
		{
			// Culture-sensitive StartsWith. s1 must not be null.
			return s1.StartsWith(s2);
		}

		//----------------------------------------------------------------
		// java uses indexOf(string,string)
		// in c#, the format is string.indexOf(string)
		// This method swith the order of the parameters
		//----------------------------------------------------------------
		public static int indexOf(string s1, string s2)
		{
			return s1.IndexOf(s2);
		}
		//----------------------------------------------------------------
		// as above, with a third parametre startIndex
		//----------------------------------------------------------------
		public static int indexOf(string s1, string s2, int index)
		{
			return s1.IndexOf(s2, index);
		}

		//----------------------------------------------------------------
		// java uses lastIndexOf(string,string)
		// in c#, the format is string.lastIndexOf(string)
		// This method swith the order of the parameters
		//----------------------------------------------------------------
		public static int lastIndexOf(string s1, string s2)
		{
			return s1.LastIndexOf(s2);
		}

		//----------------------------------------------------------------
		// as above, with a third parametre startIndex
		//----------------------------------------------------------------
		public static int lastIndexOf(string s1, string s2, int start)
		{
			return s1.LastIndexOf(s2, start);
		}

		//----------------------------------------------------------------
		// java uses substring(string, startIndex)
		// in c#, the format is string.Substring(startIndex)
		// This method swith the order of the parameters
		//----------------------------------------------------------------
		public static string substring(string s1, int istart)
		{
			return s1.Substring(istart);
		}

		//----------------------------------------------------------------
		// java uses substring(string, startIndex, (end-start))
		// in c#, the format is string.Substring(startIndex, end-start)
		// This method swith the order of the parameters
		//----------------------------------------------------------------
		public static string substring(string s1, int istart, int ilength)
		{
			// The third argument is an end index, not a length. The length passed on is ilength -
			// istart, so ("ABCDEF", 1, 4) gives "BCD". An end below the start throws
			// ArgumentOutOfRangeException.
			return s1.Substring(istart, ilength - istart);
		}

		//----------------------------------------------------------------
		// java uses replace(string,char,char)
		// in c#, the format is string.replace(char,char)
		//----------------------------------------------------------------
		public static string replace(string s1, char c1, char c2)
		{
			return s1.Replace(c1, c2);
		}

		//----------------------------------------------------------------
		// c# endswith(string) only uses one parameter
		//----------------------------------------------------------------
		public static bool endsWith(string s1, String s2)
		{
			return s1.EndsWith(s2);
		}

        /// <summary>
        /// Title-cases a name but keeps French articles and linking words in lower case, e.g. "RUE
        /// DE LA PAIX" becomes "Rue de la Paix". Null or empty input gives string.Empty.
        /// </summary>
        public static string SetFirstLetterToUpper(string chaine)
        {
            if (string.IsNullOrEmpty(chaine)) return string.Empty;
            chaine = chaine.ToLowerInvariant().Trim();

            // Splitting on the apostrophe makes the letter after it upper case as well. "l'eglise"
            // becomes "L'Eglise", and the "L'" is then lowered below to give "l'Eglise".
            var words = chaine.Split(new char[] { '\'' });
            for (int i = 0; i < words.Length; i++)
                words[i] = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(words[i]);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < words.Length; i++)
            {
                if (i>0)
                    sb.Append("'");
                sb.Append(words[i]);
            }
            // These are plain substring replacements over the whole text, so they only hit a word
            // that starts with the capital letter and is followed by a space or apostrophe. An
            // article that ends the string keeps its capital, e.g. "Chemin Du". A capitalised word
            // ending in one of these patterns is also caught: "Gd " is unaffected, but any word
            // whose last capital-plus-space matches, such as a standalone "D ", is lowered.
            sb.Replace("Du ", "du ");
            sb.Replace("De ", "de ");
            sb.Replace("Des ", "des ");
            // The forms with a space after the apostrophe are replaced before the bare forms.
            // Either order gives the same text today, since both only lower the first letter.
            sb.Replace("D' ", "d' ");
            sb.Replace("D ", "d ");
            sb.Replace("D'", "d'");
            sb.Replace("Le ", "le ");
            sb.Replace("La ", "la ");
            sb.Replace("Les ", "les ");
            sb.Replace("L' ", "l' ");
            sb.Replace("L ", "l ");
            sb.Replace("L'", "l'");
            sb.Replace("Un ", "un ");
            sb.Replace("Une ", "une ");
            sb.Replace("Au ", "au ");
            sb.Replace("Aux ", "aux ");
            sb.Replace("Et ", "et ");
            // These consume the leading space, which joins the suffix to the house number. "12 Bis
            // Rue" becomes "12b Rue". A suffix at the very end of the string has no trailing space
            // and is left unchanged.
            sb.Replace(" Bis ", "b ");
            sb.Replace(" Ter ", "t ");
            sb.Replace(" Quater ", "q ");
            sb.Replace(" Quinquies ", "c ");
            // The final Trim removes any edge spaces left after the replacements.
            return sb.ToString().Trim();
        }

    }
}
