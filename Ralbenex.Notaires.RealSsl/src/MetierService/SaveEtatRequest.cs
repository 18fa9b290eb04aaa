#pragma warning disable 1591

namespace Ralbenex.Notaires.RealSsl.MetierService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ecaase.real.not/services/2007/06")]
    public class SaveEtatRequest : ParametreSecuriseType {
        
        private EtatType etatTypeField;
        
        private string racineSignacteField;
        
        private string racineDeposacteField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EtatType EtatType {
            get {
                return this.etatTypeField;
            }
            set {
                this.etatTypeField = value;
                this.RaisePropertyChanged("EtatType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string RacineSignacte {
            get {
                return this.racineSignacteField;
            }
            set {
                this.racineSignacteField = value;
                this.RaisePropertyChanged("RacineSignacte");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string RacineDeposacte {
            get {
                return this.racineDeposacteField;
            }
            set {
                this.racineDeposacteField = value;
                this.RaisePropertyChanged("RacineDeposacte");
            }
        }
    }
}
#pragma warning restore 1591
