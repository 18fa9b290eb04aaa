/*
 * Holds a list of print objects that XML serialization can read and write with the text, line and
 * image subclasses, plus a process-wide font cache. Add gives text items without a font a 10-point
 * regular Times New Roman before storing them. Fonts are keyed by name, style and size, so equal
 * requests share one Font instance, and ClearFontCache disposes all of them at once.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace ZalsaRen.Common.Controls
{
    [XmlInclude(typeof(PrintObjectText))]
    [XmlInclude(typeof(PrintObjectLine))]
    [XmlInclude(typeof(PrintObjectImage))]
    public class PrintObjects : List<PrintObjectBase>
    {
        /// <summary>
        /// This hides List.Add, so calls made through a List&lt;PrintObjectBase&gt; reference, or
        /// through AddRange, skip the default font.
        /// </summary>
        public new void Add(PrintObjectBase item)
        {
            if (item is PrintObjectText) if ((item as PrintObjectText).Font == null) (item as PrintObjectText).Font = PrintObjects.GetFont("Times New Roman", 10, FontStyle.Regular);
            base.Add(item);
        }
        #region Font Cache
        private static Hashtable _fontsCache = new Hashtable();
        internal static void ClearFontCache()
        {
            // Items that still hold these fonts must be given new ones before they draw again.
            foreach (Font f in _fontsCache.Values) f.Dispose();
            _fontsCache.Clear();
        }
        internal static Font GetFont(string name, int size, FontStyle style)
        {
            // A key looks like "Arial (Bold-12)". A missing key returns null, which triggers
            // creation.
            Font result = (Font)_fontsCache[name + " (" + style.ToString() + "-" + size.ToString() + ")"];
            if (result == null)
            {
                result = new Font(name, size, style);
                _fontsCache[name + " (" + style.ToString() + "-" + size.ToString() + ")"] = result;
            }
            return result;
        }
        #endregion
    }
}
