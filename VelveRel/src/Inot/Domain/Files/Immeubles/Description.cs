using System;

namespace VelveRel.Inot.Domain.Files.Immeubles
{
    #pragma warning disable
    #pragma warning restore CS1591

    // REMARQUE : le code généré peut nécessiter au moins .NET Framework 4.5 ou .NET Core/Standard 2.0.
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Description {
        
        private string batimentField;
        
        private string escalierField;
        
        private string pretField;
        
        private string debutField;
        
        private string dureeField;
        
        private string montantannuelloyerField;
        
        private string typebailField;
        
        private string payeField;
        
        private string naturemutationField;
        
        private string venteviagerField;
        
        private string taxepubfonciereField;
        
        private string jouissanceField;
        
        private string negociationField;
        
        private string montantcommissionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("batiment")]
        public string Batiment {
            get {
                return this.batimentField;
            }
            set {
                this.batimentField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("escalier")]
        public string Escalier {
            get {
                return this.escalierField;
            }
            set {
                this.escalierField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("pret")]
        public string Pret {
            get {
                return this.pretField;
            }
            set {
                this.pretField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("debut")]
        public string Debut {
            get {
                return this.debutField;
            }
            set {
                this.debutField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("duree")]
        public string Duree {
            get {
                return this.dureeField;
            }
            set {
                this.dureeField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("montant-annuel-loyer")]
        public string MontantAnnuelLoyer {
            get {
                return this.montantannuelloyerField;
            }
            set {
                this.montantannuelloyerField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("type-bail")]
        public string TypeBail {
            get {
                return this.typebailField;
            }
            set {
                this.typebailField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("paye")]
        public string Paye {
            get {
                return this.payeField;
            }
            set {
                this.payeField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("nature-mutation")]
        public string NatureMutation {
            get {
                return this.naturemutationField;
            }
            set {
                this.naturemutationField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("vente-viager")]
        public string VenteViager {
            get {
                return this.venteviagerField;
            }
            set {
                this.venteviagerField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("taxe-pub-fonciere")]
        public string TaxePubFonciere {
            get {
                return this.taxepubfonciereField;
            }
            set {
                this.taxepubfonciereField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string jouissance {
            get {
                return this.jouissanceField;
            }
            set {
                this.jouissanceField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string negociation {
            get {
                return this.negociationField;
            }
            set {
                this.negociationField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("montant-commission")]
        public string montantcommission {
            get {
                return this.montantcommissionField;
            }
            set {
                this.montantcommissionField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
    }
}
