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
    public class Effetrelatif {
        
        private System.Collections.Generic.List<RelationEffetRelatifLot> relationseffetsrelatifslotsField;
        
        private string idField;
        
        private string nomnotaireField;
        
        private string villenotaireField;
        
        private string dateeffetrelatifField;
        
        private string dernieredateeffetrelatifField;
        
        private string publicationField;
        
        private string numerobureauField;
        
        private string nombureauField;
        
        private string prixacquisitionField;
        
        private string deviseField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("relations-effets-relatifs-lots")]
        [System.Xml.Serialization.XmlArrayItemAttribute("relation-effet-relatif-lot", typeof(RelationEffetRelatifLot), IsNullable=false)]
        public System.Collections.Generic.List<RelationEffetRelatifLot> relationseffetsrelatifslots {
            get {
                return this.relationseffetsrelatifslotsField;
            }
            set {
                this.relationseffetsrelatifslotsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("nom-notaire")]
        public string nomnotaire {
            get {
                return this.nomnotaireField;
            }
            set {
                this.nomnotaireField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("ville-notaire")]
        public string villenotaire {
            get {
                return this.villenotaireField;
            }
            set {
                this.villenotaireField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("date-effet-relatif")]
        public string dateeffetrelatif {
            get {
                return this.dateeffetrelatifField;
            }
            set {
                this.dateeffetrelatifField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("derniere-date-effet-relatif")]
        public string dernieredateeffetrelatif {
            get {
                return this.dernieredateeffetrelatifField;
            }
            set {
                this.dernieredateeffetrelatifField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string publication {
            get {
                return this.publicationField;
            }
            set {
                this.publicationField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("numero-bureau")]
        public string numerobureau {
            get {
                return this.numerobureauField;
            }
            set {
                this.numerobureauField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("nom-bureau")]
        public string nombureau {
            get {
                return this.nombureauField;
            }
            set {
                this.nombureauField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("prix-acquisition")]
        public string prixacquisition {
            get {
                return this.prixacquisitionField;
            }
            set {
                this.prixacquisitionField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string devise {
            get {
                return this.deviseField;
            }
            set {
                this.deviseField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
    }
}
