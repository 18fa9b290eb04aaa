/*
 * Models an accredited representative with an address, a quality, a place and date of signature,
 * and a representative that is either a natural person or a legal entity, each held in a 2007/2008
 * shape and a 2009 shape. Attributes map every property to an XML element and bind validators to
 * the Ruleset2007, Ruleset2008 and Ruleset2009 sets, so one instance can be checked against
 * whichever set applies. Edits inside the address and representative objects are relayed as
 * PropertyChanged for the owning property, so a listener on this object also sees nested changes.
 * The two natural-person representatives are created on first read, while the legal-entity ones
 * stay null until assigned, which is what the IsPersonneMorale flags test.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;

using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    [Serializable]
    public class RepresentantAccredite : ComparableType<RepresentantAccredite>, INotifyPropertyChanged
    {
        #region Variable

        private AdresseType _adresse;
        private PersonnePhysiqueType _representant;

        /// <summary>
        /// OptionalField lets binary deserialization of data written without this field succeed,
        /// leaving it null; the Representant2009 getter then creates an instance on first read.
        /// </summary>
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2009)]
        private RepresentantPersonnePhysiqueType _representant2009;
        private string _qualiteRepresentant;
        private PersonneMoraleType _representantPersonneMorale;
        /// <summary>
        /// Same version tolerance as the field above, but a null here stays null until a value is
        /// assigned, because this property has no lazy creation.
        /// </summary>
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2009)]
        private RepresentantPersonneMoraleType _representantPersonneMorale2009;

        /// <summary>
        /// True only once a 2007/2008 legal-entity representative has been assigned, since
        /// RepresentantPersonneMorale returns the stored field as is.
        /// </summary>
        public bool IsPersonneMorale2008
        {
            get
            {
                return (RepresentantPersonneMorale != null);
            }
        }
        public bool IsPersonneMorale2009
        {
            get
            {
                return (RepresentantPersonneMorale2009 != null);
            }
        }
        /// <summary>
        /// When no legal entity is set this reads Representant, and that getter creates a
        /// PersonnePhysiqueType if none exists, so evaluating the check can itself add a
        /// representant object.
        /// </summary>
        public bool ContainsRepresentant2008
        {
            get
            {
                return (RepresentantPersonneMorale != null) || (Representant != null);
            }
        }
        public bool ContainsRepresentant2009
        {
            get
            {
                return (RepresentantPersonneMorale2009 != null) || (Representant2009 != null);
            }
        }
        /// <summary>
        /// Starts empty rather than null, so LieuSignature reads as an empty string until set; the
        /// date starts at DateTime.MinValue until a signature date is assigned.
        /// </summary>
        private string _lieuSignature = string.Empty;
        private DateTime _dateSignature = default(DateTime);

        #endregion

        #region Ctor

        /// <summary>
        /// InitEvents runs first, and its reads of Representant and Representant2009 create both
        /// objects, so the defaulting call that follows finds Representant in place and only fills
        /// birth values if its Etat_civil exists.
        /// </summary>
        public RepresentantAccredite()
        {

            InitEvents();
            FillWithDefaultValuesRepresentantPP();
        }

        #endregion


        #region Méthodes privées

        /// <summary>
        /// Representant and Representant2009 are subscribed with a plain +=, while the legal-entity
        /// and address helpers remove the handler before adding it so that a repeated call never
        /// attaches it twice.
        /// </summary>
        void InitEvents()
        {
            if (Representant != null) Representant.PropertyChanged += new PropertyChangedEventHandler(Representant_PropertyChanged);
            if (Representant2009 != null) Representant2009.PropertyChanged += new PropertyChangedEventHandler(Representant2009_PropertyChanged);
            InitEventRepresentantPersonneMorale();
            InitEventRepresentantPersonneMorale2009();
            InitEventAdresse();
        }
        /// <summary>
        /// Removing a fresh delegate works because delegates for the same method and target compare
        /// equal; if the handler is not attached the removal does nothing, so the net result is one
        /// subscription.
        /// </summary>
        void InitEventAdresse()
        {
            if (_adresse != null)
            {
                _adresse.PropertyChanged -= new PropertyChangedEventHandler(Adresse_PropertyChanged);
                _adresse.PropertyChanged += new PropertyChangedEventHandler(Adresse_PropertyChanged);
            }
        }
        void InitEventRepresentantPersonneMorale()
        {
            if (RepresentantPersonneMorale != null)
            {
                RepresentantPersonneMorale.PropertyChanged -= new PropertyChangedEventHandler(RepresentantPersonneMorale_PropertyChanged);
                RepresentantPersonneMorale.PropertyChanged += new PropertyChangedEventHandler(RepresentantPersonneMorale_PropertyChanged);
            }
        }
        void InitEventRepresentantPersonneMorale2009()
        {
            if (RepresentantPersonneMorale2009 != null)
            {
                RepresentantPersonneMorale2009.PropertyChanged -= new PropertyChangedEventHandler(RepresentantPersonneMorale2009_PropertyChanged);
                RepresentantPersonneMorale2009.PropertyChanged += new PropertyChangedEventHandler(RepresentantPersonneMorale2009_PropertyChanged);
            }
        }

        /// <summary>
        /// Each relay ignores the child's own property name and raises the name of the property on
        /// this object that holds the child; an edit inside the address, for example, raises
        /// Adresse.
        /// </summary>
        void RepresentantPersonneMorale_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("RepresentantPersonneMorale");
        }
        void RepresentantPersonneMorale2009_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("RepresentantPersonneMorale2009");
        }
        void Adresse_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Adresse");
        }
        void Representant_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Representant");
        }
        void Representant2009_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Representant2009");
        }
        #endregion

        #region Propriétés

        ///<summary>
        /// Adresse du représentant accrédité
        ///</summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("adresse")]
        [Libelle("Adresse du représentant accrédité")]
        public AdresseType Adresse
        {
            get
            {
                // Reattaching on every read means an address swapped in through the setter without
                // a subscription gets its relay on the next read, at the cost of a remove and an
                // add per read.
                InitEventAdresse();
                return _adresse;
            }
            set
            {
                // Only a null-to-object assignment subscribes here; other assignments rely on the
                // getter's reattachment. The notification is raised on every set, even when the
                // same address is assigned again.
                if (_adresse == null && value != null)
                {
                    _adresse = value;
                    InitEventAdresse();
                }
                else _adresse = value;
                NotifyPropertyChanged("Adresse");
            }
        }


        ///<summary>
        /// Représentant personne-physique 2007 et 2008 ou personne accompagnatrice
        ///</summary>
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [DisableHierarchicalValidation("Ruleset2009")]
        [XmlElement("representant")]
        public PersonnePhysiqueType Representant
        {
            get
            { if (_representant == null) Representant = new PersonnePhysiqueType(); return _representant; }
            set
            {
                // Reference inequality guards the update, so reassigning the same object neither
                // re-runs the defaults nor notifies. Assigning null is accepted, but the next read
                // replaces it with a new empty object.
                if (_representant != value)
                {
                    _representant = value;
                    FillWithDefaultValuesRepresentantPP();
                    NotifyPropertyChanged("Representant");
                }
            }
        }

        ///<summary>
        /// Représentant personne-physique 2009 ou personne accompagnatrice
        ///</summary>
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("representant-personne-physique-2009")]
        public RepresentantPersonnePhysiqueType Representant2009
        {
            get
            {
                if (_representant2009 == null) Representant2009 = new RepresentantPersonnePhysiqueType();
                return _representant2009;
            }
            set
            {
                if (_representant2009 != value)
                {
                    _representant2009 = value;
                    // The defaulting routine called here works on Representant, the 2007/2008
                    // natural person, and reads it, creating it if absent.
                    FillWithDefaultValuesRepresentantPP();
                    NotifyPropertyChanged("Representant2009");
                }
            }
        }

        ///<summary>
        /// Qualité du représentant
        ///</summary>
        [StringLengthIgnoreEmptyStringValidator(1, 60, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007",
                MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008",
                MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [StringLengthIgnoreEmptyStringValidator(1, 60, Ruleset = "Ruleset2009")]
        [XmlElement("qualite-representant")]
        [System.ComponentModel.DefaultValue("")]
        [Libelle("Représentant accrédité : Qualité du représentant")]
        public string QualiteRepresentant
        {
            // Empty values pass the IgnoreEmpty validators; a non-empty value must be 1 to 60
            // characters in 2007 and 2009, and in 2007 and 2008 must match the allowed-character
            // pattern, an optional single leading space followed by allowed characters, where the
            // 2008 set omits ÿ and Ÿ.
            get
            {
                // Null or whitespace-only values read as empty, so "   " gives "", but a non-blank
                // value is returned untrimmed: " Gérant " stays " Gérant ".
                if (_qualiteRepresentant == null || string.IsNullOrEmpty(_qualiteRepresentant.Trim())) return string.Empty;
                else return _qualiteRepresentant;
            }
            set
            {
                if (_qualiteRepresentant != value)
                {
                    _qualiteRepresentant = value;
                    NotifyPropertyChanged("QualiteRepresentant");
                }
            }
        }

        ///<summary>
        /// Représentant personne-morale 2007 et 2008
        ///</summary>
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [DisableHierarchicalValidation("Ruleset2009")]
        [XmlElement("representant-personne-morale")]
        public PersonneMoraleType RepresentantPersonneMorale
        {

            get
            {
                // No lazy creation here, so null means no legal-entity representative of this
                // shape; IsPersonneMorale2008 and ContainsRepresentant2008 depend on that.
                return _representantPersonneMorale;
            }
            set
            {
                if (_representantPersonneMorale != value)
                {
                    // The relay is hooked only when a value replaces null; the notification is
                    // raised for any change, including setting null.
                    if (_representantPersonneMorale == null && value != null)
                    {
                        _representantPersonneMorale = value;
                        InitEventRepresentantPersonneMorale();

                    }
                    else _representantPersonneMorale = value;
                    NotifyPropertyChanged("RepresentantPersonneMorale");
                }

            }
        }

        ///<summary>
        /// Représentant personne-morale 2009
        ///</summary>
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [XmlElement("representant-personne-morale-2009")]
        public RepresentantPersonneMoraleType RepresentantPersonneMorale2009
        {

            get
            {
                return _representantPersonneMorale2009;
            }
            set
            {
                if (_representantPersonneMorale2009 != value)
                {
                    // Same pattern as the 2007/2008 legal entity: subscribe on a null-to-object
                    // change, notify on any change.
                    if (_representantPersonneMorale2009 == null && value != null)
                    {
                        _representantPersonneMorale2009 = value;
                        InitEventRepresentantPersonneMorale2009();
                    }
                    else _representantPersonneMorale2009 = value;
                    NotifyPropertyChanged("RepresentantPersonneMorale2009");
                }

            }
        }

        ///<summary>
        /// Lieu de signature
        ///</summary>
        [StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007",
                MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008",
                MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [StringLengthValidator(1, 32, Ruleset = "Ruleset2009")]
        [XmlElement("lieu-signature")]
        [System.ComponentModel.DefaultValue("")]
        [Libelle("Représentant accrédité : Lieu de signature")]
        public string LieuSignature
        {
            // For 2007 and 2008 an empty place passes, but Ruleset2009 uses the plain
            // StringLengthValidator with a minimum of 1 instead of the IgnoreEmpty variant, so a
            // place of 1 to 32 characters is expected there.
            get
            {
                return _lieuSignature;
            }
            set
            {
                if (_lieuSignature != value)
                {
                    _lieuSignature = value;
                    NotifyPropertyChanged("LieuSignature");
                }
            }
        }

        ///<summary>
        /// Date de signature de l'attestation
        ///</summary>
        [RangeValidatorDateTime(Ruleset = "Ruleset2009", MessageTemplate = "Vous devez spécifier la date de signature")]
        [XmlElement("date-signature", DataType = "date")]
        [Libelle("Représentant accrédité")]
        public DateTime DateSignature
        {
            // XmlElement with DataType date writes only the date part, so any time of day held
            // here is not serialized.
            get
            {
                return _dateSignature;
            }
            set
            {
                if (_dateSignature != value)
                {
                    _dateSignature = value;
                    NotifyPropertyChanged("DateSignature");
                }
            }
        }

        #endregion
        #region INotifyPropertyChanged Membres

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises with this object as sender; without subscribers the null check makes the call do
        /// nothing.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Contrôle des valeurs par défaut

        private void FillWithDefaultValuesRepresentantPP()
        {
            // Representant's getter always returns an object, so the early exit depends on
            // Etat_civil being null. Only an empty birth date or birth country is filled, with
            // 01/01/1901 and FRANCE; existing values are kept.
            if (Representant == null || Representant.Etat_civil == null) return;
            if (string.IsNullOrEmpty(Representant.Etat_civil.Date_naissance)) Representant.Etat_civil.Date_naissance = "01/01/1901";
            if (string.IsNullOrEmpty(Representant.Etat_civil.Libelle_pays_naissance)) Representant.Etat_civil.Libelle_pays_naissance = "FRANCE";
        }
        #endregion

    }


   
}
