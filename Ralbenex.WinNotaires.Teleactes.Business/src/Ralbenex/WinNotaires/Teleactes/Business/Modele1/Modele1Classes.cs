/*
 * Holds the object model that XmlSerializer fills from a MODELE1 XML document. The root carries
 * attribute values and an optional creation date, a list of BIEN elements, and under each BIEN the
 * current and new designation lines. GetModeleFromFile is the entry point and turns any load
 * failure into null. String fields start as empty strings, so an element or attribute missing from
 * the XML reads back as "" rather than null. The two collection types derive from BindingList and
 * add an element-by-element Equals.
 */
namespace Ralbenex.WinNotaires.Teleactes.Business.Modele1
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Serialization;
    using ZalsaRen.Common.Xml;

    [Serializable]
    public class MODELE1
    {
        #region Champs

        private string _coCommu = string.Empty;

        private MODELE1BIENCollection _bien;

        private string _lnCommu = string.Empty;

        private string _num_Modele1 = string.Empty;

        private System.DateTime _date_Creation;

        private bool _date_CreationExiste;

        #endregion

        #region Méthodes Public

        /// <summary>
        /// Deserializes the file through XmlSerialization.LoadFromFile and catches any exception it
        /// raises, returning null instead, so callers test the result for null rather than
        /// catching.
        /// </summary>
        public static MODELE1 GetModeleFromFile(string fichierXml)
        {
            MODELE1 modele = null;
            try
            {
                 modele = XmlSerialization.LoadFromFile<MODELE1>(fichierXml, false);
            }
            catch (Exception)
            {
                modele = null;
            }
            return modele;
        }
        #endregion

        #region Propriétés public

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("BIEN")]
        public MODELE1BIENCollection BIEN
        {
            // Each BIEN child element becomes one entry, in document order; Modele1Controleur
            // reads only BIEN[0].
            get
            {
                return this._bien;
            }
            set
            {
                this._bien = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(DataType = "date")]
        public System.DateTime DATE_CREATION
        {
            // Read and written as xs:date, so only the calendar date travels through the XML and
            // the time part is not serialized.
            get
            {
                return this._date_Creation;
            }
            set
            {
                this._date_Creation = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool DATE_CREATIONSpecified
        {
            // Follows the XmlSerializer "Specified" convention: reading sets it to true when the
            // DATE_CREATION attribute is present, and writing emits that attribute only while it
            // is true. Left false, DATE_CREATION keeps DateTime's default value.
            get
            {
                return this._date_CreationExiste;
            }
            set
            {
                this._date_CreationExiste = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public string COCOMMU
        {
            // Modele1Controleur splits this value by length: 6 or 5 characters give department and
            // commune codes, and any other length leaves both empty.
            get
            {
                return this._coCommu;
            }
            set
            {
                this._coCommu = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public string LNCOMMU
        {
            get
            {
                return this._lnCommu;
            }
            set
            {
                this._lnCommu = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute()]
        public string NUM_MODELE1
        {
            // Modele1Controleur stores this value as the bien's quick-search criterion and matches
            // it with LIKE in the search; an empty value makes GetModele1FromFile log an import
            // failure.
            get
            {
                return this._num_Modele1;
            }
            set
            {
                this._num_Modele1 = value;
            }
        }

        #endregion
        
    }
    
    /// <summary>
    /// One BIEN element: its current designation lines, which drive the search, lot and cadastre
    /// import in Modele1Controleur, and its new designation lines held as a plain array.
    /// </summary>
    public class MODELE1BIEN
    {

        #region Champs
        private MODELE1BIENLIGNE_DESIGNATION_ACTUELLECollection _ligne_Designation_Actuelle;

        private MODELE1BIENLIGNE_DESIGNATION_NOUVELLE[] _ligne_Designation_Nouvelle;

        #endregion

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("LIGNE_DESIGNATION_ACTUELLE")]
        public MODELE1BIENLIGNE_DESIGNATION_ACTUELLECollection LIGNE_DESIGNATION_ACTUELLE
        {
            get
            {
                return this._ligne_Designation_Actuelle;
            }
            set
            {
                this._ligne_Designation_Actuelle = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("LIGNE_DESIGNATION_NOUVELLE")]
        public MODELE1BIENLIGNE_DESIGNATION_NOUVELLE[] LIGNE_DESIGNATION_NOUVELLE
        {
            get
            {
                return this._ligne_Designation_Nouvelle;
            }
            set
            {
                this._ligne_Designation_Nouvelle = value;
            }
        }
    }

    /// <summary>
    /// One current designation line. Properties without an XML attribute map to child elements of
    /// the same name, and only NUM_LIGNE is an attribute. A non-blank NULOT marks the line as a
    /// lot; otherwise Modele1Controleur treats it as a cadastral parcel built from CTSEC, NUPLAN,
    /// CONTENANCE and ADRESSE.
    /// </summary>
    public class MODELE1BIENLIGNE_DESIGNATION_ACTUELLE
    {
        #region Champs
        /// <summary>
        /// Holds either a single section token or a prefix and section separated by a space;
        /// Modele1Controleur splits it on ' ' and reads the first two tokens.
        /// </summary>
        private string _ctsec = string.Empty;

        private string _nuplan = string.Empty;

        private string _nupdl = string.Empty;

        private string _nulot = string.Empty;

        /// <summary>
        /// Parsed by Modele1Controleur as numerator/denominator, for example "125/10000".
        /// </summary>
        private string _quote_Part = string.Empty;

        private string _contenance = string.Empty;

        private string _lnRenvoi = string.Empty;

        private string _adresse = string.Empty;

        private string _num_Ligne = string.Empty;

        #endregion

        /// <remarks/>
        public string CTSEC
        {
            get
            {
                return this._ctsec;
            }
            set
            {
                this._ctsec = value;
            }
        }

        /// <remarks/>
        public string NUPLAN
        {
            get
            {
                return this._nuplan;
            }
            set
            {
                this._nuplan = value;
            }
        }

        /// <remarks/>
        public string NUPDL
        {
            get
            {
                return this._nupdl;
            }
            set
            {
                this._nupdl = value;
            }
        }

        /// <remarks/>
        public string NULOT
        {
            get
            {
                return this._nulot;
            }
            set
            {
                this._nulot = value;
            }
        }

        /// <remarks/>
        public string QUOTE_PART
        {
            get
            {
                return this._quote_Part;
            }
            set
            {
                this._quote_Part = value;
            }
        }

        /// <remarks/>
        public string CONTENANCE
        {
            get
            {
                return this._contenance;
            }
            set
            {
                this._contenance = value;
            }
        }

        /// <remarks/>
        public string LNRENVOI
        {
            get
            {
                return this._lnRenvoi;
            }
            set
            {
                this._lnRenvoi = value;
            }
        }

        /// <remarks/>
        public string ADRESSE
        {
            get
            {
                return this._adresse;
            }
            set
            {
                this._adresse = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(DataType = "integer")]
        public string NUM_LIGNE
        {
            // Declared as xs:integer in the XML but kept as a string in memory, so the value is
            // never converted to a number here.
            get
            {
                return this._num_Ligne;
            }
            set
            {
                this._num_Ligne = value;
            }
        }
    }
    
    public class MODELE1BIENLIGNE_DESIGNATION_NOUVELLE
    {

        #region Champs
        private string _num_Da = string.Empty;

        private string _ctsec = string.Empty;

        private string _nuplan = string.Empty;

        private string _contenance = string.Empty;

        private string num_Ligne = string.Empty;

        #endregion

        /// <remarks/>
        public string NUM_DA
        {
            get
            {
                return this._num_Da;
            }
            set
            {
                this._num_Da = value;
            }
        }

        /// <remarks/>
        public string CTSEC
        {
            get
            {
                return this._ctsec;
            }
            set
            {
                this._ctsec = value;
            }
        }

        /// <remarks/>
        public string NUPLAN
        {
            get
            {
                return this._nuplan;
            }
            set
            {
                this._nuplan = value;
            }
        }

        /// <remarks/>
        public string CONTENANCE
        {
            get
            {
                return this._contenance;
            }
            set
            {
                this._contenance = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(DataType = "integer")]
        public string NUM_LIGNE
        {
            get
            {
                return this.num_Ligne;
            }
            set
            {
                this.num_Ligne = value;
            }
        }

    }

    /// <summary>
    /// Collection BindingList<MODELE1BIEN>
    /// </summary>
    public class MODELE1BIENCollection : BindingList<MODELE1BIEN>
    {
        /// <summary>
        /// Hides the BindingList indexer with one that forwards to it, so reads and writes behave
        /// exactly as in the base class.
        /// </summary>
        public new MODELE1BIEN this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Two collections are equal when they have the same count and each pair of items at the
        /// same index is equal. MODELE1BIEN declares no Equals of its own, so this is reference
        /// equality. Order matters: [A, B] and [B, A] are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            MODELE1BIENCollection objectToCompare = (MODELE1BIENCollection) obj;

            if (this.Count != objectToCompare.Count) return false;
            for (int i = 0; i < this.Count; i++)
            {
                if (!this[i].Equals(objectToCompare[i])) return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Collection BindingList<MODELE1BIENLIGNE_DESIGNATION_ACTUELLE>
    /// </summary>
    public class MODELE1BIENLIGNE_DESIGNATION_ACTUELLECollection : BindingList<MODELE1BIENLIGNE_DESIGNATION_ACTUELLE>
    {
        public new MODELE1BIENLIGNE_DESIGNATION_ACTUELLE this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }

        /// <summary>
        /// Uses the same positional comparison as MODELE1BIENCollection.Equals. The line class also
        /// has no Equals override, so two collections match only when the same instances sit at the
        /// same positions.
        /// </summary>
        public override bool Equals(object obj)
        {
            MODELE1BIENLIGNE_DESIGNATION_ACTUELLECollection objectToCompare = (MODELE1BIENLIGNE_DESIGNATION_ACTUELLECollection)obj;

            if (this.Count != objectToCompare.Count) return false;
            for (int i = 0; i < this.Count; i++)
            {
                if (!this[i].Equals(objectToCompare[i])) return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
