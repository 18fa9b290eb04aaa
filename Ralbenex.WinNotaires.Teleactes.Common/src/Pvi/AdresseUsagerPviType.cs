/*
 * Holds a user's postal address that is written as XML attributes of an Adresse-Usager-Type
 * element. Each of its five string properties carries length and character-set validators keyed by
 * ruleset names such as Ruleset2007 and Ruleset2008, so a caller can check the same instance
 * against whichever ruleset it picks. Every setter stores the new text and raises PropertyChanged
 * only when the text actually differs, so bound views refresh without redundant events.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    [Serializable]
    [XmlType(TypeName = "Adresse-Usager-Type")]
    public partial class AdresseUsagerPviType: ComparableType<AdresseUsagerPviType>, INotifyPropertyChanged
    {
        /// <summary>
        /// The IgnoreEmptyString validators, as their names say, leave empty text alone. Otherwise
        /// Ruleset2007 limits the value to 1 to 32 characters, and both patterns need an optional
        /// single leading space, then one non-space allowed character, then any mix of allowed
        /// characters and spaces. So "Bât. A" passes, while "  Bât" fails because the second space
        /// cannot match the first character class. The Ruleset2008 pattern is the 2007 one without
        /// ÿ and Ÿ, and Ruleset2008 sets no length limit.
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [XmlAttribute("residence-batiment")]
        [DefaultValue("")]
        public string ResidenceBatiment
        {
            get { return _residenceBatiment; }
            set
            {
                // String != compares content, so assigning equal text raises no PropertyChanged
                // event.
                if (_residenceBatiment != value)
                {
                    _residenceBatiment = value;
                    NotifyPropertyChanged("ResidenceBatiment");
                }
            }
        }
        /// <summary>
        /// Starting from string.Empty makes a fresh instance equal to its DefaultValue(""), so
        /// XmlSerializer leaves the attribute out until real text is set.
        /// </summary>
        private string _residenceBatiment = string.Empty;

        /// <summary>
        /// Same validation rules as ResidenceBatiment: empty is skipped, 1 to 32 characters under
        /// Ruleset2007, and the shared character patterns.
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [XmlAttribute("numero-libelle")]
        [DefaultValue("")]
        public string NumeroLibelle
        {
            get { return _numeroLibelle; }
            set
            {
                if (_numeroLibelle != value)
                {
                    _numeroLibelle = value;
                    NotifyPropertyChanged("NumeroLibelle");
                }
            }
        }
        private string _numeroLibelle = string.Empty;

        /// <summary>
        /// Same validation rules as ResidenceBatiment and NumeroLibelle.
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [XmlAttribute("lieu-dit")]
        [DefaultValue("")]
        public string LieuDit
        {
            get { return _lieuDit; }
            set
            {
                if (_lieuDit != value)
                {
                    _lieuDit = value;
                    NotifyPropertyChanged("LieuDit");
                }
            }
        }
        /// <summary>
        /// Unlike the other string fields this one has no initializer, so LieuDit reads null until
        /// it is assigned.
        /// </summary>
        private string _lieuDit;

        /// <summary>
        /// These are the plain validators rather than the IgnoreEmptyString ones, and the pattern
        /// needs at least one character, so an empty postal code does not match it. Ruleset2007
        /// bounds the length to 1 to 5 characters. With no DefaultValue, XmlSerializer writes the
        /// attribute whenever the value is not null, even when it is empty.
        /// </summary>
        [StringLengthValidator(1, 5, Ruleset = "Ruleset2007")]
        [RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [XmlAttribute("code-postal")]
        public string CodePostal
        {
            get { return _codepostal; }
            set
            {
                if (_codepostal != value)
                {
                    _codepostal = value;
                    NotifyPropertyChanged("CodePostal");
                }
            }
        }
        private string _codepostal = string.Empty;

        /// <summary>
        /// The length bounds depend on the ruleset: 1 to 26 characters for Ruleset2007 and 1 to 50
        /// for Ruleset2009. Ruleset2008 has no length check. The character patterns apply only to
        /// Ruleset2007 and Ruleset2008, so Ruleset2009 checks length alone.
        /// </summary>
        [StringLengthValidator(1, 26, Ruleset = "Ruleset2007")]
        [StringLengthValidator(1, 50, Ruleset = "Ruleset2009")]
        [RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [XmlAttribute("commune")]
        public string Commune
        {
            get { return _commune; }
            set
            {
                if (_commune != value)
                {
                    _commune = value;
                    NotifyPropertyChanged("Commune");
                }
            }
        }
        [XmlAttribute]
        private string _commune = string.Empty;
        
        // INotifyPropertyChanged pour le binding
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the name given. Property names are passed as literal
        /// strings, so each must match its property's exact name for bindings to react. With no
        /// subscribers the null check makes this a no-op.
        /// </summary>
        protected void NotifyPropertyChanged(String propertyName)
        {
           if(null != PropertyChanged)
           {
              PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
           }
        }
    }
}
