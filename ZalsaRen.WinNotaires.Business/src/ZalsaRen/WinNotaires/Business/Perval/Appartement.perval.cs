using System;
using System.Linq;
using Ralbenex.Common;
using Ralbenex.WinNotaires.Data.Properties;
using ZalsaRen.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using ZalsaRen.Common.Extensions;
using System.Xml.Serialization;

namespace ZalsaRen.WinNotaires.Business.Perval
{
	[HasSelfValidation]
	public class Appartement : DetailBienAbstractLogement, IPerval4_1
	{
		protected EnumUsageAppartement _usageAppartement;
		protected EnumTypeAppartement _typeAppartement;
		protected decimal? _nombreNiveau;
		protected bool _isEtageInconnu;
		protected int? _nombreChambreService;
		protected int? _nombreCaves;
		protected bool _chauffageCentral;
		protected EnumOni _presenceChauffageCentral;
		protected bool _presenceLoggia;
		protected EnumOni _presenceLoggia4_1;
		protected EnumOrientation _codeOrientation;
		protected decimal? _fraisCopro;
		/// <summary>
		/// Defaults to Non, so new entries pass the Perval4_1 "must be filled" domain check unless
		/// it is set explicitly to Vide.
		/// </summary>
		protected EnumOni _presenceAscenseur = EnumOni.Non;
		protected TypeVue _codeVue;

		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].usage[0]")]
		[Libelle("Usage")]
		[DomainValidator(EnumUsageAppartement._, MessageTemplate = "Doit être renseigné", Ruleset = "Perval4_1", Negated = true)]
		public EnumUsageAppartement UsageAppartement
		{
			get { return _usageAppartement; }
			set
			{
				if (_usageAppartement != value)
				{
					_usageAppartement = value;
					NotifyPropertyChanged(this.GetPropertyName(m => m.UsageAppartement));
				}
			}
		}

