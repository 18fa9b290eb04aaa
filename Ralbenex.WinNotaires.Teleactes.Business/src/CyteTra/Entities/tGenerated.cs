namespace CyteTra.Entities {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interoperabilite.real.not/FR/V3")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://interoperabilite.real.not/FR/V3", IsNullable=true)]
    public partial class Affaire_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Personne_Physique_Type personne_physiqueField;
        
        private Personne_Morale_Type personne_moraleField;
        
        private Adresse_Type adresseField;

        public Personne_Physique_Type personne_physique {
            get {
                return this.personne_physiqueField;
            }
            set {
                this.personne_physiqueField = value;
                this.OnPropertyChanged("personne_physique");
            }
        }
        
        public Personne_Morale_Type personne_morale {
            get {
                return this.personne_moraleField;
            }
            set {
                this.personne_moraleField = value;
                this.OnPropertyChanged("personne_morale");
            }
        }
        
        public Adresse_Type adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
                this.OnPropertyChanged("adresse");
            }
        }

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interoperabilite.real.not/FR/V3")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://interoperabilite.real.not/FR/V3", IsNullable=true)]
    public partial class Personne_Physique_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Prenom_Etat_Civil_Type[] prenomField;
        
        private string civiliteField;
        
        private string nomField;

        [System.Xml.Serialization.XmlElementAttribute("prenom")]
        public Prenom_Etat_Civil_Type[] prenom {
            get {
                return this.prenomField;
            }
            set {
                this.prenomField = value;
                this.OnPropertyChanged("prenom");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string civilite {
            get {
                return this.civiliteField;
            }
            set {
                this.civiliteField = value;
                this.OnPropertyChanged("civilite");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
                this.OnPropertyChanged("nom");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interoperabilite.real.not/FR/V3")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://interoperabilite.real.not/FR/V3", IsNullable=true)]
    public partial class Prenom_Etat_Civil_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numeroField;
        
        private string prenomField;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
                this.OnPropertyChanged("numero");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string prenom {
            get {
                return this.prenomField;
            }
            set {
                this.prenomField = value;
                this.OnPropertyChanged("prenom");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interoperabilite.real.not/FR/V3")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://interoperabilite.real.not/FR/V3", IsNullable=true)]
    public partial class Personne_Morale_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string raison_socialeField;
        
        private string immatriculationField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string raison_sociale {
            get {
                return this.raison_socialeField;
            }
            set {
                this.raison_socialeField = value;
                this.OnPropertyChanged("raison_sociale");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string immatriculation {
            get {
                return this.immatriculationField;
            }
            set {
                this.immatriculationField = value;
                this.OnPropertyChanged("immatriculation");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://interoperabilite.real.not/FR/V3")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://interoperabilite.real.not/FR/V3", IsNullable=true)]
    public partial class Adresse_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ligne2Field;
        
        private string ligne3Field;
        
        private string voie_numeroField;
        
        private string voie_extensionField;
        
        private Enum_Type_Voies voie_typeField;
        
        private bool voie_typeFieldSpecified;
        
        private string voieField;
        
        private string lieu_ditField;
        
        private string code_postalField;
        
        private string localiteField;
        
        private string code_iso_paysField;
        
        private string libelle_paysField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ligne2 {
            get {
                return this.ligne2Field;
            }
            set {
                this.ligne2Field = value;
                this.OnPropertyChanged("ligne2");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ligne3 {
            get {
                return this.ligne3Field;
            }
            set {
                this.ligne3Field = value;
                this.OnPropertyChanged("ligne3");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string voie_numero {
            get {
                return this.voie_numeroField;
            }
            set {
                this.voie_numeroField = value;
                this.OnPropertyChanged("voie_numero");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string voie_extension {
            get {
                return this.voie_extensionField;
            }
            set {
                this.voie_extensionField = value;
                this.OnPropertyChanged("voie_extension");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public Enum_Type_Voies voie_type {
            get {
                return this.voie_typeField;
            }
            set {
                this.voie_typeField = value;
                this.OnPropertyChanged("voie_type");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voie_typeSpecified {
            get {
                return this.voie_typeFieldSpecified;
            }
            set {
                this.voie_typeFieldSpecified = value;
                this.OnPropertyChanged("voie_typeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string voie {
            get {
                return this.voieField;
            }
            set {
                this.voieField = value;
                this.OnPropertyChanged("voie");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lieu_dit {
            get {
                return this.lieu_ditField;
            }
            set {
                this.lieu_ditField = value;
                this.OnPropertyChanged("lieu_dit");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string code_postal {
            get {
                return this.code_postalField;
            }
            set {
                this.code_postalField = value;
                this.OnPropertyChanged("code_postal");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string localite {
            get {
                return this.localiteField;
            }
            set {
                this.localiteField = value;
                this.OnPropertyChanged("localite");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string code_iso_pays {
            get {
                return this.code_iso_paysField;
            }
            set {
                this.code_iso_paysField = value;
                this.OnPropertyChanged("code_iso_pays");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string libelle_pays {
            get {
                return this.libelle_paysField;
            }
            set {
                this.libelle_paysField = value;
                this.OnPropertyChanged("libelle_pays");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Usager", Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public partial class Usager_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string crpcenField;
        
        private string nomField;
        
        private Enum_Type_Usager typeusagerField;
        
        private bool perceptionfraisField;
        
        private Adresse_Usager_Type adresseusagerField;
        
        private Rib_Bancaire_Type ribusagerField;
        
        private Iban_Type1 ibanusagerField;

        public string crpcen {
            get {
                return this.crpcenField;
            }
            set {
                this.crpcenField = value;
                this.OnPropertyChanged("crpcen");
            }
        }
        
        public string nom {
            get {
                return this.nomField;
            }
            set {
                this.nomField = value;
                this.OnPropertyChanged("nom");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("type-usager")]
        public Enum_Type_Usager typeusager {
            get {
                return this.typeusagerField;
            }
            set {
                this.typeusagerField = value;
                this.OnPropertyChanged("typeusager");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("perception-frais")]
        public bool perceptionfrais {
            get {
                return this.perceptionfraisField;
            }
            set {
                this.perceptionfraisField = value;
                this.OnPropertyChanged("perceptionfrais");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("adresse-usager")]
        public Adresse_Usager_Type adresseusager {
            get {
                return this.adresseusagerField;
            }
            set {
                this.adresseusagerField = value;
                this.OnPropertyChanged("adresseusager");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rib-usager")]
        public Rib_Bancaire_Type ribusager {
            get {
                return this.ribusagerField;
            }
            set {
                this.ribusagerField = value;
                this.OnPropertyChanged("ribusager");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("iban-usager")]
        public Iban_Type1 ibanusager {
            get {
                return this.ibanusagerField;
            }
            set {
                this.ibanusagerField = value;
                this.OnPropertyChanged("ibanusager");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Adresse_Usager_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string residencebatimentField;
        
        private string numerolibelleField;
        
        private string lieuditField;
        
        private string codepostalField;
        
        private string communeField;
        
        private string lieuresidenceField;
        
        private string telephoneField;
        
        private string faxField;
        
        private bool infomelField;
        
        private string melField;

        [System.Xml.Serialization.XmlAttributeAttribute("residence-batiment")]
        public string residencebatiment {
            get {
                return this.residencebatimentField;
            }
            set {
                this.residencebatimentField = value;
                this.OnPropertyChanged("residencebatiment");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("numero-libelle")]
        public string numerolibelle {
            get {
                return this.numerolibelleField;
            }
            set {
                this.numerolibelleField = value;
                this.OnPropertyChanged("numerolibelle");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lieu-dit")]
        public string lieudit {
            get {
                return this.lieuditField;
            }
            set {
                this.lieuditField = value;
                this.OnPropertyChanged("lieudit");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("code-postal", DataType="nonNegativeInteger")]
        public string codepostal {
            get {
                return this.codepostalField;
            }
            set {
                this.codepostalField = value;
                this.OnPropertyChanged("codepostal");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string commune {
            get {
                return this.communeField;
            }
            set {
                this.communeField = value;
                this.OnPropertyChanged("commune");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lieu-residence")]
        public string lieuresidence {
            get {
                return this.lieuresidenceField;
            }
            set {
                this.lieuresidenceField = value;
                this.OnPropertyChanged("lieuresidence");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string telephone {
            get {
                return this.telephoneField;
            }
            set {
                this.telephoneField = value;
                this.OnPropertyChanged("telephone");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
                this.OnPropertyChanged("fax");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("info-mel")]
        public bool infomel {
            get {
                return this.infomelField;
            }
            set {
                this.infomelField = value;
                this.OnPropertyChanged("infomel");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string mel {
            get {
                return this.melField;
            }
            set {
                this.melField = value;
                this.OnPropertyChanged("mel");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Rib_Bancaire_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codebanqueField;
        
        private string codeguichetField;
        
        private string compteField;
        
        private string domiciliationField;

        [System.Xml.Serialization.XmlElementAttribute("code-banque")]
        public string codebanque {
            get {
                return this.codebanqueField;
            }
            set {
                this.codebanqueField = value;
                this.OnPropertyChanged("codebanque");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("code-guichet")]
        public string codeguichet {
            get {
                return this.codeguichetField;
            }
            set {
                this.codeguichetField = value;
                this.OnPropertyChanged("codeguichet");
            }
        }
        
        public string compte {
            get {
                return this.compteField;
            }
            set {
                this.compteField = value;
                this.OnPropertyChanged("compte");
            }
        }
        
        public string domiciliation {
            get {
                return this.domiciliationField;
            }
            set {
                this.domiciliationField = value;
                this.OnPropertyChanged("domiciliation");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Iban_Type", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Iban_Type", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Iban_Type1 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string zonecpyctrField;
        
        private string zonebbanField;
        
        private string domiciliationField;
        
        private Iban_TypeBic bicField;

        [System.Xml.Serialization.XmlElementAttribute("zone-cpyctr")]
        public string zonecpyctr {
            get {
                return this.zonecpyctrField;
            }
            set {
                this.zonecpyctrField = value;
                this.OnPropertyChanged("zonecpyctr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("zone-bban")]
        public string zonebban {
            get {
                return this.zonebbanField;
            }
            set {
                this.zonebbanField = value;
                this.OnPropertyChanged("zonebban");
            }
        }
        
        public string domiciliation {
            get {
                return this.domiciliationField;
            }
            set {
                this.domiciliationField = value;
                this.OnPropertyChanged("domiciliation");
            }
        }
        
        public Iban_TypeBic bic {
            get {
                return this.bicField;
            }
            set {
                this.bicField = value;
                this.OnPropertyChanged("bic");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://teleactes.real.not/v2009")]
    public partial class Iban_TypeBic : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string zonebicField;

        [System.Xml.Serialization.XmlElementAttribute("zone-bic")]
        public string zonebic {
            get {
                return this.zonebicField;
            }
            set {
                this.zonebicField = value;
                this.OnPropertyChanged("zonebic");
            }
        }

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=false)]
    public partial class Virement : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numeroField;
        
        private decimal montantField;
        
        private string libelleField;
        
        private System.DateTime dateField;
        
        private string referenceexterneField;

        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
                this.OnPropertyChanged("numero");
            }
        }
        
        public decimal montant {
            get {
                return this.montantField;
            }
            set {
                this.montantField = value;
                this.OnPropertyChanged("montant");
            }
        }
        
        public string libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
                this.OnPropertyChanged("libelle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                this.OnPropertyChanged("date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("reference-externe")]
        public string referenceexterne {
            get {
                return this.referenceexterneField;
            }
            set {
                this.referenceexterneField = value;
                this.OnPropertyChanged("referenceexterne");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Action_CH_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Enum_Action_CH typeactionField;
        
        private string numeroactionField;
        
        private string referenceactionField;

        [System.Xml.Serialization.XmlElementAttribute("type-action")]
        public Enum_Action_CH typeaction {
            get {
                return this.typeactionField;
            }
            set {
                this.typeactionField = value;
                this.OnPropertyChanged("typeaction");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("numero-action", DataType="nonNegativeInteger")]
        public string numeroaction {
            get {
                return this.numeroactionField;
            }
            set {
                this.numeroactionField = value;
                this.OnPropertyChanged("numeroaction");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("reference-action")]
        public string referenceaction {
            get {
                return this.referenceactionField;
            }
            set {
                this.referenceactionField = value;
                this.OnPropertyChanged("referenceaction");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Adresse_Type", Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute("Adresse_Type", Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Adresse_Type1 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ligne2Field;
        
        private string ligne3Field;
        
        private string bpField;
        
        private string voienumeroField;
        
        private string voieextensionField;
        
        private Enum_Type_Voies1 voietypeField;
        
        private bool voietypeFieldSpecified;
        
        private string voieField;
        
        private string lieuditField;
        
        private string codepostalField;
        
        private string localiteField;
        
        private string libellepaysField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ligne2 {
            get {
                return this.ligne2Field;
            }
            set {
                this.ligne2Field = value;
                this.OnPropertyChanged("ligne2");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ligne3 {
            get {
                return this.ligne3Field;
            }
            set {
                this.ligne3Field = value;
                this.OnPropertyChanged("ligne3");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string bp {
            get {
                return this.bpField;
            }
            set {
                this.bpField = value;
                this.OnPropertyChanged("bp");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("voie-numero", DataType="nonNegativeInteger")]
        public string voienumero {
            get {
                return this.voienumeroField;
            }
            set {
                this.voienumeroField = value;
                this.OnPropertyChanged("voienumero");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("voie-extension")]
        public string voieextension {
            get {
                return this.voieextensionField;
            }
            set {
                this.voieextensionField = value;
                this.OnPropertyChanged("voieextension");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("voie-type")]
        public Enum_Type_Voies1 voietype {
            get {
                return this.voietypeField;
            }
            set {
                this.voietypeField = value;
                this.OnPropertyChanged("voietype");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voietypeSpecified {
            get {
                return this.voietypeFieldSpecified;
            }
            set {
                this.voietypeFieldSpecified = value;
                this.OnPropertyChanged("voietypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string voie {
            get {
                return this.voieField;
            }
            set {
                this.voieField = value;
                this.OnPropertyChanged("voie");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lieu-dit")]
        public string lieudit {
            get {
                return this.lieuditField;
            }
            set {
                this.lieuditField = value;
                this.OnPropertyChanged("lieudit");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("code-postal", DataType="nonNegativeInteger")]
        public string codepostal {
            get {
                return this.codepostalField;
            }
            set {
                this.codepostalField = value;
                this.OnPropertyChanged("codepostal");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string localite {
            get {
                return this.localiteField;
            }
            set {
                this.localiteField = value;
                this.OnPropertyChanged("localite");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("libelle-pays")]
        public string libellepays {
            get {
                return this.libellepaysField;
            }
            set {
                this.libellepaysField = value;
                this.OnPropertyChanged("libellepays");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Article_CGI_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numeroField;
        
        private string libelleField;
        
        private string niveau1Field;
        
        private string niveau2Field;
        
        private string niveau3Field;
        
        private string niveau4Field;
        
        private string niveau5Field;
        
        private string niveau6Field;

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
                this.OnPropertyChanged("numero");
            }
        }
        
        public string libelle {
            get {
                return this.libelleField;
            }
            set {
                this.libelleField = value;
                this.OnPropertyChanged("libelle");
            }
        }
        
        public string niveau1 {
            get {
                return this.niveau1Field;
            }
            set {
                this.niveau1Field = value;
                this.OnPropertyChanged("niveau1");
            }
        }
        
        public string niveau2 {
            get {
                return this.niveau2Field;
            }
            set {
                this.niveau2Field = value;
                this.OnPropertyChanged("niveau2");
            }
        }
        
        public string niveau3 {
            get {
                return this.niveau3Field;
            }
            set {
                this.niveau3Field = value;
                this.OnPropertyChanged("niveau3");
            }
        }
        
        public string niveau4 {
            get {
                return this.niveau4Field;
            }
            set {
                this.niveau4Field = value;
                this.OnPropertyChanged("niveau4");
            }
        }
        
        public string niveau5 {
            get {
                return this.niveau5Field;
            }
            set {
                this.niveau5Field = value;
                this.OnPropertyChanged("niveau5");
            }
        }
        
        public string niveau6 {
            get {
                return this.niveau6Field;
            }
            set {
                this.niveau6Field = value;
                this.OnPropertyChanged("niveau6");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://teleactes.real.not/v2009")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://teleactes.real.not/v2009", IsNullable=true)]
    public partial class Autre_Formalite_Publiee_Type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Reference_Formalite_Type referenceautreformaliteField;
        
        private string codechdepotField;

        [System.Xml.Serialization.XmlElementAttribute("reference-autre-formalite")]
        public Reference_Formalite_Type referenceautreformalite {
            get {
                return this.referenceautreformaliteField;
            }
            set {
                this.referenceautreformaliteField = value;
                this.OnPropertyChanged("referenceautreformalite");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("code-ch-depot")]
        public string codechdepot {
            get {
                return this.codechdepotField;
            }
            set {
                this.codechdepotField = value;
                this.OnPropertyChanged("codechdepot");
            }
        }
        		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void OnPropertyChanged(string Property) {
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
			if ((handler != null)) {
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(Property));
			}
		}
    }
}
