/*
 * Loads, builds and saves the computed duties of a deed as rows of the CALCDROI table.
 * CalculDroitsCollection loads many rows through one private loader that opens a fresh collection
 * with a criteria object, while CalculDroits loads one row by its key. Each CalculDroits binds its
 * private fields to named columns in DBExchange, names its table in DBTable, and takes a new
 * CALC_NUM from an application counter in Save only when it has none. The copy constructor turns
 * any ICalculDroit result into a row to save, rounding amounts to cents and copying rates as they
 * are. Property setters raise a change notification only when the value really changes, and
 * CodeSages runs a lookup on another table on each read.
 */
namespace ZalsaRen.WinNotaires.Business
{
    using ZalsaRen.Common.Text;
    using System;
    using System.Linq;
    using Ralbenex.WinNotaires.Data;
    using Ralbenex.Common.Data;


    /// <summary>
    /// Collection of CALCDROI rows. Its static helpers differ in how they report a failed open, so
    /// callers must check which one they use.
    /// </summary>
    public class CalculDroitsCollection : DatabaseCollection<CalculDroits>
    {
        #region Methodes statiques
        /// <summary>
        /// Returns null when the open fails, because GetCalcdroi's null is passed straight through.
        /// Callers must test for it.
        /// </summary>
        public static CalculDroitsCollection GetCalculDroits(bool optimizeForDisplay)
        {
            // No filter is added here, so the rows returned are whatever the default criteria
            // select; the display flag is passed on unchanged.
            var c = DatabaseCriteria.CreateDefaultCriteria(optimizeForDisplay);
            // The loader's result comes back as it is, so a failed open reaches the caller as null
            // instead of an empty collection.
            return GetCalcdroi(c);
        }


        /// <summary>
        /// Loads every duty calculation of one deed, with the fetch tuned for display. It never
        /// returns null: a failed open gives an empty collection, so callers can enumerate the
        /// result directly.
        /// </summary>
        public static CalculDroitsCollection FromActNum(decimal actNum)
        {
            // The two fetch options are joined with a bitwise OR, so both apply together with the
            // display mode.
            var c = new DatabaseCriteria(CriteriaOptimizeMode.ForDisplay, CriteriaFetchOptions.DisplayClauseOptimization | CriteriaFetchOptions.MacrolangageOptimization);
            // Only rows whose ACT_NUM equals the given deed number are requested, so one deed's
            // calculations come back together.
            c.AddFilter("ACT_NUM", actNum);
            // The null-coalescing fallback is a new collection that was never opened, so it holds
            // no rows and the caller's loop simply does nothing.
            return GetCalcdroi(c) ?? new CalculDroitsCollection(); 
        }

        /// <summary>
        /// Shared loader. It returns null rather than a half-filled collection when Open reports
        /// failure, and each public helper decides how to handle that null.
        /// </summary>
        private static CalculDroitsCollection GetCalcdroi(DatabaseCriteria criteria)
        {
            // A new collection is created on each call, so the results of separate calls share no
            // rows or state.
            CalculDroitsCollection cc = new CalculDroitsCollection();
            // The boolean from Open alone decides the outcome; on failure the collection built
            // here is dropped.
            if (!cc.Open(criteria))
                return null;
            else
                return cc;
        }



        #endregion
    }

    /// <summary>
    /// Computed duties and taxes of one deed, stored in CALCDROI. The DataMap attributes expose
    /// selected amounts to the mapping layer under their field names, and some also carry a legal
    /// variable code and a display format.
    /// </summary>
    [DataMapTable("CalculDroits")]
    public class CalculDroits : DatabaseItem, ICalculDroit
    {
        #region Constructeurs
        /// <summary>
        /// Every row is bound to the shared WinnotDB.Connection, and the copy constructor chains
        /// here first so the base item exists before any field is set.
        /// </summary>
        public CalculDroits() : base(WinnotDB.Connection) { }

