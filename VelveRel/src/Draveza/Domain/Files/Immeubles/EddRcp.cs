using System;
using System.Collections.Generic;

namespace VelveRel.Draveza.Domain.Files.Immeubles
{
    #pragma warning disable
    #pragma warning restore CS1591

    // REMARQUE : le code généré peut nécessiter au moins .NET Framework 4.5 ou .NET Core/Standard 2.0.
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class EddRcp {
        
        private System.Collections.Generic.List<BureauHypotheque> bureauxhypothequesField;
        
        private string nom_notaireField;
        
        private string ville_notaireField;
        
        private string date_acteField;
        
        private string nom_bureau_hypoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("bureaux-hypotheques")]
        [System.Xml.Serialization.XmlArrayItemAttribute("bureau", typeof(BureauHypotheque), IsNullable=false)]
        public System.Collections.Generic.List<BureauHypotheque> bureauxhypotheques {
            get {
                return this.bureauxhypothequesField;
            }
            set {
                this.bureauxhypothequesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nom_notaire {
            get {
                return this.nom_notaireField;
            }
            set {
                this.nom_notaireField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ville_notaire {
            get {
                return this.ville_notaireField;
            }
            set {
                this.ville_notaireField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string date_acte {
            get {
                return this.date_acteField;
            }
            set {
                this.date_acteField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nom_bureau_hypo {
            get {
                return this.nom_bureau_hypoField;
            }
            set {
                this.nom_bureau_hypoField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
    }
}
