/*
 * Describes one property (immeuble) of a deed for three uses: XmlSerializer output through the Xml
 * attributes, mapping to the desaact table through the DataMap attributes, and checking by ruleset
 * through validator attributes and the SelfValidation methods. Most setters change a private field
 * only when the value differs and then raise PropertyChanged with the property name. Each
 * collection getter and the Adresse getter builds an empty object when its field is null, so the
 * getters never hand back null. Equals, EqualsIgnoreCase, CopyFrom and Clone go through the child
 * objects' own Equals and Clone. Validate2007 runs its own list of rules, Validate2008 adds an
 * effet-relatif check before ValidateCommon, and the three 2009 entry points run ValidateCommon
 * alone.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Ralbenex.Common.Tools;
using static ZalsaRen.WinNotaires.Business.Bien;
using ZalsaRen.Common;
using ZalsaRen.Common.Adresse;
using ZalsaRen.Common.Text;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>
    /// Description d'un immeuble
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Immeuble_Type")]
    [DataMapTable("desaact")]
    [HasSelfValidation]
    public class ImmeubleType : INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Backing field for IsBienDeWinNot. CopyFrom copies it through the property.
        /// </summary>
        private bool _isBienDeWinNot;

        public bool IsBienDeWinNot
        {
            get
            {

                return _isBienDeWinNot;
            }
            set
            {
                // This setter skips equal values like the others but raises no PropertyChanged, so
                // bound listeners never hear that this flag changed.
                if (_isBienDeWinNot != value)
                {
                    _isBienDeWinNot = value;
                }
            }
        }


        /// <summary>
        /// Ville de l'immeuble
        /// </summary>
        [NotPlusPlusValidator(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]

        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]

        [RegexValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]

        [DataMapField("da_ville")]
        [XmlIgnore]
        internal string Ville
        {
            // Read-only and XmlIgnore, so Ville never appears in the XML; it exists for the
            // da_ville column and the two string-ruleset checks above. The value always comes from
            // Adresse.Localite.
            get
            {
                // Adresse creates an empty AdresseType when none is set, so this read works on a
                // fresh immeuble and returns whatever an empty address holds.
                return Adresse.Localite;
            }
        }


        /// <summary>
        /// The rules for CodePostal mirror those on Ville, but they use the IgnoreEmptyString
        /// validator variants. Only the first of the two rulesets adds a length limit of 1 to 5
        /// characters.
        /// </summary>
        [NotPlusPlusValidator(Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [StringLengthIgnoreEmptyStringValidator(1, 5, Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]

        [RegExIgnoreEmptyStringValidator(@"^ ?[A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\.!""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$",
            MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ",
            Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]

        [DataMapField("da_codpo")]
        [XmlIgnore]
        internal string CodePostal
        {
            // Like Ville, this has no setter: the postal code is always read from the current
            // address, and writing it means changing Adresse.Code_postal.
            get
            {
                // Goes through the lazy Adresse getter, so an immeuble with no address yields the
                // empty address's Code_postal and does not throw.
                return Adresse.Code_postal;
            }
        }



        /// <summary>
        /// Identifiant unique
        /// </summary>
        [StringLengthValidator(1, 10, Ruleset = WNTeleacte.RulesetRegul2007)]
        [RegexValidator("^[A-Za-z0-9]*$",
            MessageTemplate = "Valeur incorrecte - Caractères autorisés : 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’",
            Ruleset = WNTeleacte.RulesetRegul2007)]

        [StringLengthValidator(1, 10, Ruleset = WNTeleacte.RulesetRegul2008)]
        [RegexValidator("^[A-Za-z0-9]*$",
            MessageTemplate = "Valeur incorrecte - Caractères autorisés : 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’",
            Ruleset = "Ruleset2008")]

        [XmlAttribute(AttributeName = "identifiant", DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [DataMapNum("da_num")]
        public string Identifiant
        {
            // Written as the identifiant XML attribute and mapped to da_num. The validators need 1
            // to 10 characters, all in A-Z, a-z or 0-9. The regex alone would accept an empty
            // string, so the length rule is what rejects the default string.Empty.
            get
            {
                return _Identifiant;
            }
            set
            {
                // Skipping equal values keeps PropertyChanged from firing when a binding writes
                // back the value it just read.
                if (_Identifiant != value)
                {
                    _Identifiant = value;
                    // The hash code and GetIdWinnot both derive from this value, so changing it
                    // while the object sits in a hashed collection moves it to another bucket.
                    NotifyPropertyChanged("Identifiant");
                }
            }
        }

        /// <summary>
        /// Starts empty rather than null. GetHashCode also guards against a null that could arrive
        /// through the setter.
        /// </summary>
        private string _Identifiant = string.Empty;

        /// <summary>
        /// Identifiant unique logique
        /// </summary>
        [StringLengthValidator(1, 10, Ruleset = WNTeleacte.RulesetRegul2007)]
        [RegexValidator("^[A-Za-z0-9]*$",
            MessageTemplate = "Valeur incorrecte - Caractères autorisés : 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’",
            Ruleset = WNTeleacte.RulesetRegul2007)]
        [XmlAttribute(AttributeName = "identifiantTa", DataType = "string", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IdentifiantTa
        {
            // Serialized as identifiantTa. Only the 2007 ruleset checks it (1 to 10 alphanumeric
            // characters).
            get
            {
                // When nothing has been stored, the getter copies Identifiant and keeps the copy,
                // with no notification. Example: Identifiant "12" with IdentifiantTa never set
                // reads "12". If Identifiant later becomes "13", IdentifiantTa still reads "12".
                // Any read can trigger this, including Equals and serialization.
                if (string.IsNullOrEmpty(_identifiantTa)) _identifiantTa = _Identifiant;
                // Returns the cached value. Only a null or empty value sends the getter back to
                // Identifiant, so setting IdentifiantTa to "" restores the fallback on the next
                // read.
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
        /// string.Empty here means "not set": the getter treats both null and empty as a request to
        /// copy Identifiant.
        /// </summary>
        private string _identifiantTa = string.Empty;
        /// <summary>
        /// Nature de l'immeuble
        /// </summary>
        [XmlAttribute(AttributeName = "nature-immeuble", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [Libelle("Nature Immeuble")]
        public NatureImmeuble2007 NatureImmeuble2007
        {
            // Serialized as the nature-immeuble attribute. Validate2007 reads this value;
            // ValidateCommon reads NatureImmeubleAvecSansEdd instead.
            get
            {
                return _natureImmeuble2007;
            }
            set
            {
                if (_natureImmeuble2007 != value)
                {
                    // The enum is compared by value, so assigning the same member again raises
                    // nothing.
                    _natureImmeuble2007 = value;
                    NotifyPropertyChanged("NatureImmeuble2007");
                }
            }
        }

        /// <summary>
        /// The "_" member marks a nature not yet chosen. NatureNonVideValide rejects it, and
        /// Rg79et80Valide treats it as "not copropriété", which forbids lots.
        /// </summary>
        private NatureImmeuble2007 _natureImmeuble2007 = NatureImmeuble2007._;

        /// <summary>
        /// Nature de l'immeuble
        /// </summary>
        [XmlAttribute(AttributeName = "nature-immeuble-2008",
            Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [Libelle("Nature Immeuble")]
        public NatureImmeubleAvecSansEdd NatureImmeubleAvecSansEdd
        {
            // Serialized as nature-immeuble-2008. It drives Rg79et80Valide2008,
            // NatureNonVideValide2008 and both RG124 checks in ValidateCommon.
            get
            {
                return _natureImmeubleAvecSansEdd;
            }
            set
            {
                if (_natureImmeubleAvecSansEdd != value)
                {
                    // Like the 2007 nature, the value is compared by enum value before it is
                    // stored and announced.
                    _natureImmeubleAvecSansEdd = value;
                    NotifyPropertyChanged("NatureImmeubleAvecSansEdd");
                }
            }
        }

        /// <summary>
        /// OptionalField lets formatter deserialization accept streams that lack this field. The
        /// initializer below does not run on that path, so the field then holds the enum's zero
        /// value.
        /// </summary>
        [OptionalField(VersionAdded = 2008)]
        private NatureImmeubleAvecSansEdd _natureImmeubleAvecSansEdd = NatureImmeubleAvecSansEdd._;


       /// <summary>
        /// Description du bien
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 500, Ruleset = WNTeleacte.RulesetRegul2009)]
        [XmlElement(DataType = "string", ElementName = "description", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [DefaultValue("")]
        [DataMapField("da_genre")]
        public string Description
        {
            // Serialized as the qualified description element. Only the 2009 ruleset limits it, to
            // 1 to 500 characters, with the empty-string variant of the validator.
            // DefaultValue("") lets XmlSerializer omit the element when the text is empty.
            get
            {
                return _Description;
            }
            set
            {
                // Ordinal, case-sensitive string comparison. A change of letter case alone counts
                // as a change and is announced.
                if (_Description != value)
                {
                    _Description = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Starts as string.Empty so the DefaultValue above matches a description that was never
        /// filled.
        /// </summary>
        private string _Description = string.Empty;

        /// <summary>
        /// Adresse de l'immeuble
        /// </summary>
        [XmlElement(Type = typeof(AdresseType), ElementName = "adresse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AdresseType Adresse
        {
            // Serialized as the adresse element. Ville and CodePostal read through this getter.
            get
            {
                // Lazy creation means the getter never returns null. Assigning null through the
                // setter only clears the field, and the next read creates a new empty address.
                if (_Adresse == null) _Adresse = new AdresseType();
                return _Adresse;
            }
            set
            {
                // The setter compares with != before it stores and announces the new address.
                if (_Adresse != value)
                {
                    _Adresse = value;
                    NotifyPropertyChanged("Adresse");
                }
            }
        }

        /// <summary>
        /// Null until the first read or assignment. CopyFrom reads this field directly, so a source
        /// whose address was never touched copies as null instead of as an empty address.
        /// </summary>
        private AdresseType _Adresse;

        /// <summary>
        /// Matrice cadastrale
        /// </summary>
        [NotNullValidator(Ruleset = WNTeleacte.RulesetRegul2007)]
        [NotNullValidator(Ruleset = WNTeleacte.RulesetRegul2008)]
        [NotNullValidator(Ruleset = WNTeleacte.RulesetRegul2009)]
        [XmlElement(Type = typeof(VolumeTeleactesType), ElementName = "volume", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(VolumeTeleactesType), WNTeleacte.RulesetRegul2007, Ruleset = WNTeleacte.RulesetRegul2007)]
        [ObjectCollectionValidator(typeof(VolumeTeleactesType), WNTeleacte.RulesetRegul2008, Ruleset = WNTeleacte.RulesetRegul2008)]
        [ObjectCollectionValidator(typeof(VolumeTeleactesType), WNTeleacte.RulesetRegul2009, Ruleset = WNTeleacte.RulesetRegul2009)]
        [ObjectCollectionValidator(typeof(VolumeTeleactesType), "http://schemas.quavodex.fr/acte-vente-2007", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [ObjectCollectionValidator(typeof(VolumeTeleactesType), "http://schemas.quavodex.fr/acte-vente-2008", Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]
        [ObjectCollectionValidator(typeof(VolumeTeleactesType), "http://schemas.quavodex.fr/acte-vente-2009", Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
        public VolumeTeleactesTypeCollection VolumeCollection
        {
            // Every ruleset runs the per-item validators on this collection. The NotNull rules
            // cannot fail through this getter, because it always supplies a collection.
            get
            {
                // The parameterless constructor reads this getter, so every instance built that
                // way starts with an empty volume collection already subscribed to ListChanged.
                if (_VolumeCollection == null) _VolumeCollection = new VolumeTeleactesTypeCollection();
                return _VolumeCollection;
            }
            set
            {
                // Assigning a new collection raises PropertyChanged once. The ListChanged
                // subscription made in the constructor stays on the earlier instance, so later
                // edits inside the new collection raise no VolumeCollection notification.
                if (_VolumeCollection != value)
                {
                    _VolumeCollection = value;
                    NotifyPropertyChanged("VolumeCollection");
                }
            }
        }

        /// <summary>
        /// Rg86Valide, the RG124 checks, CodeSagesCadastresIdentique and
        /// AuMoinsUnVolumeDansVolumeCollectionValide all reach this field through the getter.
        /// </summary>
        private VolumeTeleactesTypeCollection _VolumeCollection;

        /// <summary>
        /// Lot de coproprieté
        /// </summary>
        [XmlElement(Type = typeof(LotCoproprieteType), ElementName = "lot", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(LotCoproprieteType), WNTeleacte.RulesetRegul2007, Ruleset = WNTeleacte.RulesetRegul2007)]
        [ObjectCollectionValidator(typeof(LotCoproprieteType), WNTeleacte.RulesetRegul2008, Ruleset = WNTeleacte.RulesetRegul2008)]
        [ObjectCollectionValidator(typeof(LotCoproprieteType), WNTeleacte.RulesetRegul2009, Ruleset = WNTeleacte.RulesetRegul2009)]
        [ObjectCollectionValidator(typeof(LotCoproprieteType), "http://schemas.quavodex.fr/acte-vente-2007", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [ObjectCollectionValidator(typeof(LotCoproprieteType), "http://schemas.quavodex.fr/acte-vente-2008", Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]
        [ObjectCollectionValidator(typeof(LotCoproprieteType), "http://schemas.quavodex.fr/acte-vente-2009", Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
        public LotCoproprieteTypeCollection LotCollection
        {
            // Serialized as repeated lot elements. Rg84Valide forbids two lots with the same
            // Numero, and the Rg79 rules tie lot presence to the chosen nature.
            get
            {
                // Building the collection here spares callers such as the validation methods a
                // null check.
                if (_LotCollection == null) _LotCollection = new LotCoproprieteTypeCollection();
                return _LotCollection;
            }
            set
            {
                if (_LotCollection != value)
                {
                    // Replacing the collection raises a single notification; changes inside the
                    // collection are not relayed, unlike VolumeCollection.
                    _LotCollection = value;
                    NotifyPropertyChanged("LotCollection");
                }
            }
        }

        /// <summary>
        /// Stays null until it is read or assigned. ShouldSerializeLotCollection reads the field,
        /// so a check made during serialization does not create it.
        /// </summary>
        private LotCoproprieteTypeCollection _LotCollection;

        /// <summary>
        /// Permet de lancer un test sur le flag ShouldSerialize... car ce n'est pas intuitif
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeLotCollection()
        {
            // XmlSerializer calls ShouldSerialize{Property} by convention. Returning false leaves
            // out every lot element. Example: a null field or an empty collection returns false,
            // and one lot returns true.
            return (_LotCollection != null && _LotCollection.Count > 0);
        }


        /// <summary>
        /// Autre formalité publiée
        /// </summary>
        [XmlElement(Type = typeof(AutreFormalitePublieeType), ElementName = "autre-formalite-publiee", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(AutreFormalitePublieeType), WNTeleacte.RulesetRegul2007, Ruleset = WNTeleacte.RulesetRegul2007)]
        [ObjectCollectionValidator(typeof(AutreFormalitePublieeType), WNTeleacte.RulesetRegul2008, Ruleset = WNTeleacte.RulesetRegul2008)]
        [ObjectCollectionValidator(typeof(AutreFormalitePublieeType), WNTeleacte.RulesetRegul2009, Ruleset = WNTeleacte.RulesetRegul2009)]
        [ObjectCollectionValidator(typeof(AutreFormalitePublieeType), "http://schemas.quavodex.fr/acte-vente-2007", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [ObjectCollectionValidator(typeof(AutreFormalitePublieeType), "http://schemas.quavodex.fr/acte-vente-2008", Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]
        [ObjectCollectionValidator(typeof(AutreFormalitePublieeType), "http://schemas.quavodex.fr/acte-vente-2009", Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]
        public AutreFormalitePublieeTypeCollection Autre_formalite_publieeCollection
        {
            // Serialized as repeated autre-formalite-publiee elements. No self-validation rule
            // looks at this collection; only the per-item validators apply.
            get
            {
                // This lazy creation works like the other collections: reads always succeed, and a
                // null assignment is undone on the next read.
                if (_Autre_formalite_publieeCollection == null) _Autre_formalite_publieeCollection = new AutreFormalitePublieeTypeCollection();
                return _Autre_formalite_publieeCollection;
            }
            set
            {
                if (_Autre_formalite_publieeCollection != value)
                {
                    // A change is announced only when a different collection object is assigned.
                    _Autre_formalite_publieeCollection = value;
                    NotifyPropertyChanged("Autre_formalite_publieeCollection");
                }
            }
        }

        /// <summary>
        /// Reading the field instead of the property is what keeps the ShouldSerialize check below
        /// from creating an empty collection.
        /// </summary>
        private AutreFormalitePublieeTypeCollection _Autre_formalite_publieeCollection;

        /// <summary>
        /// Permet de lancer un test sur le flag ShouldSerialize... car ce n'est pas intuitif
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeAutre_formalite_publieeCollection()
        {
            // Both a missing and an empty collection suppress the elements; for example a count of
            // 0 returns false.
            return (_Autre_formalite_publieeCollection != null && _Autre_formalite_publieeCollection.Count > 0);
        }




        /// <summary>
        /// Effet relatif
        /// </summary>
        [NotNullValidator(Ruleset = WNTeleacte.RulesetRegul2007)]
        [NotNullValidator(Ruleset = WNTeleacte.RulesetRegul2008)]
        [XmlElement(Type = typeof(EffetRelatifType), ElementName = "effet-relatif", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(EffetRelatifType), WNTeleacte.RulesetRegul2007, Ruleset = WNTeleacte.RulesetRegul2007)]
        [ObjectCollectionValidator(typeof(EffetRelatifType), WNTeleacte.RulesetRegul2008, Ruleset = WNTeleacte.RulesetRegul2008)]
        [ObjectCollectionValidator(typeof(EffetRelatifType), WNTeleacte.RulesetRegul2009, Ruleset = WNTeleacte.RulesetRegul2009)]
        [ObjectCollectionValidator(typeof(EffetRelatifType), WNTeleacte.RulesetRegulAtte2009, Ruleset = WNTeleacte.RulesetRegulAtte2009)]
        [ObjectCollectionValidator(typeof(EffetRelatifType), WNTeleacte.RulesetRegulServitude2009, Ruleset = WNTeleacte.RulesetRegulServitude2009)]
        [ObjectCollectionValidator(typeof(EffetRelatifType), "http://schemas.quavodex.fr/acte-vente-2007", Ruleset = "http://schemas.quavodex.fr/acte-vente-2007")]
        [ObjectCollectionValidator(typeof(EffetRelatifType), "http://schemas.quavodex.fr/acte-vente-2008", Ruleset = "http://schemas.quavodex.fr/acte-vente-2008")]
        [ObjectCollectionValidator(typeof(EffetRelatifType), "http://schemas.quavodex.fr/acte-vente-2009", Ruleset = "http://schemas.quavodex.fr/acte-vente-2009")]


        public EffetRelatifTypeCollection Effet_relatifCollection
        {
            // Serialized as repeated effet-relatif elements. Beyond the attribute rules,
            // Validate2007 and Validate2008 require at least one item, and ValidateCommon forbids
            // two equal items or a type-1 reference with an unset enliassement letter.
            get
            {
                // Those three checks index into this getter, so they never meet a null collection.
                if (_Effet_relatifCollection == null) _Effet_relatifCollection = new EffetRelatifTypeCollection();
                return _Effet_relatifCollection;
            }
            set
            {
                // Assigning the same instance again raises nothing.
                if (_Effet_relatifCollection != value)
                {
                    _Effet_relatifCollection = value;
                    NotifyPropertyChanged("Effet_relatifCollection");
                }
            }
        }

        /// <summary>
        /// Null until first read. CopyFrom keeps null as null.
        /// </summary>
        private EffetRelatifTypeCollection _Effet_relatifCollection;

        /// <summary>
        /// It has no XML attribute, no validator and no notification, yet Equals, EqualsIgnoreCase
        /// and CopyFrom all include this number.
        /// </summary>
        public decimal EddNum
        {
            get
            {
                return _eddNum;
            }
            set
            {
                // The value is stored without an equality check and without PropertyChanged, so
                // bindings on EddNum are not refreshed.
                _eddNum = value;

            }
        }

        /// <summary>
        /// Zero is the starting value, and a copied immeuble keeps the source's number.
        /// </summary>
        private decimal _eddNum = 0;
        #region fonds serviant dominant teleacte 2009

        /// <summary>
        /// Serialized as the type_fond element. CopyFrom copies it, while Equals and
        /// EqualsIgnoreCase do not compare it.
        /// </summary>
        [XmlElement(ElementName = "type_fond")]
        public TypeFondServitude TypeFond
        {
            get
            {
                return _typeFond;
            }
            set
            {
                // A change raises PropertyChanged like the other enum properties do.
                if (_typeFond != value)
                {
                    _typeFond = value;
                    NotifyPropertyChanged("TypeFond");
                }
            }
        }

        /// <summary>
        /// The "_" member marks a fund type not yet chosen.
        /// </summary>
        private TypeFondServitude _typeFond = TypeFondServitude._;



        #endregion


        /// <summary>
        /// vendeurCollection
        /// </summary>
        [NotNullValidator(Ruleset = WNTeleacte.RulesetRegul2007)]
        [XmlElement(Type = typeof(string), ElementName = "vendeur", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [ObjectCollectionValidator(typeof(string), "RulesetRegul2009", Ruleset = "RulesetRegul2009")]

        public VendeurCollection VendeurCollection
        {
            // Each entry is written as a plain string vendeur element. The NotNull rule applies
            // only under the 2007 ruleset, and the getter always supplies a collection.
            get
            {
                // CopyFrom does not copy this collection, so a clone or a copy starts with an
                // empty seller list.
                if (_vendeurCollection == null) _vendeurCollection = new VendeurCollection();
                return _vendeurCollection;
            }
            set
            {
                if (_vendeurCollection != value)
                {
                    // Replacing the list raises PropertyChanged; edits inside it do not.
                    _vendeurCollection = value;
                    NotifyPropertyChanged("VendeurCollection");
                }
            }
        }

        /// <summary>
        /// Null until first read. Equals does not look at it either.
        /// </summary>
        private VendeurCollection _vendeurCollection;

        /// <summary>
        /// Propriétaires
        /// </summary>
        [XmlElement(Type = typeof(PartiesActe), ElementName = "proprietaires", IsNullable = true, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PartiesActeCollection Proprietaires
        {
            // IsNullable = true on this element, unlike the other children. The property has no
            // validator.
            get
            {
                // Same lazy creation, written with ??: assignment yields the new collection, which
                // is both stored and returned.
                return _proprietaires ?? (_proprietaires = new PartiesActeCollection());
            }
            set
            {
                if (_proprietaires != value)
                {
                    // A new owners collection is announced once; its content changes are not
                    // relayed.
                    _proprietaires = value;
                    NotifyPropertyChanged("Proprietaires");
                }
            }
        }

        /// <summary>
        /// CopyFrom clones this field only when the source has one. Otherwise the target keeps its
        /// current owners, which a plain copy constructor leaves null.
        /// </summary>
        private PartiesActeCollection _proprietaires;

        /// <summary>
        /// droit debiteurs
        /// </summary>
        [NotNullValidator(Ruleset = "RulesetRegul2009")]
        [XmlElement(Type = typeof(DroitAcquereurType), ElementName = "droit-personnes", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [ObjectCollectionValidator(typeof(DroitAcquereurType), "RulesetRegul2009", Ruleset = "RulesetRegul2009")]
        [Libelle("Droit débiteurs")]
        public DroitAcquereurTypeCollection DroitsPersonnesCollection
        {
            // Serialized as droit-personnes and checked item by item under one ruleset.
            // ValidateCommon rejects duplicates through CheckDoublonsdroitAcquereur.
            get
            {
                // This getter fills the field that CheckDoublonsdroitAcquereur reads directly;
                // until the getter or setter has run, that check sees null and passes.
                if (_droitAcquereurCollection == null) _droitAcquereurCollection = new DroitAcquereurTypeCollection();
                return _droitAcquereurCollection;
            }
            set
            {
                if (_droitAcquereurCollection != value)
                {
                    // The backing field name differs from the property name; the notification uses
                    // the property name, which is what bindings listen for.
                    _droitAcquereurCollection = value;
                    NotifyPropertyChanged("DroitsPersonnesCollection");
                }
            }
        }

        /// <summary>
        /// Not copied by CopyFrom and not compared by Equals, so clones start without rights.
        /// </summary>
        private DroitAcquereurTypeCollection _droitAcquereurCollection;


        /// <summary>
        /// Evenement PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifier le parent d'un changement de propriété
        /// </summary>
        /// <param name="propertyName">La propriété qui a changé</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // Every setter that announces a change funnels through here. With no subscriber the
            // call does nothing; otherwise each handler receives this instance and the property
            // name.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Comparable

        /// <summary>
        /// Compare 2 classes
        /// </summary>
        /// <param name="obj">Classe à comparer</param>
        /// <returns>Retourne vrai si les 2 classes sont identiques; faux sinon.</returns>
        public override bool Equals(object obj)
        {
            // Any object that is not an ImmeubleType is unequal. TypeFond, IsBienDeWinNot,
            // VendeurCollection and DroitsPersonnesCollection play no part in this comparison.
            ImmeubleType other = obj as ImmeubleType;
            // Type check first, so null or any other type ends the comparison before a property is
            // read.
            if (other == null)
                return false;
            // The scalars are compared before any child object. A different Identifiant, nature or
            // EddNum returns false without touching the collections.
            if (Identifiant != other.Identifiant)
                return false;
            // Reading IdentifiantTa on both objects may copy their Identifiant into the cache, so
            // comparing can change state.
            if (IdentifiantTa != other.IdentifiantTa)
                return false;
            if (NatureImmeuble2007 != other.NatureImmeuble2007)
                return false;
            if (NatureImmeubleAvecSansEdd != other.NatureImmeubleAvecSansEdd)
                return false;
            // Description is compared with ordinal, case-sensitive string !=.
            if (Description != other.Description) return false;
            if (EddNum != other.EddNum) return false;
            // Fonctions.AreComparable decides first; when it returns false the objects are
            // unequal. When it returns true, Adresse.Equals decides. The lazy getters mean neither
            // side is null by this point, and comparing can leave empty objects created on both
            // instances.
            if (Fonctions.AreComparable(Adresse, other.Adresse))
            {
                if (Adresse != null && !Adresse.Equals(other.Adresse))
                    return false;
            }
            else
            {
                return false;
            }
            // The same two-step pattern, a comparability test and then the child's Equals, repeats
            // for volumes, lots, other formalities, relative effects and owners. Any failing step
            // returns false at once.
            if (Fonctions.AreComparable(VolumeCollection, other.VolumeCollection))
            {
                if (VolumeCollection != null && !VolumeCollection.Equals(other.VolumeCollection))
                    return false;
            }
            else
            {
                return false;
            }
            if (Fonctions.AreComparable(LotCollection, other.LotCollection))
            {
                if (LotCollection != null && !LotCollection.Equals(other.LotCollection))
                    return false;
            }
            else
            {
                return false;
            }
            if (Fonctions.AreComparable(Autre_formalite_publieeCollection, other.Autre_formalite_publieeCollection))
            {
                if (Autre_formalite_publieeCollection != null && !Autre_formalite_publieeCollection.Equals(other.Autre_formalite_publieeCollection))
                    return false;
            }
            else
            {
                return false;
            }
            if (Fonctions.AreComparable(Effet_relatifCollection, other.Effet_relatifCollection))
            {
                if (Effet_relatifCollection != null && !Effet_relatifCollection.Equals(other.Effet_relatifCollection))
                    return false;
            }
            else
            {
                return false;
            }
            // Owners are compared here but not in EqualsIgnoreCase, so two immeubles that differ
            // only by owners are unequal here and equal there.
            if (Fonctions.AreComparable(Proprietaires, other.Proprietaires))
            {
                if (Proprietaires != null && !Proprietaires.Equals(other.Proprietaires))
                    return false;
            }
            else
            {
                return false;
            }


            // Reached only when every scalar matched and every child collection passed both tests.
            return true;
        }

        /// <summary>
        /// Renvoie si l'immeuble est égal à source 
        /// </summary>
        /// <param name="obj">Immeuble à comparer</param>
        /// <returns>Vrai si les 2 éléments sont égaux</returns>
        public bool EqualsIgnoreCase(ImmeubleType obj)
        {
            // Shortcut that keeps the identifiers in the comparison.
            return EqualsIgnoreCase(obj, false);
        }
        /// <summary>
        /// Renvoie si l'immeuble est égal à source 
        /// </summary>
        /// <param name="obj">Immeuble à comparer</param>
        /// <param name="ignoreId">Ne pas prendre en compte les Id</param>
        /// <returns>Vrai si les 2 éléments sont égaux</returns>
        public bool EqualsIgnoreCase(ImmeubleType obj, bool ignoreId)
        {
            // With ignoreId true, Identifiant and IdentifiantTa are skipped and everything else
            // must still match. obj must not be null: unlike Equals, no null check comes before
            // these reads.
            if (!ignoreId)
            {
                if (Identifiant != obj.Identifiant)
                    return false;
                if (IdentifiantTa != obj.IdentifiantTa)
                    return false;
            }
            

            // The nature, description and EDD number checks are the same exact comparisons as in
            // Equals; Description stays case-sensitive here.
            if (NatureImmeuble2007 != obj.NatureImmeuble2007)
                return false;

            if (NatureImmeubleAvecSansEdd != obj.NatureImmeubleAvecSansEdd)
                return false;

            if (Description != obj.Description) return false;
            if (EddNum != obj.EddNum) return false;

            // The address goes through AdresseType.Equals, as in Equals, so only the volumes below
            // use a case-insensitive comparison.
            if (Fonctions.AreComparable(Adresse, obj.Adresse))
            {
                if (Adresse != null && !Adresse.Equals(obj.Adresse))
                    return false;
            }
            else
            {
                return false;
            }
            // This is the one place the method differs from Equals in how children are compared:
            // volumes go through VolumeCollection.EqualsIgnoreCase.
            if (Fonctions.AreComparable(VolumeCollection, obj.VolumeCollection))
            {
                if (VolumeCollection != null && !VolumeCollection.EqualsIgnoreCase(obj.VolumeCollection))
                    return false;
            }
            else
            {
                return false;
            }
            
            // Lots, other formalities and relative effects use their ordinary Equals, as in
            // Equals.
            if (Fonctions.AreComparable(LotCollection, obj.LotCollection))
            {
                if (LotCollection != null && !LotCollection.Equals(obj.LotCollection))
                    return false;
            }
            else
            {
                return false;
            }
            if (Fonctions.AreComparable(Autre_formalite_publieeCollection, obj.Autre_formalite_publieeCollection))
            {
                if (Autre_formalite_publieeCollection != null && !Autre_formalite_publieeCollection.Equals(obj.Autre_formalite_publieeCollection))
                    return false;
            }
            else
            {
                return false;
            }
            if (Fonctions.AreComparable(Effet_relatifCollection, obj.Effet_relatifCollection))
            {
                if (Effet_relatifCollection != null && !Effet_relatifCollection.Equals(obj.Effet_relatifCollection))
                    return false;
            }
            else
            {
                return false;
            }

            // Owners, sellers, rights, TypeFond and the flag are not compared, so immeubles that
            // differ only in those count as equal.
            return true;
        }


        /// <summary>
        /// Retourne le code de hash généré par l'objet
        /// </summary>
        /// <returns>Code de hash</returns>
        public override int GetHashCode()
        {
            // The hash follows Identifiant, which Equals compares.
            return (Identifiant ?? string.Empty).GetHashCode();
        }

        #endregion

        #region Constructeur par recopie
        /// <summary>
        /// Reading VolumeCollection creates the empty collection, which is then subscribed to, so a
        /// later edit inside it raises PropertyChanged("VolumeCollection").
        /// </summary>
        public ImmeubleType()
        {
            VolumeCollection.ListChanged += this.VolumeCollection_ListChanged;
        }


        /// <summary>
        /// Notifier le parent d'un changement de la volume collection
        /// </summary>
        /// <param name="sender">Collection modifiée</param>
        /// <param name="e">Détail du changement</param>
        private void VolumeCollection_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Any kind of list change (add, remove, item change, reset) becomes the same property
            // notification. Listeners cannot tell which volume changed.
            NotifyPropertyChanged("VolumeCollection");
        }

        /// <summary>
        /// Constructeur par recopie d'un immeuble
        /// </summary>
        /// <param name="source">Immeuble à recopier</param>
        public ImmeubleType(ImmeubleType source)
        {
            // CopyFrom runs first because it can replace _VolumeCollection with a clone or with
            // null. Subscribing after it attaches the handler to the collection this object will
            // actually use. Subscribing first would leave the handler on a collection that is
            // discarded.
            CopyFrom(source);
            VolumeCollection.ListChanged += this.VolumeCollection_ListChanged;
        }

        /// <summary>
        /// Copie les properietés d'un immeuble source dans l'immeuble courant
        /// </summary>
        /// <param name="source">Immeuble source</param>
        public void CopyFrom(ImmeubleType source)
        {
            // Fields are written directly, not through the setters, so copying onto an existing
            // instance raises no PropertyChanged. It also leaves the ListChanged subscription on
            // the previous volume collection. source must not be null.
            _Description = source._Description;
            _Identifiant = source._Identifiant;
            _identifiantTa = source._identifiantTa;
            _natureImmeuble2007 = source._natureImmeuble2007;
            _natureImmeubleAvecSansEdd = source._natureImmeubleAvecSansEdd;
            _eddNum = source._eddNum;
            // The flag goes through its setter, which raises no notification either.
            IsBienDeWinNot = source.IsBienDeWinNot;
            // Each child object is cloned and a null source field stays null, so the copy shares
            // no child instance with the source. Example: a source that never read Adresse copies
            // a null address, and the copy creates an empty one on first read.
            if (source._Adresse != null) _Adresse = (AdresseType)source._Adresse.Clone(); else _Adresse = null;
            if (source._Autre_formalite_publieeCollection != null) _Autre_formalite_publieeCollection = (AutreFormalitePublieeTypeCollection)source._Autre_formalite_publieeCollection.Clone(); else _Autre_formalite_publieeCollection = null;
            if (source._Effet_relatifCollection != null) _Effet_relatifCollection = (EffetRelatifTypeCollection)source._Effet_relatifCollection.Clone(); else _Effet_relatifCollection = null;
            if (source._LotCollection != null) _LotCollection = (LotCoproprieteTypeCollection)source._LotCollection.Clone(); else _LotCollection = null;
            if (source._VolumeCollection != null) _VolumeCollection = (VolumeTeleactesTypeCollection)source._VolumeCollection.Clone(); else _VolumeCollection = null;
            // TypeFond is copied as a value, but VendeurCollection and DroitsPersonnesCollection
            // are not copied at all.
            _typeFond = source._typeFond;
            // Unlike the lines above, a null source leaves the target's owners untouched instead
            // of clearing them.
            if (source._proprietaires != null) _proprietaires = source._proprietaires.Clone();

        }

        /// <summary>
        /// Clone un immeuble
        /// </summary>
        /// <returns>Clone de l'immeuble</returns>
        public object Clone()
        {
            // Goes through the copy constructor, so the clone has its own deep-copied children and
            // its own ListChanged subscription on its volumes.
            return new ImmeubleType(this);
        }
        #endregion


        /// <summary>
        /// Récupérer l'id WinNot de l'immeuble
        /// </summary>
        /// <returns>Valeur par défaut : 0</returns>
        public decimal GetIdWinnot()
        {
            // Turns Identifiant into a number and falls back to 0 on any failure.
            decimal idWinnot;
            try
            {
                // Convert.ToDecimal(string) parses with the current culture and returns 0 for
                // null. Example: "42" gives 42, while "" or "12A" throws FormatException and the
                // catch gives 0. An overflowing string also ends at 0.
                idWinnot = Convert.ToDecimal(Identifiant);
            }
            catch (Exception)
            {
                // A 0 result cannot be told apart from an identifier that really is "0".
                idWinnot = 0;
            }

            return idWinnot;
        }

        #region Validation

        /// <summary>
        /// Validations spécifiques à la version 2007
        /// </summary>
        /// <param name="results">Résultats de validation</param>
        [SelfValidation(Ruleset = WNTeleacte.RulesetRegul2007)]
        public void Validate2007(ValidationResults results)
        {
            // Each check appends its own result with the offending member name, and none returns
            // early, so one call can report several problems. Unlike ValidateCommon, this list
            // uses the 2007 nature and has no RG124, duplicate-effect, enliassement or
            // duplicate-right checks.
            if (!Rg79et80Valide())
            {
                // Reported on LotCollection whether the rule failed because lots were missing or
                // because lots were present.
                results.AddResult(new ValidationResult("Si la nature de l'immeuble est « copropriété » au moins un lot doit être présent. si nature-immeuble <> « copropriété », les lots ne doivent pas renseignés", this, "LotCollection", null, null));
            }

            if (!Rg84Valide())
            {
                results.AddResult(new ValidationResult("La description d’un immeuble ne peut pas comporter plusieurs lots de même numéro.", this, "LotCollection", null, null));
            }

            if (!Rg86Valide())
            {
                results.AddResult(new ValidationResult("Dans la description d’un immeuble, on ne peut pas avoir de volumes de même numéro décrit avec exactement les même références cadastrales.", this, "VolumeCollection", null, null));
            }

            // The 2007 rules also require at least one volume and at least one relative effect.
            if (!AuMoinsUnVolumeDansVolumeCollectionValide())
            {
                results.AddResult(new ValidationResult("Doit contenir au minimum un élément", this, "VolumeCollection", null, null));
            }

            if (!AuMoinsUnEffetRelatifDansEffetRelatifCollectionValide())
            {
                results.AddResult(new ValidationResult("Doit contenir au minimum un élément", this, "Effet_relatifCollection", null, null));
            }
            // The code sages check reports on VolumeCollection, since it depends on the cadastral
            // data carried by the volumes.
            if (!CodeSagesCadastresIdentique())
            {
                results.AddResult(new ValidationResult("tous les cadastres doivent avoir le même code sages", this, "VolumeCollection", null, null));
            }

            // This check rejects the "_" member of NatureImmeuble2007.
            if (!NatureNonVideValide())
            {
                results.AddResult(new ValidationResult("La nature de l'immeuble doit être renseignée.", this, "NatureImmeuble2007", null, null));
            }
        }

        /// <summary>
        /// Validations spécifiques à la version 2008
        /// </summary>
        /// <param name="results">Résultats de validation</param>
        [SelfValidation(Ruleset = WNTeleacte.RulesetRegul2008)]
        public void Validate2008(ValidationResults results)
        {
            // The 2008 ruleset keeps the requirement for at least one relative effect, which the
            // three 2009 entry points drop, and then runs the shared checks.
            if (!AuMoinsUnEffetRelatifDansEffetRelatifCollectionValide())
                results.AddResult(new ValidationResult("Doit contenir au minimum un élément", this, "Effet_relatifCollection", null, null));
            ValidateCommon(results);
        }

        /// <summary>
        /// Validations spécifiques à la version 2009
        /// </summary>
        /// <param name="results">Résultats de validation</param>
        [SelfValidation(Ruleset = WNTeleacte.RulesetRegul2009)]
        public void Validate2009(ValidationResults results)
        {
            // The 2009 ruleset runs the shared checks with nothing added.
            ValidateCommon(results);
        }

        /// <summary>
        /// Validations spécifiques à la version 2009 basée sur les attestations
        /// </summary>
        /// <param name="results">Résultats de validation</param>
        [SelfValidation(Ruleset = WNTeleacte.RulesetRegulAtte2009)]
        public void Validate2009Atte(ValidationResults results)
        {
            // The attestation ruleset adds nothing to the shared checks.
            ValidateCommon(results);
        }

        /// <summary>
        /// Validations spécifiques à la version 2009 basée sur les servitudes
        /// </summary>
        /// <param name="results">Résultats de validation</param>
        [SelfValidation(Ruleset = WNTeleacte.RulesetRegulServitude2009)]
        public void Validate2009Servitude(ValidationResults results)
        {
            // The servitude ruleset also adds nothing to the shared checks.
            ValidateCommon(results);
        }

        /// <summary>
        /// Validations communes aux versions 2008 et 2009
        /// </summary>
        /// <param name="results">Résultats de validation</param>
        public void ValidateCommon(ValidationResults results)
        {
            // Public and not marked SelfValidation, so it runs only when one of the methods above
            // calls it. Each failing rule appends one result, and all rules run.
            if (!Rg79et80Valide2008())
            {
                // With nature "parcelle avec EDD", no lot and no numbered volume, this result and
                // the RG124 "avec EDD" result below are both added, because the two tests reject
                // the same state.
                results.AddResult(new ValidationResult("Si la nature de l'immeuble est « parcelle avec edd » au moins un lot et/ou volume doit être présent.", this, "LotCollection", null, null));
            }

            if (!Rg84Valide())
            {
                results.AddResult(new ValidationResult("La description d’un immeuble ne peut pas comporter plusieurs lots de même numéro.", this, "LotCollection", null, null));
            }

            if (!Rg86Valide())
            {
                results.AddResult(new ValidationResult("Dans la description d’un immeuble, on ne peut pas avoir de volumes de même numéro décrit avec exactement les même références cadastrales.", this, "VolumeCollection", null, null));
            }

            if (!AuMoinsUnVolumeDansVolumeCollectionValide())
            {
                results.AddResult(new ValidationResult("Doit contenir au minimum un élément", this, "VolumeCollection", null, null));
            }
           

            if (!CodeSagesCadastresIdentique())
            {
                results.AddResult(new ValidationResult("tous les cadastres doivent avoir le même code sages", this, "VolumeCollection", null, null));
            }

            if (!NatureNonVideValide2008())
            {
                results.AddResult(new ValidationResult("La nature de l'immeuble doit être renseignée.", this, "NatureImmeubleAvecSansEdd", null, null));
            }

            // The two RG124 tests cover opposite cases. "Sans EDD" with lots or numbered volumes
            // fails the first, and "avec EDD" with neither fails the second.
            if (!RG124IfLotOrVolumesSansEdd())
            {
                results.AddResult(new ValidationResult("Lorsqu'un immeuble est composé de lot(s) et/ou de volume(s), il doit impérativement être de nature \"Parcelle avec EDD\".", this, "NatureImmeubleAvecSansEdd", null, null));
            }

            if (!RG124IfLotOrVolumesAvecEdd())
            {
                results.AddResult(new ValidationResult("Lorsqu'un immeuble n'est pas composé de lot(s) et/ou de volume(s), il doit impérativement être de nature \"Parcelle sans EDD\".", this, "NatureImmeubleAvecSansEdd", null, null));
            }

            if (!RGNot2EffetRelatifsIdentiques())
            {
                results.AddResult(new ValidationResult("On ne doit pas avoir 2 fois le même effet relatif dans un immeuble ", this, "Effet_relatifCollection", null, null));
            }
            // The test is not negated here because LettreEnliassementMissing returns true when
            // there is a problem.
            if (LettreEnliassementMissing())
            {
                results.AddResult(new ValidationResult("La lettre d'enliassement est obligatoire pour un effet relatif Type 1 ", this, "Effet_relatifCollection", null, null));
            }

            // The result is reported under the name "DroitAcquereurCollection", the name this key
            // uses for DroitsPersonnesCollection.
            if (!CheckDoublonsdroitAcquereur())
            {
                results.AddResult(new ValidationResult("Il existe un doublon au niveau des droits.", this, "DroitAcquereurCollection", null, null));
            }
            
        }



        /// <summary>
        /// Vérification RG79 RG80
        /// </summary>
        /// <returns>Vrai si les 2 règles sont respectées</returns>
        private bool Rg79et80Valide()
        {
            // The rule goes both ways: copropriété needs at least one lot, and any other nature,
            // including "_", allows none. Example: nature "_" with one lot returns false.
            if (NatureImmeuble2007 == NatureImmeuble2007.copropriété)
            {
                // LotCollection is never null through its getter, so Count is safe.
                if (LotCollection.Count == 0) return false;
            }
            else
            {
                if (LotCollection.Count > 0) return false;
            }

            return true;
        }

        /// <summary>
        /// Vérification RG79 RG80
        /// </summary>
        /// <returns>Vrai si les 2 règles sont respectées</returns>
        private bool Rg79et80Valide2008()
        {
            // Only the "avec EDD" nature is constrained here; every other nature passes.
            // HasVolumesNumero or at least one lot satisfies it.
            if (NatureImmeubleAvecSansEdd == NatureImmeubleAvecSansEdd.parcelleavecEDD)
            {
                return VolumeCollection.HasVolumesNumero || LotCollection.Count > 0;
            }

            return true;
        }


        /// <summary>
        /// Vérification RG89 : MOD-DADA-NOTR5_2009 3-2-5-2 RG Initialisation du modèle
        /// </summary>
        /// <returns>Vrai si la RG RG89 est valide</returns>
        private bool AuMoinsUnVolumeDansVolumeCollectionValide()
        {
            // Fails only for an empty collection; the getter rules out null.
            if (VolumeCollection.Count == 0) return false;

            return true;
        }

        /// <summary>
        /// Vérification RG135 : MOD-DADA-NOTR5_2009 3-2-6-2 RG Information immobilière
        /// </summary>
        /// <returns>Vrai si la RG RG135 est valide</returns>        
        public bool AuMoinsUnEffetRelatifDansEffetRelatifCollectionValide()
        {
            // Public, unlike its neighbours. Fails only when there is no relative effect.
            if (Effet_relatifCollection.Count == 0) return false;

            return true;
        }

        /// <summary>
        /// Vérification nature de l'immeuble valide : non nulle
        /// </summary>
        /// <returns>Vrai si nature de l'immeuble est valide</returns>
        private bool NatureNonVideValide()
        {
            // Fails when the nature is still the "_" member.
            if (string.IsNullOrEmpty(NatureImmeuble2007.ToString()) || NatureImmeuble2007 == NatureImmeuble2007._) return false;

            return true;
        }

        /// <summary>
        /// Vérification nature de l'immeuble valide : non nulle
        /// </summary>
        /// <returns>Vrai si nature de l'immeuble est valide</returns>
        private bool NatureNonVideValide2008()
        {
            // The same test on the 2008 nature: the "_" member fails.
            if (string.IsNullOrEmpty(NatureImmeubleAvecSansEdd.ToString()) || NatureImmeubleAvecSansEdd == NatureImmeubleAvecSansEdd._) return false;

            return true;
        }

        /// <summary>
        /// Vérifie que tous les cadastres ont le même code sages
        /// </summary>
        public bool CodeSagesCadastresIdentique()
        {
            // Valid when VolumeCollection.GetCodeSages() returns a non-null value; a null result
            // means the code sages check failed.
            return VolumeCollection.GetCodeSages() != null;
        }

        /// <summary>
        /// Vérification RG84 : MOD-DADA-NOTR5_2009 3-2-5-2 RG Initialisation du modèle
        /// </summary>
        /// <returns>Vrai si la RG RG84 est valide</returns>
        private bool Rg84Valide()
        {
            // Compares every ordered pair of distinct positions and stops at the first shared
            // Numero. Example: numbers 1, 2, 1 fail at i = 0, j = 2. The work grows with the
            // square of the lot count.
            if (LotCollection != null)
            {
                for (int i = 0; i < LotCollection.Count; i++)
                {
                    for (int j = 0; j < LotCollection.Count; j++)
                    {
                        // The i != j test keeps a lot from matching itself.
                        if (LotCollection[i].Numero == LotCollection[j].Numero && i != j)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Vérification RG86 : MOD-DADA-NOTR5_2009 3-2-5-2 RG Initialisation du modèle
        /// </summary>
        /// <returns>Vrai si la RG RG86 est valide</returns>
        private bool Rg86Valide()
        {
            // The same pairwise scan over volumes. VolumeTeleactesType.Equals decides what counts
            // as a duplicate, so it defines the "same number and same cadastral references" rule.
            if (VolumeCollection != null)
            {
                for (int i = 0; i < VolumeCollection.Count; i++)
                {
                    for (int j = 0; j < VolumeCollection.Count; j++)
                    {
                        // Equals runs before the index test, so each volume is also compared with
                        // itself, and that self-match is then discarded.
                        if (VolumeCollection[i].Equals(VolumeCollection[j]) && i != j)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }



        /// <summary>
        /// RG si nature_immeuble = LOT ou VOLUME, alors il doit y avoir un edd et donc EDD_TYPE = 1  et EDD_NUM !=0 (concerne les cadastrés et lotis)
        /// </summary>
        /// <returns></returns>
        private bool RG124IfLotOrVolumesSansEdd()
        {
            // Example: nature "parcelle sans EDD" with two lots returns false. The same nature
            // with no lot and HasVolumesNumero false returns true, and so does any other nature.
            if (NatureImmeubleAvecSansEdd == NatureImmeubleAvecSansEdd.parcellesansEDD && (LotCollection.Count > 0 || VolumeCollection.HasVolumesNumero)) return false;
            return true;
        }

        /// <summary>
        /// RG si nature_immeuble <> LOT ou VOLUME, alors il doit ne pas y avoir d'edd et donc EDD_TYPE = 2 et EDD_NUM = 0
        /// </summary>
        /// <returns></returns>
        private bool RG124IfLotOrVolumesAvecEdd()
        {
            // Fails for "parcelle avec EDD" only when there are no lots and HasVolumesNumero is
            // false; that is the exact state Rg79et80Valide2008 rejects.
            if (NatureImmeubleAvecSansEdd == NatureImmeubleAvecSansEdd.parcelleavecEDD && LotCollection.Count == 0 && !VolumeCollection.HasVolumesNumero) return false;
            return true;
        }


        /// <summary>
        /// RG unicité sur les effet-relatif
        /// </summary>
        /// <returns></returns>
        private bool RGNot2EffetRelatifsIdentiques()
        {
            // The count is read once; the collection must not change during the scan.
            var nbeffet = Effet_relatifCollection.Count;
            for (int outerIndice = 0; outerIndice < nbeffet; outerIndice++)
            {
                // Starting at outerIndice + 1 visits each unordered pair once. Three effects give
                // the pairs (0,1), (0,2) and (1,2). The first pair that EffetRelatifType.Equals
                // reports as equal fails the rule.
                for (int innerIndice = outerIndice + 1; innerIndice < nbeffet; innerIndice++)
                {
                    if (Effet_relatifCollection[outerIndice].Equals(Effet_relatifCollection[innerIndice]))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Vérifie si la lettre d'enliassement manque sur un effet relatif de type 1
        /// </summary>
        /// <returns></returns>
        private bool LettreEnliassementMissing()
        {
            // Scans the relative effects in order and returns true at the first type-1 reference
            // whose enliassement letter is unset. An empty collection returns false.
            var nbeffet = Effet_relatifCollection.Count;
            for (int outerIndice = 0; outerIndice < nbeffet; outerIndice++)
            {
                // Relies on every relative effect exposing a Reference object; only its type-1
                // part is examined.
                var referenceFormalite = Effet_relatifCollection[outerIndice].Reference;
                // on doit avoir une référence de type 1
                if (referenceFormalite.Reference_formalite_type1 != null)
                {
                    // Effects without a type-1 reference are skipped, so they never cause this
                    // rule to fail.
                    var refType1 = referenceFormalite.Reference_formalite_type1;
                    // la lettre d'enliassement ne doit pas être à null
                    if (refType1.Lettre_enliassement == Enum_Lettre_Enliassement._)
                        return true;
                }
            }
            // False means no type-1 reference lacks its letter. That is the passing outcome here,
            // the reverse of the other rule helpers.
            return false;
        }

        /// <summary>
        /// RG unicité sur les droit acquéreur
        /// </summary>
        /// <returns></returns>
        private bool CheckDoublonsdroitAcquereur()
        {
            // Reads the field instead of the property, so a never-initialized rights collection
            // passes without one being created.
            if (_droitAcquereurCollection != null)
            {
                // The rights are then scanned over every ordered pair of distinct positions.
                // DroitAcquereurType.Equals defines a duplicate, and the first one found returns
                // false.
                int nbdroit = _droitAcquereurCollection.Count;
                for (int outerIndice = 0; outerIndice < nbdroit; outerIndice++)
                {
                    for (int innerIndice = 0; innerIndice < nbdroit; innerIndice++)
                    {
                        if (outerIndice != innerIndice && _droitAcquereurCollection[outerIndice].Equals(_droitAcquereurCollection[innerIndice]))
                            return false;
                    }
                }
            }
            return true;
        }

        #endregion
    }
}