        /// <summary>
        /// Builds a row ready for saving from any ICalculDroit result. Amounts are rounded to cents
        /// and rates are copied as they are, so rates keep their full precision.
        /// </summary>
        public CalculDroits(ICalculDroit calc) : this()
        {
            // The deed number is copied unchanged, so the new row stays linked to the same deed
            // and FromActNum will find it.
            this.ActNum = calc.ActNum;
            // The clause text is copied with no trimming or length check here; it lands in
            // MOD_NUM, which DBExchange declares with a length of 10.
            this.Clause = calc.Clause;
            // Multiplying by 1.00m gives the value at least two decimal places before rounding.
            // Rounding is away from zero, so 1234.565 becomes 1234.57 and -1234.565 becomes
            // -1234.57, where banker's rounding would give 1234.56.
            this.Assiette = decimal.Round(calc.Assiette * 1.00m, 2, MidpointRounding.AwayFromZero);
            // Each amount follows the same rule as Assiette: a value that already has two
            // decimals, such as 1500.10, comes out unchanged, and 1500.1 comes out as 1500.10.
            this.Chgaugm = decimal.Round(calc.Chgaugm * 1.00m, 2, MidpointRounding.AwayFromZero);
            // The place name and both codes are copied as given; CodeCommune and CodeDepartement
            // later feed the CodeSages lookup.
            this.Commune = calc.Commune;
            this.CodeCommune = calc.CodeCommune;
            this.CodeDepartement = calc.CodeDepartement;
            // Abattaxd is rounded like every other amount; its column in DBExchange is ABAT_TAXD.
            this.Abattaxd = decimal.Round(calc.Abattaxd * 1.00m, 2, MidpointRounding.AwayFromZero);
            this.Surplus = decimal.Round(calc.Surplus * 1.00m, 2, MidpointRounding.AwayFromZero);
            this.Parttva = decimal.Round(calc.Parttva * 1.00m, 2, MidpointRounding.AwayFromZero);
            // This amount is stored in PART_REGSP through _part_regsp, and its rounding follows
            // the same rule as the lines above.
            this.MontantPartieRegimeSpecial = decimal.Round(calc.MontantPartieRegimeSpecial * 1.00m, 2, MidpointRounding.AwayFromZero);
            // N1594D is rounded like the other amounts even though its property has no
            // DataMapField attribute.
            this.N1594D = decimal.Round(calc.N1594D * 1.00m, 2, MidpointRounding.AwayFromZero);
            this.Taxidf = decimal.Round(calc.Taxidf * 1.00m, 2, MidpointRounding.AwayFromZero);
            // The total is rounded from the source's own total rather than rebuilt from the
            // rounded parts, so it can differ from their sum: two parts of 0.005 each round to
            // 0.01, summing to 0.02, while a source total of 0.01 stays 0.01.
            this.TotalDroit = decimal.Round(calc.TotalDroit * 1.00m, 2, MidpointRounding.AwayFromZero);
            // Csi is rounded to cents here, while its rate TauxCsi is copied later without
            // rounding.
            this.Csi = decimal.Round(calc.Csi * 1.00m, 2, MidpointRounding.AwayFromZero);
            // Rates are not rounded: a rate such as 4.5% or 0.715% would lose meaning at two
            // decimals.
            this.TauxTaxeDepartementale = calc.TauxTaxeDepartementale;
            // Within each rate and amount pair only the amount is rounded, so multiplying the
            // stored rate by a base later need not give the stored amount to the cent.
            this.MontantTaxeDepartementale = decimal.Round(calc.MontantTaxeDepartementale * 1.00m, 2, MidpointRounding.AwayFromZero);
            // The communal rate keeps its full precision, just like the departmental rate above.
            this.TauxTaxeCommunale = calc.TauxTaxeCommunale;
            this.MontantTaxeCommunale = decimal.Round(calc.MontantTaxeCommunale * 1.00m, 2, MidpointRounding.AwayFromZero);
            this.TauxTaxeIDF = calc.TauxTaxeIDF;
            // The IDF amount is rounded while TauxTaxeIDF on the line before was left as given.
            this.MontantTaxeIDF = decimal.Round(calc.MontantTaxeIDF * 1.00m, 2, MidpointRounding.AwayFromZero);
            // MontantFraisRecouvrement is rounded, and its rate on the next line is copied raw.
            this.MontantFraisRecouvrement = decimal.Round(calc.MontantFraisRecouvrement * 1.00m, 2, MidpointRounding.AwayFromZero);
            this.TauxFraisRecouvrement = calc.TauxFraisRecouvrement;
            // The seller-side amount is rounded to cents; its rate in TauxCHargeVendeur keeps full
            // precision.
            this.MontantTvaChargeVendeur = decimal.Round(calc.MontantTvaChargeVendeur * 1.00m, 2, MidpointRounding.AwayFromZero);
            this.TauxCHargeVendeur = calc.TauxCHargeVendeur;
            // AssietteHT is rounded separately from Assiette, so the two bases are each held to
            // cents on their own.
            this.AssietteHT = decimal.Round(calc.AssietteHT * 1.00m, 2, MidpointRounding.AwayFromZero);
            // The flags DroitFixe and DroitVide are copied unchanged because they are not amounts.
            this.DroitFixe = calc.DroitFixe;
            // The fields with a 2 suffix form a second set of the same taxes and follow the same
            // rule: rates raw, amounts rounded.
            this.TauxTaxeDepartementale2 = calc.TauxTaxeDepartementale2;
            this.MontantTaxeDepartementale2 = decimal.Round(calc.MontantTaxeDepartementale2 * 1.00m, 2, MidpointRounding.AwayFromZero);
            this.TauxTaxeCommunale2 = calc.TauxTaxeCommunale2;
            this.MontantTaxeCommunale2 = decimal.Round(calc.MontantTaxeCommunale2 * 1.00m, 2, MidpointRounding.AwayFromZero);
            // The second collection-fee amount is rounded just like the first one.
            this.MontantFraisRecouvrement2 = decimal.Round(calc.MontantFraisRecouvrement2 * 1.00m, 2, MidpointRounding.AwayFromZero);
            this.TauxFraisRecouvrement2 = calc.TauxFraisRecouvrement2;
            this.TauxTaxeIDF2 = calc.TauxTaxeIDF2;
            this.MontantTaxeIDF2 = decimal.Round(calc.MontantTaxeIDF2 * 1.00m, 2, MidpointRounding.AwayFromZero);
            // The partition duty pair follows the same rule, with its rate copied on the next
            // line.
            this.MontantTaxeDroitPartage = decimal.Round(calc.MontantTaxeDroitPartage * 1.00m, 2, MidpointRounding.AwayFromZero);
            this.TauxTaxeDroitPartage = calc.TauxTaxeDroitPartage;
            this.DroitVide = calc.DroitVide;
            // The global allowance is rounded to cents; DBExchange stores it in the column named
            // Abattement.
            this.AbattementGlobal = decimal.Round(calc.AbattementGlobal * 1.00m, 2, MidpointRounding.AwayFromZero);
            // TauxOperation is a rate, so it is copied without rounding and lands in the
            // tauxOperat column.
            this.TauxOperation = calc.TauxOperation;
            // The purchase price and the declared margin on the next line are amounts, so both are
            // rounded to cents.
            this.PrixAchat = decimal.Round(calc.PrixAchat * 1.00m, 2, MidpointRounding.AwayFromZero);
            this.MontantMargeTaxableDeclaree = decimal.Round(calc.MontantMargeTaxableDeclaree * 1.00m, 2, MidpointRounding.AwayFromZero);
            // TauxCsi stays unrounded, alongside Csi, which was rounded earlier.
            this.TauxCsi = calc.TauxCsi;
            // Marks the row as produced by the current calculation path. It is persisted in the
            // "New" column, so loaded rows keep the flag.
            this.NouvelleSauvegarde = true;
            // AssietteCSI is set after the flag, which has no effect on the result because each
            // assignment is independent; it is stored in the AssieCSI column.
            this.AssietteCSI = decimal.Round(calc.AssietteCSI * 1.00m, 2, MidpointRounding.AwayFromZero);
 
        }
        #endregion

