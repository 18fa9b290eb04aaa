/*
 * Models a division statement stored in the EDD table, loaded and saved through the
 * DatabaseItemWithTransac field-exchange pattern. An Edd whose EDD_INIT is 0 or below is a
 * founding statement; a positive EDD_INIT points to the founding statement it amends.
 * EddCollection holds either a property's statements or a founding statement's amendments, and it
 * stamps the owning key onto items as they are inserted. The child collections (amendments, lots
 * taken and created, parcels, buildings) load on first read and are registered with RegisterChild
 * under their property name. Helpers sort statements by signature date, publication date and
 * number, classify the lot operation, and split the parcel surface into hectares, ares and
 * centiares.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// A division statement (état descriptif de division) of a co-ownership or volume property:
    /// a founding statement (EDD_INIT 0) or an amendment of one, with the parcels and lots it
    /// takes (constituants) and the lots it creates (résultants), linked through EDD_LIEN.
    /// </summary>
    public partial class Edd : DatabaseItemWithTransac
    {
        /// <summary>
        /// Primary key EDD_NUM. It stays 0 on a new statement until Save draws a number, and Equals
        /// treats 0 as "not yet identified".
        /// </summary>
        private decimal _edd_num;
        /// <summary>
        /// Key of the property. Changing it through BienId drops the cached _bien, so the Bien
        /// getter reloads it for the new key.
        /// </summary>
        private decimal _da_num;
        /// <summary>
        /// Recomputed by the TypeEDD setter and copied from the founding statement by the amendment
        /// constructor, so that it matches the type.
        /// </summary>
        private bool _is_volume;
        private int _edd_type;
        /// <summary>
        /// Number of the founding statement. Any value of 0 or below makes IsConstitutif true, so a
        /// blank or negative value both mean "founding".
        /// </summary>
        private decimal _edd_init;
        private int _edd_typmod;
        private int _edd_form;
        private DateTime _edd_dtsign;
        private DateTime _edd_dtpub;
        private string _edd_texte;
        private string _edd_div1;
        private string _edd_div2;
        private string _edd_div3;
        private string _edd_div4;
        private decimal _edd_tantie;

        /// <summary>
        /// Cached objects. Each stays null until its getter first loads it, and setting BienId or
        /// EDDInitialID clears the first two so they are reloaded.
        /// </summary>
        private Bien _bien;
        private Edd _eddInitial;
        private EddCollection _eddModificatifs;
        private LotsEddCollection _lotsConstituants;
        private LotsEddCollection _lotsResultants;
        private CadastresEddCollection _cadastresConstituants;
        private List<Batiment> _batiments;

        /// <summary>
        /// Binds each field to its EDD column. EDD_NUM is declared as the primary key before any
        /// column is exchanged.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "EDD_NUM");
            DB_Decimal(fex, "EDD_NUM", ref _edd_num);
            DB_Decimal(fex, "DA_NUM", ref _da_num);
            DB_Boolean(fex, "IS_VOLUME", ref _is_volume);
            DB_Int(fex, "EDD_TYPE", ref _edd_type);
            DB_Decimal(fex, "EDD_INIT", ref _edd_init);
            DB_Int(fex, "EDD_TYPMOD", ref _edd_typmod);
            DB_Int(fex, "EDD_FORM", ref _edd_form);
            DB_DateTime(fex, "EDD_DTSIGN", ref _edd_dtsign);
            DB_DateTime(fex, "EDD_DTPUB", ref _edd_dtpub);
            DB_String(fex, "EDD_TEXTE", ref _edd_texte, Int32.MaxValue, true);
            DB_String(fex, "EDD_DIV1", ref _edd_div1, Int32.MaxValue, true);
            DB_String(fex, "EDD_DIV2", ref _edd_div2, Int32.MaxValue, true);
            DB_String(fex, "EDD_DIV3", ref _edd_div3, Int32.MaxValue, true);
            DB_String(fex, "EDD_DIV4", ref _edd_div4, Int32.MaxValue, true);
            DB_Decimal(fex, "EDD_TANTIE", ref _edd_tantie);
            DB_String(fex, "EDD_SAGES", ref _edd_sages, 7, true);
            DB_Int(fex, "EDD_ANNEE", ref _edd_annee);
            DB_String(fex, "EDD_LETTRE", ref _edd_lettre, 1, true);
            DB_Decimal(fex, "EDD_NUMENL", ref _edd_numenl);
            DB_DateTime(fex, "EDD_DATE", ref _edd_date);
            DB_Decimal(fex, "EDD_NUMVOL", ref _edd_numvol);
            DB_Decimal(fex, "EDD_VOLUME", ref _edd_volume);
        }

        /// <summary>
        /// The table is EDD whatever the criteria.
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "EDD";
        }

        #region Constructeurs
        /// <summary>
        /// Every other constructor chains here, so every statement is bound to WinnotDB.Connection.
        /// </summary>
        public Edd()
            : base(WinnotDB.Connection)
        {
        }

        /// <summary>
        /// A founding statement of the property.
        /// </summary>
        public Edd(Bien bien, TypeEdd type)
            : this()
        {
            // The property key is taken only when a property is given. With null, DA_NUM stays 0
            // and the Bien getter returns null.
            _bien = bien;
            if (bien != null)
                _da_num = bien.Id;
            // Goes through the property rather than the field, so IS_VOLUME is derived from the
            // type.
            TypeEDD = type;
        }

        /// <summary>
        /// An amendment of a founding statement, of the given type.
        /// </summary>
        public Edd(Edd eddInitial, TypeEdd typeModificatif)
            : this()
        {
            // If the founding statement is itself unsaved, its Id is still 0. EDD_INIT then stays
            // 0 and IsConstitutif reports this amendment as founding until EDDInitialID is set,
            // for example by EddCollection.InsertItem.
            _eddInitial = eddInitial;
            if (eddInitial != null)
            {
                _edd_init = eddInitial.Id;
                _da_num = eddInitial.BienId;
                // Shares the founding statement's cached property object instead of reloading it,
                // and copies type and volume flag so the whole branch matches.
                _bien = eddInitial._bien;
                _edd_type = eddInitial._edd_type;
                _is_volume = eddInitial._is_volume;
            }
            // The amendment's own kind is kept in EDD_TYPMOD; EDD_TYPE repeats the founding
            // statement's type.
            TypeEddModificatif = typeModificatif;
        }

        /// <summary>
        /// Returns null when no row has that number, so callers must check the result.
        /// </summary>
        public static Edd GetEdd(decimal id)
        {
            Edd edd = new Edd();
            if (edd.Open(id))
                return edd;
            return null;
        }
        #endregion

        #region Propriétés
        public decimal Id
        {
            get { return _edd_num; }
            set { if (_edd_num != value) { _edd_num = value; NotifyPropertyChanged("Id"); } }
        }

        public decimal BienId
        {
            get { return _da_num; }
            // Clearing _bien forces the Bien getter to fetch the property for the new key.
            set { if (_da_num != value) { _da_num = value; _bien = null; NotifyPropertyChanged("BienId"); } }
        }

        public Bien Bien
        {
            get
            {
                // Loads only for a positive key. A null result from GetBien is not cached, so the
                // next read tries again.
                if (_bien == null && _da_num > 0)
                    _bien = Bien.GetBien(_da_num);
                return _bien;
            }
        }

        /// <summary>
        /// Setting the type also sets IS_VOLUME, the column the statement lists filter on.
        /// </summary>
        public TypeEdd TypeEDD
        {
            get { return (TypeEdd)_edd_type; }
            set
            {
                // Recomputed on every assignment, even when the type does not change. Exactly two
                // enum members count as volume types.
                _is_volume = value == TypeEdd.EddVol || value == TypeEdd.EDDVolume;
                // Notifies only when the stored code actually changes.
                if (_edd_type != (int)value) { _edd_type = (int)value; NotifyPropertyChanged("TypeEDD"); }
            }
        }

        public TypeEdd TypeEddModificatif
        {
            get { return (TypeEdd)_edd_typmod; }
            set { if (_edd_typmod != (int)value) { _edd_typmod = (int)value; NotifyPropertyChanged("TypeEddModificatif"); } }
        }

        public TypeFormalite TypeFormalite
        {
            get { return (TypeFormalite)_edd_form; }
            set { if (_edd_form != (int)value) { _edd_form = (int)value; NotifyPropertyChanged("TypeFormalite"); } }
        }

        /// <summary>
        /// Number of the founding statement; 0 for a founding statement.
        /// </summary>
        public decimal EDDInitialID
        {
            get { return _edd_init; }
            // Drops the cached founding statement so EddInitial reloads it by the new number.
            set { if (_edd_init != value) { _edd_init = value; _eddInitial = null; NotifyPropertyChanged("EDDInitialID"); } }
        }

        public Edd EddInitial
        {
            get
            {
                // As with Bien, a failed load leaves the cache null and is retried on the next
                // read.
                if (_eddInitial == null && _edd_init > 0)
                    _eddInitial = GetEdd(_edd_init);
                return _eddInitial;
            }
        }

        public DateTime DateSignature
        {
            get { return _edd_dtsign; }
            set { if (_edd_dtsign != value) { _edd_dtsign = value; NotifyPropertyChanged("DateSignature"); } }
        }

        public DateTime DatePublication
        {
            get { return _edd_dtpub; }
            set { if (_edd_dtpub != value) { _edd_dtpub = value; NotifyPropertyChanged("DatePublication"); } }
        }

        public string Texte
        {
            get { return _edd_texte; }
            set { if (_edd_texte != value) { _edd_texte = value; NotifyPropertyChanged("Texte"); } }
        }

        /// <summary>
        /// Unlike the other setters, these four notify even when the value is unchanged.
        /// </summary>
        public string RedacDiv1 { get { return _edd_div1; } set { _edd_div1 = value; NotifyPropertyChanged("RedacDiv1"); } }
        public string RedacDiv2 { get { return _edd_div2; } set { _edd_div2 = value; NotifyPropertyChanged("RedacDiv2"); } }
        public string RedacDiv3 { get { return _edd_div3; } set { _edd_div3 = value; NotifyPropertyChanged("RedacDiv3"); } }
        public string RedacDiv4 { get { return _edd_div4; } set { _edd_div4 = value; NotifyPropertyChanged("RedacDiv4"); } }

        public decimal TotalDesTantiemes
        {
            get { return _edd_tantie; }
            set { if (_edd_tantie != value) { _edd_tantie = value; NotifyPropertyChanged("TotalDesTantiemes"); } }
        }

        /// <summary>
        /// The amendments of a founding statement (EDD_INIT = its number), loaded on first read.
        /// </summary>
        public EddCollection EddModificatifs
        {
            get
            {
                // Only a founding statement gets a collection; for an amendment this stays null. A
                // new statement gets an empty collection bound to itself. A saved one is queried,
                // and a failed query yields null, which is retried on the next read.
                if (_eddModificatifs == null && IsConstitutif())
                {
                    _eddModificatifs = IsNew() ? new EddCollection(this) : EddCollection.GetEddModificatifs(this);
                    if (_eddModificatifs != null)
                        RegisterChild(_eddModificatifs, "EddModificatifs");
                }
                return _eddModificatifs;
            }
            // Unregisters the previous collection before replacing it, so the old and the new one
            // are never registered together.
            set
            {
                if (_eddModificatifs != null)
                    UnregisterChild(_eddModificatifs);
                _eddModificatifs = value;
                if (value != null)
                    RegisterChild(value, "EddModificatifs");
            }
        }

        public LotsEddCollection LotsConstituants
        {
            get
            {
                if (_lotsConstituants == null)
                {
                    // LotsConstituants and LotsResultants differ only in the flag passed to
                    // FromEdd: false here, true in LotsResultants.
                    _lotsConstituants = LotsEddCollection.FromEdd(this, false);
                    if (_lotsConstituants != null)
                        RegisterChild(_lotsConstituants, "LotsConstituants");
                }
                return _lotsConstituants;
            }
        }

        public LotsEddCollection LotsResultants
        {
            get
            {
                if (_lotsResultants == null)
                {
                    _lotsResultants = LotsEddCollection.FromEdd(this, true);
                    if (_lotsResultants != null)
                        RegisterChild(_lotsResultants, "LotsResultants");
                }
                return _lotsResultants;
            }
        }

        public CadastresEddCollection CadastresConstituants
        {
            get
            {
                if (_cadastresConstituants == null)
                {
                    _cadastresConstituants = CadastresEddCollection.FromEdd(this);
                    // No null check is needed: FromEdd returns a collection in every path,
                    // including for a new statement.
                    RegisterChild(_cadastresConstituants, "CadastresConstituants");
                }
                return _cadastresConstituants;
            }
        }

        /// <summary>
        /// The buildings of the statement (BATIMENT.EDD_NUM).
        /// </summary>
        public List<Batiment> Batiments
        {
            get
            {
                // A new statement gets an empty list without any query. A failed Open also leaves
                // the list empty, and that empty list is cached and not retried. The list is a
                // plain List and is not passed to RegisterChild.
                if (_batiments == null)
                {
                    _batiments = new List<Batiment>();
                    if (!IsNew())
                    {
                        BatimentCollection coll = new BatimentCollection();
                        DatabaseCriteria criteria = new DatabaseCriteria();
                        criteria.AddFilter("EDD_NUM", Id);
                        if (coll.Open(criteria))
                            _batiments.AddRange(coll);
                    }
                }
                return _batiments;
            }
        }
        #endregion

        #region Méthodes
        public bool IsConstitutif()
        {
            // Example: EDD_INIT 0 or -1 gives true, 57 gives false.
            return _edd_init <= 0;
        }

        /// <summary>
        /// The founding statement followed by its amendments.
        /// </summary>
        public IEnumerable<Edd> GetEddBranche()
        {
            // An amendment walks up to its founding statement. If that cannot be loaded, the
            // result is an empty list.
            Edd initial = IsConstitutif() ? this : EddInitial;
            List<Edd> branche = new List<Edd>();
            if (initial == null)
                return branche;
            branche.Add(initial);
            // The founding statement comes first, then its amendments in the collection's order.
            // Loaded amendments are sorted by signature date, publication date and number.
            if (initial.EddModificatifs != null)
                branche.AddRange(initial.EddModificatifs);
            return branche;
        }

        /// <summary>
        /// One lot taken and several created is a division, several taken and one created a
        /// merger, several on both sides both.
        /// </summary>
        public TypeOperationEdd GetTypeOperationDivision()
        {
            // A missing collection counts as 0 lots. Example: 1 taken and 3 created gives
            // Division, 3 and 1 gives Reunion, 2 and 2 gives DivisionEtReunion. 1 and 1 matches no
            // rule and falls through to Aucune.
            int constituants = LotsConstituants != null ? LotsConstituants.Count : 0;
            int resultants = LotsResultants != null ? LotsResultants.Count : 0;
            if (constituants == 0 || resultants == 0)
                return TypeOperationEdd.Aucune;
            if (constituants == 1 && resultants > 1)
                return TypeOperationEdd.Division;
            if (constituants > 1 && resultants == 1)
                return TypeOperationEdd.Reunion;
            if (constituants > 1 && resultants > 1)
                return TypeOperationEdd.DivisionEtReunion;
            return TypeOperationEdd.Aucune;
        }

        /// <summary>
        /// Copies the stored columns (not the number nor the links) onto the copy.
        /// </summary>
        public void DuplicateOnlyDBProperties(Edd copie)
        {
            // Type and volume flag are copied together so they stay consistent. Number, property,
            // founding number and cached children stay those of the copy.
            copie._edd_type = _edd_type;
            copie._is_volume = _is_volume;
            copie._edd_typmod = _edd_typmod;
            copie._edd_form = _edd_form;
            copie._edd_dtsign = _edd_dtsign;
            copie._edd_dtpub = _edd_dtpub;
            copie._edd_texte = _edd_texte;
            copie._edd_div1 = _edd_div1;
            copie._edd_div2 = _edd_div2;
            copie._edd_div3 = _edd_div3;
            copie._edd_div4 = _edd_div4;
            copie._edd_tantie = _edd_tantie;
        }

        /// <summary>
        /// The model text is written by the web service, as for the lots.
        /// </summary>
        public void RedigerModele()
        {
        }

        public override bool Save()
        {
            // A number is drawn only for a new statement that has none, so a number preset before
            // saving is kept.
            if (IsNew() && _edd_num <= 0)
                _edd_num = WinnotTools.GetID(WinnotTools.NomObjet.Edd);
            return base.Save();
        }

        /// <summary>
        /// Saved statements compare by number: two instances loaded as number 12 are equal. Unsaved
        /// ones (number 0) equal only themselves. Distinct and List.Contains rely on this.
        /// </summary>
        public override bool Equals(object obj)
        {
            Edd other = obj as Edd;
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return _edd_num > 0 && _edd_num == other._edd_num;
        }

        /// <summary>
        /// All unsaved statements share the hash of 0. This is consistent with Equals, which
        /// matches those only by reference.
        /// </summary>
        public override int GetHashCode()
        {
            return _edd_num.GetHashCode();
        }
        #endregion
    }

    /// <summary>
    /// Statements of a property, or the amendments of a founding statement.
    /// </summary>
    public class EddCollection : DatabaseCollection<Edd>
    {
        /// <summary>
        /// Only one of these is set, depending on the constructor. It decides which key InsertItem
        /// fills in.
        /// </summary>
        private readonly Bien _bien;
        private readonly Edd _eddInitial;

        public EddCollection()
        {
        }

        public EddCollection(Bien bien)
        {
            _bien = bien;
        }

        public EddCollection(Edd eddInitial)
        {
            _eddInitial = eddInitial;
        }

        /// <summary>
        /// Every statement of the property, founding ones and amendments.
        /// </summary>
        public static EddCollection GetEddCollection(Bien bien)
        {
            // Unlike GetEddConstitutifs, this expects a non-null property and does not sort. It
            // returns null when the query fails.
            EddCollection coll = new EddCollection(bien);
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DA_NUM", bien.Id);
            if (!coll.Open(criteria))
                return null;
            return coll;
        }

        public static EddCollection GetEddConstitutifs(Bien bien)
        {
            EddCollection coll = new EddCollection(bien);
            // A null or unsaved property gives an empty collection without querying.
            if (bien == null || bien.IsNew())
                return coll;
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DA_NUM", bien.Id);
            criteria.AddFilter("EDD_INIT", 0);
            // The Open result is ignored, so a failed query still yields a sorted, empty
            // collection rather than null.
            coll.Open(criteria);
            coll.SortByDateSignatureDatePublicationNum();
            coll.ApplyEdit();
            return coll;
        }

        public static EddCollection GetEddModificatifs(Edd eddInitial)
        {
            EddCollection coll = new EddCollection(eddInitial);
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("EDD_INIT", eddInitial.Id);
            if (!coll.Open(criteria))
                return null;
            coll.SortByDateSignatureDatePublicationNum();
            coll.ApplyEdit();
            return coll;
        }

        /// <summary>
        /// Adds a statement already loaded elsewhere, as loaded (it is not taken as a change).
        /// </summary>
        public void PreloadItem(Edd edd)
        {
            // Adds through Items rather than Add, so the InsertItem override below does not run
            // and no key is stamped.
            Items.Add(edd);
        }

        protected override void InsertItem(int index, Edd item)
        {
            // In an amendment collection, an item without a founding number gets this founding
            // statement's number; the founding statement itself is excluded so it never points at
            // itself. In a property collection, an item without a property key gets that
            // property's key.
            if (item != null && _eddInitial != null && item.EDDInitialID <= 0 && !ReferenceEquals(item, _eddInitial))
                item.EDDInitialID = _eddInitial.Id;
            else if (item != null && _bien != null && item.BienId <= 0)
                item.BienId = _bien.Id;
            base.InsertItem(index, item);
        }

        public void SortByDateSignatureDatePublicationNum()
        {
            // Signature date decides first, then publication date breaks ties, then number.
            Sort(new FuncComparer<Edd>(a => a.DateSignature, ListSortDirection.Ascending),
                new FuncComparer<Edd>(a => a.DatePublication, ListSortDirection.Ascending),
                new FuncComparer<Edd>(a => a.Id, ListSortDirection.Ascending));
        }

        /// <summary>
        /// The last statement in signature, publication and number order; null when empty.
        /// </summary>
        public Edd GetLastEddModificatif()
        {
            // Sorts the collection itself in place as a side effect before taking the last item.
            SortByDateSignatureDatePublicationNum();
            return Count > 0 ? this[Count - 1] : null;
        }
    }

    /// <summary>
    /// The parcels a statement takes, through EDD_LIEN.CONST_CAD; its surface is the sum of theirs.
    /// </summary>
    public class CadastresEddCollection : LinkedDatabaseCollection<Cadastre, EddLien>, ISurfaceCadastrale
    {
        /// <summary>
        /// Gives the number and property written into each new link. It is null for a collection
        /// built with the public constructor.
        /// </summary>
        private Edd _edd;

        public CadastresEddCollection()
        {
        }

        internal static CadastresEddCollection FromEdd(Edd edd)
        {
            CadastresEddCollection coll = new CadastresEddCollection();
            coll._edd = edd;
            // A new statement has no stored links, so it gets an empty collection without
            // querying.
            if (edd.IsNew())
                return coll;
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("EDD_LIEN.EDD_NUM", edd.Id);
            // CONST_CAD greater than 0 keeps only the links that name a parcel.
            criteria.AddFilter("EDD_LIEN.CONST_CAD", 0, CompareMode.Greater);
            coll.Open(criteria);
            return coll;
        }

        protected override string DBJoin()
        {
            return "CADAACT JOIN EDD_LIEN ON CADAACT.CDA_NUM = EDD_LIEN.CONST_CAD";
        }

        /// <summary>
        /// When a parcel is added, its link gets the statement number and property (if a statement
        /// is known) and always the parcel key.
        /// </summary>
        protected override void PrepareJoinedItem(Cadastre item, EddLien link)
        {
            if (_edd != null)
            {
                link.EDDNum = _edd.Id;
                link.BienNum = _edd.BienId;
            }
            link.ConstituantCadastre = item.Id;
        }

        private decimal? _surface;

        /// <summary>
        /// The total of the parcels as last computed by CadastresCollectionMethods, else summed now.
        /// </summary>
        public decimal Surface
        {
            // Once CalculerSurfaceTotale has stored a total, that figure is returned even if
            // parcels change later; otherwise the parcels are summed on every read.
            get { return _surface ?? this.Sum(c => c.Surface); }
            internal set { _surface = value; }
        }

        public decimal Hectares
        {
            // The surface is split by 10000 and 100 as hectare and are. Example: 12345.5 gives 1
            // ha, 23 a (2345.5 / 100 floored) and 45.5 ca.
            get { return Math.Floor(Surface / 10000m); }
        }

        public decimal Ares
        {
            get { return Math.Floor(Surface % 10000m / 100m); }
        }

        public decimal Centiares
        {
            // Keeps any fractional part, unlike Hectares and Ares, which are floored.
            get { return Surface % 100m; }
        }

        public string HectaresEnLettres
        {
            get { return ZalsaRen.Common.Text.NombreToLettres.Convert(Hectares); }
        }

        public string AresEnLettres
        {
            get { return ZalsaRen.Common.Text.NombreToLettres.Convert(Ares); }
        }

        public string CentiaresEnLettres
        {
            get { return ZalsaRen.Common.Text.NombreToLettres.Convert(Centiares); }
        }
    }

    /// <summary>
    /// Used by Batiments to query BATIMENT rows by EDD_NUM.
    /// </summary>
    internal class BatimentCollection : DatabaseCollection<Batiment>
    {
    }

    public static class EddListExtensions
    {
        /// <summary>
        /// Returns null for a null or empty sequence. It orders a copy, so the source is not
        /// reordered, unlike EddCollection.GetLastEddModificatif.
        /// </summary>
        public static Edd GetLastEddModificatif(this IEnumerable<Edd> edds)
        {
            if (edds == null)
                return null;
            return edds.OrderBy(e => e.DateSignature).ThenBy(e => e.DatePublication).ThenBy(e => e.Id).LastOrDefault();
        }

        /// <summary>
        /// Sorts the list in place by signature date, publication date and number, and returns it.
        /// </summary>
        public static List<Edd> SortByDateSignatureDatePublicationNum(this List<Edd> edds)
        {
            // Same order as EddCollection's method. List.Sort is not stable, so unsaved statements
            // with equal dates and number 0 may come out in any order.
            edds.Sort((a, b) =>
            {
                int r = a.DateSignature.CompareTo(b.DateSignature);
                if (r == 0) r = a.DatePublication.CompareTo(b.DatePublication);
                if (r == 0) r = a.Id.CompareTo(b.Id);
                return r;
            });
            return edds;
        }

        /// <summary>
        /// The statements that hold the lots of a property carved out of a co-ownership.
        /// </summary>
        public static IEnumerable<Edd> GetEDDS(this Bien bien)
        {
            // Returns null when the property or its lots are missing. Distinct uses Edd.Equals, so
            // a saved statement reached through several lots appears once.
            if (bien == null || bien.Lots == null)
                return null;
            return bien.Lots.SelectMany(l => l.EDDRcps.Concat(l.EDDVolumes)).Distinct().ToList();
        }
    }
}

namespace ZalsaRen.WinNotaires.Business
{
    public static class CadastresCollectionMethods
    {
        /// <summary>
        /// Recomputes the total surface of the statement's parcels.
        /// </summary>
        public static void CalculerSurfaceTotale(CadastresEddCollection cadastres)
        {
            // Stores the sum in the cache read by Surface. Call it again after the parcels change.
            cadastres.Surface = cadastres.Sum(c => c.Surface);
        }
    }
}

namespace ZalsaRen.WinNotaires.Redaction.Biens
{
    public static class RedactionHelper
    {
        /// <summary>
        /// Adds to the list, once each, the statements of inlist that take or create one of the lots.
        /// </summary>
        public static void AddEddFromLots(List<Edd> eddlist, IEnumerable<Lot> lots, IEnumerable<Edd> inlist)
        {
            // eddlist must not be null. Contains uses Edd.Equals, so a saved statement already in
            // the list is skipped.
            if (lots == null || inlist == null)
                return;
            foreach (Edd edd in inlist)
            {
                if (edd == null || eddlist.Contains(edd))
                    continue;
                // Reading LotsResultants and LotsConstituants loads each statement's lots from the
                // database on first access.
                if (lots.Any(l => (edd.LotsResultants != null && edd.LotsResultants.Contains(l))
                    || (edd.LotsConstituants != null && edd.LotsConstituants.Contains(l))))
                    eddlist.Add(edd);
            }
        }
    }
}
