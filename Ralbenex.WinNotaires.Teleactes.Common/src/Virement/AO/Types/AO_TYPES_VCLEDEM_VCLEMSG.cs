/*
 * Defines two XmlSerializer-mapped types. VCLEDEM carries two dates, a CPTE account, a DEVISE
 * string and a REFVIRT element. VCLEMSG carries an Entier integer, a Chaine string and a REFVIRT
 * element. Class-typed members are created on first read, so CPTE and REFVIRT are always written,
 * while DEVISE, Entier and Chaine are left out when null.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "VCLEDEM", Namespace = "types.schema.notaire.edi.icdc.fr")]
    public class VCLEDEM {
        
        private System.DateTime __DTDEB;
        
        private System.DateTime __DTFIN;
        
        private tCPT __CPTE;
        
        private string __DEVISE;
        
        private tREFVIRT __REFVIRT;
        
        /// <summary>
        /// The date data type writes only the calendar day. The time of day is dropped on output
        /// and comes back as midnight on input.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DTDEB", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date", Namespace = "types.schema.notaire.edi.icdc.fr")]
        public System.DateTime DTDEB {
            get {
                       return this.__DTDEB;
                   }
            set {
                        this.__DTDEB = value;
                    }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DTFIN", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "date", Namespace = "types.schema.notaire.edi.icdc.fr")]
        public System.DateTime DTFIN {
            get {
                       return this.__DTFIN;
                   }
            set {
                        this.__DTFIN = value;
                    }
        }
        
        /// <summary>
        /// Replaced with a new tCPT when null on read, so a CPTE element is always serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(tCPT), ElementName = "CPTE", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "types.schema.notaire.edi.icdc.fr")]
        public tCPT CPTE {
            get {
                       if ((this.__CPTE == null))
                           this.__CPTE = new tCPT();
						return this.__CPTE;
                   }
            set {
                        this.__CPTE = value;
                    }
        }
        
        /// <summary>
        /// Null leaves the DEVISE element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DEVISE", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "types.schema.notaire.edi.icdc.fr")]
        public string DEVISE {
            get {
                       return this.__DEVISE;
                   }
            set {
                        this.__DEVISE = value;
                    }
        }
        
        /// <summary>
        /// Created on first read, so a REFVIRT element is always written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(tREFVIRT), ElementName = "REFVIRT", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "types.schema.notaire.edi.icdc.fr")]
        public tREFVIRT REFVIRT {
            get {
                       if ((this.__REFVIRT == null))
                           this.__REFVIRT = new tREFVIRT();
						return this.__REFVIRT;
                   }
            set {
                        this.__REFVIRT = value;
                    }
        }

        /// <summary>
        /// DateTime members can't be null and are always serialized. A VCLEDEM whose dates are
        /// never set therefore sends the current local date for both DTDEB and DTFIN.
        /// </summary>
        public VCLEDEM() {
            this.__DTDEB = System.DateTime.Now;
            this.__DTFIN = System.DateTime.Now;
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "VCLEMSG", Namespace = "types.schema.notaire.edi.icdc.fr")]
    public class VCLEMSG {
        
        private string __Entier;
        
        private string __Chaine;
        
        private tREFVIRT __REFVIRT;

        /// <summary>
        /// Kept as a string because XmlSerializer maps the unbounded xs:integer type to string.
        /// Null leaves the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Entier", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer", Namespace = "types.schema.notaire.edi.icdc.fr")]
        public string Entier {
            get {
                       return this.__Entier;
                   }
            set {
                        this.__Entier = value;
                    }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Chaine", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "types.schema.notaire.edi.icdc.fr")]
        public string Chaine {
            get {
                       return this.__Chaine;
                   }
            set {
                        this.__Chaine = value;
                    }
        }
        
        /// <summary>
        /// Created on first read as in VCLEDEM, so REFVIRT is always written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(tREFVIRT), ElementName = "REFVIRT", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "types.schema.notaire.edi.icdc.fr")]
        public tREFVIRT REFVIRT {
            get {
                       if ((this.__REFVIRT == null))
                           this.__REFVIRT = new tREFVIRT();
						return this.__REFVIRT;
                   }
            set {
                        this.__REFVIRT = value;
                    }
        }
    }
}
