/*
 * Holds the three CGI references of a tax basis as strings: the article, paragraph and alinea
 * numbers. They are serialized as XML elements and checked by validation attributes grouped into
 * the rulesets Ruleset2007 and Ruleset2008. Each setter stores a value and raises PropertyChanged
 * only when the new string differs from the current one. CopyFrom, the copy constructor and Clone
 * write the backing fields directly, so copying never raises a notification. The article number is
 * required, with a length of 1 to 25 under Ruleset2007; paragraph and alinea may stay empty and
 * otherwise hold one or two characters.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Validators = ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;


namespace Ralbenex.WinNotaires.Teleactes.Common.Pvi
{
    [Serializable()]
    public class FondementTaxation2007 : ZalsaRen.Common.ComparableType<FondementTaxation2007>, INotifyPropertyChanged
    {

        #region Attributs

        /// <summary>
        /// Starts empty rather than null, so a new instance fails the article length rule of 1 to
        /// 25 until a value is set.
        /// </summary>
        private string _numeroArticleCgi = string.Empty;

        /// <summary>
        /// Empty matches the DefaultValue("") on its property, so XmlSerializer leaves the element
        /// out while it stays empty.
        /// </summary>
        private string _numeroParagrapheCgi = string.Empty;

        private string _numeroAlineaCgi = string.Empty;

        #endregion Attributs

        #region constructeurs

        public FondementTaxation2007()
            : base()
        {
        }

        /// <summary>
        /// Throws NullReferenceException when source is null, because CopyFrom dereferences it
        /// without a check.
        /// </summary>
        public FondementTaxation2007(FondementTaxation2007 source)
        {
            CopyFrom(source);
        }
        #endregion constructeurs

        #region Méthodes
        /// <summary>
        /// Assigns the fields rather than the properties, so subscribers of this instance are not
        /// notified of the new values, and event handlers of source are not carried over.
        /// </summary>
        public void CopyFrom(FondementTaxation2007 source)
        {
            _numeroArticleCgi = source.NumeroArticleCgi;
            _numeroParagrapheCgi = source.NumeroParagrapheCgi;
            _numeroAlineaCgi = source.NumeroAlineaCgi;
        }

        /// <summary>
        /// The copy shares only the three strings, which are immutable, and starts with no
        /// PropertyChanged subscribers.
        /// </summary>
        public object Clone()
        {
            return new FondementTaxation2007(this);
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// GESTION definition du champ numero article CGI dont la regex est issue de la norme NEL2009
        /// </summary>
        /// <remarks>RG_PVI_SDC_92 à RG_PVI_SDC_95
        /// Rangs dans la doc de la norme : 40... a 50
        /// </remarks>
        [Validators.StringLengthValidatorAttribute(1, 25, Ruleset = "Ruleset2007")]
        [Validators.RegexValidatorAttribute(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [Validators.RegexValidatorAttribute(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [XmlElement("numero-article-cgi")]
        [ZalsaRen.Common.Validation.Libelle("Numéro article CGI")]
        public string NumeroArticleCgi
        {
            get
            {
                return _numeroArticleCgi;
            }
            set
            {
                // String equality is ordinal, so assigning the same text again raises nothing,
                // while a change of case counts as a change.
                if (_numeroArticleCgi != value)
                {
                    _numeroArticleCgi = value;
                    NotifyPropertyChanged("NumeroArticleCgi");
                }
            }
        }


        /// <summary>GESTION definition du champ paragraphe CGI dont la regex est issue de la norme NEL2009
        /// </summary>
        /// <remarks>RG_PVI_SDC_92 à RG_PVI_SDC_95
        /// Rangs dans la doc de la norme : 50... a 60
        /// </remarks>
        [Validators.StringLengthIgnoreEmptyStringValidatorAttribute(1, 2, Ruleset = "Ruleset2007")]
        [Validators.RegExIgnoreEmptyStringValidatorAttribute(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [Validators.RegExIgnoreEmptyStringValidatorAttribute(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [XmlElement("numero-paragraphe-cgi")]
        [System.ComponentModel.DefaultValue("")]
        [ZalsaRen.Common.Validation.Libelle("Numéro paragraphe CGI")]
        public string NumeroParagrapheCgi
        {
            get
            {
                return _numeroParagrapheCgi;
            }
            set
            {
                if (_numeroParagrapheCgi != value)
                {
                    _numeroParagrapheCgi = value;
                    NotifyPropertyChanged("NumeroParagrapheCgi");
                }
            }
        }


        /// <summary>GESTION definition du champ alinéa CGI dont la regex est issue de la norme NEL2009
        /// </summary>
        /// <remarks>RG_PVI_SDC_92 à RG_PVI_SDC_95
        /// Rangs dans la doc de la norme : 60... a 70
        /// </remarks>
        [Validators.StringLengthIgnoreEmptyStringValidatorAttribute(1, 2, Ruleset = "Ruleset2007")]
        [Validators.RegExIgnoreEmptyStringValidatorAttribute(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [Validators.RegExIgnoreEmptyStringValidatorAttribute(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [XmlElement("numero-alinea-cgi")]
        [System.ComponentModel.DefaultValue("")]
        [ZalsaRen.Common.Validation.Libelle("Numéro alinéa CGI")]
        public string NumeroAlineaCgi
        {
            get
            {
                return _numeroAlineaCgi;
            }
            set
            {
                if (_numeroAlineaCgi != value)
                {
                    _numeroAlineaCgi = value;
                    NotifyPropertyChanged("NumeroAlineaCgi");
                }
            }
        }

        #endregion Propriétés

        #region Interfaces

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers the event is null and the call does nothing.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
