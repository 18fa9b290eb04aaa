/*
 * Holds a Word form field collection, exposes it natively and gives a Count that reads 0 when no
 * collection was supplied.
 */
namespace ZalsaRen.Common.Office
{
    public class WordFormFields
    {
        Microsoft.Office.Interop.Word.FormFields _fields = null;

        internal WordFormFields(Microsoft.Office.Interop.Word.FormFields fields)
        {
            _fields = fields;
        }

        public Microsoft.Office.Interop.Word.FormFields NativeObject
        {
            get { return _fields; }
        }

        public int Count
        {
            get
            {
                if (_fields != null)
                {
                return _fields.Count;
            }
                return 0;
            }
        }
    }
}