        /// <summary>
        /// Allocates the next CALC_NUM from the application counter for this object kind. Each call
        /// takes a new number, even if one was already assigned.
        /// </summary>
        public void GetNewID()
        {
            // The counter's value is written straight into the field instead of through Num, so no
            // change notification is raised for the new key.
            _calc_num = WinnotTools.GetID(WinnotTools.NomObjet.DroitsPourActe);
        } 
        #region Sauvegarde
        /// <summary>
        /// Assigns a key only to a new row that has none yet. A batch can therefore pre-assign
        /// numbers, and saving such a row consumes no extra id.
        /// </summary>
        public override bool Save()
        {
            // pour accélerer lors des enregistrements groupés
            if (this.IsNew() && _calc_num <= 0)
                this.GetNewID();

            // The key must be set before the base save runs, because CALC_NUM is the primary key
            // written with the row.
            return base.Save();
        }
        #endregion
        #region DBExchange et DBTable
        /// <summary>
        /// Defaults are zero, false and empty strings rather than null, so a row built without a
        /// source calculation saves with neutral values.
        /// </summary>
        private decimal _calc_num = 0;
        /// <summary>
        /// Zero is the default deed number, so a row built with the parameterless constructor
        /// belongs to no deed until ActNum is set.
        /// </summary>
        private decimal _act_num = 0;
        /// <summary>
        /// This field backs the Clause property and is bound to the MOD_NUM column.
        /// </summary>
        private string _mod_num = String.Empty;
        /// <summary>
        /// Amounts start at 0.00m, which keeps a scale of two decimals even for a row that is never
        /// filled.
        /// </summary>
        private decimal _assiette = 0.00m;
        private decimal _chg_augm = 0.00m;
        private string _commune = String.Empty;
        private string _cd_commune = String.Empty;
        private string _cd_depart = String.Empty;
        private decimal _abat_taxd = 0.00m;
        private decimal _surplus = 0.00m;
        private decimal _part_tva = 0.00m;
        private decimal _part_regsp = 0.00m;
        /// <summary>
        /// These five cost fields are filled only by DBExchange; the copy constructor never sets
        /// them, so a row built from a calculation saves zero in their columns.
        /// </summary>
        private decimal _fraisnp = 0.00m;
        private decimal _emoluments = 0.00m;
        private decimal _salcons = 0.00m;
        private decimal _fraisdiv = 0.00m;
        private decimal _deducfrais = 0.00m;
        /// <summary>
        /// This field backs N1594D and is exchanged with the column of the same name.
        /// </summary>
        private decimal _n1594d = 0.00m;
        private decimal _taxidf = 0.00m;
        /// <summary>
        /// This field backs TotalDroit and is bound to the TOTAL column.
        /// </summary>
        private decimal _total = 0.00m;
        private decimal _csi = 0.00m;
        /// <summary>
        /// From here the fields pair a rate with a t prefix and an amount with an m prefix: _ttd
        /// backs TauxTaxeDepartementale and _mtd backs MontantTaxeDepartementale, and _ttc and _mtc
        /// do the same for the communal tax.
        /// </summary>
        private decimal _ttd = 0.00m;
        private decimal _mtd = 0.00m;
        private decimal _ttc = 0.00m;
        private decimal _mtc = 0.00m;
        private decimal _ttidf = 0.00m;
        private decimal _mtidf = 0.00m;
        /// <summary>
        /// _mfraisrec and _tfraisrec back the collection-fee amount and rate, bound to MFRAISR and
        /// TFRAISR.
        /// </summary>
        private decimal _mfraisrec = 0.00m;
        private decimal _tfraisrec = 0.00m;
        /// <summary>
        /// _mtvaven backs MontantTvaChargeVendeur and _ttvaven backs TauxCHargeVendeur.
        /// </summary>
        private decimal _mtvaven = 0.00m;
        private decimal _ttvaven = 0.00m;
        private decimal _assietteht = 0.00m;
        /// <summary>
        /// This flag backs DroitFixe and defaults to false, so a fixed duty is off until a
        /// calculation sets it.
        /// </summary>
        private bool _droitFix = false;
        /// <summary>
        /// The fields with a 2 suffix repeat the rate and amount pairs for the second set of taxes
        /// and bind to columns with the same suffix.
        /// </summary>
        private decimal _ttd2 = 0.00m;
        private decimal _mtd2 = 0.00m;
        private decimal _ttc2 = 0.00m;
        private decimal _mtc2 = 0.00m;
        private decimal _mfraisrec2 = 0.00m;
        private decimal _tfraisrec2 = 0.00m;
        private decimal _ttidf2 = 0.00m;
        private decimal _mtidf2 = 0.00m;
        /// <summary>
        /// _mtdpart and _ttdpart back the partition duty amount and rate, bound to MTDPART and
        /// TTDPART.
        /// </summary>
        private decimal _mtdpart = 0.00m;
        private decimal _ttdpart = 0.00m;
        /// <summary>
        /// This flag backs DroitVide and is bound to the DROITVIDE column.
        /// </summary>
        private bool _droitvide = false;
        /// <summary>
        /// This field backs AbattementGlobal, not a property named after the field.
        /// </summary>
        private decimal _abattement = 0.00m;
        private decimal _tauxOperat = 0.00m;
        private decimal _prixAchat = 0.00m;
        private decimal _mmargeTax = 0.00m;
        private decimal _tcsi = 0.00m;
        /// <summary>
        /// False by default, so only the copy constructor or a loaded row whose New column is true
        /// makes NouvelleSauvegarde true.
        /// </summary>
        private bool _newCalcul = false;
        /// <summary>
        /// This field backs AssietteCSI and is bound to the column spelled AssieCSI.
        /// </summary>
        private decimal _assiettecsi = 0.00m;
      

