/*
 * Defines the object graph that XmlSerializer maps to and from elements in the
 * types.schema.notaire.edi.icdc.fr namespace, with every element written namespace-qualified. Leaf
 * classes hold strings, decimals, dates and nested objects behind plain get/set properties.
 * Getters of nested object properties create an empty instance on first read, so reading never
 * yields null and serializing writes that element even when nothing was assigned. Repeated
 * elements are held in ArrayList subclasses that add typed Add, Insert, Remove and indexer
 * members. Wrapper classes such as LIGNES or REFDEM expose one such list as a flat run of child
 * elements, adding foreach and COM enumeration, Count, indexing and removal. No member here checks
 * the content of any value.
 */
namespace Ralbenex.WinNotaires.Teleactes.Common.Virement.AO.Types
{
    using System;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Two string elements, IDAFF and NOMAFF, with no defaults: a new instance serializes with both
    /// elements absent until they are assigned.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AFF", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class AFF {
        
        private string __IDAFF;
        
        private string __NOMAFF;
        
        /// <summary>
        /// IsNullable=false means a null string leaves the element out of the output entirely
        /// instead of writing it with xsi:nil; an empty string still produces an empty element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="IDAFF", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string IDAFF {
            get {
                return this.__IDAFF;
            }
            set {
                this.__IDAFF = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NOMAFF", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string NOMAFF {
            get {
                return this.__NOMAFF;
            }
            set {
                this.__NOMAFF = value;
            }
        }
    }
    
    /// <summary>
    /// Holds a name string and two typed parts; only VCLEDEM is created on demand, so it is the one
    /// member that always appears when the object is serialized.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CLEDEM", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class CLEDEM {
        
        private string __NOMCLEDEM;
        
        /// <summary>
        /// Returned exactly as stored, with no creation on read, unlike VCLEDEM below; whatever
        /// default its type has is what a fresh CLEDEM serializes.
        /// </summary>
        private TYPECLEDEM __TYPECLEDEM;
        
        private VCLEDEM __VCLEDEM;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NOMCLEDEM", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string NOMCLEDEM {
            get {
                return this.__NOMCLEDEM;
            }
            set {
                this.__NOMCLEDEM = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TYPECLEDEM", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public TYPECLEDEM TYPECLEDEM {
            get {
                return this.__TYPECLEDEM;
            }
            set {
                this.__TYPECLEDEM = value;
            }
        }
        
        /// <summary>
        /// Type=typeof(VCLEDEM) fixes the element to this exact type, so the serializer does not
        /// look for derived types under this name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="VCLEDEM", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(VCLEDEM), Namespace="types.schema.notaire.edi.icdc.fr")]
        public VCLEDEM VCLEDEM {
            get {
                // Lazy creation means assigning null does not stick: after VCLEDEM = null, the
                // next read, including the one made while serializing, stores and returns a fresh
                // empty VCLEDEM.
                if (this.__VCLEDEM == null) this.__VCLEDEM = new VCLEDEM();
                return this.__VCLEDEM;
            }
            set {
                this.__VCLEDEM = value;
            }
        }
    }
    
    /// <summary>
    /// The typed members hide the ArrayList ones with new, so they apply only through a
    /// CLEDEMCollection reference; through ArrayList or IList any object can be stored, and the
    /// typed indexer then fails with InvalidCastException when it reaches that slot.
    /// </summary>
    [System.SerializableAttribute()]
    public class CLEDEMCollection : System.Collections.ArrayList {
        
        /// <summary>
        /// Returns the same instance it appended so a caller can add and then fill it in one
        /// expression; null is accepted because ArrayList stores null.
        /// </summary>
        public new CLEDEM Add(CLEDEM obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a default CLEDEM and hands it back, so a call such as Add().NOMCLEDEM = x adds
        /// and fills one entry.
        /// </summary>
        public CLEDEM Add() {
            return this.Add(new CLEDEM());
        }
        
        /// <summary>
        /// Valid indexes run from 0 to Count inclusive, where Count appends at the end; anything
        /// else makes ArrayList throw ArgumentOutOfRangeException.
        /// </summary>
        public new void Insert(int index, CLEDEM obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Removes only the first element that Equals reports as matching; CLEDEM does not override
        /// Equals, so the match is by reference, and an object not in the list leaves it unchanged.
        /// </summary>
        public new void Remove(CLEDEM obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// The getter casts the stored object, so a null slot returns null and a slot holding
        /// another type throws; an index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
        /// </summary>
        public new CLEDEM this[int index] {
            get {
                return ((CLEDEM)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Pairs a name string with a value string, both plain and both omitted from the XML while
    /// null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CLEEXT", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class CLEEXT {
        
        private string __NOMCLEEXT;
        
        private string __VCLEEXT;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NOMCLEEXT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string NOMCLEEXT {
            get {
                return this.__NOMCLEEXT;
            }
            set {
                this.__NOMCLEEXT = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="VCLEEXT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string VCLEEXT {
            get {
                return this.__VCLEEXT;
            }
            set {
                this.__VCLEEXT = value;
            }
        }
    }
    
    /// <summary>
    /// Same typed ArrayList shape as CLEDEMCollection; the typed overloads are bypassed when the
    /// list is used through its base type.
    /// </summary>
    [System.SerializableAttribute()]
    public class CLEEXTCollection : System.Collections.ArrayList {
        
        public new CLEEXT Add(CLEEXT obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Adds a default CLEEXT, whose two strings stay null and so produce no elements until set.
        /// </summary>
        public CLEEXT Add() {
            return this.Add(new CLEEXT());
        }
        
        public new void Insert(int index, CLEEXT obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Match is by reference because CLEEXT keeps the default Equals; removing an absent item
        /// does nothing.
        /// </summary>
        public new void Remove(CLEEXT obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// A cast on read, so only CLEEXT instances or null may be stored in a slot that is later
        /// read here.
        /// </summary>
        public new CLEEXT this[int index] {
            get {
                return ((CLEEXT)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Holds a name, a type and a value part, of which only VCLEMSG is created on first read;
    /// NOMCLEMSG and TYPECLEMSG are returned as stored.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CLEMSG", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class CLEMSG {
        
        private NOMCLEMSG __NOMCLEMSG;
        
        private TYPECLEMSG __TYPECLEMSG;
        
        private VCLEMSG __VCLEMSG;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NOMCLEMSG", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public NOMCLEMSG NOMCLEMSG {
            get {
                return this.__NOMCLEMSG;
            }
            set {
                this.__NOMCLEMSG = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TYPECLEMSG", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public TYPECLEMSG TYPECLEMSG {
            get {
                return this.__TYPECLEMSG;
            }
            set {
                this.__TYPECLEMSG = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="VCLEMSG", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(VCLEMSG), Namespace="types.schema.notaire.edi.icdc.fr")]
        public VCLEMSG VCLEMSG {
            // Reading this property never returns null: the first read stores a new VCLEMSG, and
            // later reads return that same stored instance.
            get {
                if (this.__VCLEMSG == null) this.__VCLEMSG = new VCLEMSG();
                return this.__VCLEMSG;
            }
            set {
                this.__VCLEMSG = value;
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList of CLEMSG; as with the other lists, the new members only take effect through
    /// a CLEMSGCollection reference.
    /// </summary>
    [System.SerializableAttribute()]
    public class CLEMSGCollection : System.Collections.ArrayList {
        
        public new CLEMSG Add(CLEMSG obj) {
            base.Add(obj);
            return obj;
        }
        
        public CLEMSG Add() {
            return this.Add(new CLEMSG());
        }
        
        /// <summary>
        /// Shifts the element at index and every element after it up one place; index equal to
        /// Count appends.
        /// </summary>
        public new void Insert(int index, CLEMSG obj) {
            base.Insert(index, obj);
        }
        
        public new void Remove(CLEMSG obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if another type was stored through the base
        /// ArrayList API.
        /// </summary>
        public new CLEMSG this[int index] {
            get {
                return ((CLEMSG)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Carries reference strings, two timestamps and a REFEXT part; the timestamps start at the
    /// creation time and REFEXT is created when first read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CODE", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class CODE {
        
        private string __REFCLT;
        
        private string __REFEDI;
        
        /// <summary>
        /// DateTime is a value type, so without the constructor below this would serialize as
        /// DateTime.MinValue rather than be left out.
        /// </summary>
        private System.DateTime __DTEDI;
        
        private string __REFTC;
        
        private System.DateTime __DTTC;
        
        private REFEXT __REFEXT;
        
        /// <summary>
        /// Stamps both dates with the local time at construction; when XmlSerializer builds a CODE
        /// from XML it calls this constructor first, and the stamp is only replaced if DTEDI or
        /// DTTC elements are present.
        /// </summary>
        public CODE() {
            this.__DTEDI = System.DateTime.Now;
            this.__DTTC = System.DateTime.Now;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="REFCLT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string REFCLT {
            get {
                return this.__REFCLT;
            }
            set {
                this.__REFCLT = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="REFEDI", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string REFEDI {
            get {
                return this.__REFEDI;
            }
            set {
                this.__REFEDI = value;
            }
        }
        
        /// <summary>
        /// DataType dateTime writes the full date and time of day, unlike the date-only fields in
        /// LIGNE.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DTEDI", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime", Namespace="types.schema.notaire.edi.icdc.fr")]
        public System.DateTime DTEDI {
            get {
                return this.__DTEDI;
            }
            set {
                this.__DTEDI = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="REFTC", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string REFTC {
            get {
                return this.__REFTC;
            }
            set {
                this.__REFTC = value;
            }
        }
        
        /// <summary>
        /// Same stamping and format as DTEDI; both dates are written on every serialization because
        /// a DateTime cannot be null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DTTC", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime", Namespace="types.schema.notaire.edi.icdc.fr")]
        public System.DateTime DTTC {
            get {
                return this.__DTTC;
            }
            set {
                this.__DTTC = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="REFEXT", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, Type=typeof(REFEXT), Namespace="types.schema.notaire.edi.icdc.fr")]
        public REFEXT REFEXT {
            get {
                // Created on first read, so serializing a CODE writes a REFEXT element even if the
                // caller never touched it.
                if (this.__REFEXT == null) this.__REFEXT = new REFEXT();
                return this.__REFEXT;
            }
            set {
                this.__REFEXT = value;
            }
        }
    }
    
    /// <summary>
    /// One amount with its account; the amount is a decimal, so a new DEST serializes MNTDEST as 0
    /// rather than omitting it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DEST", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class DEST {
        
        private tCPT __CPTDEST;
        
        private decimal __MNTDEST;
        
        /// <summary>
        /// tCPT is built on first read, so CPTDEST is always present in the output; assigning null
        /// only lasts until the next read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CPTDEST", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(tCPT), Namespace="types.schema.notaire.edi.icdc.fr")]
        public tCPT CPTDEST {
            get {
                if (this.__CPTDEST == null) this.__CPTDEST = new tCPT();
                return this.__CPTDEST;
            }
            set {
                this.__CPTDEST = value;
            }
        }
        
        /// <summary>
        /// DataType decimal writes the value in invariant XML form, so 1234.5m becomes 1234.5
        /// regardless of the current culture.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MNTDEST", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="types.schema.notaire.edi.icdc.fr")]
        public decimal MNTDEST {
            get {
                return this.__MNTDEST;
            }
            set {
                this.__MNTDEST = value;
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList of DEST backing LIDEST; its typed Add returns the appended object, which
    /// LIDEST.Add passes back to its caller.
    /// </summary>
    [System.SerializableAttribute()]
    public class DESTCollection : System.Collections.ArrayList {
        
        public new DEST Add(DEST obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a DEST whose MNTDEST is 0 and whose CPTDEST is created when first read.
        /// </summary>
        public DEST Add() {
            return this.Add(new DEST());
        }
        
        public new void Insert(int index, DEST obj) {
            base.Insert(index, obj);
        }
        
        /// <summary>
        /// Reference match on DEST, first occurrence only; no exception when the item is missing.
        /// </summary>
        public new void Remove(DEST obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0 to Count - 1, and
        /// InvalidCastException if a non-DEST was stored through the base type.
        /// </summary>
        public new DEST this[int index] {
            get {
                return ((DEST)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Unlike the lazily created members elsewhere, both properties return their stored field as
    /// is, so whatever default those types have is what a new INFODEM serializes.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="INFODEM", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class INFODEM {
        
        private TYPEDEM __TYPEDEM;
        
        private IDDEM __IDDEM;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TYPEDEM", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public TYPEDEM TYPEDEM {
            get {
                return this.__TYPEDEM;
            }
            set {
                this.__TYPEDEM = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="IDDEM", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public IDDEM IDDEM {
            get {
                return this.__IDDEM;
            }
            set {
                this.__IDDEM = value;
            }
        }
    }
    
    /// <summary>
    /// The message label is stored in a public field rather than a private one, so code can write
    /// __LIBMSG directly and LIBMSG reads the same value.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="INFOMSG", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class INFOMSG {
        
        private TYPEMSG __TYPEMSG;
        
        private string __IDMSG;
        
        /// <summary>
        /// XmlIgnore keeps the serializer from writing this public field as its own element, so the
        /// value reaches the XML once, under the name LIBMSG.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string __LIBMSG;
        
        private string __CPLMSG;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="TYPEMSG", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public TYPEMSG TYPEMSG {
            get {
                return this.__TYPEMSG;
            }
            set {
                this.__TYPEMSG = value;
            }
        }
        
        /// <summary>
        /// DataType integer on a string keeps the text exactly as given; nothing here parses it or
        /// checks that it is numeric.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="IDMSG", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string IDMSG {
            get {
                return this.__IDMSG;
            }
            set {
                this.__IDMSG = value;
            }
        }
        
        /// <summary>
        /// A plain pass-through to __LIBMSG: setting either the property or the field changes both,
        /// and a null value drops the LIBMSG element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LIBMSG", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string LIBMSG {
            get {
                return this.__LIBMSG;
            }
            set {
                this.__LIBMSG = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CPLMSG", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string CPLMSG {
            get {
                return this.__CPLMSG;
            }
            set {
                this.__CPLMSG = value;
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList of INFOMSG; it holds each message entry exactly as added, so the same
    /// instance added twice occupies two slots.
    /// </summary>
    [System.SerializableAttribute()]
    public class INFOMSGCollection : System.Collections.ArrayList {
        
        public new INFOMSG Add(INFOMSG obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends an INFOMSG whose four members are all at their defaults; the strings stay null
        /// and are left out of the XML until set.
        /// </summary>
        public INFOMSG Add() {
            return this.Add(new INFOMSG());
        }
        
        public new void Insert(int index, INFOMSG obj) {
            base.Insert(index, obj);
        }
        
        public new void Remove(INFOMSG obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// The cast on read fails for any slot filled with another type through the base API.
        /// </summary>
        public new INFOMSG this[int index] {
            get {
                return ((INFOMSG)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps one list of tLIB so that it serializes as repeated LIB elements, with no extra wrapper
    /// element, directly inside LIBS.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="LIBS", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class LIBS {
        
        /// <summary>
        /// Created on first use by the LIBCollection getter; every member below goes through that
        /// getter, so none of them meets a null list.
        /// </summary>
        private tLIBCollection __LIBCollection;
        
        /// <summary>
        /// DispId -4 marks GetEnumerator as the standard COM enumerator, so COM callers can iterate
        /// LIBS; the public method also makes foreach work in C#.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.Generic.IEnumerator<tLIB> GetEnumerator()
        {
            // Cast is lazy, so an element of another type makes iteration throw
            // InvalidCastException when it is reached, not when enumeration starts.
            return this.LIBCollection.Cast<tLIB>().GetEnumerator();
        }
        
        /// <summary>
        /// Returns whatever tLIBCollection.Add returns, and that value is the result the caller
        /// receives.
        /// </summary>
        public tLIB Add(tLIB obj)
        {
            return LIBCollection.Add(obj);
        }
        
        /// <summary>
        /// XmlIgnore keeps this convenience member out of the serializer's view, so only
        /// LIBCollection is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tLIB this[int index] {
            get {
                return this.LIBCollection[index];
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps Count from being written as an element; the value always mirrors the
        /// current size of LIBCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return LIBCollection.Count;
            }
        }
        
        public void Clear() {
            LIBCollection.Clear();
        }
        
        /// <summary>
        /// Removes by value after looking the item up, so the first slot holding that reference is
        /// the one removed; for [a, b, a], Remove(2) returns a and leaves [b, a]. An index out of
        /// range throws before anything is removed.
        /// </summary>
        public tLIB Remove(int index) {
            tLIB obj = this[index];
            LIBCollection.Remove(obj);
            return obj;
        }
        
        /// <summary>
        /// An int argument binds to Remove(int) above, so this overload only removes by value when
        /// given a non-int object; the cast reaches the untyped ArrayList.Remove.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)LIBCollection).Remove(obj);
        }

        /// <summary>
        /// XmlElement on a collection member writes each item as a sibling LIB element, and reading
        /// those elements back adds them to this list one by one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LIB", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(tLIB), Namespace="types.schema.notaire.edi.icdc.fr")]
        public tLIBCollection LIBCollection {
            get {
                if (this.__LIBCollection == null) this.__LIBCollection = new tLIBCollection();
                return this.__LIBCollection;
            }
            set {
                this.__LIBCollection = value;
            }
        }
    }
    
    /// <summary>
    /// Same wrapper shape as LIBS, holding DEST entries that serialize as repeated DEST elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="LIDEST", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class LIDEST {
        
        /// <summary>
        /// Public but ignored by the serializer, so the DEST items are written once, through
        /// DESTCollection; assigning null here is undone by the next DESTCollection read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DESTCollection __DESTCollection;
        
        /// <summary>
        /// Drives foreach and COM enumeration over the DEST entries; a non-DEST element throws
        /// during iteration, when reached.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.Generic.IEnumerator<DEST> GetEnumerator() {
            return this.DESTCollection.Cast<DEST>().GetEnumerator();
        }
        
        /// <summary>
        /// Returns the DEST passed in, since DESTCollection.Add hands back its argument.
        /// </summary>
        public DEST Add(DEST obj) {
            return this.DESTCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DEST this[int index] {
            get {
                return this.DESTCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.DESTCollection.Count;
            }
        }
        
        public void Clear() {
            this.DESTCollection.Clear();
        }
        
        /// <summary>
        /// Looks up the element at index and then removes the first reference equal to it; a
        /// duplicate earlier in the list is removed in its place.
        /// </summary>
        public DEST Remove(int index) {
            DEST e = this.DESTCollection[index];
            this.DESTCollection.Remove(e);
            return e;
        }
        
        /// <summary>
        /// Reached only with a non-int argument, since an int binds to Remove(int); an object not
        /// in the list leaves it unchanged.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)this.DESTCollection).Remove(obj);
        }
        
        /// <summary>
        /// Writes each DEST as a sibling element directly inside LIDEST, with no wrapper element
        /// around them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DEST", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(DEST), Namespace="types.schema.notaire.edi.icdc.fr")]
        public DESTCollection DESTCollection {
            get {
                if (this.__DESTCollection == null) this.__DESTCollection = new DESTCollection();
                return this.__DESTCollection;
            }
            set {
                this.__DESTCollection = value;
            }
        }
    }
    
    /// <summary>
    /// One line with codes, two dates, a direction, an amount, a currency and a list of labels; the
    /// dates start at creation time and the label list is created on first read.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="LIGNE", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class LIGNE {
        
        /// <summary>
        /// All the code strings start null, and a null code is omitted from the XML.
        /// </summary>
        private string __COPI;
        
        private string __COPIBQ;
        
        private string __COMREJ;
        
        private string __NUMECR;
        
        private string __IEXOCPT;
        
        private string __IINDISP;
        
        private System.DateTime __DTECR;
        
        private System.DateTime __DTVAL;
        
        private SENS __SENS;
        
        private decimal __MNT;
        
        private string __DEVISE;
        
        private LIGNELIBS __LIBS;
        
        /// <summary>
        /// Both dates take the construction time, so a LIGNE built by the serializer keeps that
        /// time for any date element missing from the input.
        /// </summary>
        public LIGNE() {
            this.__DTECR = System.DateTime.Now;
            this.__DTVAL = System.DateTime.Now;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="COPI", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string COPI {
            get {
                return this.__COPI;
            }
            set {
                this.__COPI = value;
            }
        }
        
        /// <summary>
        /// Typed integer in the schema but stored as text; a value like 007 keeps its leading zeros
        /// because nothing here converts it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="COPIBQ", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string COPIBQ {
            get {
                return this.__COPIBQ;
            }
            set {
                this.__COPIBQ = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="COMREJ", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string COMREJ {
            get {
                return this.__COMREJ;
            }
            set {
                this.__COMREJ = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="NUMECR", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string NUMECR {
            get {
                return this.__NUMECR;
            }
            set {
                this.__NUMECR = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="IEXOCPT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string IEXOCPT {
            get {
                return this.__IEXOCPT;
            }
            set {
                this.__IEXOCPT = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="IINDISP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer", Namespace="types.schema.notaire.edi.icdc.fr")]
        public string IINDISP {
            get {
                return this.__IINDISP;
            }
            set {
                this.__IINDISP = value;
            }
        }
        
        /// <summary>
        /// DataType date writes only the calendar date, so the time of day set by the constructor
        /// is dropped on output; reading an XML date back gives midnight on that date.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DTECR", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date", Namespace="types.schema.notaire.edi.icdc.fr")]
        public System.DateTime DTECR {
            get {
                return this.__DTECR;
            }
            set {
                this.__DTECR = value;
            }
        }
        
        /// <summary>
        /// Same date-only format as DTECR; a default LIGNE writes today's date here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="DTVAL", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date", Namespace="types.schema.notaire.edi.icdc.fr")]
        public System.DateTime DTVAL {
            get {
                return this.__DTVAL;
            }
            set {
                this.__DTVAL = value;
            }
        }
        
        /// <summary>
        /// Returned exactly as stored, with no creation on read, so a new LIGNE serializes the
        /// default of its type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SENS", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="types.schema.notaire.edi.icdc.fr")]
        public SENS SENS {
            get {
                return this.__SENS;
            }
            set {
                this.__SENS = value;
            }
        }
        
        /// <summary>
        /// A decimal, so a LIGNE with no amount set still writes MNT as 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MNT", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="types.schema.notaire.edi.icdc.fr")]
        public decimal MNT {
            get {
                return this.__MNT;
            }
            set {
                this.__MNT = value;
            }
        }
        
        /// <summary>
        /// Free text with no format check; a null currency leaves the DEVISE element out.
        /// </summary>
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
        /// The XML element is named LIBS but its type is LIGNELIBS; created on first read, so an
        /// empty LIBS element appears even when no label was added.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LIBS", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(LIGNELIBS), Namespace="types.schema.notaire.edi.icdc.fr")]
        public LIGNELIBS LIBS {
            get {
                if (this.__LIBS == null) this.__LIBS = new LIGNELIBS();
                return this.__LIBS;
            }
            set {
                this.__LIBS = value;
            }
        }
    }
    
    /// <summary>
    /// Typed ArrayList of LIGNE that backs LIGNES; the typed overloads only apply through a
    /// LIGNECollection reference.
    /// </summary>
    [System.SerializableAttribute()]
    public class LIGNECollection : System.Collections.ArrayList {
        
        public new LIGNE Add(LIGNE obj) {
            base.Add(obj);
            return obj;
        }
        
        /// <summary>
        /// Appends a new LIGNE, whose constructor has already stamped both dates with the current
        /// time.
        /// </summary>
        public LIGNE Add() {
            return this.Add(new LIGNE());
        }
        
        public new void Insert(int index, LIGNE obj) {
            base.Insert(index, obj);
        }
        
        public new void Remove(LIGNE obj) {
            base.Remove(obj);
        }
        
        /// <summary>
        /// Cast on read; an index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
        /// </summary>
        public new LIGNE this[int index] {
            get {
                return ((LIGNE)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    
    /// <summary>
    /// Behaves like LIBS with a different XML type name; it is the type LIGNE uses for its LIBS
    /// element, writing each label as a sibling LIB element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="LIGNELIBS", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class LIGNELIBS {
        
        private tLIBCollection __LIBCollection;
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.Generic.IEnumerator<tLIB> GetEnumerator()
        {
            return this.LIBCollection.Cast<tLIB>().GetEnumerator();
        }
        
        public tLIB Add(tLIB obj)
        {
            return LIBCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public tLIB this[int index] {
            get {
                return this.LIBCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return LIBCollection.Count;
            }
        }
        
        public void Clear() {
            LIBCollection.Clear();
        }
        
        /// <summary>
        /// Removes by value, so if the same tLIB instance also sits at a lower index, that earlier
        /// slot is the one removed.
        /// </summary>
        public tLIB Remove(int index) {
            tLIB obj = this[index];
            LIBCollection.Remove(obj);
            return obj;
        }
        
        /// <summary>
        /// Only non-int arguments reach this overload; it goes straight to the untyped
        /// ArrayList.Remove and is a no-op for missing objects.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)LIBCollection).Remove(obj);
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName="LIB", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(tLIB), Namespace="types.schema.notaire.edi.icdc.fr")]
        public tLIBCollection LIBCollection {
            get {
                // Lazy creation keeps every member of this class working on an empty list instead
                // of failing on null.
                if (this.__LIBCollection == null) this.__LIBCollection = new tLIBCollection();
                return this.__LIBCollection;
            }
            set {
                this.__LIBCollection = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps the LIGNE list so that its lines serialize as repeated LIGNE elements directly inside
    /// LIGNES.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="LIGNES", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class LIGNES {
        
        private LIGNECollection __LIGNECollection;
        
        /// <summary>
        /// DispId -4 exposes this as the COM enumerator; foreach on LIGNES also uses it, yielding
        /// lines in list order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.Generic.IEnumerator<LIGNE> GetEnumerator() {
            return this.LIGNECollection.Cast<LIGNE>().GetEnumerator();
        }
        
        public LIGNE Add(LIGNE obj) {
            return this.LIGNECollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public LIGNE this[int index] {
            get {
                return this.LIGNECollection[index];
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the count out of the XML; it is simply the size of LIGNECollection at
        /// the time of reading.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.LIGNECollection.Count;
            }
        }
        
        public void Clear() {
            this.LIGNECollection.Clear();
        }
        
        /// <summary>
        /// For [x, y, x], Remove(2) returns x and leaves [y, x], because the removal goes by
        /// reference from the start of the list.
        /// </summary>
        public LIGNE Remove(int index) {
            LIGNE e = this.LIGNECollection[index];
            this.LIGNECollection.Remove(e);
            return e;
        }
        
        /// <summary>
        /// Passing an int selects Remove(int) instead, so removing by value needs an object of a
        /// non-int type.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)this.LIGNECollection).Remove(obj);
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="LIGNE", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(LIGNE), Namespace="types.schema.notaire.edi.icdc.fr")]
        public LIGNECollection LIGNECollection {
            get {
                // Deserializing into a LIGNES reads this property and appends each LIGNE element
                // to the list it returns.
                if (this.__LIGNECollection == null) this.__LIGNECollection = new LIGNECollection();
                return this.__LIGNECollection;
            }
            set {
                this.__LIGNECollection = value;
            }
        }
    }
    
    /// <summary>
    /// Same shape as DEST under other element names: a lazily created tCPT and a decimal that
    /// defaults to 0.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ORIGINE", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class ORIGINE {
        
        private tCPT __CPTO;
        
        private decimal __MNTO;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CPTO", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(tCPT), Namespace="types.schema.notaire.edi.icdc.fr")]
        public tCPT CPTO {
            get {
                // First read stores a new tCPT, so CPTO is always written; assigning null only
                // lasts until the next read.
                if (this.__CPTO == null) this.__CPTO = new tCPT();
                return this.__CPTO;
            }
            set {
                this.__CPTO = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MNTO", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal", Namespace="types.schema.notaire.edi.icdc.fr")]
        public decimal MNTO {
            // Decimal with no null state, so MNTO is written as 0 until set.
            get {
                return this.__MNTO;
            }
            set {
                this.__MNTO = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps the CLEDEM list so that each entry serializes as a CLEDEM element directly inside
    /// REFDEM.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="REFDEM", Namespace="types.schema.notaire.edi.icdc.fr")]
    public class REFDEM {
        
        private CLEDEMCollection __CLEDEMCollection;
        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.Generic.IEnumerator<CLEDEM> GetEnumerator() {
            // Supports foreach and COM enumeration; Cast throws InvalidCastException at the first
            // non-CLEDEM element it reaches.
            return this.CLEDEMCollection.Cast<CLEDEM>().GetEnumerator();
        }
        
        /// <summary>
        /// Returns the CLEDEM it was given, which lets a caller add an entry and keep configuring
        /// it.
        /// </summary>
        public CLEDEM Add(CLEDEM obj) {
            return this.CLEDEMCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CLEDEM this[int index] {
            get {
                return this.CLEDEMCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.CLEDEMCollection.Count;
            }
        }
        
        public void Clear() {
            this.CLEDEMCollection.Clear();
        }
        
        /// <summary>
        /// Looks up the item at index, then removes its first reference match; an index outside the
        /// list throws ArgumentOutOfRangeException before anything changes.
        /// </summary>
        public CLEDEM Remove(int index) {
            CLEDEM e = this.CLEDEMCollection[index];
            this.CLEDEMCollection.Remove(e);
            return e;
        }
        
        /// <summary>
        /// Reached only for non-int arguments and goes to the untyped ArrayList.Remove, so an
        /// object of any type is accepted and a missing one is ignored.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)this.CLEDEMCollection).Remove(obj);
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="CLEDEM", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(CLEDEM), Namespace="types.schema.notaire.edi.icdc.fr")]
        public CLEDEMCollection CLEDEMCollection {
            get {
                // Created on first read, so Count, Clear and the indexer all work on an empty list
                // from the start.
                if (this.__CLEDEMCollection == null) this.__CLEDEMCollection = new CLEDEMCollection();
                return this.__CLEDEMCollection;
            }
            set {
                this.__CLEDEMCollection = value;
            }
        }
    }
}
