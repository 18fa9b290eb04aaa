namespace ZalsaRen.WinNotaires.Business.Perval
{
	using System.ComponentModel;
	using System.Linq.Expressions;
	using System.Xml.Serialization;

	using ZalsaRen.Common.Extensions;
	using ZalsaRen.Common.Validation;
	using ZalsaRen.Common.Validation.Validators;
	using ZalsaRen.WinNotaires.Common;

	using Ralbenex.Common;

	/// <summary>
	/// Agricultural property detail: building-use and woods answers must not be EnumOni._ under
	/// the Perval2008 ruleset, and the three surfaces feed their own XML elements and printed-form
	/// fields.
	/// </summary>
	public abstract class DetailBienAbstractAgricole : DetailBienAbstract
	{

		#region Champs privés - Constructeurs

		/// <summary>Stocker la valeur de la propriété 
		/// <see cref="BatimentPourHabitation" />
		/// </summary>
		protected EnumOni _batimentPourHabitation;

		/// <summary>Stocker la valeur de la propriété 
		/// <see cref="BatimentPourExploitation" />
		/// </summary>
		protected EnumOni _batimentPourExploitation;


		/// <summary>Stocker la valeur de la propriété 
		/// <see cref="SurfaceParcellesBaties" />
		/// </summary>
		protected int? _surfaceParcellesBaties;


		/// <summary>Stocker la valeur de la propriété 
		/// <see cref="SurfaceTerresAgricoles" />
		/// </summary>
		protected int? _surfaceTerresAgricoles;


		/// <summary>Stocker la valeur de la propriété 
		/// <see cref="PresenceBois" />
		/// </summary>
		protected EnumOni _presenceBois;


		/// <summary>Stocker la valeur de la propriété 
		/// <see cref="SurfaceTotalBois" />
		/// </summary>
		protected int? _surfaceTotalBois;


		/// <summary>Constructeur de l'objet.</summary>
		protected DetailBienAbstractAgricole()
		{
		}
		#endregion

		#region Propriétés / Accesseurs
		/// <summary>Renvoi ou défini la valeur de la propriété _batimentPourHabitation</summary>
		[XmlElement("oni_bat_habit")]
		[Libelle("Usage d'habitation")]
		[DomainValidator(EnumOni._, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].batimentUsageHabitation[0]")]
		public EnumOni BatimentPourHabitation
		{
			get { return _batimentPourHabitation; }
			set
			{
				// Notifies only on a real change, so rebinding the same value does not raise
				// PropertyChanged.
				if (_batimentPourHabitation != value)
				{
					_batimentPourHabitation = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.BatimentPourHabitation));
				}
			}
		}

		/// <summary>Renvoi ou défini la valeur de la propriété _batimentPourExploitation</summary>
		[XmlElement("oni_bat_exploit")]
		[Libelle("Usage d'exploitation")]
		[DomainValidator(EnumOni._, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].batimentUsageExploitation[0]")]
		public EnumOni BatimentPourExploitation
		{
			get { return _batimentPourExploitation; }
			set
			{
				if (_batimentPourExploitation != value)
				{
					_batimentPourExploitation = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.BatimentPourExploitation));
				}
			}
		}

		/// <summary>Renvoi ou défini la valeur de la propriété _surfaceParcellesBaties</summary>
		[XmlElement(ElementName = "srf_batie_m2")]
		[Libelle("Surface parcelles bâties")]
		[Description("Surface des parcelles bâties (sol) en m²: srf_batie_m2 + srf_terresagricoles_ca + srf_terresboisees_ca <= surface totale. Reprend les informations contenues dans la DIA")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].surfaceBatie[0]")]
		public int? SurfaceParcellesBaties
		{
			get { return _surfaceParcellesBaties; }
			set
			{
				if (_surfaceParcellesBaties != value)
				{
					_surfaceParcellesBaties = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.SurfaceParcellesBaties));
				}
			}
		}

		/// <summary>
		/// XmlSerializer picks this up by name: srf_batie_m2 is omitted instead of written empty
		/// when no surface was entered.
		/// </summary>
		public bool ShouldSerializeSurfaceParcellesBaties()
		{
			return SurfaceParcellesBaties.HasValue;
		}

		/// <summary>
		/// Null reads as 0 here, so a sum such as 1200 + 0 + 350 = 1550 can be compared to the
		/// total surface even with a field left blank.
		/// </summary>
		public int SurfaceParcellesBatiesInteger { get { return SurfaceParcellesBaties.HasValue ? SurfaceParcellesBaties.Value : 0; } }

		/// <summary>Renvoi ou défini la valeur de la propriété _surfaceTerresAgricoles</summary>
		[XmlElement(ElementName = "srf_terresagricoles_ca")]
		[Libelle("Surface terres agricoles")]
		[Description("surface des terres agricoles en centiares: srf_batie_m2 + srf_terresagricoles_ca + srf_terresboisees_ca <= surface totale. Reprend les informations contenues dans la DIA.")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].surfaceTerresAgricoles[0]")]
		public int? SurfaceTerresAgricoles
		{
			get { return _surfaceTerresAgricoles; }
			set
			{
				if (_surfaceTerresAgricoles != value)
				{
					_surfaceTerresAgricoles = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.SurfaceTerresAgricoles));
				}
			}
		}

		/// <summary>
		/// Omits srf_terresagricoles_ca from the XML when the surface is null.
		/// </summary>
		public bool ShouldSerializeSurfaceTerresAgricoles()
		{
			return SurfaceTerresAgricoles.HasValue;
		}

		public int SurfaceTerresAgricolesInteger { get { return SurfaceTerresAgricoles.HasValue ? SurfaceTerresAgricoles.Value : 0; } }

		/// <summary>Renvoi ou défini la valeur de la propriété _presenceBois</summary>
		[XmlElement("oni_bois")]
		[Libelle("Présence de bois")]
		[DomainValidator(EnumOni._, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].bois[0]")]
		public EnumOni PresenceBois
		{
			get { return _presenceBois; }
			set
			{
				if (_presenceBois != value)
				{
					_presenceBois = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.PresenceBois));
					// Any answer other than ImageOui clears the wooded surface, so a stale area is
					// never kept or serialized once woods are declared absent or unanswered; this
					// runs after the PresenceBois notification.
					if (_presenceBois != EnumOni.ImageOui)
					{
						SurfaceTotalBois = null;
					}
				}
			}
		}

		/// <summary>Renvoi ou défini la valeur de la propriété _surfaceTotalBois</summary>
		[XmlElement(ElementName = "srf_terresboisees_ca")]
		[Libelle("Surface totale des bois")]
		[Description("surface des parcelles boisées en centiares: srf_batie_m2 + srf_terresagricoles_ca + srf_terresboisees_ca <= surface totale. Reprend les informations contenues dans la DIA.")]
		[NomFormFieldFormulaire("topmostSubform[0].Page1[0].surfaceTerreBoisee[0]")]
		public int? SurfaceTotalBois
		{
			get { return _surfaceTotalBois; }
			set
			{
				if (_surfaceTotalBois != value)
				{
					_surfaceTotalBois = value;
					NotifyPropertyChanged(this.GetPropertyName(o => o.SurfaceTotalBois));
				}
			}
		}

		/// <summary>
		/// XmlSerializer calls this by naming convention: srf_terresboisees_ca is written only when
		/// a value exists, so clearing it through PresenceBois also drops the element.
		/// </summary>
		public bool ShouldSerializeSurfaceTotalBois()
		{
			return SurfaceTotalBois.HasValue;
		}

		/// <summary>
		/// A null wooded surface counts as 0, as for the other Integer accessors.
		/// </summary>
		public int SurfaceTotalBoisInteger { get { return SurfaceTotalBois.HasValue ? SurfaceTotalBois.Value : 0; } }

		#endregion
	}
}
