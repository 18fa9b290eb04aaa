/*
 * Holds the detail of one property by keeping one backing field per property kind, with the
 * TypeBien selector deciding which one is live. Each kind's getter returns null unless its kind is
 * selected. On first access it creates the child and subscribes to the child's PropertyChanged.
 * Each kind's setter, which XML deserialization goes through, stores the child and switches the
 * selector to that kind. Child changes are re-raised here under the child's own property name, and
 * every notification raised by this class calls MarkDirty first.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ZalsaRen.Common;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Interfaces;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Validation.Validators;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;


namespace ZalsaRen.WinNotaires.Business.Perval
{
    [Serializable]
    [XmlRoot(ElementName = "Detail_Bien_Type")]
    public class SelecteurDetailBien : DirtyNotifyPropertyChangeBase, IDirtyStateObject
    {
        protected EnumOni _isBienEnCopropriete;
        /// <summary>
        /// Switching TypeBien does not clear these fields, so a child filled earlier reappears with
        /// its data if its kind is selected again.
        /// </summary>
        private Appartement _appartement;
        private Maison _maison;
        private TerrainNonAgricole _terrainNa;
        private Local _local;
        private Immeuble _immeuble;
        private Garage _garage;
        private BienAgricole _bienAgricole;
        private BienViticole _bienViticole;
        private DiversAnnexes _divers;
        private AutreCas _autre;


        #region SelecteurBien
        /// <summary>
        /// XmlIgnore keeps the kind out of the XML as its own element. On reading, it is restored
        /// because the setter of the single serialized child element assigns _typeBien. The
        /// validator rejects the unset value `_` under Perval4_1.
        /// </summary>
        [XmlIgnore]
        [DomainValidator(new object[] { EnumTypeBienPerval._ }, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [Libelle("Type de bien")]
        public EnumTypeBienPerval TypeBien
        {
            get
            {
                return _typeBien;
            }

            set
            {
                if (_typeBien != value)
                {
                    _typeBien = value;
                    NotifyPropertyChanged(this.GetPropertyName(o => o.TypeBien));
                    // TypeBienDescription is derived from TypeBien, so listeners bound to it are
                    // told to refresh as well.
                    NotifyPropertyChanged(this.GetPropertyName(o => o.TypeBienDescription));
                }
            }
        }

        /// <summary>
        /// Starts unset, so ActiveObject and every child getter return null until a kind is chosen
        /// or a child is assigned.
        /// </summary>
        private EnumTypeBienPerval _typeBien = EnumTypeBienPerval._;

        /// <summary>
        /// Unlike TypeBien this is not XmlIgnore, so it is serialized next to the child element;
        /// the validator rejects `_` under Perval4_1.
        /// </summary>
        [DomainValidator(new object[] { EnumOni._ }, Negated = true, Ruleset = "Perval4_1", MessageTemplate = "Doit être renseigné")]
        [Libelle("Le bien est en copropriété")]
        public EnumOni IsBienEnCopropriete
        {
            get
            {
                return _isBienEnCopropriete;
            }

            set
            {
                if (_isBienEnCopropriete != value)
                {
                    _isBienEnCopropriete = value;
                    // Reading ActiveObject here can create the Local on first access, through its
                    // lazy getter. When another kind is active, or none, no child is touched and
                    // only the notification below is raised.
                    if (ActiveObject != null && ActiveObject is Local)
                    {
                        var asLocal = ActiveObject as Local;
                        if (asLocal == null)
                            return;
                        // The land-surface field stays visible for Non and for the unset value
                        // `_`; only Oui hides it.
                        asLocal.ShowSurfaceTerrain = IsBienEnCopropriete != EnumOni.Oui;
                        // For Non, the land surface is seeded from the total cadastral surface.
                        // Math.Round defaults to round-half-to-even, so 120.5 gives 120 and 121.5
                        // gives 122 before the int cast.
                        if (IsBienEnCopropriete == EnumOni.Non)
                            asLocal.SurfaceTerrain = (int)Math.Round(asLocal.SurfaceCadastraleTotale);
                    }

                    // Raised after the Local has been adjusted, so any notifications the Local
                    // raises for those assignments reach listeners before this one.
                    NotifyPropertyChanged(this.GetPropertyName(d => d.IsBienEnCopropriete));
                }
            }
        }

        [XmlIgnore]
        public DetailBienAbstract ActiveObject
        {
            get
            {
                // Maps the selected kind to its child property, so that property's lazy creation
                // applies; `_` or any unlisted value falls through to the null below.
                switch (_typeBien)
                {
                    case EnumTypeBienPerval.Annexes:
                        return DiversAnnexes;
                    case EnumTypeBienPerval.AppartementIndividuel:
                        return Appartement;
                    case EnumTypeBienPerval.AutresCas:
                        return AutreCas;
                    case EnumTypeBienPerval.BienAgricole:
                        return BienAgricole;
                    case EnumTypeBienPerval.BienViticole:
                        return BienViticole;
                    case EnumTypeBienPerval.GarageIndividuel:
                        return Garage;
                    case EnumTypeBienPerval.ImmeubleEntier:
                        return Immeuble;
                    case EnumTypeBienPerval.LocalActivite:
                        return Local;
                    case EnumTypeBienPerval.MaisonIndividuelle:
                        return Maison;
                    case EnumTypeBienPerval.TerrainNonAgricole:
                        return TerrainNonAgricole;
                }
                return null;
            }
            set
            {
                // Dispatches on the runtime type. The matching child setter also writes _typeBien,
                // so this switches the selected kind without a TypeBien notification; only the
                // ActiveObject notification below is raised.
                if (value is DiversAnnexes)
                {
                    DiversAnnexes = value as DiversAnnexes;
                }
                else if (value is Appartement)
                {
                    Appartement = value as Appartement;
                }
                else if (value is AutreCas)
                {
                    AutreCas = value as AutreCas;
                }
                else if (value is BienAgricole)
                {
                    BienAgricole = value as BienAgricole;
                }
                else if (value is BienViticole)
                {
                    BienViticole = value as BienViticole;
                }
                else if (value is Garage)
                {
                    Garage = value as Garage;
                }
                else if (value is Immeuble)
                {
                    Immeuble = value as Immeuble;
                }
                else if (value is Local)
                {
                    Local = value as Local;
                }
                else if (value is Maison)
                {
                    Maison = value as Maison;
                }
                else if (value is TerrainNonAgricole)
                {
                    TerrainNonAgricole = value as TerrainNonAgricole;
                }
                // Raised even for null or an unrecognized type, where no field changes.
                NotifyPropertyChanged("ActiveObject");
            }
        }

        [XmlIgnore]
        public string TypeBienDescription
        {
            get
            {
                // Read-only text derived from TypeBien; it is refreshed through the extra
                // notification raised in the TypeBien setter.
                return EnumTools.GetDescription(TypeBien);
            }
        }

        #endregion
        
        #region DetailBien

        /// <summary>
        /// Declares child-object validation under each of the five named rule sets; every child
        /// property below carries the same set.
        /// </summary>
        [XmlElement("appartement")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Perval2008", Ruleset = "Perval2008")]
        [ObjectValidator("Perval2008Warning", Ruleset = "Perval2008Warning")]
        [ObjectValidator("Perval4_1", Ruleset = "Perval4_1")]
        public Appartement Appartement
        {
            get
            {
                // Returning null for an inactive kind means only the selected kind's element is
                // written, since XmlSerializer omits null element members by default.
                if (_typeBien != EnumTypeBienPerval.AppartementIndividuel)
                    return null;

                // Created on first read of the selected kind and subscribed once, so edits inside
                // it bubble up through OnChildPropertyChanged.
                if (_appartement == null)
                {
                    _appartement = new Appartement();
                    _appartement.PropertyChanged += OnChildPropertyChanged;
                }
                return _appartement;
            }
            set
            {
                // Null is stored but leaves _typeBien unchanged. A non-null child is unsubscribed
                // and then resubscribed, so assigning the same instance twice still leaves a
                // single handler.
                _appartement = value;
                if (_appartement != null)
                {
                    _appartement.PropertyChanged -= OnChildPropertyChanged;
                    _appartement.PropertyChanged += OnChildPropertyChanged;
                    // Writes the field directly, bypassing the TypeBien setter, so no TypeBien or
                    // ActiveObject notification is raised and MarkDirty is not called from here.
                    _typeBien = EnumTypeBienPerval.AppartementIndividuel;
                }
            }
        }

        [XmlElement("maison")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Perval2008", Ruleset = "Perval2008")]
        [ObjectValidator("Perval2008Warning", Ruleset = "Perval2008Warning")]
        [ObjectValidator("Perval4_1", Ruleset = "Perval4_1")]
        public Maison Maison
        {
            get
            {
                // Same gating as Appartement: null unless MaisonIndividuelle is selected.
                if (_typeBien != EnumTypeBienPerval.MaisonIndividuelle)
                    return null;

                if (_maison == null)
                {
                    _maison = new Maison();
                    _maison.PropertyChanged += OnChildPropertyChanged;                    
                }
                return _maison;                
            }
            set
            {
                // Same rules as the Appartement setter; a non-null Maison selects
                // MaisonIndividuelle silently.
                _maison = value;
                if (_maison != null)
                {
                    _maison.PropertyChanged -= OnChildPropertyChanged;
                    _maison.PropertyChanged += OnChildPropertyChanged;
                    _typeBien = EnumTypeBienPerval.MaisonIndividuelle;
                }
            }
        }

        [XmlElement("terrain_non_agricole")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Perval2008", Ruleset = "Perval2008")]
        [ObjectValidator("Perval2008Warning", Ruleset = "Perval2008Warning")]
        [ObjectValidator("Perval4_1", Ruleset = "Perval4_1")]
        public TerrainNonAgricole TerrainNonAgricole
        {
            get
            {
                // Null unless TerrainNonAgricole is selected; the field keeps any earlier instance
                // while another kind is active.
                if (_typeBien != EnumTypeBienPerval.TerrainNonAgricole)
                    return null;

                if (_terrainNa == null)
                {
                    _terrainNa = new TerrainNonAgricole();
                    _terrainNa.PropertyChanged += OnChildPropertyChanged;                    
                }
                return _terrainNa;
            }
            set
            {
                // A non-null value selects TerrainNonAgricole without notification; the handler is
                // removed first so it is attached only once.
                _terrainNa = value;
                if (_terrainNa != null)
                {
                    _terrainNa.PropertyChanged -= OnChildPropertyChanged;
                    _terrainNa.PropertyChanged += OnChildPropertyChanged;                    
                    _typeBien = EnumTypeBienPerval.TerrainNonAgricole;
                }
            }
        }

        [XmlElement("local")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Perval2008", Ruleset = "Perval2008")]
        [ObjectValidator("Perval2008Warning", Ruleset = "Perval2008Warning")]
        [ObjectValidator("Perval4_1", Ruleset = "Perval4_1")]
        public Local Local
        {
            get
            {
                // Null unless LocalActivite is selected; IsBienEnCopropriete reaches this child
                // through ActiveObject and this getter.
                if (_typeBien != EnumTypeBienPerval.LocalActivite)
                    return null;

                if (_local == null)
                {
                    _local = new Local();
                    _local.PropertyChanged += OnChildPropertyChanged;
                }
                return _local;
            }
            set
            {
                // A non-null Local selects LocalActivite. Its ShowSurfaceTerrain and
                // SurfaceTerrain are not recomputed here, only when IsBienEnCopropriete later
                // changes.
                _local = value;
                if (_local != null)
                {
                    _local.PropertyChanged -= OnChildPropertyChanged;
                    _local.PropertyChanged += OnChildPropertyChanged;
                    _typeBien = EnumTypeBienPerval.LocalActivite;
                }
            }
        }

        [XmlElement("immeuble")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Perval2008", Ruleset = "Perval2008")]
        [ObjectValidator("Perval2008Warning", Ruleset = "Perval2008Warning")]
        [ObjectValidator("Perval4_1", Ruleset = "Perval4_1")]
        public Immeuble Immeuble
        {
            get
            {
                // Null unless ImmeubleEntier is selected; created and subscribed on first read.
                if (_typeBien != EnumTypeBienPerval.ImmeubleEntier)
                    return null;

                if (_immeuble == null)
                {
                    _immeuble = new Immeuble();
                    _immeuble.PropertyChanged += OnChildPropertyChanged;
                }
                return _immeuble;
            }
            set
            {
                // A non-null value selects ImmeubleEntier silently; null is stored and the kind
                // stays as it was.
                _immeuble = value;
                if (_immeuble != null)
                {
                    _immeuble.PropertyChanged -= OnChildPropertyChanged;
                    _immeuble.PropertyChanged += OnChildPropertyChanged;
                    _typeBien = EnumTypeBienPerval.ImmeubleEntier;
                }
            }
        }

        [XmlElement("garage")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Perval2008", Ruleset = "Perval2008")]
        [ObjectValidator("Perval2008Warning", Ruleset = "Perval2008Warning")]
        [ObjectValidator("Perval4_1", Ruleset = "Perval4_1")]
        public Garage Garage
        {
            get
            {
                // Null unless GarageIndividuel is selected; created and subscribed on first read.
                if (_typeBien != EnumTypeBienPerval.GarageIndividuel)
                    return null;

                if (_garage == null)
                {
                    _garage = new Garage();
                    _garage.PropertyChanged += OnChildPropertyChanged;

                }
                return _garage;
            }
            set
            {
                // A non-null value selects GarageIndividuel silently, with exactly one handler
                // attached to this instance.
                _garage = value;
                if (_garage != null)
                {
                    _garage.PropertyChanged -= OnChildPropertyChanged;
                    _garage.PropertyChanged += OnChildPropertyChanged;
                    _typeBien = EnumTypeBienPerval.GarageIndividuel;
                }
            }
        }

        [XmlElement("bien_agricole")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Perval2008", Ruleset = "Perval2008")]
        [ObjectValidator("Perval2008Warning", Ruleset = "Perval2008Warning")]
        [ObjectValidator("Perval4_1", Ruleset = "Perval4_1")]
        public BienAgricole BienAgricole
        {
            get
            {
                // Null unless BienAgricole is selected; created and subscribed on first read.
                if (_typeBien != EnumTypeBienPerval.BienAgricole)
                    return null;

                if (_bienAgricole == null)
                {
                    _bienAgricole = new BienAgricole();
                    _bienAgricole.PropertyChanged += OnChildPropertyChanged;
                }
                return _bienAgricole;
            }
            set
            {
                // A non-null value selects BienAgricole silently; null is stored and the kind
                // stays as it was.
                _bienAgricole = value;
                if (_bienAgricole != null)
                {
                    _bienAgricole.PropertyChanged -= OnChildPropertyChanged;
                    _bienAgricole.PropertyChanged += OnChildPropertyChanged;
                    _typeBien = EnumTypeBienPerval.BienAgricole;
                }
            }
        }

        [XmlElement("bien_viticole")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Perval2008", Ruleset = "Perval2008")]
        [ObjectValidator("Perval2008Warning", Ruleset = "Perval2008Warning")]
        [ObjectValidator("Perval4_1", Ruleset = "Perval4_1")]
        public BienViticole BienViticole
        {
            get
            {
                // Null unless BienViticole is selected; created and subscribed on first read.
                if (_typeBien != EnumTypeBienPerval.BienViticole)
                    return null;

                if (_bienViticole == null)
                {
                    _bienViticole = new BienViticole();
                    _bienViticole.PropertyChanged += OnChildPropertyChanged;
                }
                return _bienViticole;
            }
            set
            {
                // A non-null value selects BienViticole silently, with exactly one handler
                // attached to this instance.
                _bienViticole = value;
                if (_bienViticole != null)
                {
                    _bienViticole.PropertyChanged -= OnChildPropertyChanged;
                    _bienViticole.PropertyChanged += OnChildPropertyChanged;
                    _typeBien = EnumTypeBienPerval.BienViticole;
                }
            }
        }

        [XmlElement("divers_annexes")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Perval2008", Ruleset = "Perval2008")]
        [ObjectValidator("Perval2008Warning", Ruleset = "Perval2008Warning")]
        [ObjectValidator("Perval4_1", Ruleset = "Perval4_1")]
        public DiversAnnexes DiversAnnexes
        {
            get
            {
                // Null unless Annexes is selected; a new DiversAnnexes starts with its own unset
                // annex type.
                if (_typeBien != EnumTypeBienPerval.Annexes)
                    return null;

                if (_divers == null)
                {
                    _divers = new DiversAnnexes();
                    _divers.PropertyChanged += OnChildPropertyChanged;
                }
                return _divers;
            }
            set
            {
                // A non-null value selects Annexes silently; its TypeAnnexe changes then bubble up
                // through OnChildPropertyChanged.
                _divers = value;
                if (_divers != null)
                {
                    _divers.PropertyChanged -= OnChildPropertyChanged;
                    _divers.PropertyChanged += OnChildPropertyChanged;
                    _typeBien = EnumTypeBienPerval.Annexes;
                }
            }
        }

        [XmlElement("autre_cas")]
        [ObjectValidator("Ruleset2008", Ruleset = "Ruleset2008")]
        [ObjectValidator("Ruleset2007", Ruleset = "Ruleset2007")]
        [ObjectValidator("Perval2008", Ruleset = "Perval2008")]
        [ObjectValidator("Perval2008Warning", Ruleset = "Perval2008Warning")]
        [ObjectValidator("Perval4_1", Ruleset = "Perval4_1")]
        public AutreCas AutreCas
        {
            get
            {
                // Null unless AutresCas is selected; created and subscribed on first read.
                if (_typeBien != EnumTypeBienPerval.AutresCas)
                    return null;

                if (_autre == null)
                {
                    _autre = new AutreCas();
                    _autre.PropertyChanged += OnChildPropertyChanged;
                }
                return _autre;
            }
            set
            {
                // A non-null value selects AutresCas silently; null is stored and the kind stays
                // as it was.
                _autre = value;
                if (_autre != null)
                {
                    _autre.PropertyChanged -= OnChildPropertyChanged;
                    _autre.PropertyChanged += OnChildPropertyChanged;
                    _typeBien = EnumTypeBienPerval.AutresCas;
                }
            }
        }
        #endregion

        /// <summary>
        /// Relays a child's change under the child's own property name; for example, a
        /// DiversAnnexes change arrives here as "TypeAnnexe". Because the relay goes through the
        /// override below, MarkDirty runs twice for each child change.
        /// </summary>
        void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            MarkDirty();
            NotifyPropertyChanged(e.PropertyName);
        }
        

        /// <summary>
        /// Every notification from this class, including TypeBien, IsBienEnCopropriete,
        /// ActiveObject and relayed child names, calls MarkDirty before the base raises it.
        /// </summary>
        protected override void NotifyPropertyChanged(string propertyName)
        {
            MarkDirty();
            base.NotifyPropertyChanged(propertyName);
        }
        
    }
}
