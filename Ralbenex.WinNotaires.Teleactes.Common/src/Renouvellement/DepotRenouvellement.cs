/*
 * Holds the deposit part of a renewal as a plain XML-serializable object with six values, two of
 * them child objects that are created on first read so their getters never return null.
 * Renouvellement exposes one of these as its Depot element, and each property maps to an
 * unqualified element of the same name.
 */
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.Renouvellement
{
    /// <summary>
    /// XmlType sets the schema type name to Depot_Renouvellement_Type, which differs from the
    /// element name the parent writes for it (Depot).
    /// </summary>
    [XmlRoot, XmlType(TypeName = "Depot_Renouvellement_Type"), Serializable()]
    public class DepotRenouvellement : ComparableType<DepotRenouvellement>, INotifyPropertyChanged
    {

        private ActionCHType _actionCH;

        private ZalsaRen.WinNotaires.Common.Teleactes.Enum_Nature_Formalite_Renouvellement
            _natureformalite;

        /// <summary>
        /// The three DateTime fields start at DateTime.MinValue, and nothing here marks them
        /// optional, so an unset date is still written, as 0001-01-01T00:00:00.
        /// </summary>
        private System.DateTime _dateacte;

        private System.DateTime _dateeffet;

        private System.DateTime _dateinscriptioninitiale;

        /// <summary>
        /// Charges is a plain bool with no optional marker, so an unset value is written as
        /// &lt;Charges&gt;false&lt;/Charges&gt; rather than left out.
        /// </summary>
        private bool _charges;

        private DisposantBeneficiaireType _personnes;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "ActionCH")]
        public ActionCHType ActionCH
        {
            get
            {
                // Creating the child on first read means a null assigned through the setter is
                // replaced by an empty object on the next get. XmlSerializer reads through this
                // getter, so it always writes an ActionCH element.
                if (this._actionCH == null) this._actionCH = new ActionCHType();
                return this._actionCH;
            }
            set { this._actionCH = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Natureformalite")]
        public ZalsaRen.WinNotaires.Common.Teleactes.Enum_Nature_Formalite_Renouvellement
            Natureformalite
        {
            get { return this._natureformalite; }
            set { this._natureformalite = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Dateacte")]
        public System.DateTime Dateacte
        {
            get { return this._dateacte; }
            set { this._dateacte = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Dateeffet")]
        public System.DateTime Dateeffet
        {
            get { return this._dateeffet; }
            set { this._dateeffet = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Dateinscriptioninitiale")]
        public System.DateTime Dateinscriptioninitiale
        {
            get { return this._dateinscriptioninitiale; }
            set { this._dateinscriptioninitiale = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Charges")]
        public bool Charges
        {
            get { return this._charges; }
            set { this._charges = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Personnes")]
        public DisposantBeneficiaireType Personnes
        {
            get
            {
                if (this._personnes == null) this._personnes = new DisposantBeneficiaireType();
                return this._personnes;
            }
            set { this._personnes = value; }
        }

        public DepotRenouvellement()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; with no subscriber the delegate
        /// is null and invoking it would throw.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
