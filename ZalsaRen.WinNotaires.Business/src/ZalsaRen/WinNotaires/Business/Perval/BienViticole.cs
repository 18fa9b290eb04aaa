/*
 * Holds the vineyard details of a property record on top of the agricultural base class, for two
 * rulesets, Perval2008 and Perval4_1. Each setter stores a value only when it changes and then
 * raises NotifyPropertyChanged. Several Oni setters also reset dependent fields when set to
 * anything but Oui, so bound forms stay consistent. Grape varieties and appellations exist both as
 * plain lists, checked by Perval2008, and as checkbox lists, checked by Perval4_1. Maj4_1 copies
 * the plain lists into the checkbox lists and moves three boolean flags into their Oni partners.
 * The SelfValidation methods add errors and warnings to a ValidationResults for the active
 * ruleset, while XmlElement names and ShouldSerialize methods shape the XML output.
 */
using System;
using System.Linq;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Common.Perval;
using System.ComponentModel;
using ZalsaRen.Common;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Data.Properties;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.Common.Extensions;
using Ralbenex.Common;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    /// <summary>
    /// HasSelfValidation makes the validation block also run the private methods marked
    /// SelfValidation below, each for the ruleset it names, alongside the property attribute
    /// validators.
    /// </summary>
    [HasSelfValidation]
    public class BienViticole : DetailBienAbstractAgricole, IPerval4_1
    {
        #region membres
        /// <summary>
        /// Backing fields for the properties below. For the Oni fields, Inconnu is the value the
        /// Perval4_1 domain validators reject with "Doit être renseigné".
        /// </summary>
        protected EnumTypeBienViticole _typeBienViticole;
        protected EnumOni _vignesOni;
        protected int? _surfaceVignes ;
        /// <summary>
        /// Plain list of grape varieties checked by the Perval2008 rules. Cepages creates it
        /// lazily, and Maj4_1 sets it back to null once its content is copied into _cepagesUi.
        /// </summary>
        protected BindingList<EnumTypeCepage?> _cepages;
        /// <summary>
        /// Checkbox form of the grape varieties. After Maj4_1 it holds one item per EnumTypeCepage
        /// member, and the Perval4_1 rules read which items are checked.
        /// </summary>
        protected BindingList<CheckedListItem<EnumTypeCepage?>> _cepagesUi;
        protected int? _ageMoyenVignes ;
        /// <summary>
        /// Boolean flags paired with the 4_1 Oni fields. Maj4_1 turns a true flag into Oui on its
        /// partner and resets the flag to false.
        /// </summary>
        protected bool _arrachageImminent;
        protected EnumOni _arrachageImminent4_1;
        protected EnumOni _aocOni;
        protected EnumOni _vdqsOni;
        protected EnumOni _vqprdOni;
        /// <summary>
        /// Appellations stored as text. Maj4_1 maps each entry back to an EnumAppellation through
        /// its description.
        /// </summary>
        protected BindingList<string> _appellations;
        protected BindingList<CheckedListItem<EnumAppellation?>> _appellationsUi;
        protected EnumOni _terresZoneAppellationOni;
        protected EnumOni _marqueOni;
        protected string _libelleMarqueVendue;
        protected decimal? _tauxRaisinsRouges;
        protected decimal? _tauxRaisinsBlancs;
        protected bool _vignifiePropriete;
        protected EnumOni _vinifiePropriete4_1;
        protected EnumOni _terresAVignesOni;
        protected int? _surfaceTerresAVigne ;
        protected bool _presenceTerresAgricoles;
        protected EnumOni _presenceTerresAgricoles4_1;
        #endregion


        #region Propriétés
        /// <summary>
        /// Under Perval2008 the negated domain validator rejects Inconnu, so a type must be chosen.
        /// NomFormFieldFormulaire ties the property to a named field of the form.
        /// </summary>
        [XmlElement("typ_vig")]
        [Libelle("Type de bien viticole")]
        [Description("Il s’agit de parcelles de terre et/ou de " +
                     "bâtiments à usage viticole. Sont codifiés en biens viticoles " +
                     "VI, les actes avec la désignation et/ou les renseignements " +
                     "suivants : Terres à vignes, Vignes plantées, Vignes en friche, " +
                     "Prairie, friches, oliviers…en AOC ou en VDQS, " +
                     "Bâtiments viticoles, cuves, cuviers, Caves viticoles de stockage. " +
                     "Lorsque l’acte mentionne la vente de parcelles de terres agricoles et de vignes :" +
                     "• on choisit le type de bien viticole lorsque la surface des vignes est " +
                     "supérieure à celles des terres d’autre nature ou si l’on connaît l’appellation indiquée car, " +
                     "dans cette hypothèse, la valeur des vignes est largement supérieure à celles des autres terres." +
                     " • on choisit le type de bien agricole lorsque la surface des terres " +
                     "agricoles est supérieure à celle des parcelles en nature de vignes ou de terres à " +
                     "vignes et que la région n’est pas viticole.")]
        [DomainValidatorAttribute(new object[] { EnumTypeBienViticole.Inconnu }, Negated=true, Ruleset="Perval2008", MessageTemplate="Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].type[0]")]
        public EnumTypeBienViticole TypeBienViticole
		{
			get { return _typeBienViticole; }
			set 
			{ 
				// The equality guard stops a repeated assignment of the same value from rerunning
				// the side effects below or raising a notification.
				if (_typeBienViticole != value)
				{
                    _typeBienViticole = value;
                    // Choosing Vert forces both building answers to Non and vine presence to Oui.
                    // These go through the property setters, so each raises its own notification
                    // before TypeBienViticole is notified.
                    if (_typeBienViticole == EnumTypeBienViticole.Vert)
                    {
                        BatimentPourHabitation = EnumOni.Non;
                        BatimentPourExploitation = EnumOni.Non;
                        VignesOni = EnumOni.Oui;
                    }
					NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, EnumTypeBienViticole>(this, o => o.TypeBienViticole));
				}
			}
		}

        [XmlElement("oni_vignes")]
        [Libelle("Présence de vignes")]
        [DomainValidatorAttribute(new object[] { EnumOni.Inconnu }, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].vignes[0]")]
		public EnumOni VignesOni 
		{
			get { return _vignesOni; }
			set 
			{ 
				if (_vignesOni != value)
				{
					_vignesOni = value;
                    // Reads the new value back through the getter. Any answer other than Oui,
                    // Inconnu included, clears SurfaceVignes, and that setter raises its
                    // notification before VignesOni does.
                    if (VignesOni != EnumOni.Oui)
                        SurfaceVignes = null;
					NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, EnumOni>(this, o => o.VignesOni));
				}
			}
		}

        /// <summary>
        /// The element name srf_ter_viticoles differs from the property name, so XML reading and
        /// writing depend on this attribute.
        /// </summary>
        [XmlElement(ElementName = "srf_ter_viticoles")]
        [Libelle("Surface des vignes")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].surfaceVignes[0]")]
        public int? SurfaceVignes
		{
			get { return _surfaceVignes; }
			set 
			{ 
				if (_surfaceVignes != value)
				{
					_surfaceVignes = value;
					NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, int?>(this, o => o.SurfaceVignes));
				}
			}
		}

		/// <summary>
		/// XmlSerializer consults ShouldSerializeSurfaceVignes before writing the property, so a
		/// null surface produces no srf_ter_viticoles element at all.
		/// </summary>
		public Boolean ShouldSerializeSurfaceVignes()
        {
            return SurfaceVignes.HasValue;
        }

        /// <summary>
        /// Gives a non-nullable number for calculations. Null reads as 0, so a zero surface cannot
        /// be told apart from an unset one here.
        /// </summary>
        public int SurfaceVignesInteger
        {
            get { return this.SurfaceVignes.HasValue ? this.SurfaceVignes.Value : 0; }
        }

        /// <summary>
        /// This collection property has only a getter, so XmlSerializer fills it by adding items to
        /// the list it returns. The getter therefore creates the list on first access and attaches
        /// the change handler then.
        /// </summary>
        [XmlElement(ElementName = "cod_cepage")]
        [Libelle("Cépages")]
        public System.ComponentModel.BindingList<EnumTypeCepage?> Cepages
		{
			get 
			{
                if (this._cepages == null)
                {
                    this._cepages = new BindingList<EnumTypeCepage?>();
                    this._cepages.ListChanged += _cepages_ListChanged;
                }
                return this._cepages; 
			}
		}

        /// <summary>
        /// Shared by both grape lists. A change to either list re-announces Cepages, CepagesUi and
        /// the derived CepagesUiString, so any binding that shows one of the three is refreshed.
        /// </summary>
        private void _cepages_ListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, BindingList<EnumTypeCepage?>>(this, o => o.Cepages));
            NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, BindingList<CheckedListItem<EnumTypeCepage?>>>(this, o => o.CepagesUi));
            NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, string>(this, o => o.CepagesUiString));
        }

        /// <summary>
        /// Reading this property creates an empty list with the change handler attached. The setter
        /// stores the given list as is and raises no notification.
        /// </summary>
        [Libelle("Cépages")]
        public BindingList<CheckedListItem<EnumTypeCepage?>> CepagesUi
        {
            get
            {
                if (this._cepagesUi == null)
                {
                    _cepagesUi = new BindingList<CheckedListItem<EnumTypeCepage?>>(); 
                    _cepagesUi.ListChanged += _cepages_ListChanged;
                }
                return this._cepagesUi; 
            }
            set
            {
                this._cepagesUi = value;
            }
        }

        /// <summary>
        /// Joins the descriptions of the checked items only. For example, two checked varieties
        /// give "A, B", and none gives an empty string. The property is refreshed only through
        /// _cepages_ListChanged.
        /// </summary>
        public string CepagesUiString
        {
            get
            {
                return String.Join(", ", this.CepagesUi.Where(o => o.IsChecked).Select(o => EnumTools.GetDescriptionOfEnum(o.EnumMember)).ToArray());
            }
        }

        [XmlElement(ElementName = "age_vignes")]
        [Libelle("Age moyen des vignes")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].ageMoyenVignes[0]")]
        public int? AgeMoyenVignes
		{
			get { return _ageMoyenVignes; }
			set 
			{ 
				if (_ageMoyenVignes != value)
				{
					_ageMoyenVignes = value;
					NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, int?>(this, o => o.AgeMoyenVignes));
				}
			}
		}

		public Boolean ShouldSerializeAgeMoyenVignes()
        {
            return this.AgeMoyenVignes.HasValue;
        }

        
        /// <summary>
        /// Null-to-zero view of the average age, in the same way as SurfaceVignesInteger.
        /// </summary>
        public int AgeMoyenVignesInteger
        {
            get { return this.AgeMoyenVignes.HasValue ? this.AgeMoyenVignes.Value : 0; }
        }

        /// <summary>
        /// Boolean answer serialized as on_arrachage. ArrachageImminent4_1 below holds the Oni
        /// answer and has no XmlElement attribute, so XmlSerializer writes it under its property
        /// name.
        /// </summary>
        [XmlElement(ElementName = "on_arrachage")]
        [Libelle("Arrachage imminent")]
        public bool ArrachageImminent
		{
			get { return _arrachageImminent; }
			set 
			{ 
				if (_arrachageImminent != value)
				{
					_arrachageImminent = value;
					NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, bool>(this, o => o.ArrachageImminent));
				}
			}
		}
        [Libelle("Arrachage imminent")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].arrachageImminent[0]")]
        public EnumOni ArrachageImminent4_1
        {
            get { return _arrachageImminent4_1; }
            set
            {
                if (_arrachageImminent4_1 != value)
                {
                    _arrachageImminent4_1 = value;
                    NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, EnumOni>(this, o => o.ArrachageImminent4_1));
                }
            }
        }

        /// <summary>
        /// The AOC, VDQS and VQPRD answers must each be filled, not Inconnu, under Perval4_1.
        /// </summary>
        [XmlElement("oni_aoc")]
        [Libelle("AOC")]
        [DomainValidatorAttribute(new object[] { EnumOni.Inconnu }, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
		public EnumOni AocOni 
		{
			get { return _aocOni; }
			set 
			{ 
				if (_aocOni != value)
				{
					_aocOni = value;
					NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, EnumOni>(this, o => o.AocOni));
				}
			}
		}

        [XmlElement("oni_vdqs")]
        [Libelle("Vignes vdqs")]
        [DomainValidatorAttribute(new object[] { EnumOni.Inconnu }, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public EnumOni VdqsOni
		{
			get { return _vdqsOni; }
			set 
			{ 
				if (_vdqsOni != value)
				{
					_vdqsOni = value;
					NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, EnumOni>(this, o => o.VdqsOni));
				}
			}
		}

        [XmlElement("oni_vqprd")]
        [Libelle("Vignes vqprd")]
        [DomainValidatorAttribute(new object[] { EnumOni.Inconnu }, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public EnumOni VqprdOni
		{
			get { return _vqprdOni; }
			set 
			{ 
				if (_vqprdOni != value)
				{
					_vqprdOni = value;
					NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, EnumOni>(this, o => o.VqprdOni));
				}
			}
		}

        /// <summary>
        /// Created lazily like Cepages, so XmlSerializer can add lib_appellation items to it. The
        /// setter notifies with a literal name, which must match the spelling Appelations.
        /// </summary>
        [XmlElement(ElementName = "lib_appellation")]
        [Libelle("Appellations")]
        public BindingList<String> Appelations
		{
			get 
			{
                if (this._appellations == null)
                {
                    this._appellations = new BindingList<string>();
                    this._appellations.ListChanged += _appellations_ListChanged;
                }
                return this._appellations; 
			}
			set
			{
				if( _appellations != value )
				{
					_appellations = value;
					NotifyPropertyChanged("Appelations");
				}
			}
		}
        
        /// <summary>
        /// Checkbox form of the appellations, built by Maj4_1 and checked by
        /// RGAppelation4_1Mandatory. Its getter and setter behave like those of CepagesUi.
        /// </summary>
        [Libelle("Appellations")]
        public BindingList<CheckedListItem<EnumAppellation?>> AppellationsUi
        {
            get
            {
                if (this._appellationsUi == null)
                {
                    _appellationsUi = new BindingList<CheckedListItem<EnumAppellation?>>();
                    _appellationsUi.ListChanged += _appellations_ListChanged;
                }
                return this._appellationsUi; 
            }
            set
            {
                this._appellationsUi = value;
            }
        }

		/// <summary>
		/// Handler for both appellation lists. It raises the same three notifications for
		/// appellations that _cepages_ListChanged raises for grape varieties.
		/// </summary>
		void _appellations_ListChanged(object sender, ListChangedEventArgs e)
		{
			NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, BindingList<string>>(this, o => o.Appelations));
			NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, BindingList<CheckedListItem<EnumAppellation?>>>(this, o => o.AppellationsUi));
            NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, string>(this, o => o.AppellationsUiString));
		}

        /// <summary>
        /// Comma-separated descriptions of the checked appellations. For example, two checked items
        /// give "X, Y".
        /// </summary>
        public string AppellationsUiString
        {
            get
            {
                return String.Join(", ", this.AppellationsUi.Where(o => o.IsChecked).Select(o => EnumTools.GetDescriptionOfEnum(o.EnumMember)).ToArray());
            }
        }

        /// <summary>
        /// The TerresAVignesOni setter forces this answer to Non whenever land for vines is not
        /// Oui.
        /// </summary>
        [XmlElement("oni_zone_appellation")]
        [Libelle("Terres en zone d'appellation")]
        [DomainValidatorAttribute(new object[] { EnumOni.Inconnu }, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].terresEnZoneAppelation[0]")]
        public EnumOni TerresZoneAppellationOni
        {
            get { return _terresZoneAppellationOni; }
            set
            {
                if (_terresZoneAppellationOni != value)
                {
                    _terresZoneAppellationOni = value;
                    NotifyPropertyChanged("TerresZoneAppellationOni");
                }
            }
        }

        [XmlElement("oni_marque")]
        [Libelle("Présence d'une marque")]
        [DomainValidatorAttribute(new object[] { EnumOni.Inconnu }, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].marque[0]")]
        public EnumOni MarqueOni
		{
			get { return _marqueOni; }
			set 
			{ 
				if (_marqueOni != value)
				{
					_marqueOni = value;
					NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, EnumOni>(this, o => o.MarqueOni));
				}
			}
		}

        /// <summary>
        /// The length validator runs under Perval2008 with bounds of 1 to 100.
        /// RGlib_marqueMandatory decides whether a name is needed at all, which is only when
        /// MarqueOni is Oui.
        /// </summary>
        [StringLengthIgnoreEmptyStringValidator(1, 100, MessageTemplate="Chaîne alphanumérique contenant entre 1 et 100 caractères.", Ruleset="Perval2008")]
        [XmlElementAttribute(ElementName="lib_marque")]
        [Libelle("Marque Vendue")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].libelleMarque[0]")]
        public string LibelleMarqueVendue
		{
			get { return _libelleMarqueVendue; }
			set 
			{ 
				if (_libelleMarqueVendue != value)
				{
					_libelleMarqueVendue = value; 
					NotifyPropertyChanged("LibelleMarqueVendue"); 
				} 
			}
		}

        /// <summary>
        /// Percentage of red grapes. ValidateTauxVinBlancTauxVinRouge requires it and the white
        /// percentage to add up to exactly 100, or to 0.
        /// </summary>
        [XmlElement(ElementName = "tx_vinrouge")]
        [Libelle("% de raisins rouges")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].raisinRouge[0]")]
        public decimal? TauxRaisinsRouges
		{
			get { return _tauxRaisinsRouges; }
			set 
            { 
                if (_tauxRaisinsRouges != value)
                { 
                    _tauxRaisinsRouges = value;
                    NotifyPropertyChanged("TauxRaisinsRouges");
                } 
            }
        }

        /// <summary>
        /// Leaves tx_vinrouge out of the XML when the rate is unset.
        /// </summary>
        public bool ShouldSerializeTauxRaisinsRouges()
        {
            return this.TauxRaisinsRouges.HasValue;
        }

        /// <summary>
        /// Null reads as 0, so the rate check can add the two rates without null tests.
        /// </summary>
        public decimal TauxRaisinsRougesDecimal
        {
            get { return this.TauxRaisinsRouges.HasValue ? this.TauxRaisinsRouges.Value : 0; }
        }

        [XmlElement(ElementName = "tx_vinblanc")]
        [Libelle("% de raisins blancs")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].raisinBlanc[0]")]
        public decimal? TauxRaisinsBlancs
		{
			get { return _tauxRaisinsBlancs; }
            set 
            { 
                if (_tauxRaisinsBlancs != value)
                { 
                    _tauxRaisinsBlancs = value;
                    NotifyPropertyChanged("TauxRaisinsBlancs");
                } 
            }
        }

        /// <summary>
        /// Leaves tx_vinblanc out of the XML when the rate is unset.
        /// </summary>
        public bool ShouldSerializeTauxRaisinsBlancs()
        {
            return this.TauxRaisinsBlancs.HasValue;
        }

        public decimal TauxRaisinsBlancsDecimal
        {
            get { return this.TauxRaisinsBlancs.HasValue ? this.TauxRaisinsBlancs.Value : 0; }
        }

        /// <summary>
        /// Boolean answer written as on_alapropriete. VinifiePropriete4_1 is its Oni partner, and
        /// Maj4_1 moves a true value across to it.
        /// </summary>
        [XmlElement(ElementName = "on_alapropriete")]
        [Libelle("Vignifié à la propriété")]
        public bool VignifiePropriete
		{
			get { return _vignifiePropriete; }
			set 
			{ 
				if (_vignifiePropriete != value)
				{
					_vignifiePropriete = value;
					NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, bool>(this, o => o.VignifiePropriete));
				}
			}
		}
        [Libelle("Vinifié à la propriété")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].vinifieSurPropriete[0]")]
        public EnumOni VinifiePropriete4_1
        {
            get { return _vinifiePropriete4_1; }
            set
            {
                if (_vinifiePropriete4_1 != value)
                {
                    _vinifiePropriete4_1 = value;
                    NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, EnumOni>(this, o => o.VinifiePropriete4_1));
                }
            }
        }

        [XmlElement("oni_ter_vignes")]
        [Libelle("Présence de terre à vignes")]
        [DomainValidatorAttribute(new object[] { EnumOni.Inconnu }, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].terresAVignes[0]")]
        public EnumOni TerresAVignesOni
		{
			get { return _terresAVignesOni; }
			set 
			{ 
				if (_terresAVignesOni != value)
				{
					_terresAVignesOni = value;
                    // Any answer other than Oui sets the appellation-zone answer to Non and clears
                    // the surface. Both changes go through their setters, so each raises its own
                    // notification before TerresAVignesOni does.
                    if (TerresAVignesOni != EnumOni.Oui)
                    {
                        TerresZoneAppellationOni = EnumOni.Non;
                        SurfaceTerresAVigne = null;
                    }
					NotifyPropertyChanged("TerresAVignesOni");
				}
			}
		}

        [XmlElement(ElementName = "srf_terresvignes")]
        [Libelle("Surface des terres à vignes")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].surfaceTerresAVignes[0]")]
        public int? SurfaceTerresAVigne
		{
            get { return _surfaceTerresAVigne; }
            set 
            { 
                if (_surfaceTerresAVigne != value)
                { 
                    _surfaceTerresAVigne = value;
                    NotifyPropertyChanged("SurfaceTerresAVigne");
                } 
            }
        }

        /// <summary>
        /// Leaves srf_terresvignes out of the XML when the surface is unset.
        /// </summary>
        public bool ShouldSerializeSurfaceTerresAVigne()
        {
            return this.SurfaceTerresAVigne.HasValue;
        }

        public int SurfaceTerresAVigneInteger
        {
            get { return this.SurfaceTerresAVigne.HasValue ? this.SurfaceTerresAVigne.Value : 0; }
        }

        /// <summary>
        /// Boolean used only by the Perval2008 rule RGsrf_ter_agricolesMandatory.
        /// PresenceTerresAgricoles4_1 is its Oni partner.
        /// </summary>
        [XmlElement("on_ter_agricoles")]
        [Libelle("Présence de terres agricoles")]
        public bool PresenceTerresAgricoles
        {
            get { return _presenceTerresAgricoles; }
            set
            {
                if (_presenceTerresAgricoles != value)
                {
                    _presenceTerresAgricoles = value; 
                    NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, bool>(this, o => o.PresenceTerresAgricoles));
                }
            }
        }
        [Libelle("Présence de terres agricoles")]
        [DomainValidatorAttribute(new object[] {EnumOni.Inconnu}, Negated = true, Ruleset="Perval4_1", MessageTemplate="Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].terresAgricoles[0]")]
        public EnumOni PresenceTerresAgricoles4_1
        {
            get { return _presenceTerresAgricoles4_1; }
            set
            {
                if (_presenceTerresAgricoles4_1 != value)
                {
                    _presenceTerresAgricoles4_1 = value;
                    NotifyPropertyChanged(Extensions.GetPropertyName<BienViticole, EnumOni>(this, b => b.PresenceTerresAgricoles4_1));
                    // This property's notification is raised first. For any answer other than Oui,
                    // the base SurfaceTerresAgricoles setter then runs with null.
                    if (_presenceTerresAgricoles4_1 != EnumOni.Oui)
                    {
                        SurfaceTerresAgricoles = null;
                    }
                }
            }
        }

        /// <summary>
        /// Decimal view of the base field _surfaceTotalBois for XML exchange. The getter turns null
        /// into 0. The setter writes only when the field is unset or the value differs, and the int
        /// cast truncates toward zero, so 12.7 is stored as 12. It writes the field directly and
        /// raises no notification.
        /// </summary>
        [XmlElement(ElementName = "srf_ter_boisees")]
        public decimal SurfaceTerresBoiseesPourEchangeTransim
        {
            get { return (decimal)(this._surfaceTotalBois ?? 0); }
            set { if (!_surfaceTotalBois.HasValue || ((decimal)_surfaceTotalBois.Value) != value) _surfaceTotalBois = (int)value; }
        }

        /// <summary>
        /// Follows the same pattern for _surfaceTerresAgricoles under srf_ter_agricoles. An unset
        /// field that receives 0 stores 0, not null.
        /// </summary>
        [XmlElement(ElementName = "srf_ter_agricoles")]
        public decimal SurfaceTerresAgricolesPourEchangeTransim
        {
            get { return (decimal)(this._surfaceTerresAgricoles ?? 0); }
            set { if (!_surfaceTerresAgricoles.HasValue || ((decimal)_surfaceTerresAgricoles.Value) != value) _surfaceTerresAgricoles = (int)value; }
        }

        /// <summary>
        /// Follows the same pattern for _surfaceParcellesBaties under srf_batie.
        /// </summary>
        [XmlElement(ElementName = "srf_batie")]
        public decimal SurfaceTotaleBatiePourEchangeTransim
        {
            get { return (decimal)(this._surfaceParcellesBaties ?? 0); }
            set { if (!_surfaceParcellesBaties.HasValue || ((decimal)_surfaceParcellesBaties.Value) != value) _surfaceParcellesBaties = (int)value; }
        }
        #endregion

		/// <summary>
		/// Puts the data into the Perval4_1 shape. It writes fields directly, so the flag changes
		/// raise no notifications. A false flag leaves its Oni partner untouched. Once the checkbox
		/// lists hold items, a second call leaves them as they are.
		/// </summary>
		public void Maj4_1()
		{
			if(_arrachageImminent)
			{
				_arrachageImminent4_1 = EnumOni.Oui;
				_arrachageImminent = false;
			}

			if(_presenceTerresAgricoles)
			{
				_presenceTerresAgricoles4_1 = EnumOni.Oui;
				_presenceTerresAgricoles = false;
			}

			if(_vignifiePropriete)
			{
				_vinifiePropriete4_1 = EnumOni.Oui;
				_vignifiePropriete = false;
			}

			// Runs only while the checkbox list is empty. Reading CepagesUi creates it if needed.
			// It is then replaced by a fresh list with one unchecked item per EnumTypeCepage
			// member, and each variety in Cepages checks its matching item. For example, two
			// stored varieties leave exactly those two checked.
			if(!CepagesUi.Any())
			{
				_cepagesUi = new BindingList<CheckedListItem<EnumTypeCepage?>>();
				((EnumTypeCepage[])Enum.GetValues(typeof(EnumTypeCepage)))
					.Select(o => new CheckedListItem<EnumTypeCepage?>{EnumMember =o})
					.ToList()
					.ForEach(o => _cepagesUi.Add(o));
				foreach (var item in this.Cepages)
				{
					// Any guards the call to Single, so an entry with no matching item, such as a
					// null in Cepages, is skipped. A duplicate entry just checks the same item
					// again.
					if (_cepagesUi.Any(o => o.EnumMember == item))
						_cepagesUi.Single(o => o.EnumMember == item).IsChecked = true;
				}
				// Dropping _cepages makes Cepages read as a new empty list from now on. The
				// handler is attached only after filling, so the additions above raise no
				// notifications.
				this._cepages = null;
				_cepagesUi.ListChanged += _cepages_ListChanged;
			}

			// Rebuilds the appellations in the same way, except that each stored string is first
			// turned back into an EnumAppellation through its description. A result with no
			// matching item is skipped by the Any check.
			if(!AppellationsUi.Any())
			{
				_appellationsUi = new BindingList<CheckedListItem<EnumAppellation?>>();
				((EnumAppellation[])Enum.GetValues(typeof(EnumAppellation)))
					.Select(o => new CheckedListItem<EnumAppellation?>{EnumMember =o})
					.ToList()
					.ForEach(o => _appellationsUi.Add(o));
				foreach (var item in this.Appelations)
				{
                    var appellationEnum = EnumTools.GetCorrespondingEnumFromDescription<EnumAppellation>(item);
					if (_appellationsUi.Any(o => o.EnumMember == appellationEnum))
                        _appellationsUi.Single(o => o.EnumMember == appellationEnum).IsChecked = true;
				}
				this._appellations = null;
				_appellationsUi.ListChanged += _appellations_ListChanged;
			}
		}

        /// <summary>
        /// Runs for the Perval2008 ruleset. It checks the plain Cepages and Appelations lists and
        /// the boolean PresenceTerresAgricoles, together with the brand and rate rules shared with
        /// Perval4_1.
        /// </summary>
        [SelfValidation(Ruleset="Perval2008")]
        private void Validate2008(ValidationResults results)
        {            
            this.RGCepage2008Mandatory(results);
            this.RGAppelation2008Mandatory(results);
            this.RGlib_marqueMandatory(results);
            this.ValidateTauxVinBlancTauxVinRouge(results);
            this.RGsrf_ter_agricolesMandatory(results);
        }

        /// <summary>
        /// Perval4_1 counterpart. It reads the checkbox lists and Oni answers and adds the
        /// surface-sum and per-surface checks. Each rule adds to results rather than throwing, so
        /// every failure is reported in one pass.
        /// </summary>
        [SelfValidation(Ruleset = "Perval4_1")]
        private void Validate4_1Mandatory(ValidationResults results)
        {
            this.ValidateSurfaceCadastraleTotale(results);
            this.RGCepage4_1Mandatory(results);
            this.RGAppelation4_1Mandatory(results);
            this.RGlib_marqueMandatory(results);
            this.RGsrf_terresvignesMandatory(results);
            this.ValidateTauxVinBlancTauxVinRouge(results);
			this.ValidateSurfaceTerresAgricoles(results);
			this.ValidateSurfaceTerresBoisees(results);
			this.ValidateSurfaceParcellesBaties(results);
        }

	    /// <summary>
	    /// This is only a warning: a built surface of zero is accepted but flagged.
	    /// </summary>
	    private void ValidateSurfaceParcellesBaties(ValidationResults results)
	    {
		    if (SurfaceParcellesBaties == 0)
			    results.AddResult(new ValidationResult("Attention, égal à 0.", this, "SurfaceParcellesBaties", null, ValidationCategory.Warning, null));
	    }

	    [SelfValidation(Ruleset="Perval2008Warning")]
        private void Validate2008Warning(ValidationResults results)
        {

        }

		/// <summary>
		/// Adds the integer forms of the built, agricultural, vine and wooded surfaces and compares
		/// the sum to the cadastral total. For example, 500 + 300 + 200 + 0 = 1000 against a total
		/// of 900 fails. The same message, holding both figures, is then attached to each of the
		/// four surfaces that is not null.
		/// </summary>
		private void ValidateSurfaceCadastraleTotale(ValidationResults results)
	    {
		    int somme = SurfaceParcellesBatiesInteger + SurfaceTerresAgricolesInteger + SurfaceTerresAVigneInteger
		                +SurfaceTotalBoisInteger;
		    if (somme > SurfaceCadastraleTotale)
		    {
			    String message = "La somme des surfaces de parcelles bâties, terres agricoles, vignes et de bois ("+ somme +" m²) ne doit pas dépasser la surface cadastrale totale du bien ("+ SurfaceCadastraleTotale +" m²)";
				if (SurfaceParcellesBaties != null)
					results.AddResult(new ValidationResult(message, this, "SurfaceParcellesBaties", null, ValidationCategory.Error, null));
				if (SurfaceTerresAgricoles != null)
					results.AddResult(new ValidationResult(message, this, "SurfaceTerresAgricoles", null, ValidationCategory.Error, null));
				if (SurfaceTerresAVigne != null)
					results.AddResult(new ValidationResult(message, this, "SurfaceTerresAVigne", null, ValidationCategory.Error, null));
				if (SurfaceTotalBois != null)
					results.AddResult(new ValidationResult(message, this, "SurfaceTotalBois", null, ValidationCategory.Error, null));
		    }
	    }

	    /// <summary>
        /// Règle "sont obligatoires": terres à vignes
        /// </summary>
        /// <param name="results"></param>
        private void RGsrf_terresvignesMandatory(ValidationResults results)
        {
            // A vine-land surface combined with an answer other than Oui is an error. The
            // TerresAVignesOni setter clears the surface when the answer changes, but a surface
            // set afterwards is caught here.
            if (SurfaceTerresAVigneInteger != 0 && TerresAVignesOni != EnumOni.Oui)
            {
                results.AddResult(new ValidationResult(Resource.pervalValErrorVitiTaVignes, this, "SurfaceTerresAVigne", null, ValidationCategory.Error, null));
            }
        }

        /// <summary>
        /// Counts the entries of the plain list. Maj4_1 leaves that list empty, after which this
        /// rule adds its error.
        /// </summary>
        private void RGCepage2008Mandatory(ValidationResults results)
        {
            if (this.Cepages.Count == 0)
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.viticoleValidationCepageErrorMsg, this, "Cepages", null, ValidationCategory.Error, null));
        }

        /// <summary>
        /// Requires at least one checked item, so an object whose CepagesUi is still empty fails
        /// even if Cepages has entries.
        /// </summary>
        private void RGCepage4_1Mandatory(ValidationResults results)
        {
            if (this.CepagesUi.Where(o => o.IsChecked).Any() == false)
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.viticoleValidationCepageErrorMsg, this, "CepagesUi", null, ValidationCategory.Error, null));
        }

        /// <summary>
        /// Counts the entries of the plain appellation list, which Maj4_1 leaves empty.
        /// </summary>
        private void RGAppelation2008Mandatory(ValidationResults results)
        {
            if (this.Appelations.Count == 0)
            {
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.viticoleValidationAppelationErrorMsg, this, "Appelations", null, ValidationCategory.Error, null));
            }
        }

        /// <summary>
        /// Requires at least one checked appellation in the checkbox list.
        /// </summary>
        private void RGAppelation4_1Mandatory(ValidationResults results)
        {
            if (this.AppellationsUi.Where(o => o.IsChecked).Any() == false)
            {
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.viticoleValidationAppelationErrorMsg, this, "AppellationsUi", null, ValidationCategory.Error, null));
            }
        }

        /// <summary>
        /// Only an answer of Oui makes the brand name required. Non or Inconnu with an empty name
        /// pass.
        /// </summary>
        private void RGlib_marqueMandatory(ValidationResults results)
        {
            if (string.IsNullOrEmpty(this.LibelleMarqueVendue) && this.MarqueOni == EnumOni.Oui)
            {
                results.AddResult(new ValidationResult(Ralbenex.WinNotaires.Data.Properties.Resource.pervalValErrorVitiLib, this, "LibelleMarqueVendue", null, ValidationCategory.Error, null));
            }
        }

        private void ValidateTauxVinBlancTauxVinRouge(ValidationResults results)
        {
            // Passes when the two rates sum to exactly 100 or to 0, with unset rates counted as 0.
            // For example, 60 red and 30 white sum to 90, so both fields get the error, while 60
            // and 40 pass. Decimal comparison is exact, so 33.3 + 66.6 fails.
            if ((this.TauxRaisinsBlancsDecimal + this.TauxRaisinsRougesDecimal) != 100 && (this.TauxRaisinsBlancsDecimal + this.TauxRaisinsRougesDecimal) != 0)
            {
                results.AddResult(new ValidationResult("les taux additionnés de vin blanc et rouge n'atteignent pas 100%", this, "TauxRaisinsBlancs", null, ValidationCategory.Error, null));
                results.AddResult(new ValidationResult("les taux additionnés de vin blanc et rouge n'atteignent pas 100%", this, "TauxRaisinsRouges", null, ValidationCategory.Error, null));
            }
        }

        private void RGsrf_ter_agricolesMandatory(ValidationResults results)
        {
            // Perval2008 form of the agricultural-surface rule, driven by the boolean flag instead
            // of the Oni answer.
            if (this.PresenceTerresAgricoles && this.SurfaceTerresAgricolesInteger == 0)
            {
                results.AddResult(new ValidationResult("Doit être renseigné et différent de zéro", this, "SurfaceTerresAgricoles", null, ValidationCategory.Error, null));
            }
        }

		private void ValidateSurfaceTerresAgricoles(ValidationResults results)
		{
			// With an answer of Oui, a surface of 0 is an error and 1 is a warning. The two tests
			// cannot both match, so at most one result is added.
			if (this.PresenceTerresAgricoles4_1 == EnumOni.Oui && this.SurfaceTerresAgricolesInteger == 0)
				results.AddResult(new ValidationResult("Doit être renseigné et différent de zéro", this, "SurfaceTerresAgricoles", null, ValidationCategory.Error, null));
            if (this.PresenceTerresAgricoles4_1 == EnumOni.Oui && this.SurfaceTerresAgricolesInteger == 1)
                results.AddResult(new ValidationResult("Attention, égal à 1.", this, "SurfaceTerresAgricoles", null, ValidationCategory.Warning, null));
		}

		private void ValidateSurfaceTerresBoisees(ValidationResults results)
		{
			// PresenceBois and SurfaceTotalBoisInteger come from the base class. A wooded presence
			// of Oui with a surface of zero is an error.
			if (this.PresenceBois == EnumOni.Oui && this.SurfaceTotalBoisInteger == 0)
				results.AddResult(new ValidationResult("Doit être renseigné et différent de zéro", this, "SurfaceTotalBois", null, ValidationCategory.Error, null));
		}
    }
}
