/*
 * Holds a depot office code and a formality reference as an XML-serializable object, with change
 * notification and deep cloning. Setting ID or BienID pushes the value down into Reference, which
 * the getter creates on demand. Equals compares the code and the reference, and GetHashCode uses
 * the code alone. DisplayValue and DisplayType summarise whichever reference variant is set, and
 * later variants take precedence. CodeSages is a validated alias of Code_ch_depot, and
 * LibelleSages and VersionCH look that code up through the CodeSages business class on every read.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Results;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    [Serializable]
    [XmlType(TypeName = "Autre_Formalite_Publiee_Type")]
    public class AutreFormalitePublieeType : INotifyPropertyChanged, ICloneable, ICodeSagesContainer, iReferenceFormaliteContainer
    {
        #region "Variables locales du type"
        /// <summary>
        /// The three string fields start empty rather than null; _Reference stays null until the
        /// Reference getter or CopyFrom fills it.
        /// </summary>
        private string _id = string.Empty;
        private string _bienID = string.Empty;
        private string _Code_ch_depot = string.Empty;
        private ReferenceFormaliteType _Reference;
        #endregion

        #region "Créateurs d'objet"
        /// <summary>
        /// Création standard de l'objet
        /// </summary>
        public AutreFormalitePublieeType()
        {
            
        }

        /// <summary>
        /// Constructeur par "Copie"
        /// </summary>
        /// <param name="source"></param>
        public AutreFormalitePublieeType(AutreFormalitePublieeType source)
        {
            // The copy shares no Reference instance with source and starts with no PropertyChanged
            // subscribers.
            CopyFrom(source);
        }
        #endregion

        #region "Fonctions relatives à la gestion par 'Copie'"
        /// <summary>
        /// Recopie des valeurs d'un objet existant dans un autre
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(AutreFormalitePublieeType source)
        {
            // Strings are immutable, so plain assignment is enough. Source must be non-null, or
            // the first read throws NullReferenceException. No change events are raised here, even
            // when values differ.
            _bienID = source._bienID;
            _id = source._id;
            _Code_ch_depot = source._Code_ch_depot;
            // Reference is cloned rather than shared, so edits to the copy's reference don't reach
            // the source; a source whose reference was never created leaves the copy's null too,
            // instead of creating one.
            if (source._Reference != null)
                _Reference = (ReferenceFormaliteType)source._Reference.Clone();
            else
                _Reference = null;
        }

        /// <summary>
        /// Creation d'un nouvel objet à partir du existant
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // This is a deep copy of Reference made through the copy constructor; ICloneable
            // callers must cast the returned object back.
            return new AutreFormalitePublieeType(this);
        }
        #endregion

        #region "Propriétés du type"
        /// <summary>
        /// Project ID
        /// </summary>
        [XmlIgnore]
        public string ID
        {
            get { return _id; }
            set 
            { 
                // Unlike Code_ch_depot, ID raises no PropertyChanged event and writes even when
                // the value is unchanged.
                _id = value;
                // Going through the Reference getter rather than _Reference creates a reference
                // when none exists, so setting ID always leaves a non-null reference carrying the
                // same value.
                Reference.ID = _id;
            }
        }

        /// <summary>
        /// Bien ID
        /// </summary>
        [XmlIgnore]
        public string BienID
        {
            get { return _bienID; }
            set 
            { 
                _bienID = value;
                // BienID is mirrored into the reference the same way as ID, creating the reference
                // if needed.
                Reference.BienID = _bienID;
            }
        }

        /// <summary>
        /// Attribute code_ch_depot
        /// </summary>
        [XmlAttribute(AttributeName = "code-ch-depot", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Code_ch_depot
        {
            get { return _Code_ch_depot; }
            set
            {
                // The ordinal string comparison skips the event when the same text is assigned
                // again; null and empty string count as different.
                if (_Code_ch_depot != value)
                {
                    _Code_ch_depot = value;
                    NotifyPropertyChanged("Code_ch_depot");
                }
                
            }
        }

        /// <summary>
        /// element reference de type ReferenceFormatliteType
        /// </summary>
        [XmlElement(Type = typeof(ReferenceFormaliteType), ElementName = "reference", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
        [ObjectValidator("http://schemas.quavodex.fr/acte-vente-2007", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [ObjectValidator("http://schemas.quavodex.fr/acte-vente-2008", Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]
        [ObjectValidator("http://schemas.quavodex.fr/acte-vente-2009", Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]

        public ReferenceFormaliteType Reference
        {
            get 
            {
                if (_Reference == null)
                    _Reference = new ReferenceFormaliteType(true);
                return _Reference; 
            }
            set
            {
                if (_Reference != value)
                {
                    _Reference = value;
                    NotifyPropertyChanged("Reference");
                }
            }
        }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeReference to decide whether to write the reference
        /// element; reading Reference here creates one if it is missing, so the check never sees
        /// null.
        /// </summary>
        public bool ShouldSerializeReference()
        {
            return !Reference.ShouldNotSerialize();
        }
        #endregion

        #region "INotifyPropertyChanged implementations"
        /// <summary>
        /// Subscribers are not carried over by CopyFrom or Clone.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        // Create the NotifyPropertyChanged method to raise the event.
        // The caller's information is the property name.
        private void NotifyPropertyChanged(String propertyName)
        {
            if (null != PropertyChanged)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Equals & GetHashCode
        public override bool Equals(object obj)
        {
            // Only Code_ch_depot and Reference are compared; ID and BienID are ignored. Any
            // object that is not an AutreFormalitePublieeType, null included, is unequal.
            AutreFormalitePublieeType src = obj as AutreFormalitePublieeType;
            if (src == null)
                return false;

            if (this.Code_ch_depot != src.Code_ch_depot)
                return false;
            
            // Both sides are read through the Reference getter, so comparing two objects creates a
            // reference on each one that lacked it.
            if (ZalsaRen.Common.Fonctions.AreComparable(this.Reference, src.Reference))
            {
                if (this.Reference != null && !this.Reference.Equals(src.Reference))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }


        public override int GetHashCode()
        {
            // Hashing only Code_ch_depot keeps equal objects on equal hashes, since Equals already
            // requires matching codes; a null code hashes the same as an empty string.
            return (Code_ch_depot ?? string.Empty).GetHashCode();
        }
        #endregion
        
        #region Champ affichage
        [XmlIgnore]
        public String DisplayValue
        {
            get
            {
                String value = "";
                // This reads the field, not the property, so displaying an object with no
                // reference returns an empty string without creating one.
                if (_Reference != null)
                {
                    if (_Reference.Reference_formalite_type1 != null)
                    {
                        value = "Année " + _Reference.Reference_formalite_type1.Annee;
                        value += " - Lettre " + _Reference.Reference_formalite_type1.Lettre_enliassement;
                        value += " - Numéro " + _Reference.Reference_formalite_type1.Numero_enliassement;
                    }
                    // Later variants overwrite earlier text rather than append to it: with both
                    // type1 and type2 set, only the Date/Volume/Numéro text remains, and a
                    // non-null type3 string replaces everything. For example, type1 alone with
                    // Annee 2008, Lettre A and Numero 12 gives "Année 2008 - Lettre A - Numéro
                    // 12".
                    if (_Reference.Reference_formalite_type2 != null)
                    {
                        value = "Date " + _Reference.Reference_formalite_type2.Date.ToShortDateString();
                        value += " - Volume " + _Reference.Reference_formalite_type2.Volume;
                        value += " - Numéro " + _Reference.Reference_formalite_type2.Numero;
                    }
                    if (_Reference.Reference_formalite_type3 != null)
                        value = _Reference.Reference_formalite_type3;
                }
                return value;
            }
        }

        [XmlIgnore]
        public String DisplayType
        {
            get
            {
                String value = "";
                if (_Reference != null)
                {
                    // The checks run in the same order as in DisplayValue, so the label always
                    // names the variant shown there: type3 over type2 over type1, and empty when
                    // none is set.
                    if (_Reference.Reference_formalite_type1 != null)
                        value = "Type 1";
                    if (_Reference.Reference_formalite_type2 != null)
                        value = "Type 2";
                    if (_Reference.Reference_formalite_type3 != null)
                        value = "Type 3";
                }
                return value;
            }
        }
        #endregion

        #region ICodeSagesConrainer Members

        /// <summary>
        /// Each ruleset's regex allows one optional leading space, then needs at least one
        /// non-space allowed character, then any mix including spaces, so empty text fails. The
        /// Ruleset2008 character set lacks ÿ and Ÿ. Only Ruleset2007 also demands exactly 7
        /// characters.
        /// </summary>
        [XmlIgnore]
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "Ruleset2007")]
        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "Ruleset2008")]
        [StringLengthValidator(7, RangeBoundaryType.Inclusive, 7, RangeBoundaryType.Inclusive, Ruleset = "Ruleset2007")]
        public string CodeSages
        {
            get
            {
                // CodeSages has no storage of its own; reading and writing both go through
                // Code_ch_depot.
                return this.Code_ch_depot; 
            }
            set
            {
                if (this.Code_ch_depot != value)
                {
                    // Null is stored as an empty string. The nested Code_ch_depot setter raises
                    // its own event first, so a real change produces three notifications. When the
                    // current code is empty and null is assigned, the inner setter sees no change
                    // and only CodeSages and LibelleSages fire.
                    this.Code_ch_depot = value ?? string.Empty;

                    // LibelleSages is notified as well because its text is looked up from the
                    // code; setting Code_ch_depot directly raises neither of these two events.
                    NotifyPropertyChanged("CodeSages");
                    NotifyPropertyChanged("LibelleSages");
                }
            }
        }

        [XmlIgnore]
        public string LibelleSages
        {
            get
            {
                // The name is looked up on every read, not cached; a lookup that returns null
                // yields an empty string.
                ZalsaRen.WinNotaires.Business.CodeSages cs = ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(Code_ch_depot);
                if (cs != null)
                    return cs.Nom;
                else
                    return "";

            }
            set
            {
                
            }
        }

        [XmlIgnore]
        public VersionProjet VersionCH
        {
            // This is also recomputed from the current code on every read.
            get { return ZalsaRen.WinNotaires.Business.CodeSages.GetVersionTa(Code_ch_depot); }
        }
        #endregion
    }
}
