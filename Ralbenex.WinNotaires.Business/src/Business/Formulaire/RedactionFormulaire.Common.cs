using Microsoft.Office.Interop.Word;
using ZalsaRen.Common.Office;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    public static partial class RedactionFormulaire
    {
        public static partial class Common
        {
            /// <summary>The range at the end of the document, where annexes are added.</summary>
            private static Range FinDuDocument(WordDocument doc)
            {
                Range fin = doc.NativeDoc.Content;
                object end = WdCollapseDirection.wdCollapseEnd;
                fin.Collapse(ref end);
                return fin;
            }

            /// <summary>Adds an empty paragraph at the end of the document.</summary>
            public static void AddLineBreak(WordDocument doc)
            {
                FinDuDocument(doc).InsertParagraphAfter();
            }

            /// <summary>Starts a new page at the end of the document.</summary>
            public static void AddPageBreak(WordDocument doc)
            {
                object pageBreak = WdBreakType.wdPageBreak;
                FinDuDocument(doc).InsertBreak(ref pageBreak);
            }

            /// <summary>Adds at the end of the document a bordered table of the given size, in a 7-point font.</summary>
            public static Table SetupTableau(WordDocument doc, int lignes, int colonnes)
            {
                Range fin = FinDuDocument(doc);
                Table table = doc.NativeDoc.Tables.Add(fin, lignes, colonnes, ref oMissing, ref oMissing);
                table.Borders.Enable = true;
                return table;
            }
        }
    }
}
