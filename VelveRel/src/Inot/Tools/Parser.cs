/*
 * Extracts the object id, label and optional binder index from a file name of the form
 * MAN[label]_OBJID_n_In, and flags names carrying the _T marker. Only the file name without its
 * extension is matched. Success depends on the standard pattern alone, and on failure every output
 * is reset, including isGed.
 */
using System.Text.RegularExpressions;

namespace VelveRel.Inot.Tools
{
	public static class Parser
	{
        public const string AUTHORIZED_CHAR_REGEX_PART = @"A-ZÀ-ÿ,a-z,0-9,\s,.,\;,\',\-,\!,_,€";

        /// <summary>
        /// Retourne les infos d'un fichier inot à partir de son nom formaté
        /// ex: MAN[libellé]_OBJID_0000_I0000_111.
		/// ex: MAN[libellé]_OBJID_0000_I0000.
        /// </summary>
        public static bool GetInfosFromFormatedFullPathname(string formatedFullPathname, out long objID, out string libelle,out bool isGed, out uint idclasseur)
		{
			Regex patternForStdFiles = new Regex(@"MAN\[([A-ZÀ-ÿ,a-z,0-9,\s,.,\;,\',\-,\!,_,€]+)\]_OBJID_([0-9]*)(_I([0-9]+)){0,1}");
			Regex patternForGedFiles = new Regex(@"MAN\[[A-ZÀ-ÿ,a-z,0-9,\s,.,\;,\',\-,\!,_,€]+\]_OBJID_([0-9]*)_T");

			System.IO.FileInfo fi = new System.IO.FileInfo(formatedFullPathname);
			// For example, a full path ending in MAN[Acte]_OBJID_123_I4.pdf is reduced to
			// MAN[Acte]_OBJID_123_I4.
			formatedFullPathname = string.IsNullOrEmpty(fi.Extension) ? fi.Name : fi.Name.Replace(fi.Extension, "");

            Match mGedFile = patternForGedFiles.Match(formatedFullPathname.Trim());
            Match m = patternForStdFiles.Match(formatedFullPathname.Trim());
			isGed = mGedFile.Success;
			if (isGed) formatedFullPathname = formatedFullPathname.Replace("_T", "");

			if (m.Success)
			{
				libelle = m.Groups[1].Value;
				string sobjId = m.Groups[2].Value;
				string sIClasseur = m.Groups[4].Value;

				// For MAN[Acte]_OBJID_123_I4, the groups give libelle "Acte", objID 123 and
				// idclasseur 4. Without the _I part, group 4 is empty and TryParse leaves
				// idclasseur at 0; an empty id group likewise gives objID 0.
				uint.TryParse(sIClasseur, out idclasseur);
				objID = 0;
				long.TryParse(sobjId, out objID);
				return true;
			}
			else
			{
				idclasseur = 0;
				objID = 0;
				libelle = string.Empty;
				isGed = false;
				return false;
			}
		}
	}
}