		/// <summary>
		/// Le type de l'appartement. (EnumType)
		/// </summary>
		[XmlElement(ElementName = "typ_app")]
		[Libelle("Type d'appartement")]
		[DomainValidator(EnumTypeAppartement._, MessageTemplate = "Doit être renseigné", Ruleset = "Perval2008", Negated = true)]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].type[0]")]
		public EnumTypeAppartement TypeAppartement
		{
			get { return _typeAppartement; }
			set
			{
				if (_typeAppartement != value)
				{
					_typeAppartement = value;
					// The notification is raised before the room count is adjusted. Listeners
					// therefore see the type change first and the NombrePiecesPrincipales change
					// second.
					NotifyPropertyChanged(this.GetPropertyName(a => a.TypeAppartement));

					// Studio est forcément avec 1 pièce principale
					if (_typeAppartement == EnumTypeAppartement.ST)
						NombrePiecesPrincipales = 1;

					// Si chambre de service, pas de pièce principale
					if (_typeAppartement == EnumTypeAppartement.CH)
						NombrePiecesPrincipales = 0;
				}
			}
		}

		/// <summary>
		/// Le numero de l'etage
		/// </summary>
		[XmlElement(ElementName = "nbr_niveau")]
        [Libelle("Numéro d'étage")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].num-etage[0]")]
		public decimal? NombreNiveau
		{
			get { return _nombreNiveau; }
			set
			{
				if (_nombreNiveau != value)
				{
					_nombreNiveau = value;
					NotifyPropertyChanged(this.GetPropertyName(a => a.NombreNiveau));
				}
			}
		}
		/// <summary>
		/// Null floors are omitted from the XML rather than written as an empty element.
		/// </summary>
		public bool ShouldSerializeNombreNiveau(){return NombreNiveau != null;}

		/// <summary>
		/// A null floor reads as 0 here, so range checks that use this value treat an empty floor
		/// as floor 0.
		/// </summary>
		public decimal NombreNiveauDecimal
		{
			get { return NombreNiveau == null ? default (decimal) : NombreNiveau.Value; }
		}

		/// <summary>
		/// Si vrai signifie que l'etage ne doit pas être sérialisé.
		///  il n'est pas lié directement aux propriétes.
		/// </summary>
		public bool IsEtageInconnu
		{
			get { return _isEtageInconnu; }
			set
			{
				if (_isEtageInconnu != value)
				{
					_isEtageInconnu = value;
					NotifyPropertyChanged(this.GetPropertyName(o=>o.IsEtageInconnu));
				}
			}
		}

		/// <summary>
		/// Le nombre de chambres de services.
		/// </summary>
		[XmlElement(ElementName = "nbr_chambres_service")]
		[Libelle("Nombre de chambres de service")]
		[NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].nb-chambresService[0]")]
		public int? NombreChambreService
		{
			get { return _nombreChambreService; }
			set
			{
				if (_nombreChambreService != value)
				{
					_nombreChambreService = value;
					NotifyPropertyChanged(this.GetPropertyName(a => a.NombreChambreService));
				}
			}
		}

		/// <summary>
		/// Prédicat pour permettre de rendre la propriété NombreChambreService - 
		/// optionnelle dans le documentXML.
		/// </summary>
		/// <returns>Vrai si la propriété doit être inclue dans le documenxml.</returns>
		public bool ShouldSerializeNombreChambreService(){ return NombreChambreService != null;}

		/// <summary>
		/// Valeur integer de la propriété NombreChambreService
		/// </summary>
		public int NombreChambreServiceInteger
		{
			// A null count reads as 0. RGnbr_chambres_serviceMandatory therefore treats an empty
			// count as zero service rooms.
			get { return NombreChambreService != null ? NombreChambreService.Value : 0; }
		}

		/// <summary>
		/// Le nombre de caves
		/// </summary>
		[XmlElement(ElementName = "nbr_cave")]
		[Libelle("Nombre de caves")]
		[NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].nb-caves[0]")]
		public int? NombreCaves
		{
			get { return _nombreCaves; }
			set
			{
				if (_nombreCaves != value)
				{
					_nombreCaves = value;
					NotifyPropertyChanged(this.GetPropertyName(a => a.NombreCaves));
				}
			}
		}
		public bool ShouldSerializeNombreCaves(){ return NombreCaves != null;}
		public int NombreCavesInteger
		{
			get { return NombreCaves != null ? NombreCaves.Value : 0; }
		}

		/// <summary>
		/// Indique s'il y a un chauffage centraL.
		/// </summary>
		[XmlElement(ElementName = "on_chauffage_central")]
		[Libelle("Présence d'un chauffage central")]
		public bool ChauffageCentral
		{
			get { return _chauffageCentral; }
			set
			{
				if (_chauffageCentral != value)
				{
					_chauffageCentral = value;
					NotifyPropertyChanged(this.GetPropertyName(a => a.ChauffageCentral));
				}
			}
		}

		[Libelle("Présence d'un chauffage central")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].chauffageCentral[0]")]
		public EnumOni PresenceChauffageCentral
		{
			get { return _presenceChauffageCentral; }
			set
			{ 
				if(_presenceChauffageCentral != value)
				{
					_presenceChauffageCentral = value;
					NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceChauffageCentral));
				}
			}
		}

		/// <summary>
		/// Indique s'il y a un ascenseur.
		/// </summary>
		[XmlElement(ElementName = "oni_ascenseur")]
		[Libelle("Ascenseur")]
		[DomainValidator(EnumOni._, Ruleset = "Perval4_1", Negated = true, MessageTemplate = "Doit être renseigné")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].ascenseur[0]")]
		public EnumOni PresenceAscenseur
		{
			get { return _presenceAscenseur; }
			set
			{
				if (_presenceAscenseur != value)
				{
					_presenceAscenseur = value;
					NotifyPropertyChanged(this.GetPropertyName(a => a.PresenceAscenseur));
				}
			}
		}

		/// <summary>
		/// Indique s'il y a une loggia.
		/// </summary>
		[XmlElement(ElementName = "on_loggia")]
		[Libelle("Loggia")]
		public bool PresenceLoggia
		{
			get { return _presenceLoggia; }
			set
			{
				if (_presenceLoggia != value)
				{
					_presenceLoggia = value;
					NotifyPropertyChanged(this.GetPropertyName(a => a.PresenceLoggia));
					// Setting a loggia also turns on locaux annexes. Clearing the loggia does not
					// turn them off.
					if (_presenceLoggia)
						PresenceLocauxAnnexes = true;
				}
			}
		}
        
		/// <summary>
		/// Indique s'il y a une loggia.
		/// </summary>
		[Libelle("Présence de Loggia")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].loggia[0]")]
		public EnumOni PresenceLoggia4_1
		{
			get { return _presenceLoggia4_1; }
			set
			{
				if (_presenceLoggia4_1 != value)
				{
					_presenceLoggia4_1 = value;
					NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceLoggia4_1));
				}
			}
		}


		/// <summary>
		/// Le code de l'orientation. (EnumOrientation)
		/// </summary>
		[XmlElement(ElementName = "cod_orientation")]
		[Libelle("Orientation")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].orientation[0]")]
		public EnumOrientation CodeOrientation
		{
			get { return _codeOrientation; }
			set
			{
				if (_codeOrientation != value)
				{
					_codeOrientation = value;
					NotifyPropertyChanged(this.GetPropertyName(a => a.CodeOrientation));
				}
			}
		}

		/// <summary>
		/// Le montant des frais de copropriété annuel. (nullable Decimal)
		/// </summary>
		[XmlElement(ElementName = "mnt_fraiscop")]
		[Libelle("Frais de copropriété")]
		public decimal? FraisCopro
		{
			get { return _fraisCopro; }
			set
			{
				if (_fraisCopro != value)
				{
					_fraisCopro = value;
					NotifyPropertyChanged(this.GetPropertyName(a => a.FraisCopro));
				}
			}
		}

		/// <summary>
		/// Switch de serialisation du XMl
		/// </summary>
		public bool ShouldSerializeFraisCopro(){ return FraisCopro != null;}

		/// <summary>
		/// Montant des frais de copropriété annuel en decimal
		/// </summary>
		public decimal FraisCoproDecimal
		{
			// A null amount reads as zero, so the copro fee warnings never fire for an empty
			// field.
			get { return FraisCopro != null ? FraisCopro.Value : decimal.Zero; }
		}

		/// <summary>
		/// Indique le type de vue.
		/// </summary>
		[XmlElement(ElementName = "cod_vue")]
		[Libelle("Vue")]
		public TypeVue CodeVue
		{
			get { return _codeVue; }
			set
			{
				if (_codeVue != value)
				{
					_codeVue = value;
					NotifyPropertyChanged(this.GetPropertyName(a => a.CodeVue));
				}
			}
		}


        /// <summary>
        /// Converts an older entry to the 4.1 form. Each legacy bool moves into its EnumOni
        /// counterpart only when it is true; a false legacy value leaves the 4.1 field untouched,
        /// so an existing Oui is never reset. Fields are written directly, so no change
        /// notifications or setter side effects fire during the migration.
        /// </summary>
        public void Maj4_1()
        {
            // An étage stored as 99 in older entries marks an unknown floor and is not a real
            // floor number.
            const int valeurNiveauInconnu = 99;

            // The base class migrates the shared housing fields first; the jardin fields below are
            // declared there and handled after that call.
            base.Maj4_1();

            if (_chauffageCentral)
            {
                _presenceChauffageCentral = EnumOni.Oui;
                // Clearing the legacy flag makes the migration idempotent. Running it a second
                // time finds false and leaves the migrated value in place.
                _chauffageCentral = false;
            }

            if (_presenceLoggia)
            {
                _presenceLoggia4_1 = EnumOni.Oui;
                _presenceLoggia = false;
            }

            if (_presenceJardin)
            {
                _presenceJardin4_1 = EnumOni.Oui;
                _presenceJardin = false;
            }

			// Correction du mantis 4968
			// (Etage inconnu remplacé par la valeur 99).
			if (this.NombreNiveau == valeurNiveauInconnu)
			{
				this._isEtageInconnu = true;
				this._nombreNiveau = null;
			}

			// The appartement usage is copied from the generic logement usage by matching enum
			// descriptions, and only when it is still empty. The generic value is then cleared so
			// the copy happens once.
			if(UsageAppartement == EnumUsageAppartement._ && Usage != EnumUsageLogement._)
			{
				// This relies on both enums sharing the same description texts.
				_usageAppartement = Usage.GetDescription().GetCorrespondingEnumFromDescription<EnumUsageAppartement>();
				_usage = EnumUsageLogement._;
			}

        }
        
		[SelfValidation(Ruleset = "Perval2008")]
		private void Validate2008Mandatory(ValidationResults results)
		{
			RGnbr_chambres_serviceMandatory(results);
			this.ValidateMoinsDe5AnsEfa2008Mandatory(results);
			this.ValidateNbPieces2008(results);
			RGsrf_habMandatory(results);
		}
		[SelfValidation(Ruleset = "Perval2008Warning")]
		private void Validate2008Warning(ValidationResults results)
		{
			RGaa_constructionWarning(results);
			RGEfaCoproWarning(results);
			RGmnt_fraiscopWarning(results);
			RGnbr_caveWarning(results);
			ValidateEtage(results);
			this.ValidateNbrParkings(results);
			this.ValidateNombreSdb2008(results);
			ValidateNbrWc(results);

			ValidateNbPieces2008Warning(results);
			this.ValidateEfaAnneeConstruction2008Warning(results);
			this.ValidateEfaEpoqueConstruction2008(results);
			this.ValidateMoinsDe5AnsAnneeConstruction(results);

		}
		/// <summary>
		/// The 4.1 ruleset combines the mandatory checks and the warnings in one pass. 2008 splits
		/// them into two rulesets.
		/// </summary>
		[SelfValidation(Ruleset = "Perval4_1")]
		private void Validate4_1(ValidationResults results)
		{
			RGnbr_chambres_serviceMandatory(results);
			this.ValidateNbPieces(results);
			RGsrf_habMandatory(results);

			RGaa_constructionWarning(results);
			RGEfaCoproWarning(results);
			RGmnt_fraiscopWarning(results);
			RGnbr_caveWarning(results);
			ValidateEtage(results);
			this.ValidateNbrParkings(results);
			this.ValidateNombreSdb4_1(results);
			ValidateNbrWc(results);
			ValidateLots(results);

			this.ValidateMoinsDe5AnsEfa4_1Mandatory(results);
			this.ValidateEfaEpoqueConstruction4_1(results);
			this.ValidateMoinsAnsEpoqueConstruction(results);
			this.ValidateMoinsDe5AnsAnneeConstruction4_1Warning(results);
			// 4.1 adds a second year check parameterised at 1700 alongside
			// RGaa_constructionWarning, so a year under 1700 can be reported by both.
			this.ValidateAnneeConstructionWarning(results, 1700);

		}
		private void ValidateLots(ValidationResults results)
		{
			// Both checks can report at once only if the list is non-empty; an empty list only
			// adds the first error.
			if(!Lots.Any())
			{
				results.AddResult(new ValidationResult("Doit être renseigné", this,"Lots", null, ValidationCategory.Error));
			}

			// Each lot number is trimmed first, so " 0 " is rejected too. Other zero forms such as
			// "00" are not matched.
			if(Lots.Exists(o=>o.Trim()== "0"))
			{
				results.AddResult(new ValidationResult("Le(s) numéro(s) de lot doit être différent de 0.", this, "Lots", null, ValidationCategory.Error));
			}
		}
		#region Validations
		/// <summary>
		/// #4.11	Le logiciel doit interdire le calcul du devis dans les cas suivants :
		///		Le nombre de chambres de service ne doit pas dépasser 6, et doit être
		///		supérieur ou égal à 1 dans le cas d'un type "Chambre de service".
		/// </summary>
		/// <param name="results"></param>
		private void RGnbr_chambres_serviceMandatory(ValidationResults results)
		{
			// The branches are exclusive, so with more than 6 rooms the minimum-of-one check for
			// the ChambreService type is not reported.
			if (NombreChambreServiceInteger > 6)
			{
				results.AddResult(new ValidationResult(Resource.pervalValErrorApptPlusDe6Chb, this, "NombreChambreService", null, ValidationCategory.Error));
			}
			else if (TypeAppartement == EnumTypeAppartement.CH && NombreChambreServiceInteger < 1)
			{
				results.AddResult(new ValidationResult(Resource.pervalValErrorApptNbChb, this, "NombreChambreService", null, ValidationCategory.Error));
			}
		}

		/// <summary>
		/// #4.14	Le logiciel doit proposer à l’utilisateur de saisir une information dans les cas suivants :
		///				Le nombre de caves est supérieur à 10.
		/// </summary>
		/// <param name="results"></param>
		private void RGnbr_caveWarning(ValidationResults results)
		{
			if (NombreCavesInteger > 10)
			{
				results.AddResult(new ValidationResult(Resource.pervalValWarningApptPlus10Caves, this, "NombreCaves", null, ValidationCategory.Warning));
			}
		}

		/// <summary>
		/// #4.20	Cas ou l'efa est en stat neuf.
		/// </summary>
		private void RGEfaCoproWarning(ValidationResults results)
		{
			if (EtatFuturAchevement && FraisCoproDecimal > decimal.Zero)
                results.AddResult(new ValidationResult(Resource.pervalValWarningApptFraisCoproEfa, this, "FraisCopro", null, ValidationCategory.Warning));
		}

		/// <summary>
		/// #4.21	Le logiciel doit proposer à l’utilisateur de saisir une information dans les cas suivants :
		///				le montant des charges annuelles est superieur à 3000 Euros.
		/// </summary>
		private void RGmnt_fraiscopWarning(ValidationResults results)
		{
			if (FraisCoproDecimal > 3000)
				results.AddResult(new ValidationResult(Resource.pervalValWarningApptFraisCopro, this, "FraisCopro", null, ValidationCategory.Warning));
		}

		/// <summary>
		/// #4.24	Le système doit interdire le calcul de devis dans les cas suivants:
		///				L'étage ne doit pas être vide.
		///	#4.25	Le logiciel doit proposer à l’utilisateur de saisir une information dans les cas suivants :
		///				Cas ou l'étage est inférieur à -2.
		/// </summary>
		/// <param name="results"></param>
		private void ValidateEtage(ValidationResults results)
		{
			// When the floor is unknown, neither the empty check nor the below −2 check runs.
			if(IsEtageInconnu)
				return;

			if (NombreNiveau == null)
			{
				// 4.24
				results.AddResult(new ValidationResult("L'élément ne doit pas être vide", this, "NombreNiveau", null, ValidationCategory.Error));
			}

			// This check still runs when the floor is null, because null reads as 0; the two
			// checks are independent.
			if (NombreNiveauDecimal < -2)
			{
				// 4.25
				results.AddResult(new ValidationResult("Attention, inférieur à -2.", this, "NombreNiveau", null, ValidationCategory.Warning));
			} 
		}

		/// <summary>
		/// #4.27	Le logiciel doit interdire le calcul du devis dans les cas suivants :
		///				L'élement ne doit pas être vide
		///	#4.28	Le logiciel doit proposer a l'utilsateur de saisir une information dans les cas suivants :
		///				Le nombre de parkings est supérieur à 4.
		/// </summary>
		/// <param name="results"></param>
		private void ValidateNbrParkings(ValidationResults results)
		{
			// When the parking count is unknown, both checks are skipped, in the same way as for
			// the floor.
			if(IsNombreParkingInconnu)
				return;

			if(NombreParking == null)
			{
				results.AddResult(new ValidationResult("L'élément ne doit pas être vide", this, "NombreParking", null, ValidationCategory.Error));
			}

			if(NombreParkingInteger > 4)
			{
				results.AddResult(new ValidationResult("Attention, supérieur à 4.", this, "NombreParking", null, ValidationCategory.Warning));
			}
		}

		private void ValidateNombreSdb2008(ValidationResults results)
		{
			// 99 excludes the bathroom count from the checks in the 2008 rules. The 4.1 rules use
			// IsNombreSdbInconnu instead.
			if (NombreSdbInteger != 99)
			{
				if (NombreSdbInteger > 5)
				{
					results.AddResult(new ValidationResult(Resource.pervalValWarningApptPlus5Sdb, this, "NombreSdb", null, ValidationCategory.Warning));
				}
				else if (NombreSdbInteger > NombrePiecesPrincipalesInteger)
				{
					results.AddResult(new ValidationResult(Resource.pervalValWarningApptPlusSdb, this,"NombreSdb", null, ValidationCategory.Warning));
				}
			}
		}
		private void ValidateNombreSdb4_1(ValidationResults results)
		{

			if (IsNombreSdbInconnu == false)
			{
                if (NombreSdb == null)
                {
                    results.AddResult
                        (new ValidationResult
                             ("Doit être renseigné",
                              this,
                              "NombreSdb",
                              null,
                              ValidationCategory.Error
                             )
                        );
                }
                else if (NombreSdbInteger > 5)
                {
                    results.AddResult(new ValidationResult(Resource.pervalValWarningApptPlus5Sdb, this, "NombreSdb", null, ValidationCategory.Warning));
                }
                else if (NombreSdbInteger > NombrePiecesPrincipalesInteger)
                {
                    results.AddResult(new ValidationResult(Resource.pervalValWarningApptPlusSdb, this, "NombreSdb", null, ValidationCategory.Warning));
                }
			}
		}
		private void ValidateNbrWc(ValidationResults results)
		{
			// The explicit null test is redundant with the integer fallback of 0, but it keeps the
			// intent that an empty field is never warned on.
			if (NombreWc != null &&  NombreWcInteger > 5)
				results.AddResult(new ValidationResult(Resource.pervalValWarningSuperieur5, this, "NombreWc", null, ValidationCategory.Warning));
		}


		/// <summary>
		///	#4.39	Le logiciel doit interdire le calcul du devis dans les cas suivants :
		///				Le nombre de pièces principales doit être non vide, sauf cas d'un type
		///				d'appartement "Chambre de service".
		/// </summary>
		/// <param name="results"></param>
		private void ValidateNbPieces2008(ValidationResults results)
		{
			// A ChambreService may have zero main rooms, which matches the type setter forcing 0.
			if (TypeAppartement != EnumTypeAppartement.CH && NombrePiecesPrincipalesInteger == 0)
			{
				results.AddResult(new ValidationResult("Doit être renseigné", this,"NombrePiecesPrincipales", null, ValidationCategory.Error));
			}
			else if (TypeAppartement == EnumTypeAppartement.ST && NombrePiecesPrincipalesInteger > 1)
			{
				results.AddResult(new ValidationResult(Resource.pervalValWarningApptStudioNbPieces, this, "NombrePiecesPrincipales", null, ValidationCategory.Error));
			}
		}
		private void ValidateNbPieces(ValidationResults results)
		{
			// In 4.1 a count over 10 is checked first and hides the Studio check. Over 10 with a
			// Studio, only the warning is reported.
			if (NombrePiecesPrincipalesInteger > 10)
			{
				results.AddResult(new ValidationResult(Resource.pervalValWarningSuperieur10, this, "NombrePiecesPrincipales", null, ValidationCategory.Warning));
			}
			else if (TypeAppartement != EnumTypeAppartement.CH && NombrePiecesPrincipalesInteger == 0)
			{
				results.AddResult(new ValidationResult("Doit être renseigné", this, "NombrePiecesPrincipales", null, ValidationCategory.Error));
			}
			else if (TypeAppartement == EnumTypeAppartement.ST && NombrePiecesPrincipalesInteger > 1)
			{
				results.AddResult(new ValidationResult(Resource.pervalValWarningApptStudioNbPieces, this,"NombrePiecesPrincipales", null, ValidationCategory.Error));
			}
		}

		/// <summary>
		///	La surface habitable doit être renseignée.
		///	La surface moyenne par pièce principale doit être comprise entre 8 et 60 m²,
		///	et ne pas dépasser 15 m² par chambre dans le cas d'une chambre de service.
		/// </summary>
		/// <param name="results"></param>
		private void RGsrf_habMandatory(ValidationResults results)
		{
			if (SurfaceHabitableInteger == 0)
				results.AddResult(new ValidationResult("Doit être renseigné", this, "SurfaceHabitable", null, ValidationCategory.Error));

			if (NombrePiecesPrincipalesInteger != 0)
			{
				// Both operands are ints, so the division truncates before the result is widened
				// to decimal: 130 m² over 3 rooms gives 43, not 43.33. A surface of 61 over 1 room
				// exceeds 60, but 121 over 2 rooms gives 60 and passes.
				decimal moyenne = SurfaceHabitableInteger / NombrePiecesPrincipalesInteger;
				if (moyenne > 60)
					results.AddResult(new ValidationResult("Attention, supérieur à 60 m² par pièce principale", this, "SurfaceHabitable", null, ValidationCategory.Error));
				if (moyenne < 8)
					results.AddResult(new ValidationResult("Attention, inférieur à 8 m² par pièce principale", this, "SurfaceHabitable", null, ValidationCategory.Error));
			}
			if (NombreChambreServiceInteger != 0)
			{
				// Integer division truncates here too: 31 m² over 2 service rooms gives 15, which
				// passes the 15 m² limit, while 32 over 2 gives 16 and fails.
				decimal moyenne = SurfaceHabitableInteger / NombreChambreServiceInteger;
				if (TypeAppartement == EnumTypeAppartement.CH && moyenne > 15)
					results.AddResult(new ValidationResult("Chaque pièce ne doit pas dépasser 15 m² dans un type d’appartement 'Chambre de service'", this, "SurfaceHabitable", null, ValidationCategory.Error));
			}
		}

		private void ValidateNbPieces2008Warning(ValidationResults results)
		{
			if (NombrePiecesPrincipalesInteger > 10)
			{
				// The warning-ruleset method files this result under the Error category, not
				// Warning.
				results.AddResult(new ValidationResult(Resource.pervalValWarningSuperieur10, this, "NombrePiecesPrincipales", null, ValidationCategory.Error));
			}
		}
		/// <summary>
		/// #4.52 - Le logiciel doit proposer à l’utilisateur de saisir une information dans les cas suivants :
		///				L'année de construction est inférieure à 1700. 
		/// </summary>
		private void RGaa_constructionWarning(ValidationResults results)
		{
			// The lower bound of 999 leaves out years with fewer than four digits, including 0 for
			// an empty year, so only four-digit years before 1700 are warned on.
			if (AnneeConstructionInteger < 1700 && AnneeConstructionInteger > 999)
			{
				results.AddResult(new ValidationResult(Resource.pervalValWarningAvant1700, this, "AnneeConstruction", null, ValidationCategory.Warning));
			}
		}
		#endregion
	}
}
