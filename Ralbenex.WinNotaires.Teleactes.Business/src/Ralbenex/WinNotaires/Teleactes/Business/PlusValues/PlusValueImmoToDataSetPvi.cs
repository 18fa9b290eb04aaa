/*
 * Builds in-memory DataSets that show the figures of a Formulaire2048 as grids of parent (Mere)
 * and child (Fille) rows. There is one DataSet each for the PVI table, the non-resident company
 * table, the TFCTC table and the TCTNRC table, plus a flat TableImmeubleBatis for building
 * corrections. The PlusValuesImmo constructor copies the form and the lock state, creates every
 * table, subscribes to change notifications and then fills the tables. Rows are written through
 * the CreateLigne and CreateOrUpdateLigne helpers, which format values with CheckAndFormat, mark
 * invalid cells and skip writes whose shown values are unchanged. When either Cerfa2048 property
 * changes, every table is emptied and refilled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using ZalsaRen.WinNotaires.Common;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    public partial class PlusValueImmoToDataSetPvi : IDisposable
    {


        #region DataSource
        /// <summary>
        /// Fixed at construction from PlusValuesImmo.IsLocked; it stays false when the
        /// parameterless constructor is used.
        /// </summary>
        public bool ReadOnly { get { return _isReadOnly; } }

        private bool _noLoop;

        /// <summary>
        /// Maps an int key to a PlusValueFraction; CreateDataSourcePVI replaces it with a new empty
        /// dictionary each time it runs.
        /// </summary>
        private Dictionary<int, PlusValueFraction> _lienFractions = new Dictionary<int, PlusValueFraction>();

        public event EventHandler AfterTotalCorrectionUpdate;

        public event EventHandler AfterTotalPVIUpdate;

        public event EventHandler AfterTotalTFCTCUpdate;

        public event EventHandler AfterTotalTCTNRCUpdate;

        public event EventHandler AfterCalculer ;

        /// <summary>
        /// Parent and child row identifiers for the grids. Child rows are looked up by IdFille
        /// alone, not by the (IdMere, IdFille) pair, so two child rows in the same table must never
        /// share an IdFille.
        /// </summary>
        private const int idMereImpotL61 = 100;

        /// <summary>
        /// The leading zeros are only visual: C# has no octal literals, so 000 is zero and 010 is
        /// ten.
        /// </summary>
        private const int idFilleImpotL61 = 000;

        private const int idMereImpotL62 = 101;

        private const int idFilleImpotL62_A = 001;

        private const int idFilleAbattementForestier = 002;

        private const int idFilleImpotDu = 003;

        private const int idFilleCsg = 004;

        private const int idFilleCrds = 005;

        private const int idFillePrelevementSocial = 006;

        private const int idFilleContributionAdditionnelle = 007;

        private const int idFillePlusValueA = 008;

        private const int idFillePlusValueB = 009;

        private const int idFillePlusValueC = 010;

        private const int idFilleContributionAdditionnelleL74 = 011;

        private const int idFillePlusValueCA = 012;

        private const int idFilleImpotL62_B = 013;

        private const int idFilleImpotL62_C = 014;

        private const int idFilleSurtaxeL80 = 015;

        private const int idFillePVNetteL50 = 016;

        private const int idFillePVNetteL100 = 017;

        private const int idFillePlusValueA_PS = 018;

        private const int idFillePlusValueB_PS = 019;

        private const int idFillePlusValueC_PS = 020;

        private const int idFillePlusValueCA_PS = 021;

        private const int idFilleAbattementFixe = 022;

        private const int idFillePlusValueImposableGlobale = 023;

        private const int idFilleSurtaxeL80BaseCalcul1 = 024;

        private const int idFilleSurtaxeL80BaseCalcul2 = 025;

        private const int idFilleL115 = 026;

        private const int idMereCessionConjoints = 027;

        private const int idFilleL116 = 028;

        private const int idFilleL117 = 029;

        private const int idFilleL118 = 030;

        private const int idFilleL120 = 031;
        // SOCIETE NON RESIDENTE
        private const int idFilleGlobalTitre1 = 050;

        private const int idFilleGlobalTitre2 = 051;

        private const int idFilleL44bisGlobalTAB = 052;

        private const int idFilleL44terGlobalTAB = 053;

        private const int idFilleL45GlobalTAB = 054;

        private const int idFilleL46GlobalTAB = 055;

        private const int idFilleL45GlobalIMM = 056;

        private const int idFilleL46GlobalIMM = 057;

        private const int idFilleL47GlobalIMM = 058;

        private const int idFilleL48GlobalIMM = 059;

        private const int idFilleL49GlobalIMM = 060;

        private const int idFilleL49BisGlobalIMM = 061;

        private const int idFilleL94bisGlobalTAB = 070;

        private const int idFilleL94terGlobalTAB = 071;

        private const int idFilleL95GlobalTAB = 072;

        private const int idFilleL96GlobalTAB = 073;

        private const int idFilleL95GlobalIMM = 074;

        private const int idFilleL96GlobalIMM = 075;

        private const int idFilleL97GlobalIMM = 076;

        private const int idFilleL98GlobalIMM = 077;

        private const int idFilleL99GlobalIMM = 078;

        private const int idFilleL99BisGlobalIMM = 079;

        #region Identifiant PVI
        //Les chaines de caracteres peuvent commencer par des 0, contrairement aux entiers

        private const string idFilleFractionPrixCession = "1010";

        private const string idFilleFractionChargesIndemnites = "1011";

        private const string idFilleFractionFraisTaxes = "1012";

        private const string idFilleFractionPrixCessionCorrige = "1013";

        private const string idFilleFractionValeurVenale = "1020";

        private const string idFilleFractionChargesIndemnites21 = "1021";

        private const string idFilleFractionFraisTitreGratuit = "1022";

        private const string idFilleFractionFraisTitreOnereux = "1023";

        private const string idFilleFractionDepenseConstruction = "1024";

        private const string idFilleFractionFraisVoirie = "1025";

        private const string idFilleFractionPrixAcquisitionCorrige = "1026";

        private const string idFilleFractionBrute = "1030";

        private const string idFilleFractionAbattement = "1040";

        private const string idFilleFractionAbattementAnneeDetention = "1041";

        private const string idFilleFractionAbattementTauxReduction = "1042";

        private const string idFilleFractionAbattementMontantReduction = "1043";

        private const string idFilleFractionPlusValueImposable = "1044";

        private const string idFilleFractionExonerationPlusValue = "1045";

        private const string idFilleFractionNetteImposable = "1046";

        private const string idFilleFractionAbattementExceptionnelSurPVNetImposable = "1047";

        private const string idFilleFractionNetImposableApresAbattementExceptionnel = "1048";

        private const string idFilleFractionAbattementPS = "1090";

        private const string idFilleFractionAbattementAnneeDetentionPS = "1091";

        private const string idFilleFractionAbattementTauxReductionPS = "1092";

        private const string idFilleFractionAbattementMontantReductionPS = "1093";

        private const string idFilleFractionPlusValueImposablePS = "1094";

        private const string idFilleFractionExonerationPlusValuePS = "1095";

        private const string idFilleFractionNetteImposablePS = "1096";

        private const string idFilleFractionAbattementExceptionnelSurPVNetImposablePS = "1097";

        private const string idFilleFractionNetImposableApresAbattementExceptionnelPS = "1098";
        #endregion
        /// <summary>
        /// Links each CorrectionType to an int id from GetCorrectionId; CleanUnusedCorrectionDetail
        /// deletes the TableImmeubleBatis rows whose Id has no non-null entry here.
        /// </summary>
        private Dictionary<int, CorrectionType> _lienCorrections = new Dictionary<int, CorrectionType>();
        #endregion

        #region properties

        public event EventHandler BeforeCalculer;

        /// <summary>
        /// Null when the parameterless constructor is used; Listen then attaches nothing to it.
        /// </summary>
        private readonly PlusValuesImmo _plusValuesImmo;


        /// <summary>
        /// Receives a message each time CheckAndFormatDecimal or CheckAndFormatInt cannot parse a
        /// value; AddErrorStringToTable appends these after the PlusValueNette errors.
        /// </summary>
        private List<string> _listeErreur = new List<string>();

        /// <summary>
        /// When true, both CreateOrUpdate helpers set both Editable flags to 0, whatever the caller
        /// passed.
        /// </summary>
        private readonly bool _isReadOnly;

        public Formulaire2048 Formulaire2048 { get; set; }

        #endregion

        #region DataSource

        /// <summary>
        /// Holds tableMere and tableFille, linked by relation1 on IdMere; CreateDataSourcePVI
        /// replaces the whole DataSet.
        /// </summary>
        public DataSet DataSourcePVI { get; private set; }

        private DataTable _tableMerePVI;

        private DataTable _tableFillePVI;

        public DataSet DataSourceNonResidente { get; private set; }

        private DataTable _tableMereNonResidente;

        private DataTable _tableFilleNonResidente;


        public DataSet DataSourceTFCTC { get; private set; }

        private DataTable _tableMereTFCTC;

        private DataTable _tableFilleTFCTC;

        public DataSet DataSourceTCTNRC { get; private set; }

        private DataTable _tableMereTCTNRC;

        private DataTable _tableFilleTCTNRC;

        /// <summary>
        /// A flat table with no parent/child relation; its int Id column is what
        /// CleanUnusedCorrectionDetail filters on.
        /// </summary>
        public DataTable TableImmeubleBatis { get; private set; }

        #endregion

        #region Methods

        #region CreateDataSource

        /// <summary>
        /// Every table is created before Listen runs, so any handler it attaches finds the tables
        /// already in place.
        /// </summary>
        private void CreateDataSources()
        {
            CreateDataSourcePVI();
            CreateDataSourceSocietesNonResidentes();
            CreateDataSourceCorrectionImmeublesBatis();
            CreateDataSourceTFCTC();
            CreateDataSourceTCTNRC();
            Listen();
        }

        /// <summary>
        /// Removes the rows but keeps the schemas, relations and RowChanged handlers. Each helper
        /// then calls AcceptChanges, so the emptied tables hold no pending changes.
        /// </summary>
        private void CleanDataSources()
        {
            CleanDataSourcePVI();
            CleanDataSourceSocietesNonResidentes();
            CleanDataSourceCorrectionImmeublesBatis();
            CleanDataSourceTFCTC();
            CleanDataSourceTCTNRC();
        }

        #region DataSourceTCTNRC

        private void CleanDataSourceTCTNRC()
        {
            // The child table is cleared first: relation1 enforces a foreign key, and
            // DataTable.Clear on a parent throws while child rows still refer to it.
            _tableFilleTCTNRC.Clear();
            _tableMereTCTNRC.Clear();
            _tableMereTCTNRC.AcceptChanges();
            _tableFilleTCTNRC.AcceptChanges();
        }

        #endregion

        #region DataSourceTFCTC


        private void CleanDataSourceTFCTC()
        {
            // The child table is cleared before the parent for the same foreign-key reason as the
            // TCTNRC tables.
            _tableFilleTFCTC.Clear();
            _tableMereTFCTC.Clear();
            _tableMereTFCTC.AcceptChanges();
            _tableFilleTFCTC.AcceptChanges();
        }



        #endregion

        #region CreateDataSourceCorrectionImmeublesBatis

        /// <summary>
        /// Nettoie la datasource
        /// </summary>
        private void CleanDataSourceCorrectionImmeublesBatis()
        {
            // This table has no relation, so a single Clear is enough.
            TableImmeubleBatis.Clear();
            TableImmeubleBatis.AcceptChanges();
        }


        #endregion

        #region CreateDataSourceNonResidente


        private void CleanDataSourceSocietesNonResidentes()
        {
            // Child before parent, because Clear on a parent that still has child rows throws
            // under relation1.
            _tableFilleNonResidente.Clear();
            _tableMereNonResidente.Clear();
            _tableMereNonResidente.AcceptChanges();
            _tableFilleNonResidente.AcceptChanges();
        }

        #endregion

        #region CreateDataSourcePVI


        /// <summary>
        /// Vide les tables mère et fille du tableau PVI.
        /// </summary>
        private void CleanDataSourcePVI()
        {
            // The child table is cleared first because relation1 would block clearing a parent
            // that still has children.
            _tableFillePVI.Clear();
            _tableMerePVI.Clear();
            _tableFillePVI.AcceptChanges();
            _tableMerePVI.AcceptChanges();
        }

        #endregion

        #region CreateDataSource

        private void CreateDataSourcePVI()
        {
            DataSourcePVI = new DataSet();

            _tableMerePVI = new DataTable("tableMere");
            _tableFillePVI = new DataTable("tableFille");

            // The fraction and correction maps are reset together with the PVI tables, so ids they
            // handed out do not outlive the rows built from them.
            _lienFractions = new Dictionary<int, PlusValueFraction>();
            _lienCorrections = new Dictionary<int, CorrectionType>();

            AddTables(DataSourcePVI, _tableMerePVI, _tableFillePVI);
            // Removing the handler before adding it means the handler is attached only once to
            // this table.
            _tableFillePVI.RowChanged -= tableFillePVI_RowChanged;
            _tableFillePVI.RowChanged += tableFillePVI_RowChanged;
        }

        private void CreateDataSourceSocietesNonResidentes()
        {
            DataSourceNonResidente = new DataSet();

            _tableMereNonResidente = new DataTable("tableMere");
            _tableFilleNonResidente = new DataTable("tableFille");
            AddTables(DataSourceNonResidente, _tableMereNonResidente, _tableFilleNonResidente);
            // Here, as for TFCTC and TCTNRC, the handler watches the parent table; in the PVI set
            // it watches the child table.
            _tableMereNonResidente.RowChanged += tableMereNonResidente_RowChanged;
        }

        private void CreateDataSourceCorrectionImmeublesBatis()
        {
            // Prix and Detention are int columns, while the rate and amount columns are decimal;
            // values written into them must convert to those types.
            TableImmeubleBatis = new DataTable
            {
                Columns = 
                {
                    {"Id",typeof(int)},                    
                    {"Nature",typeof(string)},                    
                    {"Prix",typeof(int)},                    
                    {"Detention",typeof(int)},                    
                    {"Taux",typeof(decimal) },
                    {"TauxGlobal",typeof(decimal) },
                    {"MontantColonneE",typeof(decimal) },
                    {"MontantColonneF",typeof(decimal) }
                }
            };

            TableImmeubleBatis.RowChanged += tableImmeublesBatis_RowChanged;
        }

        private void CreateDataSourceTFCTC()
        {
            DataSourceTFCTC = new DataSet();

            _tableMereTFCTC = new DataTable("tableMere");
            _tableFilleTFCTC = new DataTable("tableFille");

            AddTables(DataSourceTFCTC, _tableMereTFCTC, _tableFilleTFCTC);
            _tableMereTFCTC.RowChanged += tableMereTFCTC_RowChanged;
        }

        private void CreateDataSourceTCTNRC()
        {
            DataSourceTCTNRC = new DataSet();

            _tableMereTCTNRC = new DataTable("tableMere");
            _tableFilleTCTNRC = new DataTable("tableFille");

            AddTables(DataSourceTCTNRC, _tableMereTCTNRC, _tableFilleTCTNRC);
            _tableMereTCTNRC.RowChanged += tableMereTCTNRC_RowChanged;
        }


        #endregion

        /// <summary>
        /// Without source objects, the tables are created and stay empty, and Listen attaches
        /// nothing because _plusValuesImmo and Formulaire2048 are still null.
        /// </summary>
        public PlusValueImmoToDataSetPvi()
        {
            // Initialisation des collections
            CreateDataSources();
        }

        /// <summary>
        /// plusValuesImmo must not be null, since its Formulaire2048 and IsLocked are read first.
        /// The order matters: Formulaire2048 must be set before CreateDataSources so that Listen
        /// can subscribe to it, and the tables must exist before UpdateDataSourcesFrom2048 fills
        /// them.
        /// </summary>
        public PlusValueImmoToDataSetPvi(PlusValuesImmo plusValuesImmo)
        {
            _plusValuesImmo = plusValuesImmo;
            Formulaire2048 = _plusValuesImmo.Formulaire2048;
            _isReadOnly = _plusValuesImmo.IsLocked;
            // Initialisation des collections
            CreateDataSources();

            UpdateDataSourcesFrom2048();
        }

        #region IDisposable Members

        /// <summary>
        /// This is an explicit interface implementation, so callers reach it only through an
        /// IDisposable reference, for example a using block. Child tables are disposed before their
        /// parents.
        /// </summary>
        void IDisposable.Dispose()
        {
            _tableFillePVI.Dispose();
            _tableFilleNonResidente.Dispose();
            _tableFilleTFCTC.Dispose();
            _tableFilleTCTNRC.Dispose();
            TableImmeubleBatis.Dispose();
            _tableMerePVI.Dispose();
            _tableMereNonResidente.Dispose();
            _tableMereTFCTC.Dispose();
            _tableMereTCTNRC.Dispose();
        }

        #endregion

        /// <summary>
        /// Each section of the form that exists is routed to formulaire2048Source_PropertyChanged;
        /// sections that are null are skipped and are not observed.
        /// </summary>
        private void Listen()
        {
            if (_plusValuesImmo != null)
            {
                _plusValuesImmo.PropertyChanged -= plusValuesImmo_PropertyChanged;
                _plusValuesImmo.PropertyChanged += plusValuesImmo_PropertyChanged;
            }

            if (Formulaire2048 != null)
            {
                Formulaire2048.PropertyChanged -= formulaire2048Source_PropertyChanged;
                Formulaire2048.PropertyChanged += formulaire2048Source_PropertyChanged;
            }

            if (Formulaire2048 != null)
            {

                if (Formulaire2048.Liquidation != null)
                    Formulaire2048.Liquidation.PropertyChanged += formulaire2048Source_PropertyChanged;

                if (Formulaire2048.PlusValueTotale != null)
                    Formulaire2048.PlusValueTotale.PropertyChanged += formulaire2048Source_PropertyChanged;

                if (Formulaire2048.CessionParSociete != null)
                    Formulaire2048.CessionParSociete.PropertyChanged += formulaire2048Source_PropertyChanged;

                if (Formulaire2048.ImpotSocieteNonResidente != null)
                {
                    Formulaire2048.ImpotSocieteNonResidente.PropertyChanged += formulaire2048Source_PropertyChanged;
                    // A missing Correction is created here, writing into the form itself, so that
                    // its CorrectionDetail list can be observed.
                    if (Formulaire2048.ImpotSocieteNonResidente.Correction == null)
                        Formulaire2048.ImpotSocieteNonResidente.Correction = new CorrectionApplicableImmeublesType();
                    Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionDetail.ListChanged += CorrectionDetail_ListChanged;
                    Formulaire2048.ImpotSocieteNonResidente.Correction.PropertyChanged += formulaire2048Source_PropertyChanged;
                }

                if (Formulaire2048.TFCTC != null)
                {
                    if (Formulaire2048.TFCTC.BaseTaxable != null)
                        Formulaire2048.TFCTC.BaseTaxable.PropertyChanged += formulaire2048Source_PropertyChanged;
                    if (Formulaire2048.TFCTC.Liquidation != null)
                        Formulaire2048.TFCTC.Liquidation.PropertyChanged += formulaire2048Source_PropertyChanged;
                }

                if (Formulaire2048.TCTNRC != null)
                {
                    if (Formulaire2048.TCTNRC.BaseTaxable != null)
                        Formulaire2048.TCTNRC.BaseTaxable.PropertyChanged += formulaire2048Source_PropertyChanged;
                    if (Formulaire2048.TCTNRC.Liquidation != null)
                        Formulaire2048.TCTNRC.Liquidation.PropertyChanged += formulaire2048Source_PropertyChanged;
                }
            }
        }


        private void plusValuesImmo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two property names, compared case-insensitively, trigger a full rebuild;
            // other PlusValuesImmo properties are ignored here.
            if (e.PropertyName.Equals("Cerfa2048_IMM_SD", StringComparison.OrdinalIgnoreCase) ||
                e.PropertyName.Equals("Cerfa2048_TAB_SD", StringComparison.OrdinalIgnoreCase))
            {
                // The tables are emptied first so that rows for ids the new data no longer
                // produces do not remain.
                CleanDataSources();
                UpdateDataSourceFrom2048();
            }
        }

        /// <summary>
        /// Both tables get the same display columns, and only the parent also has SortIndex. With
        /// constraints enabled, relation1 adds a unique constraint on the parent IdMere and a
        /// foreign key on the child IdMere. A child row therefore needs an existing parent row, and
        /// removing a parent row cascades to its children.
        /// </summary>
        private static void AddTables(DataSet dataset, DataTable tableMere, DataTable tableFille)
        {
            //TABLE MERE
            tableMere.Columns.Add("IdMere", typeof(int));
            tableMere.Columns.Add("Texte", typeof(string));
            tableMere.Columns.Add("MiseEnForme", typeof(int));
            tableMere.Columns.Add("Colonne1", typeof(string));
            tableMere.Columns.Add("Colonne2", typeof(string));
            tableMere.Columns.Add("Colonne1Valide", typeof(int));
            tableMere.Columns.Add("Colonne2Valide", typeof(int));
            tableMere.Columns.Add("SortIndex", typeof(int));
            tableMere.Columns.Add("DataTypeColonne1", typeof(string));
            tableMere.Columns.Add("DataTypeColonne2", typeof(string));
            tableMere.Columns.Add("Colonne1Editable", typeof(int));           
            tableMere.Columns.Add("Colonne2Editable", typeof(int));
            tableMere.Columns.Add("MessageErreur", typeof(string));

            // TABLE FILLE
            tableFille.Columns.Add("IdFille", typeof(int));
            tableFille.Columns.Add("IdMere", typeof(int));
            tableFille.Columns.Add("Texte", typeof(string));
            tableFille.Columns.Add("Colonne1", typeof(string));
            tableFille.Columns.Add("Colonne2", typeof(string));
            tableFille.Columns.Add("MiseEnForme", typeof(int));
            tableFille.Columns.Add("Colonne1Editable", typeof(int));
            tableFille.Columns.Add("Colonne2Editable", typeof(int));
            tableFille.Columns.Add("Colonne1Valide", typeof(int));
            tableFille.Columns.Add("Colonne2Valide", typeof(int));
            tableFille.Columns.Add("DataTypeColonne1", typeof(string));
            tableFille.Columns.Add("DataTypeColonne2", typeof(string));
            tableFille.Columns.Add("MessageErreur", typeof(string));
            dataset.Tables.Add(tableMere);
            dataset.Tables.Add(tableFille);
            dataset.Relations.Add("relation1", tableMere.Columns["IdMere"], tableFille.Columns["IdMere"], true);
        }

        /// <summary>
        /// A appeler pour creer une ligne mere.
        /// Efface une ligne présente avec le même identifiant
        /// </summary>
        /// <param name="idMere"></param>
        /// <param name="texte"></param>
        /// <param name="miseEnForme"></param>
        /// <param name="colonne1"></param>
        /// <param name="colonne2"></param>
        /// <param name="sortIndex"></param>
        /// <param name="tableMere"></param>
        /// <param name="dataTypeColonne1"></param>
        /// <param name="dataTypeColonne2"></param>
        /// <param name="isColonne1editable"></param>
        /// <param name="isColonne2editable"></param>
        private void CreateLigneMere(int idMere, string texte, int miseEnForme, object colonne1, object colonne2, int sortIndex, DataTable tableMere, string dataTypeColonne1 = "", string dataTypeColonne2 = "", int isColonne1editable = 0, int isColonne2editable = 0)
        {
            // The existing row is removed and a new one built, so the unchanged-value shortcut in
            // CreateOrUpdateLigneMere never applies here, and any child rows of the removed parent
            // go with it through relation1's cascade.
            DeleteLigneMere(idMere, tableMere);
            CreateOrUpdateLigneMere(idMere, texte, miseEnForme, colonne1, colonne2, sortIndex, tableMere, dataTypeColonne1, dataTypeColonne2, isColonne1editable, isColonne2editable);
        }

        /// <summary>
        /// Efface une ligne avec le même identifiant
        /// </summary>
        /// <param name="idMere"></param>
        /// <param name="tableMere"></param>
        private void DeleteLigneMere(int idMere, DataTable tableMere)
        {
            // A count of exactly one is enough, because the unique constraint from relation1
            // allows at most one parent row per IdMere. The filter is built as text, for example
            // "IdMere =27".
            if (tableMere.Select("IdMere =" + idMere).Length.Equals(1))
            {
                DataRow dr = tableMere.Select("IdMere =" + idMere)[0];
                tableMere.Rows.Remove(dr);
            }
        }

        /// <summary>
        /// Cree une ligne Mere si elle n'existe pas. La met a jour si besoin.
        /// </summary>
        /// <param name="idMere"></param>
        /// <param name="texte"></param>
        /// <param name="miseEnForme"></param>
        /// <param name="colonne1"></param>
        /// <param name="colonne2"></param>
        /// <param name="sortIndex"></param>
        /// <param name="tableMere"></param>
        /// <param name="dataTypeColonne1"></param>
        /// <param name="dataTypeColonne2"></param>
        /// <param name="isColonne1editable"></param>
        /// <param name="isColonne2editable"></param>
        private void CreateOrUpdateLigneMere(int idMere, string texte, int miseEnForme, object colonne1, object colonne2, int sortIndex, DataTable tableMere, string dataTypeColonne1 = "", string dataTypeColonne2 = "", int isColonne1editable = 0, int isColonne2editable = 0)
        {
            // colonne1 and colonne2 must be non-null, since both are converted with ToString;
            // DBNull.Value marks an absent value, which becomes an empty string and skips
            // validation. Example: an int 1500 with type "Int" becomes "1,500" under N0, with the
            // current culture's group separator.
            DataRow row;
            bool isNewLine = false;
            if (tableMere.Select("IdMere =" + idMere).Length.Equals(1))
            {
                row = tableMere.Select("IdMere =" + idMere)[0];
            }
            else
            {
                row = tableMere.NewRow();
                isNewLine = true;
            }

            string colonneA = colonne1.ToString();

            string colonneB = colonne2.ToString();

            int colonneAValide = 1;
            int colonneBValide = 1;
            if (!colonne1.Equals(DBNull.Value))
            {
                // CheckAndFormat also turns an empty string into "0", even when the data type is
                // neither "Decimal" nor "Int".
                if (!CheckAndFormat(ref colonneA, texte, "N0", dataTypeColonne1)) colonneAValide = 0;
            }

            if (!colonne2.Equals(DBNull.Value))
            {
                if (!CheckAndFormat(ref colonneB, texte, "N0", dataTypeColonne2)) colonneBValide = 0;
            }



            // Only Colonne1 and Colonne2 are compared. A call on an existing row that changes only
            // the text, formatting, sort index, data type or editability is dropped.
            if (!isNewLine && IsRowEqual(row, colonneA, colonneB))
                return;

            // This is applied after the equality check, so rows skipped above keep their stored
            // flags.
            if (_isReadOnly)
                isColonne1editable = isColonne2editable = 0;


            row["Texte"] = texte;
            row["Colonne1"] = colonneA;
            row["Colonne2"] = colonneB;
            row["MiseEnForme"] = miseEnForme;
            row["SortIndex"] = sortIndex;
            row["DataTypeColonne1"] = dataTypeColonne1;
            row["DataTypeColonne2"] = dataTypeColonne2;
            row["Colonne2Editable"] = isColonne2editable;
            row["Colonne1Editable"] = isColonne1editable;
            row["Colonne1Valide"] = colonneAValide;
            row["Colonne2Valide"] = colonneBValide;

            // IdMere is set only on a new row, just before Add, so an existing row keeps its key.
            if (isNewLine)
            {
                row["IdMere"] = idMere;
                tableMere.Rows.Add(row);
            }
        }

        /// <summary>
        /// Créer une ligne fille.
        /// Efface une ligne présente avec le même identifiant
        /// </summary>
        /// <param name="idMere"></param>
        /// <param name="idFille"></param>
        /// <param name="texte"></param>
        /// <param name="miseEnForme"></param>
        /// <param name="colonne1"></param>
        /// <param name="colonne2"></param>
        /// <param name="colonne1Editable"></param>
        /// <param name="colonne2Editable"></param>
        /// <param name="tableFille"></param>
        /// <param name="dataTypeColonne1"></param>
        /// <param name="dataTypeColonne2"></param>
        /// <param name="isTaux"></param>
        private void CreateLigneFille(int idMere, int idFille, string texte, int miseEnForme, object colonne1, object colonne2, int colonne1Editable, int colonne2Editable, DataTable tableFille, string dataTypeColonne1, string dataTypeColonne2 = "", bool isTaux = false)
        {
            // Deleting first forces a fresh row, which is also the only way to attach an existing
            // IdFille to a different IdMere.
            DeleteLigneFille(idFille, tableFille);
            CreateOrUpdateLigneFille(idMere, idFille, texte, miseEnForme, colonne1, colonne2, colonne1Editable, colonne2Editable, tableFille, dataTypeColonne1, dataTypeColonne2, isTaux);
        }

        /// <summary>
        /// Effacer les lignes avec le meme identifiant
        /// </summary>
        /// <param name="idFille"></param>
        /// <param name="tableFille"></param>
        private static void DeleteLigneFille(int idFille, DataTable tableFille)
        {
            // IdFille is not unique under any constraint, so when several rows share an id this
            // count is not 1 and nothing is removed.
            if (tableFille.Select("IdFille =" + idFille).Length.Equals(1))
            {
                DataRow dr = tableFille.Select("IdFille =" + idFille)[0];
                tableFille.Rows.Remove(dr);
            }
        }

        /// <summary>
        /// Met à jour les lignes presentes avec le meme idFille. Cree la row si elle n'existe pas
        /// </summary>
        /// <param name="idMere"></param>
        /// <param name="idFille"></param>
        /// <param name="texte"></param>
        /// <param name="miseEnForme"></param>
        /// <param name="colonne1"></param>
        /// <param name="colonne2"></param>
        /// <param name="colonne1Editable"></param>
        /// <param name="colonne2Editable"></param>
        /// <param name="tableFille"></param>
        /// <param name="dataTypeColonne1"></param>
        /// <param name="dataTypeColonne2"></param>
        /// <param name="isTaux"></param>
        private void CreateOrUpdateLigneFille(int idMere, int idFille, string texte, int miseEnForme, object colonne1, object colonne2, int colonne1Editable, int colonne2Editable, DataTable tableFille, string dataTypeColonne1, string dataTypeColonne2 = "", bool isTaux = false)
        {

            DataRow row;
            bool isNewLine = false;

            // When zero rows, or more than one row, match idFille, a new row is created.
            if (tableFille.Select("IdFille =" + idFille).Length.Equals(1))
            {
                row = tableFille.Select("IdFille =" + idFille)[0];
            }
            else
            {
                row = tableFille.NewRow();
                isNewLine = true;
            }

            string colonneA = colonne1.ToString();

            string colonneB = colonne2.ToString();

            string format = "N0";
            // Rates are shown with two decimals, for example 5.5m becomes "5.50"; amounts are
            // rounded to whole numbers with N0.
            if (isTaux) format = "N2";
            int isColonneAvalide = 1;
            int isColonneBvalide = 1;
            if (!colonne1.Equals(DBNull.Value))
            {

                if (!CheckAndFormat(ref colonneA, texte, format, dataTypeColonne1)) isColonneAvalide = 0;
            }

            if (!colonne2.Equals(DBNull.Value))
            {
                if (!CheckAndFormat(ref colonneB, texte, format, dataTypeColonne2)) isColonneBvalide = 0;
            }

            // As in the parent version, only the two formatted values decide whether an existing
            // row is rewritten.
            if (!isNewLine && IsRowEqual(row, colonneA, colonneB))
                return;

            if (_isReadOnly)
                colonne1Editable = colonne2Editable = 0;

            row["Texte"] = texte;
            row["Colonne1"] = colonneA;
            row["Colonne2"] = colonneB;
            row["MiseEnForme"] = miseEnForme;
            row["Colonne1Editable"] = colonne1Editable;
            row["DataTypeColonne1"] = dataTypeColonne1;
            row["DataTypeColonne2"] = dataTypeColonne2;
            row["Colonne2Editable"] = colonne2Editable;
            row["Colonne1Valide"] = isColonneAvalide;
            row["Colonne2Valide"] = isColonneBvalide;

            // IdMere is set only on a new row, so an existing child keeps its parent. The new
            // row's IdMere must already exist in the parent table, or Add throws under relation1.
            if (isNewLine)
            {
                row["IdMere"] = idMere;
                row["IdFille"] = idFille;
                tableFille.Rows.Add(row);
            }
        }

        /// <summary>
        /// Builds one message and copies it onto every row of the table with an invalid cell.
        /// PlusValueNette errors come first, de-duplicated in order of first appearance;
        /// _listeErreur entries follow as they are. Each line ends with a newline. _plusValuesImmo
        /// must be set.
        /// </summary>
        private void AddErrorStringToTable(DataTable tableCourante)
        {
            var sb = new StringBuilder();
            List<string> listeAlreadyTreat = new List<string>();

            foreach (string s in _plusValuesImmo.PlusValueNette.Erreur)
            {
                if (!listeAlreadyTreat.Contains(s))
                    listeAlreadyTreat.Add(s);
            }
            foreach (string s in listeAlreadyTreat)
            {
                sb.Append(s).Append("\n");
            }


            foreach (string s in _listeErreur)
            {
                sb.Append(s).Append("\n");
            }

            string error = sb.ToString();

            foreach (DataRow drCourant in tableCourante.Select("Colonne1Valide = 0 OR Colonne2Valide =0"))
            {
                drCourant["MessageErreur"] = error;
            }
        }


        /// <summary>
        /// V1 - format et gère les strings, renvoi faux en cas d'erreur
        /// </summary>
        /// <param name="value"></param>
        /// <param name="texteErreur"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        private bool CheckAndFormat(ref string value, string texteErreur, string format, string type)
        {
            // The type names are matched exactly and are case-sensitive; any other type, including
            // "", returns true and leaves the value unformatted.
            if (string.IsNullOrEmpty(value))
                value = "0";
            switch (type)
            {
                case "Decimal":
                    return CheckAndFormatDecimal(ref value, texteErreur, format);
                case "Int":
                    return CheckAndFormatInt(ref value, texteErreur, format);
                default:
                    return true;

            }

        }

        /// <summary>
        /// Parses with the current culture. Unparseable text such as "abc" becomes "0", adds a
        /// format message naming texteErreur, and returns false.
        /// </summary>
        private bool CheckAndFormatDecimal(ref string value, string texteErreur, string format)
        {

            decimal numero;
            if (decimal.TryParse(value, out numero))
            {

                // This constructor sets all 96 bits with a negative sign and scale 0, which gives
                // decimal.MinValue. That value returns false with "0" but, unlike a parse failure,
                // adds no message.
                if ((numero == new decimal(-1, -1, -1, true, 0)))
                {
                    value = "0";
                    return false;
                }
                else
                {
                    // Reformats with the requested pattern, for example 12.345 with N2 gives
                    // "12.35" in the current culture.
                    value = numero.ToString(format);
                    return true;
                }
            }
            value = "0";
            _listeErreur.Add(string.Format("La valeur présente dans le formulaire pour le champ {0} est incorrecte (erreur de format).", texteErreur));
            return false;
        }

        /// <summary>
        /// Works like the decimal version: Int32.MinValue yields "0" and false with no message,
        /// while unparseable text yields "0", false and a message.
        /// </summary>
        private bool CheckAndFormatInt(ref string value, string texteErreur, string format)
        {

            int numero;
            if (Int32.TryParse(value, out numero))
            {

                if (numero == Int32.MinValue)
                {
                    value = "0";
                    return false;
                }
                else
                {
                    value = numero.ToString(format);
                    return true;
                }
            }
            value = "0";
            _listeErreur.Add(string.Format("La valeur présente dans le formulaire pour le champ {0} est incorrecte (erreur de format).", texteErreur));
            return false;
        }

        /// <summary>
        /// Changer un null de string en 0 + reconnait decimal + reconnait int32. La valeur revoyée n'est pas formatée.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string NullToStrFromStr(string value)
        {
            // Example: "" and "12x" both give "0", while "42" and "3.5" come back unchanged, with
            // no formatting applied.
            if (string.IsNullOrEmpty(value)) return "0";

            decimal numero; int numero_integer;
            if (!decimal.TryParse(value, out numero) && !int.TryParse(value, out numero_integer)) return "0";

            return value;
        }

        /// <summary>
        /// Vérifie l'equivalence des valeurs entre les strings et la row
        /// </summary>
        /// <param name="rowCourant"></param>
        /// <param name="colonne1"></param>
        /// <param name="colonne2"></param>
        /// <returns></returns>
        private static bool IsRowEqual(DataRow rowCourant, string colonne1, string colonne2)
        {
            // An empty string stands for DBNull, and the rest are compared with object.Equals
            // against the stored cell, so the same number formatted differently counts as a
            // change.
            object value1 = colonne1;
            object value2 = colonne2;
            if (string.IsNullOrEmpty(colonne1))
                value1 = DBNull.Value;
            if (string.IsNullOrEmpty(colonne2))
                value2 = DBNull.Value;

            if (!rowCourant["Colonne1"].Equals(value1)) return false;

            if (!rowCourant["Colonne2"].Equals(value2)) return false;
            return true;
        }

        /// <summary>
        /// Supprime les corrections appliquées a des immeubles deja sortant de la liste des corrections actives
        /// </summary>
        private void CleanUnusedCorrectionDetail()
        {
            string query;

            // When there are no corrections, every row with a positive Id is deleted.
            if (_lienCorrections.Count == 0)
            {
                query = "Id > 0";
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<int, CorrectionType> pairCorrection in _lienCorrections)
                {
                    if (pairCorrection.Value != null)
                    {
                        // Example: keys 2 and 3 build "Id <> 2 AND Id <> 3 AND ", and removing the
                        // last four characters drops the trailing "AND ". Keys that map to null
                        // are left out, so their rows are deleted as well.
                        sb.Append("Id").Append(" <> ").Append(pairCorrection.Key).Append(" AND ");
                    }
                }
                sb.Remove(sb.Length - 4, 4);

                query = sb.ToString();
            }
            if (TableImmeubleBatis.Select(query).Length != 0)
            {
                // Row.Delete marks a row as deleted, and a row added since the last AcceptChanges
                // is removed at once.
                DataRow[] rows = TableImmeubleBatis.Select(query);
                foreach (DataRow row in rows)
                    row.Delete();
            }
        }

        /// <summary>
        /// Returns the key already given to this correction, found with ==; otherwise it stores the
        /// correction under one more than the largest key, never below 2. Example: an empty map
        /// gives 2, and keys {2, 5} give 6.
        /// </summary>
        private int GetCorrectionId(CorrectionType correctionCourante)
        {
            int maxCorrectionId = 1;
            foreach (KeyValuePair<int, CorrectionType> pairCorrection in _lienCorrections)
            {
                if (pairCorrection.Value == correctionCourante)
                {
                    return pairCorrection.Key;
                }
                if (pairCorrection.Key > maxCorrectionId)
                    maxCorrectionId = pairCorrection.Key;
            }
            maxCorrectionId++;
            _lienCorrections.Add(maxCorrectionId, correctionCourante);
            return maxCorrectionId;
        }


        #endregion
        #endregion
    }
}
