/*
 * Maps a transfer operation and its parts onto XML elements in one shared namespace, so that
 * XmlSerializer can write and read them. tAVOPERE holds one VIREMENT and a list of MSG entries.
 * tVIREMENT carries dates, a currency and nested references, tEXTRAIT describes a statement with
 * balances and a related account, and tCPT holds account and bank details as plain strings.
 * Object-valued children are created by their getters on first read, so those properties never
 * return null and the serializer writes their element even when nothing was set. Dates start at
 * the local construction time and change only when a caller or the XML supplies a value.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;

    /// <summary>
    /// Wraps a CLEEXTCollection and routes every list-style member through the CLEEXTCollection
    /// property, so the first call of any member creates the inner collection. Because that
    /// property carries XmlElement rather than XmlArray, each CLEEXT is written as a direct child
    /// of the REFEXT element, with no intermediate list element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="REFEXT", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class REFEXT {
        
        /// <summary>
        /// Stays null until the getter or setter runs. The setter can put null back, and the next
        /// read then builds a new empty collection.
        /// </summary>
        private CLEEXTCollection __CLEEXTCollection;

        /// <summary>
        /// DispId -4 is the COM id for the standard enumerator, which lets COM clients enumerate
        /// this object. C# foreach also binds to this public method by pattern, although REFEXT
        /// does not implement IEnumerable. Cast yields items lazily, so an element that is not a
        /// CLEEXT throws InvalidCastException only when enumeration reaches it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.Generic.IEnumerator<CLEEXT> GetEnumerator() {
            return System.Linq.Enumerable.Cast<CLEEXT>(this.CLEEXTCollection).GetEnumerator();
        }

        /// <summary>
        /// Goes through the lazy property, so adding to a new REFEXT first creates the inner
        /// collection and then hands back what that collection's Add returns.
        /// </summary>
        public CLEEXT Add(CLEEXT obj) {
            return this.CLEEXTCollection.Add(obj);
        }

        /// <summary>
        /// Read-only: to replace an entry at a position, go through CLEEXTCollection directly.
        /// XmlIgnore keeps the member out of the XML mapping.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CLEEXT this[int index] {
            get {
                return this.CLEEXTCollection[index];
            }
        }

        /// <summary>
        /// Reading Count on a new REFEXT creates an empty collection and returns 0 rather than
        /// failing on null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.CLEEXTCollection.Count;
            }
        }

        /// <summary>
        /// Empties the existing instance rather than replacing it, so any other holder of the same
        /// collection sees it cleared.
        /// </summary>
        public void Clear() {
            this.CLEEXTCollection.Clear();
        }

        /// <summary>
        /// Removes by value, not by position: the entry found at index is passed to the
        /// collection's Remove. With duplicates, the entry actually removed depends on that Remove.
        /// The entry read at index is returned either way.
        /// </summary>
        public CLEEXT Remove(int index) {
            CLEEXT item = this.CLEEXTCollection[index];
            this.CLEEXTCollection.Remove(item);
            return item;
        }

        /// <summary>
        /// The cast reaches ArrayList's untyped Remove(object), which accepts any object and leaves
        /// the list unchanged when no element equals obj.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.CLEEXTCollection)).Remove(obj);
        }

        /// <summary>
        /// Never returns null, so callers can add items without a null check. An empty collection
        /// produces no CLEEXT elements in the output.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(CLEEXT), ElementName="CLEEXT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public CLEEXTCollection CLEEXTCollection {
            get {
                if ((this.__CLEEXTCollection == null)) {
                    this.__CLEEXTCollection = new CLEEXTCollection();
                }
                return this.__CLEEXTCollection;
            }
            set {
                this.__CLEEXTCollection = value;
            }
        }
    }
    
    /// <summary>
    /// Same shape as REFEXT, but for CLEMSG items. Every member goes through the lazily created
    /// CLEMSGCollection, and items serialize as repeated CLEMSG children with no wrapping list
    /// element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="REFMSG", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class REFMSG {
        
        private CLEMSGCollection __CLEMSGCollection;

        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.Generic.IEnumerator<CLEMSG> GetEnumerator() {
            // foreach binds here by pattern. Cast throws at the first element that is not a
            // CLEMSG.
            return System.Linq.Enumerable.Cast<CLEMSG>(this.CLEMSGCollection).GetEnumerator();
        }

        public CLEMSG Add(CLEMSG obj) {
            return this.CLEMSGCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CLEMSG this[int index] {
            get {
                return this.CLEMSGCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.CLEMSGCollection.Count;
            }
        }

        public void Clear() {
            this.CLEMSGCollection.Clear();
        }

        /// <summary>
        /// The item is located by index and then removed by value. The removal therefore follows
        /// the collection's own Remove rule for duplicates rather than the position given.
        /// </summary>
        public CLEMSG Remove(int index) {
            CLEMSG item = this.CLEMSGCollection[index];
            this.CLEMSGCollection.Remove(item);
            return item;
        }

        /// <summary>
        /// Goes through ArrayList's untyped Remove, so an object of any type can be passed. No
        /// match leaves the list unchanged.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.CLEMSGCollection)).Remove(obj);
        }

        /// <summary>
        /// Lazy creation means Count, Clear and Add all work on a new REFMSG. An empty list writes
        /// no CLEMSG element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(CLEMSG), ElementName="CLEMSG", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public CLEMSGCollection CLEMSGCollection {
            get {
                if ((this.__CLEMSGCollection == null)) {
                    this.__CLEMSGCollection = new CLEMSGCollection();
                }
                return this.__CLEMSGCollection;
            }
            set {
                this.__CLEMSGCollection = value;
            }
        }
    }
    
    /// <summary>
    /// Serializes as one VIREMENT element followed by zero or more MSG elements. VIREMENT's getter
    /// never returns null, so a fresh tAVOPERE still writes a VIREMENT element. That element is
    /// built by tVIREMENT's constructor, with both of its dates set to the construction time.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tAVOPERE", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class tAVOPERE {
        
        /// <summary>
        /// Null until first read or set. Setting null makes the next read build a new tVIREMENT
        /// with fresh timestamps.
        /// </summary>
        private tVIREMENT __VIREMENT;

        private tMSGCollection __MSGCollection;

        [System.Xml.Serialization.XmlElementAttribute(typeof(tVIREMENT), ElementName="VIREMENT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public tVIREMENT VIREMENT {
            get {
                if ((this.__VIREMENT == null)) {
                    this.__VIREMENT = new tVIREMENT();
                }
                return this.__VIREMENT;
            }
            set {
                this.__VIREMENT = value;
            }
        }

        /// <summary>
        /// Each tMSG in the list is written as its own MSG element directly inside the parent. An
        /// empty list writes none, and the getter keeps the list non-null for callers.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(tMSG), ElementName="MSG", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public tMSGCollection MSGCollection {
            get {
                if ((this.__MSGCollection == null)) {
                    this.__MSGCollection = new tMSGCollection();
                }
                return this.__MSGCollection;
            }
            set {
                this.__MSGCollection = value;
            }
        }
    }
    
    /// <summary>
    /// Holds account and bank details as plain strings, with no lazy creation, parsing or format
    /// check. Each property is written only when it is non-null: with IsNullable=false,
    /// XmlSerializer omits an element whose value is null instead of writing an xsi:nil marker.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tCPT", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class tCPT {
        
        /// <summary>
        /// All fields start null, and nothing in this class fills them, so a new tCPT serializes as
        /// an empty element.
        /// </summary>
        private string __CPY;

        private string __CTR;

        private string __CBQ;

        private string __CGU;

        private string __CPT;

        private string __CLERIB;

        private string __Nom;

        private string __Adresse;

        private string __CodePays;

        private string __NomBq;

        private string __AdresseBq;

        private string __CodePaysBq;

        private string __CodeBic;

        private string __Titulaire;

        /// <summary>
        /// Stored and written as given; length or character rules for the value are not enforced
        /// here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CPY", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string CPY {
            get {
                return this.__CPY;
            }
            set {
                this.__CPY = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="CTR", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string CTR {
            get {
                return this.__CTR;
            }
            set {
                this.__CTR = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="CBQ", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string CBQ {
            get {
                return this.__CBQ;
            }
            set {
                this.__CBQ = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="CGU", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string CGU {
            get {
                return this.__CGU;
            }
            set {
                this.__CGU = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="CPT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string CPT {
            get {
                return this.__CPT;
            }
            set {
                this.__CPT = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="CLERIB", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string CLERIB {
            get {
                return this.__CLERIB;
            }
            set {
                this.__CLERIB = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="Nom", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string Nom {
            get {
                return this.__Nom;
            }
            set {
                this.__Nom = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="Adresse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string Adresse {
            get {
                return this.__Adresse;
            }
            set {
                this.__Adresse = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="CodePays", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string CodePays {
            get {
                return this.__CodePays;
            }
            set {
                this.__CodePays = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="NomBq", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string NomBq {
            get {
                return this.__NomBq;
            }
            set {
                this.__NomBq = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="AdresseBq", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string AdresseBq {
            get {
                return this.__AdresseBq;
            }
            set {
                this.__AdresseBq = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="CodePaysBq", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string CodePaysBq {
            get {
                return this.__CodePaysBq;
            }
            set {
                this.__CodePaysBq = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="CodeBic", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string CodeBic {
            get {
                return this.__CodeBic;
            }
            set {
                this.__CodeBic = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="Titulaire", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string Titulaire {
            get {
                return this.__Titulaire;
            }
            set {
                this.__Titulaire = value;
            }
        }
    }
    
    /// <summary>
    /// Pairs an INFODEM and a REFDEM element. Both getters create their object on first read, so
    /// serializing a tDEM always writes both elements, possibly empty.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tDEM", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class tDEM {
        
        private INFODEM __INFODEM;

        private REFDEM __REFDEM;

        /// <summary>
        /// A null assignment is undone on the next read, which builds a new INFODEM.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(INFODEM), ElementName="INFODEM", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public INFODEM INFODEM {
            get {
                if ((this.__INFODEM == null)) {
                    this.__INFODEM = new INFODEM();
                }
                return this.__INFODEM;
            }
            set {
                this.__INFODEM = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(typeof(REFDEM), ElementName="REFDEM", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public REFDEM REFDEM {
            get {
                if ((this.__REFDEM == null)) {
                    this.__REFDEM = new REFDEM();
                }
                return this.__REFDEM;
            }
            set {
                this.__REFDEM = value;
            }
        }
    }

    /// <summary>
    /// Header holding four identifier strings and a timestamp. The strings are omitted from the XML
    /// while null. The timestamp is a value type, so it is always written.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tENTETE", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class tENTETE {
        
        /// <summary>
        /// Null by default; when null, no DN element is written.
        /// </summary>
        private string __DN;

        private string __IdVersionClient;

        private string __IdOpReal;

        private string __IdOpGeode;

        /// <summary>
        /// Set by the constructor, so it is never left at DateTime.MinValue unless a caller assigns
        /// that.
        /// </summary>
        private System.DateTime __TimeStampCDC;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="DN", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string DN {
            get {
                return this.__DN;
            }
            set {
                this.__DN = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="IdVersionClient", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string IdVersionClient {
            get {
                return this.__IdVersionClient;
            }
            set {
                this.__IdVersionClient = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="IdOpReal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string IdOpReal {
            get {
                return this.__IdOpReal;
            }
            set {
                this.__IdOpReal = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="IdOpGeode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string IdOpGeode {
            get {
                return this.__IdOpGeode;
            }
            set {
                this.__IdOpGeode = value;
            }
        }

        /// <summary>
        /// DataType dateTime keeps both date and time when written, including the offset of a
        /// Local-kind value such as one from DateTime.Now.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TimeStampCDC", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime", Namespace="types.schema.notaire.edi.icdc.fr")]
        public System.DateTime TimeStampCDC {
            get {
                return this.__TimeStampCDC;
            }
            set {
                this.__TimeStampCDC = value;
            }
        }
        
        /// <summary>
        /// XmlSerializer also runs this constructor before reading. A header read from XML without
        /// a TimeStampCDC element therefore keeps the time it was read, not a value from the
        /// document. For example, a header built at 10:15 and serialized at 10:20 still carries
        /// 10:15.
        /// </summary>
        public tENTETE() {
            this.__TimeStampCDC = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Statement block: a timestamp, a period given as two dates, a currency, opening and closing
    /// balances, an operation count, a related account and a LIGNES element. CPTREL and LIGNES are
    /// created on first read, so both are always written.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tEXTRAIT", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class tEXTRAIT {
        
        private System.DateTime __TIMESTAMP;

        private System.DateTime __DTDEB;

        private System.DateTime __DTFIN;

        private string __DEVISE;

        /// <summary>
        /// A decimal defaults to 0, so an opening balance never set is written as 0, not left out.
        /// </summary>
        private decimal __SOLDEDEB;

        /// <summary>
        /// Public fields are serialized by XmlSerializer. XmlIgnore stops this one from being
        /// written as a separate __SOLDEFIN element next to the SOLDEFIN property that reads and
        /// writes it. Assigning the field directly has the same effect as setting SOLDEFIN.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal __SOLDEFIN;

        /// <summary>
        /// Held as text and never parsed here. XmlSerializer maps integer-family schema types such
        /// as nonNegativeInteger only to string properties.
        /// </summary>
        private string __NBOPE;

        private tCPT __CPTREL;

        private LIGNES __LIGNES;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="TIMESTAMP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime", Namespace="types.schema.notaire.edi.icdc.fr")]
        public System.DateTime TIMESTAMP {
            get {
                return this.__TIMESTAMP;
            }
            set {
                this.__TIMESTAMP = value;
            }
        }

        /// <summary>
        /// DataType date makes the serializer write only the calendar date and drop the time. A
        /// DTDEB of 14:30 on some day is written as that day alone and reads back at 00:00.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DTDEB", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date", Namespace="types.schema.notaire.edi.icdc.fr")]
        public System.DateTime DTDEB {
            get {
                return this.__DTDEB;
            }
            set {
                this.__DTDEB = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="DTFIN", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date", Namespace="types.schema.notaire.edi.icdc.fr")]
        public System.DateTime DTFIN {
            get {
                return this.__DTFIN;
            }
            set {
                this.__DTFIN = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="DEVISE", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string DEVISE {
            get {
                return this.__DEVISE;
            }
            set {
                this.__DEVISE = value;
            }
        }

        /// <summary>
        /// Written with invariant decimal formatting, so a value of 1234.50m appears as 1234.50
        /// regardless of the machine's culture.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SOLDEDEB", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="types.schema.notaire.edi.icdc.fr")]
        public decimal SOLDEDEB {
            get {
                return this.__SOLDEDEB;
            }
            set {
                this.__SOLDEDEB = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="SOLDEFIN", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="types.schema.notaire.edi.icdc.fr")]
        public decimal SOLDEFIN {
            get {
                return this.__SOLDEFIN;
            }
            set {
                this.__SOLDEFIN = value;
            }
        }

        /// <summary>
        /// The caller must supply digits. An empty or non-numeric string is not rejected by this
        /// class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NBOPE", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string NBOPE {
            get {
                return this.__NBOPE;
            }
            set {
                this.__NBOPE = value;
            }
        }

        /// <summary>
        /// Since tCPT's null strings are omitted, a CPTREL that was only read, never filled, is
        /// written as an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(tCPT), ElementName="CPTREL", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public tCPT CPTREL {
            get {
                if ((this.__CPTREL == null)) {
                    this.__CPTREL = new tCPT();
                }
                return this.__CPTREL;
            }
            set {
                this.__CPTREL = value;
            }
        }

        /// <summary>
        /// Lazily created like CPTREL, so an untouched statement still writes an empty LIGNES
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(LIGNES), ElementName="LIGNES", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public LIGNES LIGNES {
            get {
                if ((this.__LIGNES == null)) {
                    this.__LIGNES = new LIGNES();
                }
                return this.__LIGNES;
            }
            set {
                this.__LIGNES = value;
            }
        }

        /// <summary>
        /// Each field takes its own DateTime.Now call, so the three values can differ by a few
        /// ticks. DTDEB and DTFIN are written as dates only, so a fresh statement spans the current
        /// day when serialized.
        /// </summary>
        public tEXTRAIT()
        {
            this.__TIMESTAMP = System.DateTime.Now;
            this.__DTDEB = System.DateTime.Now;
            this.__DTFIN = System.DateTime.Now;
        }
    }

    /// <summary>
    /// Label entry made of a numeric identifier kept as text and its text. Null values are omitted
    /// when written.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tLIB", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class tLIB {
        
        private string __IDLIB;

        private string __TXTLIB;

        /// <summary>
        /// Schema type integer is held as a string. The value is not checked to contain only
        /// digits.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="IDLIB", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string IDLIB {
            get {
                return this.__IDLIB;
            }
            set {
                this.__IDLIB = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="TXTLIB", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string TXTLIB {
            get {
                return this.__TXTLIB;
            }
            set {
                this.__TXTLIB = value;
            }
        }
    }

    [System.SerializableAttribute()]
    public class tLIBCollection : System.Collections.ArrayList {

        #pragma warning disable 108, 114
        /// <summary>
        /// Returns the added object rather than ArrayList's index, so a caller can add and keep
        /// using the item in one expression. null is accepted and stored.
        /// </summary>
        public tLIB Add(tLIB obj) {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a new empty tLIB and returns it, so the caller fills its fields in place.
        /// </summary>
        public tLIB Add() {
            return this.Add(new tLIB());
        }

        /// <summary>
        /// index may range from 0 to Count inclusive. Anything outside throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, tLIB obj) {
            base.Insert(index, obj);
        }

        /// <summary>
        /// Removes only the first match. tLIB does not override Equals, so matching is by
        /// reference. A tLIB not in the list is ignored.
        /// </summary>
        public void Remove(tLIB obj) {
            base.Remove(obj);
        }

        /// <summary>
        /// The getter casts the stored object. The setter accepts null, which the getter then
        /// returns as null.
        /// </summary>
        public tLIB this[int index] {
            get {
                return ((tLIB)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// One message: any number of INFOMSG children plus one REFMSG. REFMSG is created on first
    /// read, so it is always written. An empty INFOMSG list writes nothing.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tMSG", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class tMSG {
        
        private INFOMSGCollection __INFOMSGCollection;

        private REFMSG __REFMSG;

        [System.Xml.Serialization.XmlElementAttribute(typeof(INFOMSG), ElementName="INFOMSG", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public INFOMSGCollection INFOMSGCollection {
            get {
                if ((this.__INFOMSGCollection == null)) {
                    this.__INFOMSGCollection = new INFOMSGCollection();
                }
                return this.__INFOMSGCollection;
            }
            set {
                this.__INFOMSGCollection = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(typeof(REFMSG), ElementName="REFMSG", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public REFMSG REFMSG {
            get {
                if ((this.__REFMSG == null)) {
                    this.__REFMSG = new REFMSG();
                }
                return this.__REFMSG;
            }
            set {
                this.__REFMSG = value;
            }
        }
    }

    /// <summary>
    /// Typed tMSG list that follows the same rules as tLIBCollection. The typed indexer and Add let
    /// XmlSerializer map it to repeated MSG elements.
    /// </summary>
    [System.SerializableAttribute()]
    public class tMSGCollection : System.Collections.ArrayList {

        #pragma warning disable 108, 114
        public tMSG Add(tMSG obj) {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a new empty tMSG and returns it for filling in place.
        /// </summary>
        public tMSG Add() {
            return this.Add(new tMSG());
        }

        public void Insert(int index, tMSG obj) {
            base.Insert(index, obj);
        }

        /// <summary>
        /// Removes the first element equal to obj. tMSG keeps default reference equality, so only
        /// that exact instance matches.
        /// </summary>
        public void Remove(tMSG obj) {
            base.Remove(obj);
        }

        public tMSG this[int index] {
            get {
                return ((tMSG)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Transfer reference. VALIDS, CODE and AFF are created on first read and are always written.
    /// TYPE and ETAT are returned exactly as stored, with no lazy creation. IDCLT and NOMCLT are
    /// omitted while null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tREFVIRT", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class tREFVIRT {
        
        private VALIDS __VALIDS;

        private string __IDCLT;

        private string __NOMCLT;

        private TYPE __TYPE;

        private ETAT __ETAT;

        private CODE __CODE;

        private AFF __AFF;

        /// <summary>
        /// The VALIDS wrapper writes its VALID items directly inside the VALIDS element. An empty
        /// one produces just the VALIDS element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(VALIDS), ElementName="VALIDS", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public VALIDS VALIDS {
            get {
                if ((this.__VALIDS == null)) {
                    this.__VALIDS = new VALIDS();
                }
                return this.__VALIDS;
            }
            set {
                this.__VALIDS = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="IDCLT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string IDCLT {
            get {
                return this.__IDCLT;
            }
            set {
                this.__IDCLT = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="NOMCLT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string NOMCLT {
            get {
                return this.__NOMCLT;
            }
            set {
                this.__NOMCLT = value;
            }
        }

        /// <summary>
        /// Unlike CODE and AFF, this property has no lazy getter, so the stored value is returned
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TYPE", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public TYPE TYPE {
            get {
                return this.__TYPE;
            }
            set {
                this.__TYPE = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="ETAT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public ETAT ETAT {
            get {
                return this.__ETAT;
            }
            set {
                this.__ETAT = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(typeof(CODE), ElementName="CODE", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public CODE CODE {
            get {
                if ((this.__CODE == null)) {
                    this.__CODE = new CODE();
                }
                return this.__CODE;
            }
            set {
                this.__CODE = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(typeof(AFF), ElementName="AFF", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public AFF AFF {
            get {
                if ((this.__AFF == null)) {
                    this.__AFF = new AFF();
                }
                return this.__AFF;
            }
            set {
                this.__AFF = value;
            }
        }
    }
    
    /// <summary>
    /// Transfer body. DTCREAT and DTEFFET use the dateTime type and so keep their time of day when
    /// written, unlike the date-only fields of tEXTRAIT. ORIGINE, REFVIRT, LIDEST and LIBS are each
    /// created on first read, so a fresh transfer writes all four elements. DEVISE is omitted while
    /// null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tVIREMENT", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class tVIREMENT {
        
        private System.DateTime __DTCREAT;

        private System.DateTime __DTEFFET;

        private string __DEVISE;

        private ORIGINE __ORIGINE;

        private tREFVIRT __REFVIRT;

        private LIDEST __LIDEST;

        private LIBS __LIBS;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="DTCREAT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime", Namespace="types.schema.notaire.edi.icdc.fr")]
        public System.DateTime DTCREAT {
            get {
                return this.__DTCREAT;
            }
            set {
                this.__DTCREAT = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="DTEFFET", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime", Namespace="types.schema.notaire.edi.icdc.fr")]
        public System.DateTime DTEFFET {
            get {
                return this.__DTEFFET;
            }
            set {
                this.__DTEFFET = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="DEVISE", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string DEVISE {
            get {
                return this.__DEVISE;
            }
            set {
                this.__DEVISE = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(typeof(ORIGINE), ElementName="ORIGINE", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public ORIGINE ORIGINE {
            get {
                if ((this.__ORIGINE == null)) {
                    this.__ORIGINE = new ORIGINE();
                }
                return this.__ORIGINE;
            }
            set {
                this.__ORIGINE = value;
            }
        }

        /// <summary>
        /// Reading REFVIRT on a new transfer also creates its VALIDS, CODE and AFF once those are
        /// read, for example during serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(tREFVIRT), ElementName="REFVIRT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public tREFVIRT REFVIRT {
            get {
                if ((this.__REFVIRT == null)) {
                    this.__REFVIRT = new tREFVIRT();
                }
                return this.__REFVIRT;
            }
            set {
                this.__REFVIRT = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(typeof(LIDEST), ElementName="LIDEST", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public LIDEST LIDEST {
            get {
                if ((this.__LIDEST == null)) {
                    this.__LIDEST = new LIDEST();
                }
                return this.__LIDEST;
            }
            set {
                this.__LIDEST = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(typeof(LIBS), ElementName="LIBS", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public LIBS LIBS {
            get {
                if ((this.__LIBS == null)) {
                    this.__LIBS = new LIBS();
                }
                return this.__LIBS;
            }
            set {
                this.__LIBS = value;
            }
        }

        /// <summary>
        /// A caller that never sets them sends creation time as both dates. XmlSerializer runs this
        /// constructor before reading, so missing date elements keep the read time.
        /// </summary>
        public tVIREMENT()
        {
            this.__DTCREAT = System.DateTime.Now;
            this.__DTEFFET = System.DateTime.Now;
        }
    }
   
    /// <summary>
    /// Three strings, each omitted from the XML while null. There is no Equals override, so list
    /// removal matches by reference.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VALID", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class VALID {
        
        private string __IDVAL;

        private string __NOMVAL;

        private string __PREVAL;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="IDVAL", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string IDVAL {
            get {
                return this.__IDVAL;
            }
            set {
                this.__IDVAL = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="NOMVAL", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string NOMVAL {
            get {
                return this.__NOMVAL;
            }
            set {
                this.__NOMVAL = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="PREVAL", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string PREVAL {
            get {
                return this.__PREVAL;
            }
            set {
                this.__PREVAL = value;
            }
        }
    }

    /// <summary>
    /// Typed VALID list with the same rules as tLIBCollection. The typed indexer and Add tell
    /// XmlSerializer the item type.
    /// </summary>
    [System.SerializableAttribute()]
    public class VALIDCollection : System.Collections.ArrayList {

        #pragma warning disable 108, 114
        public VALID Add(VALID obj) {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a new empty VALID and returns it.
        /// </summary>
        public VALID Add() {
            return this.Add(new VALID());
        }

        public void Insert(int index, VALID obj) {
            base.Insert(index, obj);
        }

        /// <summary>
        /// Removes the first element that is the same VALID instance. No match leaves the list
        /// unchanged.
        /// </summary>
        public void Remove(VALID obj) {
            base.Remove(obj);
        }

        public VALID this[int index] {
            get {
                return ((VALID)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Wraps a VALIDCollection, so VALID items are written directly inside the VALIDS element.
    /// Every member reaches the list through the lazy property, so none of them can hit a null
    /// list.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VALIDS", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class VALIDS {
        
        private VALIDCollection __VALIDCollection;

        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.Generic.IEnumerator<VALID> GetEnumerator() {
            return System.Linq.Enumerable.Cast<VALID>(this.VALIDCollection).GetEnumerator();
        }

        public VALID Add(VALID obj) {
            return this.VALIDCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VALID this[int index] {
            get {
                return this.VALIDCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.VALIDCollection.Count;
            }
        }

        public void Clear() {
            this.VALIDCollection.Clear();
        }

        /// <summary>
        /// The item at index is read first, so an out-of-range index throws
        /// ArgumentOutOfRangeException before anything changes. It is then removed by reference,
        /// first match. With [a, b, a], Remove(2) takes out the a at position 0, leaves [b, a] and
        /// returns a.
        /// </summary>
        public VALID Remove(int index) {
            VALID item = this.VALIDCollection[index];
            this.VALIDCollection.Remove(item);
            return item;
        }

        /// <summary>
        /// VALIDCollection derives from ArrayList, so this calls the untyped Remove and accepts
        /// objects of any type.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.VALIDCollection)).Remove(obj);
        }

        /// <summary>
        /// Never returns null. Assigning null only clears the field until the next read recreates
        /// an empty list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(VALID), ElementName="VALID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public VALIDCollection VALIDCollection {
            get {
                if ((this.__VALIDCollection == null)) {
                    this.__VALIDCollection = new VALIDCollection();
                }
                return this.__VALIDCollection;
            }
            set {
                this.__VALIDCollection = value;
            }
        }
    }
}
