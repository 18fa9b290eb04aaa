/*
 * Holds the descriptive data shared by dwelling-type property records: room and parking counts,
 * condition, usage, annex flags, energy equipment and energy labels. Each field has a property
 * whose setter only writes and raises a change notification when the value actually differs.
 * Several setters also update other properties: any annex flag set to true turns on
 * PresenceLocauxAnnexes, and LabelPerfEner sets LabelBBC. Many facts are stored twice, as an older
 * bool and as an EnumOni with the 4_1 suffix, and renewable equipment is kept both as a flat enum
 * list and as a checked list. Maj4_1 moves data from the older shape into the newer one by writing
 * the fields directly.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Ralbenex.Common;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    /// <summary>
    /// Derived classes get every field as protected, so they can write a field directly and skip
    /// the setter's notification and side effects, as Maj4_1 does here.
    /// </summary>
    public abstract class DetailBienAbstractLogement : DetailBienAbstractComplex, ILogement, IPerval4_1
    {
        #region Attributes
        /// <summary>
        /// The bool fields are the older form of each yes/no fact. They carry the explicit XML
        /// element names such as on_primoacc. Each has an EnumOni twin suffixed 4_1, which only
        /// Maj4_1 fills from it.
        /// </summary>
        protected bool _primoAccedant;
        protected EnumOni _primoAccedant4_1;
        protected EnumOni _achatPourDefiscalisation;
        protected EnumOni _labelBBC;
        protected EnumUsageLogement _usage;
        /// <summary>
        /// Nullable counts: null means no value was entered. The matching ShouldSerialize method
        /// then leaves the element out, and the matching Integer property reads 0.
        /// </summary>
        protected int? _surfaceHabitable;
        protected int? _nombreWc;
        protected int? _nombrePiecesPrincipales;
        protected int? _nombreSdb;
        /// <summary>
        /// Set only together with a null count, when Maj4_1 turns a stored count of 99 into this
        /// flag.
        /// </summary>
        protected bool _isNombreSdbInconnu;
        protected int? _nombreParking;
        protected bool _isNombreParkingInconnu;
        protected EnumEtat _etat;
        protected bool _presenceLocauxAnnexes;
        protected bool _presenceTerrasse;
        protected EnumOni _presenceTerrasse4_1;
        protected bool _presenceBalcon;
        protected EnumOni _presenceBalcon4_1;
        protected bool _presenceCellier;
        protected EnumOni _presenceCellier4_1;
        protected bool _presenceGrenier;
        protected EnumOni _presenceGrenier4_1;
        protected bool _presenceJardin;
        protected EnumOni _presenceJardin4_1;
        protected bool _presencePiscine;
        protected EnumOni _presencePiscine4_1;
        protected bool _metreProfessionnel;
        protected EnumOni _metreProfessionnel4_1;
        protected EnumTypeEnergie _typeEnergie;
        /// <summary>
        /// Checked list of renewable equipment, one row per enum value once Maj4_1 has built it.
        /// EnergiesRenouvelablesString reads it, and it raises notifications through
        /// _energiesRenouvelables_ListChanged.
        /// </summary>
        protected BindingList<CheckedListItem<EnumEquipementEnergie?>> _energiesRenouvelables;
        /// <summary>
        /// Flat list of equipment values bound to the renouvelable XML element. Maj4_1 copies its
        /// values into the checked list and then drops it.
        /// </summary>
        protected BindingList<EnumEquipementEnergie> _energiesRenouvelablesPourEchangeTransim;
        protected EnumTypeVitrage _typeVitrage;
        protected EnumTypeMateriaux _typeMateriaux;
        protected EnumTypePerfEner _labelPerfEner;
        protected EnumEtiquetteEnergie _etiquetteEnergie;
        protected EnumEtiquetteClimat _etiquetteClimat;
        #endregion

        #region Properties

        [XmlElement("on_primoacc")]
        [Libelle("Primo accédant")]
        [System.ComponentModel.Category("Informations générales")]
        public bool PrimoAccedant
        {
            // Every setter in this class follows the same pattern: compare, assign, notify.
            // Assigning the value already held does nothing, so a binding that writes back an
            // unchanged value raises no event.
            set
            {
                if (!_primoAccedant.Equals(value))
                {
                    _primoAccedant = value;

                    // Notification comes after the assignment, so a handler that reads
                    // PrimoAccedant sees the new value.
                    NotifyPropertyChanged(this.GetPropertyName(m => m.PrimoAccedant));
                }
            }
            get { return _primoAccedant; }
        }

        [Libelle("Primo accédant")]
        public EnumOni PrimoAccedant4_1
        {
            set
            {
                if (_primoAccedant4_1 != value)
                {
                    _primoAccedant4_1 = value;

                    NotifyPropertyChanged(this.GetPropertyName(a => a.PrimoAccedant4_1));
                }
            }
            get { return _primoAccedant4_1; }
        }

        /// <summary>
        /// Has no XML element name and no validator, and Maj4_1 does not touch it. It is only ever
        /// set through this property.
        /// </summary>
        [Libelle("Achat dans le cadre d’un projet de défiscalisation")]
        public EnumOni AchatPourDefiscalisation
        {
            set
            {
                if (_achatPourDefiscalisation != value)
                {
                    _achatPourDefiscalisation = value;

                    NotifyPropertyChanged(this.GetPropertyName(a => a.AchatPourDefiscalisation));
                }
            }
            get { return _achatPourDefiscalisation; }
        }

        [Ralbenex.Common.NomFormFieldFormulaire("topmostSubform[0].Page1[0].labelBBC[0]")]
        [Libelle("Label construction BBC")]
        public EnumOni LabelBBC
        {
            set
            {
                if (_labelBBC != value)
                {
                    _labelBBC = value;

                    NotifyPropertyChanged(this.GetPropertyName(a => a.LabelBBC));
                }
            }
            get { return _labelBBC; }
        }

        /// <summary>
        /// Checked under the Perval2008 rule set, where the negated domain check rejects
        /// EnumUsageLogement._ with "Doit être renseigné".
        /// </summary>
        [XmlElement("cod_usage")]
        [Libelle("Usage")]
        [DomainValidator(EnumUsageLogement._, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        [DisableHierarchicalValidation("Perval4_1")]
        public EnumUsageLogement Usage
        {
            set
            {
                if (!_usage.Equals(value))
                {
                    _usage = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.Usage));
                }
            }
            get { return _usage; }
        }

        /// <summary>
        /// Under the Perval4_1 rule set, a null surface fails the not-null check. The Perval2008
        /// rules do not require it.
        /// </summary>
        [NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [XmlElement(ElementName = "srf_hab")]
        [Libelle("Surface habitable")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].surfaceHabitable[0]")]
        public int? SurfaceHabitable
        {
            set
            {
                if (_surfaceHabitable != value)
                {
                    _surfaceHabitable = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.SurfaceHabitable));
                }
            }
            get { return _surfaceHabitable; }
        }

        /// <summary>
        /// XmlSerializer consults ShouldSerializeSurfaceHabitable before writing srf_hab. For
        /// example, a null surface produces no srf_hab element, while 85 writes 85.
        /// </summary>
        public bool ShouldSerializeSurfaceHabitable()
        {
            return SurfaceHabitable.HasValue;
        }

        /// <summary>
        /// Gives non-nullable code a plain number. For example, a null surface reads 0 and 85 reads
        /// 85, so 0 cannot be told apart from "not entered" here.
        /// </summary>
        public int SurfaceHabitableInteger
        {
            get { return SurfaceHabitable.HasValue ? SurfaceHabitable.Value : 0; }
        }

        [XmlElement(ElementName = "nbr_wc")]
        [Libelle("WC")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].nb-WC[0]")]
        public int? NombreWc
        {
            set
            {
                if (_nombreWc != value)
                {
                    _nombreWc = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.NombreWc));
                }
            }
            get { return _nombreWc; }
        }

        public bool ShouldSerializeNombreWc()
        {
            return NombreWc.HasValue;
        }

        public int NombreWcInteger
        {
            get { return NombreWc.HasValue ? NombreWc.Value : 0; }
        }

        /// <summary>
        /// Required only by the Perval4_1 rule set, like SurfaceHabitable. NombreWc above has no
        /// such check.
        /// </summary>
        [NotNullValidator(Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [XmlElement(ElementName = "nbr_pieces")]
        [Libelle("Pièces principales")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].nb-pieces[0]")]
        public int? NombrePiecesPrincipales
        {
            set
            {
                if (_nombrePiecesPrincipales != value)
                {
                    _nombrePiecesPrincipales = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.NombrePiecesPrincipales));
                }
            }
            get { return _nombrePiecesPrincipales; }
        }

        public bool ShouldSerializeNombrePiecesPrincipales()
        {
            return NombrePiecesPrincipales.HasValue;
        }

        public int NombrePiecesPrincipalesInteger
        {
            get { return NombrePiecesPrincipales.HasValue ? NombrePiecesPrincipales.Value : 0; }
        }

        [XmlElement(ElementName = "nbr_sdb")]
        [Libelle("Salles de bain")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].nb-sallesdeBains[0]")]
        public int? NombreSdb
        {
            set
            {
                if (_nombreSdb != value)
                {
                    _nombreSdb = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.NombreSdb));
                }
            }
            get { return _nombreSdb; }
        }

        public bool ShouldSerializeNombreSdb()
        {
            return NombreSdb.HasValue;
        }

        public int NombreSdbInteger
        {
            get { return NombreSdb.HasValue ? NombreSdb.Value : 0; }
        }

        /// <summary>
        /// Kept apart from NombreSdb so that "unknown" does not have to be stored as a special
        /// count. It has no XML element name override.
        /// </summary>
        public bool IsNombreSdbInconnu
        {
            get { return _isNombreSdbInconnu; }
            set
            {
                if (_isNombreSdbInconnu != value)
                {
                    _isNombreSdbInconnu = value;

                    NotifyPropertyChanged(this.GetPropertyName(o => o.IsNombreSdbInconnu));
                }
            }
        }

        /// <summary>
        /// A count of 99 here is what Maj4_1 converts into IsNombreParkingInconnu with a null
        /// count.
        /// </summary>
        [XmlElement(ElementName = "nbr_parkings")]
        [Libelle("Parkings")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].nb-parkings[0]")]
        public int? NombreParking
        {
            set
            {
                if (_nombreParking != value)
                {
                    _nombreParking = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.NombreParking));
                }
            }
            get { return _nombreParking; }
        }

        public bool ShouldSerializeNombreParking()
        {
            return NombreParking.HasValue;
        }

        public int NombreParkingInteger
        {
            get { return NombreParking.HasValue ? NombreParking.Value : 0; }
        }

        public bool IsNombreParkingInconnu
        {
            get { return _isNombreParkingInconnu; }
            set
            {
                if (_isNombreParkingInconnu != value)
                {
                    _isNombreParkingInconnu = value;

                    NotifyPropertyChanged(this.GetPropertyName(o => o.IsNombreParkingInconnu));
                }
            }
        }

        /// <summary>
        /// The Perval4_1 rule set rejects EnumEtat.EtatInconnu, so a condition must be chosen
        /// before that validation passes.
        /// </summary>
        [XmlElement(ElementName = "cod_etat")]
        [Libelle("Etat")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].etat[0]")]
        [DomainValidator(EnumEtat.EtatInconnu, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public EnumEtat Etat
        {
            set
            {
                if (!_etat.Equals(value))
                {
                    _etat = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.Etat));
                }
            }
            get { return _etat; }
        }

        [XmlElement("on_annexes")]
        [Libelle("Présence de locaux annexes")]
        public bool PresenceLocauxAnnexes
        {
            // Besides direct assignment, the terrasse, balcon, cellier, grenier, jardin and
            // piscine setters also switch this flag on.
            set
            {
                if (!_presenceLocauxAnnexes.Equals(value))
                {
                    _presenceLocauxAnnexes = value;

                    NotifyPropertyChanged(this.GetPropertyName(a => a.PresenceLocauxAnnexes));
                }
            }
            get { return _presenceLocauxAnnexes; }
        }

        [XmlElement("on_terrasse")]
        [Libelle("Présence d'une terrasse")]
        public bool PresenceTerrasse
        {
            set
            {
                if (!_presenceTerrasse.Equals(value))
                {
                    _presenceTerrasse = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceTerrasse));

                    // Cascades only on true. Setting the terrasse back to false leaves
                    // PresenceLocauxAnnexes as it was, so the annex flag never goes off by itself.
                    // When the annex flag changes, it raises its own notification after the
                    // terrasse one.
                    if (_presenceTerrasse) PresenceLocauxAnnexes = true;
                }
            }
            get { return _presenceTerrasse; }
        }

        [Libelle("Présence d'une terrasse")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].terrasse[0]")]
        [DomainValidator(EnumOni._, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public EnumOni PresenceTerrasse4_1
        {
            set
            {
                if (_presenceTerrasse4_1 != value)
                {
                    _presenceTerrasse4_1 = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceTerrasse4_1));
                }
            }
            get { return _presenceTerrasse4_1; }
        }

        [XmlElement("on_balcon")]
        [Libelle("Présence d'un balcon")]
        public bool PresenceBalcon
        {
            set
            {
                if (!_presenceBalcon.Equals(value))
                {
                    _presenceBalcon = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceBalcon));

                    // Same one-way cascade as PresenceTerrasse: true forces PresenceLocauxAnnexes
                    // on, false leaves it unchanged.
                    if (_presenceBalcon)
                    {
                        PresenceLocauxAnnexes = true;
                    }
                }
            }
            get { return _presenceBalcon; }
        }

        [Libelle("Présence d'un balcon")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].balcon[0]")]
        [DomainValidator(EnumOni._, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public EnumOni PresenceBalcon4_1
        {
            set
            {
                if (_presenceBalcon4_1 != value)
                {
                    _presenceBalcon4_1 = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceBalcon4_1));
                }
            }
            get { return _presenceBalcon4_1; }
        }

        [XmlElement("on_cellier")]
        [Libelle("Présence d'un cellier")]
        public bool PresenceCellier
        {
            set
            {
                if (!_presenceCellier.Equals(value))
                {
                    _presenceCellier = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceCellier));

                    // Same one-way cascade into PresenceLocauxAnnexes as the other annex setters.
                    if (_presenceCellier)
                    {
                        PresenceLocauxAnnexes = true;
                    }
                }
            }
            get { return _presenceCellier; }
        }

        [Libelle("Présence d'un cellier")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].cellier[0]")]
        public EnumOni PresenceCellier4_1
        {
            set
            {
                if (_presenceCellier4_1 != value)
                {
                    _presenceCellier4_1 = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceCellier4_1));
                }
            }
            get { return _presenceCellier4_1; }
        }

        [XmlElement("on_grenier")]
        [Libelle("Présence d'un grenier")]
        public bool PresenceGrenier
        {
            set
            {
                if (!_presenceGrenier.Equals(value))
                {
                    _presenceGrenier = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceGrenier));

                    // Same one-way cascade into PresenceLocauxAnnexes as the other annex setters.
                    if (_presenceGrenier)
                    {
                        PresenceLocauxAnnexes = true;
                    }
                }
            }
            get { return _presenceGrenier; }
        }

        [Libelle("Présence d'un grenier")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].grenier[0]")]
        public EnumOni PresenceGrenier4_1
        {
            set
            {
                if (_presenceGrenier4_1 != value)
                {
                    _presenceGrenier4_1 = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceGrenier4_1));
                }
            }
            get { return _presenceGrenier4_1; }
        }

        [XmlElement(ElementName = "on_jardin")]
        [Libelle("Jardin")]
        public bool PresenceJardin
        {
            set
            {
                if (!_presenceJardin.Equals(value))
                {
                    _presenceJardin = value;

                    NotifyPropertyChanged(this.GetPropertyName(a => a.PresenceJardin));

                    // Same one-way cascade into PresenceLocauxAnnexes as the other annex setters.
                    if (_presenceJardin) PresenceLocauxAnnexes = true;
                }
            }
            get { return _presenceJardin; }
        }

        [Libelle("Présence de jardin(s)")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].jardin[0]")]
        public EnumOni PresenceJardin4_1
        {
            set
            {
                if (_presenceJardin4_1 != value)
                {
                    _presenceJardin4_1 = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresenceJardin4_1));
                }
            }
            get { return _presenceJardin4_1; }
        }

        [XmlElement("on_piscine")]
        [Libelle("Présence d'une piscine")]
        public bool PresencePiscine
        {
            set
            {
                if (!_presencePiscine.Equals(value))
                {
                    _presencePiscine = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresencePiscine));

                    // Same one-way cascade into PresenceLocauxAnnexes as the other annex setters.
                    if (_presencePiscine)
                    {
                        PresenceLocauxAnnexes = true;
                    }
                }
            }
            get { return _presencePiscine; }
        }

        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].piscine[0]")]
        [Libelle("Présence d'une piscine")]
        public EnumOni PresencePiscine4_1
        {
            set
            {
                if (_presencePiscine4_1 != value)
                {
                    _presencePiscine4_1 = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.PresencePiscine4_1));
                }
            }
            get { return _presencePiscine4_1; }
        }

        /// <summary>
        /// Not an annex flag, so setting it has no effect on PresenceLocauxAnnexes. Maj4_1 still
        /// converts it into MetreProfessionnel4_1.
        /// </summary>
        [XmlElement("on_metre")]
        [Libelle("Métré par un professionnel")]
        [System.ComponentModel.Category("Informations générales")]
        public bool MetreProfessionnel
        {
            set
            {
                if (!_metreProfessionnel.Equals(value))
                {
                    _metreProfessionnel = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.MetreProfessionnel));
                }
            }
            get { return _metreProfessionnel; }
        }

        [Libelle("Métré par un professionnel")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].metreParProfessionnel[0]")]
        public EnumOni MetreProfessionnel4_1
        {
            set
            {
                if (_metreProfessionnel4_1 != value)
                {
                    _metreProfessionnel4_1 = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.MetreProfessionnel4_1));
                }
            }
            get { return _metreProfessionnel4_1; }
        }

        [Libelle("Type d’énergie principale du logement")]
        [NomFormFieldFormulaire]
        public EnumTypeEnergie TypeEnergie
        {
            set
            {
                if (_typeEnergie != value)
                {
                    _typeEnergie = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.TypeEnergie));
                }
            }
            get { return _typeEnergie; }
        }

        [NomFormFieldFormulaire]
        [Libelle("Type d'équipement d’énergie renouvelable")]
        public BindingList<CheckedListItem<EnumEquipementEnergie?>> EnergiesRenouvelables
        {
            set { _energiesRenouvelables = value; }
            // Lazily creates an empty list and attaches the change handler once, at creation.
            // Reading the property is therefore enough to make a null list exist.
            get
            {
                if (_energiesRenouvelables == null)
                {
                    _energiesRenouvelables = new BindingList<CheckedListItem<EnumEquipementEnergie?>>();
                    _energiesRenouvelables.ListChanged += _energiesRenouvelables_ListChanged;
                }

                return _energiesRenouvelables;
            }
        }

        /// <summary>
        /// Adding, removing or resetting rows changes both the list and the text built from it, so
        /// both property names are raised.
        /// </summary>
        private void _energiesRenouvelables_ListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged(this.GetPropertyName(o => o.EnergiesRenouvelables));
            NotifyPropertyChanged(this.GetPropertyName(o => o.EnergiesRenouvelablesString));
        }

        public string EnergiesRenouvelablesString
        {
            // Joins the enum descriptions of the checked rows with ", ". For example, two checked
            // rows give "A, B" in list order, and no checked row gives an empty result.
            get { return String.Join(", ", (from o in EnergiesRenouvelables where o.IsChecked select o.EnumMember.GetDescriptionOfEnum()).ToArray()); }
        }

        [XmlElement("renouvelable")]
        public BindingList<EnumEquipementEnergie> EnergiesRenouvelablesPourEchangeTransim
        {
            // Get-only, lazily created list. Code that only reads the property always gets an
            // instance to add to, and no change handler is attached to it.
            get
            {
                if (_energiesRenouvelablesPourEchangeTransim == null)
                {
                    _energiesRenouvelablesPourEchangeTransim = new BindingList<EnumEquipementEnergie>();
                }

                return _energiesRenouvelablesPourEchangeTransim;
            }
        }

        [Libelle("Type de vitrage")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].vitrage[0]")]
        public EnumTypeVitrage TypeVitrage
        {
            set
            {
                if (_typeVitrage != value)
                {
                    _typeVitrage = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.TypeVitrage));
                }
            }
            get { return _typeVitrage; }
        }

        [Libelle("Type de vitrage")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].materiauxGrosOeuvre[0]")]
        public EnumTypeMateriaux TypeMateriaux
        {
            set
            {
                if (_typeMateriaux != value)
                {
                    _typeMateriaux = value;

                    NotifyPropertyChanged(this.GetPropertyName(m => m.TypeMateriaux));
                }
            }
            get { return _typeMateriaux; }
        }

        [Libelle("Label de performance énergétique")]
        public EnumTypePerfEner LabelPerfEner
        {
            set
            {
                if (_labelPerfEner != value)
                {
                    _labelPerfEner = value;

                    // The BBC label follows the performance label. EnumTypePerfEner._ sets
                    // LabelBBC to Non, and any other value sets it to Oui. Setting LabelPerfEner
                    // to any non-empty label therefore overwrites a LabelBBC entered by hand.
                    if (_labelPerfEner == EnumTypePerfEner._)
                        LabelBBC = EnumOni.Non;
                    else
                        LabelBBC = EnumOni.Oui;

                    // The LabelBBC notification, if its value changed, has already fired before
                    // this one, so listeners see LabelBBC updated first.
                    NotifyPropertyChanged(this.GetPropertyName(o => o.LabelPerfEner));
                }
            }
            get { return _labelPerfEner; }
        }

        [Libelle("Etiquette du diagnostic de performance énergétique concernant la performance énergétique du logement")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].etiquetteEnergie[0]")]
        [DomainValidator(EnumEtiquetteEnergie._, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public EnumEtiquetteEnergie EtiquetteEnergie
        {
            set
            {
                if (_etiquetteEnergie != value)
                {
                    _etiquetteEnergie = value;

                    NotifyPropertyChanged(this.GetPropertyName(o => o.EtiquetteEnergie));
                }
            }
            get { return _etiquetteEnergie; }
        }

        [Libelle("Etiquette du diagnostic de performance énergétique concernant l'émission de gaz à effet de serre du logement")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].etiquetteClimat[0]")]
        [DomainValidator(EnumEtiquetteClimat._, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        public EnumEtiquetteClimat EtiquetteClimat
        {
            set
            {
                if (_etiquetteClimat != value)
                {
                    _etiquetteClimat = value;

                    NotifyPropertyChanged(this.GetPropertyName(o => o.EtiquetteClimat));
                }
            }
            get { return _etiquetteClimat; }
        }

        #endregion

        /// <summary>
        /// Declared with new, so it runs only when called through this type or a derived type, not
        /// through a DetailBienAbstractComplex reference. Every conversion writes fields directly,
        /// so it raises no notifications and triggers no cascades. A true bool becomes Oui in its
        /// 4_1 twin and is then cleared. A false bool leaves the twin as it was.
        /// </summary>
        public new void Maj4_1()
        {
            // Runs the base class conversion first, so its fields are already in their 4_1 form
            // before this type's fields are handled.
            base.Maj4_1();

            if (_primoAccedant)
            {
                _primoAccedant4_1 = EnumOni.Oui;
                // Clearing the bool makes a second call skip this block, so the conversion cannot
                // be applied twice.
                _primoAccedant = false;
            }

            if (_presenceTerrasse)
            {
                _presenceTerrasse4_1 = EnumOni.Oui;
                _presenceTerrasse = false;
            }

            if (_presenceBalcon)
            {
                _presenceBalcon4_1 = EnumOni.Oui;
                _presenceBalcon = false;
            }

            if (_presenceCellier)
            {
                _presenceCellier4_1 = EnumOni.Oui;
                _presenceCellier = false;
            }

            if (_presenceGrenier)
            {
                _presenceGrenier4_1 = EnumOni.Oui;
                _presenceGrenier = false;
            }

            if (_presenceJardin)
            {
                _presenceJardin4_1 = EnumOni.Oui;
                _presenceJardin = false;
            }

            // Terrasse, balcon, cellier, grenier, jardin and piscine are converted here, but
            // locaux annexes is not; its bool keeps whatever it held.
            if (_presencePiscine)
            {
                _presencePiscine4_1 = EnumOni.Oui;
                _presencePiscine = false;
            }

            if (_metreProfessionnel)
            {
                _metreProfessionnel4_1 = EnumOni.Oui;
                _metreProfessionnel = false;
            }

            // Reads the property but writes the fields. For example, a stored 99 bathrooms becomes
            // a null count with IsNombreSdbInconnu true, while 2 is left unchanged.
            if (NombreSdb == 99)
            {
                _isNombreSdbInconnu = true;
                _nombreSdb = null;
            }

            // Same conversion for parkings: 99 becomes a null count plus the unknown flag. Any
            // other value, including null, stays as it is.
            if (NombreParking == 99)
            {
                _isNombreParkingInconnu = true;
                _nombreParking = null;
            }

            // The getter creates an empty list when the field is null, so a missing list and an
            // empty one both lead into the rebuild. A list that already has rows is left
            // untouched, along with the flat list.
            if (!EnergiesRenouvelables.Any())
            {
                // Replaces the field instead of filling the list the getter just made. That
                // discarded list keeps its own handler, but nothing references it any more.
                _energiesRenouvelables = new BindingList<CheckedListItem<EnumEquipementEnergie?>>();
                (from o in Enum.GetValues(typeof(EnumEquipementEnergie)).OfType<EnumEquipementEnergie>() select new CheckedListItem<EnumEquipementEnergie?> { EnumMember = o }).ToList().ForEach(o => _energiesRenouvelables.Add(o));

                // Ticks the row of each value found in the flat list. The Any guard skips values
                // without a row, and Single then expects exactly one matching row.
                foreach (var item in EnergiesRenouvelablesPourEchangeTransim)
                {
                    if (EnergiesRenouvelables.Any(o => o.EnumMember == item))
                        EnergiesRenouvelables.Single(o => o.EnumMember == item).IsChecked = true;
                }
                // After this point the flat list's values live only in the checked rows. A later
                // read of EnergiesRenouvelablesPourEchangeTransim creates a fresh empty list.
                _energiesRenouvelablesPourEchangeTransim = null;
                // Attached only after the rows are added and ticked, so building the list raises
                // no notifications through _energiesRenouvelables_ListChanged.
                _energiesRenouvelables.ListChanged += _energiesRenouvelables_ListChanged;
            }
        }
    }
}
