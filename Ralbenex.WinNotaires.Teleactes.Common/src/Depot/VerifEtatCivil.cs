using System;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using ZalsaRen.Common.Adresse;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
	/// <summary>
	/// Classe de l'objet VerifEtatCivil.
	/// </summary>
	[Serializable()]
	[HasSelfValidation()]
	public class VerifEtatCivil : DirtyNotifyPropertyChangeBase
	{
		#region variables membres

		/// <summary>
		/// Variable interne de la propriete PdfBase64.
		/// </summary>
		private string _pdfBase64;

		/// <summary>
		/// Variable interne de la propriete PdfNom.
		/// </summary>
		private string _pdfNom;

		/// <summary>
		/// Variable interne de la propriete PdfPrenoms.
		/// </summary>
		private string _pdfPrenoms;

		/// <summary>
		/// Variable interne de la propriete PdfDateNaissance.
		/// </summary>
		private string _pdfDateNaissance;

		/// <summary>
        /// Variable interne de la propriete Nom.
		/// </summary>
		private string _nom;

		/// <summary>
        /// Variable interne de la propriété Prenoms
		/// </summary>
		private PrenomEtatCivilTypeCollection _prenomCollection;

		/// <summary>
		/// Variable interne de la propriete DateNaissance.
		/// </summary>
		private DateTime _dateNaissance;

		/// <summary>
		/// Variable interne de la propriete Identifiant.
		/// </summary>
		private string _identifiant;

		#endregion

		#region proprietes

		/// <summary>
		/// Joindre le pdf d'état civil.
		/// </summary>
		[NotNullValidator(Ruleset = "Ruleset2009")]
		[StringLengthIgnoreEmptyStringValidator(Int32.MaxValue, Ruleset = "RulesetSimulation2009")]
		[LibelleAttribute("Pièce jointe")]
		public string PdfBase64
		{
			get { return _pdfBase64; }
			set
			{
				_pdfBase64 = value;
				NotifyPropertyChanged("PdfBase64");
				// PdfTaille and LibellePdfTaille are computed from PdfBase64, so bound views must
				// be told they changed too.
				NotifyPropertyChanged("PdfTaille");
				NotifyPropertyChanged("LibellePdfTaille");
			}
		}

		/// <summary>
		/// Indique la taille du Pdf d'origine (décodé depuis le Base64).
		/// </summary>
		[XmlIgnore]
		public Int64 PdfTaille
		{
			// Decodes the whole Base64 string on every read to get the byte count; a string that
			// is not valid Base64 throws FormatException here. Null gives 0.
			get { return (PdfBase64 != null) ? Convert.FromBase64CharArray(PdfBase64.ToCharArray(), 0, PdfBase64.Length).Length : 0; }
		}

		/// <summary>
		/// Libellé de la taille du Pdf
		/// </summary>
		[XmlIgnore]
		public string LibellePdfTaille { get => "Taille du fichier : " + strings.GetTailleLibelleConvivial(PdfTaille); }

		/// <summary>
		/// Propriete PdfNom.
		/// </summary>
		public string PdfNom
		{
			get { return _pdfNom; }
			set
			{
				_pdfNom = value;
				NotifyPropertyChanged("PdfNom");
			}
		}

		/// <summary>
		/// Propriete PdfPrenoms.
		/// </summary>
		public string PdfPrenoms
		{
			get { return _pdfPrenoms; }
			set
			{
				_pdfPrenoms = value;
				NotifyPropertyChanged("PdfPrenoms");
			}
		}

		/// <summary>
		/// Propriete PdfDateNaissance.
		/// </summary>
		public string PdfDateNaissance
		{
			get { return _pdfDateNaissance; }
			set
			{
				_pdfDateNaissance = value;
				NotifyPropertyChanged("PdfDateNaissance");
			}
		}

		/// <summary>
		/// Propriete Nom.
		/// </summary>
		[StringLengthValidator(1, 200, Ruleset = "Ruleset2009")]
		[LibelleAttribute("Nom")]
		public string Nom
		{
			get { return _nom; }
			set
			{
				_nom = value;
				NotifyPropertyChanged("Nom");
			}
		}

		/// <summary>
		/// Liste des prenoms
		/// </summary>
		[ObjectCollectionValidator(typeof(PrenomEtatCivilType), "Ruleset2009", Ruleset = "Ruleset2009")]
		[LibelleAttribute("Prénoms")]
		public PrenomEtatCivilTypeCollection PrenomCollection
		{
			// Never returns null: an instance whose field was set to null (for example by
			// deserialization) gets an empty collection on first read.
			get
			{
				//Protection au cas où la propriété aurait été modifié en dehors du constructeur (cas Ws)
				if (_prenomCollection == null)
					_prenomCollection = new PrenomEtatCivilTypeCollection();
				return _prenomCollection;
			}

			set
			{
				// Assigning the same instance raises no notification; Prenoms is derived from this
				// collection, so it is notified as well.
				if (!ReferenceEquals(_prenomCollection, value))
				{
					_prenomCollection = value;
					NotifyPropertyChanged("PrenomCollection");
					NotifyPropertyChanged("Prenoms");
				}
			}
		}

		/// <summary>
		/// Liste CSV de tous les prénoms
		/// </summary>
		[XmlIgnore] //Le XmlSerializer ne sait pas gérer les propriétés sans set qui retournent une chaîne
		[NotNullValidator(Ruleset = "Ruleset2009")]
		[LibelleAttribute("Prénoms")]
		public string Prenoms
		{
			get
			{
				// Joins the non-empty first names with ", ", e.g. "Jean", "", "Paul" gives "Jean,
				// Paul"; no names or a null collection gives "", never null.
				string result = "";

				if (_prenomCollection != null)
				{
					foreach (PrenomEtatCivilType prenom in _prenomCollection)
					{
						// A null Prenom in an entry throws NullReferenceException here.
						if (prenom.Prenom.Length > 0)
						{
							if (result.Length == 0)
							{
								result = prenom.Prenom;
							}
							else
							{
								result = result + ", " + prenom.Prenom;
							}
						}
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Propriete DateNaissance.
		/// </summary>
		[LibelleAttribute("Date de naissance")]
		public DateTime DateNaissance
		{
			get { return _dateNaissance; }
			set
			{
				_dateNaissance = value;
				NotifyPropertyChanged("DateNaissance");
			}
		}

		/// <summary>
		/// Propriete Identifiant.
		/// </summary>
		[StringLengthValidator(1, 10, Ruleset = "Ruleset2009")]
		public string Identifiant
		{
			get { return _identifiant; }
			set
			{
				_identifiant = value;
				NotifyPropertyChanged("Identifiant");
			}
		}

		#endregion

		#region constructeurs

		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public VerifEtatCivil()
		{
		}

		/// <summary>
		/// Constructeur de recopie.
		/// </summary>
		public VerifEtatCivil(VerifEtatCivil source)
		{
			CopyFrom(source);
		}
		#endregion

		#region methodes

		/// <summary>
		/// Clonage d'une instance donnee.
		/// </summary>
		public VerifEtatCivil Clone()
		{
			return new VerifEtatCivil(this);
		}

		/// <summary>
		/// Recopie d'une instance donnee.
		/// </summary>
		public void CopyFrom(VerifEtatCivil source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source", "Appel incorrect de la méthode CopyFrom(source).");
			}

			_pdfBase64 = source.PdfBase64;
			_nom = source.Nom;
			// The first names are cloned so the copy does not share its collection with the
			// source; reading PrenomCollection on the source creates it if missing.
			_prenomCollection = source.PrenomCollection.Clone() as PrenomEtatCivilTypeCollection;
			_dateNaissance = source.DateNaissance;
			_identifiant = source.Identifiant;

			// The PDF fields go through their setters and raise change notifications, while the
			// fields above are assigned directly and raise none.
			PdfNom = source.PdfNom;
			PdfPrenoms = source.PdfPrenoms;
			PdfDateNaissance = source.PdfDateNaissance;
		}

		#endregion

		#region Validations
		/// <summary>
        ///  Validation ou non de la classe VerifEtatCivil.
		/// </summary>
		/// <param name="results">collection de resultat de validation.</param>
		[SelfValidation(Ruleset = "Ruleset2009")]
		public void Validate2009(ValidationResults results)
		{
			// Fails when the collection is empty; names that are all empty strings still pass this
			// rule.
			if (!RgAuMoinsUnPrenom())
				results.AddResult(new ValidationResult("Doit être non nul", this, "Prenoms", null, null));
		}

		/// <summary>
		/// validation pour les Warnings
		/// </summary>
		/// <param name="results"></param>
		[SelfValidation(Ruleset = "RulesetWarning2009")]
		public void Warnings2009(ValidationResults results)
		{
			CheckPDFData(results);
		}
		#endregion

		#region Usages internes
		/// <summary>
		/// Règle de gestion : vérifie qu'au moins un prénom est donné
		/// </summary>
		/// <returns></returns>
		private bool RgAuMoinsUnPrenom()
		{
			if (PrenomCollection == null || PrenomCollection.Count == 0)
				return false;
			return true;
		}
		/// <summary>
		/// Valide la correspondance des données avec le contenu du PDF.
		/// </summary>
		/// <param name="results"></param>
		/// <returns></returns>
		private bool CheckPDFData(ValidationResults results)
		{
			bool ToReturn = true;
			const string MSG = "Différent dans le PDF : ";

			// Case-insensitive comparison of the joined names with the PDF text; the check is
			// skipped when either side is empty, so a missing value never yields a warning.
			if (!string.IsNullOrEmpty(Prenoms) && !string.IsNullOrEmpty(PdfPrenoms) && Prenoms?.ToUpper() != PdfPrenoms.ToUpper())
			{
				ToReturn = false;
				// These are warnings only: ValidationCategory.Warning entries in the warning
				// ruleset, not errors of Ruleset2009.
				results.AddResult(new ValidationResult(string.Format("{0}{1}", MSG, PdfPrenoms.ToUpper()), this, "Prenoms", null, ValidationCategory.Warning, null));
			}

			if (!string.IsNullOrEmpty(Nom) && !string.IsNullOrEmpty(PdfNom) && Nom?.ToUpper() != PdfNom?.ToUpper())
			{
				ToReturn = false;
				results.AddResult(new ValidationResult(string.Format("{0}{1}", MSG, PdfNom?.ToUpper()), this, "Nom", null, ValidationCategory.Warning, null));
			}

			// The date is compared as text: DateNaissance formatted with the current culture's
			// short date pattern must equal PdfDateNaissance exactly, so "01/02/1980" and
			// "1/2/1980" differ. An unset DateNaissance is DateTime.MinValue and is still
			// compared.
			if (!string.IsNullOrEmpty(PdfDateNaissance))
			{
				if (DateNaissance.ToShortDateString() != PdfDateNaissance)
				{
					ToReturn = false;
					results.AddResult(new ValidationResult(string.Format("{0}{1}", MSG, PdfDateNaissance), this, "DateNaissance", null, ValidationCategory.Warning, null));
				}
			}
			// False as soon as at least one field differs; all mismatches are added to results,
			// not just the first.
			return ToReturn;
		}
		#endregion
	}
}
