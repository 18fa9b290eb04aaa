using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace CyteTra.Entities {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Convention : INotifyPropertyChanged {
        
        private Depot_Convention_Type depotField;
        
        private Formalite_Convention_Type formaliteField;

        public Depot_Convention_Type depot {
            get {
                return this.depotField;
            }
            set {
                this.depotField = value;
                OnPropertyChanged ("depot");
            }
        }

        public Formalite_Convention_Type formalite {
            get {
                return this.formaliteField;
            }
            set {
                this.formaliteField = value;
                OnPropertyChanged ("formalite");
            }
        }
        #region " INotifyPropertyChanged Implementation"

        /// <summary>
        /// Event when a property is changed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property that is has been updated.
        /// </summary>
        /// <param name="Property"></param>
        protected virtual void OnPropertyChanged(string Property)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
            }
        }
    

        #endregion
}
}
