/*
 * Describes a document as an XML "document" root with a type, a depot code and a
 * reference-document element. Every property change goes through NotifyPropertyChanged, which sets
 * the dirty flag before raising PropertyChanged. Only MarkClean clears the flag.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    [Serializable]
    [XmlRoot(ElementName = "document", IsNullable = false)]
    public class DocumentType : ZalsaRen.Common.Interfaces.IDirtyStateObject, INotifyPropertyChanged
    {
        #region "Variables locales du type"
        /// <summary>
        /// A new object starts clean even though its fields hold defaults. XmlSerializer fills
        /// properties through their setters, so deserializing a non-default value, or any
        /// reference-document element, marks the object dirty.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// This starts as null, unlike the other fields; with IsNullable false, XmlSerializer omits
        /// the code-ch-depot element while it is null.
        /// </summary>
        private string _codeChDepot;
        private Enum_Type_Docmuent _type = Enum_Type_Docmuent.publicationsansEDD;
        /// <summary>
        /// This starts non-null, so reference-document is written unless a caller assigns null;
        /// with IsNullable true, a null is then written as an xsi:nil element.
        /// </summary>
        private ReferenceDocumentType _referenceDocument = new ReferenceDocumentType();
        #endregion
 
        public DocumentType()
        {
        }

        /// <summary>
        /// element type
        /// </summary>
        [XmlElement(ElementName = "type", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Enum_Type_Docmuent Type
        {
            get
            {
                return _type;
            }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    NotifyPropertyChanged("Type");
                }
            }
        }

        /// <summary>
        /// element code-ch-depot
        /// </summary>
        [XmlElement(ElementName = "code-ch-depot", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string CodeChDepot
        {
            get
            {
                return _codeChDepot;
            }
            set
            {
                // Like the other properties, this setter raises an event and marks the object dirty.
                if (_codeChDepot != value)
                {
                    _codeChDepot = value;
                    NotifyPropertyChanged("CodeChDepot");
                }
            }
        }

        /// <summary>
        /// element reference-document
        /// </summary>
        [XmlElement(ElementName = "reference-document", IsNullable = true, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]


        public ReferenceDocumentType ReferenceDocument
        {
            get
            {
                return _referenceDocument;
            }
            set
            {
                // There is no equality check here: assigning the same instance, or null, still
                // raises the event and marks the object dirty.
                _referenceDocument = value;
                NotifyPropertyChanged("ReferenceDocument");
            }
        }
        #region "INotifyPropertyChanged implementations"
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        // Create the NotifyPropertyChanged method to raise the event.
        // The caller's information is the property name.
        private void NotifyPropertyChanged(String propertyName)
        {
            // Marking dirty before raising the event means handlers already see IsDirty() return
            // true.
            MarkDirty();
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        #region IDirtyState
        public bool IsDirty()
        {
            return _isDirty;
        }

        public void MarkDirty()
        {
            _isDirty = true;
        }

        /// <summary>
        /// Nothing in this class calls MarkClean; once any property changes, the flag stays set
        /// until a caller clears it.
        /// </summary>
        public void MarkClean()
        {
            _isDirty = false;
        }
        #endregion

    }
}
