using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.Common.Office;

namespace Ralbenex.WinNotaires.Business
{
    public partial class BusinessFacade
    {
        /// <summary>Prefix of the bookmarks that mark the clauses of a deed.</summary>
        public const string PrefixeSignetClause = "CLAUSE_";

        /// <summary>
        /// Renumbers, in the order they stand in the deed open in Word, the clause bookmarks
        /// (CLAUSE_n) of a deed written with a clause library older than the current one, so that
        /// MICEN finds them numbered 1, 2, 3… The caller saves the document.
        /// </summary>
        private static void MajSignetClauseFromWordDocument(string document, decimal versionBibliotheque, decimal numeroDossier, decimal numeroActe, string bible)
        {
            // Word hands back the document the caller already opened.
            WordDocument wordDocument = WordApplication.GetApplication()?.OpenDocument(document, false, false, false);
            if (wordDocument == null)
                return;
            Microsoft.Office.Interop.Word._Document doc = wordDocument.NativeDoc;

            List<Microsoft.Office.Interop.Word.Bookmark> clauses = doc.Bookmarks.Cast<Microsoft.Office.Interop.Word.Bookmark>()
                .Where(b => b.Name.StartsWith(PrefixeSignetClause, StringComparison.OrdinalIgnoreCase))
                .OrderBy(b => b.Start).ToList();
            var positions = clauses.Select(b => new { b.Start, b.End }).ToList();
            foreach (Microsoft.Office.Interop.Word.Bookmark clause in clauses)
                clause.Delete();
            for (int i = 0; i < positions.Count; i++)
            {
                object start = positions[i].Start, end = positions[i].End;
                object range = doc.Range(ref start, ref end);
                doc.Bookmarks.Add(PrefixeSignetClause + (i + 1), ref range);
            }
        }
    }
}
