/*
 * Holds one property-sale declaration as a bindable object with two parallel sets of fields: one
 * checked by the "Perval2008" ruleset and one, mostly suffixed 4_1, checked by "Perval4_1". XML
 * element names come from the attributes on each property. Each setter compares the new value with
 * the stored one and only on a change calls the overridden NotifyPropertyChanged, which marks the
 * object dirty before raising the event. Several setters then push values into other setters:
 * occupation, negotiation type, property type, act nature and seller use. Child lists are created
 * on first read, and their ListChanged handlers recompute derived values such as the
 * land-registration tax flag, the total borrowed and the cadastral surface. Each ruleset's
 * SelfValidation method runs its whole series of rule methods, and every rule appends its own
 * results to the shared ValidationResults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Data;
using Ralbenex.WinNotaires.PervalBien.Common.CommonsObjects;
using Ralbenex.WinNotaires.PervalBien.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Interfaces;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;

namespace Ralbenex.WinNotaires.PervalBien.Business
{
	/// <summary>
	/// HasSelfValidation makes the validation framework look for the private methods marked
	/// SelfValidation further down. Each of those runs only for its own ruleset: Perval2008,
	/// Perval2008Warning or Perval4_1.
	/// </summary>
	[HasSelfValidation]
	public class Descriptif : NotifyPropertyChangeBase, IOccupation, IDirtyStateObject, IPropriete
	{
		protected string _identifiantImmeuble;

		protected EnumEtiquetteEnergie _etiquettePerformance;
		protected EnumEtiquetteClimat _etiquetteClimat;
		protected EnumNatureMutation _natureMutation;
		protected EnumNatureFormaliteDepotActe _natureFormaliteDepotActe;
		protected EnumTypePropriete _typePropriete;
		protected EnumTypePropriete4_1 _typePropriete4_1;
		protected string _numerateurTypePropriete;
		protected string _denominateurTypePropriete;
		protected EnumTypeMutationPrecedente _typeMutationPrecedente;
		/// <summary>
		/// DateTime.MinValue stands for "not entered". ValidateMutationPrecedente and
		/// RGdat_mutprecMandatory compare against it, so a reset must go back to MinValue and not
		/// to some other date.
		/// </summary>
		private DateTime _dateMutationPrecedente = DateTime.MinValue;
		private decimal? _prixMutationPrecedente;
		private EnumDevise _deviseMutationPrecedente;
		protected bool _bienCopropriete;
		protected EnumOccupation _codeOccupation;
		protected bool _occupeVendeur;
		protected EnumOni _occupeVendeur4_1;
		protected bool _occupeAcquereur;
		protected EnumOni _occupeAcquereur4_1;
		private bool _presenceBail;
		protected EnumTypeBail _typeBail;
		/// <summary>
		/// Same MinValue convention as the previous-mutation date. ValidateDateDebutBail treats any
		/// other value as a lease start that was entered.
		/// </summary>
		private DateTime _dateDebutBail = DateTime.MinValue;
		protected int _dureeBail;
		protected decimal? _montantLoyer = null;
		protected EnumTypeNegociation _typeNegociation;
		protected decimal? _baseTVA = null;
		protected decimal? _tauxTVA = null;
		protected decimal? _montantMeubles = null;
		protected bool _presenceMontantMeubles;
		protected bool _valeurMeublesInclus;
		protected EnumOuiNonVide _valeurMeublesInclus4_1;
		protected bool _presenceCommission;
		protected decimal? _comAgence = null;
		protected EnumOni _commissionAgenceInclus;
		protected EnumOuiNonVide _commissionAgenceInclus4_1;
		private EnumOni _presencePrivationJouissance;
		protected decimal? _valeurPrivationJouissance = null;
		private EnumOuiNonVide _privationJouissanceInclus;
		protected bool _presenceViager;
		protected decimal? _montantBouquet = null;
		protected decimal? _montantRente = null;
		protected int _nombreBeneficiaires;
		/// <summary>
		/// The 2008 list of beneficiary ages. The getter creates it and hooks
		/// ageBeneficiaire_ListChanged, so adding or removing an age raises notifications for both
		/// the collection and its display string.
		/// </summary>
		private AgeBeneficiaireTypeCollection _ageBeneficiaires;
		/// <summary>
		/// The 4_1 list of beneficiary ages, kept as raw strings. ValidateViager checks later that
		/// each one parses as a number below 999.
		/// </summary>
		private List<string> _ageBeneficiaires4_1;
		protected bool _presenceCredit;
		protected EnumTypeDestination _destinationBien;
		protected decimal? _baseTaxable = null;
		protected decimal? _tauxTaxeCommunale = null;
		protected decimal? _tauxTaxeDepartementale = null;
		protected decimal? _tauxTaxeNouvelle = null;
		protected decimal? _tauxTaxeEtat = null;
		protected EnumTypeDestination _affectationVendeur;
		protected string _commentaireComplementaire = string.Empty;
		protected bool _taxePubliciteFonciere;
		protected EnumOni _achatPourDefiscalisation;
		private string _nomRedacteur;
		private DateTime _dateSignature;
		private decimal? _prixTransaction;
		/// <summary>
		/// The 2008 parties (Vendeurs, Acquereurs) are separate from the 4_1 lists of legal and
		/// natural persons below. Each ruleset reads and validates only its own lists.
		/// </summary>
		private BindingList<Vendeur> _vendeurs;
		protected EnumTypeIndivision _typeIndivisionVendeurs;
		private BindingList<PersonneMoralePerval> _vendeursPersonneMorale4_1;
		private BindingList<PersonnePhysiquePerval> _vendeursPersonnePhysique4_1;
		private BindingList<Acquereur> _acquereurs;
		protected EnumTypeIndivision _typeIndivisionAcquereurs;
		private BindingList<PersonneMoralePerval> _acquereursPersonneMorale4_1;
		private BindingList<PersonnePhysiquePerval> _acquereursPersonnePhysique4_1;
		private BindingList<Pret> _prets;
		private SelecteurDetailBien _selecteur;
		private BindingList<BienPerval> _biens;
		private BindingList<Droits2008> _droits;
		/// <summary>
		/// Set by MarkDirty on every notification and cleared only by MarkClean. IsDirty also asks
		/// the selector for its state.
		/// </summary>
		private bool _isDirty;

		/// <summary>
		/// Both validators apply only under Perval2008. The regex validator skips empty strings,
		/// but the length validator still demands 1 to 10 characters, so an empty value fails on
		/// length alone.
		/// </summary>
		[StringLengthValidator(1, 10, Ruleset = "Perval2008", MessageTemplate = "Entre 1 et 10 caractères")]
		[RegExIgnoreEmptyStringValidator("^[A-Za-z0-9]*$", MessageTemplate = "Valeur incorrecte - Caractères autorisés : 'A'-'Z', ‘a’-‘z’, ‘0’-‘9’", Ruleset = "Perval2008")]
		[XmlElement(ElementName = "identifiant-immeuble")]
		[Libelle("Identifiant de l'immeuble")]
		public string IdentifiantImmeuble
		{
			get { return _identifiantImmeuble; }
			set
			{
				// The same guard is used by every setter: assigning an equal value raises no event
				// and does not mark the object dirty.
				if (_identifiantImmeuble != value)
				{
					_identifiantImmeuble = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.IdentifiantImmeuble));
				}
			}
		}

		/// <summary>
		/// DefaultValue lets XmlSerializer leave out the element when the label still holds the
		/// enum's default member.
		/// </summary>
		[XmlElement("etiquette-energie")]
		[DefaultValue(default(EnumEtiquetteEnergie))]
		[Libelle("Etiquette du diagnostic de performance énergetique")]
		public EnumEtiquetteEnergie EtiquettePerformance
		{
			get { return _etiquettePerformance; }
			set
			{
				if (_etiquettePerformance != value)
				{
					_etiquettePerformance = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.EtiquettePerformance));
				}
			}
		}

		[XmlElement("etiquette-climat")]
		[DefaultValue(default(EnumEtiquetteClimat))]
		[Libelle("Etiquette climat")]
		public EnumEtiquetteClimat EtiquetteClimat
		{
			get { return _etiquetteClimat; }
			set
			{
				if (_etiquetteClimat != value)
				{
					_etiquetteClimat = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.EtiquetteClimat));
				}
			}
		}

		/// <summary>
		/// A negated DomainValidator on the blank member "_" rejects exactly that member, so under
		/// Perval2008 any real nature passes and an unset one fails with "Doit être renseigné".
		/// </summary>
		[XmlElement("nat_mut")]
		[Libelle("Nature de la mutation")]
		[DomainValidator(EnumNatureMutation._, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
		[DefaultValue(EnumNatureMutation._)]
		public EnumNatureMutation NatureMutation
		{
			get { return _natureMutation; }
			set
			{
				if (_natureMutation != value)
				{
					_natureMutation = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.NatureMutation));
				}
			}
		}

		/// <summary>
		/// No XmlElement attribute here, and the required check belongs to the Perval4_1 ruleset
		/// only.
		/// </summary>
		[Libelle("Nature de l’acte de vente")]
		[DomainValidator(EnumNatureFormaliteDepotActe._, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
		public EnumNatureFormaliteDepotActe NatureFormaliteDepotActe
		{
			get { return _natureFormaliteDepotActe; }
			set
			{
				if (_natureFormaliteDepotActe != value)
				{
					_natureFormaliteDepotActe = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.NatureFormaliteDepotActe));
					// Reading Selecteur also re-subscribes the change handlers. The cascade only
					// runs when the active detail object is a DetailBienAbstractComplex, whose
					// "future completion" field is shown only for a VEFA sale.
					if (Selecteur.ActiveObject != null && Selecteur.ActiveObject as DetailBienAbstractComplex != null)
					{
						(Selecteur.ActiveObject as DetailBienAbstractComplex).ShowTypeEtatFuturAchevement = NatureFormaliteDepotActe == EnumNatureFormaliteDepotActe.VenteEnEtatFuturDAchevement;
						// A VEFA sale whose detail is already marked Achevement forces occupation
						// to Libre. Through the CodeOccupation setter this also clears the lease
						// and both 4_1 occupant flags. OnChildPropertyChanged applies the same
						// rule when the detail's field changes instead of this one.
						if (_natureFormaliteDepotActe == EnumNatureFormaliteDepotActe.VenteEnEtatFuturDAchevement 
							&& (Selecteur.ActiveObject as DetailBienAbstractComplex).EtatFuturAchevement4_1 == EnumTypeEtatFuturAchevement.Achevement)
						{
							CodeOccupation = EnumOccupation.Libre;
						}
					}
				}
			}
		}

		/// <summary>
		/// The 2008 property type. The Perval4_1 ruleset reads TypePropriete4_1 instead.
		/// </summary>
		[XmlElement("typ_prop")]
		[Libelle("Type de propriété")]
		[DomainValidator(EnumTypePropriete._, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
		[DisableHierarchicalValidation("Perval4_1")]
		public EnumTypePropriete TypePropriete
		{
			get { return _typePropriete; }
			set
			{
				if (_typePropriete != value)
				{
					_typePropriete = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TypePropriete));
				}
			}
		}

		[Libelle("Type de propriété")]
		[DomainValidator(EnumTypePropriete4_1._, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
		public EnumTypePropriete4_1 TypePropriete4_1
		{
			get { return _typePropriete4_1; }
			set
			{
				// Only a real change reaches the cascade below, so choosing 100% full ownership
				// again leaves any hand-edited fraction untouched.
				if (_typePropriete4_1 != value)
				{
					_typePropriete4_1 = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TypePropriete4_1));
					// Choosing 100% full ownership writes the quotity 1/1 through the two string
					// setters, each of which raises its own notification.
					if (_typePropriete4_1 == EnumTypePropriete4_1._100PctPleinePropriete)
					{
						NumerateurTypePropriete = "1";
						DenominateurTypePropriete = "1";
					}
				}
			}
		}

		/// <summary>
		/// Stored as a string so the form can hold partial input. Numeric checks go through
		/// NumerateurTypeProprieteInt.
		/// </summary>
		[XmlElement(ElementName = "num_typprop")]
		[RangeValidatorNumericalString(1, true, MessageTemplate = "Doit être renseigné et supérieur ou égal à 1.", Ruleset = "Perval4_1")]
		[Libelle("Numérateur du type de propriété")]
		public string NumerateurTypePropriete
		{
			get { return _numerateurTypePropriete; }
			set
			{
				if (_numerateurTypePropriete != value)
				{
					_numerateurTypePropriete = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.NumerateurTypePropriete));
				}
			}
		}

		public int NumerateurTypeProprieteInt
		{
			get
			{
				int value;
				// TryParse leaves value at 0 on failure, so null, "", "abc", "1/2" and a number
				// too large for int all read as 0, while "3" reads as 3. The validators treat 0 as
				// "not entered".
				int.TryParse(NumerateurTypePropriete, out value);
				return value;
			}
		}

		[XmlElement(ElementName = "denom_typprop")]
		[RangeValidatorNumericalString(1, true, MessageTemplate = "Doit être renseigné et supérieur ou égal à 1.", Ruleset = "Perval4_1")]
		[Libelle("Dénominateur du type de propriété")]
		public string DenominateurTypePropriete
		{
			get { return _denominateurTypePropriete; }
			set
			{
				if (_denominateurTypePropriete != value)
				{
					_denominateurTypePropriete = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.DenominateurTypePropriete));
				}
			}
		}

		public int DenominateurTypeProprieteInt
		{
			get
			{
				int value;
				// Same parsing as the numerator: anything that is not a valid int gives 0. For
				// example, the denominator "4" with the numerator "x" reads as 4 over 0.
				int.TryParse(DenominateurTypePropriete, out value);
				return value;
			}
		}

		public bool ShouldEnableEtiquette
		{
			get
			{
				// True for every kind of property except the four listed. Reading Selecteur here
				// creates the selector if it does not exist yet.
				return Selecteur.TypeBien != EnumTypeBienPerval.DroitReelPropre &&
				       Selecteur.TypeBien != EnumTypeBienPerval.Monopole &&
				       Selecteur.TypeBien != EnumTypeBienPerval.BienAutre &&
				       Selecteur.TypeBien != EnumTypeBienPerval.EnsembleImmobilier;
			}
		}

		[XmlElement("typ_mutprec")]
		[Libelle("Type de mutation précédente")]
		public EnumTypeMutationPrecedente TypeMutationPrecedente
		{
			get { return _typeMutationPrecedente; }
			set
			{
				if (_typeMutationPrecedente != value)
				{
					_typeMutationPrecedente = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TypeMutationPrecedente));
				}
			}
		}

		[XmlElement(ElementName = "dat_mutprec")]
		[Libelle("Date de mutation précédente")]
		public DateTime DateMutationPrecedente
		{
			get { return _dateMutationPrecedente; }
			set
			{
				if (_dateMutationPrecedente != value)
				{
					_dateMutationPrecedente = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.DateMutationPrecedente));
				}
			}
		}

		/// <summary>
		/// No XmlElement attribute, so XmlSerializer uses the property name.
		/// ShouldSerializePrixMutationPrecedente keeps a null price out of the XML.
		/// </summary>
		[Libelle("Prix de la mutation précédente")]
		public decimal? PrixMutationPrecedente
		{
			get { return _prixMutationPrecedente; }
			set
			{
				if (_prixMutationPrecedente != value)
				{
					_prixMutationPrecedente = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.PrixMutationPrecedente));
				}
			}
		}
		/// <summary>
		/// XmlSerializer calls ShouldSerialize plus the property name to decide whether to write
		/// the element, so a null value produces no element. The same pattern repeats for every
		/// nullable amount below.
		/// </summary>
		public bool ShouldSerializePrixMutationPrecedente()
		{
			return PrixMutationPrecedente.HasValue;
		}

		public decimal PrixMutationPrecedenteDecimal
		{
			// Null reads as 0.00 so that validation rules can compare without checking HasValue
			// first. Rules that must tell null from zero still test HasValue.
			get { return PrixMutationPrecedente.HasValue ? PrixMutationPrecedente.Value : 0.00m; }
		}

		[Libelle("Devise de la mutation précédente")]
		public EnumDevise DeviseMutationPrecedente
		{
			get { return _deviseMutationPrecedente; }
			set
			{
				if (_deviseMutationPrecedente != value)
				{
					_deviseMutationPrecedente = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.DeviseMutationPrecedente));
				}
			}
		}

		[XmlElement("copropriete")]
		[Libelle("Le bien est en copropriété")]
		public bool IsBienEnCopropriete
		{
			get { return _bienCopropriete; }
			set
			{
				if (_bienCopropriete != value)
				{
					_bienCopropriete = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.IsBienEnCopropriete));
				}
			}
		}

		/// <summary>
		/// Under Perval2008 the blank member "_" is rejected. The setter below also drives the
		/// lease and occupant fields.
		/// </summary>
		[XmlElement("cod_occup")]
		[DomainValidator(EnumOccupation._, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
		[Libelle("Code d'occupation")]
		public EnumOccupation CodeOccupation
		{
			get { return _codeOccupation; }
			set
			{
				if (_codeOccupation != value)
				{
					_codeOccupation = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.CodeOccupation));
					// Freeing the property clears what only makes sense when it is occupied: no
					// lease, no lease type, neither party occupying. A seller's main residence is
					// reset to blank, because setting ResidencePrincipale would itself force
					// occupation back to OccupationPartielle.
					if(_codeOccupation == EnumOccupation.Libre)
					{
						PresenceBail = false;
						TypeBail = EnumTypeBail._;
						OccupeParLAcquereur4_1 = EnumOni.Non;
						OccupeParLeVendeur4_1 = EnumOni.Non;
						// Setting blank here does not re-enter this setter, because only
						// ResidencePrincipale in AffectationVendeur changes CodeOccupation.
						if(AffectationVendeur == EnumTypeDestination.ResidencePrincipale) AffectationVendeur = EnumTypeDestination._;
					}
				}
			}
		}

		/// <summary>
		/// The 2008 flag is a bool. The Libre cascade and the AffectationVendeur cascade change
		/// only the 4_1 EnumOni counterpart, never this one.
		/// </summary>
		[XmlElement("on_occup_v")]
		[Libelle("Occupé par le vendeur")]
		public bool OccupeParLeVendeur
		{
			get { return _occupeVendeur; }
			set
			{
				if (_occupeVendeur != value)
				{
					_occupeVendeur = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.OccupeParLeVendeur));
				}
			}
		}

		[Libelle("Occupé par le vendeur")]
		public EnumOni OccupeParLeVendeur4_1
		{
			get { return _occupeVendeur4_1; }
			set
			{
				if (_occupeVendeur4_1 != value)
				{
					_occupeVendeur4_1 = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.OccupeParLeVendeur4_1));
				}
			}
		}

		[XmlElement("on_occup_a")]
		[Libelle("Confusion qualité locataire / propriétaire")]
		public bool OccupeParLAcquereur
		{
			get { return _occupeAcquereur; }
			set
			{
				if (_occupeAcquereur != value)
				{
					_occupeAcquereur = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.OccupeParLAcquereur));
				}
			}
		}

		/// <summary>
		/// Under Perval4_1 the member Inconnu counts as unset and is rejected.
		/// </summary>
		[Libelle("Confusion qualité locataire / propriétaire")]
		[DomainValidator(EnumOni.Inconnu, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
		public EnumOni OccupeParLAcquereur4_1
		{
			get { return _occupeAcquereur4_1; }
			set
			{
				if (_occupeAcquereur4_1 != value)
				{
					_occupeAcquereur4_1 = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.OccupeParLAcquereur4_1));
					// An acquirer who occupies the property makes it their main residence, which
					// satisfies RGon_occup_aMandatory4_1 at the moment it is set. Setting Non
					// changes nothing.
					if(_occupeAcquereur4_1 == EnumOni.Oui) DestinationBienApresAcquisition = EnumTypeDestination.ResidencePrincipale;
				}
			}
		}

		/// <summary>
		/// No XmlElement attribute. It gates ValidateBail and is checked against Libre occupation
		/// by ValidateCodeOccupationBail.
		/// </summary>
		[Libelle("Présence d'un bail")]
		public bool PresenceBail
		{
			get { return _presenceBail; }
			set
			{
				if (_presenceBail != value)
				{
					_presenceBail = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.PresenceBail));
				}
			}
		}

		[XmlElement("typ_bail")]
		[Libelle("Type de bail")]
		public EnumTypeBail TypeBail
		{
			get { return _typeBail; }
			set
			{
				if (_typeBail != value)
				{
					_typeBail = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TypeBail));
				}
			}
		}

		[XmlElement(ElementName = "dat_deb_bail")]
		[Libelle("Date de début de bail")]
		public DateTime DateDebutBail
		{
			get { return _dateDebutBail; }
			set
			{
				if (_dateDebutBail != value)
				{
					_dateDebutBail = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.DateDebutBail));
				}
			}
		}

		/// <summary>
		/// 0 to 99 inclusive under Perval2008. 0 also means "no duration" for
		/// RGduree_bailMandatory.
		/// </summary>
		[RangeValidator(0, RangeBoundaryType.Inclusive, 99, RangeBoundaryType.Inclusive, MessageTemplate = "Un à deux chiffres", Ruleset = "Perval2008")]
		[XmlElement(ElementName = "duree_bail")]
		[Libelle("Durée du bail")]
		public int DureeBail
		{
			get { return _dureeBail; }
			set
			{
				if (_dureeBail != value)
				{
					_dureeBail = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.DureeBail));
				}
			}
		}

		[XmlElement(ElementName = "mnt_loyer")]
		[Libelle("Montant annuel du loyer")]
		public decimal? MontantLoyer
		{
			get { return _montantLoyer; }
			set
			{
				if (_montantLoyer != value)
				{
					_montantLoyer = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.MontantLoyer));
				}
			}
		}
		/// <summary>
		/// Leaves the rent out of the XML when it is null. A rent of 0 is still written.
		/// </summary>
		public bool ShouldSerializeMontantLoyer()
		{
			return MontantLoyer.HasValue;
		}

		public decimal MontantLoyerDecimal
		{
			get { return MontantLoyer.HasValue ? MontantLoyer.Value : decimal.Zero; }
		}

		[Libelle("Type de négociation")]
		[XmlElement("typ_nego")]
		[DomainValidator(EnumTypeNegociation.Inconnu, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
		public EnumTypeNegociation TypeNegociation
		{
			get { return _typeNegociation; }
			set
			{
				if (_typeNegociation != value)
				{
					_typeNegociation = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TypeNegociation));
					// A private sale has no agency, so all three commission fields are cleared.
					// PresenceCommission is left as it is, and
					// ValidateCommissionAgenceTypeNegociation still reports it if it is true with
					// Particulier.
					if(_typeNegociation == EnumTypeNegociation.Particulier)
					{
						CommissionAgenceInclus = EnumOni.Non;
						CommissionAgenceInclus4_1 = EnumOuiNonVide.Non;
						MontantCommissionAgence = null;
					}
				}
			}
		}

		[Libelle("Base TVA")]
		[XmlElement(ElementName = "base_tva")]
		public decimal? BaseTVA
		{
			get { return _baseTVA; }
			set
			{
				if (_baseTVA != value)
				{
					_baseTVA = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.BaseTVA));
				}
			}
		}

		public bool ShouldSerializeBaseTVA()
		{
			return BaseTVA.HasValue;
		}

		public decimal BaseTvaDecimal
		{
			get { return BaseTVA.HasValue ? BaseTVA.Value : decimal.Zero; }
		}

		/// <summary>
		/// Null is rejected under Perval4_1 only. ValidateTaux caps the value at 100, and
		/// ValidateBaseTVA uses it to decide whether a base is required.
		/// </summary>
		[Libelle("Taux TVA")]
		[XmlElement(ElementName = "taux_tva")]
		[NotNullValidator(MessageTemplate = "Doit être renseigné", Ruleset = "Perval4_1")]
		public decimal? TauxTVA
		{
			get { return _tauxTVA; }
			set
			{
				if (_tauxTVA != value)
				{
					_tauxTVA = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TauxTVA));
				}
			}
		}

		public bool ShouldSerializeTauxTVA()
		{
			return TauxTVA.HasValue;
		}

		public decimal TauxTVADecimal
		{
			get { return TauxTVA.HasValue ? TauxTVA.Value : decimal.Zero; }
		}

		[Libelle("Montant des meubles")]
		[XmlElement(ElementName = "mnt_meubles")]
		public decimal? MontantMeubles
		{
			get { return _montantMeubles; }
			set
			{
				if (_montantMeubles != value)
				{
					_montantMeubles = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.MontantMeubles));
				}
			}
		}

		public bool ShouldSerializeMontantMeubles()
		{
			return MontantMeubles.HasValue;
		}

		public decimal MontantMeublesDecimal
		{
			get { return MontantMeubles.HasValue ? MontantMeubles.Value : decimal.Zero; }
		}

		/// <summary>
		/// No XmlElement attribute. When it is true, ValidateMeubles requires MontantMeubles to be
		/// at least 1; when it is false, the amount is not checked.
		/// </summary>
		public bool PresenceMontantMeubles
		{
			get { return _presenceMontantMeubles; }
			set
			{
				if (_presenceMontantMeubles != value)
				{
					_presenceMontantMeubles = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.PresenceMontantMeubles));
				}
			}
		}

		[Libelle("Valeur des meubles inclus dans le prix HT")]
		[XmlElement("on_meubles")]
		public bool ValeurMeublesInclus
		{
			get { return _valeurMeublesInclus; }
			set
			{
				if (_valeurMeublesInclus != value)
				{
					_valeurMeublesInclus = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.ValeurMeublesInclus));
				}
			}
		}

		[Libelle("Montant des meubles inclus dans le prix HT")]
		public EnumOuiNonVide ValeurMeublesInclus4_1
		{
			get { return _valeurMeublesInclus4_1; }
			set
			{
				if (_valeurMeublesInclus4_1 != value)
				{
					_valeurMeublesInclus4_1 = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.ValeurMeublesInclus4_1));
				}
			}
		}

		[Libelle("Présence d'une commission")]
		public bool PresenceCommission
		{
			get { return _presenceCommission; }
			set
			{
				if (_presenceCommission != value)
				{
					_presenceCommission = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.PresenceCommission));
				}
			}
		}

		[Libelle("Commission d'agence / honoraires de negociation")]
		[XmlElement(ElementName = "mnt_comagence")]
		public decimal? MontantCommissionAgence
		{
			get { return _comAgence; }
			set
			{
				if (_comAgence != value)
				{
					_comAgence = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.MontantCommissionAgence));
				}
			}
		}

		public bool ShouldSerializeMontantCommissionAgence()
		{
			return MontantCommissionAgence.HasValue;
		}

		public decimal MontantCommissionAgenceDecimal
		{
			get { return MontantCommissionAgence.HasValue ? MontantCommissionAgence.Value : decimal.Zero; }
		}

		/// <summary>
		/// The three-state 2008 value. Inconnu, Oui and Non are checked against the commission
		/// amount in RGon_comagence2008Mandatory.
		/// </summary>
		[Libelle("Commission d'agence / honoraires de negociation inclus dans le prix HT")]
		[XmlElement("on_comagence")]
		public EnumOni CommissionAgenceInclus
		{
			get { return _commissionAgenceInclus; }
			set
			{
				if (_commissionAgenceInclus != value)
				{
					_commissionAgenceInclus = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.CommissionAgenceInclus));
				}
			}
		}

		[XmlElement("on_comagence")]
		public bool CommissionAgenceInclusForSerializationOnly
		{
			// Projects the three states onto a bool: only Oui gives true, while Non and Inconnu
			// both give false.
			get { return _commissionAgenceInclus == EnumOni.Oui; }
		}

		[Libelle("Commission d'agence / honoraires de negociation inclus dans le prix HT")]
		public EnumOuiNonVide CommissionAgenceInclus4_1
		{
			get { return _commissionAgenceInclus4_1; }
			set
			{
				if (_commissionAgenceInclus4_1 != value)
				{
					_commissionAgenceInclus4_1 = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.CommissionAgenceInclus4_1));
				}
			}
		}

		/// <summary>
		/// No XmlElement attribute. Only Oui makes ValidatePrivationJouissance require the value
		/// and the "included" choice.
		/// </summary>
		public EnumOni PresencePrivationJouissance
		{
			get { return _presencePrivationJouissance; }
			set
			{
				if (_presencePrivationJouissance != value)
				{
					_presencePrivationJouissance = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.PresencePrivationJouissance));
				}
			}
		}

		[Libelle("Valeur privation de jouissance")]
		[XmlElement(ElementName = "mnt_privjoui")]
		public decimal? ValeurPrivationJouissance
		{
			get { return _valeurPrivationJouissance; }
			set
			{
				if (_valeurPrivationJouissance != value)
				{
					_valeurPrivationJouissance = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.ValeurPrivationJouissance));
				}
			}
		}

		public bool ShouldSerializeValeurPrivationJouissance()
		{
			return ValeurPrivationJouissance.HasValue;
		}

		public decimal ValeurPrivationJouissanceDecimal
		{
			get { return ValeurPrivationJouissance.HasValue ? ValeurPrivationJouissance.Value : decimal.Zero; }
		}

		public EnumOuiNonVide PrivationJouissanceInclus
		{
			get { return _privationJouissanceInclus; }
			set
			{
				if (_privationJouissanceInclus != value)
				{
					_privationJouissanceInclus = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.PrivationJouissanceInclus));
				}
			}
		}

		public void SetPresenceViager()
		{
			// With a signature date set, appends one age per natural-person seller: the signature
			// year minus the birth year, so a gap of 70 years adds the string "70". Add goes
			// straight to the list, so the setter's five-entry cap does not apply and a second
			// call appends the same ages again. With no signature date, only the notification
			// fires.
			if (DateSignature != default(DateTime)) VendeursPersonnePhysique4_1.ForEach(o => AgeBeneficiaires4_1.Add((DateSignature.Year - o.AnneeNaissanceInteger).ToString()));
			NotifyPropertyChanged(this.GetPropertyName(d => d.AgeBeneficiaires4_1));
		}

		[Libelle("Présence d'un viager")]
		[XmlElement("on_viager")]
		public bool PresenceViager
		{
			get { return _presenceViager; }
			set
			{
				if (_presenceViager != value)
				{
					_presenceViager = value;
					// Switching the life annuity off writes the fields directly, so bouquet, rent
					// and count raise no events of their own. Amounts become 0 rather than null,
					// so ShouldSerialize still writes them as 0. Both age lists are emptied, and
					// clearing the 2008 list fires its ListChanged notifications.
					if (!_presenceViager)
					{
						_montantBouquet = 0;
						_montantRente = 0;
						_nombreBeneficiaires = 0;
						if (AgesBeneficiaires.Count > 0) AgesBeneficiaires.Clear();
						AgeBeneficiaires4_1.Clear();
					}
					NotifyPropertyChanged(this.GetPropertyName(d => d.PresenceViager));
				}
			}
		}

		[Libelle("Montant du bouquet")]
		[XmlElement(ElementName = "mnt_bouquet")]
		public decimal? MontantBouquet
		{
			get { return _montantBouquet; }
			set
			{
				if (_montantBouquet != value)
				{
					_montantBouquet = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.MontantBouquet));
				}
			}
		}

		public bool ShouldSerializeMontantBouquet()
		{
			return MontantBouquet.HasValue;
		}

		public decimal MontantBouquetDecimal
		{
			get { return MontantBouquet.HasValue ? MontantBouquet.Value : decimal.Zero; }
		}

		[Libelle("Montant de la rente annuelle")]
		[XmlElement(ElementName = "mnt_rente")]
		public decimal? MontantRente
		{
			get { return _montantRente; }
			set
			{
				if (_montantRente != value)
				{
					_montantRente = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.MontantRente));
				}
			}
		}

		public bool ShouldSerializeMontantRente()
		{
			return MontantRente.HasValue;
		}

		public decimal MontantRenteDecimal
		{
			get { return MontantRente.HasValue ? MontantRente.Value : decimal.Zero; }
		}

		[XmlElement(ElementName = "nb_benef")]
		[Libelle("Nombre de beneficiaires")]
		public int NombreBeneficiaires
		{
			get { return _nombreBeneficiaires; }
			set
			{
				if (_nombreBeneficiaires != value)
				{
					_nombreBeneficiaires = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.NombreBeneficiaires));
				}
			}
		}

		/// <summary>
		/// Serialized as repeated age_benef elements. RGnb_benefMandatory requires its count to
		/// equal NombreBeneficiaires when there is a life annuity.
		/// </summary>
		[XmlElement(ElementName = "age_benef")]
		[Libelle("Ages des Beneficiaires")]
		public AgeBeneficiaireTypeCollection AgesBeneficiaires
		{
			get
			{
				// The ListChanged hook is attached only when the getter creates the collection. A
				// collection passed to the setter is stored as it is, without the hook.
				if (_ageBeneficiaires == null)
				{
					_ageBeneficiaires = new AgeBeneficiaireTypeCollection();
					_ageBeneficiaires.ListChanged += ageBeneficiaire_ListChanged;
				}
				return _ageBeneficiaires;
			}
			set
			{
				if (_ageBeneficiaires != value)
				{
					_ageBeneficiaires = value;
					NotifyPropertyChanged("AgesBeneficiaires");
				}
			}
		}
		private void ageBeneficiaire_ListChanged(object sender, ListChangedEventArgs e)
		{
			// The display string depends on the list's content, so it is notified together with
			// the list itself.
			NotifyPropertyChanged(this.GetPropertyName(d => d.AgesBeneficiairesForUIOnly));
			NotifyPropertyChanged(this.GetPropertyName(d => d.AgesBeneficiaires));
		}
		[XmlIgnore]
		[Libelle("Ages des Beneficiaires")]
		public string AgesBeneficiairesForUIOnly
		{
			get
			{
				var Ages = new System.Text.StringBuilder();
				// Each age is followed by "; ", so ages 70 and 65 give "70; 65; ", with the
				// trailing separator kept. An empty list gives "".
				foreach (var age in AgesBeneficiaires) Ages.AppendFormat("{0}; ",age.Age);
				return Ages.ToString();
			}
		}

		[Libelle("Ages des Beneficiaires")]
		public List<string> AgeBeneficiaires4_1
		{
			get
			{
				if (_ageBeneficiaires4_1 == null)
				{
					_ageBeneficiaires4_1 = new List<string>();
				}
				return _ageBeneficiaires4_1;
			}
			set
			{
				if (_ageBeneficiaires4_1 != value)
				{
					_ageBeneficiaires4_1 = value;
					// Only the first five ages are kept: seven entries become five and the last
					// two are dropped. The value must not be null, since Take is called on it.
					_ageBeneficiaires4_1 = _ageBeneficiaires4_1.Take(5).ToList();
					NotifyPropertyChanged(this.GetPropertyName(d => d.AgeBeneficiaires4_1));
				}
			}
		}

		[Libelle("Présence d'un crédit")]
		[XmlElement("on_credit")]
		public bool PresenceCredit
		{
			// Derived from the loans and has no setter. One or more Pret entries means true.
			get { return Prets.Any(); }
		}

		public decimal MontantTotalEmprunte
        {
            get
            {
                // Unfilled loan amounts count as 0: loans of 100000, null and 50000 give 150000.
                return Prets.Sum(o => o.MontantCredit ?? 0m);
            }
            
        }
        /// <summary>
        /// Lets a caller raise the change event after editing an amount inside an existing loan.
        /// The list handler covers only changes that reach ListChanged.
        /// </summary>
        public void NotifyPropertyChangedMontantTotalEmprunte()
        {
            NotifyPropertyChanged(this.GetPropertyName(d => d.MontantTotalEmprunte));
        }

        [Libelle("Destination du bien apres acquisition acquéreur")]
		[XmlElement("destination_a")]
		public EnumTypeDestination DestinationBienApresAcquisition
		{
			get { return _destinationBien; }
			set
			{
				if (_destinationBien != value)
				{
					_destinationBien = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.DestinationBienApresAcquisition));
				}
			}
		}

		/// <summary>
		/// Null is rejected under Perval4_1. UpdateBaseTaxable can fill it from Droits, and
		/// ValidateBaseTaxable rejects values below 1.
		/// </summary>
		[Libelle("Base taxable")]
		[NotNullValidator(MessageTemplate = "Doit être renseigné", Ruleset = "Perval4_1")]
		public decimal? BaseTaxable
		{
			get { return _baseTaxable; }
			set
			{
				if (_baseTaxable != value)
				{
					_baseTaxable = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.BaseTaxable));
				}
			}
		}

		public bool ShouldSerializeBaseTaxable()
		{
			return BaseTaxable.HasValue;
		}

		public decimal BaseTaxableDecimal
		{
			get { return BaseTaxable.HasValue ? BaseTaxable.Value : decimal.Zero; }
		}

		[Libelle("Taux de la taxe communale")]
		[XmlElement(ElementName = "taux-com")]
		public decimal? TauxTaxeCommunale
		{
			get { return _tauxTaxeCommunale; }
			set
			{
				if (_tauxTaxeCommunale != value)
				{
					_tauxTaxeCommunale = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TauxTaxeCommunale));
				}
			}
		}

		public bool ShouldSerializeTauxTaxeCommunale()
		{
			return TauxTaxeCommunale.HasValue;
		}

		public decimal TauxTaxeCommunaleDecimal
		{
			get { return TauxTaxeCommunale.HasValue ? TauxTaxeCommunale.Value : decimal.Zero; }
		}

		[Libelle("Taux de la taxe départementale")]
		[XmlElement(ElementName = "taux-dep")]
		public decimal? TauxTaxeDepartementale
		{
			get { return _tauxTaxeDepartementale; }
			set
			{
				if (_tauxTaxeDepartementale != value)
				{
					_tauxTaxeDepartementale = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TauxTaxeDepartementale));
				}
			}
		}

		public bool ShouldSerializeTauxTaxeDepartementale()
		{
			return TauxTaxeDepartementale.HasValue;
		}

		public decimal TauxTaxeDepartementaleDecimal
		{
			get { return TauxTaxeDepartementale.HasValue ? TauxTaxeDepartementale.Value : decimal.Zero; }
		}

		[Libelle("Taux de la taxe nouvelle")]
		[XmlElement(ElementName = "taux-nouv")]
		public decimal? TauxTaxeNouvelle
		{
			get { return _tauxTaxeNouvelle; }
			set
			{
				if (_tauxTaxeNouvelle != value)
				{
					_tauxTaxeNouvelle = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TauxTaxeNouvelle));
				}
			}
		}

		public bool ShouldSerializeTauxTaxeNouvelle()
		{
			return TauxTaxeNouvelle.HasValue;
		}

		public decimal TauxTaxeNouvelleDecimal
		{
			get { return TauxTaxeNouvelle.HasValue ? TauxTaxeNouvelle.Value : decimal.Zero; }
		}

		[Libelle("Taux de la taxe d'état")]
		[XmlElement(ElementName = "taux-etat")]
		public decimal? TauxTaxeEtat
		{
			get { return _tauxTaxeEtat; }
			set
			{
				if (_tauxTaxeEtat != value)
				{
					_tauxTaxeEtat = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TauxTaxeEtat));
				}
			}
		}

		public bool ShouldSerializeTauxTaxeEtat()
		{
			return TauxTaxeEtat.HasValue;
		}

		public decimal TauxTaxeEtatDecimal
		{
			get { return TauxTaxeEtat.HasValue ? TauxTaxeEtat.Value : decimal.Zero; }
		}

		[Libelle("Affectation vendeur")]
		[XmlElement("affectation_v")]
		public EnumTypeDestination AffectationVendeur
		{
			get => this._affectationVendeur;
            set
			{
				if (this._affectationVendeur != value)
				{
					this._affectationVendeur = value;
					// The field is assigned before the cascade so that nested setters see the new
					// value. Main residence implies the seller occupies part of the property, not
					// the acquirer. The notification for this property comes last, after the
					// cascaded ones.
					if (_affectationVendeur == EnumTypeDestination.ResidencePrincipale)
					{
						CodeOccupation = EnumOccupation.OccupationPartielle;
						OccupeParLAcquereur4_1 = EnumOni.Non;
						OccupeParLeVendeur4_1 = EnumOni.Oui;
					}
					this.NotifyPropertyChanged(this.GetPropertyName(d => d.AffectationVendeur));
				}
			}
		}

		/// <summary>
		/// Besides being entered by hand, this flag is set by UpdateTaxePubliciteFonciere2008 and
		/// UpdateTaxePubliciteFonciere4_1 whenever the acquirer lists change.
		/// </summary>
		[Libelle("Taxe de publicité foncière")]
		[XmlElement("on_tpf")]
		public bool TaxePubliciteFonciere
		{
			get { return _taxePubliciteFonciere; }
			set
			{
				if (_taxePubliciteFonciere != value)
				{
					_taxePubliciteFonciere = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TaxePubliciteFonciere));
				}
			}
		}

		/// <summary>
		/// Starts as string.Empty rather than null because RGtxt_commentaireMandatory reads Length
		/// without a null check. Empty passes the length validator, and 1 to 1000 characters are
		/// enforced otherwise.
		/// </summary>
		[Libelle("Commentaire complémentaire")]
		[StringLengthIgnoreEmptyStringValidator(1, 1000, Ruleset = "Perval2008")]
		[XmlElement(ElementName = "txt_commentaire")]
		public string CommentaireComplementaire
		{
			get { return _commentaireComplementaire; }
			set
			{
				if (_commentaireComplementaire != value)
				{
					_commentaireComplementaire = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.CommentaireComplementaire));
				}
			}
		}

		[Libelle("Achat dans le cadre d’un projet de défiscalisation")]
		public EnumOni AchatPourDefiscalisation
		{
			get { return _achatPourDefiscalisation; }
			set
			{
				if (_achatPourDefiscalisation != value)
				{
					_achatPourDefiscalisation = value;
					NotifyPropertyChanged(this.GetPropertyName(a => a.AchatPourDefiscalisation));
				}
			}
		}

		/// <summary>
		/// 1 to 200 characters, under Perval4_1 only.
		/// </summary>
		[StringLengthValidator(1, 200, MessageTemplate = "Entre 1 et 200 caractères", Ruleset = "Perval4_1")]
		[Libelle("Nom du rédacteur")]
		public string NomRedacteur
		{
			get { return _nomRedacteur; }
			set
			{
				if (_nomRedacteur != value)
				{
					_nomRedacteur = value;
					NotifyPropertyChanged("NomRedacteur");
				}
			}
		}

		[RangeValidatorDateTime(Ruleset = "Perval4_1")]
		[Libelle("Date de signature")]
		public DateTime DateSignature
		{
			// The default DateTime means "not entered". SetPresenceViager computes ages only when
			// the date differs from it, and ValidateMutationPrecedente compares it with the
			// previous mutation date.
			get { return _dateSignature; }
			set
			{
				if (_dateSignature != value)
				{
					_dateSignature = value;
					NotifyPropertyChanged("DateSignature");
				}
			}
		}

		[NotNullValidator(MessageTemplate = "Doit être renseigné", Ruleset = "Perval4_1")]
		[Libelle("Prix de transaction")]
		public decimal? PrixTransaction
		{
			get { return _prixTransaction; }
			set
			{
				if (_prixTransaction != value)
				{
					_prixTransaction = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.PrixTransaction));
				}
			}
		}

		public bool ShouldSerializePrixTransaction()
		{
			return PrixTransaction.HasValue;
		}
		public decimal PrixTransactionDecimal
		{
			get { return PrixTransaction.HasValue ? PrixTransaction.Value : decimal.Zero; }
		}

		[ObjectCollectionValidator(typeof(Vendeur), "Perval2008", Ruleset = "Perval2008")]
		[DisableHierarchicalValidation("Perval4_1")]
		[XmlElement("vendeur")]
		public BindingList<Vendeur> Vendeurs
		{
			get
			{
				// Created on first read with its ListChanged hook. XmlSerializer fills a get-only
				// collection through this getter, so the hook is attached before any seller is
				// added.
				if (_vendeurs == null)
				{
					_vendeurs = new BindingList<Vendeur>();
					_vendeurs.ListChanged += _vendeurs_ListChanged;
				}
				return _vendeurs;
			}

		}
		private void _vendeurs_ListChanged(object sender, ListChangedEventArgs e)
		{
			NotifyPropertyChanged(this.GetPropertyName(d => d.Vendeurs));
		}

		[XmlElement("v_typ_ind")]
		[Libelle("Type d'indivision des vendeurs")]
		[DefaultValue(EnumTypeIndivision._)]
		public EnumTypeIndivision TypeIndivisionVendeurs
		{
			get { return _typeIndivisionVendeurs; }
			set
			{
				if (_typeIndivisionVendeurs != value)
				{
					_typeIndivisionVendeurs = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TypeIndivisionVendeurs));
				}
			}
		}

		[ObjectCollectionValidator(typeof(PersonneMoralePerval), "Perval4_1", Ruleset = "Perval4_1")]
		public BindingList<PersonneMoralePerval> VendeursPersonneMorale4_1
		{
			get
			{
				if (_vendeursPersonneMorale4_1 == null)
				{
					// No ListChanged hook, unlike the legal-person list of acquirers. Adding a
					// seller here raises no event on this object.
					_vendeursPersonneMorale4_1 = new BindingList<PersonneMoralePerval>();
				}
				return _vendeursPersonneMorale4_1;
			}
		}
		[ObjectCollectionValidator(typeof(PersonnePhysiquePerval), "Perval4_1", Ruleset = "Perval4_1")]
		public BindingList<PersonnePhysiquePerval> VendeursPersonnePhysique4_1
		{
			get
			{
				if (_vendeursPersonnePhysique4_1 == null)
				{
					_vendeursPersonnePhysique4_1 = new BindingList<PersonnePhysiquePerval>();
				}
				return _vendeursPersonnePhysique4_1;
			}
		}


		[XmlElement("acquereur")]
		[ObjectCollectionValidator(typeof(Acquereur), "Perval2008", Ruleset = "Perval2008")]
		[DisableHierarchicalValidation("Perval4_1")]
		public BindingList<Acquereur> Acquereurs
		{
			get
			{
				if (_acquereurs == null)
				{
					_acquereurs = new BindingList<Acquereur>();
					// Every change to the 2008 acquirers recomputes the tax flag before notifying,
					// so listeners see the updated flag.
					_acquereurs.ListChanged += _acquereurs_ListChanged;
				}
				return _acquereurs;
			}
		}
		private void _acquereurs_ListChanged(object sender, ListChangedEventArgs e)
		{
			UpdateTaxePubliciteFonciere2008();
			NotifyPropertyChanged(this.GetPropertyName(d => d.Acquereurs));
		}
		public void UpdateTaxePubliciteFonciere2008()
		{
			// Acts only when there is at least one acquirer and all share one quality. Two
			// Secteur_Social acquirers set the flag to true, two Administration acquirers set it
			// to false, and an Administration plus a Secteur_Social leave it unchanged.
			if (Acquereurs != null && Acquereurs.Any() && !IsQualiteAcquereurs2008Differente())
			{
				TaxePubliciteFonciere = Acquereurs.ToList().Exists(o => o.Qualite == QualitePersonne.Professionnel_de_l_immobilier || 
																	o.Qualite == QualitePersonne.Secteur_Social);
			}
		}

		[XmlElement("a_typ_ind")]
		[DefaultValue(EnumTypeIndivision._)]
		[Libelle("Type d'indivision des acquéreurs")]
		public EnumTypeIndivision TypeIndivisionAcquereurs
		{
			get { return _typeIndivisionAcquereurs; }
			set
			{
				if (_typeIndivisionAcquereurs != value)
				{
					_typeIndivisionAcquereurs = value;
					NotifyPropertyChanged(this.GetPropertyName(d => d.TypeIndivisionAcquereurs));
				}
			}
		}

		[ObjectCollectionValidator(typeof(PersonneMoralePerval), "Perval4_1", Ruleset = "Perval4_1")]
		public BindingList<PersonneMoralePerval> AcquereursPersonneMorale4_1
		{
			get
			{
				if (_acquereursPersonneMorale4_1 == null)
				{
					_acquereursPersonneMorale4_1 = new BindingList<PersonneMoralePerval>();
					// Only the legal-person acquirers affect the 4_1 tax flag, so only this list
					// gets a handler.
					_acquereursPersonneMorale4_1.ListChanged += _acquereurs_4_1_ListChanged;
				}
				return _acquereursPersonneMorale4_1;
			}
		}

		[ObjectCollectionValidator(typeof(PersonnePhysiquePerval), "Perval4_1", Ruleset = "Perval4_1")]
		public BindingList<PersonnePhysiquePerval> AcquereursPersonnePhysique4_1
		{
			get
			{
				if (_acquereursPersonnePhysique4_1 == null)
				{
					_acquereursPersonnePhysique4_1 = new BindingList<PersonnePhysiquePerval>();
				}
				return _acquereursPersonnePhysique4_1;
			}
		}

		private void _acquereurs_4_1_ListChanged(object sender, ListChangedEventArgs e)
		{
			UpdateTaxePubliciteFonciere4_1();
		}

		public void UpdateTaxePubliciteFonciere4_1()
		{
			// Same rule as the 2008 version, applied to the legal-person acquirers and their
			// EnumQualitePartieMorale values.
			if (AcquereursPersonneMorale4_1 != null && AcquereursPersonneMorale4_1.Any() && !IsQualiteAcquereurs4_1Differente())
			{
				TaxePubliciteFonciere = AcquereursPersonneMorale4_1.ToList().Exists(o => o.Qualite == EnumQualitePartieMorale.ProfessionnelDeLImmobilier ||
																	o.Qualite == EnumQualitePartieMorale.SecteurSocial);
			}
		}


		public void UpdateBaseTaxable()
		{
			// No handler watches Droits, so callers must invoke this after editing rights. Rights
			// of 1000 and 500 give 1500. An empty list sums to 0 rather than null, which
			// ValidateBaseTaxable then rejects for being below 1.
			BaseTaxable = (decimal?)Droits.Sum(o => o.Basetaxable);
		}

		/// <summary>
		/// Each loan is validated with the Perval4_1 ruleset. AuPlus3CreditsMandatory limits the
		/// list to three loans under Perval2008.
		/// </summary>
		[ObjectCollectionValidator(typeof(Pret), "Perval4_1", Ruleset = "Perval4_1")]
		[Libelle("Prêts")]
		[XmlElement(ElementName = "pret")]
		public BindingList<Pret> Prets
		{
			get
			{
				if (_prets == null)
				{
					_prets = new BindingList<Pret>();
					_prets.ListChanged += _prets_ListChanged;
				}
				return _prets;
			}
		}
		private void _prets_ListChanged(object sender, ListChangedEventArgs e)
		{
			// PresencePret and MontantTotalEmprunte are computed from the list, so any add, remove
			// or reset must re-announce them for bound views.
			NotifyPropertyChanged(this.GetPropertyName(d => d.Prets));
			NotifyPropertyChanged(this.GetPropertyName(d => d.PresencePret));
			NotifyPropertyChanged(this.GetPropertyName(d => d.MontantTotalEmprunte));
		}
		public bool PresencePret
		{
			get { return Prets.Any(); }
		}

		public EnumOni PresencePretOuiNon
		{
			// The Oui/Non form of PresencePret for fields typed as EnumOni. There is never an
			// Inconnu result.
			get { return PresencePret ? EnumOni.Oui : EnumOni.Non; }
		}

		/// <summary>
		/// The selector is validated under all three rulesets, so rules on the detail object add to
		/// this object's results.
		/// </summary>
		[Libelle("Détail Bien")]
		[XmlElement(ElementName="detail_bien")]
		[ObjectValidator("Perval2008", Ruleset = "Perval2008")]
		[ObjectValidator("Perval2008Warning", Ruleset = "Perval2008Warning")]
		[ObjectValidator("Perval4_1", Ruleset = "Perval4_1")]
		public SelecteurDetailBien Selecteur
		{
			get
			{
                // Every read removes and then re-adds the same handler, so the selector and its
                // current active object always hold exactly one subscription, however often this
                // getter runs. An active object swapped in later gets hooked the next time
                // Selecteur is read. The setter attaches nothing until then.
                if (_selecteur == null)
                {
                    _selecteur = new SelecteurDetailBien();
                }
                if (_selecteur != null) _selecteur.PropertyChanged -= OnChildPropertyChanged;
                if (_selecteur != null) _selecteur.PropertyChanged += OnChildPropertyChanged;
                if (_selecteur.ActiveObject != null) _selecteur.ActiveObject.PropertyChanged -= OnChildPropertyChanged;
                if (_selecteur.ActiveObject != null) _selecteur.ActiveObject.PropertyChanged += OnChildPropertyChanged;
                return _selecteur;
			}
			set { _selecteur = value; }
		}

		[ObjectCollectionValidator(typeof(BienPerval), "Perval4_1", Ruleset = "Perval4_1")]
		public BindingList<BienPerval> Biens
		{
			get
			{
				// Same remove-then-add pattern as Selecteur, so a list assigned through the setter
				// is hooked on the next read and never twice.
				if (_biens == null) _biens = new BindingList<BienPerval>();
				if (_biens != null)
				{
					 _biens.ListChanged -= _biens_ListChanged;
					 _biens.ListChanged += _biens_ListChanged;
				}
				return _biens;
			}
			set{_biens = value;}
		}
		private void _biens_ListChanged(object sender, ListChangedEventArgs e)
		{
			// Without an active detail or a principal property there is nothing to copy the
			// surface into, or from.
			if (Selecteur.ActiveObject == null) return;
			if (BienPrincipal == null) return;
			UpdateSurfaceCadastrale4_1();
		}

		public void UpdateSurfaceCadastrale4_1()
		{
			if (BienPrincipal != null && Selecteur.ActiveObject != null && Selecteur.ActiveObject != null)
			{
				// Sums the parsed section surfaces of the principal property only: sections of 120
				// and 80 give 200.
				var cadastralSurface = BienPrincipal.CadastresCollection.Sum(o => o.SurfaceSectionInteger);
				Selecteur.ActiveObject.SurfaceCadastraleTotale = cadastralSurface;
				// A Local gets the cadastral total as its land surface only while that surface is
				// still 0. A value of 150 entered earlier stays 150.
				if (Selecteur.ActiveObject is Local && (Selecteur.ActiveObject as Local).SurfaceTerrainInteger == 0) (Selecteur.ActiveObject as Local).SurfaceTerrain = cadastralSurface;
			}
		}

		public BienPerval BienPrincipal
		{
			// Returns the first property flagged as principal, or null when none is flagged. Later
			// flagged properties are ignored.
			get { return Biens.Where(o => o.IsBienPrincipal).FirstOrDefault(); }
		}

		[ObjectCollectionValidator(typeof(Droits2008), "Perval4_1", Ruleset = "Perval4_1")]
		public BindingList<Droits2008> Droits
		{
			get
			{
				if (_droits == null)
				{
					// No ListChanged hook; UpdateBaseTaxable has to be called after changes.
					_droits = new BindingList<Droits2008>();
				}
				return _droits;
			}
		}

		protected override void NotifyPropertyChanged(String propertyName)
		{
			// Marking happens before the event is raised, so any handler that checks IsDirty
			// already sees true. Every setter, cascade and list handler above goes through here.
			MarkDirty();
			base.NotifyPropertyChanged(propertyName);
		}

		/// <summary>
		/// Runs every 2008 rule in turn. Each rule appends its own results, so one call reports all
		/// failures at once instead of stopping at the first.
		/// </summary>
		[SelfValidation(Ruleset = "Perval2008")]
		private void Validate2008(ValidationResults results)
		{
			RGaffectation_vMandatory(results);
			ValidateTauxTva(results);
			ValidateDateDebutBail(results);
			RGdat_mutprecMandatory(results);
			RGduree_bailMandatory(results);
			RGmnt_bouquetMandatory(results);
			RGmnt_comagence2008Mandatory(results);
			RGmnt_renteMandatory(results);
			RGnb_benefMandatory(results);
			RGon_comagence2008Mandatory(results);
			RGon_occup_aMandatory2008(results);
			RGon_occup_vMandatory2008(results);
			RGon_tpf2008Mandatory(results);
			RGtxt_commentaireMandatory(results);
			ValidateCodeOccupationBail(results);
			AuPlus3CreditsMandatory(results);
			AuMoinsUnAcquereur2008Mandatory(results);
			AuMoinsUnVendeur2008Mandatory(results);
		}

		/// <summary>
		/// The 4_1 rule list. Some rules are shared with Perval2008, such as the seller's use,
		/// lease dates and life-annuity amounts; the others read the 4_1 fields.
		/// </summary>
		[SelfValidation(Ruleset = "Perval4_1")]
		private void Validate4_1(ValidationResults results)
		{
			RGaffectation_vMandatory(results);
			RGduree_bailMandatory(results);
			RGmnt_bouquetMandatory(results);
			RGmnt_renteMandatory(results);
			RGon_occup_aMandatory4_1(results);
			RGon_occup_vMandatory4_1(results);
			RGon_tpf4_1Mandatory(results);
			RGtxt_commentaireMandatory(results);
			ValidateMontants(results);
			ValidateNumerateurDenominateur(results);
			ValidateViager(results);
			ViagerNbBenef(results);
			ValidateTypeIndivision(results);
			ValidateDateDebutBail(results);
			ValidateCodeOccupationBail(results);
			ValidateBail(results);
			ValidateCommissionAgenceTypeNegociation(results);
			ValidateCommissionAgence(results);
			ValidateMeubles(results);
			ValidatePrivationJouissance(results);
			ValidatePrixTransaction(results);
			ValidateMutationPrecedente(results);
			ValidateBaseTVA(results);
			ValidateTaux(results);
			ValidateBaseTaxable(results);
			ValidateOccupeVendeurOccupeAcquereur(results);
			ValidateEfaAnneeConstruction4_1(results);
			ValidateVEFALabelPerfEnergie(results);
		}

        void ValidateVEFALabelPerfEnergie(ValidationResults results)
        {
            // The check applies only to a VEFA sale on a dwelling-type detail whose label has been
            // filled in.
            if (NatureFormaliteDepotActe != EnumNatureFormaliteDepotActe.VenteEnEtatFuturDAchevement) return;
            if (!(Selecteur.ActiveObject is DetailBienAbstractLogement)) return;
            var detailDesBiens = Selecteur.ActiveObject as DetailBienAbstractLogement;
            //seulement si une valeur est renseignée
            if (detailDesBiens == null || detailDesBiens.LabelPerfEner == EnumTypePerfEner._) return;
            // Message
            var messageText = $"Pour une VEFA, seules les valeurs A et Z sont autorisées.";

            // Only A or Z pass. A label of C adds one error, attached to the detail object's
            // LabelPerfEner and not to this object.
            if (detailDesBiens.LabelPerfEner != EnumTypePerfEner.A && detailDesBiens.LabelPerfEner != EnumTypePerfEner.Z)
            {
                results.AddResult(new ValidationResult(messageText, Selecteur.ActiveObject, "LabelPerfEner", null, null));
            }
        }

        [Obsolete]
        void ValidateNatureActeClimatEnergie(ValidationResults results)
        {
            if (NatureFormaliteDepotActe == EnumNatureFormaliteDepotActe.VenteEnEtatFuturDAchevement) return;
            if (!(Selecteur.ActiveObject is DetailBienAbstractLogement)) return;
            var detailDesBiens = Selecteur.ActiveObject as DetailBienAbstractLogement;
            if (detailDesBiens == null) return;
            
            var messageText = $"Le type d'énergie 'Inconnu' est impossible avec la nature de l'acte '{NatureFormaliteDepotActe.GetDescription()}'";
            if (detailDesBiens.EtiquetteEnergie == EnumEtiquetteEnergie.Z)
            {
                results.AddResult(new ValidationResult(messageText, this, "NatureFormaliteDepotActe", null, null));
                results.AddResult(new ValidationResult(messageText, Selecteur.ActiveObject, "EtiquetteEnergie", null, null));
            }
            if (detailDesBiens.EtiquetteClimat == EnumEtiquetteClimat.Z)
            {
                results.AddResult(new ValidationResult(messageText, this, "NatureFormaliteDepotActe", null, null));
                results.AddResult(new ValidationResult(messageText, Selecteur.ActiveObject, "EtiquetteClimat", null, null));
            }
        }

        public void ValidateEfaAnneeConstruction4_1(ValidationResults results)
        {
            // Applies to any active detail that implements IConstruction. An empty construction
            // year is not checked.
            if (!(Selecteur.ActiveObject is IConstruction)) return;
            var construction = Selecteur.ActiveObject as IConstruction;
            if (construction == null) return;
            // Depends on the clock: a year after the current one is accepted only for a VEFA sale.
            // Otherwise the same message is added on this object's act nature and on the detail's
            // year.
            if (!string.IsNullOrEmpty(construction.AnneeConstruction) &&
                 construction.AnneeConstructionInteger > DateTime.Now.Year &&
                 NatureFormaliteDepotActe != EnumNatureFormaliteDepotActe.VenteEnEtatFuturDAchevement)
            {
                results.AddResult(new ValidationResult("Attention, pas d'état futur d'achèvement et année de construction postérieure à l'année en cours.", this, "NatureFormaliteDepotActe", null, null));
                results.AddResult(new ValidationResult("Attention, pas d'état futur d'achèvement et année de construction postérieure à l'année en cours.", Selecteur.ActiveObject, "AnneeConstruction", null, null));
            }
        }

        void ValidateOccupeVendeurOccupeAcquereur(ValidationResults results)
        {
            // Both parties cannot occupy at once. The result is a pair of Warning-category
            // entries, one on each flag.
            if ((OccupeParLAcquereur4_1 == EnumOni.Oui) && (OccupeParLeVendeur4_1 == EnumOni.Oui))
            {
                results.AddResult(new ValidationResult("Incohérence entre 'Confusion qualité locataire / propriétaire' et 'Occupé par le vendeur'.", this, "OccupeParLAcquereur4_1", null, ValidationCategory.Warning));
                results.AddResult(new ValidationResult("Incohérence entre 'Confusion qualité locataire / propriétaire' et 'Occupé par le vendeur'.", this, "OccupeParLeVendeur4_1", null, ValidationCategory.Warning));
            }
        }

        void ValidateBaseTaxable(ValidationResults results)
		{
			// Null is left to the NotNullValidator on the property, so only a value below 1, such
			// as 0 or 0.5, is reported here.
			if (BaseTaxable.HasValue && BaseTaxableDecimal < decimal.One)
				results.AddResult(new ValidationResult("Doit être supérieur ou égal à 1.", this, "BaseTaxable", null, null));
		}

		void ValidateTaux(ValidationResults results)
		{
			const int Hundred = 100;
			// For the communal, departmental and state rates, a value above 100 or exactly 0 is an
			// error. 100 itself passes and 100.01 fails. The VAT rate gets only the upper bound,
			// so a rate of 0 is accepted.
			if(TauxTaxeCommunale.HasValue && TauxTaxeCommunaleDecimal > (Decimal)Hundred) results.AddResult(new ValidationResult("Doit être inférieur à 100.00.", this, "TauxTaxeCommunale", null, null));
			if (TauxTaxeCommunale.HasValue && TauxTaxeCommunaleDecimal == decimal.Zero) results.AddResult(new ValidationResult("Doit être différent de zéro", this, "TauxTaxeCommunale", null, null));
			if (TauxTVA.HasValue && TauxTVA > (Decimal)Hundred) results.AddResult(new ValidationResult("Doit être inférieur à 100.00.", this, "TauxTVA", null, null));
			if (TauxTaxeDepartementale.HasValue && TauxTaxeDepartementaleDecimal > (Decimal)Hundred) results.AddResult(new ValidationResult("Doit être inférieur à 100.00.", this, "TauxTaxeDepartementale", null, null));
			if (TauxTaxeDepartementale.HasValue && TauxTaxeDepartementaleDecimal == decimal.Zero) results.AddResult(new ValidationResult("Doit être différent de zéro", this, "TauxTaxeDepartementale", null, null));
			if (TauxTaxeEtat.HasValue && TauxTaxeEtatDecimal > (Decimal)Hundred) results.AddResult(new ValidationResult("Doit être inférieur à 100.00.", this, "TauxTaxeEtat", null, null));
			if (TauxTaxeEtat.HasValue && TauxTaxeEtatDecimal == decimal.Zero) results.AddResult(new ValidationResult("Doit être différent de zéro", this, "TauxTaxeEtat", null, null));
		}

		void ValidateBaseTVA(ValidationResults results)
		{
			// A null rate is not equal to 0, so it does not return here and still demands a base.
			// A rate of 20 with no base gives "Doit être renseigné", and with a base of 0.5 it
			// gives the "at least 1" error.
			if (TauxTVA == decimal.Zero) return;
			if (!BaseTVA.HasValue) results.AddResult(new ValidationResult("Doit être renseigné", this, "BaseTVA", null, null));
			if (BaseTVA.HasValue && BaseTvaDecimal < decimal.One)
				results.AddResult(new ValidationResult("Doit être supérieur ou égal à 1.", this, "BaseTVA", null, null));
		}

		void ValidatePrixTransaction(ValidationResults results)
		{
			if (PrixTransaction.HasValue && PrixTransactionDecimal < decimal.One)
				results.AddResult(new ValidationResult("Doit être supérieur ou égal à 1.", this, "PrixTransaction", null, null));
		}

		void ValidateMutationPrecedente(ValidationResults results)
		{
			// A previous price requires its currency.
			if (PrixMutationPrecedente.HasValue)
			{
				if (DeviseMutationPrecedente == EnumDevise._)
					results.AddResult(new ValidationResult("Doit être renseigné", this, "DeviseMutationPrecedente", null, null));
			}
			// A chosen currency requires a price of at least 1.
			if (DeviseMutationPrecedente != EnumDevise._)
			{
				if (!PrixMutationPrecedente.HasValue) results.AddResult(new ValidationResult("Doit être renseigné", this, "PrixMutationPrecedente", null, null));
				if (PrixMutationPrecedente.HasValue && PrixMutationPrecedenteDecimal < decimal.One)
					results.AddResult(new ValidationResult("Doit être supérieur ou égal à 1.", this, "PrixMutationPrecedente", null, null));
			}
			// Either the type or the date of the previous mutation makes both of them required.
			if (TypeMutationPrecedente != EnumTypeMutationPrecedente._ || DateMutationPrecedente != DateTime.MinValue)
			{
				if (TypeMutationPrecedente == EnumTypeMutationPrecedente._)
				{
					results.AddResult(new ValidationResult("Obligatoire si la date de mutation précédente est renseignée.", this, "TypeMutationPrecedente", null, null));
				}
				if (DateMutationPrecedente == DateTime.MinValue)
				{
					results.AddResult(new ValidationResult("Obligatoire si le type de mutation précédente est renseigné.", this, "DateMutationPrecedente", null, null));
				}
				// With an unset signature date (the DateTime default), any entered previous date
				// is later than it, so both date fields get the error. Equal dates pass.
				if (DateSignature < DateMutationPrecedente)
				{
					results.AddResult(new ValidationResult(String.Format("La date de signature de l'acte ({0:d}) doit être postérieure à la date de mutation précédente ({1:d}).", DateSignature, DateMutationPrecedente), this, "DateSignature", null, null));
					results.AddResult(new ValidationResult(String.Format("La date de signature de l'acte ({0:d}) doit être postérieure à la date de mutation précédente ({1:d}).", DateSignature, DateMutationPrecedente), this, "DateMutationPrecedente", null, null));
				}
			}
		}

		void ValidateMeubles(ValidationResults results)
		{
			const int One = 1;
			// The amount is checked only when the furniture flag is set.
			if (!PresenceMontantMeubles) return;
			if (!MontantMeubles.HasValue)
			{
				results.AddResult(new ValidationResult("Doit être renseigné", this, "MontantMeubles", null, null));
			}
			if (MontantMeubles.HasValue && MontantMeubles < One)
			{
				results.AddResult(new ValidationResult("Doit être supérieur ou égal à 1.", this, "MontantMeubles", null, null));
			}	
		}

		void ValidatePrivationJouissance(ValidationResults results)
		{
			const int One = 1;
			// Only Oui triggers the checks; Non and Inconnu skip them all.
			if (PresencePrivationJouissance != EnumOni.Oui) return;
			if (PrivationJouissanceInclus == EnumOuiNonVide._)
			{
				results.AddResult(new ValidationResult("Doit être renseigné", this, "PrivationJouissanceInclus", null, null));
			}
			if (!ValeurPrivationJouissance.HasValue)
			{
				results.AddResult(new ValidationResult("Doit être renseigné", this, "ValeurPrivationJouissance", null, null));
			}
			if (ValeurPrivationJouissance.HasValue && ValeurPrivationJouissance < One)
			{
				results.AddResult(new ValidationResult("Doit être supérieur ou égal à 1.", this, "ValeurPrivationJouissance", null, null));
			}
		}

		void ValidateTypeIndivision(ValidationResults results)
		{
			// Joint ownership only matters from two natural-person acquirers upward. A single
			// acquirer is never checked.
			if (AcquereursPersonnePhysique4_1.Count() >= 2)
			{
				if (TypeIndivisionAcquereurs == EnumTypeIndivision._)
					results.AddResult(new ValidationResult("Le type d'indivision doit être renseigné si la vente comprend au moins 2 acquéreurs de type personne physique.",this, "TypeIndivisionAcquereurs",null, null));
                // Matrimonial joint ownership requires every party to be Marie or Remarie, so one
                // married and one single acquirer produce the error.
                if (TypeIndivisionAcquereurs == EnumTypeIndivision.IndivisionMatrimoniale && AcquereursPersonnePhysique4_1.Any(o => o.StatutMatrimonial != EnumSituationMatrimoniale.Marie && o.StatutMatrimonial != EnumSituationMatrimoniale.Remarie))
                    results.AddResult(new ValidationResult("Le type d'indivision doit être différent de 'Indivision Matrimoniale' si l'un des acquéreurs n'est pas au statut 'marié' ou 'remarié'.", this, "TypeIndivisionAcquereurs", null, null));
            }
			if (VendeursPersonnePhysique4_1.Count() >= 2)
			{
				if (TypeIndivisionVendeurs == EnumTypeIndivision._)
					results.AddResult(new ValidationResult("Le type d'indivision doit être renseigné si la vente comprend au moins 2 vendeurs de type personne physique.", this, "TypeIndivisionVendeurs", null, null));
                if (TypeIndivisionVendeurs == EnumTypeIndivision.IndivisionMatrimoniale && VendeursPersonnePhysique4_1.Any(o => o.StatutMatrimonial != EnumSituationMatrimoniale.Marie && o.StatutMatrimonial != EnumSituationMatrimoniale.Remarie))
                    results.AddResult(new ValidationResult("Le type d'indivision doit être différent de 'Indivision Matrimoniale' si l'un des vendeurs n'est pas au statut 'marié' ou 'remarié'.", this, "TypeIndivisionVendeurs", null, null));
            }

        }

        void ValidateViager(ValidationResults results)
		{
			bool validateResult = true;
			// Checks each age in turn, stopping at the first bad entry: "70" then "abc" gives a
			// single error. "-5" parses and passes.
			foreach (var s in AgeBeneficiaires4_1)
			{
				if (int.TryParse(s, out int i))
				{
					validateResult = i < 999;
				}
				else
				{
					validateResult = false;
				}
				if (!validateResult)
				{
					results.AddResult(new ValidationResult("Ne doit comporter que des caractères numériques inférieurs à 999.", this, "AgeBeneficiaires4_1", null, null));
					return;
				}
			}
		}

		void ViagerNbBenef(ValidationResults results)
		{
			// Applies only when there is a life annuity.
			if (!PresenceViager) return;
			if (!AgeBeneficiaires4_1.Any())
			{
				// A life annuity needs at least one beneficiary age. Otherwise the number of ages
				// is compared with the number of natural-person sellers, and 2 ages against 3
				// sellers gives a Warning that shows (2) and (3).
				results.AddResult(new ValidationResult("Si présence d'un viager, il doit y avoir au moins un bénéficiaire.", this, "AgeBeneficiaires4_1", null, null));
			}
			else if (AgeBeneficiaires4_1.Count() != VendeursPersonnePhysique4_1.Count())
				results.AddResult(new ValidationResult($"Le nombre de bénéficiaires du viager ({AgeBeneficiaires4_1.Count()}) devrait être égal au nombre de vendeurs ({VendeursPersonnePhysique4_1.Count()}).", this, "AgeBeneficiaires4_1", null, ValidationCategory.Warning));
		}

		void ValidateNumerateurDenominateur(ValidationResults results)
		{
			// If either part of the fraction is empty, none of these checks run.
			if (string.IsNullOrEmpty(NumerateurTypePropriete) || string.IsNullOrEmpty(DenominateurTypePropriete)) return;
			if (TypePropriete4_1 == EnumTypePropriete4_1._100PctPleinePropriete && NumerateurTypeProprieteInt == 1 && DenominateurTypeProprieteInt == 1)
			{
				results.AddResult(new ValidationResult("Incohérence entre Propriété et quotité.", this, "TypePropriete4_1", null, null));
				results.AddResult(new ValidationResult("Incohérence entre Propriété et quotité.", this, "NumerateurTypePropriete", null, null));
				results.AddResult(new ValidationResult("Incohérence entre Propriété et quotité.", this, "DenominateurTypePropriete", null, null));
			}
			else if (NumerateurTypeProprieteInt > DenominateurTypeProprieteInt)
			{
				results.AddResult(new ValidationResult("Le numérateur ne peut être supérieur au dénominateur.", this, "NumerateurTypePropriete", null, null));
			}
			else if (DenominateurTypeProprieteInt > 0 && NumerateurTypeProprieteInt == 0)
			{
				results.AddResult(new ValidationResult("Si le dénominateur est renseigné, le numérateur doit également être renseigné.", this, "NumerateurTypePropriete", null, ValidationCategory.Warning));
			}
		}

		void ValidateMontants(ValidationResults results)
		{
			// Bouquet pas validé si pas mobilier viager
			if (PresenceViager)
			{
				if (!MontantBouquet.HasValue)
				{
					results.AddResult(new ValidationResult("Doit être renseigné", this, "MontantBouquet", null, null));
				}
			}
			// Rente pas validée si pas présence viager 
			if (PresenceViager)
			{
				if (!MontantRente.HasValue)
				{
					results.AddResult(new ValidationResult("Doit être renseigné", this, "MontantRente", null, null));
				}
				if (MontantRente.HasValue && MontantRenteDecimal < decimal.One)
				{
					results.AddResult(new ValidationResult("Doit être supérieur ou égal à 1.", this, "MontantRente", null, null));
				}
			}
		}

		private void RGmnt_comagence2008Mandatory(ValidationResults results)
		{
			//Spec VEN.PERV.GES.345
			//obligatoire si type_neg different de X", le montant doit etre supérieur à 0.00 si type_nego == M, I, N
			if ((MontantCommissionAgenceDecimal != decimal.Zero && TypeNegociation != EnumTypeNegociation.Professionnel && TypeNegociation != EnumTypeNegociation.Professionnel) ||
				(MontantCommissionAgenceDecimal > decimal.Zero && (TypeNegociation == EnumTypeNegociation.Inconnu || TypeNegociation == EnumTypeNegociation.Particulier)))
			{
				results.AddResult(new ValidationResult("Incompatibilité entre le montant de la commission et le type de négociation.", this, "MontantCommissionAgence", null, null));
				results.AddResult(new ValidationResult("Incompatibilité entre le montant de la commission et le type de négociation.", this, "TypeNegociation", null, null));
			}
		}

		void ValidateCommissionAgenceTypeNegociation(ValidationResults results) {
			// A commission is required with Professionnel and forbidden with Inconnu or
			// Particulier. Both fields get the same message.
			if ((!PresenceCommission && (TypeNegociation == EnumTypeNegociation.Professionnel || TypeNegociation == EnumTypeNegociation.Professionnel)) ||
				(PresenceCommission && (TypeNegociation == EnumTypeNegociation.Inconnu || TypeNegociation == EnumTypeNegociation.Particulier)))
			{
				results.AddResult(new ValidationResult("Incompatibilité entre le montant de la commission agence et le type de négociation.", this, "PresenceCommission", null, null));
				results.AddResult(new ValidationResult("Incompatibilité entre le montant de la commission agence et le type de négociation.", this, "TypeNegociation", null, null));
			}
		}

		private bool RGBaseTvaInvalide()
		{
			return this.BaseTvaDecimal == decimal.Zero;
		}

		private void RGon_comagence2008Mandatory(ValidationResults results)
		{
			//Spec VEN.PERV.GES.300
			if (MontantCommissionAgenceDecimal > decimal.Zero && CommissionAgenceInclus == EnumOni.Inconnu) //On vérifie que les commissions sont renseignées si le montant est supérieur a 0
			{
				
				results.AddResult(new ValidationResult("Doit ëtre renseigné.", this, "CommissionAgenceInclus", null, null));
			}
			if (CommissionAgenceInclus == EnumOni.Oui && MontantCommissionAgenceDecimal <= decimal.Zero) //Sinon il faut vérifier que le montant soit bien supérieur a 0
				results.AddResult(new ValidationResult("S'il y a présence d'une commission d'agence, le montant de la commission d’agence doit être positif.", this, "MontantCommissionAgence", null, null));
			if (MontantCommissionAgenceDecimal == decimal.Zero && CommissionAgenceInclus != EnumOni.Non)
			{
				results.AddResult(new ValidationResult("Si le montant de la commission d’agence est à 0, il ne doit pas y avoir de commission d'agence.", this, "CommissionAgenceInclus", null, null));
			}
		}

		void ValidateCommissionAgence(ValidationResults results)
		{
			// This rule checks only the 4_1 "included" choice and that an amount was entered,
			// whatever its value.
			if (!PresenceCommission) return;
			if (CommissionAgenceInclus4_1 == EnumOuiNonVide._)
			{
				results.AddResult(new ValidationResult("Doit être renseigné", this, "CommissionAgenceInclus4_1", null, null));
			}
			if (!MontantCommissionAgence.HasValue) results.AddResult(new ValidationResult("Doit être renseigné", this, "MontantCommissionAgence", null, null));
		}

		private void AuMoinsUnVendeur2008Mandatory(ValidationResults results)
		{
			//Spec VEN.PERV.GES.290
			if (Vendeurs == null || Vendeurs.Count == 0)
			{
				results.AddResult(new ValidationResult("Le dépôt doit comporter au moins un vendeur.", this, "Vendeurs", null, null));
			}
		}

		private void AuMoinsUnAcquereur2008Mandatory(ValidationResults results)
		{
			//Spec VEN.PERV.GES.150
			if (Acquereurs == null || Acquereurs.Count == 0)
			{
				results.AddResult(new ValidationResult("Le dépôt doit comporter au moins un acquéreur.", this, "Acquereurs", null, null));
			}
		}

		private void RGnb_benefMandatory(ValidationResults results)
		{
			// The 2008 count is checked against the 2008 age list. Equal counts are then held to
			// 1..5: 0 ages with a count of 0 fails the range check, and so do 6 ages with a count
			// of 6.
			if(PresenceViager)
			{
				if(NombreBeneficiaires != AgesBeneficiaires.Count)
				{
					results.AddResult(new ValidationResult("Doit comporter exactement un âge pour chaque bénéficiaire du viager.", this, "NombreBeneficiaires", null, null));
				}
				else if(NombreBeneficiaires < 1 || NombreBeneficiaires > 5)
				{
                    results.AddResult(new ValidationResult("doit être compris entre 1 et 5.", this, "NombreBeneficiaires", null, null));
                }
			}
			else // si c'est pas viager, alors nombre de beneficiaire == 0
			{
				// Without a life annuity the count must be 0. Switching PresenceViager off already
				// sets it to 0.
				if(NombreBeneficiaires > 0)
				{
					results.AddResult(new ValidationResult("ne doit être renseigné que s'il s'agit d'un viager", this, "NombreBeneficiaires", null, null));
				}
			}
		}
			
		private void RGtxt_commentaireMandatory(ValidationResults results)
		{
			// Only a non-empty comment made of whitespace fails. "   " fails, while "" and " a"
			// pass. Null would throw here.
			if (CommentaireComplementaire.Length != 0 && CommentaireComplementaire.Trim().Length == 0)
			{
				results.AddResult(new ValidationResult("Tout caractère blanc au début du commentaire complémentaire doit être suivi par au moins un autre caractère, différent d'un blanc.", this, "CommentaireComplementaire", null, null));
			}
		}

		public void RGaffectation_vMandatory(ValidationResults results)
		{
			//spec VEN.PERV.GES.80
			if(OccupeParLeVendeur && AffectationVendeur != EnumTypeDestination.ResidencePrincipale)
				results.AddResult(new ValidationResult("Si le bien est occupé par le vendeur, le bien doit être en résidence principale.", this, "AffectationVendeur", null, null));
		}

		public void RGon_occup_aMandatory2008(ValidationResults results)
		{
			//spec VEN.PERV.GES.330
			if (OccupeParLAcquereur && DestinationBienApresAcquisition != EnumTypeDestination.ResidencePrincipale)
				results.AddResult(new ValidationResult("Si le bien est occupé par l'acquéreur, alors la destination du bien apres acquisition doit être 'Residence Principale'.", this, "DestinationBienApresAcquisition", null, null));
		}

		public void RGon_occup_aMandatory4_1(ValidationResults results)
		{
			//spec VEN.PERV.GES.330
			if (OccupeParLAcquereur4_1 == EnumOni.Oui && DestinationBienApresAcquisition != EnumTypeDestination.ResidencePrincipale)
				results.AddResult(new ValidationResult("Si le bien est occupé par l'acquéreur, alors la destination du bien apres acquisition doit être 'Residence Principale'.", this, "DestinationBienApresAcquisition", null, null));
		}

		public void RGon_occup_vMandatory2008(ValidationResults results)
		{
			//spec VEN.PERV.GES.310
			if (AffectationVendeur == EnumTypeDestination.ResidencePrincipale && !OccupeParLeVendeur)
				results.AddResult(new ValidationResult("Si le bien vendu était la résidence principale du vendeur, 'Occupé par le vendeur' doit être coché.", this, "OccupeParLeVendeur", null, null));
		}

		public void RGon_occup_vMandatory4_1(ValidationResults results)
		{
			// Only Oui counts; Inconnu and Non both fail. The AffectationVendeur setter already
			// writes Oui here when it switches to main residence.
			if (AffectationVendeur == EnumTypeDestination.ResidencePrincipale && OccupeParLeVendeur4_1 != EnumOni.Oui)
				results.AddResult(new ValidationResult("Si le bien vendu était la résidence principale du vendeur, 'Occupé par le vendeur' doit être à Oui.", this, "OccupeParLeVendeur4_1", null, null));
		}

		public void ValidateDateDebutBail(ValidationResults results)
		{
			//spec VEN.PERV.GES.180.Mandatory
			if (DateDebutBail != DateTime.MinValue && TypeBail == EnumTypeBail._ && CodeOccupation != EnumOccupation.Libre)
			{
				results.AddResult(new ValidationResult("Si la date de début de bail est renseignée, le type de bail doit l'être aussi.", this, "TypeBail", null, null));
			}
		}

		public void RGdat_mutprecMandatory(ValidationResults results)
		{
			//spec VEN.PERV.GES.255
			if (TypeMutationPrecedente != EnumTypeMutationPrecedente._ && DateMutationPrecedente == DateTime.MinValue)
			{
				results.AddResult(new ValidationResult("obligatoire si le type de mutation precedente est renseigné.", this, "DateMutationPrecedente", null, null));
			}
		}

		public void ValidateTauxTva(ValidationResults results)
		{
			// A null rate is not equal to 0, so a null rate with no base (read as 0) also produces
			// the error. Only an explicit rate of 0 avoids it.
			if (TauxTVA != decimal.Zero && BaseTvaDecimal == decimal.Zero)
			{
				results.AddResult(new ValidationResult("La base TVA doit être renseignée si le Taux de TVA est renseigné.", this, "BaseTVA", null, null));
			}
		}

		public void RGduree_bailMandatory(ValidationResults results)
		{
			//spec VEN.PERV.GES.175.Mandatory
			if (DureeBail != 0 && TypeBail == EnumTypeBail._ && CodeOccupation != EnumOccupation.Libre)
			{
				results.AddResult(new ValidationResult("ne peut contenir une valeur que si le type du bail est renseigné.", this, "DureeBail", null, null));
			}
		}

		public void RGmnt_bouquetMandatory(ValidationResults results)
		{
			//spec VEN.PERV.GES.265.Mandatory
			if (MontantBouquet > decimal.Zero && !PresenceViager)
			{
				results.AddResult(new ValidationResult("ne doit être renseigné que s'il s'agit d'un viager.", this, "MontantBouquet", null, null));
			}
		}

		public void RGmnt_renteMandatory(ValidationResults results)
		{
			//spec VEN.PERV.GES.270.Mandatory
			if (MontantRente > decimal.Zero && !PresenceViager)
			{
				results.AddResult(new ValidationResult("ne doit être renseigné que s'il s'agit d'un viager.", this, "MontantRente", null, null));
			}
		}

		public void AuPlus3CreditsMandatory(ValidationResults results)
		{
			// Spec C445
			if (Prets != null && Prets.Count > 3)
			{
				results.AddResult(new ValidationResult("Au plus trois crédits.", this, "Prets", null, null));
			}
		}

		public bool RGnum_typpropInvalideDenominateur2()
		{
			// Any type other than full ownership needs a denominator of at least 1. An unparsable
			// or empty denominator reads as 0 and makes this return true.
			if (TypePropriete != EnumTypePropriete.Pleine_propriete && DenominateurTypeProprieteInt < 1)
			{
				return true;
			}
			return false;
		}

		private void ValidateCodeOccupationBail(ValidationResults results)
		{
			// The CodeOccupation setter clears PresenceBail when it switches to Libre, so this
			// pair of errors appears when a lease is ticked afterwards or when the two values are
			// loaded together.
			if(CodeOccupation == EnumOccupation.Libre && PresenceBail)
			{
				results.AddResult(new ValidationResult("Si l'occupation est 'Libre', il ne peut y avoir présence d'un bail.", this, "PresenceBail", null, null));
				results.AddResult(new ValidationResult("Si l'occupation est 'Libre', il ne peut y avoir présence d'un bail.", this, "CodeOccupation", null, null));
			}
		}

		public void ValidateBail(ValidationResults results)
		{
			const int One = 1;
			// All lease checks are skipped when there is no lease.
			if (!PresenceBail) return;
			if (TypeBail != EnumTypeBail._ && CodeOccupation == EnumOccupation.Libre)
			{
				results.AddResult(new ValidationResult("Ne doit être renseigné que si le bien est occupé (partiellement ou en totalité).", this, "TypeBail", null, null));
			}
			// The rent is optional, but an entered rent must be at least 1.
			if(MontantLoyer.HasValue && MontantLoyer < One) results.AddResult(new ValidationResult("Doit être supérieur ou égal à 1.", this, "MontantLoyer", null, null));

			// DateTime.Now includes the time of day, so any start date later than the current
			// moment fails.
			if (DateDebutBail > DateTime.Now) results.AddResult(new ValidationResult("Ne peut être supérieur à la date du jour.", this, "DateDebutBail", null, null));
		}

		public void RGon_tpf2008Mandatory(ValidationResults results)
		{
			// Checks only when all acquirers share one quality, so reading the first acquirer
			// stands for all of them. With mixed qualities the flag is not checked.
			if (Acquereurs != null && Acquereurs.Count() > 0 && !IsQualiteAcquereurs2008Differente())
			{
				// Property professionals and the social sector must have the flag ticked.
				// Administration and SAFER must not: all-SAFER acquirers with the flag set produce
				// the second error.
				if(
					(Acquereurs.First().Qualite == QualitePersonne.Professionnel_de_l_immobilier || Acquereurs.First().Qualite == QualitePersonne.Secteur_Social)
					&& !this.TaxePubliciteFonciere)
				{
					results.AddResult(new ValidationResult("Cas de taxation au taux réduit de 0.6% quand la qualité de l'acquereur est 'professionnel de l'immobilier' ou 'secteur social'.", this, "TaxePubliciteFonciere", null, null));
				}
				else if ((Acquereurs.First().Qualite == QualitePersonne.Administration || Acquereurs.First().Qualite == QualitePersonne.SAFER) 
						&& this.TaxePubliciteFonciere == true)
				{
					results.AddResult(new ValidationResult("Pas de cas de taxation au taux réduit de 0.6% quand la qualité de l'acquereur est 'Administration' ou 'SAFER'.", this, "TaxePubliciteFonciere", null, null));
				}
			}
		}

		public void RGon_tpf4_1Mandatory(ValidationResults results)
		{
			if (AcquereursPersonneMorale4_1 != null && !IsQualiteAcquereurs4_1Differente())
			{
                // FirstOrDefault handles an empty legal-person list, which otherwise passes the
                // quality test because IsQualiteAcquereurs4_1Differente returns false on empty.
                PersonneMoralePerval firstAcq = AcquereursPersonneMorale4_1.FirstOrDefault();
                if(firstAcq == null)
                    return;

				if (
					(firstAcq.Qualite == EnumQualitePartieMorale.ProfessionnelDeLImmobilier || firstAcq.Qualite == EnumQualitePartieMorale.SecteurSocial)
					&& !this.TaxePubliciteFonciere)
				{
					results.AddResult(new ValidationResult("Cas de taxation au taux réduit de 0.6% quand la qualité de l'acquereur est 'professionnel de l'immobilier' ou 'secteur social'.", this, "TaxePubliciteFonciere", null, null));
				}
				else if ((firstAcq.Qualite == EnumQualitePartieMorale.Administration || firstAcq.Qualite == EnumQualitePartieMorale.SAFER) 
						&& this.TaxePubliciteFonciere == true)
				{
					results.AddResult(new ValidationResult("Pas de cas de taxation au taux réduit de 0.6% quand la qualité de l'acquereur est 'Administration' ou 'SAFER'.", this, "TaxePubliciteFonciere", null, null));
				}
			}
		}

		/// <summary>
		/// Results in this ruleset carry the Warning category, so they report the quotity fields
		/// without counting as errors.
		/// </summary>
		[SelfValidation(Ruleset = "Perval2008Warning")]
		private void ValidateWarnings2008(ValidationResults results)
		{
			RGnum_typprop(results);
			RGdenom_typprop2008Warning(results);
		}

		public void RGnum_typprop(ValidationResults results)
		{
			//spec VEN.PERV.GES.205 Warning
			if(TypePropriete == EnumTypePropriete.Pleine_propriete && NumerateurTypeProprieteInt != 0)
			{
				results.AddResult(new ValidationResult("n’est à renseigner que si le type de propriété est différent de 'Pleine propriéte'", this, "NumerateurTypePropriete", null, ValidationCategory.Warning));
			}
			else //RG8175.a, 175.a.1 et 175.a.2
			{
				if(DenominateurTypeProprieteInt > 0 && NumerateurTypeProprieteInt == 0)
				{
					results.AddResult(new ValidationResult("Si le dénominateur est renseigné, le numérateur doit également être renseigné.", this, "NumerateurTypePropriete", null, ValidationCategory.Warning));
				}
				else if(NumerateurTypeProprieteInt > DenominateurTypeProprieteInt)
				{
					results.AddResult(new ValidationResult("Le numérateur ne peut être supérieur au dénominateur.", this, "NumerateurTypePropriete", null, ValidationCategory.Warning));
				}
			}
		}

		public void RGdenom_typprop2008Warning(ValidationResults results)
		{
			//spec VEN.PERV.GES.210 Warning
			if(this.TypePropriete == EnumTypePropriete.Pleine_propriete && DenominateurTypeProprieteInt != 0)
			{
				results.AddResult(new ValidationResult("N’est à renseigner que si le type de propriété est différent de 'Pleine propriéte'", this, "DenominateurTypePropriete", null, ValidationCategory.Warning));
			}
			else //RG8185.a et 185.a.1
			{
				if (NumerateurTypeProprieteInt > 0 && DenominateurTypeProprieteInt == 0)
				{
					results.AddResult(new ValidationResult("Si le numérateur est renseigné, le dénominateur doit également être renseigné.", this, "DenominateurTypePropriete", null, ValidationCategory.Warning));
				}
			}
		}

		public bool IsDirty()
		{
			// Reading Selecteur creates the selector if needed and re-subscribes its handlers
			// before its own flag is consulted. A dirty selector wins over this object's flag.
			if (Selecteur.IsDirty()) return true;

			return _isDirty;
		}

		public void MarkDirty()
		{
			// Called from the overridden NotifyPropertyChanged, so it runs on every change to this
			// object or a hooked child.
			_isDirty = true;
		}

		public void MarkClean()
		{
			// Clears both this flag and the selector's. Changes in child lists raise notifications
			// that mark the object dirty again.
			_isDirty = false;
            Selecteur.MarkClean();
		}
		public bool IsQualiteAcquereurs2008Differente()
		{
			// An empty list gives false, and so does a single acquirer. An Administration plus a
			// SAFER gives true.
			if (!Acquereurs.Any()) return false;
			return Acquereurs.GroupBy(o => o.Qualite).Count() > 1;
		}
		public bool IsQualiteAcquereurs4_1Differente()
		{
			// Same test on the legal-person acquirers. The natural-person list is not consulted.
			if (!AcquereursPersonneMorale4_1.Any()) return false;
			return AcquereursPersonneMorale4_1.GroupBy(o => o.Qualite).Count() > 1;
		}
        private PartieBase FromIPersonnePervalToPartieBase(IPersonnePerval ipp)
        {
            PersonnePhysiquePerval ppp = null;
            PersonneMoralePerval pmp = null;
            if (ipp.IsPersonnePhysique)
            {
                ppp = new PersonnePhysiquePerval
                {
                    Qualite = EnumQualitePartiePhysique.Particulier,
                    StatutMatrimonial = ipp.StatutMatrimonial,
                    Profession = ipp.Profession,
                    CategorieSocioProfesionnelle4_1 =
                        PervalEnumTools.GetEnumProfession4_1FromEnumProfession2008(ipp.CategorieSocioProfesionnelle),
                    Nationalite = ipp.Nationalites.Any() ? ipp.Nationalites.First() : string.Empty,
                };
            }
            else
            {
                pmp = new PersonneMoralePerval
                {
                    Qualite = PervalEnumTools.GetEnumQualitePartieMoraleFromQualitePersonne(ipp.Qualite)
                };
            }
            PartieBase pb = null;
            if (ppp != null) pb = ppp;
            if (pmp != null) pb = pmp;
            if (pb == null) return null;
            pb.Identifiant = ipp.Identifiant;
            return pb;
        }
        private void OnChildPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // The sender's property name is raised again on this object, so listeners see selector
            // and detail changes as if they belonged to Descriptif. The change also marks this
            // object dirty.
            MarkDirty();
            NotifyPropertyChanged(e.PropertyName);
			// The detail-side trigger of the rule in the NatureFormaliteDepotActe setter: a VEFA
			// sale whose detail becomes Achevement forces Libre occupation, with the same cascade
			// through the CodeOccupation setter.
			if (e.PropertyName == "EtatFuturAchevement4_1")
			{
				if (NatureFormaliteDepotActe == EnumNatureFormaliteDepotActe.VenteEnEtatFuturDAchevement
					&& (Selecteur.ActiveObject as DetailBienAbstractComplex).EtatFuturAchevement4_1 == EnumTypeEtatFuturAchevement.Achevement)
				{
					CodeOccupation = EnumOccupation.Libre;
				}
            }
        }
    }
}
