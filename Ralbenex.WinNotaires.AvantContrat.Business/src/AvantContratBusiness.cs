/*
 * Models one avant-contrat as an XML-serializable, change-notifying object whose sub-objects
 * (identifier, nature, buyers, address, designation, finance, cadastres, lots) are created on
 * first read, so callers never get null from those getters. Each setter compares the new value
 * with the stored one and notifies only on a difference. Cadastre entries sit in an observable
 * collection behind a grouped view, and their summed surfaces become the house's land surface. Two
 * rulesets, "AvantContrat2010" for errors and "AvantContrat2010Warning" for warnings, combine
 * attribute validators with the self-validation methods at the end. Dirty tracking and cleaning
 * cascade into five sub-objects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.PervalBien.Common;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.AvantContrat;

namespace Ralbenex.WinNotaires.AvantContrat.Business
{
	/// <summary>
	/// Root of the serialized "avantContrat" document; HasSelfValidation lets the framework call
	/// the SelfValidation methods below for their ruleset.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName = "avantContrat", IsNullable = false)]
	[HasSelfValidation]
	public class AvantContratBusiness : DirtyNotifyPropertyChangeBase
	{
		#region Properties

		protected DateTime _dateSignature;
		protected Identifiant _identifiant;
		protected EnumOrigineAvantContrat _origine;
		protected Nature _nature;
		protected BindingList<Acquereur> _acquereurs;
		protected Adresse _adresse;
		/// <summary>
		/// Backing store for the cadastre entries; the Cadastres view is built over this same
		/// instance.
		/// </summary>
		private ObservableCollection<CadastrePerval> _cadastresCollection;
		/// <summary>
		/// View over _cadastresCollection, created on first read of Cadastres.
		/// </summary>
		private ListCollectionView _cadastres;
		protected List<string> _lots;
		protected string _lotBinding;
		protected Designation _designation;
		protected Finance _finance;
		protected string _commentaire;

		#endregion

		#region Identifiant

		/// <summary>
		/// Created empty on first read, so nested validation under both rulesets always has an
		/// object to check.
		/// </summary>
		[XmlElement(ElementName = "identifiant", IsNullable = false)]
		[Description("Identifiant de l'avant-contrat")]
		[ObjectValidator("AvantContrat2010", Ruleset = "AvantContrat2010")]
		[ObjectValidator("AvantContrat2010Warning", Ruleset = "AvantContrat2010Warning")]
		public Identifiant Identifiant
		{
			get
			{
				if (_identifiant == null)
					_identifiant = new Identifiant();
				return _identifiant;
			}
			set
			{
				if (_identifiant != value)
				{
					_identifiant = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.Identifiant));
				}
			}
		}

		#endregion

		#region Date de l'avant contrat

		/// <summary>
		/// Serialized as a date without time. default(DateTime) means "not entered" for both date
		/// validators.
		/// </summary>
		[XmlElement(ElementName = "date", IsNullable = false, DataType = "date")]
		[Libelle("Date de signature")]
		[Description("Date de la signature de l’avant contrat")]
		public DateTime DateSignature
		{
			get { return _dateSignature; }
			set
			{
				if (_dateSignature != value)
				{
					_dateSignature = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.DateSignature));
				}
			}
		}

		#endregion

		#region origine

		[XmlElement(ElementName = "origine")]
		[Description("Provenance de l'avant-contrat  (Etude notariale, agence immobiliètre, autre)")]
		public EnumOrigineAvantContrat Origine
		{
			get { return _origine; }
			set
			{
				if (_origine != value)
				{
					_origine = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.Origine));
				}
			}
		}

		#endregion

		#region Nature de la mutation

		[XmlElement(ElementName = "nature", IsNullable = false)]
		[Description("Nature de la mutation : neuf, quotité et jouissance")]
		[ObjectValidatorAttribute("AvantContrat2010", Ruleset = "AvantContrat2010")]
		[ObjectValidator("AvantContrat2010Warning", Ruleset = "AvantContrat2010Warning")]
		public Nature Nature
		{
			get
			{
				if (_nature == null)
					_nature = new Nature();
				return _nature;
			}
			set
			{
				if (_nature != value)
				{
					_nature = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.Nature));
				}
			}
		}

		#endregion

		#region Acquereurs

		[XmlElement(ElementName = "acquereur", IsNullable = false)]
		[Description("Liste des acquéreurs du bien")]
		[NotNullValidator(Ruleset = "AvantContrat2010")]
		[ObjectCollectionValidator(typeof (Acquereur), "AvantContrat2010", Ruleset = "AvantContrat2010")]
		[ObjectCollectionValidator(typeof(Acquereur), "AvantContrat2010Warning", Ruleset = "AvantContrat2010Warning")]
		public BindingList<Acquereur> Acquereurs
		{
			get
			{
				if (_acquereurs == null)
					_acquereurs = new BindingList<Acquereur>();
				return _acquereurs;
			}
			set
			{
				if (_acquereurs != value)
				{
					_acquereurs = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.Acquereurs));
				}
			}
		}

		#endregion

		#region Adresse

		[XmlElement(ElementName = "adresse", IsNullable = false)]
		[Description("localisation du bien")]
		[ObjectValidator("AvantContrat2010", Ruleset = "AvantContrat2010")]
		[ObjectValidator("AvantContrat2010Warning", Ruleset = "AvantContrat2010Warning")]
		public Adresse Adresse
		{
			get
			{
				if (_adresse == null)
					_adresse = new Adresse();
				return _adresse;
			}
			set
			{
				if (_adresse != value)
				{
					_adresse = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.Adresse));
				}
			}
		}

		#endregion

		#region Cadastres

		/// <summary>
		/// Has no setter, so the instance never changes once created and the view made over it
		/// stays in step with it.
		/// </summary>
		[ObjectCollectionValidator(typeof (CadastrePerval), "AvantContrat2010", Ruleset = "AvantContrat2010")]
		public ObservableCollection<CadastrePerval> CadastresCollection
		{
			get
			{
				if (_cadastresCollection == null)
				{
					_cadastresCollection = new ObservableCollection<CadastrePerval>();
				}
				return _cadastresCollection;
			}
		}

		/// <summary>
		/// Not serialized, since the data travels through CadastresCollection. On first read it
		/// wraps that collection and adds a CadastresGroupDescription for grouping. The setter
		/// swaps only the view and leaves the collection unchanged.
		/// </summary>
		[XmlIgnore]
		[Libelle("Cadastres")]
		public ListCollectionView Cadastres
		{
			get
			{
				if (_cadastres == null)
				{
					_cadastres = new ListCollectionView(CadastresCollection);
					_cadastres.GroupDescriptions.Add(new CadastresGroupDescription());
				}
				return _cadastres;
			}
			set
			{
				if (_cadastres != value)
				{
					_cadastres = value;
					NotifyPropertyChanged("Cadastres");
				}
			}
		}

		/// <summary>
		/// Call after editing an entry in place: it recomputes the land surface, then raises
		/// "Cadastres" so bindings refresh.
		/// </summary>
		public void NotifyPropertyChangedCurrentCadastre()
		{
			CalculSurfaceTotale();
			NotifyPropertyChanged("Cadastres");
		}


		/// <summary>
		/// Acts only when the property type is MA and Maison exists; otherwise nothing changes.
		/// Example: sections of 120 and 380 give SurfaceTerrain 500. An empty collection gives 0,
		/// which ValidateSurface then reports unless the house is in copropriété.
		/// </summary>
		public void CalculSurfaceTotale()
		{
			if (Designation.TypeBien == EnumTypeLogement.MA && Designation.Maison != null)
			{
				int surfaceTotale = 0;
				foreach (CadastrePerval cadastre in CadastresCollection)
					surfaceTotale += cadastre.SurfaceSectionInteger;
				Designation.Maison.SurfaceTerrain = surfaceTotale;
			}
		}

		#endregion

		#region Lots

		public List<string> Lots
		{
			get
			{
				if (_lots == null)
					_lots = new List<string>();
				return _lots;
			}
			set
			{
				if (_lots != value)
				{
					_lots = value;
					NotifyPropertyChanged("Lots");
				}
			}
		}

		/// <summary>
		/// Text form of Lots for editing. The getter reads _lots directly, so it returns null
		/// rather than creating the list. The setter raises no "LotBinding" notification itself;
		/// assigning Lots raises "Lots".
		/// </summary>
		[Description("Numéros du ou des lots de copropriété concernés par la vente")]
		[Libelle("Numéros de lots")]
		[Category("Informations générales")]
		public string LotBinding
		{
			get
			{
				var colonnesconversion = _lots;
				if (colonnesconversion == null)
					return null;
				// Caches the joined text so the setter's comparison runs against what was last
				// shown.
				_lotBinding = string.Join(",", colonnesconversion.ToArray());
				return _lotBinding;
			}
			set
			{
				if (_lotBinding != value)
				{
					_lotBinding = value;
					// Splits on slash, comma, dot or space and drops empty pieces. Example: "12/
					// 14.15" gives ["12","14","15"], which the getter then shows as "12,14,15".
					Lots = _lotBinding.Split(new[] {"/", ",", ".", " "}, StringSplitOptions.RemoveEmptyEntries).ToList();
				}
			}
		}

		#endregion

		#region Désignation

		[XmlElement(ElementName = "designation", IsNullable = false)]
		[Description("Caractéristiques du bien")]
		[ObjectValidator("AvantContrat2010", Ruleset = "AvantContrat2010")]
		[ObjectValidator("AvantContrat2010Warning", Ruleset = "AvantContrat2010Warning")]
		public Designation Designation
		{
			get
			{
				if (_designation == null)
				{
					_designation = new Designation();
				}
				return _designation;
			}
			set
			{
				if (_designation != value)
				{
					_designation = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.Designation));
				}
			}
		}

		#endregion

		#region Finance

		[XmlElement(ElementName = "finance", IsNullable = false)]
		[Description("Description de la transaction financière")]
		[ObjectValidator("AvantContrat2010", Ruleset = "AvantContrat2010")]
		[ObjectValidator("AvantContrat2010Warning", Ruleset = "AvantContrat2010Warning")]
		public Finance Finance
		{
			get
			{
				if (_finance == null)
					_finance = new Finance();
				return _finance;
			}
			set
			{
				if (_finance != value)
				{
					_finance = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.Finance));
				}
			}
		}

		#endregion

		#region Commentaire

		[XmlElement(ElementName = "commentaire")]
		[Description("Commentaire complémentaire")]
		[StringLengthIgnoreEmptyStringValidator(1, 1000, MessageTemplate = "Jusqu'à 1000 caractères", Ruleset = "AvantContrat2010")]
		public string Commentaire
		{
			get { return _commentaire; }
			set
			{
				if (_commentaire != value)
				{
					_commentaire = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.Commentaire));
				}
			}
		}

		#endregion

		#region Implementation DirtyNotifyPropertyChangeBase

		/// <summary>
		/// Checks the five nested objects first and returns true on the first dirty one, then falls
		/// back to the base flag. Reading through the getters creates any missing sub-object.
		/// </summary>
		public override bool IsDirty()
		{
			if (Identifiant.IsDirty()) return true;
			if (Nature.IsDirty()) return true;
			if (Adresse.IsDirty()) return true;
			if (Designation.IsDirty()) return true;
			if (Finance.IsDirty()) return true;
			return base.IsDirty();
		}

		/// <summary>
		/// Clears the base flag, then cascades to the same five sub-objects that IsDirty consults.
		/// </summary>
		public override void MarkClean()
		{
			base.MarkClean();
			Identifiant.MarkClean();
			Nature.MarkClean();
			Adresse.MarkClean();
			Designation.MarkClean();
			Finance.MarkClean();
		}

		#endregion

		#region Validations

		/// <summary>
		/// Error ruleset entry point. Each helper only appends to results, so every check runs even
		/// after an earlier one has failed.
		/// </summary>
		[SelfValidation(Ruleset = "AvantContrat2010")]
		private void Validate2010(ValidationResults results)
		{
			ValidateAcquereurs(results);
			ValidateDateSignature(results);
			ValidateCadastres(results);
			ValidateLots(results);
			ValidateSurface(results);
		}

		/// <summary>
		/// Applies only to a house (MA) outside copropriété. A zero land surface is reported
		/// against "Cadastres" because CalculSurfaceTotale derives that surface from the cadastre
		/// entries.
		/// </summary>
		private void ValidateSurface(ValidationResults results)
		{
			if (Designation.TypeBien == EnumTypeLogement.MA && Designation.Maison != null && Designation.Maison.Copropriete != EnumOni.Oui)
			{
				if (Designation.Maison.SurfaceTerrain == 0)
				{
					results.AddResult(new ValidationResult("Surface du Terrain : Entre 1 et 9999999.", this, "Cadastres", null,
					                                       ValidationCategory.Property, null));
				}
			}

		}

		/// <summary>
		/// A house in copropriété needs at least one lot number. The error targets LotBinding, the
		/// field the user edits.
		/// </summary>
		private void ValidateLots(ValidationResults results)
		{
			if (Designation.TypeBien == EnumTypeLogement.MA && Designation.Maison != null)
			{
				if (((IEnumerable<string>)Lots).Any() == false && Designation.Maison.Copropriete == EnumOni.Oui)
				{
					results.AddResult(new ValidationResult("Ne peut être vide", this, "LotBinding", null, null));
				}
			}
		}

		[SelfValidation(Ruleset = "AvantContrat2010Warning")]
		private void Validate2010Warning(ValidationResults results)
		{
			ValidateDateSignatureWarning(results);
			ValidateOrigineWarning(results);
		}

		/// <summary>
		/// Warning only: origin A (agence) or N (notaire) with no annex commission amount in
		/// Finance.CommissionAgence is reported on Origine. Other origins are never flagged.
		/// </summary>
		private void ValidateOrigineWarning(ValidationResults results)
		{
			if (Origine == EnumOrigineAvantContrat.A &&  !Finance.CommissionAgence.PresenceMontantAnnexe)
				results.AddResult(new ValidationResult("L'origine de l'avant contrat est 'Agence', il devrait donc y avoir une commission.", this, this.GetPropertyName(o => o.Origine), null, null));
			else if (Origine == EnumOrigineAvantContrat.N && !Finance.CommissionAgence.PresenceMontantAnnexe)
				results.AddResult(new ValidationResult("L'origine de l'avant contrat est 'Notaire', il devrait donc y avoir une commission.", this, this.GetPropertyName(o => o.Origine), null, null));
		}

		/// <summary>
		/// At least one cadastre entry is required, whatever the property type.
		/// </summary>
		private void ValidateCadastres(ValidationResults results)
		{
			if (CadastresCollection.Any() == false)
			{
				results.AddResult(new ValidationResult("Au moins un cadastre.", this, "Cadastres", null, ValidationCategory.Property, null));
			}
		}

		/// <summary>
		/// An empty list gives one error. Otherwise at most one error is added, however many buyers
		/// have quality Indetermine, because the loop returns after the first one.
		/// </summary>
		private void ValidateAcquereurs(ValidationResults results)
		{
			if (Acquereurs.Any() == false)
			{
				results.AddResult(new ValidationResult("Au moins un acquéreur", this, this.GetPropertyName(o => o.Acquereurs), null, null));
			}
			else
			{
				foreach (var item in Acquereurs.Where(o => o.Qualite == EnumQualite.Indetermine))
				{
					results.AddResult(new ValidationResult("l'acquéreur ne doit pas être de qualité 'indéterminé'.", this, this.GetPropertyName(o => o.Acquereurs), null, null));
					return;
				}
			}
		}

		/// <summary>
		/// An unset date gives "cannot be empty". A date later than the current moment gives an
		/// error whose message shows today's date.
		/// </summary>
		private void ValidateDateSignature(ValidationResults results)
		{
			if (DateSignature == default(DateTime))
				results.AddResult(new ValidationResult("Ne peut pas être vide", this, this.GetPropertyName(o => o.DateSignature), null, null));
			else
				if (DateSignature != default(DateTime) && DateSignature > DateTime.Now)
				results.AddResult(new ValidationResult(String.Format("Ne peut pas être supérieure au {0}", DateTime.Now.ToShortDateString()), this, this.GetPropertyName(o => o.DateSignature), null, null));
		}
		
		/// <summary>
		/// Warning only: a set date more than 12 months before now is flagged. Unset dates are left
		/// to ValidateDateSignature.
		/// </summary>
		private void ValidateDateSignatureWarning(ValidationResults results)
		{
			if (DateSignature != default(DateTime) && DateSignature < DateTime.Now.AddMonths(-12))
				results.AddResult(new ValidationResult(String.Format("Antérieure à plus de 12 mois du {0}", DateTime.Now.ToShortDateString()), this, this.GetPropertyName(o => o.DateSignature), null, null));
		}

		#endregion
	}
}
