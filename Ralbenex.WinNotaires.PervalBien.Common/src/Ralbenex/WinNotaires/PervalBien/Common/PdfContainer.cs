/*
 * Holds a PDF's bytes with change notification. PdfBase64 is a text view of the same field:
 * reading it encodes _pdfBytes, and writing it decodes into PdfBytes, so either path raises the
 * PdfBytes change event.
 */
using ZalsaRen.Common.Extensions;
using System;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.PervalBien.Common
{
    /// <summary>
    /// Conteneur PDF pour des liasons Xml (serialisation)
    /// </summary>
    public class PdfContainer : ZalsaRen.Common.DirtyNotifyPropertyChangeBase
    {
        private byte[] _pdfBytes;

        /// <summary>
        /// Contenu Binaire du PDF
        /// </summary>
        [XmlIgnore()]
        [XmlText(DataType="base64Binary")]
        public byte[] PdfBytes
        {
            get
            {
                return _pdfBytes;
            }
            set
            {
                // This is a reference comparison. Assigning a different array with identical
                // content still notifies.
                if (_pdfBytes != value)
                {
                    _pdfBytes = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.PdfBytes));
                }
            }
        }

        /// <summary>
        /// base64 du fichier binaire
        /// </summary>
        public string PdfBase64
        {
            get
            {
                if (_pdfBytes == null) return null;
                return Convert.ToBase64String(_pdfBytes);
            }
            set
            {
                // Null clears the bytes. Text that is not valid base64 makes
                // Convert.FromBase64String throw a FormatException.
                if (value == null) PdfBytes = null;
                else PdfBytes = Convert.FromBase64String(value);
            }
        }

    }
}
