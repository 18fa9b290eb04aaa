/*
 * Two XML-serializable models that each tie a deposit office code to a formality reference: an
 * initial inscription, and a renewal of an inscription. In each model the code string is checked
 * by regex and length validators grouped by ruleset, and the reference is created empty on first
 * read so it is never returned as null. The display name and project version come from the
 * CodeSages business lookup, and neither is written to XML. Changes raise PropertyChanged. The
 * renewal class also validates itself under Ruleset2009, and its CodeSages is a second name for
 * CodeCHDepot.
 */
using ZalsaRen.WinNotaires.Common.Teleactes;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Common.Inscriptions
{
	using ZalsaRen.Common.Validation.Validators;
	using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
	using Ralbenex.WinNotaires.Teleactes.Common.Depot;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Inscription_Initiale")]
	public class InscriptionInitialeSansDate : INotifyPropertyChanged, ICodeSagesContainer
	{

		#region Private Fields

		private string _codeSages;

		/// <summary>
		/// Cache for the name found by the lookup in LibelleSages. It stays null until a lookup
		/// succeeds.
		/// </summary>
		private string _libelleSages;

		private ReferenceFormaliteType1ou2 _referenceInscriptionInitiale;

		#endregion

		/// <summary>
		/// The pattern allows one optional leading space, then at least one allowed non-space
		/// character, then allowed characters or spaces. So "" and " " both fail, and " AB 1"
		/// passes. The Ruleset2007 set also admits ÿ and Ÿ, which the Ruleset2008 set leaves out.
		/// </summary>
		[RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[StringLengthValidator(7, 7, Ruleset = "Ruleset2007")]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "code-ch-depot", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string CodeSages
		{
			get
			{
				return _codeSages;
			}
			set
			{
				// PropertyChanged is raised only when the value really changes, so reassigning the
				// same code is silent.
				if (_codeSages != value)
				{
					_codeSages = value;
					NotifyPropertyChanged("CodeSages");
				}
			}
		}

		/// <summary>
		/// Derived from the code and kept out of XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]

		public string LibelleSages
		{
			get
			{
				// A lookup runs only while nothing is cached and the code is non-empty. A null or
				// "" code gives null. A lookup that finds nothing leaves the cache null, so the
				// next read tries again.
				if (_libelleSages == null &&
					 !string.IsNullOrEmpty(_codeSages))
				{
					var sages = ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(_codeSages);
					if (sages != null)
						_libelleSages = sages.Nom;
				}
				return _libelleSages;
			}
			// Assigned values are discarded, because the name only ever comes from the lookup.
			set
			{
				//winnot nothing
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public VersionProjet VersionCH
		{
			// Fixed value for this type, whatever the code.
			get { return VersionProjet.Indeterminee; }
		}

		/// <summary>
		/// Each ObjectValidator validates the nested reference under the ruleset of the same name.
		/// </summary>
		[NotNullValidator(Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
		[ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(ReferenceFormaliteType1ou2), ElementName = "reference-inscription-initiale", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ReferenceFormaliteType1ou2 ReferenceInscriptionInitiale
		{
			get
			{
				// Lazy creation means callers and the validators never see null here.
				return _referenceInscriptionInitiale ?? (_referenceInscriptionInitiale = new ReferenceFormaliteType1ou2());
			}
			set
			{
				// Assigning null is accepted, and the next read then creates a fresh empty
				// reference.
				if (!ReferenceEquals(_referenceInscriptionInitiale, value))
				{
					// on utilise pas l'operateur = delibérement. il nous faut une comparaison instance, sauf valeur null
					_referenceInscriptionInitiale = value;
					NotifyPropertyChanged("ReferenceInscriptionInitiale");
				}
			}
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj))
				return true;
			var other = obj as InscriptionInitialeSansDate;
			if (other == null)
				return false;

			if (!string.Equals(_codeSages, other._codeSages))
				return false;
			// The static object.Equals treats two nulls as equal and otherwise calls the
			// reference's own Equals.
			if (!Equals(_referenceInscriptionInitiale, other._referenceInscriptionInitiale))
				return false;
			// This compares the cached names, so the result depends on whether LibelleSages has
			// been read on each side.
			if (!string.Equals(_libelleSages, other._libelleSages))
				return false;
			// VersionCH is the same constant on both sides, so this check always passes for this
			// type.
			if (!VersionCH.Equals(other.VersionCH))
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			// The hash uses only the code, which every object equal under Equals shares. A null
			// code hashes like "".
			return (_codeSages ?? string.Empty).GetHashCode();
		}

		public InscriptionInitialeSansDate Clone()
		{
			return (InscriptionInitialeSansDate)ZalsaRen.Common.CloneTools.CreateClone(this);
		}

		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string propertyName)
		{
			// The check skips raising the event when there are no subscribers.
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// HasSelfValidation makes the validation framework call the SelfValidation method below for
	/// its ruleset.
	/// </summary>
	[System.SerializableAttribute()]
	[HasSelfValidation]
	[System.Xml.Serialization.XmlTypeAttribute(TypeName = "Renouvellement_Inscription")]
	public class RenouvellementInscription : INotifyPropertyChanged, ICodeSagesContainer
	{
		private string _codeCHDepot;

		private ReferenceFormaliteType1ou2 _referenceRenouvellementInscription;
		#region Property Validation
		/// <summary>
		/// Adds up to two errors under Ruleset2009: one when the reference has neither type set,
		/// and one when the code is empty. Both are reported against the member name
		/// "ReferenceFormaliteType1ou2".
		/// </summary>
		[SelfValidation(Ruleset = "Ruleset2009")]
		void Validate2009(ZalsaRen.Common.Validation.ValidationResults results)
		{
			if (ReferenceType())
			{
				results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("Le renouvellement de l'inscription doit être saisi", this, "ReferenceFormaliteType1ou2", null, null));
			}
			if (codechdepotAvenant())
			{
				results.AddResult(new ZalsaRen.Common.Validation.ValidationResult("L'indication du service de la publicité foncière sur le renouvellement doit être saisi", this, "ReferenceFormaliteType1ou2", null, null));
			}
		}

		/// <summary>
		/// Returns true, meaning the reference is missing, when neither sub-reference is set.
		/// Reading the property first creates an empty reference if there is none.
		/// </summary>
		public bool ReferenceType()
		{
			return ReferenceRenouvellementInscription.ReferenceFormaliteType1 == null && ReferenceRenouvellementInscription.ReferenceFormaliteType2 == null;
		}

		public bool codechdepotAvenant()
		{
			// This is true for both null and "".
			return string.IsNullOrEmpty(CodeCHDepot);
		}

		#endregion
		/// <summary>
		/// Same character rules as the initial inscription's code.
		/// </summary>
		[RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", Ruleset = "Ruleset2007", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", Ruleset = "Ruleset2008", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ")]
		[StringLengthValidator(7, 7, Ruleset = "Ruleset2007")]
		[System.Xml.Serialization.XmlElementAttribute(ElementName = "code-ch-depot", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
		public string CodeCHDepot
		{
			get
			{
				return _codeCHDepot;
			}
			set
			{
				if (_codeCHDepot != value)
				{
					_codeCHDepot = value;
					NotifyPropertyChanged("CodeChDepot");
				}
			}
		}

		[NotNullValidator(Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
		[ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
		[ObjectValidator("Ruleset2009", Ruleset = "Ruleset2009")]
		[System.Xml.Serialization.XmlElementAttribute(Type = typeof(ReferenceFormaliteType1ou2), ElementName = "reference-renouvellement-inscription", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public ReferenceFormaliteType1ou2 ReferenceRenouvellementInscription
		{
			get
			{
				// Lazy creation keeps this non-null for ReferenceType and for the validators.
				return _referenceRenouvellementInscription ?? (_referenceRenouvellementInscription = new ReferenceFormaliteType1ou2());
			}
			set
			{
				if (!ReferenceEquals(_referenceRenouvellementInscription, value))
				{
					// on utilise pas l'operateur = delibérement. il nous faut une comparaison instance, sauf valeur null
					_referenceRenouvellementInscription = value;
					NotifyPropertyChanged("ReferenceRenouvellementInscription");
				}
			}
		}

		public RenouvellementInscription Clone()
		{
			return (RenouvellementInscription)ZalsaRen.Common.CloneTools.CreateClone(this);
		}

		/// <summary>
		/// Writes the fields directly, so no PropertyChanged is raised. Clone is called on the
		/// source's field rather than its property, so the source's reference must already exist.
		/// </summary>
		public void CopyFrom(RenouvellementInscription source)
		{
			_codeCHDepot = source._codeCHDepot;
			if (_referenceRenouvellementInscription == null) _referenceRenouvellementInscription = new ReferenceFormaliteType1ou2();
			_referenceRenouvellementInscription = source._referenceRenouvellementInscription.Clone();

		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj))
				return true;
			var other = obj as RenouvellementInscription;
			if (other == null)
				return false;

			if (!string.Equals(_codeCHDepot, other._codeCHDepot))
				return false;
			if (!Equals(_referenceRenouvellementInscription, other._referenceRenouvellementInscription))
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			// The hash uses only the code, which every object equal under Equals shares.
			return (_codeCHDepot ?? string.Empty).GetHashCode();
		}
		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Alias for CodeCHDepot. It is kept out of XML so the code is written only once, as
		/// code-ch-depot.
		/// </summary>
		[XmlIgnore]
		[StringLengthValidator(7, 7, Ruleset = "Ruleset2007")]
		[RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýÿçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝŸÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2007")]
		[RegexValidator("^ ?[A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]+[ A-Za-z0-9'@&\\.!\"#$\\(\\)\\*,-/:;><=\\?\\[\\\\\\]^_\\{\\}\\|£§¨°²µâäàáãåèéêëìíîïôöòóõùúûüýçñÀÁÂÃÄÅÈÉÊËÌÍÎÏÒÓÔÕÖÙÚÛÜÝÇÑ]*$", MessageTemplate = "Contient des caractères non supportés. Caractères autorisés: 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’, blanc, apostrophe, arobase, &, point, !#$'()*,-.:;<=>?^_£§¨°²µ", Ruleset = "Ruleset2008")]
		public string CodeSages
		{
			get
			{
				return CodeCHDepot;
			}
			set
			{
				// Example: with CodeCHDepot "" and value null, "" != null holds, so CodeCHDepot
				// gets "". Its setter sees no change and stays silent, yet CodeSages and
				// LibelleSages are still notified.
				if (CodeCHDepot != value)
				{
					CodeCHDepot = value ?? string.Empty;
					NotifyPropertyChanged("CodeSages");
					// The name is derived from the code, so bindings to it must refresh as well.
					NotifyPropertyChanged("LibelleSages");
				}
			}
		}

		[XmlIgnore]
		public string LibelleSages
		{
			get
			{
				// Nothing is cached: each read looks the code up again, and an unknown code gives
				// "".
				var sages = ZalsaRen.WinNotaires.Business.CodeSages.GetSagesMemeInactif(CodeCHDepot);
				return sages != null ? sages.Nom : "";
			}
			set
			{
				//winnot nothing
			}
		}

		[XmlIgnore]
		public VersionProjet VersionCH
		{
			// Unlike the initial inscription, the version depends on the current code.
			get { return ZalsaRen.WinNotaires.Business.CodeSages.GetVersionTa(CodeCHDepot); }
		}
	}
}
