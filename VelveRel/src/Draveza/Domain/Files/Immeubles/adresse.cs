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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class adresse {
        
        private System.Collections.Generic.List<Cadastre> _cadastresField;
        
        private string _voienumeroField;
        
        private string typeField;
        
        private string voieField;
        
        private string cdpostalField;
        
        private string localiteField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("cadastres")]
        [System.Xml.Serialization.XmlArrayItemAttribute("cadastre")]
        public System.Collections.Generic.List<Cadastre> Cadastres {
            get {
                return this._cadastresField;
            }
            set {
                this._cadastresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("voie-numero")]
        public string voienumero {
            get {
                return this._voienumeroField;
            }
            set {
                this._voienumeroField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string voie {
            get {
                return this.voieField;
            }
            set {
                this.voieField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string cdpostal {
            get {
                return this.cdpostalField;
            }
            set {
                this.cdpostalField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string localite {
            get {
                return this.localiteField;
            }
            set {
                this.localiteField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
    }

    // REMARQUE : le code généré peut nécessiter au moins .NET Framework 4.5 ou .NET Core/Standard 2.0.
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class BureauHypotheque {
        
        private string dateField;
        
        private string volumeField;
        
        private string numeroField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
    }

    // REMARQUE : le code généré peut nécessiter au moins .NET Framework 4.5 ou .NET Core/Standard 2.0.
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Cadastre {
        
        private string sectionField;
        
        private string numeroField;
        
        private string indivisionField;
        
        private string lieuditField;
        
        private string contenancehaField;
        
        private string contenancearesField;
        
        private string contenancecaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string indivision {
            get {
                return this.indivisionField;
            }
            set {
                this.indivisionField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("lieu-dit")]
        public string lieudit {
            get {
                return this.lieuditField;
            }
            set {
                this.lieuditField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("contenance-ha")]
        public string contenanceha {
            get {
                return this.contenancehaField;
            }
            set {
                this.contenancehaField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("contenance-ares")]
        public string contenanceares {
            get {
                return this.contenancearesField;
            }
            set {
                this.contenancearesField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("contenance-ca")]
        public string contenanceca {
            get {
                return this.contenancecaField;
            }
            set {
                this.contenancecaField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
    }

    // REMARQUE : le code généré peut nécessiter au moins .NET Framework 4.5 ou .NET Core/Standard 2.0.
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class adresseCadastres {
        
        private Cadastre[] cadastreField;
        
        private string gerer_en_m_carreField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cadastre")]
        public Cadastre[] cadastre {
            get {
                return this.cadastreField;
            }
            set {
                this.cadastreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gerer_en_m_carre {
            get {
                return this.gerer_en_m_carreField;
            }
            set {
                this.gerer_en_m_carreField = value;
            }
        }
    }
}
