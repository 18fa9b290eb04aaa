using Microsoft.Office.Interop.Word;
using ZalsaRen.Common.Office;

namespace Ralbenex.WinNotaires.PervalBien.Common
{
    /// <summary>
    /// Outils Word : masquage des champs de formulaire
    /// </summary>
    public partial class WordTools
    {
        /// <summary>
        /// Remplace la valeur de chaque champ texte renseigné par "XXXX" ("XXXX-XXXX" pour un nom composé)
        /// </summary>
        /// <param name="doc"></param>
        private static void AnonymiseFormFields(WordDocument doc)
        {
            if (doc.FormFields.NativeObject == null)
                return;
            foreach (FormField field in doc.FormFields.NativeObject)
            {
                if (field.Type == WdFieldType.wdFieldFormTextInput && !string.IsNullOrEmpty(field.Result))
                    field.Result = GetReplacementCharacters(field.Result);
            }
        }
    }
}
