/*
 * Is the root object of a PVI filing, serialized as the "Depot_Pvi_Type" XML element, with
 * Formulaire2048 and ComplementsPvi as sub-objects that are created on first access. It also holds
 * a three-digit identifier and three exemption-clause texts. Each property setter goes through
 * NotifyPropertyChanged, which sets a dirty flag before raising the event, so callers can use
 * IsDirty to detect unsaved edits and reset it themselves. SigDepotPviId turns the identifier into
 * a number, and GetCodeSages delegates to the form.
 */
using System.Xml.Serialization;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using System.ComponentModel;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    /// <summary>
    /// Represente l'objet persistant de l'ensemble du dépôt PVI.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlRoot(ElementName = "Depot_Pvi_Type", IsNullable = false)]
    [XmlType(TypeName = "Depot_Pvi_Type")]
    public class DepotPvi : ZalsaRen.Common.ComparableType<DepotPvi>, INotifyPropertyChanged
    {
        private Formulaire2048 _formulaire2048;
        private ComplementsPviType _complementsPvi;
        private string _idDepotPvi;
        public const string PrefixeIdOT = "Id_OT_";

        /// <summary>
        /// OptionalField lets formatter deserialization succeed when older stored data lacks these
        /// fields. Field initializers do not run in that path, so the fields can be null, which the
        /// getters handle.
        /// </summary>
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
        private string _clauseExonerationPVI = string.Empty;
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
        private string _clauseExonerationTFCTC = string.Empty;
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
        private string _clauseExonerationTCTNRC = string.Empty;

        #region properties

        [NotNullValidator]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("formulaire2048")]
        [Libelle("Formulaire 2048")]
        public Formulaire2048 Formulaire2048
        {
            get
            {
                // Creating the missing form here does not mark the object dirty or raise
                // PropertyChanged.
                if (_formulaire2048 == null)
                    _formulaire2048 = new Formulaire2048();
                return _formulaire2048;
            }
            set
            {
                // Compared with the != operator, so assigning the same instance raises nothing.
                if (_formulaire2048 != value)
                {
                    _formulaire2048 = value;
                    NotifyPropertyChanged("Formulaire2048");
                }
            }
        }


        [NotNullValidator]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("complements-pvi")]
        public ComplementsPviType ComplementsPvi
        {
            get
            {
                // Created on first read without marking the object dirty, like Formulaire2048.
                if (_complementsPvi == null)
                    _complementsPvi = new ComplementsPviType();
                return _complementsPvi;
            }
            set
            {
                if (_complementsPvi != value)
                {
                    _complementsPvi = value;
                    NotifyPropertyChanged("ComplementsPvi");
                }
            }
        }

        /// <summary>
        /// The rule requires exactly three digits; the setter's padding makes short numeric input
        /// such as "7" pass.
        /// </summary>
        [RegexValidator(@"^[0-9]{3}$", Ruleset = "Ruleset2007", MessageTemplate = "Trois chiffres")]
        [XmlAttribute("id-depot-pvi", DataType = "string")]
        public string IdDepotPvi
        {
            get { return _idDepotPvi; }
            set
            {
                if (_idDepotPvi != value)
                {
                    // Pads the value to three characters, for example "7" becomes "007" and "1234"
                    // stays unchanged. A null value makes PadLeft throw. Because the raw value is
                    // compared with the padded field, setting "7" twice notifies both times.
                    _idDepotPvi = value.PadLeft(3, '0');
                    NotifyPropertyChanged("IdDepotPvi");
                }
            }
        }

        public int SigDepotPviId
        {
            get
            {
                int result;

                // Example: "007" gives 7; a null or non-numeric identifier gives 1.
                if (int.TryParse(IdDepotPvi, out result))
                {
                    return result;
                }

                return 1;
            }
        }

        public string GetCodeSages()
        {
            // Reading Formulaire2048 creates an empty form if none exists, so this call never sees
            // a null form.
            return Formulaire2048.GetCodeSages();
        }


        /// <summary>
        /// SA-59-01 Libellé de la clause d’exonération relative au FVPi
        /// </summary>
        [DefaultValue("")]
        [Libelle("Mention légale PVI")]
        [XmlAttribute(AttributeName = "mention-legale-pvi", DataType = "string")]
        public string ClauseExonerationPVI
        {
            get
            {
                // Null, which is possible after deserialization from older data, is read back as
                // an empty string.
                if (string.IsNullOrEmpty(_clauseExonerationPVI))
                    return string.Empty;

                // Leading and trailing spaces are removed only when read; the stored value keeps
                // them, and the setter compares against the untrimmed text.
                return _clauseExonerationPVI.Trim();
            }

            set
            {
                if (_clauseExonerationPVI != value)
                {
                    _clauseExonerationPVI = value;
                    NotifyPropertyChanged("ClauseExonerationPVI");
                }
            }
        }

        /// <summary>
        /// SA-59-01 Libellé de la clause d’exonération relative à la TFCTC
        /// </summary>
        [DefaultValue("")]
        [Libelle("Mention légale TFCTC")]
        [XmlAttribute(AttributeName = "mention-legale-tfctc", DataType = "string")]
        public string ClauseExonerationTFCTC
        {
            get
            {
                if (string.IsNullOrEmpty(_clauseExonerationTFCTC))
                    return string.Empty;

                return _clauseExonerationTFCTC.Trim();
            }

            set
            {
                if (_clauseExonerationTFCTC != value)
                {
                    _clauseExonerationTFCTC = value;
                    NotifyPropertyChanged("ClauseExonerationTFCTC");
                }
            }
        }

        /// <summary>
        /// SA-59-01 Libellé de la clause d’exonération relative à la TC TNRC
        /// </summary>
        [DefaultValue("")]
        [Libelle("Mention légale TCTNRC")]
        [XmlAttribute(AttributeName = "mention-legale-tctnrc", DataType = "string")]
        public string ClauseExonerationTCTNRC
        {
            get
            {
                if (string.IsNullOrEmpty(_clauseExonerationTCTNRC))
                    return string.Empty;

                return _clauseExonerationTCTNRC.Trim();
            }

            set
            {
                if (_clauseExonerationTCTNRC != value)
                {
                    _clauseExonerationTCTNRC = value;
                    NotifyPropertyChanged("ClauseExonerationTCTNRC");
                }
            }
        }

        #endregion

        #region data
        /// <summary>
        /// Resource texts are read once, when the type is first initialized, and are shared by all
        /// instances.
        /// </summary>
        public static string ClauseExoTFCTC = WinnotRes.GetWinnotRessource("ClauseExoTFCTC");
        public static string ClauseExoTCTNRC = WinnotRes.GetWinnotRessource("ClauseExoTCTNRC");
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName)
        {
            // Set before the event is raised, so handlers already see IsDirty as true; every
            // changing setter marks the object dirty, even with no subscribers.
            _isDirty = true;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region stuff for the dirty systems
        private bool _isDirty;

        /// <summary>
        /// Kept out of XML so the flag is never saved; after loading it stays false until a setter
        /// changes a value.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsDirty
        {
            get { return _isDirty; }
            // Only direct assignment here or a change passing through NotifyPropertyChanged moves
            // the flag, so callers reset it to false after saving.
            set { _isDirty = value; }
        }
        #endregion
    }
}
