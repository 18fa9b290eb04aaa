/*
 * Holds one PVI situation entry, with a person identifier, a property identifier, three
 * declaration flags, a declaration number and three legal-mention texts, which XmlSerializer reads
 * and writes as attributes of "Situation_Pvi_Type". Validation attributes tie each rule to the
 * "Ruleset2007" or "Ruleset2008" ruleset, so the same object is checked differently depending on
 * which ruleset the caller asks for. Every setter stores a new value only when it differs from the
 * current one and then raises PropertyChanged, so bound views refresh only on real changes.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common;
using System.Runtime.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
	/// <summary>
	/// Situation Pvi type.
	/// </summary>
	[XmlType(TypeName = "Situation_Pvi_Type")]
	public class SituationPvi : ComparableType<SituationPvi>, INotifyPropertyChanged
	{
		#region Constantes de validation

		/// <summary>
		/// Accepts an optional single leading space, then at least one character from the class,
		/// then any mix of that class plus spaces; an empty string therefore never matches. Inside
		/// the class, ",-/" is a range from comma to slash, so '.' and '-' are also allowed there.
		/// </summary>
		private const string RegExCaracteresSupportes2007 = "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$";
		/// <summary>
		/// Same pattern as the 2007 one except that 'ÿ' and 'Ÿ' are absent, so text containing them
		/// passes Ruleset2007 but fails Ruleset2008.
		/// </summary>
		private const string RegExCaracteresSupportes = "^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$";
		/// <summary>
		/// Shared message template for both regex validators, so a failure reads the same under
		/// either ruleset.
		/// </summary>
		private const string RegExCaracteresSupportesMessage = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ";

		#endregion

		#region Champs

		private bool _indicateurDeclarationPVI;
		/// <summary>
		/// OptionalField lets formatter-based deserialization accept a stream that lacks this field
		/// instead of throwing; the field then keeps its default of false.
		/// </summary>
		[OptionalField(VersionAdded = 2008)]
		private bool _indicateurDeclarationTFCTC;
		private bool _indicateurDeclarationTCTNRC;

		#endregion

		#region Version 2007

		/// <summary>
		/// Lorsque qu'il s'agit de la première entrée dans le fichier XML PVI
		/// ou Identifiant immeuble Dossier ou personnalité de la PVI
		/// Alphanumérique de 1 à 10
		/// </summary>
		[StringLengthValidator(1, 10, Ruleset = "Ruleset2007")]
		[RegexValidator(RegExCaracteresSupportes2007, Ruleset = "Ruleset2007", MessageTemplate = RegExCaracteresSupportesMessage)]
		[RegexValidator(RegExCaracteresSupportes, Ruleset = "Ruleset2008", MessageTemplate = RegExCaracteresSupportesMessage)]
		[XmlAttribute(AttributeName = "identifiant-personne", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[Libelle("Identifiant personne")]
		public string IdentifiantPersonne
		{
			get
			{
				return _identifiantPersonne;
			}
			set
			{
				// String != compares by value, so assigning an equal string stores nothing and
				// raises no event.
				if (_identifiantPersonne != value)
				{
					_identifiantPersonne = value;
					NotifyPropertyChanged("IdentifiantPersonne");
				}
			}
		}

		/// <summary>
		/// Lorsque qu'il s'agit de la première entrée dans le fichier XML PVI
		/// ou Identifiant immeuble Dossier ou personnalité de la PVI
		/// Alphanumérique de 1 à 10
		/// </summary>
		[StringLengthValidator(1, 10, Ruleset = "Ruleset2007")]
		[RegexValidator(RegExCaracteresSupportes2007, Ruleset = "Ruleset2007", MessageTemplate = RegExCaracteresSupportesMessage)]
		[RegexValidator(RegExCaracteresSupportes, Ruleset = "Ruleset2008", MessageTemplate = RegExCaracteresSupportesMessage)]
		[XmlAttribute(AttributeName = "identifiant-immeuble", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		[Libelle("Identifiant immeuble")]
		public string IdentifiantImmeuble
		{
			get
			{
				return _identifiantImmeuble;
			}
			set
			{
				if (_identifiantImmeuble != value)
				{
					_identifiantImmeuble = value;
					NotifyPropertyChanged("IdentifiantImmeuble");
				}
			}
		}

		/// <summary>
		/// Serialized by XmlSerializer as the xs:boolean text "true" or "false".
		/// </summary>
		[XmlAttribute(AttributeName = "indicateur-declaration", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		[Libelle("Indicateur déclaration PVI")]
		public bool IndicateurDeclarationPVI
		{
			get
			{
				return _indicateurDeclarationPVI;
			}
			set
			{
				if (_indicateurDeclarationPVI != value)
				{
					_indicateurDeclarationPVI = value;
					NotifyPropertyChanged("IndicateurDeclaration");
				}
			}
		}

		[XmlAttribute(AttributeName = "indicateur-declaration-tfctc", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		[Libelle("Indicateur déclaration TFCTC")]
		public bool IndicateurDeclarationTFCTC
		{
			get
			{
				return _indicateurDeclarationTFCTC;
			}
			set
			{
				if (_indicateurDeclarationTFCTC != value)
				{
					_indicateurDeclarationTFCTC = value;
					NotifyPropertyChanged("IndicateurDeclarationTFCTC");
				}
			}
		}

		[XmlAttribute(AttributeName = "indicateur-declaration-tctnrc", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
		[Libelle("Indicateur déclaration TCTNRC")]
		public bool IndicateurDeclarationTCTNRC
		{
			get
			{
				return _indicateurDeclarationTCTNRC;
			}
			set
			{
				if (_indicateurDeclarationTCTNRC != value)
				{
					_indicateurDeclarationTCTNRC = value;
					NotifyPropertyChanged("IndicateurDeclarationTCTNRC");
				}
			}
		}

		/// <summary>
		/// Numérotation de la déclaration
		/// Numérique de 1 à 3
		/// </summary>
		[StringLengthIgnoreEmptyStringValidator(1, 3, Ruleset = "Ruleset2007")]
		[RegExIgnoreEmptyStringValidator("^[0-9]{1,3}$", Ruleset = "Ruleset2007", MessageTemplate = "Un à trois chiffres")]
		[XmlAttribute(AttributeName = "identifiant-declaration-pvi", Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
		[System.ComponentModel.DefaultValue("")]
		[Libelle("Identifiant déclaration")]
		public string IdentifiantDeclaration
		{
			// With DefaultValue(""), XmlSerializer omits this attribute when the value equals "",
			// so an unset declaration number does not appear in the XML.
			get
			{
				// Normalizes a null backing field to "", so callers and the DefaultValue
				// comparison always see a string. For example, if the field is null after
				// deserialization, the getter returns "" and the attribute is omitted.
				if (string.IsNullOrEmpty(_identifiantDeclaration))
					return "";
				else
					return _identifiantDeclaration;
			}
			set
			{
				if (_identifiantDeclaration != value)
				{
					_identifiantDeclaration = value;
					NotifyPropertyChanged("IdentifiantDeclaration");
				}
			}

		}

		#endregion

		#region Version 2008

		/// <summary>
		/// Texte de la mention légale. Phrase fixe. (usuellement un avertissement au signataire)
		/// </summary>
		[Libelle("Mention légale PVI")]
		[XmlAttribute(AttributeName = "mention-legale-pvi", DataType = "string")]
		public string MentionLegalePVI
		{
			// Unlike the 2007 attributes, the mention attributes set no Form, so they are written
			// unqualified without a namespace prefix.
			get
			{
				return _mentionLegalePvi;
			}
			set
			{
				if (_mentionLegalePvi != value)
				{
					_mentionLegalePvi = value;
					NotifyPropertyChanged("MentionLegalePVI");
				}
			}
		}
		/// <summary>
		/// Texte de la mention légale. Phrase fixe. (usuellement un avertissement au signataire)
		/// </summary>
		[Libelle("Mention légale TFCTC")]
		[XmlAttribute(AttributeName = "mention-legale-tfctc", DataType = "string")]
		public string MentionLegaleTFCTC
		{
			get
			{
				return _mentionLegaleTFCTC;
			}
			set
			{
				if (_mentionLegaleTFCTC != value)
				{
					_mentionLegaleTFCTC = value;
					NotifyPropertyChanged("MentionLegaleTFCTC");
				}
			}
		}
		/// <summary>
		/// Texte de la mention légale. Phrase fixe. (usuellement un avertissement au signataire)
		/// </summary>
		[Libelle("Mention légale TCTNRC")]
		[XmlAttribute(AttributeName = "mention-legale-tctnrc", DataType = "string")]
		public string MentionLegaleTCTNRC
		{
			get
			{
				return _mentionLegaleTCTNRC;
			}
			set
			{
				if (_mentionLegaleTCTNRC != value)
				{
					_mentionLegaleTCTNRC = value;
					NotifyPropertyChanged("MentionLegaleTCTNRC");
				}
			}
		}

		#endregion

		#region Events handling
		/// <summary>
		/// Event PropertyChanged de l'interface INotifyPropertyChanged
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Méthode permettant de déclencher l'event PropertyChanged
		/// </summary>
		/// <param name="propertyName">Nom de la propriété qui vient d'être modifiée</param>
		private void NotifyPropertyChanged(String propertyName)
		{
			// Checking for null avoids a NullReferenceException when no handler has subscribed; in
			// that case the change is simply not announced.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		/// <summary>
		/// Initializing to string.Empty means a freshly constructed object exposes empty strings
		/// rather than null, so the getters that return the field directly do not hand null to
		/// callers.
		/// </summary>
		private string _identifiantPersonne = string.Empty;
		private string _identifiantImmeuble = string.Empty;
		private string _identifiantDeclaration = string.Empty;
		/// <summary>
		/// Field initializers do not run during formatter deserialization, so when an older stream
		/// lacks this optional field it stays null rather than string.Empty, and the getter returns
		/// that null.
		/// </summary>
		[OptionalField(VersionAdded = 2008)]
		private string _mentionLegalePvi = string.Empty;
		[OptionalField(VersionAdded = 2008)]
		private string _mentionLegaleTFCTC = string.Empty;
		private string _mentionLegaleTCTNRC = string.Empty;
	}
}
