/*
 * Holds one postal address that XmlSerializer writes as attributes of an Adresse_Type element.
 * Each text property also carries validator attributes grouped into the rule sets Ruleset2007,
 * Ruleset2008 and RulesetV4, so one object can be checked against whichever set a caller picks.
 * Every string field starts as string.Empty and Voie_type starts as TypeVoie._, which match the
 * DefaultValue of each property, so a new instance serializes with no attributes at all. Equals,
 * GetHashCode and IsEmpty all read the same ten values through the properties.
 * AffaireType.BuildOverrides2007 uses IsEmpty to decide whether the address element is written.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.ComponentModel;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.Common.Validation.Validators;

namespace Ralbenex.WinNotaires.Teleactes.Common.Virement
{
	[Serializable]
	[XmlType(TypeName="Adresse_Type")]
	public class AdresseType
	{

		private string ligne2 = string.Empty;

		private string ligne3 = string.Empty;

		private string voie_numero = string.Empty;

		private string voie_extension = string.Empty;

		private ZalsaRen.WinNotaires.Common.TypeVoie voie_type = TypeVoie._;

		private string voie = string.Empty;

		private string lieu_dit = string.Empty;

		private string code_postal = string.Empty;

		private string localite = string.Empty;

		/// <summary>
		/// Because the field is marked optional, deserializing a formatter stream that lacks this
		/// field does not throw.
		/// </summary>
		[System.Runtime.Serialization.OptionalField(VersionAdded = 2008)]
		private string _codeIsoPays = string.Empty;

		private string libelle_pays = string.Empty;

		/// <summary>
		/// The pattern allows at most one leading space, then needs at least one non-space
		/// character from the class, then any mix of spaces and class characters. The ',-/' inside
		/// the class is a range that covers comma, hyphen, dot and slash. Thus "Bat B" and " Bat B"
		/// pass while "  Bat B" fails. Under Ruleset2007 the value must also be 1 to 32 characters
		/// long.
		/// </summary>
		[StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset = "Ruleset2007")]
		[RegExIgnoreEmptyStringValidator(
			@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$",
            MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
		[XmlAttribute(AttributeName = "ligne2", Form = XmlSchemaForm.Unqualified)]
		[DefaultValue("")]
		public string Ligne2
		{
			get
			{
				return this.ligne2;
			}
			set
			{
				this.ligne2 = value;
			}
		}

		[StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset = "Ruleset2007")]
		[RegExIgnoreEmptyStringValidator(
			@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$",
            MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
		[XmlAttribute(AttributeName = "ligne3", Form = XmlSchemaForm.Unqualified)]
		[DefaultValue("")]
		public string Ligne3
		{
			get
			{
				return this.ligne3;
			}
			set
			{
				this.ligne3 = value;
			}
		}

		/// <summary>
		/// Only digits are accepted, one to four of them: "12" and "1234" pass, while "12345" and
		/// "12b" fail.
		/// </summary>
		[RegExIgnoreEmptyStringValidator(
				@"^[0-9]{1,4}$",
				MessageTemplate = "Un à quatre caractères numériques",
				Ruleset = "Ruleset2007")]
		[XmlAttribute(AttributeName = "voie_numero", Form = XmlSchemaForm.Unqualified)]
		[DefaultValue("")]
		public string Voie_numero
		{
			get
			{
				return this.voie_numero;
			}
			set
			{
				this.voie_numero = value;
			}
		}

		/// <summary>
		/// The length bounds 1 and 1 mean that under Ruleset2007 the extension is a single
		/// character from the same class as the other text fields.
		/// </summary>
		[StringLengthIgnoreEmptyStringValidator(1, 1, Ruleset = "Ruleset2007")]
		[RegExIgnoreEmptyStringValidator(
			@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$",
            MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
		[XmlAttribute(AttributeName = "voie_extension", Form = XmlSchemaForm.Unqualified)]
		[DefaultValue("")]
		public string Voie_extension
		{
			get
			{
				return this.voie_extension;
			}
			set
			{
				this.voie_extension = value;
			}
		}

		/// <summary>
		/// No validator applies here. Because DefaultValue TypeVoie._ equals the field's starting
		/// value, XmlSerializer leaves voie_type out until another TypeVoie member is set.
		/// </summary>
		[XmlAttribute(AttributeName = "voie_type", Form = XmlSchemaForm.Unqualified)]
		[DefaultValue(TypeVoie._)]
		public ZalsaRen.WinNotaires.Common.TypeVoie Voie_type
		{
			get
			{
				return this.voie_type;
			}
			set
			{
				this.voie_type = value;
			}
		}

		/// <summary>
		/// The street name gets the widest Ruleset2007 length of this type, 1 to 60 characters.
		/// </summary>
		[StringLengthIgnoreEmptyStringValidator(1, 60, Ruleset = "Ruleset2007")]
		[RegExIgnoreEmptyStringValidator(
			@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$",
            MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
		[XmlAttribute(AttributeName = "voie", Form = XmlSchemaForm.Unqualified)]
		[DefaultValue("")]
		public string Voie
		{
			get
			{
				return this.voie;
			}
			set
			{
				this.voie = value;
			}
		}

		[StringLengthIgnoreEmptyStringValidator(1, 32, Ruleset = "Ruleset2007")]
		[RegExIgnoreEmptyStringValidator(
			@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$",
            MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
		[XmlAttribute(AttributeName = "lieu_dit", Form = XmlSchemaForm.Unqualified)]
		[DefaultValue("")]
		public string Lieu_dit
		{
			get
			{
				return this.lieu_dit;
			}
			set
			{
				this.lieu_dit = value;
			}
		}

		/// <summary>
		/// Under Ruleset2007 the postal code may hold 1 to 5 characters, and the general text
		/// pattern is applied rather than a digits-only one.
		/// </summary>
		[StringLengthIgnoreEmptyStringValidator(1, 5, Ruleset = "Ruleset2007")]
		[RegExIgnoreEmptyStringValidator(
			@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$",
            MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
		[XmlAttribute(AttributeName = "code_postal", Form = XmlSchemaForm.Unqualified)]
		[DefaultValue("")]
		public string Code_postal
		{
			get
			{
				// A null stored through the setter reads back as an empty string, so Equals,
				// GetHashCode and IsEmpty see a null postal code and an empty one as the same
				// value.
				if (string.IsNullOrEmpty(this.code_postal))
					return "";
				else
					return this.code_postal;
			}
			set
			{
				this.code_postal = value;
			}
		}

		/// <summary>
		/// Localite has a pattern check but no length bound in any rule set.
		/// </summary>
		[RegExIgnoreEmptyStringValidator(
			@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$",
            MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
		[XmlAttribute(AttributeName = "localite", Form = XmlSchemaForm.Unqualified)]
		[DefaultValue("")]
		public string Localite
		{
			get
			{
				return this.localite;
			}
			set
			{
				this.localite = value;
			}
		}

		/// <summary>
		/// The country code is validated only under RulesetV4 and Ruleset2008, both with a length
		/// of 1 to 4. A Ruleset2007 validation therefore never checks it.
		/// </summary>
		[StringLengthIgnoreEmptyStringValidator(1, 4, Ruleset = "RulesetV4")]
		[RegExIgnoreEmptyStringValidator(
			@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$",
            MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "RulesetV4")]
		[StringLengthIgnoreEmptyStringValidator(1, 4, Ruleset="Ruleset2008")]
		[RegExIgnoreEmptyStringValidator(
			@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$",
            MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset="Ruleset2008")]
		[XmlAttribute(AttributeName = "code_iso_pays", Form = XmlSchemaForm.Unqualified)]
		[DefaultValue("")]
		public string CodeIsoPays
		{
			get
			{
				return this._codeIsoPays;
			}
			set
			{
				this._codeIsoPays = value;
			}
		}

		/// <summary>
		/// The length limit depends on the rule set: 30 characters under Ruleset2007, 100 under
		/// Ruleset2008 and RulesetV4. For example, a 50-character label passes the last two and
		/// fails the first.
		/// </summary>
		[StringLengthIgnoreEmptyStringValidator(1, 30, Ruleset = "Ruleset2007")]
		[RegExIgnoreEmptyStringValidator(
			@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$",
            MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
		[StringLengthIgnoreEmptyStringValidator(1, 100, Ruleset = "Ruleset2008")]
		[RegExIgnoreEmptyStringValidator(
			@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$",
            MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2008")]
		[StringLengthIgnoreEmptyStringValidator(1, 100, Ruleset = "RulesetV4")]
		[RegExIgnoreEmptyStringValidator(
			@"^ ?[A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]+[ A-Za-z0-9'@&\.!\""#$\(\)\*,-/:;><=\?\[\\\]^_\{\}|£§¨°²µéèçàù]*$",
            MessageTemplate = "Chaine de caractères Téléactes, caractères autorisés: caractères 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, les caractères blanc, apostrophe, arobase, &, le point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "RulesetV4")]
		[XmlAttribute(AttributeName = "libelle_pays", Form = XmlSchemaForm.Unqualified)]
		[DefaultValue("")]
		public string Libelle_pays
		{
			get
			{
				return this.libelle_pays;
			}
			set
			{
				this.libelle_pays = value;
			}
		}


		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create instances while
		/// reading XML.
		/// </summary>
		public AdresseType()
		{
		}

		/// <summary>
		/// AffaireType.BuildOverrides2007 calls this when its address is not empty, passing in the
		/// overrides object it is filling.
		/// </summary>
		public void BuildOverrides2007(XmlAttributeOverrides overrides)
		{
			XmlAttributes attrs = new XmlAttributes();
			attrs.XmlIgnore = true;

		}
		/// <summary>
		/// Comparison on the values
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			// Null or an object of another type is never equal.
			AdresseType adr = obj as AdresseType;
			if (adr == null)
				return false;
			// Strings are compared ordinally with ==, so a difference in case or in trailing
			// spaces makes two addresses unequal. A null field differs from an empty one, except
			// for Code_postal.
			if (Code_postal == adr.Code_postal &&
				Libelle_pays == adr.Libelle_pays &&
				Lieu_dit == adr.Lieu_dit &&
				Ligne2 == adr.Ligne2 &&
				Ligne3 == adr.Ligne3 &&
				Localite == adr.Localite &&
				Voie == adr.Voie &&
				Voie_extension == adr.Voie_extension &&
				Voie_numero == adr.Voie_numero &&
				Voie_type == adr.Voie_type)
				return true;
			else
				return false;
		}
		/// <summary>
		/// The hash comes from the same fields that Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			// The hash starts from Voie_type's hash. For each string, the running value is
			// multiplied by 31 and that string's hash is added, with null adding 0. With a type
			// hash of 2 and string hashes a then b, the steps give 2*31+a and then (62+a)*31+b.
			// Overflow wraps in the default unchecked context, and the order of the array changes
			// the result.
			int hash = Voie_type.GetHashCode();
			foreach (string s in new string[] { Code_postal, Libelle_pays, Lieu_dit, Ligne2, Ligne3, Localite, Voie, Voie_extension, Voie_numero })
				hash = hash * 31 + (s == null ? 0 : s.GetHashCode());
			return hash;
		}

		public bool IsEmpty()
		{
			// Each field is compared with string.Empty rather than IsNullOrEmpty. A field set to
			// null therefore counts as filled in, except Code_postal, whose getter turns null into
			// an empty string.
			if (Code_postal == string.Empty &&
				Libelle_pays == string.Empty &&
				Lieu_dit == string.Empty &&
				Ligne2 == string.Empty &&
				Ligne3 == string.Empty &&
				Localite == string.Empty &&
				Voie == string.Empty &&
				Voie_extension == string.Empty &&
				Voie_numero == string.Empty &&
				Voie_type == TypeVoie._)
				return true;
			else
				return false;
		}
	}
}
