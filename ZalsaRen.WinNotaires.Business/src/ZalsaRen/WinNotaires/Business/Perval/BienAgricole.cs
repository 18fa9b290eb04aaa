/*
 * Holds the farm-specific part of a property record: the kind of agricultural property, a
 * specialised-building text, whether farmland is present, production rights, and the land and wood
 * types. Each setter raises a change notification, but only when the value actually changes. Land
 * and wood types are kept in two forms: a plain list of old enum values, and a checklist over the
 * 4.1 enum values that the UI binds to. Maj4_1 builds the checklists from the old lists and then
 * drops the old lists. Self-validation methods tagged by ruleset add errors and warnings that
 * cross-check these values with the inherited surface, wood and building fields.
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
using Properties = Ralbenex.WinNotaires.Data.Properties;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    [HasSelfValidation]
    public class BienAgricole : DetailBienAbstractAgricole, IPerval4_1
    {
        #region Publication 3.0 Perval V4_1
        /// <summary>
        /// Backing field for TypeBienAgricole. Under the Perval2008 ruleset, the negated
        /// DomainValidator rejects the `_` member, so the value must be set to something else.
        /// </summary>
        protected EnumTypeBienAgricole _typeBienAgricole;
        [XmlElement("typ_agr")]
        [Libelle("Type de bien agricole")]
        [DomainValidator(new object[] { EnumTypeBienAgricole._ }, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].type[0]")]
        public EnumTypeBienAgricole TypeBienAgricole
        {
            get { return _typeBienAgricole; }
            set
            {
                // Comparing first means assigning the same value raises no notification, so bound
                // controls are not refreshed for nothing.
                if (_typeBienAgricole != value)
                {
                    _typeBienAgricole = value;
                    NotifyPropertyChanged(this.GetPropertyName<BienAgricole, EnumTypeBienAgricole>(b => b.TypeBienAgricole));
                }
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null. The length validator ignores empty strings,
        /// so a blank value passes, and any other value must be 1 to 100 characters long.
        /// </summary>
        protected string _batimentSpecialise = string.Empty;
        [XmlElement(ElementName = "bat_spec")]
        [StringLengthIgnoreEmptyStringValidator(1, 100, Ruleset = "Perval2008", MessageTemplate = "Chaîne alphanumérique contenant entre 1 et 100 caractères.")]
        [Libelle("Bâtiment spécialisé")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].batimentSpecialise[0]")]
        public string BatimentSpecialise
        {
            get { return _batimentSpecialise; }
            set
            {
                if (_batimentSpecialise != value)
                {
                    _batimentSpecialise = value;
                    NotifyPropertyChanged(this.GetPropertyName<BienAgricole, string>(o => o.BatimentSpecialise));
                }
            }
        }

        /// <summary>
        /// Old-form land types, created on first read. There is no setter, so callers and
        /// deserialisation can only fill the list returned by the getter.
        /// </summary>
        private BindingList<EnumTypeTerres?> _typeTerres;
        [XmlElement(ElementName = "typ_terres")]
        [Description("Nature des parcelles de terre vendues")]
        [Libelle("Type(s) de terres")]
        public BindingList<EnumTypeTerres?> TypeTerres
        {
            get
            {
                if (_typeTerres == null)
                {
                    _typeTerres = new BindingList<EnumTypeTerres?>();
                    // Subscribing when the list is created means every add, remove or item change
                    // raises the notifications in _typeTerres_ListChanged.
                    _typeTerres.ListChanged += _typeTerres_ListChanged;
                }

                return _typeTerres;
            }
        }

        /// <summary>
        /// Shared by both TypeTerres and TypeTerresUi. A change in either list refreshes all three
        /// dependent properties, including the computed TypeTerresUiString, which has no setter and
        /// therefore no notification of its own.
        /// </summary>
        void _typeTerres_ListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged(this.GetPropertyName<BienAgricole, BindingList<EnumTypeTerres?>>(b => b.TypeTerres));
            NotifyPropertyChanged(this.GetPropertyName<BienAgricole, BindingList<CheckedListItem<EnumTypeTerres4_1?>>>(b => b.TypeTerresUi));
            NotifyPropertyChanged(this.GetPropertyName<BienAgricole, string>(b => b.TypeTerresUiString));
        }

        /// <summary>
        /// Checklist form of the land types: one CheckedListItem per EnumTypeTerres4_1 value,
        /// filled by Maj4_1 when it is empty.
        /// </summary>
        protected BindingList<CheckedListItem<EnumTypeTerres4_1?>> _typeTerresUi;
        [Libelle("Type(s) de terres")]
        [NomFormFieldFormulaire]
        public BindingList<CheckedListItem<EnumTypeTerres4_1?>> TypeTerresUi
        {
            get
            {
                if (_typeTerresUi == null)
                {
                    _typeTerresUi = new BindingList<CheckedListItem<EnumTypeTerres4_1?>>();
                    _typeTerresUi.ListChanged += _typeTerres_ListChanged;
                }

                return _typeTerresUi;
            }

            // The setter stores the list exactly as given. ListChanged is hooked only where the
            // getter or Maj4_1 creates the list.
            set { _typeTerresUi = value; }
        }

        /// <summary>
        /// Display text built from the checklist. For example, if two items are checked, it returns
        /// their two enum descriptions joined as "a, b" in list order. With nothing checked, it
        /// returns an empty string.
        /// </summary>
        public string TypeTerresUiString
        {
            get
            {
                return string.Join(", ", TypeTerresUi
                                         .Where(o => o.IsChecked)
                                         .Select(o => o.EnumMember.GetDescriptionOfEnum())
                                         .ToArray());
            }
        }

        /// <summary>
        /// Production rights. This is plain notifying state with no validation attribute and no
        /// validation method of its own.
        /// </summary>
        protected EnumDroitProduire _droitsAProduire;
        [XmlElement("droit_aproduire")]
        [Libelle("Droits à produire")]
        [NomFormFieldFormulaire]
        public EnumDroitProduire DroitsAProduire
        {
            get
            {
                return _droitsAProduire;
            }
            set
            {
                if (_droitsAProduire != value)
                {
                    _droitsAProduire = value;
                    NotifyPropertyChanged(this.GetPropertyName<BienAgricole, EnumDroitProduire>(b => b.DroitsAProduire));
                }
            }
        }

        /// <summary>
        /// Old-form wood types, created lazily and without a setter, exactly like _typeTerres.
        /// </summary>
        private BindingList<EnumTypeBois?> _typeBois;
        [XmlElement(ElementName = "typ_bois")]
        [Libelle("Type(s) de bois")]
        public BindingList<EnumTypeBois?> TypeBois
        {
            get
            {
                if (_typeBois == null)
                {
                    _typeBois = new BindingList<EnumTypeBois?>();
                    _typeBois.ListChanged += _typeBois_ListChanged;
                }

                return _typeBois;
            }
        }

        /// <summary>
        /// Same role as _typeTerres_ListChanged, for the two wood lists and TypeBoisUiString.
        /// </summary>
        void _typeBois_ListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged(this.GetPropertyName<BienAgricole, BindingList<EnumTypeBois?>>(b => b.TypeBois));
            NotifyPropertyChanged(this.GetPropertyName<BienAgricole, BindingList<CheckedListItem<EnumTypeBois4_1?>>>(b => b.TypeBoisUi));
            NotifyPropertyChanged(this.GetPropertyName<BienAgricole, string>(b => b.TypeBoisUiString));
        }

        /// <summary>
        /// Checklist form of the wood types. Unlike the land checklist, it is serialised under its
        /// own element name, typ_bois_4_1.
        /// </summary>
        protected BindingList<CheckedListItem<EnumTypeBois4_1?>> _typeBoisUi;
        [NomFormFieldFormulaire]
        [Libelle("Type(s) de bois")]
        [XmlElement(ElementName = "typ_bois_4_1")]
        public BindingList<CheckedListItem<EnumTypeBois4_1?>> TypeBoisUi
        {
            get
            {
                if (_typeBoisUi == null)
                {
                    _typeBoisUi = new BindingList<CheckedListItem<EnumTypeBois4_1?>>();
                    _typeBoisUi.ListChanged += _typeBois_ListChanged;
                }

                return _typeBoisUi;
            }

            set
            { _typeBoisUi = value; }
        }

        public string TypeBoisUiString
        {
            get
            {
                return string.Join(", ", TypeBoisUi
                                         .Where(o => o.IsChecked)
                                         .Select(o => o.EnumMember.GetDescriptionOfEnum())
                                         .ToArray());
            }
        }

        /// <summary>
        /// Backing field for PresenceTerresAgricoles. It is required under Perval2008, where the
        /// `_` member is rejected.
        /// </summary>
        protected EnumOni _presenceTerresAgricoles;
        [XmlElement("oni_terres_agricoles")]
        [Description("'oui' si présence de terres agricole: Indiquer oui dans ce champ dès lors que les parcelles ne sont ni bâties ni boisées, quelle que soit la nature des terres (landes, friches, étang, herbage, polyculture…).")]
        [Libelle("Présence de terres agricoles")]
        [DomainValidator(new object[] { ZalsaRen.WinNotaires.Common.EnumOni._ }, Negated = true, Ruleset = "Perval2008", MessageTemplate = "Doit être renseigné")]
        [NomFormFieldFormulaire("topmostSubform[0].Page1[0].terresAgricoles[0]")]
        public EnumOni PresenceTerresAgricoles
        {
            get
            {
                return _presenceTerresAgricoles;
            }
            set
            {
                if (_presenceTerresAgricoles != value)
                {
                    _presenceTerresAgricoles = value;
                    NotifyPropertyChanged(this.GetPropertyName<BienAgricole, EnumOni>(b => b.PresenceTerresAgricoles));

                    // Any value other than Oui, whether Non or `_`, clears the farmland surface.
                    // Stale surfaces therefore cannot feed the total-surface check or the surface
                    // warnings. The notification for this property is raised before the clearing.
                    if (_presenceTerresAgricoles != EnumOni.Oui)
                    {
                        SurfaceTerresAgricoles = null;
                    }
                }
            }
        }

        /// <summary>
        /// Converts the old enum lists into the 4.1 checklists, once per kind. A checklist that
        /// already has items is left as is. Each conversion lists every 4.1 value, checks the ones
        /// matching an old value, and then sets the old backing field to null, so the next read of
        /// TypeBois or TypeTerres returns a new empty list.
        /// </summary>
        public void Maj4_1()
        {
            // Reading TypeBoisUi here also creates _typeBoisUi with its ListChanged handler
            // attached. The Add calls below therefore go into that list, and each one raises the
            // wood notifications.
            if (!TypeBoisUi.Any())
            {
                // Old wood values are matched to 4.1 values by description text: each old value's
                // description is looked up among the EnumTypeBois4_1 descriptions.
                var listEnumsTypeBois4_1Current = TypeBois.Select(o => o.GetDescription().GetCorrespondingEnumFromDescription<EnumTypeBois4_1>()).ToList();

                // Iterates every EnumTypeBois4_1 member in declaration order, so the checklist
                // always shows all choices, with only the matched ones checked.
                foreach (var bois in Enum.GetValues(typeof(EnumTypeBois4_1)).OfType<EnumTypeBois4_1>())
                {
                    var isChecked = listEnumsTypeBois4_1Current.Contains(bois);

                    _typeBoisUi.Add(
                        new CheckedListItem<EnumTypeBois4_1?>
                        {
                            EnumMember = bois,
                            IsChecked = isChecked
                        });
                }

                _typeBois = null;
                _typeBoisUi.ListChanged += new ListChangedEventHandler(_typeBois_ListChanged);
            }


            if (!TypeTerresUi.Any())
            {
                // Unlike the wood branch, this replaces the list with a new one that has no
                // handler. The items added below therefore raise no notifications until the
                // subscription after the fill.
                _typeTerresUi = new BindingList<CheckedListItem<EnumTypeTerres4_1?>>();

                // Left outer join of every 4.1 land value with the converted old values. Each 4.1
                // value yields exactly one item: Take(1) collapses several old values that map to
                // the same 4.1 value, and DefaultIfEmpty supplies null when none map to it. For
                // example, old values A and B that both map to X produce one checked X, while a
                // value with no match gets null and is left unchecked.
                var enumTypeTerreValues4_1 = from e in Enum.GetValues(typeof(EnumTypeTerres4_1)).OfType<EnumTypeTerres4_1>()
                                             join cp in TypeTerres.Select(o => PervalEnumTools.GetEnumTypeTerres4_1FromEnumTypeTerres(o)) on (EnumTypeTerres4_1?)e equals cp into ec
                                             from eci in ec.Take(1).DefaultIfEmpty()
                                             select new CheckedListItem<EnumTypeTerres4_1?>
                                             {
                                                 // A converted value that is null never equals a 4.1
                                                 // value, so it checks nothing.
                                                 EnumMember = e,
                                                 IsChecked = eci.HasValue
                                             };

                enumTypeTerreValues4_1
                    .ForEach(o => _typeTerresUi.Add(o));

                _typeTerres = null;
                _typeTerresUi.ListChanged += _typeTerres_ListChanged;
            }
        }
        #endregion // fin implémentation interface pour version 4.1

        // LES VALIDATIONS 
        #region Validations

        [SelfValidation(Ruleset = "Perval2008")]
        private void Validate2008Mandatory(ValidationResults results)
        {
            // Perval2008 rules use the old-form lists TypeBois and TypeTerres, not the checklists.
            ValidateBatimentSpecialise(results);
            RGSurfaceCadastraleTotaleMandatory(results);
            RGtyp_boisMandatory(results);
            RGtyp_terresMandatory(results);
        }

        [SelfValidation(Ruleset = "Perval4_1")]
        private void Validate4_1Mandatory(ValidationResults results)
        {
            // Perval4_1 runs the checklist-based mandatory checks and also adds the type and
            // building warnings and the surface errors to the same result set.
            RGSurfaceCadastraleTotaleMandatory(results);
            RGtyp_bois4_1Mandatory(results);
            RGtyp_terres4_1Mandatory(results);

            // Warnings
            RGtyp_agrWarning(results);
            RGon_bat_exploitWarning(results);

            ValidateSurfaceTerresAgricoles(results);
            ValidateSurfaceTerresBoisees(results);
        }

        [SelfValidation(Ruleset = "Perval2008Warning")]
        private void Validate2008Warning(ValidationResults results)
        {
            // The Perval2008Warning ruleset mixes warning-category results with
            // ValidateSurfaceTerresAgricoles, which adds an error-category result.
            RGtyp_agrWarning(results);
            RGon_bat_exploitWarning(results);
            RGsrf_batie_m2Warning(results);
            ValidateSurfaceTerresAgricoles(results);
            RGsrf_terresboisees_caWarning(results);
        }

        private void ValidateBatimentSpecialise(ValidationResults results)
        {
            // A specialised building is accepted only when BatimentPourExploitation is Oui. Both
            // Non and `_` produce the error.
            if (!string.IsNullOrEmpty(BatimentSpecialise) && BatimentPourExploitation != EnumOni.Oui)
            {
                results.AddResult(
                    new ValidationResult(
                        Properties.Resource.pervalValErrorAgriUsageEx,
                        this,
                        "BatimentSpecialise",
                        null,
                        ValidationCategory.Error,
                        null));
            }
        }
        
        private void RGSurfaceCadastraleTotaleMandatory(ValidationResults results)
        {
            // Adds the three inherited integer surfaces. For example, 3000 built + 5000 farmland +
            // 2500 wood = 10500, which exceeds a cadastral total of 10000 and triggers the error.
            // A sum equal to the total passes.
            Int32 currentSurfaces = this.SurfaceParcellesBatiesInteger + this.SurfaceTerresAgricolesInteger + this.SurfaceTotalBoisInteger;

            if (currentSurfaces > this.SurfaceCadastraleTotale)
            {
                string message = string.Format(
                    "La somme des surfaces de parcelles bâties, terres agricoles et de bois ({0} m²) ne doit pas dépasser la surface cadastrale totale du bien ({1} m²)", 
                    currentSurfaces,
                    this.SurfaceCadastraleTotale);

                // The same message is attached to each of the three surface properties, so every
                // involved field shows the error.
                results.AddResult(
                    new ValidationResult(
                        message,
                        this,
                        "SurfaceParcellesBaties",
                        null,
                        ValidationCategory.Error,
                        null));

                results.AddResult(
                    new ValidationResult(
                        message,
                        this,
                        "SurfaceTerresAgricoles",
                        null,
                        ValidationCategory.Error,
                        null));

                results.AddResult(
                    new ValidationResult(
                        message,
                        this,
                        "SurfaceTotalBois",
                        null,
                        ValidationCategory.Error,
                        null));

            }
        }

        private void RGtyp_boisMandatory(ValidationResults results)
        {
            // An empty old wood list is an error only when PresenceBois is Oui. With Non or `_`,
            // an empty list is accepted.
            if (this.TypeBois.Count == 0 && this.PresenceBois == EnumOni.Oui)
                results.AddResult(
                    new ValidationResult(
                        "Au moins une occurrence est obligatoire si 'Présence de bois' vaut ‘Oui’",
                        this,
                        "TypeBois",
                        null,
                        ValidationCategory.Error,
                        null));
        }

        private void RGtyp_bois4_1Mandatory(ValidationResults results)
        {
            // In the checklist form, what matters is whether any item is checked; unchecked items
            // do not count. The error is attached both to the checklist and to PresenceBois, so
            // either field can be corrected.
            if (!(from o in TypeBoisUi
                  where o.IsChecked == true
                  select o).Any() && this.PresenceBois == EnumOni.Oui)
            {
                results.AddResult(
                    new ValidationResult(
                        "Au moins une occurrence est obligatoire si 'Présence de bois' vaut ‘Oui’",
                        this,
                        "TypeBoisUi",
                        null,
                        ValidationCategory.Error,
                        null));

                results.AddResult(
                    new ValidationResult(
                        "Au moins une occurrence est obligatoire si 'Présence de bois' vaut ‘Oui’",
                        this,
                        "PresenceBois",
                        null,
                        ValidationCategory.Error,
                        null));
            }
        }

        private void RGtyp_terresMandatory(ValidationResults results)
        {
            // Same rule as RGtyp_boisMandatory, applied to the old land list and
            // PresenceTerresAgricoles.
            if (this.TypeTerres.Count == 0 && this.PresenceTerresAgricoles == EnumOni.Oui)
                results.AddResult(
                    new ValidationResult(
                        "Au moins une occurrence est obligatoire si 'Présence de terres agricoles' vaut ‘Oui’",
                        this,
                        "TypeTerres",
                        null,
                        ValidationCategory.Error,
                        null));
        }

        private void RGtyp_terres4_1Mandatory(ValidationResults results)
        {
            // Same rule as RGtyp_bois4_1Mandatory, applied to the land checklist and
            // PresenceTerresAgricoles.
            if (!(from o in TypeTerresUi
                  where o.IsChecked == true
                  select o).Any() && this.PresenceTerresAgricoles == EnumOni.Oui)
            {
                results.AddResult(
                    new ValidationResult(
                        "Au moins une occurrence est obligatoire si 'Présence de terres agricoles' vaut ‘Oui’",
                        this,
                        "TypeTerresUi",
                        null,
                        ValidationCategory.Error,
                        null));

                results.AddResult(
                    new ValidationResult(
                        "Au moins une occurrence est obligatoire si 'Présence de terres agricoles' vaut ‘Oui’",
                        this,
                        "PresenceTerresAgricoles",
                        null,
                        ValidationCategory.Error,
                        null));
            }
        }

        private void RGtyp_agrWarning(ValidationResults results)
        {
            // The four branches test combinations of land presence and wood presence, and the
            // first match wins, so at most one warning is added. For example, land Oui with wood
            // `_` expects TerresSansBatiment. Combinations involving Non match no branch and
            // produce no warning.
            if (this.PresenceTerresAgricoles == EnumOni._ &&
                this.PresenceBois == EnumOni._ &&
                this.TypeBienAgricole != EnumTypeBienAgricole.BatimentSansTerre)
            {
                results.AddResult(
                    new ValidationResult(
                        Properties.Resource.pervalValWarningAgriTypeBat,
                        this,
                        "TypeBienAgricole",
                        null,
                        ValidationCategory.Warning,
                        null));
            }
            else
                if (this.PresenceTerresAgricoles == EnumOni._ &&
                    this.PresenceBois == EnumOni.Oui &&
                    this.TypeBienAgricole != EnumTypeBienAgricole.BoisFutaiesTaillis)
                {
                    results.AddResult(
                        new ValidationResult(
                            Properties.Resource.pervalValWarningAgriTypeBois,
                            this,
                            "TypeBienAgricole",
                            null,
                            ValidationCategory.Warning,
                            null));
                }
                else
                    if (this.PresenceTerresAgricoles == EnumOni.Oui &&
                        this.PresenceBois == EnumOni.Oui &&
                        this.TypeBienAgricole != EnumTypeBienAgricole.DomaineTerresEtBatiments &&
                        this.TypeBienAgricole != EnumTypeBienAgricole.FERME)
                    {
                        results.AddResult(
                            new ValidationResult(
                                Properties.Resource.pervalValWarningAgriTypeDomaine,
                                this,
                                "TypeBienAgricole",
                                null,
                                ValidationCategory.Warning,
                                null));
                    }
                    else
                        if (this.PresenceTerresAgricoles == EnumOni.Oui &&
                            this.PresenceBois == EnumOni._ &&
                            this.TypeBienAgricole != EnumTypeBienAgricole.TerresSansBatiment)
                        {
                            results.AddResult(
                                new ValidationResult(
                                    Properties.Resource.pervalValWarningAgriTypeTerres,
                                    this,
                                    "TypeBienAgricole",
                                    null,
                                    ValidationCategory.Warning,
                                    null));
                        }
        }

        private void RGon_bat_exploitWarning(ValidationResults results)
        {
            // Wood-only and land-only types expect the building flag to stay `_`. Building, domain
            // and farm types expect it to be Oui. Other types get no warning.
            if ((this.TypeBienAgricole == EnumTypeBienAgricole.BoisFutaiesTaillis ||
                 this.TypeBienAgricole == EnumTypeBienAgricole.TerresSansBatiment) &&
                this.BatimentPourExploitation != EnumOni._)
            {
                results.AddResult(
                    new ValidationResult(
                        Properties.Resource.pervalValWarningAgriTypeBatBois,
                        this,
                        "BatimentExploitation",
                        null,
                        ValidationCategory.Warning,
                        null));
            }
            else
                if ((this.TypeBienAgricole == EnumTypeBienAgricole.BatimentSansTerre ||
                     this.TypeBienAgricole == EnumTypeBienAgricole.DomaineTerresEtBatiments ||
                     this.TypeBienAgricole == EnumTypeBienAgricole.FERME) &&
                    this.BatimentPourExploitation != EnumOni.Oui)
                {
                    results.AddResult(
                        new ValidationResult(
                            Properties.Resource.pervalValWarningAgriTypeBatBat,
                            this,
                            "BatimentExploitation",
                            null,
                            ValidationCategory.Warning,
                            null));
                }
        }

        private void RGsrf_batie_m2Warning(ValidationResults results)
        {
            // Warns when the built-parcel surface, read through its integer form, is zero.
            if (SurfaceParcellesBatiesInteger == 0)
            {
                results.AddResult(
                    new ValidationResult(
                        Properties.Resource.pervalValWarningNonRenseigne,
                        this,
                        "SurfaceParcellesBaties",
                        null,
                        ValidationCategory.Warning,
                        null));
            }
        }

        private void RGsrf_terresboisees_caWarning(ValidationResults results)
        {
            // Same condition as ValidateSurfaceTerresBoisees, but reported as a warning with the
            // generic not-filled message. This one is used by the Perval2008Warning ruleset.
            if (PresenceBois == EnumOni.Oui && SurfaceTotalBoisInteger == 0)
            {
                results.AddResult(
                    new ValidationResult(
                        Properties.Resource.pervalValWarningNonRenseigne,
                        this,
                        "SurfaceTotalBois",
                        null,
                        ValidationCategory.Warning,
                        null));
            }
        }

        private void ValidateSurfaceTerresAgricoles(ValidationResults results)
        {
            // A zero farmland surface is an error only while land presence is Oui. Setting
            // presence to anything else clears the surface in the setter, so this check cannot
            // fire in that case.
            if (this.PresenceTerresAgricoles == EnumOni.Oui && SurfaceTerresAgricolesInteger == 0)
            {
                results.AddResult(
                    new ValidationResult(
                        "Doit être renseigné et différent de zéro",
                        this,
                        "SurfaceTerresAgricoles",
                        null,
                        ValidationCategory.Error,
                        null));
            }
        }

        private void ValidateSurfaceTerresBoisees(ValidationResults results)
        {
            // Perval4_1 counterpart of RGsrf_terresboisees_caWarning. The condition is the same,
            // but the result is an error.
            if (this.PresenceBois == EnumOni.Oui && SurfaceTotalBoisInteger == 0)
            {
                results.AddResult(
                    new ValidationResult(
                        "Doit être renseigné et différent de zéro",
                        this,
                        "SurfaceTotalBois",
                        null,
                        ValidationCategory.Error,
                        null));
            }
        }

        #endregion
    }
}