        /// <summary>
        /// Column order has no effect on the mapping, but each field must stay bound to its exact
        /// column name. Names such as "New" and "AssieCSI" differ from the property names.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            // CALC_NUM is both declared as the key and exchanged into _calc_num, which Save and
            // Num rely on.
            this.DB_PrimaryKey(fex, "CALC_NUM");
            // The same column name appears twice: once to declare the key and once to bind its
            // value to _calc_num.
            this.DB_Decimal(fex, "CALC_NUM", ref _calc_num);
            // ACT_NUM is the column that FromActNum filters on, so this binding is what ties a row
            // to its deed.
            this.DB_Decimal(fex, "ACT_NUM", ref _act_num);
            // String limits: MOD_NUM holds 10 characters, COMMUNE 50, and the two codes 3 each.
            // Keep them in step with the CALCDROI columns.
            this.DB_String(fex, "MOD_NUM", ref _mod_num, 10, true);
            // Decimal columns are bound without a length, unlike the string columns around them.
            this.DB_Decimal(fex, "ASSIETTE", ref _assiette);
            this.DB_Decimal(fex, "CHG_AUGM", ref _chg_augm);
            this.DB_String(fex, "COMMUNE", ref _commune, 50, true);
            // CD_COMMUNE and CD_DEPART hold the codes that CodeSages passes to the commune lookup.
            this.DB_String(fex, "CD_COMMUNE", ref _cd_commune, 3, true);
            this.DB_String(fex, "CD_DEPART", ref _cd_depart, 3, true);
            this.DB_Decimal(fex, "ABAT_TAXD", ref _abat_taxd);
            this.DB_Decimal(fex, "SURPLUS", ref _surplus);
            this.DB_Decimal(fex, "PART_TVA", ref _part_tva);
            this.DB_Decimal(fex, "PART_REGSP", ref _part_regsp);
            // These five cost columns are read and written but are exposed by no property of this
            // class.
            this.DB_Decimal(fex, "FraisNP", ref _fraisnp);
            // The five cost columns are exchanged whether or not anything has set them, so a save
            // writes their current values, zero by default.
            this.DB_Decimal(fex, "Emoluments", ref _emoluments);
            this.DB_Decimal(fex, "SalCons", ref _salcons);
            this.DB_Decimal(fex, "Fraisdiv", ref _fraisdiv);
            this.DB_Decimal(fex, "DeducFrais", ref _deducfrais);
            // Column names here are written in several letter cases, such as N1594D and FraisNP,
            // and each must match its CALCDROI column.
            this.DB_Decimal(fex, "N1594D", ref _n1594d);
            this.DB_Decimal(fex, "TAXIDF", ref _taxidf);
            // TOTAL receives TotalDroit, the total the copy constructor rounds on its own.
            this.DB_Decimal(fex, "TOTAL", ref _total);
            this.DB_Decimal(fex, "CSI", ref _csi);
            // The short columns TTD, MTD, TTC, MTC, TTIDF and MTIDF pair rates with amounts for
            // the departmental, communal and IDF taxes.
            this.DB_Decimal(fex, "TTD", ref _ttd);
            this.DB_Decimal(fex, "MTD", ref _mtd);
            this.DB_Decimal(fex, "TTC", ref _ttc);
            this.DB_Decimal(fex, "MTC", ref _mtc);
            this.DB_Decimal(fex, "TTIDF", ref _ttidf);
            this.DB_Decimal(fex, "MTIDF", ref _mtidf);
            // MFRAISR and TFRAISR hold the collection-fee amount and rate.
            this.DB_Decimal(fex, "MFRAISR", ref _mfraisrec);
            this.DB_Decimal(fex, "TFRAISR", ref _tfraisrec);
            // MTVAVEN and TTVAVEN hold the seller-side amount and rate.
            this.DB_Decimal(fex, "MTVAVEN", ref _mtvaven);
            this.DB_Decimal(fex, "TTVAVEN", ref _ttvaven);
            this.DB_Decimal(fex, "ASSIETTEHT", ref _assietteht);
            // DROITFIX and DROITVIDE are exchanged as booleans rather than decimals.
            this.DB_Boolean(fex, "DROITFIX", ref _droitFix);
            // The columns with a 2 suffix mirror the first set and bind to the fields with the
            // same suffix.
            this.DB_Decimal(fex, "TTD2", ref _ttd2);
            this.DB_Decimal(fex, "MTD2", ref _mtd2);
            this.DB_Decimal(fex, "TTC2", ref _ttc2);
            this.DB_Decimal(fex, "MTC2", ref _mtc2);
            this.DB_Decimal(fex, "MFRAISR2", ref _mfraisrec2);
            this.DB_Decimal(fex, "TFRAISR2", ref _tfraisrec2);
            this.DB_Decimal(fex, "TTIDF2", ref _ttidf2);
            this.DB_Decimal(fex, "MTIDF2", ref _mtidf2);
            this.DB_Decimal(fex, "MTDPART", ref _mtdpart);
            this.DB_Decimal(fex, "TTDPART", ref _ttdpart);
            this.DB_Boolean(fex, "DROITVIDE", ref _droitvide);
            // Abattement and tauxOperat receive AbattementGlobal and TauxOperation.
            this.DB_Decimal(fex, "Abattement", ref _abattement);
            this.DB_Decimal(fex, "tauxOperat", ref _tauxOperat);
            this.DB_Decimal(fex, "PrixAchat", ref _prixAchat);
            this.DB_Decimal(fex, "MmargeTax", ref _mmargeTax);
            this.DB_Decimal(fex, "Tcsi", ref _tcsi);
            // Binding the New column makes NouvelleSauvegarde survive a save and reload.
            this.DB_Boolean(fex, "New", ref _newCalcul);
            this.DB_Decimal(fex, "AssieCSI", ref _assiettecsi);

        }
        protected override string DBTable(DatabaseCriteria criteria)
        {
            // Every load and save of this class targets CALCDROI, whatever criteria are passed.
            return "CALCDROI";
        }
        #endregion

