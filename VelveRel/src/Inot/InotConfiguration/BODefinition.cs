using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;


namespace VelveRel.Inot.InotConfiguration
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute("AliasName", Namespace = "", IsNullable = false)]
    public class AliasList
    {
        private System.Collections.Generic.List<AliasItem> itemsField = new List<AliasItem>();

        [System.Xml.Serialization.XmlElementAttribute("add")]
        public System.Collections.Generic.List<AliasItem> Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        internal AliasItem Find(AliasKey aliasKey)
        {
            return itemsField.Find(a => string.Compare(a.Key, aliasKey.Key, true) == 0);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class AliasItem
    {
        [System.Xml.Serialization.XmlAttributeAttribute("key")]
        public string Key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("value")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }


        private string keyField;

        private string valueField;
    }
}
