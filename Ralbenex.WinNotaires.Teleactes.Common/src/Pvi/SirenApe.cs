/*
 * Holds a SIREN number and an APE code with XML element mapping, per-ruleset validators and change
 * notification, plus an XML-only personID identifier. Immatriculation and Ape start empty and
 * raise PropertyChanged only when the value actually changes, while Identifiant is a plain field
 * with no notification. ShouldSerialized reports whether either the number or the code carries
 * data.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    /// <summary>
    /// Numéro de SIREN
    /// </summary>
    [Serializable]
    public class SirenApe : ComparableType<SirenApe>, INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults to null, unlike the other two fields, and is not considered by
        /// ShouldSerialized.
        /// </summary>
        private string _identifiant;
        /// <summary>
        /// Identifiant du Siren - xml only
        /// </summary>
        [XmlElement("personID")]
        public string Identifiant
        {
            get { return _identifiant; }
            set { _identifiant = value; }
        }

        /// <summary>
        /// Starts empty, so the IgnoreEmpty validators let it pass until a value is entered.
        /// </summary>
        private string _immatriculation = string.Empty;
        /// <summary>
        /// Numéro de SIREN
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 9, Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007",
                 MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegExIgnoreEmptyStringValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008",
                 MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [RegExIgnoreEmptyStringValidator("^[0-9]{1,9}$", Ruleset = "Ruleset2009", MessageTemplate = "Un à 9 chiffres")]
        [XmlElement("immatriculation")]
        [System.ComponentModel.DefaultValue("")]
        [Libelle("Numéro de SIREN")]
        public string Immatriculation
        {
            // In 2009 a non-empty value must be 1 to 9 digits: 123456789 passes, 12345678A fails.
            // 2007 allows up to 9 characters from the free-text set, and 2008 checks only that
            // set.
            get
            {
                return _immatriculation;

            }
            set
            {
                if (_immatriculation != value)
                {
                    _immatriculation = value;
                    NotifyPropertyChanged("Immatriculation");
                }
            }
        }

        private string _ape = string.Empty;
        /// <summary>
        /// Code APE
        /// </summary>
        [RegExIgnoreEmptyStringValidator("^[0-9]{3}[A-Z]{1}$", MessageTemplate = "Attendus : 4 caractères alphanumériques (3 chiffres et 1 lettre en majuscule)", Ruleset = "Ruleset2007")]
        [RegExIgnoreEmptyStringValidator("^[a-zA-z.0-9]{1,6}$", MessageTemplate = "Attendus : de 1 à 6 caractères alphanumériques dont le point", Ruleset = "Ruleset2009")]
        [XmlElement("ape")]
        [System.ComponentModel.DefaultValue("")]
        [Libelle("Code APE")]
        public string Ape
        {
            // In 2007 a code must be three digits and one uppercase letter, such as 741A; in 2009
            // it may be 1 to 6 characters including dots, such as 74.1A; no rule is declared for
            // 2008.
            get
            {
                return _ape;

            }
            set
            {
                if (_ape != value)
                {
                    _ape = value;
                    NotifyPropertyChanged("Ape");
                }
            }
        }

        /// <summary>
        /// Returns true when Immatriculation or Ape is non-empty; Identifiant alone does not count,
        /// so an object holding only a personID reports false.
        /// </summary>
        public bool ShouldSerialized()
        {
            if (!string.IsNullOrEmpty(Immatriculation) || !string.IsNullOrEmpty(Ape)) return true;
            else return false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            // The sender is this object; without subscribers nothing is raised.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
