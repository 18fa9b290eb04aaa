/*
 * Maps the XML Signature elements (signature, signed info, references, transforms, digest,
 * canonicalization and signature methods, key info) onto classes that XmlSerializer reads and
 * writes. Repeated child elements are held in ArrayList subclasses that add typed Add, Insert,
 * Remove and an indexer. Every class- or collection-typed property replaces a null backing field
 * with a new instance when read, so callers and the deserializer can fill nested parts without
 * null checks. Because serializing reads those getters, an unset nested part is still written as
 * an empty element, while null byte[] and string members are left out. Algorithm URIs, Id values
 * and base64 payloads are stored as given, with no checks.
 */
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Common.Signature {
    #region Collections

    /// <summary>
    /// Typed list of Object items. The typed members overload or hide ArrayList's, but the
    /// inherited Add(object) can still be called. A value of another type can therefore get in, and
    /// the typed indexer getter then throws InvalidCastException when it reaches that element.
    /// </summary>
    [System.SerializableAttribute()]
    public class ObjectCollection : System.Collections.ArrayList {
        /// <summary>
        /// Returns the instance it stored rather than ArrayList's index, so a caller can add an
        /// element and keep configuring it in one expression.
        /// </summary>
        public Object Add(Object obj) {
            base.Add(obj);
            return obj;
        }
        /// <summary>
        /// Appends a newly constructed Object and hands it back for the caller to fill in.
        /// </summary>
        public Object Add() {
            return this.Add(new Object());
        }
        /// <summary>
        /// ArrayList.Insert shifts later items up by one. An index equal to Count appends, and an
        /// index below zero or above Count throws ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, Object obj) {
            base.Insert(index, obj);
        }
        /// <summary>
        /// Removes only the first element that ArrayList finds equal to obj. It does nothing when
        /// no element matches.
        /// </summary>
        public void Remove(Object obj) {
            base.Remove(obj);
        }
        /// <summary>
        /// Casts on every read. An index outside 0..Count-1 throws ArgumentOutOfRangeException, and
        /// the setter accepts null.
        /// </summary>
        public new Object this[int index] {
            get {
                return ((Object)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    /// <summary>
    /// Same typed-list pattern as ObjectCollection, holding the X509Data entries of a KeyInfoType.
    /// </summary>
    [System.SerializableAttribute()]
    public class X509DataCollection : System.Collections.ArrayList {
        public X509Data Add(X509Data obj) {
            base.Add(obj);
            return obj;
        }
        public X509Data Add() {
            return this.Add(new X509Data());
        }
        public void Insert(int index, X509Data obj) {
            base.Insert(index, obj);
        }
        public void Remove(X509Data obj) {
            base.Remove(obj);
        }
        public new X509Data this[int index] {
            get {
                return ((X509Data)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    /// <summary>
    /// Same typed-list pattern, holding the SPKIData entries of a KeyInfoType.
    /// </summary>
    [System.SerializableAttribute()]
    public class SPKIDataCollection : System.Collections.ArrayList {
        public SPKIData Add(SPKIData obj) {
            base.Add(obj);
            return obj;
        }
        public SPKIData Add() {
            return this.Add(new SPKIData());
        }
        public void Insert(int index, SPKIData obj) {
            base.Insert(index, obj);
        }
        public void Remove(SPKIData obj) {
            base.Remove(obj);
        }
        public new SPKIData this[int index] {
            get {
                return ((SPKIData)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    /// <summary>
    /// Same typed-list pattern, holding the PGPData entries of a KeyInfoType.
    /// </summary>
    [System.SerializableAttribute()]
    public class PGPDataCollection : System.Collections.ArrayList {
        public PGPData Add(PGPData obj) {
            base.Add(obj);
            return obj;
        }
        public PGPData Add() {
            return this.Add(new PGPData());
        }
        public void Insert(int index, PGPData obj) {
            base.Insert(index, obj);
        }
        public void Remove(PGPData obj) {
            base.Remove(obj);
        }
        public new PGPData this[int index] {
            get {
                return ((PGPData)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    /// <summary>
    /// Same typed-list pattern, holding Transform items. TransformsType forwards all its list
    /// operations here.
    /// </summary>
    [System.SerializableAttribute()]
    public class TransformCollection : System.Collections.ArrayList {
        public Transform Add(Transform obj) {
            base.Add(obj);
            return obj;
        }
        public Transform Add() {
            return this.Add(new Transform());
        }
        public void Insert(int index, Transform obj) {
            base.Insert(index, obj);
        }
        public void Remove(Transform obj) {
            base.Remove(obj);
        }
        public new Transform this[int index] {
            get {
                return ((Transform)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    /// <summary>
    /// Same typed-list pattern, holding the RetrievalMethod entries of a KeyInfoType.
    /// </summary>
    [System.SerializableAttribute()]
    public class RetrievalMethodCollection : System.Collections.ArrayList {
        public RetrievalMethod Add(RetrievalMethod obj) {
            base.Add(obj);
            return obj;
        }
        public RetrievalMethod Add() {
            return this.Add(new RetrievalMethod());
        }
        public void Insert(int index, RetrievalMethod obj) {
            base.Insert(index, obj);
        }
        public void Remove(RetrievalMethod obj) {
            base.Remove(obj);
        }
        public new RetrievalMethod this[int index] {
            get {
                return ((RetrievalMethod)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    /// <summary>
    /// String list with no parameterless Add, since there is nothing to construct.
    /// </summary>
    [System.SerializableAttribute()]
    public class KeyNameCollection : System.Collections.ArrayList {
        public string Add(string obj) {
            base.Add(obj);
            return obj;
        }
        public void Insert(int index, string obj) {
            base.Insert(index, obj);
        }
        /// <summary>
        /// Strings compare by content, so this removes the first entry with the same text even if
        /// it is a different string instance.
        /// </summary>
        public void Remove(string obj) {
            base.Remove(obj);
        }
        public new string this[int index] {
            get {
                return ((string)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    /// <summary>
    /// Same typed-list pattern, holding the KeyValue entries of a KeyInfoType.
    /// </summary>
    [System.SerializableAttribute()]
    public class KeyValueCollection : System.Collections.ArrayList {
        public KeyValue Add(KeyValue obj) {
            base.Add(obj);
            return obj;
        }
        public KeyValue Add() {
            return this.Add(new KeyValue());
        }
        public void Insert(int index, KeyValue obj) {
            base.Insert(index, obj);
        }
        public void Remove(KeyValue obj) {
            base.Remove(obj);
        }
        public new KeyValue this[int index] {
            get {
                return ((KeyValue)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    /// <summary>
    /// List of byte arrays, one array per item.
    /// </summary>
    [System.SerializableAttribute()]
    public class SPKISexpCollection : System.Collections.ArrayList {
        public byte[] Add(byte[] obj) {
            base.Add(obj);
            return obj;
        }
        public byte[] Add() {
            // Appends a zero-length array, not null, and returns it.
            return this.Add(new byte[0]);
        }
        public void Insert(int index, byte[] obj) {
            base.Insert(index, obj);
        }
        /// <summary>
        /// Arrays do not override Equals, so only the identical array instance is removed. A
        /// different array with the same bytes stays in the list.
        /// </summary>
        public void Remove(byte[] obj) {
            base.Remove(obj);
        }
        public new byte[] this[int index] {
            get {
                return ((byte[])(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    /// <summary>
    /// Same typed-list pattern, holding the Reference items of a SignedInfoType. List order is the
    /// order in which the Reference elements are written.
    /// </summary>
    [System.SerializableAttribute()]
    public class ReferenceCollection : System.Collections.ArrayList {
        public Reference Add(Reference obj) {
            base.Add(obj);
            return obj;
        }
        public Reference Add() {
            return this.Add(new Reference());
        }
        public void Insert(int index, Reference obj) {
            base.Insert(index, obj);
        }
        public void Remove(Reference obj) {
            base.Remove(obj);
        }
        public new Reference this[int index] {
            get {
                return ((Reference)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    /// <summary>
    /// Same typed-list pattern, holding SignatureProperty items.
    /// </summary>
    [System.SerializableAttribute()]
    public class SignaturePropertyCollection : System.Collections.ArrayList {
        public SignatureProperty Add(SignatureProperty obj) {
            base.Add(obj);
            return obj;
        }
        public SignatureProperty Add() {
            return this.Add(new SignatureProperty());
        }
        public void Insert(int index, SignatureProperty obj) {
            base.Insert(index, obj);
        }
        public void Remove(SignatureProperty obj) {
            base.Remove(obj);
        }
        public new SignatureProperty this[int index] {
            get {
                return ((SignatureProperty)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    /// <summary>
    /// String list for the XPath children of a TransformType. Removal matches by text.
    /// </summary>
    [System.SerializableAttribute()]
    public class XPathCollection : System.Collections.ArrayList {
        public string Add(string obj) {
            base.Add(obj);
            return obj;
        }
        public void Insert(int index, string obj) {
            base.Insert(index, obj);
        }
        public void Remove(string obj) {
            base.Remove(obj);
        }
        public new string this[int index] {
            get {
                return ((string)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    /// <summary>
    /// String list for the MgmtData children of a KeyInfoType. Removal matches by text.
    /// </summary>
    [System.SerializableAttribute()]
    public class MgmtDataCollection : System.Collections.ArrayList {
        public string Add(string obj) {
            base.Add(obj);
            return obj;
        }
        public void Insert(int index, string obj) {
            base.Insert(index, obj);
        }
        public void Remove(string obj) {
            base.Remove(obj);
        }
        public new string this[int index] {
            get {
                return ((string)(base[index]));
            }
            set {
                base[index] = value;
            }
        }
    }
    #endregion


    #region Classes
    /// <summary>
    /// Top-level signature element. It carries an optional Id attribute and, in that order,
    /// SignedInfo, SignatureValue, KeyInfo and any number of Object elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "SignatureType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SignatureType {
        
        private string _Id;
        
        private SignedInfo _SignedInfo;
        
        private SignatureValue _SignatureValue;
        
        private KeyInfo _KeyInfo;
        
        private ObjectCollection _ObjectCollection;
        
        /// <summary>
        /// Written as the Id attribute only when non-null. Its xs:ID data type marks it as a
        /// document-unique identifier.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Id", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "ID", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string Id {
            get {
                return this._Id;
            }
            set {
                this._Id = value;
            }
        }
        
        /// <summary>
        /// A null field is swapped for a new SignedInfo on read, so serialization always emits a
        /// SignedInfo element even if nothing was set. Assigning null only lasts until the next
        /// read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(SignedInfo), ElementName = "SignedInfo", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignedInfo SignedInfo {
            get {
                if ((this._SignedInfo == null))
                    this._SignedInfo = new SignedInfo();
				return this._SignedInfo;
            }
            set {
                this._SignedInfo = value;
            }
        }
        
        /// <summary>
        /// Lazy creation works as for SignedInfo, so a SignatureValue element is always written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(SignatureValue), ElementName = "SignatureValue", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureValue SignatureValue {
            get {
                if ((this._SignatureValue == null))
                    this._SignatureValue = new SignatureValue();
				return this._SignatureValue;
            }
            set {
                this._SignatureValue = value;
            }
        }
        
        /// <summary>
        /// Lazy creation works as for SignedInfo. A KeyInfo element is written even when it has no
        /// children.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(KeyInfo), ElementName = "KeyInfo", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public KeyInfo KeyInfo {
            get {
                if ((this._KeyInfo == null))
                    this._KeyInfo = new KeyInfo();
				return this._KeyInfo;
            }
            set {
                this._KeyInfo = value;
            }
        }
        
        /// <summary>
        /// Each item becomes its own Object element directly under the signature, with no wrapper
        /// element. An empty list writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Object), ElementName = "Object", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public ObjectCollection ObjectCollection {
            get {
                if ((this._ObjectCollection == null))
                    this._ObjectCollection = new ObjectCollection();
				return this._ObjectCollection;
            }
            set {
                this._ObjectCollection = value;
            }
        }
    }
    /// <summary>
    /// Element whose whole text content is the signature bytes in base64, plus an optional Id
    /// attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "SignatureValueType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SignatureValueType {
        
        private string _Id;
        
        private byte[] _MixedValue;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Id", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "ID", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string Id {
            get {
                return this._Id;
            }
            set {
                this._Id = value;
            }
        }
        
        /// <summary>
        /// XmlText with base64Binary encodes the bytes as base64 text when writing and decodes them
        /// when reading. Null writes no text.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType = "base64Binary")]
        public byte[] MixedValue {
            get {
                return this._MixedValue;
            }
            set {
                this._MixedValue = value;
            }
        }
    }
    /// <summary>
    /// Signed-info element: one canonicalization method, one signature method, then the references
    /// in list order.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "SignedInfoType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SignedInfoType {
        
        private string _Id;
        
        private CanonicalizationMethod _CanonicalizationMethod;
        
        private SignatureMethod _SignatureMethod;
        
        private ReferenceCollection _ReferenceCollection;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Id", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "ID", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string Id {
            get {
                return this._Id;
            }
            set {
                this._Id = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CanonicalizationMethod), ElementName = "CanonicalizationMethod", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public CanonicalizationMethod CanonicalizationMethod {
            get {
                if ((this._CanonicalizationMethod == null))
                    this._CanonicalizationMethod = new CanonicalizationMethod();
				return this._CanonicalizationMethod;
            }
            set {
                this._CanonicalizationMethod = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(SignatureMethod), ElementName = "SignatureMethod", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureMethod SignatureMethod {
            get {
                if ((this._SignatureMethod == null))
                    this._SignatureMethod = new SignatureMethod();
				return this._SignatureMethod;
            }
            set {
                this._SignatureMethod = value;
            }
        }
        
        /// <summary>
        /// Writes one Reference element per list item in list order. When reading, each Reference
        /// element encountered is appended.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Reference), ElementName = "Reference", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public ReferenceCollection ReferenceCollection {
            get {
                if ((this._ReferenceCollection == null))
                    this._ReferenceCollection = new ReferenceCollection();
				return this._ReferenceCollection;
            }
            set {
                this._ReferenceCollection = value;
            }
        }
    }
    /// <summary>
    /// Canonicalization method: an Algorithm URI attribute, plus any child elements and text kept
    /// as they are.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "CanonicalizationMethodType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class CanonicalizationMethodType {
        
        private string _Algorithm;
        
        /// <summary>
        /// Collects child elements that no other member maps to, so they survive a read-then-write
        /// cycle. Null writes none.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        private string _MixedValue;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Algorithm", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "anyURI", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string Algorithm {
            get {
                return this._Algorithm;
            }
            set {
                this._Algorithm = value;
            }
        }
        
        /// <summary>
        /// Receives the element's text content.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
        public string MixedValue {
            get {
                return this._MixedValue;
            }
            set {
                this._MixedValue = value;
            }
        }
    }
    /// <summary>
    /// Signature method: an Algorithm URI attribute, an optional HMACOutputLength element, and
    /// unmapped elements and text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "SignatureMethodType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class SignatureMethodType {
        
        private string _Algorithm;
        
        private string _HMACOutputLength;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        private string _MixedValue;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Algorithm", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "anyURI", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string Algorithm {
            get {
                return this._Algorithm;
            }
            set {
                this._Algorithm = value;
            }
        }
        
        /// <summary>
        /// Kept as a string because XmlSerializer maps the unbounded xs:integer type to string.
        /// Null leaves the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "HMACOutputLength", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string HMACOutputLength {
            get {
                return this._HMACOutputLength;
            }
            set {
                this._HMACOutputLength = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
        public string MixedValue {
            get {
                return this._MixedValue;
            }
            set {
                this._MixedValue = value;
            }
        }
    }
    /// <summary>
    /// One signed reference: Id, URI and Type attributes, then the Transforms, DigestMethod and
    /// DigestValue elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ReferenceType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class ReferenceType {
        
        private string _Id;
        
        private string _URI;
        
        private string _Type;
        
        private Transforms _Transforms;
        
        private DigestMethod _DigestMethod;
        
        private byte[] _DigestValue;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Id", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "ID", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string Id {
            get {
                return this._Id;
            }
            set {
                this._Id = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "URI", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "anyURI", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string URI {
            get {
                return this._URI;
            }
            set {
                this._URI = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Type", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "anyURI", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string Type {
            get {
                return this._Type;
            }
            set {
                this._Type = value;
            }
        }
        
        /// <summary>
        /// Created on first read, so a Transforms element is written even when it holds no
        /// Transform.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Transforms), ElementName = "Transforms", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public Transforms Transforms {
            get {
                if ((this._Transforms == null))
                    this._Transforms = new Transforms();
				return this._Transforms;
            }
            set {
                this._Transforms = value;
            }
        }
        
        /// <summary>
        /// Created on first read like Transforms, so a DigestMethod element is always written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(DigestMethod), ElementName = "DigestMethod", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public DigestMethod DigestMethod {
            get {
                if ((this._DigestMethod == null))
                    this._DigestMethod = new DigestMethod();
				return this._DigestMethod;
            }
            set {
                this._DigestMethod = value;
            }
        }
        
        /// <summary>
        /// Not lazily created, unlike its sibling members. A null value leaves the DigestValue
        /// element out, and a set value is written as base64.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DigestValue", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "base64Binary", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public byte[] DigestValue {
            get {
                return this._DigestValue;
            }
            set {
                this._DigestValue = value;
            }
        }
    }
    /// <summary>
    /// Wrapper element whose only serialized content is TransformCollection. The other members
    /// forward list operations to that collection, and each of them creates the collection on first
    /// use.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "TransformsType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class TransformsType {
        
        /// <summary>
        /// DispId -4 is the COM identifier for an enumerator. The public GetEnumerator also lets a
        /// C# foreach walk the Transform items.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.TransformCollection.GetEnumerator();
        }
        
        private TransformCollection _TransformCollection;
        
        /// <summary>
        /// Forwards to TransformCollection.Add and returns the same Transform.
        /// </summary>
        public Transform Add(Transform obj) {
            return this.TransformCollection.Add(obj);
        }
        
        /// <summary>
        /// Get-only view of the inner list. XmlIgnore keeps it, and Count below, out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Transform this[int index] {
            get {
                return this.TransformCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.TransformCollection.Count;
            }
        }
        
        public void Clear() {
            this.TransformCollection.Clear();
        }
        
        /// <summary>
        /// Removal goes by value, not by position. If the same Transform instance sits at index 0
        /// and index 2, Remove(2) takes out the one at 0 and returns it. An out-of-range index
        /// throws before anything is removed.
        /// </summary>
        public Transform Remove(int index) {
        Transform obj = this.TransformCollection[index];
        this.TransformCollection.Remove(obj);
        return obj;
        }
        
        /// <summary>
        /// Accepts any object and does nothing when nothing equal is found.
        /// </summary>
        public void Remove(object obj) {
            this.TransformCollection.Remove(obj);
        }
        
        /// <summary>
        /// Each item is written as a Transform element inside this element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Transform), ElementName = "Transform", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public TransformCollection TransformCollection {
            get {
                if ((this._TransformCollection == null))
                    this._TransformCollection = new TransformCollection();
				return this._TransformCollection;
            }
            set {
                this._TransformCollection = value;
            }
        }
    }
    /// <summary>
    /// One transform: an Algorithm URI attribute, any number of XPath elements, one unmapped
    /// element and text content.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "TransformType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class TransformType {
        
        private string _Algorithm;
        
        /// <summary>
        /// A single XmlElement rather than an array, so this member holds one unmapped child
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any;
        
        private XPathCollection _XPathCollection;
        
        private string _MixedValue;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Algorithm", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "anyURI", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string Algorithm {
            get {
                return this._Algorithm;
            }
            set {
                this._Algorithm = value;
            }
        }
        
        /// <summary>
        /// Each string is written as its own XPath element. When reading, every XPath child is
        /// appended in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName = "XPath", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public XPathCollection XPathCollection {
            get {
                if ((this._XPathCollection == null))
                    this._XPathCollection = new XPathCollection();
				return this._XPathCollection;
            }
            set {
                this._XPathCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
        public string MixedValue {
            get {
                return this._MixedValue;
            }
            set {
                this._MixedValue = value;
            }
        }
    }
    /// <summary>
    /// Digest method: an Algorithm URI attribute, plus any unmapped child elements and text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "DigestMethodType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class DigestMethodType {
        
        private string _Algorithm;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any;
        
        private string _MixedValue;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Algorithm", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "anyURI", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string Algorithm {
            get {
                return this._Algorithm;
            }
            set {
                this._Algorithm = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
        public string MixedValue {
            get {
                return this._MixedValue;
            }
            set {
                this._MixedValue = value;
            }
        }
    }
    /// <summary>
    /// Key information: an optional Id and seven kinds of repeated children, each in its own lazily
    /// created list, plus one unmapped element and text.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "KeyInfoType", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
    public class KeyInfoType {
        
        private string _Id;
        
        private KeyNameCollection _KeyNameCollection;
        
        private KeyValueCollection _KeyValueCollection;
        
        private RetrievalMethodCollection _RetrievalMethodCollection;
        
        private X509DataCollection _X509DataCollection;
        
        private PGPDataCollection _PGPDataCollection;
        
        private SPKIDataCollection _SPKIDataCollection;
        
        private MgmtDataCollection _MgmtDataCollection;
        
        /// <summary>
        /// Holds a single unmapped child element, not an array.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any;
        
        private string _MixedValue;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Id", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "ID", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public string Id {
            get {
                return this._Id;
            }
            set {
                this._Id = value;
            }
        }
        
        /// <summary>
        /// Each string becomes one KeyName element. An empty list writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName = "KeyName", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public KeyNameCollection KeyNameCollection {
            get {
                if ((this._KeyNameCollection == null))
                    this._KeyNameCollection = new KeyNameCollection();
				return this._KeyNameCollection;
            }
            set {
                this._KeyNameCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(KeyValue), ElementName = "KeyValue", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public KeyValueCollection KeyValueCollection {
            get {
                if ((this._KeyValueCollection == null))
                    this._KeyValueCollection = new KeyValueCollection();
				return this._KeyValueCollection;
            }
            set {
                this._KeyValueCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(RetrievalMethod), ElementName = "RetrievalMethod", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public RetrievalMethodCollection RetrievalMethodCollection {
            get {
                if ((this._RetrievalMethodCollection == null))
                    this._RetrievalMethodCollection = new RetrievalMethodCollection();
				return this._RetrievalMethodCollection;
            }
            set {
                this._RetrievalMethodCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(X509Data), ElementName = "X509Data", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public X509DataCollection X509DataCollection {
            get {
                if ((this._X509DataCollection == null))
                    this._X509DataCollection = new X509DataCollection();
				return this._X509DataCollection;
            }
            set {
                this._X509DataCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(PGPData), ElementName = "PGPData", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public PGPDataCollection PGPDataCollection {
            get {
                if ((this._PGPDataCollection == null))
                    this._PGPDataCollection = new PGPDataCollection();
				return this._PGPDataCollection;
            }
            set {
                this._PGPDataCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(SPKIData), ElementName = "SPKIData", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SPKIDataCollection SPKIDataCollection {
            get {
                if ((this._SPKIDataCollection == null))
                    this._SPKIDataCollection = new SPKIDataCollection();
				return this._SPKIDataCollection;
            }
            set {
                this._SPKIDataCollection = value;
            }
        }
        
        /// <summary>
        /// Each string becomes one MgmtData element. An empty list writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(string), ElementName = "MgmtData", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public MgmtDataCollection MgmtDataCollection {
            get {
                if ((this._MgmtDataCollection == null))
                    this._MgmtDataCollection = new MgmtDataCollection();
				return this._MgmtDataCollection;
            }
            set {
                this._MgmtDataCollection = value;
            }
        }
        
        /// <summary>
        /// Receives the element's text content.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType = "string")]
        public string MixedValue {
            get {
                return this._MixedValue;
            }
            set {
                this._MixedValue = value;
            }
        }
    }
    #endregion
}
