namespace Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ecaase.real.not/2016/04")]
    public class PersonneMoraleType {
        
        private string personneRepresentantField;
        
        private string qualiteField;
        
        private string raisonSocialeField;
        
        private ValeurReferentielType categorieJuridiqueField;
        
        private string immatriculationField;
        
        private string villeSiegeSocialField;
        
        private ValeurReferentielType situationRcsField;
        
        private string sigleField;
        
        private string dateDepotStatutsField;
        
        private string lieuDepotStatutsField;
        
        private AdresseType adresseField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string PersonneRepresentant {
            get {
                return this.personneRepresentantField;
            }
            set {
                this.personneRepresentantField = value;
            }
        }
        
        public string Qualite {
            get {
                return this.qualiteField;
            }
            set {
                this.qualiteField = value;
            }
        }
        
        public string RaisonSociale {
            get {
                return this.raisonSocialeField;
            }
            set {
                this.raisonSocialeField = value;
            }
        }
        
        public ValeurReferentielType CategorieJuridique {
            get {
                return this.categorieJuridiqueField;
            }
            set {
                this.categorieJuridiqueField = value;
            }
        }
        
        public string Immatriculation {
            get {
                return this.immatriculationField;
            }
            set {
                this.immatriculationField = value;
            }
        }
        
        public string VilleSiegeSocial {
            get {
                return this.villeSiegeSocialField;
            }
            set {
                this.villeSiegeSocialField = value;
            }
        }
        
        public ValeurReferentielType SituationRcs {
            get {
                return this.situationRcsField;
            }
            set {
                this.situationRcsField = value;
            }
        }
        
        public string Sigle {
            get {
                return this.sigleField;
            }
            set {
                this.sigleField = value;
            }
        }
        
        public string DateDepotStatuts {
            get {
                return this.dateDepotStatutsField;
            }
            set {
                this.dateDepotStatutsField = value;
            }
        }
        
        public string LieuDepotStatuts {
            get {
                return this.lieuDepotStatutsField;
            }
            set {
                this.lieuDepotStatutsField = value;
            }
        }
        
        public AdresseType Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
