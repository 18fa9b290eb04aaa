/*
 * Holds the description of one property for XML and binary serialization. Most setters raise
 * PropertyChanged, and validation attributes are grouped into the rulesets Ruleset2007,
 * Ruleset2008 and Ruleset2009. String fields start empty, while the cadastre surface and the
 * address are created on first read, so their getters never return null. Validate2008 adds results
 * for the 2008 ruleset by checking Nature against the lots and volumes of SuperficieCadastre. The
 * copy constructor and Clone both go through CopyFrom, which writes the fields directly and raises
 * no PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    [Serializable, HasSelfValidation]
    public class DesignationBienType : ComparableType<DesignationBienType>, INotifyPropertyChanged, ICloneable
    {
        private string _description = string.Empty;
        private string _Identifiant = string.Empty;
        private string _identifiantTa = string.Empty;
        private string _nature = string.Empty;
        private string _hectaresCedes = string.Empty;
        private bool _isBienDeWinNot;
        private SuperficieCadastreType _superficieCadastre;
        private AdresseType _adresse;

        /// <summary>
        /// Marked optional so that binary streams written before this field existed still
        /// deserialize; the date then keeps its default, DateTime.MinValue.
        /// </summary>
        [OptionalField(VersionAdded = 2008)]
        private DateTime _dateConstructibiliteTerrain;
        public DesignationBienType() { }

        public DesignationBienType(DesignationBienType source)
        {
            CopyFrom(source);
        }

        /// <summary>
        /// Each failed rule adds one result attached to the Nature member. A Nature that matches
        /// neither description passes both checks.
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2008")]
        public void Validate2008(ValidationResults results)
        {
            if (!RG124IfLotOrVolumesSansEdd())
                results.AddResult(new ValidationResult("Lorsqu'un immeuble est composé de lot(s) et/ou de volume(s), il doit impérativement être de nature \"Parcelle avec EDD\".", this, "Nature", null, null));
            if (!RG124IfLotOrVolumesAvecEdd())
                results.AddResult(new ValidationResult("Lorsqu'un immeuble n'est pas composé de lot(s) et/ou de volume(s), il doit impérativement être de nature \"Parcelle sans EDD\".", this, "Nature", null, null));
        }

        /// <summary>
        /// Returns false when Nature equals the description of the "sans EDD" value, ignoring case,
        /// while the cadastre has at least one lot or has numbered volumes. For example, that
        /// nature with two lots fails.
        /// </summary>
        private bool RG124IfLotOrVolumesSansEdd()
        {
            if (Nature.EqualsIgnoreCase(ZalsaRen.WinNotaires.Common.Teleactes.NatureImmeubleAvecSansEdd.parcellesansEDD.GetDescriptionOfEnum()) && (SuperficieCadastre.Lots.Count > 0 || SuperficieCadastre.Volumes.HasVolumesNumero))
                return false;
            return true;
        }

        /// <summary>
        /// Returns false when Nature equals the description of the "avec EDD" value, ignoring case,
        /// and the cadastre has no lot and no volume at all. This rule counts volumes with Count,
        /// whereas the previous rule uses HasVolumesNumero.
        /// </summary>
        private bool RG124IfLotOrVolumesAvecEdd()
        {
            if (Nature.EqualsIgnoreCase(ZalsaRen.WinNotaires.Common.Teleactes.NatureImmeubleAvecSansEdd.parcelleavecEDD.GetDescriptionOfEnum()) && SuperficieCadastre.Lots.Count == 0 && SuperficieCadastre.Volumes.Count == 0)
                return false;
            return true;
        }
        #region Champs

        [DefaultValue(""), XmlAttribute("description")]
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }
        public bool IsBienDeWinNot
        {
            get { return _isBienDeWinNot; }
            set
            {
                if (_isBienDeWinNot != value)
                {
                    _isBienDeWinNot = value;
                }
            }
        }
        [XmlAttribute(AttributeName = "identifiant", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string"),
        StringLengthValidator(1, 10, Ruleset = "Ruleset2007"),
        RegexValidator("^[A-Za-z0-9]*$", MessageTemplate = "Valeur incorrecte - Caractères autorisés : 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’", Ruleset = "Ruleset2007")]
        public string Identifiant
        {
            // A null or empty stored identifier reads as "1", so anything reading the property
            // sees "1" while _Identifiant stays empty. CopyFrom copies the raw field, which keeps
            // that difference.
            get
            {
                if (string.IsNullOrEmpty(_Identifiant))
                    return "1";
                return _Identifiant;
            }
            set
            {
                if (_Identifiant != value)
                {
                    _Identifiant = value;
                    NotifyPropertyChanged("Identifiant");
                }
            }
        }

        [XmlAttribute(AttributeName = "identifiantTa", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string"),
        StringLengthValidator(1, 10, Ruleset = "Ruleset2007"),
        RegexValidator("^[A-Za-z0-9]*$", MessageTemplate = "Valeur incorrecte - Caractères autorisés : 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’", Ruleset = "Ruleset2007")]
        public string IdentifiantTa
        {
            // Falls back to Identifiant, and through it to "1", when its own value is empty. With
            // both fields empty it reads "1"; with only Identifiant set to "A12" it reads "A12".
            get
            {
                if (string.IsNullOrEmpty(_identifiantTa))
                    return Identifiant;
                return _identifiantTa;
            }
            set
            {
                if (_identifiantTa != value)
                {
                    _identifiantTa = value;
                    NotifyPropertyChanged("IdentifiantTa");
                }
            }
        }

        /// <summary>
        /// Both patterns allow one optional leading space, then at least one character from the
        /// set, then any mix of set characters and spaces. The 2008 pattern drops ÿ and Ÿ from the
        /// set, so "Ÿ" passes Ruleset2007 but not Ruleset2008. The 1 to 30 length check applies
        /// only under Ruleset2007.
        /// </summary>
        [XmlAttribute("nature"),
        StringLengthValidator(1, 30, Ruleset = "Ruleset2007"),
        RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007"),
        RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2008")]
        public string Nature
        {
            get { return _nature; }
            set
            {
                if (_nature != value)
                {
                    _nature = value;
                    NotifyPropertyChanged("Nature");
                }
            }
        }

        [XmlElement("superficie-cadastre"), NotNullValidator(Ruleset = "Ruleset2007"),
        ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007"),
        ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008"),
        ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public SuperficieCadastreType SuperficieCadastre
        {
            // Creating the object on first read lets callers, including the EDD rules above, read
            // Lots and Volumes without a null check. This creation raises no PropertyChanged.
            get
            {
                if (_superficieCadastre == null)
                    _superficieCadastre = new SuperficieCadastreType();
                return _superficieCadastre;
            }
            set
            {
                if (_superficieCadastre != value)
                {
                    _superficieCadastre = value;
                    NotifyPropertyChanged("SuperficieCadastre");
                }
            }
        }

        /// <summary>
        /// The value is kept as a string. The 2007 pattern accepts one to seven ASCII digits, so
        /// "1234567" passes while "12345678" and "12.5" fail.
        /// </summary>
        [XmlElement("hectares-cedes", DataType = "nonNegativeInteger"),
        RegExIgnoreEmptyStringValidator("^[0-9]{1,7}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à sept chiffres"), Libelle("Hectares cédés")]
        public string HectaresCedes
        {
            get { return _hectaresCedes; }
            set
            {
                if (_hectaresCedes != value)
                {
                    _hectaresCedes = value;
                    NotifyPropertyChanged("HectaresCedes");
                }
            }
        }

        [XmlElement("adresse"), NotNullValidator(Ruleset = "Ruleset2007"),
        ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007"),
        ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008"),
        ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        public AdresseType Adresse
        {
            get
            {
                // Created empty on first read, like the cadastre surface, without raising
                // PropertyChanged.
                if (_adresse == null)
                    _adresse = new AdresseType();
                return _adresse;
            }
            set
            {
                if (_adresse != value)
                {
                    _adresse = value;
                    NotifyPropertyChanged("Adresse");
                }
            }
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, ElementName = "Dateconstructibiliteterrain"), Libelle("Date de constructibilité du terrain")]
        public DateTime DateConstructibiliteTerrain
        {
            get { return _dateConstructibiliteTerrain; }
            set
            {
                if (_dateConstructibiliteTerrain != value)
                {
                    _dateConstructibiliteTerrain = value;
                    NotifyPropertyChanged("DateConstructibiliteTerrain");
                }
            }
        }
        #endregion

        /// <summary>
        /// Delegates to the cadastre surface, which is created empty here if none was set.
        /// </summary>
        public string GetCodeSages()
        {
            return SuperficieCadastre.GetCodeSages();
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Setters call this only after the stored value has actually changed, so assigning the
        /// current value notifies nobody.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region ObjectType Members

        /// <summary>
        /// Strings and value fields are copied directly. After the copy the cadastre surface is the
        /// same object as the source's, so changes to its lots or volumes show in both, while the
        /// address is cloned. No PropertyChanged is raised.
        /// </summary>
        public void CopyFrom(DesignationBienType source)
        {
            _description = source._description;
            _hectaresCedes = source._hectaresCedes;
            _Identifiant = source._Identifiant;
            _identifiantTa = source._identifiantTa;
            _isBienDeWinNot = source._isBienDeWinNot;
            _nature = source._nature;
            _superficieCadastre = source._superficieCadastre;
            _dateConstructibiliteTerrain = source._dateConstructibiliteTerrain;
            if (source._adresse != null)
                _adresse = (AdresseType)source._adresse.Clone();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Goes through the copy constructor, so the new instance shares SuperficieCadastre with
        /// this one, exactly as CopyFrom does.
        /// </summary>
        public object Clone()
        {
            return new DesignationBienType(this);
        }

        #endregion
    }
}
