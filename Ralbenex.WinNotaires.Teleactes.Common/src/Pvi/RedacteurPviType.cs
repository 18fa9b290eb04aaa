/*
 * Holds the name, two forms of address, CRPCEN code and email of a PVI drafter, and raises
 * PropertyChanged whenever one of them changes. The constructor prefills every value from the
 * Parametres settings. It relies on the lazy Adresse and Adresse2008 getters to create the address
 * objects it writes into. Validation attributes give a separate rule per ruleset (2007, 2008,
 * 2009), so the limits that apply depend on the ruleset a caller validates against. Adresse is
 * validated as an object under 2007 and 2009, and Adresse2008 under 2008 and 2009.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using ZalsaRen.Common;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;

using AdresseType = Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.AdresseType;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    [Serializable]
    public class RedacteurPviType : ComparableType<RedacteurPviType>, INotifyPropertyChanged
    {
        #region Private Field

        private string _nom = string.Empty;
        private AdresseUsagerPviType _adresse;
        /// <summary>
        /// OptionalField lets serialized streams that lack this field still deserialize. The field
        /// then stays null until the Adresse2008 getter creates an empty AdresseType.
        /// </summary>
        [OptionalField(VersionAdded = 2008)]
        private AdresseType _adresse2008;
        private string _crpcen = string.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public RedacteurPviType()
            : base()
        {
            // Assigning through the properties rather than the fields sends the values through the
            // same change check. Crpcen is stored raw and only padded when read.
            Crpcen = Parametres.CrpcenEtudePourTeleacte;
            // Reading Adresse here creates the AdresseUsagerPviType on first access, so the
            // following lines fill in that fresh instance field by field.
            Adresse.CodePostal = Parametres.CodePostalEtude;
            Adresse.Commune = Parametres.VilleEtude;
            Adresse.LieuDit = Parametres.AdresseLieuDit;
            Adresse.NumeroLibelle = Parametres.AdresseLibelle;
            Adresse.ResidenceBatiment = Parametres.AdresseBatiment;
            Mel = Parametres.Mel;

            // Adresse2008's getter creates an empty AdresseType, which is then handed to
            // NormalizeAdresse with the study address, an empty string, the town and the postal
            // code.
            AdresseType.NormalizeAdresse(Adresse2008,
                                   Parametres.AdresseEtude, string.Empty,
                                   Parametres.VilleEtude,
                                   Parametres.CodePostalEtude);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// [Téléactes] Nom ou raison sociale de l’étude.
        /// </summary>
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$",
         Ruleset = "Ruleset2007",
         MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
         Ruleset = "Ruleset2008",
         MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [StringLengthValidator(1, 30, Ruleset = "Ruleset2007")]
        [StringLengthValidator(1, 30, Ruleset = "Ruleset2008")]
        [StringLengthValidator(1, 60, Ruleset = "Ruleset2009")]
        [System.Xml.Serialization.XmlElement("nom")]
        public string Nom
        {
            // Under Ruleset2007 and Ruleset2008 Nom must be 1 to 30 characters long, and under
            // Ruleset2009 1 to 60. The 2008 character pattern is the 2007 one without ÿ and Ÿ.
            // Both patterns allow at most one leading space, because the first required character
            // class contains no space.
            get { return _nom; }
            set
            {
                // Notification fires only when the new value differs from the stored one by string
                // equality, so assigning the same name twice raises a single event.
                if (_nom != value)
                {
                    _nom = value;
                    NotifyPropertyChanged("Nom");
                }
            }
        }

        /// <summary>
        /// [Téléactes] Adresse de l'étude.
        /// </summary>
        [NotNullValidator(Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [System.Xml.Serialization.XmlElement("adresse")]
        public AdresseUsagerPviType Adresse
        {
            get
            {
                // A read never returns null. After null is assigned, the next read silently
                // creates a new empty address without raising PropertyChanged.
                if (_adresse == null)
                    _adresse = new AdresseUsagerPviType();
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

        [NotNullValidator(Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [System.Xml.Serialization.XmlElement("adresse2008")]
        public AdresseType Adresse2008
        {
            get
            {
                // This is the same lazy creation as Adresse. It also turns a null left by
                // deserialization into an empty AdresseType.
                if (_adresse2008 == null)
                    _adresse2008 = new AdresseType();
                return _adresse2008;
            }
            set
            {
                if (_adresse2008 != value)
                {
                    _adresse2008 = value;
                    NotifyPropertyChanged("Adresse2008");
                }
            }
        }

        /// <summary>
        /// [Téléactes] Code de répartition des droits d’enregistrement.
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(6, 6, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$",
           Ruleset = "Ruleset2007",
           MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
           Ruleset = "Ruleset2008",
           MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [System.ComponentModel.DefaultValue("")]
        [System.Xml.Serialization.XmlElement("Crpcen")]
        public string Crpcen
        {
            get
            {
                // A non-empty code is left-padded with zeros to six characters, e.g. stored "1234"
                // reads as "001234". A code of six or more characters comes back unchanged, and
                // null or empty comes back as stored.
                if (!string.IsNullOrEmpty(_crpcen))
                    return _crpcen.PadLeft(6, '0');

                return _crpcen;
            }
            set
            {
                // The comparison uses the raw stored value, so setting "1234" and then "001234"
                // counts as a change even though both read the same.
                if (_crpcen != value)
                {
                    _crpcen = value;
                    NotifyPropertyChanged("Crpcen");
                }
            }
        }
        
        public string Mel
        {
            get
            {
                // Mel carries no validator attributes, unlike the other string properties, so any
                // value passes validation.
                return _mel;
            }
            set
            {
                if (_mel != value)
                {
                    _mel = value;
                    NotifyPropertyChanged("Mel");
                }
            }
        }
        string _mel = string.Empty;
        #endregion

        #region NotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, so this check avoids a
            // NullReferenceException. Nothing has subscribed during the constructor, so its
            // assignments raise no events.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
