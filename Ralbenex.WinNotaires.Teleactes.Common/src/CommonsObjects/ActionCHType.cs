/*
 * Holds one action record, made of a type, a two-digit number and a reference, in a form that
 * XmlSerializer reads and writes as qualified child elements and that validation checks under two
 * named rulesets. Each property setter raises PropertyChanged only when the stored value really
 * changes. Equality, hashing and copying all use the same three fields, so a clone compares equal
 * to its source until one of them is edited.
 */
using System;
using System.ComponentModel;

using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;

using System.Xml;
using System.Xml.Serialization;

using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    [Serializable]
    [XmlType(TypeName = "Action_CH_Type")]
    public class ActionCHType : INotifyPropertyChanged, ICloneable
    {
        private Enum_Action_CH _Type_action = 0;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "type-action", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public Enum_Action_CH Type_action
        {
            get { return _Type_action; }
            set
            {
                if (_Type_action != value)
                {
                    _Type_action = value;
                    NotifyPropertyChanged("Type_action");
                }
            }
        }

        private string _Numero_action = string.Empty;

        /// <summary>
        /// The value is kept as a string even though the XML type is a non-negative integer, so
        /// leading zeros survive. Both rulesets require exactly two digits: "07" passes, while "7"
        /// and "123" fail.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "numero-action", DataType = "nonNegativeInteger", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        [RegexValidator(@"^[0-9]{2}$", Ruleset = "Ruleset2007", MessageTemplate = "Deux chiffres")]
        [RegexValidator(@"^[0-9]{2}$", Ruleset = "Ruleset2008", MessageTemplate = "Deux chiffres")]
        public string Numero_action
        {
            get { return _Numero_action; }
            set
            {
                if (_Numero_action != value)
                {
                    _Numero_action = value;
                    NotifyPropertyChanged("Numero_action");
                }
            }
        }

        private string _Reference_action = string.Empty;

        /// <summary>
        /// Both rulesets allow one optional leading space, then at least one non-space allowed
        /// character, then allowed characters or spaces, for 1 to 30 characters in all. The two
        /// character sets differ only in that the 2007 set also accepts ÿ and Ÿ.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "reference-action", DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        [LibelleAttribute("Titre du dépôt")]
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 30, RangeBoundaryType.Inclusive, Ruleset = "Ruleset2007")]
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
        [StringLengthValidator(1, RangeBoundaryType.Inclusive, 30, RangeBoundaryType.Inclusive, Ruleset = "Ruleset2008")]
        public string Reference_action
        {
            get { return _Reference_action; }
            set
            {
                if (_Reference_action != value)
                {
                    _Reference_action = value;
                    NotifyPropertyChanged("Reference_action");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is attached, so setters can call it freely.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public override bool Equals(object obj)
        {
            ActionCHType tmp = obj as ActionCHType;
            if (tmp == null)
                return false;
            // Strings compare by ordinal value, so a difference in case or in a trailing space
            // makes two instances unequal.
            if (Type_action != tmp.Type_action)
                return false;
            if (Numero_action != tmp.Numero_action)
                return false;
            if (Reference_action != tmp.Reference_action)
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            // Wraps on overflow instead of throwing. Null strings hash as empty, so a reset field
            // cannot make hashing fail.
            unchecked
            {
                int hash = Type_action.GetHashCode();
                hash = hash * 31 + (Numero_action ?? string.Empty).GetHashCode();
                hash = hash * 31 + (Reference_action ?? string.Empty).GetHashCode();
                return hash;
            }
        }


        public ActionCHType()
        {
        }

        /// <summary>
        /// Constructeur de copie
        /// </summary>
        /// <param name="src">acte source</param>
        public ActionCHType(ActionCHType src)
        {
            // Builds a copy by sharing the source's immutable string references.
            CopyFrom(src);
        }

        /// <summary>
        /// Assigns the backing fields directly, so no PropertyChanged events are raised even when
        /// values change. A null source throws before any field is written.
        /// </summary>
        public void CopyFrom(ActionCHType src)
        {
            _Numero_action = src._Numero_action;
            _Reference_action = src._Reference_action;
            _Type_action = src._Type_action;
        }

        public object Clone()
        {
            // Returns a new instance that is equal to this one under Equals and has the same hash
            // code.
            return new ActionCHType(this);
        }
    }
}