        #region Static
        /// <summary>
        /// Loads one calculation by its CALC_NUM. Returns null when no row opens, so callers must
        /// test for it.
        /// </summary>
        public static CalculDroits GetCalculDroits(decimal num)
        {
            // A new instance is used per lookup, so a failed lookup leaves no partial row behind.
            CalculDroits cl = new CalculDroits();
            // The key value goes straight to Open, which reports success as a boolean.
            if (cl.Open(num))
                return cl;
            // A missing or unreadable row gives null, never an empty CalculDroits.
            return null;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Num is exposed to the mapping layer as "NumCalc", and the key is exposed through this
        /// property.
        /// </summary>
        [DataMapNum("NumCalc")]
        public decimal Num
        {
            get
            {
                return _calc_num;
            }
            set
            {
                // The inequality test limits notifications to real changes: assigning the same key
                // twice raises at most one event.
                if (_calc_num != value)
                {
                    _calc_num = value;
                    // The notification goes out only when the key is set through this property;
                    // GetNewID writes the field directly.
                    this.NotifyPropertyChanged("Num");
                }
            }
        }
        /// <summary>
        /// The deed number carries no DataMap attribute, so only code and DBExchange read or write
        /// it.
        /// </summary>
        public decimal ActNum
        {
            get
            {
                return _act_num;
            }
            set
            {
                if (_act_num != value)
                {
                    _act_num = value;
                    this.NotifyPropertyChanged("ActNum");
                }
            }
        }
        /// <summary>
        /// Clause is backed by _mod_num, so its value is read from and written to the MOD_NUM
        /// column.
        /// </summary>
        public string Clause
        {
            get
            {
                return _mod_num;
            }
            set
            {
                if (_mod_num != value)
                {
                    _mod_num = value;
                    this.NotifyPropertyChanged("ModNum");
                }
            }
        }
        /// <summary>
        /// Assiette arrondie
        /// </summary>
        [DataMapField("Assiette", CodeVariableJuridique = "*CDAssiette", Type = "N:0.00")]
        public decimal Assiette
        {
            get
            {
                return _assiette;
            }
            // Setters store values exactly as given; only the copy constructor rounds amounts, so
            // code that sets amounts directly must round them itself.
            set
            {
                if (_assiette != value)
                {
                    _assiette = value;
                    this.NotifyPropertyChanged("Assiette");
                }
            }
        }
        /// <summary>
        /// This mapping carries no legal variable code or display format, unlike Assiette.
        /// </summary>
        [DataMapField("Chgaugm")]
        public decimal Chgaugm
        {
            get
            {
                return _chg_augm;
            }
            set
            {
                if (_chg_augm != value)
                {
                    _chg_augm = value;
                    this.NotifyPropertyChanged("Chgaugm");
                }
            }
        }
        /// <summary>
        /// Commune has no DataMap attribute, so the mapping layer does not see the place name.
        /// </summary>
        public string Commune
        {
            get
            {
                return _commune;
            }
            set
            {
                if (_commune != value)
                {
                    _commune = value;
                    this.NotifyPropertyChanged("Commune");
                }
            }
        }
        /// <summary>
        /// Together with CodeDepartement, this code is the key CodeSages uses for its lookup.
        /// </summary>
        public string CodeCommune
        {
            get
            {
                return _cd_commune;
            }
            set
            {
                if (_cd_commune != value)
                {
                    _cd_commune = value;
                    this.NotifyPropertyChanged("CodeCommune");
                }
            }
        }
        /// <summary>
        /// Defaults to an empty string, so CodeSages on a new row searches with empty codes.
        /// </summary>
        public string CodeDepartement
        {
            get
            {
                return _cd_depart;
            }
            set
            {
                if (_cd_depart != value)
                {
                    _cd_depart = value;
                    this.NotifyPropertyChanged("CodeDepartement");
                }
            }
        }
        /// <summary>
        /// The mapping name equals the property name, and no variable code or format is given.
        /// </summary>
        [DataMapField("Abattaxd")]
        public decimal Abattaxd
        {
            get
            {
                return _abat_taxd;
            }
            set
            {
                if (_abat_taxd != value)
                {
                    _abat_taxd = value;
                    this.NotifyPropertyChanged("Abattaxd");
                }
            }
        }
        /// <summary>
        /// Surplus is mapped under its own name with no variable code or format.
        /// </summary>
        [DataMapField("Surplus")]
        public decimal Surplus
        {
            get
            {
                return _surplus;
            }
            set
            {
                if (_surplus != value)
                {
                    _surplus = value;
                    this.NotifyPropertyChanged("Surplus");
                }
            }
        }
        /// <summary>
        /// Parttva is exposed to the mapping layer with no format.
        /// </summary>
        [DataMapField("Parttva")]
        public decimal Parttva
        {
            get
            {
                return _part_tva;
            }
            set
            {
                if (_part_tva != value)
                {
                    _part_tva = value;
                    this.NotifyPropertyChanged("Parttva");
                }
            }
        }
        /// <summary>
        /// Backed by _part_regsp, so the value lives in the PART_REGSP column.
        /// </summary>
        [DataMapField("MontantPartieRegimeSpecial")]
        public decimal MontantPartieRegimeSpecial
        {
            get
            {
                return _part_regsp;
            }
            set
            {
                if (_part_regsp != value)
                {
                    _part_regsp = value;
                    this.NotifyPropertyChanged("MontantPartieRegimeSpecial");
                }
            }
        }
        /// <summary>
        /// N1594D is not exposed to the mapping layer, although it is saved and copied like the
        /// mapped amounts.
        /// </summary>
        public decimal N1594D
        {
            get
            {
                return _n1594d;
            }
            set
            {
                if (_n1594d != value)
                {
                    _n1594d = value;
                    this.NotifyPropertyChanged("N1594D");
                }
            }
        }
        /// <summary>
        /// Taxidf is backed by _taxidf and the TAXIDF column, which is separate from MontantTaxeIDF
        /// and MTIDF.
        /// </summary>
        [DataMapField("Taxidf")]
        public decimal Taxidf
        {
            get
            {
                return _taxidf;
            }
            set
            {
                if (_taxidf != value)
                {
                    _taxidf = value;
                    this.NotifyPropertyChanged("Taxidf");
                }
            }
        }
        /// <summary>
        /// TotalDroit is one of the properties with both a legal variable code and a display
        /// format.
        /// </summary>
        [DataMapField("TotalDroit", CodeVariableJuridique = "*CDTotalDroit", Type = "N:0,00")]
        public decimal TotalDroit
        {
            get
            {
                return _total;
            }
            set
            {
                if (_total != value)
                {
                    _total = value;
                    this.NotifyPropertyChanged("TotalDroit");
                }
            }
        }
        /// <summary>
        /// Csi also carries a variable code and format; its rate TauxCsi carries neither.
        /// </summary>
        [DataMapField("Csi", CodeVariableJuridique = "*CDCsi", Type = "N:0,00")]
        public decimal Csi
        {
            get
            {
                return _csi;
            }
            set
            {
                if (_csi != value)
                {
                    _csi = value;
                    this.NotifyPropertyChanged("Csi");
                }
            }
        }
        /// <summary>
        /// A rate property: the copy constructor stores it unrounded, so it can hold more than two
        /// decimals.
        /// </summary>
        [DataMapField("TauxTaxeDepartementale")]
        public decimal TauxTaxeDepartementale
        {
            get
            {
                return _ttd;
            }
            set
            {
                if (_ttd != value)
                {
                    _ttd = value;
                    this.NotifyPropertyChanged("TauxTaxeDepartementale");
                }
            }
        }
        /// <summary>
        /// The amount paired with the departmental rate, rounded to cents by the copy constructor.
        /// </summary>
        [DataMapField("MontantTaxeDepartementale")]
        public decimal MontantTaxeDepartementale
        {
            get
            {
                return _mtd;
            }
            set
            {
                if (_mtd != value)
                {
                    _mtd = value;
                    this.NotifyPropertyChanged("MontantTaxeDepartementale");
                }
            }
        }
        /// <summary>
        /// The communal rate, backed by _ttc and the TTC column.
        /// </summary>
        [DataMapField("TauxTaxeCommunale")]
        public decimal TauxTaxeCommunale
        {
            get
            {
                return _ttc;
            }
            set
            {
                if (_ttc != value)
                {
                    _ttc = value;
                    this.NotifyPropertyChanged("TauxTaxeCommunale");
                }
            }
        }
        /// <summary>
        /// The communal amount, backed by _mtc and the MTC column.
        /// </summary>
        [DataMapField("MontantTaxeCommunale")]
        public decimal MontantTaxeCommunale
        {
            get
            {
                return _mtc;
            }
            set
            {
                if (_mtc != value)
                {
                    _mtc = value;
                    this.NotifyPropertyChanged("MontantTaxeCommunale");
                }
            }
        }
        /// <summary>
        /// The IDF rate, stored in TTIDF.
        /// </summary>
        [DataMapField("TauxTaxeIDF")]
        public decimal TauxTaxeIDF
        {
            get
            {
                return _ttidf;
            }
            set
            {
                if (_ttidf != value)
                {
                    _ttidf = value;
                    this.NotifyPropertyChanged("TauxTaxeIDF");
                }
            }
        }
        /// <summary>
        /// The IDF amount, stored in MTIDF.
        /// </summary>
        [DataMapField("MontantTaxeIDF")]
        public decimal MontantTaxeIDF
        {
            get
            {
                return _mtidf;
            }
            set
            {
                if (_mtidf != value)
                {
                    _mtidf = value;
                    this.NotifyPropertyChanged("MontantTaxeIDF");
                }
            }
        }
        /// <summary>
        /// The collection-fee amount, stored in MFRAISR.
        /// </summary>
        [DataMapField("MontantFraisRecouvrement")]
        public decimal MontantFraisRecouvrement
        {
            get
            {
                return _mfraisrec;
            }
            set
            {
                if (_mfraisrec != value)
                {
                    _mfraisrec = value;
                    this.NotifyPropertyChanged("MontantFraisRecouvrement");
                }
            }
        }
        /// <summary>
        /// The collection-fee rate, stored in TFRAISR and kept at full precision.
        /// </summary>
        [DataMapField("TauxFraisRecouvrement")]
        public decimal TauxFraisRecouvrement
        {
            get
            {
                return _tfraisrec;
            }
            set
            {
                if (_tfraisrec != value)
                {
                    _tfraisrec = value;
                    this.NotifyPropertyChanged("TauxFraisRecouvrement");
                }
            }
        }
        /// <summary>
        /// The seller-side amount, backed by _mtvaven.
        /// </summary>
        [DataMapField("MontantTvaChargeVendeur")]
        public decimal MontantTvaChargeVendeur
        {
            get
            {
                return _mtvaven;
            }
            set
            {
                if (_mtvaven != value)
                {
                    _mtvaven = value;
                    this.NotifyPropertyChanged("MontantTvaChargeVendeur");
                }
            }
        }
        /// <summary>
        /// The mapping name keeps the same capitals as the property, with CH in TauxCHargeVendeur.
        /// </summary>
        [DataMapField("TauxCHargeVendeur")]
        public decimal TauxCHargeVendeur
        {
            get
            {
                return _ttvaven;
            }
            set
            {
                if (_ttvaven != value)
                {
                    _ttvaven = value;
                    this.NotifyPropertyChanged("TauxCHargeVendeur");
                }
            }
        }
        /// <summary>
        /// The base before VAT, rounded separately from Assiette by the copy constructor.
        /// </summary>
        [DataMapField("AssietteHT")]
        public decimal AssietteHT
        {
            get
            {
                return _assietteht;
            }
            set
            {
                if (_assietteht != value)
                {
                    _assietteht = value;
                    this.NotifyPropertyChanged("AssietteHT");
                }
            }
        }
        /// <summary>
        /// DroitFixe is mapped, while the other flag, DroitVide, has no DataMap attribute.
        /// </summary>
        [DataMapField("DroitFixe")]
        public bool DroitFixe
        {
            get
            {
                return _droitFix;
            }
            set
            {
                if (_droitFix != value)
                {
                    _droitFix = value;
                    this.NotifyPropertyChanged("DroitFixe");
                }
            }
        }
        /// <summary>
        /// Start of the second set of rate and amount properties, each mirroring a property without
        /// the 2 suffix.
        /// </summary>
        [DataMapField("TauxTaxeDepartementale2")]
        public decimal TauxTaxeDepartementale2
        {
            get
            {
                return _ttd2;
            }
            set
            {
                if (_ttd2 != value)
                {
                    _ttd2 = value;
                    this.NotifyPropertyChanged("TauxTaxeDepartementale2");
                }
            }
        }
        [DataMapField("MontantTaxeDepartementale2")]
        public decimal MontantTaxeDepartementale2
        {
            get
            {
                return _mtd2;
            }
            set
            {
                if (_mtd2 != value)
                {
                    _mtd2 = value;
                    this.NotifyPropertyChanged("MontantTaxeDepartementale2");
                }
            }
        }
        [DataMapField("TauxTaxeCommunale2")]
        public decimal TauxTaxeCommunale2
        {
            get
            {
                return _ttc2;
            }
            set
            {
                if (_ttc2 != value)
                {
                    _ttc2 = value;
                    this.NotifyPropertyChanged("TauxTaxeCommunale2");
                }
            }
        }
        [DataMapField("MontantTaxeCommunale2")]
        public decimal MontantTaxeCommunale2
        {
            get
            {
                return _mtc2;
            }
            set
            {
                if (_mtc2 != value)
                {
                    _mtc2 = value;
                    this.NotifyPropertyChanged("MontantTaxeCommunale2");
                }
            }
        }
        /// <summary>
        /// Second collection-fee amount, stored in MFRAISR2.
        /// </summary>
        [DataMapField("MontantFraisRecouvrement2")]
        public decimal MontantFraisRecouvrement2
        {
            get
            {
                return _mfraisrec2;
            }
            set
            {
                if (_mfraisrec2 != value)
                {
                    _mfraisrec2 = value;
                    this.NotifyPropertyChanged("MontantFraisRecouvrement2");
                }
            }
        }
        [DataMapField("TauxFraisRecouvrement2")]
        public decimal TauxFraisRecouvrement2
        {
            get
            {
                return _tfraisrec2;
            }
            set
            {
                if (_tfraisrec2 != value)
                {
                    _tfraisrec2 = value;
                    this.NotifyPropertyChanged("TauxFraisRecouvrement2");
                }
            }
        }
        [DataMapField("TauxTaxeIDF2")]
        public decimal TauxTaxeIDF2
        {
            get
            {
                return _ttidf2;
            }
            set
            {
                if (_ttidf2 != value)
                {
                    _ttidf2 = value;
                    this.NotifyPropertyChanged("TauxTaxeIDF2");
                }
            }
        }
        /// <summary>
        /// Second IDF amount, stored in MTIDF2.
        /// </summary>
        [DataMapField("MontantTaxeIDF2")]
        public decimal MontantTaxeIDF2
        {
            get
            {
                return _mtidf2;
            }
            set
            {
                if (_mtidf2 != value)
                {
                    _mtidf2 = value;
                    this.NotifyPropertyChanged("MontantTaxeIDF2");
                }
            }
        }
        /// <summary>
        /// The partition duty amount, backed by _mtdpart and the MTDPART column.
        /// </summary>
        [DataMapField("MontantTaxeDroitPartage")]
        public decimal MontantTaxeDroitPartage
        {
            get
            {
                return _mtdpart;
            }
            set
            {
                if (_mtdpart != value)
                {
                    _mtdpart = value;
                    this.NotifyPropertyChanged("MontantTaxeDroitPartage");
                }
            }
        }
        [DataMapField("TauxTaxeDroitPartage")]
        public decimal TauxTaxeDroitPartage
        {
            get
            {
                return _ttdpart;
            }
            set
            {
                if (_ttdpart != value)
                {
                    _ttdpart = value;
                    this.NotifyPropertyChanged("TauxTaxeDroitPartage");
                }
            }
        }
        /// <summary>
        /// DroitVide is persisted through DROITVIDE but carries no DataMap attribute.
        /// </summary>
        public bool DroitVide
        {
            get
            {
                return _droitvide;
            }
            set
            {
                if (_droitvide != value)
                {
                    _droitvide = value;
                    this.NotifyPropertyChanged("DroitVide");
                }
            }
        }
        /// <summary>
        /// Backed by _abattement and saved in the Abattement column.
        /// </summary>
        [DataMapField("AbattementGlobal")]
        public decimal AbattementGlobal
        {
            get
            {
                return _abattement;
            }
            set
            {
                if (_abattement != value)
                {
                    _abattement = value;
                    this.NotifyPropertyChanged("AbattementGlobal");
                }
            }
        }
        /// <summary>
        /// Backed by _tauxOperat and saved in the tauxOperat column.
        /// </summary>
        [DataMapField("TauxOperation")]
        public decimal TauxOperation
        {
            get
            {
                return _tauxOperat;
            }
            set
            {
                if (_tauxOperat != value)
                {
                    _tauxOperat = value;
                    this.NotifyPropertyChanged("TauxOperation");
                }
            }
        }
        /// <summary>
        /// The purchase price, rounded to cents by the copy constructor.
        /// </summary>
        [DataMapField("PrixAchat")]
        public decimal PrixAchat
        {
            get
            {
                return _prixAchat;
            }
            set
            {
                if (_prixAchat != value)
                {
                    _prixAchat = value;
                    this.NotifyPropertyChanged("PrixAchat");
                }
            }
        }
        /// <summary>
        /// The declared taxable margin, saved in MmargeTax.
        /// </summary>
        [DataMapField("MontantMargeTaxableDeclaree")]
        public decimal MontantMargeTaxableDeclaree
        {
            get
            {
                return _mmargeTax;
            }
            set
            {
                if (_mmargeTax != value)
                {
                    _mmargeTax = value;
                    this.NotifyPropertyChanged("MontantMargeTaxableDeclaree");
                }
            }
        }
        /// <summary>
        /// The CSI rate, saved in Tcsi and left unrounded by the copy constructor.
        /// </summary>
        [DataMapField("TauxCsi")]
        public decimal TauxCsi
        {
            get
            {
                return _tcsi;
            }
            set
            {
                if (_tcsi != value)
                {
                    _tcsi = value;
                    this.NotifyPropertyChanged("TauxCsi");
                }
            }
        }
        /// <summary>
        /// True for rows built by the copy constructor; persisted in the "New" column.
        /// </summary>
        public bool NouvelleSauvegarde
        {
            // The getter returns the stored flag, so a row read back from CALCDROI reports
            // whatever its New column held.
            get
            {
                return _newCalcul;
            }
            set
            {
                if (_newCalcul != value)
                {
                    _newCalcul = value;
                    this.NotifyPropertyChanged("NouvelleSauvegarde");
                }
            }
        }
        /// <summary>
        /// AssietteCSI carries a variable code and format like Assiette, but it is stored in the
        /// AssieCSI column.
        /// </summary>
        [DataMapField("AssietteCSI", CodeVariableJuridique = "*CDAssietteCSI", Type = "N:0,00")]
        public decimal AssietteCSI
        {
            get
            {
                return _assiettecsi;
            }
            set
            {
                if (_assiettecsi != value)
                {
                    _assiettecsi = value;
                    this.NotifyPropertyChanged("AssietteCSI");
                }
            }
        }
        /// <summary>
        /// Computed on every read by querying the commune table with the department and commune
        /// codes, so avoid reading it in tight loops. It returns an empty string when nothing
        /// matches and the first row's code when several match.
        /// </summary>
        public string CodeSages
        {
            // Each read runs a new query, because nothing is cached on the instance.
            get
            {
                // Both codes go to the query as stored, including empty strings on a row whose
                // codes were never set.
                ToPadCollection c = ToPadCollection.FromCodeDepartementCodeCommune(this.CodeDepartement,this.CodeCommune);
                // A null collection and an empty one are handled alike, so a failed lookup never
                // throws here.
                if(c != null && c.Any())
                {
                    // First cannot fail here because Any has just confirmed that the collection
                    // has at least one element.
                    return c.First().CodeSages;
                }
                // An empty string covers both a null result and a lookup with no match.
                return string.Empty;
            }
        }
       

        #endregion

    }
}
