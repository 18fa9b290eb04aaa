/*
 * Wraps one Word form field. Its result text is passed through directly, while reads and writes of
 * its check box value hide any failure: a failed read gives false and a failed write does nothing.
 */
namespace ZalsaRen.Common.Office
{
    public class WordFormField
    {
        private Microsoft.Office.Interop.Word.FormField _field = null;
        public Microsoft.Office.Interop.Word.FormField Field
        {
            get { return _field; }
        }
        
        internal WordFormField(Microsoft.Office.Interop.Word.FormField field)
        {
            _field = field;
        }
        

        public string Result
        {
            get
            {
                // Result reads and writes go straight to the native field, so COM errors reach the
                // caller.
                return _field.Result;
            }
            set
            {
                _field.Result = value;
            }
        }

        public bool CheckBoxValue
        {
            get
            {
                bool result;
                // NOTE : la validité des formfields est à tester : erreur "are disabled"
                try
                {
                    result = _field.CheckBox.Value;
                }
                catch
                {
                    // A check box that cannot be read reports unchecked, which callers cannot tell
                    // apart from a real false.
                    result = false;
                }

                return result;
            }
            set
            {
                try
                {
                    _field.CheckBox.Value = value;
                }
                catch
                {
                }
            }
        }

    }
}
