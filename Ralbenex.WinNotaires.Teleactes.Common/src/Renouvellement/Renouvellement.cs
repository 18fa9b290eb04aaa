/*
 * Top-level renewal object pairing a Depot element (DepotRenouvellement) with a Formalite element
 * (FormaliteRenouvellement). Both are created on first read, so serializing new Renouvellement()
 * yields a root element named Renouvellement holding both sections, with every nested
 * create-on-read child written as an empty default.
 */
using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Common.Renouvellement
{
    [XmlRoot, XmlType(TypeName = "Renouvellement"), Serializable()]
    public class Renouvellement : ComparableType<Renouvellement>, INotifyPropertyChanged
    {
        #region

        private DepotRenouvellement _depot;

        private FormaliteRenouvellement _formalite;

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Depot")]
        public DepotRenouvellement Depot
        {
            get
            {
                if ((this._depot == null))
                {
                    this._depot = new DepotRenouvellement();
                }
                return this._depot;
            }
            set { this._depot = value; }
        }

        [XmlElement(Form = XmlSchemaForm.Unqualified, ElementName = "Formalite")]
        public FormaliteRenouvellement Formalite
        {
            get
            {
                // Same null-check-then-create as Depot, split over several lines. A null set
                // through the setter is replaced by a new FormaliteRenouvellement on the next
                // read.
                if (
                    this._formalite ==
                    null) this._formalite = new FormaliteRenouvellement();
                return this._formalite;
            }
            set { this._formalite = value; }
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
