using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace VelveRel.Draveza.Domain.Files.Immeubles
{
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot("immeuble", Namespace = "", IsNullable = false)]
    public class Immeuble
    {
        private List<adresse> _adressesList;
        private Description _description;
        private immeubleSyndic _syndic;
        private List<EddRcp> _eddRcpList;
        private List<Effetrelatif> effetsrelatifsField;
        private List<Lot> lotsField;
        private string savedtField;
        private string idField;
        private string natureField;
        private string typeficheField;
        private string nomField;
        private string modebelgiqueField;
        private string isNouvelleCaledonieField;
        private string nextavailableeffetrelatifidField;
        private string nextavailablelotidField;

        public Immeuble()
        {
        }

        [XmlArray("adresses", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("adresse", typeof(adresse), IsNullable = false)]
        public List<adresse> Adresses
        {
            get { return _adressesList; }
            set { _adressesList = value; }
        }

        [XmlElement("description")]
        public Description Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [XmlElement("Syndic")]
        public immeubleSyndic Syndic
        {
            get { return _syndic; }
            set { _syndic = value; }
        }

        [XmlArray("EDDs-RCPs")]
        [XmlArrayItem("EDD", typeof(EddRcp), IsNullable = false)]
        public List<EddRcp> EDDsRCPs
        {
            get { return _eddRcpList; }
            set { _eddRcpList = value; }
        }

        [XmlArray("effets-relatifs")]
        [XmlArrayItem("effet-relatif", typeof(Effetrelatif), IsNullable = false)]
        public List<Effetrelatif> effetsrelatifs
        {
            get { return this.effetsrelatifsField; }
            set { this.effetsrelatifsField = value; }
        }

        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItem("lot", typeof(Lot), IsNullable = false)]
        public List<Lot> lots
        {
            get { return this.lotsField; }
            set { this.lotsField = value; }
        }

        [XmlAttribute()]
        public string savedt
        {
            get
            {
                return this.savedtField;
            }
            set
            {
                this.savedtField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [XmlAttribute]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [XmlAttribute]
        public string nature
        {
            get
            {
                return this.natureField;
            }
            set
            {
                this.natureField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [XmlAttribute(AttributeName = "type-fiche")]
        public string typefiche
        {
            get
            {
                return this.typeficheField;
            }
            set
            {
                this.typeficheField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [XmlAttribute]
        public string nom
        {
            get
            {
                return this.nomField;
            }
            set
            {
                this.nomField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [XmlAttribute(AttributeName = "mode-belgique")]
        public string modebelgique
        {
            get
            {
                return this.modebelgiqueField;
            }
            set
            {
                this.modebelgiqueField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [XmlAttribute]
        public string IsNouvelleCaledonie
        {
            get
            {
                return this.isNouvelleCaledonieField;
            }
            set
            {
                this.isNouvelleCaledonieField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [XmlAttribute(AttributeName = "next-available-effet-relatif-id")]
        public string nextavailableeffetrelatifid
        {
            get
            {
                return this.nextavailableeffetrelatifidField;
            }
            set
            {
                this.nextavailableeffetrelatifidField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [XmlAttribute(AttributeName = "next-available-lot-id")]
        public string nextavailablelotid
        {
            get
            {
                return this.nextavailablelotidField;
            }
            set
            {
                this.nextavailablelotidField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Lot
    {

        private string idField;

        private string numlotField;

        private string numficheField;

        private string designationcourteField;

        private string typeField;

        private string isLinkField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "num-lot")]
        public string numlot
        {
            get
            {
                return this.numlotField;
            }
            set
            {
                this.numlotField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "num-fiche")]
        public string numfiche
        {
            get
            {
                return this.numficheField;
            }
            set
            {
                this.numficheField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "designation-courte")]
        public string designationcourte
        {
            get
            {
                return this.designationcourteField;
            }
            set
            {
                this.designationcourteField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string isLink
        {
            get
            {
                return this.isLinkField;
            }
            set
            {
                this.isLinkField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RelationEffetRelatifLot
    {
        private string iderField;

        private string idlotField;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "id-er")]
        public string ider
        {
            get
            {
                return this.iderField;
            }
            set
            {
                this.iderField = System.Xml.XmlConvert.DecodeName(value);
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "id-lot")]
        public string idlot
        {
            get
            {
                return this.idlotField;
            }
            set
            {
                this.idlotField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class immeubleSyndic
    {

        private List<adresse> adresseField;

        private string nomField;

        [System.Xml.Serialization.XmlElementAttribute("adresse")]
        public List<adresse> adresse
        {
            get
            {
                return this.adresseField;
            }
            set
            {
                this.adresseField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nom
        {
            get
            {
                return this.nomField;
            }
            set
            {
                this.nomField = System.Xml.XmlConvert.DecodeName(value);
            }
        }
    }
}
