/*
 * Holds the figures of the secured claim of a renewal: a name, three decimal values and a due
 * date, all written as unqualified elements. FormaliteRenouvellement exposes it as its
 * Creancegarantie element.
 */
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Common.Renouvellement
{
    [XmlRoot, XmlType(TypeName = "Formalite_Renouvellement_TypeCreancegarantie"), Serializable()]
    public class FormaliteRenouvellementCreanceGarantie : ComparableType<FormaliteRenouvellementCreanceGarantie>, INotifyPropertyChanged
    {
        #region Debut_Fichier

        /// <summary>
        /// Starting from string.Empty rather than null makes XmlSerializer write an empty
        /// &lt;Nomsurete /&gt; element for a new object. If null is assigned through the setter,
        /// the element is left out instead.
        /// </summary>
        private string _nomsurete = string.Empty;

        /// <summary>
        /// The decimals carry no rounding or range check and keep their scale, so 150000.50m is
        /// written as 150000.50 and an unset value as 0.
        /// </summary>
        private decimal _montantcapital;

        /// <summary>
        /// An unset Dateexigibilite stays at DateTime.MinValue and is still serialized, since
        /// nothing here marks it optional.
        /// </summary>
        private System.DateTime _dateexigibilite;

        private decimal _tauxinteret;

        private decimal _montantaccessoires;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Nomsurete")]
        public string Nomsurete
        {
            get { return this._nomsurete; }
            set { this._nomsurete = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Montantcapital")]
        public decimal Montantcapital
        {
            get { return this._montantcapital; }
            set { this._montantcapital = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Dateexigibilite")]
        public System.DateTime Dateexigibilite
        {
            get { return this._dateexigibilite; }
            set { this._dateexigibilite = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Tauxinteret")]
        public decimal Tauxinteret
        {
            get { return this._tauxinteret; }
            set { this._tauxinteret = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Montantaccessoires")]
        public decimal Montantaccessoires
        {
            get { return this._montantaccessoires; }
            set { this._montantaccessoires = value; }
        }

        public FormaliteRenouvellementCreanceGarantie()
        {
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
