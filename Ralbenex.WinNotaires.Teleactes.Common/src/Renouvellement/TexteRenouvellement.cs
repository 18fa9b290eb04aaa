/*
 * Gathers the text side of a renewal: a Presentation, the normalised part
 * (PartieNormaliseeRenouvellement), two Image objects and a SignatureType, reached from
 * FormaliteRenouvellement.Texterenouvellement. Each of the five getters creates its object on
 * first read, so the whole text tree can be filled in or serialized without prior setup.
 */
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using Ralbenex.WinNotaires.Teleactes.Common.Signature;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Common.Renouvellement
{
    [XmlRoot, XmlType(TypeName = "TexteRenouvellement"), Serializable()]
    public class TexteRenouvellement : ComparableType<TexteRenouvellement>, INotifyPropertyChanged
    {
        #region
        private Presentation _presentation;

        private PartieNormaliseeRenouvellement _partienormalisee;

        /// <summary>
        /// Imagesceau and Imagesignature share the Image type but keep separate fields. Each getter
        /// builds its own instance, so the two are distinct objects unless a caller assigns the
        /// same one to both.
        /// </summary>
        private Image _imagesceau;

        private Image _imagesignature;

        private SignatureType _signature;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Presentation")]
        public Presentation Presentation
        {
            get
            {
                if ((this._presentation == null))
                {
                    this._presentation = new Presentation();
                }
                return this._presentation;
            }
            set { this._presentation = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Partienormalisee")]
        public PartieNormaliseeRenouvellement Partienormalisee
        {
            get
            {
                // Reading Partienormalisee creates only the PartieNormaliseeRenouvellement shell.
                // Its eight paragraph lists are created later, each on its own first read.
                if ((this._partienormalisee == null))
                {
                    this._partienormalisee = new PartieNormaliseeRenouvellement();
                }
                return this._partienormalisee;
            }
            set { this._partienormalisee = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Imagesceau")]
        public Image Imagesceau
        {
            get
            {
                if (this._imagesceau == null) this._imagesceau = new Image();
                return this._imagesceau;
            }
            set { this._imagesceau = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Imagesignature")]
        public Image Imagesignature
        {
            get
            {
                if (this._imagesignature == null) this._imagesignature = new Image();
                return this._imagesignature;
            }
            set { this._imagesignature = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Signature")]
        public SignatureType Signature
        {
            get
            {
                // As with the other children, a null set here is replaced on the next read, so the
                // serializer always writes a Signature element.
                if (this._signature == null) this._signature = new SignatureType();
                return this._signature;
            }
            set { this._signature = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
