/*
 * Holds a postal address in eleven fields, ten strings and one TypeVoie enum, that XmlSerializer
 * reads and writes as attributes of the Adresse_Type element. Each field carries its own
 * validation attributes for the Ruleset2007, Ruleset2008 and Ruleset2009 rule sets, and Localite
 * also has one for RulesetV4Recueil. Most string setters store an empty value as a null field and
 * raise PropertyChanged. The getters give null back as an empty string, except Libelle_pays, which
 * falls back to FRANCE. NormalizeAdresse fills an instance from free-form text through the
 * ControleAdresse, ControleCodePostal and ControlePays helpers, and GetUserFriendlyAdresse turns
 * the fields into multi-line text.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using ZalsaRen.Common;
using System.ComponentModel;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.Common.Adresse;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>
    /// HasSelfValidation marks the class so that its SelfValidation method Validate2007 runs
    /// alongside the attribute validators, and the caller picks which rule set applies. The XmlType
    /// name, not the class name, is what appears as the type in the serialized XML.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName = "Adresse_Type")]
    [HasSelfValidation]
    public class AdresseType :
        ZalsaRen.Common.ComparableType<AdresseType>, INotifyPropertyChanged, ICloneable
    {
        #region Attributs ou champs privés

        /// <summary>
        /// The string fields start as empty, but several setters later store null, and the copy
        /// constructor and CopyFrom copy such nulls as they are. Only reads through the properties
        /// are guaranteed to be non-null.
        /// </summary>
        private string _Ligne2 = string.Empty;

        private string _Ligne3 = string.Empty;

        /// <remarks>
        /// Ce champ est declaré en OptionalField pour qu'il soit correctement traité du point de vu de la deserialisation XML entre la version 2008 et 2009
        /// </remarks>
        [System.Runtime.Serialization.OptionalFieldAttribute(VersionAdded=2009)]
        private string _boitePostal = string.Empty;


        private string _Voie_numero = string.Empty;

        private string _Voie_extension = string.Empty;

        /// <summary>
        /// TypeVoie._ is the value used when no type is given: it is the XML default, IsEmpty tests
        /// for it, and NormalizeAdresse assigns it when the address helper returns no type.
        /// </summary>
        private TypeVoie _Voie_type = TypeVoie._;

        private string _Voie = string.Empty;

        private string _Lieu_dit = string.Empty;

        private string _Code_postal = string.Empty;

        private string _Localite = string.Empty;

        /// <summary>
        /// A new address starts with the country label FRANCE. The Libelle_pays getter falls back
        /// to the same label, and IsEmpty treats FRANCE as "no country entered".
        /// </summary>
        private string _Libelle_pays = @"FRANCE";


        #endregion

        #region Proprietes publiques

        /// <summary>
        /// Ligne2 allows 1–32 characters in Ruleset2007 and Ruleset2008 and 1–200 in Ruleset2009,
        /// and each rule set has its own character pattern; the 2009 one also admits ~ + % and €.
        /// DefaultValue("") makes XmlSerializer leave out the ligne2 attribute when the value is
        /// empty.
        /// </summary>
        [XmlAttribute(AttributeName = "ligne2", Form = XmlSchemaForm.Unqualified)]
        [LibelleAttribute("Adresse - Ligne 2"),
        StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset="Ruleset2007"),
        StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset="Ruleset2008"),
        StringLengthIgnoreEmptyStringValidator(1, 200, Ruleset="Ruleset2009"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2007"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2008"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€", Ruleset="Ruleset2009")]
        [DefaultValue("")]
        public string Ligne2
        {
            // The getter writes the empty string back into the field, so a null left by the setter
            // reads as empty and the field is repaired on the first read.
            get
            {
                if (_Ligne2 == null)
                {
                    _Ligne2 = string.Empty;
                }
                return _Ligne2;
            }
            set
            {
                if (_Ligne2 != value)
                {
                    // INFOBUG-18051 : l'élément est importé avec une chaîne vide mais on veut que le getter retourne empty, 
                    // donc on met à null pour avoir le comportement de bases de données
                    if (String.IsNullOrEmpty(value)) 
                        _Ligne2 = null;
                    else 
                        _Ligne2 = value; 
                    NotifyPropertyChanged("Ligne2");
                }

            }

        }
        
        /// <summary>
        /// Same limits as Ligne2: 1–32 characters in 2007 and 2008, 1–200 in 2009, with the same
        /// patterns. An empty value is left out of the XML.
        /// </summary>
        [XmlAttribute(AttributeName = "ligne3", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [LibelleAttribute("Adresse - Ligne 3"),
        StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset="Ruleset2007"),
        StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset="Ruleset2008"),
        StringLengthIgnoreEmptyStringValidator(1, 200, Ruleset="Ruleset2009"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2007"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2008"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€", Ruleset="Ruleset2009")]
        [DefaultValue("")]
        public string Ligne3
        {
            get
            {
                if (_Ligne3 == null)
                {
                    _Ligne3 = string.Empty;
                }
                return _Ligne3;
            }
            set
            {
                if (_Ligne3 != value)
                {
                    // As in Ligne2, an empty or null value is stored as null and read back as
                    // empty, so "" and null are the same state for callers.
                    if (String.IsNullOrEmpty(value))
                        _Ligne3 = null;
                    else
                        _Ligne3 = value;
                    NotifyPropertyChanged("Ligne3");
                }
            }
        }

        /// <summary>
        /// The post-office box is only checked in Ruleset2009, where a non-empty value must be one
        /// to five digits. Ruleset2007 and Ruleset2008 declare no rule for it.
        /// </summary>
        [XmlAttribute(AttributeName = "bp", Form = XmlSchemaForm.Unqualified, DataType = "nonNegativeInteger")]
        [LibelleAttribute("Adresse - Boîte postal"),
        RegExIgnoreEmptyStringValidator(@"^[0-9]{1,5}$", MessageTemplate="Un à cinq chiffres", Ruleset="Ruleset2009")]
        [DefaultValue("")]
        public string BoitePostal
        {
            get
            {
                if (_boitePostal == null)
                    _boitePostal = string.Empty;
                return _boitePostal;
            }
            set
            {
                if (_boitePostal != value)
                {
                    // Unlike Ligne2, the value is stored exactly as given, including "" or null.
                    // The getter still returns empty for a null field.
                    _boitePostal = value;
                    NotifyPropertyChanged("BoitePostal");
                }
            }
        }

        /// <summary>
        /// In every rule set a non-empty Voie_numero must be one to four digits only, so "12"
        /// passes while "12B" and "12345" fail.
        /// </summary>
        [XmlAttribute(AttributeName = "voie-numero", Form = XmlSchemaForm.Unqualified, DataType = "nonNegativeInteger")]
        [LibelleAttribute("Adresse - Numéro de voie"),
        RegExIgnoreEmptyStringValidator(@"^[0-9]{1,4}$", MessageTemplate="Un à quatre chiffres", Ruleset="Ruleset2007"),
        RegExIgnoreEmptyStringValidator(@"^[0-9]{1,4}$", MessageTemplate="Un à quatre chiffres", Ruleset="Ruleset2008"),
        RegExIgnoreEmptyStringValidator(@"^[0-9]{1,4}$", MessageTemplate="Un à quatre chiffres", Ruleset="Ruleset2009")]
        [DefaultValue("")]
        public string Voie_numero
        {
            get
            {
                if (_Voie_numero == null)
                {
                    _Voie_numero = string.Empty;
                }
                return _Voie_numero;
            }
            set
            {
                if (_Voie_numero != value)
                {
                    if (String.IsNullOrEmpty(value))
                        _Voie_numero = null;
                    else
                        _Voie_numero = value;
                    NotifyPropertyChanged("Voie_numero");
                }
            }
        }
        
        /// <summary>
        /// A non-empty Voie_extension must be exactly one character long in all three rule sets,
        /// and that character must also match the rule set's pattern.
        /// </summary>
        [XmlAttribute(AttributeName = "voie-extension", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [LibelleAttribute("Adresse - Extension de voie"),
        StringLengthIgnoreEmptyStringValidator(1, 1, Ruleset="Ruleset2007"),
        StringLengthIgnoreEmptyStringValidator(1, 1, Ruleset="Ruleset2008"),
        StringLengthIgnoreEmptyStringValidator(1, 1, Ruleset="Ruleset2009"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2007"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2008"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€", Ruleset="Ruleset2009")]
        [DefaultValue("")]
        public string Voie_extension
        {
            get
            {
                if (_Voie_extension == null)
                {
                    _Voie_extension = string.Empty;
                }
                return _Voie_extension;
            }
            set
            {
                if (_Voie_extension != value)
                {
                    if (String.IsNullOrEmpty(value))
                        _Voie_extension = null;
                    else
                        _Voie_extension = value;
                    NotifyPropertyChanged("Voie_extension");
                }
            }
        }

        /// <summary>
        /// Voie_type has no validator. DefaultValue(TypeVoie._) makes XmlSerializer leave out
        /// voie-type when no type is set.
        /// </summary>
        [XmlAttribute(AttributeName = "voie-type", Form = XmlSchemaForm.Unqualified)]
        [LibelleAttribute("Adresse - Type de voie")]
        [DefaultValue(TypeVoie._)]
        public TypeVoie Voie_type
        {
            get 
            {
                return _Voie_type;
            }
            set
            {
                if (_Voie_type != value)
                {
                    _Voie_type = value;
                    NotifyPropertyChanged("Voie_type");
                }
            }
        }

        /// <summary>
        /// Voie allows 1–60 characters in each rule set, with the same per-rule-set character
        /// patterns as the other free-text fields.
        /// </summary>
        [XmlAttribute(AttributeName = "voie", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [LibelleAttribute("Adresse - Voie"),
         StringLengthIgnoreEmptyStringValidator(1, 60, Ruleset="Ruleset2007"),
         RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2007"),
         StringLengthIgnoreEmptyStringValidator(1, 60, Ruleset="Ruleset2008"),
         RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2008"),
         StringLengthIgnoreEmptyStringValidator(1, 60, Ruleset="Ruleset2009"),
         RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€", Ruleset="Ruleset2009")]
        [DefaultValue("")]
        public string Voie
        {
            get
            {
                if (_Voie == null)
                {
                    _Voie = string.Empty;
                }
                return _Voie;
            }
            set
            {
                if (_Voie != value)
                {
                    // The street name is stored as given, so assigning "" keeps an empty string
                    // rather than null. Readers see empty either way.
                    _Voie = value;
                    NotifyPropertyChanged("Voie");
                }
            }
        }

        /// <summary>
        /// Lieu_dit allows 1–32 characters in Ruleset2007 and Ruleset2008 and 1–200 in Ruleset2009,
        /// checked together with the usual character pattern.
        /// </summary>
        [XmlAttribute(AttributeName = "lieu-dit", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [LibelleAttribute("Adresse - Lieu-dit"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2007"),
        StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset="Ruleset2007"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2008"),
        StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset="Ruleset2008"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€", Ruleset="Ruleset2009"),
        StringLengthIgnoreEmptyStringValidator(1, 200, Ruleset="Ruleset2009")]
        [DefaultValue("")]
        public string Lieu_dit
        {
            get
            {
                if (_Lieu_dit == null)
                {
                    _Lieu_dit = string.Empty;
                }
                return _Lieu_dit;
            }
            set
            {
                if (_Lieu_dit != value)
                {
                    if (String.IsNullOrEmpty(value))
                        _Lieu_dit = null;
                    else
                        _Lieu_dit = value;
                    NotifyPropertyChanged("Lieu_dit");
                }
            }
        }
        
        /// <summary>
        /// Code_postal allows 1–5 characters in each rule set. The pattern is the general free-text
        /// one, so the declared rules do not require digits.
        /// </summary>
        [XmlAttribute(AttributeName = "code-postal", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [LibelleAttribute("Adresse - Code Postal"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2007"),
        StringLengthIgnoreEmptyStringValidator(1, 5, Ruleset="Ruleset2007"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2008"),
        StringLengthIgnoreEmptyStringValidator(1, 5, Ruleset="Ruleset2008"),
        RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€", Ruleset="Ruleset2009"),
        StringLengthIgnoreEmptyStringValidator(1, 5, Ruleset="Ruleset2009")]
        [DefaultValue("")]
        public string Code_postal
        {
            get
            {
                if (_Code_postal == null)
                {
                    _Code_postal = string.Empty;
                }
                return _Code_postal;
            }
            set
            {
                if (_Code_postal != value)
                {
                    // The value is trimmed before it is stored: "  69003 " is kept as "69003". A
                    // value made only of spaces becomes null and reads back as empty.
                    if (value == null ||
                        value.Trim() == String.Empty)
                {
                        _Code_postal = null;
                }
                else
                {
                        _Code_postal = value.Trim();
                    }
                    NotifyPropertyChanged("Code_postal");
                }
            }
        }

        /// <summary>
        /// Localite has no DefaultValue, so XmlSerializer writes it even when it is empty.
        /// RulesetV4Recueil limits it to 1–50 characters. In 2007–2009,
        /// RegexValidatorNotConsecutiveChars takes a list of punctuation characters and two
        /// patterns. The first is the general character pattern. The second needs a run of ASCII
        /// letters in 2007 and 2008, and of letters, digits or accented letters in 2009. Each
        /// message template holds two texts separated by a pipe.
        /// </summary>
        [XmlAttribute(AttributeName = "localite", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [LibelleAttribute("Adresse - Localité")]
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 50, RangeBoundaryType.Inclusive, Ruleset = "RulesetV4Recueil")]
        [DisableHierarchicalValidation("RulesetV1Representant")] 
        [NotPlusPlusValidator(Ruleset = "Ruleset2007"),
         NotPlusPlusValidator(Ruleset = "Ruleset2008"),
         NotPlusPlusValidator(Ruleset = "Ruleset2009"),
         RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", "[a-zA-Z]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2007"),
         RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", "[a-zA-Z]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2008"),
         RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", "[a-zA-Z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€|A minima un caractère alphanumérique doit être présent (en cas de valeur non connue, le texte « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2009")]
        public string Localite
        {
            get
            {
                if (_Localite == null)
                {
                    _Localite = string.Empty;
                }
                return _Localite;
            }
            set
            {
                if (_Localite != value)
                {
                    // Stored as given; a null field is read back as empty.
                    _Localite = value;
                    NotifyPropertyChanged("Localite");
                }
            }
        }

        /// <summary>
        /// Libelle_pays is limited to 1–30 characters in Ruleset2007 and Ruleset2008 and 1–70 in
        /// Ruleset2009, with the same two-pattern check as Localite. Under Ruleset2007,
        /// Validate2007 also requires the label to be found through Pays.GetPaysFromLib.
        /// </summary>
        [XmlAttribute(AttributeName = "libelle-pays", Form = XmlSchemaForm.Unqualified, DataType = "string")]
        [LibelleAttribute("Adresse - Libelle Pays"),
         StringLengthValidator(1, RangeBoundaryType.Inclusive, 30, RangeBoundaryType.Inclusive, Ruleset = "Ruleset2007"),
         RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", "[a-zA-Z]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2007"),
         StringLengthValidator(1, RangeBoundaryType.Inclusive, 30, RangeBoundaryType.Inclusive, Ruleset = "Ruleset2008"),
         RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", "[a-zA-Z]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ|A minima un caractère alphabétique doit être présent (en cas de valeur non connue, un texte du style « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2008"),
         StringLengthValidator(1, RangeBoundaryType.Inclusive, 70, RangeBoundaryType.Inclusive, Ruleset = "Ruleset2009"),
         RegexValidatorNotConsecutiveChars(@"!""#$'()*,-./:;<=>?[\]^_{|}£§¨°²µ~+%€@.& ", new string[] { "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µ~+%€âäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", "[a-zA-Z0-9ÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑŸàáâãäåèéêëìíîïòóôõöùúûüýÿçñ]+" }, MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ~+%€|A minima un caractère alphanumérique doit être présent (en cas de valeur non connue, le texte « INCONNU » doit être inscrit dans la zone)", Ruleset="Ruleset2009")]
        public string Libelle_pays
        {
            get { 
                // A null or empty field is replaced by FRANCE, so this getter never returns empty.
                // Setting "" makes the next read return FRANCE.
                if (String.IsNullOrEmpty(_Libelle_pays))
                    _Libelle_pays = @"FRANCE";
                return _Libelle_pays; 
            }
            set 
            {
                if (_Libelle_pays != value)
                {
                    _Libelle_pays = value;
                    NotifyPropertyChanged("Libelle_pays");
                }
            }
        }

        #endregion

        #region Contsructeurs

        /// <summary>
        /// The parameterless constructor keeps the field initializers (empty strings, TypeVoie._
        /// and FRANCE). XmlSerializer needs a public parameterless constructor to create instances.
        /// </summary>
        public AdresseType()
        {
        }

        /// <summary>
        /// Copies the raw fields rather than the properties, so nulls are copied as null, no setter
        /// normalization runs and no PropertyChanged is raised. The new instance starts with no
        /// subscribers, and a null source throws NullReferenceException.
        /// </summary>
        public AdresseType(AdresseType source)
        {
            this._boitePostal = source._boitePostal;
            this._Code_postal = source._Code_postal;
            this._Libelle_pays = source._Libelle_pays;
            this._Lieu_dit = source._Lieu_dit;
            this._Ligne2 = source._Ligne2;
            this._Ligne3 = source._Ligne3;
            this._Localite = source._Localite;
            this._Voie = source._Voie;
            this._Voie_extension = source._Voie_extension;
            this._Voie_numero = source._Voie_numero;
            this._Voie_type = source._Voie_type;
        }

        #endregion

        #region Properties from INotifyPropertyChanged

        /// <summary>
        /// Raised by a setter only when the assigned value differs from the stored field. The copy
        /// constructor and CopyFrom never raise it. NormalizeAdresse does, because it assigns
        /// through the properties.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The property name is passed as a plain string, so renaming a property means changing the
        /// literal in its setter as well, or listeners will watch the old name.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Methodes publiques

        /// <summary>
        /// Overwrites all eleven fields from source in the same way as the copy constructor.
        /// PropertyChanged is not raised, so subscribers are not told about the new values, and a
        /// null source throws NullReferenceException.
        /// </summary>
        public void CopyFrom(AdresseType source)
        {
            this._boitePostal = source._boitePostal;
            this._Code_postal = source._Code_postal;
            this._Libelle_pays = source._Libelle_pays;
            this._Lieu_dit = source._Lieu_dit;
            this._Ligne2 = source._Ligne2;
            this._Ligne3 = source._Ligne3;
            this._Localite = source._Localite;
            this._Voie = source._Voie;
            this._Voie_extension = source._Voie_extension;
            this._Voie_numero = source._Voie_numero;
            this._Voie_type = source._Voie_type;
        }

        /// <summary>
        /// Returns a new instance built by the copy constructor. The setters always replace a
        /// field's reference rather than mutating it, so later changes to one copy never show in
        /// the other.
        /// </summary>
        public object Clone()
        {
            return new AdresseType(this);
        }

        /// <summary>
        /// Reads through the getters, so null fields count as empty and a country of FRANCE counts
        /// as no country. BoitePostal is not consulted. A fresh instance returns true, and setting
        /// Libelle_pays to "BELGIQUE" makes it return false.
        /// </summary>
        public bool IsEmpty()
        {
            if ((Code_postal == string.Empty) &&
                (Libelle_pays == @"FRANCE") &&
                (Lieu_dit == string.Empty) &&
                (Ligne2 == string.Empty) &&
                (Ligne3 == string.Empty) &&
                (Localite == string.Empty) &&
                (Voie == string.Empty) &&
                (Voie_extension == string.Empty) &&
                (Voie_numero == string.Empty) &&
                (Voie_type == TypeVoie._))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Normalize l'adresse avec le controleur d'adresse
        /// </summary>
        /// <param name="adresse">type Adresse</param>
        /// <param name="adresse1">string de l'adresse ligne 1</param>
        /// <param name="adresse2">string de l'adresse ligne 2</param>
        /// <param name="ville">String de la Ville</param>
        /// <param name="codePostal">Code Postal</param>
        public static void NormalizeAdresse(AdresseType adresse, string adresse1, string adresse2, string ville,
                                            string codePostal)
        {
            // Uses FRANCE as the country, the same label the Libelle_pays getter falls back to.
            NormalizeAdresse(adresse, adresse1, adresse2, ville, codePostal, "FRANCE");
        }
        /// <summary>
        /// Fills an existing address in place. Null inputs are replaced by empty strings first, so
        /// the three helpers always receive non-null text.
        /// </summary>
        public static void NormalizeAdresse(AdresseType adresse, string adresse1, string adresse2, string ville,
                                            string codePostal, string pays)
        {
            if (String.IsNullOrEmpty(adresse1)) adresse1 = String.Empty;
            if (String.IsNullOrEmpty(adresse2)) adresse2 = String.Empty;
            if (String.IsNullOrEmpty(ville)) ville = String.Empty;
            if (String.IsNullOrEmpty(codePostal)) codePostal = String.Empty;
            if (String.IsNullOrEmpty(pays)) pays = String.Empty;

            // ControleAdresse receives the two address lines plus two empty lines,
            // ControleCodePostal the town and postal code, and ControlePays the country. Every
            // field set below is read from one of these three objects.
            var controleurAdresse1 = new ControleAdresse(adresse1, adresse2, String.Empty, String.Empty);
            var controleurCp = new ControleCodePostal(ville, codePostal);
            var controlePays = new ControlePays(pays);
            

            // Each assignment goes through a property setter, so empty results are normalized and
            // PropertyChanged fires for every field whose value changes. Nothing here runs the
            // validators, which stay a separate step.
            adresse.Voie_numero = controleurAdresse1.Get_NumVoie();
            adresse.Voie_extension = controleurAdresse1.Get_Extension();
            // An empty type string maps to TypeVoie._. Otherwise Enum.Parse needs the text to
            // match a TypeVoie member name exactly, case included. It throws ArgumentException if
            // the text does not match, and Voie_numero and Voie_extension have already been
            // overwritten by then.
            if (String.IsNullOrEmpty(controleurAdresse1.Get_TypeVoie()))
                adresse.Voie_type = TypeVoie._;
            else
                adresse.Voie_type = (TypeVoie)Enum.Parse(typeof(TypeVoie), controleurAdresse1.Get_TypeVoie());
            adresse.Voie = controleurAdresse1.Get_NomVoie();
            // Ligne2 and Ligne3 come from the address helper's own results, not directly from the
            // adresse2 argument.
            adresse.Ligne2 = controleurAdresse1.Get_Ligne2();

            adresse.Ligne3 = controleurAdresse1.Get_Ligne3_5();

            // Localite and Lieu_dit both come from the postal-code helper, which received the town
            // text. The Code_postal setter trims the returned code.
            adresse.Code_postal = controleurCp.Get_CP();
            adresse.Localite = controleurCp.Get_Ville();
            adresse.Lieu_dit = controleurCp.Get_LieuDit();

            // If the country helper returns an empty label, Libelle_pays still reads back as
            // FRANCE through its getter.
            adresse.Libelle_pays = controlePays.Get_Pays();
        }

        /// <summary>
        /// Builds multi-line text in this order: the street line, then Lieu_dit, Ligne2 and Ligne3
        /// when present, then postal code with town, then country. Each line ends with
        /// Environment.NewLine from AppendLine, and BoitePostal is not printed.
        /// </summary>
        public string GetUserFriendlyAdresse()
        {
            var userFriendlyAdresse = new StringBuilder();

            // The four parts are joined with single spaces even when some are empty. For example,
            // "12", "", a type text T and "Paix" give "12  T Paix" before the next step. The type
            // text comes from EnumTools.GetXmlValue.
            string lignesVoie = string.Format("{0} {1} {2} {3}", Voie_numero, Voie_extension, EnumTools.GetXmlValue(Voie_type), Voie);
            // A single pass replaces each pair of spaces with one, so "12  T Paix" becomes "12 T
            // Paix". With two adjacent empty parts, the three spaces shrink only to two, and an
            // empty Voie_numero leaves a leading space.
            lignesVoie = lignesVoie.Replace("  ", " ");
            userFriendlyAdresse.AppendLine(lignesVoie);
            if (!String.IsNullOrEmpty(Lieu_dit)) userFriendlyAdresse.AppendLine(Lieu_dit);
            if (!String.IsNullOrEmpty(Ligne2)) userFriendlyAdresse.AppendLine(Ligne2);
            if (!String.IsNullOrEmpty(Ligne3)) userFriendlyAdresse.AppendLine(Ligne3);

            // The postal line is always appended, giving an empty line when both parts are
            // missing. With no code and the town "Lyon", it becomes " Lyon" with a leading space.
            string lignePostal = string.Empty;
            if (!string.IsNullOrEmpty(Code_postal))
                lignePostal = Code_postal.Trim();
            if (!string.IsNullOrEmpty(Localite))
                lignePostal = lignePostal + @" " + Localite;
            userFriendlyAdresse.AppendLine(lignePostal);

            // Libelle_pays never reads as empty, because its getter falls back to FRANCE, so a
            // country line is always written.
            if (!String.IsNullOrEmpty(Libelle_pays))
                userFriendlyAdresse.AppendLine(Libelle_pays);


            return userFriendlyAdresse.ToString();
        }

        #endregion

        #region Validation

        /// <summary>
        /// Runs only for Ruleset2007. In Ruleset2008 and Ruleset2009, the country label is checked
        /// only by the length and pattern attributes.
        /// </summary>
        [SelfValidation(Ruleset = "Ruleset2007")]
        public void Validate2007(ValidationResults results)
        {
            // The failure is recorded against the Libelle_pays member, with a null tag and no
            // validator instance.
            if (!RGLibelleInTablePays())
                results.AddResult(
                    new ValidationResult("Le libelle du pays est absent de la liste des valeurs des Pays ",
                                         this, "Libelle_pays", (string)null, (Validator)null));
        }

        #endregion

        #region Methodes privées ou internes

        /// <summary>
        /// Returns true when Pays.GetPaysFromLib returns a non-null country for the current label.
        /// The lookup goes through the property, so an empty field is looked up as FRANCE.
        /// </summary>
        private bool RGLibelleInTablePays()
        {
            if (Pays.GetPaysFromLib(Libelle_pays) != null)
                return true;
            else
                return false;
        }

        #endregion

        #region GetHashCode
        
        /// <summary>
        /// Keeps the base class hash. Equal instances must keep equal hash codes, so any change
        /// here has to stay consistent with how ComparableType&lt;AdresseType&gt; compares
        /// addresses.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode(); // pas de valeur d'unicité dans le type
        }

        #endregion
    }
}
