/*
 * Maps one row of the lots table to a business object tied to a Bien, and derives the lot's EDD
 * lists, child lots, parent lots and effets relatifs from that Bien's copropriété data. Child lots
 * and effets relatifs are loaded lazily. The first read for any lot fills the collections of every
 * lot of the same Bien in one pass, and a per-lot query is the fallback. Save links the lot to its
 * Bien, gets a primary key and adds the lot to the Bien's lot list. Perval details live as XML in
 * one column and are kept in step with a parsed SelecteurDetailBien through PropertyChanged.
 * Validate checks the number, the NGF heights, the effets relatifs and the Perval type.
 */
#region Using Directives
using System;
using System.Globalization;
using System.Collections.Generic;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Perval;
using System.Collections;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business.Perval;
using Ralbenex.Common.Data;
using ZalsaRen.Common;
using Ralbenex.Common;
using ZalsaRen.WinNotaires.Business.Exceptions;
using ZalsaRen.Common.Text;
using Ralbenex.WinNotaires.Business.BaseJuridique;
using ZalsaRen.WinNotaires.Business.RapportsDossier;
using Ralbenex.Common.Tools;
using ZalsaRen.Common.Validation;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Xml;
using ZalsaRen.Common.Adresse;
using System.Text.RegularExpressions;
using System.Text;
using System.Linq;
#endregion
namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Persistent lot record. DBExchange declares five key columns (LOT_PK, DA_NUM, LOT_NUM,
    /// ASSI_NUM, ISVOLUME). Equals compares LOT_PK alone once both objects are saved. The volume
    /// flag decides whether the lot behaves as a volume or an Rcp lot throughout the class.
    /// </summary>
    [DataMapTable("lots")]
    public class Lot : DatabaseItemWithTransac, IPervalObject, IValidable, IEffetRelatifContainer
    {

        #region Variables

        private decimal _qp_general;
        private string _lot_etage;
        /// <summary>
        /// LOT_PK. A value of zero or below means no key yet: GetNewPk and CheckValidPK only
        /// request an id from WinnotTools when it is at or below zero.
        /// </summary>
        private decimal _lot_pk;
        /// <summary>
        /// DA_NUM, the id of the owning Bien. The constructors and VerifyAssign set it from the
        /// Bien. When it is positive and _bien is null, the Bien getter loads the Bien from it.
        /// </summary>
        private decimal _da_num;
        private string _lot_num;
        private string _lot_nat;
        private string _lot_escal;
        private string _lot_niv;
        private decimal _lot_qp;
        private string _lot_texte;
        private string _lot_vendu;
        private bool _lot_estlie;
        private string _lot_superf;
        private string _lot_plan;
        private string _modele;
        private decimal _assi_num;
        /// <summary>
        /// Read by TypeLot (true gives Vol, false gives Rcp). It also picks which EDD membership
        /// EDDRcps checks and whether EDDVolumes returns anything.
        /// </summary>
        private bool _isvolume;
        /// <summary>
        /// IsActif and IsInactif both read and write this single flag, so setting one always flips
        /// the other.
        /// </summary>
        private bool _is_inactif;
        private decimal _lot_ngf_b;
        private decimal _lot_ngf_h;
        private string _et_energie;
        private string _et_climat;
        /// <summary>
        /// BAT_NUM. The BatimentId setter drops the cached _batiment when the ids no longer match,
        /// so the next Batiment read resolves it again.
        /// </summary>
        private decimal _bat_num;
        /// <summary>
        /// Cache filled by the Batiment getter from the EDD buildings or from Batiment.GetBatiment.
        /// </summary>
        private Batiment _batiment;
        /// <summary>
        /// Cache behind the Bien property. Adresses, PreloadLotsFils, PreloadEffetsRelatifsLot and
        /// the IsFreeFrom checks read this field directly, so they see null until something sets or
        /// loads it.
        /// </summary>
        private Bien _bien;
        private string _lot_effet;
        /// <summary>
        /// Persisted as LOT_EFRSRC. Only the IsEffetRelatifsStructure setter writes it, storing 2
        /// for true and 1 for false.
        /// </summary>
        private decimal _lot_efrsrc;
        private string _complement;
        private string _origine;
        /// <summary>
        /// Clauses of type "GLO", loaded once on the first GetText or GetModele call and reused
        /// after that.
        /// </summary>
        private Clauses _clauses;

   
        /////Conteneurs/////
        LotFilsCollection _lots_fils_collection = null;
        /// <summary>
        /// Null until first read. Either PreloadEffetsRelatifsLot (run for any lot of the same
        /// Bien) or EffetRelatifFromLotCollection.FromLot fills it.
        /// </summary>
        EffetRelatifFromLotCollection _effet_relatif_collection = null;

        #region perval variables
        /// <summary>
        /// Still exchanged with LOT_BATIM in DBExchange, but NomBatiment does not read it; it takes
        /// the name from the resolved Batiment.
        /// </summary>
        [Obsolete("remplacé par le champ BatimentDescription (foreign key BAT_NUM vers la table BATIMENT). gardé pour compatibilité")]
        private string _lot_batim = null;
        /// <summary>
        /// Parsed form of _da_descxml, built lazily by DetailsPerval. OnCancelEdit clears it so the
        /// next read parses the XML again.
        /// </summary>
        private SelecteurDetailBien _detailPerval;
        #endregion

        /// <summary>
        /// When non-null, EDDRcps returns this list (sorted) instead of computing one from the
        /// copropriété. _customEddVol plays the same role for EDDVolumes.
        /// </summary>
        IEnumerable<Edd> _customEddRcp = null;
        IEnumerable<Edd> _customEddVol = null;
        /// <summary>
        /// XML stored in LT_PERVALX. An empty or null value makes ImporterDetailsBien return a
        /// default SelecteurDetailBien.
        /// </summary>
        string _da_descxml = "";
        /// <summary>
        /// Backs IEffetRelatifContainer.ApplyChronologicalSort and starts as true.
        /// </summary>
        bool _applyAntiChronologicalSort = true;
      
        #endregion

        #region Constructeur
        /// <summary>
        /// Used by the GetLot factories, where Open fills the fields afterwards. It binds the
        /// record to WinnotDB.Connection.
        /// </summary>
        private Lot()
            : base(WinnotDB.Connection)
        {
            // New lots start active.
            _is_inactif = false;
        }

        /// <summary>
        /// Attaches the lot to a Bien. Without servitude, a lot of a daughter copropriété is moved
        /// to the mother's Bien. For example, a daughter Bien whose CoproprieteMereNum is 40
        /// produces a lot with BienId 40 that points at the mother Bien. With servitude true, the
        /// given Bien is kept as it is.
        /// </summary>
        public Lot(Bien bien, bool servitude = false)
            : this()
        {
            System.Diagnostics.Debug.Assert(bien != null, "Bien null");

            if (!servitude && bien.IsFilleCopropriete && bien.Copropriete != null)
            {
                _da_num = bien.CoproprieteMereNum;
                _bien = bien.Copropriete.CoproprieteMere;
            }
            else
            {
                _da_num = bien.Id;
                _bien = bien;
            }
        }

        /// <summary>
        /// Goes through the Bien constructor first, then sets the private TypeLot setter, which
        /// rewrites _isvolume only when the kind differs.
        /// </summary>
        public Lot(Bien bien, TypeLot type_lot, bool servitude = false)
            : this(bien, servitude)
        {
            this.TypeLot = type_lot;
        }
        #endregion

        #region static methods

        /// <summary>
        /// Filters on DA_NUM and LOT_NUM only and leaves ASSI_NUM and ISVOLUME open. Returns null
        /// when Open finds no row.
        /// </summary>
        public static Lot GetLot(decimal da_num,string lot_num)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DA_NUM", da_num);
            criteria.AddFilter("LOT_NUM", lot_num);
            Lot lot = new Lot();
            if (lot.Open(criteria))
                return lot;
            else
                return null;
        }

        /// <summary>
        /// Filters on four of the five key columns and leaves LOT_PK out. Returns null when nothing
        /// matches.
        /// </summary>
        public static Lot GetLot(decimal da_num, string lot_num,decimal assi_num,bool is_volume)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DA_NUM", da_num);
            criteria.AddFilter("LOT_NUM", lot_num);
            criteria.AddFilter("ASSI_NUM", assi_num);
            criteria.AddFilter("ISVOLUME", is_volume);
            Lot lot = new Lot();
            if (lot.Open(criteria))
                return lot;
            else
                return null;
        }

        /// <summary>
        /// Looks the lot up by LOT_PK alone and returns null when Open fails.
        /// </summary>
        public static Lot GetLot(decimal lot_pk)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("LOT_PK", lot_pk);
            Lot lot = new Lot();
            if (lot.Open(criteria))
                return lot;
            else
                return null;
        }

        #endregion

        #region Cadastres

        /// <summary>
        /// Cadastres constituants des derniers edds modificatifs (volume puis rcp) du lot, sans doublon
        /// </summary>
        public IList<Cadastre> Cadastres
        {
            get
            {
                // Builds a new list on every read. Distinct removes duplicates by Cadastre
                // equality, and volume-side cadastres come before Rcp ones.
                return GetCadastres(this).Distinct().ToList();
            }
        }

        /// <summary>
        /// Lazy iterator: it yields the constituent cadastres of the last modificatif volume EDD,
        /// then those of the last modificatif Rcp EDD. Either part is skipped when
        /// GetLastEddModificatif returns null. Nothing is read until the sequence is enumerated.
        /// </summary>
        public static IEnumerable<Cadastre> GetCadastres(Lot lot)
        {
            Edd eddVolume = lot.EDDVolumes.GetLastEddModificatif();
            if (eddVolume != null)
            {
                foreach (Cadastre cadastre in eddVolume.CadastresConstituants)
                    yield return cadastre;
            }

            Edd eddRcp = lot.EDDRcps.GetLastEddModificatif();
            if (eddRcp != null)
            {
                foreach (Cadastre cadastre in eddRcp.CadastresConstituants)
                    yield return cadastre;
            }
        }

        #endregion
        
        #region Lots de la copro (B20) concernés par un EDD (variable _customEddRcp)

        /// <summary>
        /// Liste des EDD(s) du lot (equivalent che les notaires : Où étais/sera affecté le lot (Etiquette A))
        /// A la création du lot 'Lot()' cette liste est recréée en interrogeant la base de donnée
        /// Si l'utilisateur crée un nouveau lot :  On lui demande dans quel(s) EDD(s) affecter ce lot
        /// On export alors les EDD indiqué, dans la contexte du lot
        /// </summary>
        public System.Collections.Generic.IEnumerable<Edd> EDDRcps 
        { 
            // Without a custom list, each read calls GetEDDs again and keeps only TypeEdd.Edd
            // entries. A volume lot keeps EDDs that list it among LotsConstituants, and an Rcp lot
            // keeps those that list it among LotsResultants. Contains relies on Lot.Equals. The
            // result is empty when there is no Bien or copropriété. Both branches order by
            // signature date, then publication date, then Id, so Last() means the most recent.
            get 
            {
                if (this._customEddRcp != null)
                {
                    return this._customEddRcp.OrderBy(l => l.DateSignature)
                        .ThenBy(l => l.DatePublication)
                        .ThenBy(l => l.Id);
                }
                else
                {
                    List<Edd> list = new List<Edd>(); 
                    if (this.Bien != null && this.Bien.Copropriete != null)
                    {
                        var edds = this.Bien.Copropriete.GetEDDs();
                        if (edds != null)
                        {

                            foreach (Edd edd in edds)
                            {
                                if (edd.TypeEDD == TypeEdd.Edd)
                                {
                                    if (_isvolume)
                                    {
                                        if (edd.LotsConstituants.Contains(this) && !list.Contains(edd))
                                            list.Add(edd);
                                    }
                                    else
                                    {
                                        if (edd.LotsResultants.Contains(this) && !list.Contains(edd))
                                            list.Add(edd);
                                    }
                                }
                            }
                        }
                    }
                    
                    return list.OrderBy(l => l.DateSignature)
                        .ThenBy(l => l.DatePublication)
                        .ThenBy(l => l.Id);
                }
             } 
            // Assigning null drops the custom list, and the next read computes the list from the
            // copropriété again.
            set
            {
                this._customEddRcp = value;
            }
        }

        /// <summary>
        /// Liste des EDD(s) du lot (equivalent che les notaires : Où étais/sera affecté le lot (Etiquette A))
        /// A la création du lot 'Lot()' cette liste est recréée en interrogeant la base de donnée
        /// Si l'utilisateur crée un nouveau lot :  On lui demande dans quel(s) EDD(s) affecter ce lot
        /// On export alors les EDD indiqué, dans la contexte du lot
        /// </summary>
        public System.Collections.Generic.IEnumerable<Edd> EDDVolumes
        {
            // Only volume lots get entries here: TypeEdd.Division EDDs that list the lot among
            // LotsResultants. An Rcp lot always gets an empty sequence unless a custom list was
            // set. The ordering matches EDDRcps.
            get
            {
                if (this._customEddVol != null)
                {
                    return this._customEddVol.OrderBy(l => l.DateSignature)
                        .ThenBy(l => l.DatePublication)
                        .ThenBy(l => l.Id);
                }
                else
                {
                    List<Edd> list = new List<Edd>();
                    if (_isvolume)
                    {
                        if (this.Bien != null && this.Bien.Copropriete != null)
                        {
                            var edds = this.Bien.Copropriete.GetEDDs();
                            if (edds != null)
                            {

                                foreach (Edd edd in edds)
                                {
                                    if (edd.TypeEDD == TypeEdd.Division)
                                    {
                                        if (edd.LotsResultants.Contains(this) && !list.Contains(edd))
                                            list.Add(edd);
                                    }
                                }
                            }
                        }
                    }
                    
                    return list.OrderBy(l => l.DateSignature)
                        .ThenBy(l => l.DatePublication)
                        .ThenBy(l => l.Id);
                }
            }
            set
            {
                this._customEddVol = value;
            }
        }

        #endregion

        #region Lots grâce auquels le lot existe (LOT_FILS)

        /// <summary>
        /// Fills LotsFils for every lot of the same saved Bien in one pass. It stops early when the
        /// Bien is missing or new, or when its lots or filiation links are null. For each lot, it
        /// keeps the links whose Lotparent equals that lot's Id and whose Lotenfant is found among
        /// the Bien's lots. Links to children outside that list are dropped.
        /// </summary>
        private void PreloadLotsFils()
        {
            if (_bien == null)
                return;

            if (_bien.IsNew())
                return;

            IEnumerable<Lot> lotsCopro = _bien.Lots;
            if (lotsCopro == null)
                return;

            var notaryLinkCollection = LotFiliationCollection.FromBien(_bien);
            if (notaryLinkCollection == null)
                return;

            foreach (Lot lot in lotsCopro)
            {
                // Lots that already hold a collection keep it, so pending changes in it are not
                // replaced by the preload.
                if (lot._lots_fils_collection != null)
                    continue;
                LotFilsCollection collection = new LotFilsCollection(lot.BienId, lot.Id);
                foreach (var lien in notaryLinkCollection)
                {
                    if (lien.Lotparent != lot.Id)
                        continue;

                    Lot childLot = lotsCopro.Find(e => e.Id == lien.Lotenfant);
                    if (childLot != null)
                        collection.PreloadItem(childLot, lien);
                }
                collection.ApplyEdit();
                lot.LotsFils = collection;
            }
        }

        /// <summary>
        /// Lots grâce auquels le lot existe (LOT_FILS)
        /// </summary>
        public LotFilsCollection LotsFils
        {
            // The preload only fills this lot when it is part of _bien.Lots. Otherwise, or when
            // the preload returned early, the second check loads the children for this lot alone
            // through FromLotParent and registers them as a child under the LotsFils name.
            get
            {
                if (_lots_fils_collection == null)
                {
                    PreloadLotsFils();
                }

                if (_lots_fils_collection == null)
                {
                    _lots_fils_collection = LotFilsCollection.FromLotParent(this);
                    this.RegisterChild(_lots_fils_collection, this.GetPropertyName(l => l.LotsFils));
                }
                return _lots_fils_collection;
            }
            // Moves the child registration from the old collection to the new one, so only the
            // current collection stays registered under LotsFils.
            private set
            {
                this.UnregisterChild(_lots_fils_collection);
                _lots_fils_collection = value;
                this.RegisterChild(_lots_fils_collection, this.GetPropertyName(l => l.LotsFils));
            }
        }
        #endregion
        
        #region Lots lesquels il peut être scindé ou agglomeré (LOT_PARENTS)
        /// <summary>
        /// Lots lesquels il peut être scindé ou agglomeré (LOT_PARENTS)
        /// </summary>
        public IEnumerable<Lot> LotsParents
        {
            // Recomputed on each read by scanning every lot of the Bien for one whose LotsFils
            // contains this lot. The first scan therefore triggers the LotsFils loading described
            // above for all of them. The result is empty when Bien is null.
            get
            {
                IList<Lot> list = new List<Lot>();
                if (this.Bien !=null)
                {
                    foreach (Lot lot in this.Bien.Lots)
                    {
                        if (!lot.Equals(this) && lot.LotsFils.Contains(this) && !list.Contains(lot))
                            list.Add(lot);
                    }
                }
                return list;
            }
        }
        #endregion

        #region Effets relatif du lot
        
        /// <summary>
        /// Same batch pattern as PreloadLotsFils, over LotefrCollection links. A link is attached
        /// to a lot when its LotPk equals the lot's Id, and its EffetRelatif is found by EfrNum in
        /// the Bien's EffetsRelatifs. Links whose EffetRelatif is not in that list are skipped.
        /// </summary>
        private void PreloadEffetsRelatifsLot()
        {
            if (_bien == null)
                return;

            if (_bien.IsNew())
                return;

            IEnumerable<Lot> lotsCopro = _bien.Lots;
            if (lotsCopro == null)
                return;

            IList<EffetRelatif> listeEfr = _bien.EffetsRelatifs;
            if (listeEfr == null)
                return;

            var notaryLinkCollection = LotefrCollection.FromBien(_bien);
            if (notaryLinkCollection == null)
                return;

            foreach (Lot lot in lotsCopro)
            {
                if (lot._effet_relatif_collection != null)
                    continue;
                EffetRelatifFromLotCollection collection = new EffetRelatifFromLotCollection(lot);
                foreach (var lien in notaryLinkCollection)
                {
                    if (lien.LotPk != lot.Id)
                        continue;

                    EffetRelatif efr = listeEfr.Find(e => e.Id == lien.EfrNum);
                    if (efr != null)
                        collection.PreloadItem(efr, lien);
                }
                collection.ApplyEdit();
                lot.EffetsRelatifs = collection;
            }
        }

        public IList<EffetRelatif> EffetsRelatifs
        {
            // Returns the collection filled by the batch preload when this lot is in _bien.Lots.
            // Otherwise it falls back to FromLot for this lot alone.
            get
            {
                if (_effet_relatif_collection == null)
                {
                    PreloadEffetsRelatifsLot();
                }

                if (_effet_relatif_collection == null)
                {
                    _effet_relatif_collection = EffetRelatifFromLotCollection.FromLot(this);
                    this.RegisterChild(_effet_relatif_collection, this.GetPropertyName(l => l.EffetsRelatifs));
                }
                return _effet_relatif_collection;
            }
            // Values of any other IList type are ignored without error, so only null or an
            // EffetRelatifFromLotCollection changes the field. After null is assigned, the next
            // read loads the collection again.
            private set
            {
                if (value == null || value is EffetRelatifFromLotCollection)
                {
                    this.UnregisterChild(_effet_relatif_collection);
                    _effet_relatif_collection = value as EffetRelatifFromLotCollection;
                    this.RegisterChild(_effet_relatif_collection, this.GetPropertyName(l => l.EffetsRelatifs));
                }
            }
        }


        /// <summary>
        /// OrderBy is a stable sort, so among entries with the same DatePublication the one placed
        /// last in the collection is returned. Returns null when the lot has no effets relatifs.
        /// </summary>
        public EffetRelatif LastEffetRelatif
        {
            get
            {
                var efrs = this.EffetsRelatifs.OrderBy(efr => efr.DatePublication);
                if (efrs.Any())
                    return efrs.Last();
                return null;
            }
        }
#endregion
        #region Autres formalités publiées sur le LOT (AUTRES_FORMALITES)

        public IList<EffetRelatif> AutresFormalitesPubliees
        {
            get { return null; }
        }

        #endregion
        #region Object Overloading
        /// <summary>
        /// Surcharge spécifique du equals pour prendre en compte l'id du lot qui est le partial key avec bien id pour une copro
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // When both lots are saved, equality is decided by Id (LOT_PK) alone: two separately
            // loaded objects for the same row compare equal. If either one is new, base.Equals
            // decides. Contains and IndexOf on lot lists throughout this class rely on this rule.
            Lot Target = obj as Lot;
            if (Target == null)
                return false;
            else if (!this.IsNew() && !Target.IsNew())
            {
                if (Target.Id == this.Id)
                    return true;
                else 
                    return false;
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
        #region DataAttributes

        /// <summary>
        /// The aliased key names such as "LOTS.LOT_PK AS LOTSLOTPK" must be identical in the
        /// DB_PrimaryKey calls and in the value exchange below, which repeats them. The string
        /// lengths given here cap the column values; LOT_NUM's 7 matches the length limit in
        /// Validate.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "LOTS.LOT_PK AS LOTSLOTPK");
            DB_PrimaryKey(fex, "LOTS.DA_NUM AS LTDANUM");
            DB_PrimaryKey(fex, "LOTS.LOT_NUM AS LTLOTNUM");
            DB_PrimaryKey(fex, "LOTS.ASSI_NUM AS LTASSINUM");
            DB_PrimaryKey(fex, "LOTS.ISVOLUME AS LTISVOL");
            
            DB_Decimal(fex, "LOTS.LOT_PK AS LOTSLOTPK", ref _lot_pk);
            DB_Decimal(fex, "LOTS.DA_NUM AS LTDANUM", ref _da_num);
            DB_String(fex, "LOTS.LOT_NUM AS LTLOTNUM", ref _lot_num, 7, true);
            DB_Decimal(fex, "LOTS.ASSI_NUM AS LTASSINUM", ref _assi_num);
            DB_Boolean(fex, "LOTS.ISVOLUME AS LTISVOL", ref _isvolume);
            DB_String(fex, "LOT_NAT", ref _lot_nat, 30, true);
            DB_String(fex, "LOT_BATIM", ref _lot_batim, 10, true);
            DB_String(fex, "LOT_ESCAL", ref _lot_escal, 5, true);
            DB_String(fex, "LOT_NIV", ref _lot_niv, 60, true);
            DB_Decimal(fex, "LOT_QP", ref _lot_qp);
            DB_String(fex, "LOT_TEXTE", ref _lot_texte, int.MaxValue, true);
            DB_String(fex, "LOT_VENDU", ref _lot_vendu, 10, true);
            DB_Boolean(fex, "LOT_ESTLIE", ref _lot_estlie);
            DB_String(fex, "LOT_SUPERF", ref _lot_superf, 17, true);
            DB_String(fex, "LOT_PLAN", ref _lot_plan, 10, true);
            DB_Boolean(fex, "IS_INACTIF", ref _is_inactif);
            DB_Decimal(fex, "BAT_NUM", ref _bat_num);
            DB_String(fex, "LOT_ETAGE", ref _lot_etage);
            DB_Decimal(fex, "QP_GENERAL", ref _qp_general);
            DB_Decimal(fex, "LOT_EFRSRC", ref _lot_efrsrc);
            DB_String(fex, "LOT_EFFET", ref _lot_effet);
            DB_Decimal(fex, "LOT_NGF_B", ref _lot_ngf_b);
            DB_Decimal(fex, "LOT_NGF_H", ref _lot_ngf_h);
            DB_String(fex, "ORIGINE", ref _origine);
            DB_String(fex, "COMPLEMENT", ref _complement);
            DB_String(fex, "MODELE", ref _modele);
            // DetailsPerval reads this XML, and _detail_PropertyChanged writes it back.
            DB_String(fex, "LT_PERVALX", ref _da_descxml, int.MaxValue, true);

            //mud version 8.38
            DB_String(fex, "ET_ENERGIE", ref _et_energie, 1, true);
            DB_String(fex, "ET_CLIMAT", ref _et_climat, 1, true);
        }

       
        /// <summary>
        /// The LOT_EFR join is used only when FetchOptions is exactly WithClause combined with
        /// ForUpdate. Either flag alone, or the pair with any extra flag, selects plain LOTS.
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            if (criteria.FetchOptions == (CriteriaFetchOptions.WithClause |
                                          CriteriaFetchOptions.ForUpdate))
                return "LOTS JOIN LOT_EFR ON LOTS.LOT_PK = LOT_EFR.LOT_PK";
            else
                return "LOTS";
        }
        #endregion

        #region Properties
        /// <summary>
        /// Like most setters here, it raises NotifyPropertyChanged only when the value really
        /// changes.
        /// </summary>
        [DataMapField("qp_general", "*QP_GEN", "N")]
        /// <summary>
        /// Quote-Part général du lot.
        /// </summary>
        public decimal QuotePartGenerale
        {
            get { return _qp_general; }
            set
            {
                if (_qp_general != value)
                {
                    _qp_general = value;
                    NotifyPropertyChanged("QuotePartGenerale");
                }
            }
        }

        /// <summary>
        /// Format "#########0.00" in US culture gives a dot decimal separator and no grouping. For
        /// example, 1234.5 gives "1234.50" and 0 gives "0.00".
        /// </summary>
        public string QuotePartGeneraleString
        {
            get
            {
                return this._qp_general.ToString("#########0.00", Constantes.US_CULTURE);
            }
        }

        [DataMapField("lot_etage", "*ETAGE")]
        /// <summary>
        /// Etage sur lequel se trouve le lot.
        /// </summary>
        public string Etage
        {
            get { return _lot_etage; }
            set
            {
                if (_lot_etage != value)
                {
                    _lot_etage = value;
                    NotifyPropertyChanged("Etage");
                }
            }
        }

        [DataMapNum("lot_pk")]
        /// <summary>
        /// Identifiant du lot
        /// </summary>
        public decimal Id
        {
            get { return _lot_pk; }
            set
            {
                if (_lot_pk != value)
                {
                    _lot_pk = value;
                    NotifyPropertyChanged("Id");
                }
            }
        }

        [DataMapLinkID]
        /// <summary>
        /// Identifiant du bien immobilier
        /// </summary>
        public decimal BienId
        {
            get { return _da_num; }
            set
            {
                if (_da_num != value)
                {
                    _da_num = value;
                    NotifyPropertyChanged("BienId");
                }
            }
        }

        [DataMapField("lot_num", "*NUM")]
        /// <summary>
        /// Numéro du lot
        /// </summary>
        public string Numero
        {
            get { return _lot_num; }
            set
            {
                if (_lot_num != value)
                {
                    _lot_num = value;
                    NotifyPropertyChanged("Numero");
                }
            }
        }

        [DataMapField("lot_nat", "*NATURE")]
        /// <summary>
        /// Nature du lot
        /// !!!!! si la Nature ne correspond pas à la liste fournie par les edds connectés, 
        /// une exception sera levée !!!!!!!
        /// </summary>
        public string Nature
        {
            get { return _lot_nat; }
            set
            {
                if (_lot_nat != value)
                {
                    _lot_nat = value;
                    NotifyPropertyChanged("Nature");
                }
            }
        }

        /// <summary>
        /// Converts the Nature text through its enum descriptions with EnumTools. What happens to
        /// text that matches no description is up to EnumTools.
        /// </summary>
        public NatureLotRcpWinnot NatureEnum
        {
            get { return (NatureLotRcpWinnot)EnumTools.GetEnumFromDescription(typeof(NatureLotRcpWinnot), Nature); }
        }

        [DataMapField("lot_escal", "*ESCALIER")]
        /// <summary>
        /// Escalier du lot
        /// </summary>
        public string Escalier
        {
            get { return _lot_escal; }
            set
            {
                if (_lot_escal != value)
                {
                    _lot_escal = value;
                    NotifyPropertyChanged("Escalier");
                }
            }
        }

        /// <summary>
        /// Niveau ou étage du lot.
        /// </summary>
        public string Niveau
        {
            get { return _lot_niv; }
            set
            {
                _lot_niv = value;
            }
        }

        [DataMapField("lot_qp", "*QP_PART", "N")]
        /// <summary>
        /// Composition en quotes-parts du lot.
        /// </summary>
        public decimal QuotePartParticuliere
        {
            get { return _lot_qp; }
            set
            {
                if (_lot_qp != value)
                {
                    _lot_qp = value;
                    NotifyPropertyChanged("QuotePartParticuliere");
                }
            }
        }

        public string QuotePartParticuliereString
        {
            get
            {
                return this._lot_qp.ToString("#########0.00", Constantes.US_CULTURE);
            }
        }

        /// <summary>
        /// Texte complémentaire du lot (facultatif).
        /// </summary>
        public string Texte
        {
            get { return _lot_texte; }
            set
            {
                if (_lot_texte != value)
                {
                    _lot_texte = value;
                    NotifyPropertyChanged("Texte");
                }
            }
        }

        [DataMapField("lot_superf", "*SURFACE")]
        /// <summary>
        /// Superficie du lot
        /// </summary>
        public string Superficie
        {
            get { return _lot_superf; }
            set
            {
                if (_lot_superf != value)
                {
                    _lot_superf = value;
                    NotifyPropertyChanged("Superficie");
                }
            }
        }

        public decimal SurperficieDecimal
        {
            get
            {
                decimal resultat;
                // Dots become the current culture's decimal separator before parsing, so "12.5"
                // gives 12.5; text that does not parse gives 0.
                decimal.TryParse(((Superficie ?? string.Empty).Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)), out resultat);
                return resultat;
                
            }
        }

        [DataMapField("lot_plan", "*PLAN")]
        /// <summary>
        /// Référence au plan du lot
        /// </summary>
        public string Plan
        {
            get { return _lot_plan; }
            set
            {
                if (_lot_plan != value)
                {
                    _lot_plan = value;
                    NotifyPropertyChanged("Plan");
                }
            }
        }

        /// <summary>
        /// notaires : 'modeleTerrain/lotfonc'
        /// Paramètre lié au formulaire LoColotV3 (cotisations syndicales)
        /// modèle utilisé pour la rédaction du lot
        /// </summary>
        public string Modele
        {
            // Assigns without notification. GetModele looks up a glossary number, but it does not
            // write this field.
            get { return _modele; }
            set
            {
                _modele = value;
            }
        }


        /// <summary>
        /// Indique si le lot est un volume 
        /// </summary>
        public bool IsVolume
        {
            // Changing this flag changes TypeLot and which EDD lists apply to the lot.
            get { return _isvolume; }
            set { _isvolume = value; }
        }

        /// <summary>
        /// indique si le lot est un lot inactif (obsolete)
        /// </summary>
        public bool IsInactif
        {
            get { return _is_inactif; }
            set { _is_inactif = value; }
        }

        public bool IsActif
        {
            get { return !_is_inactif; }
            set { _is_inactif = !value; }
        }


        [DataMapField("lot_ngf_b", "*NGF_BAS", "N")]
        /// <summary>
        /// Altitude de rattachement 'niveau bas'
        /// </summary>
        public decimal NgfNiveauBas
        {
            get { return _lot_ngf_b; }
            set
            {
                if (_lot_ngf_b != value)
                {
                    _lot_ngf_b = value;
                    NotifyPropertyChanged("NgfNiveauBas");
                }
            }
        }

        [DataMapField("lot_ngf_h", "*NGF_HAUT", "N")]
        /// <summary>
        /// Altitude de rattachement 'niveau haut'
        /// </summary>
        public decimal NgfNiveauHaut
        {
            get { return _lot_ngf_h; }
            set
            {
                if (_lot_ngf_h != value)
                {
                    _lot_ngf_h = value;
                    NotifyPropertyChanged("NgfNiveauHaut");
                }
            }
        }

        /// <summary>
        /// Stored as a one-character XML value (ET_ENERGIE has length 1) and converted back through
        /// GetEnumFromXml on each read. The setter compares the XML forms, so a value that maps to
        /// the same string raises no notification.
        /// </summary>
        [DataMapField("et_energie")]
        /// <summary>
        /// depuis la version 8.38 les etiquettes energetiques sont stockée en base de données
        /// </summary>
        public EnumEtiquetteEnergie EtiquetteEnergie
        {
            get
            {
                return (EnumEtiquetteEnergie)EnumTools.GetEnumFromXml(typeof(EnumEtiquetteEnergie), this._et_energie);
            }
            set
            {
                if (_et_energie != EnumTools.GetXmlValue(value))
                {
                    this._et_energie = EnumTools.GetXmlValue(value);
                    this.NotifyPropertyChanged("EtiquetteEnergie");
                }
            }
        }

        /// <summary>
        /// Same storage scheme as EtiquetteEnergie, using ET_CLIMAT.
        /// </summary>
        [DataMapField("et_climat")]
        /// <summary>
        /// depuis la version 8.38 les etiquettes energetiques sont stockée en base de données
        /// </summary>
        public EnumEtiquetteClimat EtiquetteClimat
        {
            get
            {
                return (EnumEtiquetteClimat)EnumTools.GetEnumFromXml(typeof(EnumEtiquetteClimat), this._et_climat);
            }
            set
            {
                if (_et_climat != EnumTools.GetXmlValue(value))
                {
                    this._et_climat = EnumTools.GetXmlValue(value);
                    this.NotifyPropertyChanged("EtiquetteClimat");
                }
            }
        }

        public string TypeLotEnToutesLettres
        {
            get
            {
                return IsVolume ? "volume" : "lot";
            }
        }

        /// <summary>
        /// Reads _bien directly rather than the lazy Bien property, so it returns null when the
        /// Bien has not been loaded yet, even if BienId is set.
        /// </summary>
        public AdresseCollection Adresses
        {
            get
            {
                if (_bien == null)
                    return null;
                else
                    return _bien.Adresses;
            }
        }

        /// <summary>
        /// Pour export, décrit le lot d'orgine (a été réuni ou devisé)
        /// format de sortie: "divisé en lot rcp n°... n°...." ou 
        /// " réuni en lot volume n°.....""
        /// </summary>
        public string DescriptionFiliation
        {
            // An inactive lot describes its children, and an active lot describes its parents. For
            // example, an inactive Rcp lot with children 12 and 13 gives "divisé en lot(s) Rcp n°
            // 12 n° 13". One child gives "réuni en lot Rcp n°12". An active volume lot with the
            // single parent 5 gives "issu de la division du lot Vol. n°5". Lots with no filiation
            // give an empty string.
            get
            {
                string typeLot = this.TypeLot == TypeLot.Vol ? "Vol." : "Rcp";
                string resultat = "";

                if (!IsActif && LotsFils != null)
                {

                    if (LotsFils.Count == 1)
                    {
                        resultat = "réuni en lot " + typeLot + " n°" + LotsFils[0].Numero;
                    }
                    else if (LotsFils.Count > 1)
                    {
                        foreach (Lot item in LotsFils)
                        {
                            resultat = resultat + " n° " + item.Numero;
                        }
                        resultat = "divisé en lot(s) " + typeLot + resultat;
                    }
                }
                else
                    if (IsActif && LotsParents != null)
                    {
                        // LotsParents rescans the Bien's lots on every access, so each Count() and
                        // First() here repeats that scan.
                        if (LotsParents.Count() == 1)
                            resultat = "issu de la division du lot " + typeLot + " n°" + LotsParents.First().Numero;
                        else
                            if (LotsParents.Count() > 1)
                            {
                                foreach (var item in LotsParents)
                                {
                                    resultat = resultat + " n° " + item.Numero;
                                }
                                resultat = "issu de la réunion des lots " + typeLot + resultat;
                            }
                    }
                return resultat;
            }
        }

        /// <summary>
        /// Pour export, décrit l'edd qui a crée ce lot.
        /// </summary>
        public string DescriptionEdd
        {
            // The date comes from ToShortDateString, so its format follows the current culture.
            // Returns an empty string when no EDD lists the lot as resultant.
            get
            {
                Edd edd = GetEddThatCreatedIt();
                if (edd != null)
                    return "Edd en date du " + edd.DateSignature.ToShortDateString();
                else
                    return "";
            }
        }
        /// <summary>
        /// Description du lot
        /// </summary>
        public string Description
        {
            get
            {
                return (this.IsVolume ? "Volume" : "Lot Rcp") + " n° " + this.Numero;
            }
        }


        /// <summary>
        /// Retourne la partie numérique du numéro de lot au format décimal.
        /// (exemple "0314" Retourne 0314)
        /// </summary>
        public decimal NumDecimal
        {
            // A direct parse is tried first, then a parse of the digits alone. For example, "0314"
            // gives 314, "12B" gives 12 after filtering, and "B" or an empty number gives 0. The
            // direct parse uses the current culture, so it can also accept signs or separators, as
            // in "-3".
            get
            {
                if (!string.IsNullOrEmpty(Numero))
                {
                    decimal retour;
                    if (decimal.TryParse(Numero, out retour)) return retour;

                    if (Numero.Length > 0)
                    {
                        string numFiltered = new string(Numero.Where(c => char.IsDigit(c)).ToArray());
                        if (decimal.TryParse(numFiltered, out retour)) return retour;
                    }
                }
                return 0M;
            }
        }

        
        /// <summary>
        /// Changing the id clears the cached building only when its Id differs from the new value.
        /// </summary>
        public decimal BatimentId
        {
            get
            {
                return _bat_num;
            }
            set
            {
                if (_bat_num != value)
                {
                    _bat_num = value;

                    if (this._batiment != null && this._batiment.Id != this._bat_num)
                        this._batiment = null; // reset the batiment
                    
                    this.NotifyPropertyChanged("BatimentId");
                }
            }
        }

        public Batiment Batiment
        {
            get
            {
                // Searches the buildings of every Rcp EDD without stopping at the first match.
                // When several EDDs hold the same id, the match from the latest EDD in signature
                // order is kept.
                if (this._batiment == null && EDDRcps != null && BatimentId > 0M)
                {
                    foreach (var edd in EDDRcps)
                    {
                        var batiment = edd.Batiments.Find(b => b.Id == this.BatimentId);
                        if (batiment != null)
                        {
                            this._batiment = batiment;
                        }
                    }
                }

                // When no EDD holds the building, it is loaded directly by id. With an id of zero
                // or less, the result stays null.
                if (this._batiment == null && this.BatimentId > 0M) //fallback
                    this._batiment = Business.Batiment.GetBatiment(this.BatimentId);
                return this._batiment;
            }
            // Assigning null resets BatimentId to 0. Assigning a building syncs BatimentId to its
            // Id, and since the ids then match, that setter keeps the cache.
            set
            {
                if (this._batiment != value)
                {
                    this._batiment = value;
                    if (this._batiment == null)
                        this.BatimentId = 0M;
                    else if (_batiment != null && _bat_num != this._batiment.Id)
                        this.BatimentId = this._batiment.Id;

                    NotifyPropertyChanged("Batiment");
                }
            }
        }

        /// <summary>
        /// notaires : 'batimentRbp/lbp'
        /// Libellé du bâtiment affecté au lot en édition dans liBpcopLibBat.F30
        /// Ce libellé doit correspondre au libellé existant d'un bâtiment saisi sur l'onglet B20 'copro.b20/descriptiontantieme'
        /// </summary>
        [DataMapField("lot_batim", "*BATIMENT", "N")]
        public string NomBatiment
        {
            // Returns an empty string when Batiment is null.
            get
            {
                if (this.Batiment != null)
                    return this.Batiment.Denomination;
                else
                    return string.Empty;
            }
        }

        public TypeLot TypeLot
        {
            get
            {
                return (this._isvolume) ? TypeLot.Vol : TypeLot.Rcp;
            }
            private set
            {
                // TypeLot.Vol is taken to be 0 and Rcp to be 1: the flag is rewritten only when
                // the current kind differs from the requested one.
                if (!((this._isvolume ? 0 : 1) == (int)value))
                    _isvolume = (value == TypeLot.Vol) ? true : false;
            }
        }

        public Bien Bien
        {
            get
            {
                // Loads the Bien once from _da_num when nothing is cached. With an id of zero or
                // less it returns null.
                if (this._bien == null && this._da_num > 0M)
                    this._bien = ZalsaRen.WinNotaires.Business.Bien.GetBien(this._da_num);
                return this._bien;
            }
            // Also syncs BienId when the new Bien's Id differs. Assigning null leaves BienId
            // unchanged.
            internal set
            {
                if (_bien != value)
                {
                    _bien = value;
                    if (_bien != null && _da_num != this._bien.Id)
                        BienId = this._bien.Id;

                    NotifyPropertyChanged("Bien");
                }
            }
        }

        public string CodePostal
        {
            get
            {
                if (this.Bien != null)
                    return this.Bien.CodePostal;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// notaires : 'toEfr'
        /// Effet relatif que pourrait déclencher l'opération et tel que le notaire l'aura paramétré (lien vers EFRBO - Formule)
        /// </summary>
        public string EffetRelatifsTexte
        {
            get
            {
                return _lot_effet;
            }
            set
            {
                _lot_effet = value;
            }
        }

        /// <summary>
        /// notaires 'trf' "toEfrSrc"
        /// Saisie de l'origine des effets relatifs faite par auteurs ou Description des EFR : lot.F30/sources
        /// </summary>
        public bool IsEffetRelatifsStructure
        {
            get
            {
                return true;
            }
            set
            {
                // Writes 2 for true and 1 for false into _lot_efrsrc.
                _lot_efrsrc = value ? 2M : 1M;
            }
        }

        public string Complement
        {
            get
            {
                return _complement;
            }
            set
            {
                if (_complement != value)
                {
                    _complement = value;
                    NotifyPropertyChanged("Complement");
                }
            }
        }
        /// <summary>
        /// Origine du lot
        /// </summary>
        [DataMapField("origine", "*ORIGN")]
        public string Origine
        {
            get { return _origine; }
            set
            {
                if (_origine != value)
                {
                    _origine = value;
                    NotifyPropertyChanged("Origine");
                }
            }
        }

        /// <summary>
        /// Indique si le lot a des lots résultant
        /// </summary>
        public bool HasChildren
        {
            // Only the count is checked: it returns true as soon as any EDD in EDDRcps has a
            // non-empty LotsResultants, whichever lots those are.
            get
            {
                if (this.EDDRcps != null)
                {
                    foreach (var edd in this.EDDRcps)
                    {
                        if (edd.LotsResultants.Count > 0)
                            return true;
                    }
                }


                return false;
            }
        }


        /// <summary>
        /// Reading this loads LotsFils through the batch preload or FromLotParent when it has not
        /// been loaded yet.
        /// </summary>
        public bool HasBeenDivided
        {
            get
            {
                // return du résultat de la méthode qui renvoie les lots devisés + des plus de 1      
                return this.LotsFils != null && this.LotsFils.Count > 1;
            }
        }
        public bool HasBeenMerged
        {
            get
            {
                // return du résultat de la méthode qui renvoie les lots réunis + des lots comorenant qu'un seul element
                return this.LotsFils != null && this.LotsFils.Count == 1;
            }
        }

        /// <summary>
        /// Returns the stored DA_NUM without loading the Bien.
        /// </summary>
        public decimal NumeroBien
        {
            get
            {
                return _da_num;
            }
        }

        public Edd LastEddAsResultant
        {
            get
            {
                // Rcp lots take the last modificatif among EDDRcps, and volume lots among
                // EDDVolumes. GetLastEddModificatif may return null.
                if (this.TypeLot == TypeLot.Rcp)
                {
                    if (EDDRcps != null)
                    {
                        return EDDRcps.GetLastEddModificatif();
                    }
                }
                else
                {
                    if (EDDVolumes != null)
                    {
                        return EDDVolumes.GetLastEddModificatif();
                    }
                }
                return null;
            }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// le lot doit indiquer son numéro de bien avant d'être sauvé. Cette méthode fait ce travail, appellée automatiquement à la sauvegarde
        /// </summary>
        /// <param name="bien"></param>
        /// <returns></returns>
        internal bool VerifyAssign(Bien bien)
        {
            // Returns false only when a Bien is given and is still unsaved. A null Bien returns
            // true and leaves _da_num and _bien untouched. Otherwise the lot takes the Bien's Id
            // and reference.
            if (bien != null)
            {
                if (this._da_num != bien.Id)
                    this._da_num = bien.Id;

                this._bien = bien;

                return !bien.IsNew();
            }

            return true;
        }
        /// <summary>
        /// Save runs in this order: check the Bien, get or check the key, save the base record,
        /// then join the Bien's lot list. If the Bien is unsaved, the lot is only added to the
        /// Bien's lot list and false is returned, without writing to the database.
        /// </summary>
        public override bool Save()
        {
            if (VerifyAssign(_bien) == false)
            {
                this.ApplyEdit(); //force the data to have change state
                if (this._bien != null && this._bien.Lots != null && !this._bien.Lots.Contains(this)) //ne pas utiliser setter child pour éviter appel récursif
                    this._bien.Lots.Add(this);
                return false;
            }

            bool newLot = IsNew();

            // A new lot gets a fresh id. For a saved lot with no valid key, CheckValidPK assigns
            // an id and calls Save again. That inner call passes the key check because the id is
            // now positive, and after it this call saves once more.
            if (newLot) GetNewPk();
            else
                CheckValidPK();

            // The lot list is captured before base.Save so the lot can join it after a successful
            // save.
            IList<Lot> bienParent = null;
            if (_bien != null)
                bienParent = _bien.Lots;

            if (base.Save())
            {
                if (bienParent != null && !bienParent.Contains(this)) //ne pas utiliser setter child pour éviter appel récursif
                    _bien.Lots.Add(this);
                return true;
            }

            return false;
        }

        protected override void OnCancelEdit()
        {
            // Cleared so the next DetailsPerval read parses _da_descxml again.
            this._detailPerval = null;
            base.OnCancelEdit();
        }
        /// <summary>
        /// a utiliser pour débogage ou dans collection de lot
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Lot " + this.TypeLot + " n°" + this._lot_num + " - " + base.ToString();
        }
        #endregion

        #region Methodes de modification
        /// <summary>
        /// Crée un double du lot
        /// </summary>
        /// <param name="servitude">indique que le lot duppliqué concerne une sevitude</param>
        /// <returns>le lot crée</returns>
        public Lot Duplicate(Bien bien, bool servitude)
        {
            // With a null bien, the copy goes to this lot's Bien with servitude false, so the
            // constructor may move it to the mother copropriété. CopyPropertiesOf then copies this
            // lot's properties onto the new one. Id -1 lets GetNewPk assign a key later, since it
            // accepts any value at or below zero.
            Lot double_lot = bien == null ? new Lot(this.Bien, this.TypeLot) : new Lot(bien, this.TypeLot, servitude); // copropriété : créer un lot avec le meme bien

            double_lot.BeginEdit();
            CloneTools.CopyPropertiesOf(double_lot, this);
            double_lot.Id = -1; //new primary key

            // For a servitude, BienId is forced to the given Bien.
            if (servitude && bien != null) //est ce que le lot est dupliqué pour une servitude?
                double_lot.BienId = bien.Id;

            // Child lots and effets relatifs are copied, and EndEdit called, only when servitude
            // is false. With servitude true, the copy is returned still inside the BeginEdit
            // started above.
            if (!servitude)
            {
                //copier la collections des lots filles
                if (double_lot.LotsFils != null && LotsFils != null)
                {
                    foreach (Lot item in LotsFils)
                        double_lot.LotsFils.Add(item);
                }
                //copier la collection des effets relatifs
                if (double_lot.EffetsRelatifs != null && EffetsRelatifs != null)
                {
                    foreach (EffetRelatif item in EffetsRelatifs)
                        double_lot.EffetsRelatifs.Add(item);
                }

                double_lot.EndEdit();
            }

            return double_lot;
        }

        /// <summary>
        /// Duplicates onto this lot's own Bien without servitude.
        /// </summary>
        public Lot Duplicate()
        {
            return this.Duplicate(null, false);
        }

        /// <summary>
        /// detecte si le lot actuel doit être présenté dans l'edd spécifié
        /// </summary>
        /// <param name="edd"></param>
        /// <param name="eddThatDividedOrMergedIt"></param>
        /// <returns></returns>
        public bool ShouldBeDisplayedInEddList(Edd edd, Edd eddThatDividedOrMergedIt)
        {
            // nous ne devons plus comparer avec la liste des edds présent mais avec l'edd qui a réuni ou divisé le lot
            if (eddThatDividedOrMergedIt != null)
            {
                // Uses EDDRcps when edd is of type TypeEdd.Edd and EDDVolumes otherwise, sorted
                // with SortByDateSignatureDatePublicationNum. SingleOrDefault throws
                // InvalidOperationException if two entries share the searched Id.
                List<Edd> listeEdd = new List<Edd>(edd.TypeEDD == TypeEdd.Edd ? this.EDDRcps : this.EDDVolumes);
                if (listeEdd != null)
                {
                    listeEdd = listeEdd.SortByDateSignatureDatePublicationNum().ToList();
                    Edd edd1 = listeEdd.Where(e => e.Id == edd.Id).SingleOrDefault();
                    Edd edd2 = listeEdd.Where(e => e.Id == eddThatDividedOrMergedIt.Id).SingleOrDefault();
                    if (edd1 != null && edd2 != null)
                    {
                        // Active lots are shown in every case. An inactive lot is shown only up to
                        // the EDD that divided or merged it. For example, with a sorted list E1,
                        // E2, E3 and E2 as the dividing EDD, E1 (0 ≤ 1) shows the lot and E3 (2 >
                        // 1) hides it.
                        return (this.IsInactif && listeEdd.IndexOf(edd1) <= listeEdd.IndexOf(eddThatDividedOrMergedIt)) || this.IsActif;
                    }
                }
            }
            // Reached when there is no dividing EDD, or when either EDD is missing from the list:
            // the lot is then shown only if it is active.
            return this.IsActif;
        }

        /// <summary>
        /// appellé par la collection des effets relatifs pour actualiser XML_TEXTE
        /// </summary>
        /// <param name="pk"></param>
        /// <param name="item"></param>
        public void UpdateEffetRelatif(decimal pk, EffetRelatif item)
        {
            // Every element equal to item under EffetRelatif equality is replaced by item itself,
            // so the collection ends up holding the passed instance. Nothing happens when item is
            // absent.
            if (this.EffetsRelatifs != null && this.EffetsRelatifs.Contains(item))
            {
                for (int i = 0; i < this.EffetsRelatifs.Count; i++)
                    if (this.EffetsRelatifs[i].Equals(item))
                        this.EffetsRelatifs[i] = item;


            }
        }

        /// <summary>
        /// appellé par la collection des edd(s) auquel le lot est rattaché
        /// </summary>
        /// <param name="pk"></param>
        /// <param name="item"></param>
        public void UpdateEdd(decimal pk, Edd item)
        {
        }

        /// <summary>
        /// obtenir la primary key depuis la base de donnée Winnotaires
        /// </summary>
        public void GetNewPk()
        {
            // The key is requested only once: a new lot that already has a positive id keeps it on
            // repeated calls.
            if (this.IsNew() && this._lot_pk <= 0)
                this._lot_pk = WinnotTools.GetID(WinnotTools.NomObjet.Lot);
        }

        /// <summary>
        /// Appellé avant la sauvegarde systématiquement grâce à Save()
        /// </summary>
        public void CheckValidPK()
        {
            // Saves a second time right after assigning the key, which is the re-entry described
            // in Save.
            if (!this.IsNew() && this._lot_pk <= 0)
            {
                this._lot_pk = WinnotTools.GetID(WinnotTools.NomObjet.Lot);
                this.Save();
            }
        }

        /// <summary>
        /// obtenir l'edd ayant créée le lot
        /// </summary>
        /// <returns></returns>
        public Edd GetEddConstitutif()
        {
            // Returns the first constitutif EDD in date order from the list that matches the lot's
            // type, or null.
            if (this.TypeLot == TypeLot.Rcp)
                if (this.EDDRcps != null)
                {
                    foreach (Edd item in this.EDDRcps)
                        if (item.IsConstitutif())
                            return item;
                }
            if (this.TypeLot == TypeLot.Vol)
                if (this.EDDVolumes != null)
                {
                    foreach (Edd item in this.EDDVolumes)
                        if (item.IsConstitutif())
                            return item;
                }
            return null;
        }

        /// <summary>
        /// obtenir l'edd qui a créée ce lot
        /// </summary>
        /// <returns></returns>
        public Edd GetEddThatCreatedIt()
        {
            // Returns the earliest EDD, by signature date, that lists the lot as resultant. For
            // Rcp lots, EDDRcps is already filtered that way, so this is simply its first entry.
            if (this.TypeLot == TypeLot.Rcp)
                if (this.EDDRcps != null)
                {
                    foreach (Edd item in this.EDDRcps)
                        if (item.LotsResultants.Contains(this))
                            return item;
                }
            if (this.TypeLot == TypeLot.Vol)
                if (this.EDDVolumes != null)
                {
                    foreach (Edd item in this.EDDVolumes)
                        if (item.LotsResultants.Contains(this))
                            return item;
                }
            return null;
        }

        /// <summary>
        /// notaires : eddLotSrc
        /// retrouver l'edd qui a réuni ou devisé ce lot
        /// </summary>
        public Edd GetEddThatDividedOrMergedIt()
        {
            // Takes the EddNum of the first filiation record that FromLot returns and loads that
            // EDD. Returns null when there are no records.
            LotFiliationCollection lots = LotFiliationCollection.FromLot(this);
            if (lots == null || !lots.Any())
                return null;
            else
                return Edd.GetEdd(lots.First().EddNum);
        }

        /// <summary>
        /// Walks every constitutif EDD of the copropriété and each of its modificatifs, and returns
        /// false at the first one listing the lot as constituant. It returns true when _bien or its
        /// copropriété is not loaded.
        /// </summary>
        public bool IsFreeFromEddAsConstituant()
        {
            if (this._bien != null && this._bien.Copropriete != null)
            {
                foreach (Edd item in this._bien.Copropriete.EddConstitutifs)
                {
                    if (item.LotsConstituants != null && item.LotsConstituants.Contains(this))
                        return false;
                    if (item.EddModificatifs != null)
                    {
                        foreach (Edd item2 in item.EddModificatifs)
                            if (item2.LotsConstituants != null && item2.LotsConstituants.Contains(this))
                                return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Retourne true si le lot n'est pas constituant de l'edd modificatif le plus récent
        /// </summary>
        /// <returns></returns>
        public bool IsFreeFromLastEddModificatifAsConstituant()
        {
            // Returns false when any of the copropriété's last modificatif EDDs lists the lot as
            // constituant. Returns true when _bien, the copropriété or that list is null.
            if (this._bien != null && this._bien.Copropriete != null && this._bien.Copropriete.GetLastEddModificatifs() != null)
            {
                var lot = this._bien.Copropriete.GetLastEddModificatifs().Where(edd => edd.LotsConstituants !=null && edd.LotsConstituants.Contains(this));
                return !lot.Any();
            }
           

            return true;
        }

        /// <summary>
        /// Same walk as IsFreeFromEddAsConstituant, checking LotsResultants instead.
        /// </summary>
        public bool IsFreeFromEddAsResultant()
        {
            if (this._bien != null && this._bien.Copropriete != null)
            {
                foreach (Edd item in this._bien.Copropriete.EddConstitutifs)
                {
                    if (item.LotsResultants != null && item.LotsResultants.Contains(this))
                        return false;
                    if (item.EddModificatifs != null)
                    {
                        foreach (Edd item2 in item.EddModificatifs)
                            if (item2.LotsResultants != null && item2.LotsResultants.Contains(this))
                                return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Retourne true si le lot n'est pas constituant de l'edd modificatif le plus récent
        /// </summary>
        /// <param name="bien"></param>
        /// <returns></returns>
        public bool IsFreeFromLastEddModificatifAsConstituant(Bien bien)
        {
            // Returns false for every Rcp lot before any check. bien itself must not be null,
            // because its Copropriete is read directly.
            if (TypeLot == Common.TypeLot.Rcp)
                return false;

            if (bien.Copropriete != null)
            {
                foreach (Edd edd in bien.Copropriete.GetLastEddModificatifs())
                    if (edd.LotsConstituants != null && edd.LotsConstituants.Contains(this))
                        return false;
            }
            return true;
        }

        /// <summary>
        /// bien must not be null. When the copropriété exists, GetLastEddModificatifs must not
        /// return null either, since Where is called on it directly.
        /// </summary>
        public bool IsFreeFromLastEddModificatifAsResultant(Bien bien)
        {
            if (bien.Copropriete != null)
            {
                if (bien.Copropriete.GetLastEddModificatifs().Where(edd => edd.LotsResultants != null && edd.LotsResultants.Contains(this)).Any())
                    return false;
            }
            return true;
        }
        /// <summary>
        /// retourne le dernier EDD si et seulement si l'edd est constitutif ou qu'il y a des édds modificatifs
        /// retourne null si constitutif non constitutif est impossible
        /// </summary>
        /// <returns></returns>
        public Edd GetLastEddModificatifAsConstituant()
        {
            // Only volume lots get a result: the last entry of EDDRcps, which for a volume lot are
            // the EDDs listing it as constituant. Rcp lots, or an empty list, give null.
            if (TypeLot == TypeLot.Vol)
            {
                if (EDDRcps != null && EDDRcps.Count() > 0)
                    return EDDRcps.Last();
            }
            return null;
        }

        /// <summary>
        /// Returns the last EDD by signature date, publication date and Id from the list that
        /// matches the lot's type, or null when that list is empty.
        /// </summary>
        public Edd GetLastEddModificatifAsResultant()
        {
            if (TypeLot == Common.TypeLot.Vol)
            {
                if (EDDVolumes != null && EDDVolumes.Count() > 0)
                    return EDDVolumes.Last();
            }
            else
            {
                if (EDDRcps != null && EDDRcps.Count() > 0)
                    return EDDRcps.Last();
            }
            return null;
        }
        /// <summary>
        /// Retourne la liste des lots qui sont liés à ce lot par un EDD, 
        /// que ce soit un lot rcp ou un lot volume.
        /// </summary>
        /// <returns>IList Lot</returns>
        public IEnumerable<Lot> GetLinkedLots()
        {
            // No duplicate removal is done. For an Rcp lot, the lot itself is included, since
            // every EDD in its EDDRcps lists it as resultant. A volume lot gathers the
            // constituants of its Rcp EDDs and the resultants of its volume EDDs.
            List<Lot> list = new List<Lot>();

            // cas d'un lot rcp : lots résultants des edds rcp
            if (TypeLot == Common.TypeLot.Rcp)
            {
                if (EDDRcps != null)
                {
                    foreach (Edd edd in this.EDDRcps)
                    {
                        if (edd.LotsResultants != null)
                        {
                            foreach (Lot lot in edd.LotsResultants)
                                list.Add(lot);
                        }
                    }
                }
                        
            }
            else
            {
                // lots constituants des edds rcp
                if(EDDRcps!=null)
                {
                    foreach(Edd edd in EDDRcps)
                    {
                        if(edd.LotsConstituants!=null)
                        {
                            foreach (Lot lot in edd.LotsConstituants)
                                list.Add(lot);
                        }
                    }
                }
                // lots résultants des edds volumes
                if(EDDVolumes!=null)
                {
                    foreach(Edd edd in EDDVolumes)
                    {
                        if(edd.LotsResultants!=null)
                        {
                            foreach (Lot lot in edd.LotsResultants)
                                list.Add(lot);
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// divisibilité. produit un lot plusieurs fil
        /// </summary>
        /// <param name="numberOfChildren"></param>
        /// <param name="edd"></param>
        public void Divide(int numberOfChildren, Edd edd, Bien bien)
        {
            // nous voulons créer des lots fils du lot existant avec son numéro incrémenté
            decimal numLot = 0;
            // Children are numbered after the highest lot number in whichever edd list holds this
            // lot. For example, with a maximum of 12 and two children, the new lots get "13" and
            // "14". When the lot is in neither list, numbering starts at "1". edd and bien must
            // not be null.
            if(edd.LotsResultants.Contains(this))
                numLot = edd.LotsResultants.GetMaxLotNum();
            else if(edd.LotsConstituants.Contains(this))
                numLot = edd.LotsConstituants.GetMaxLotNum();   

            // The divided lot becomes inactive, which DescriptionFiliation and
            // ShouldBeDisplayedInEddList then rely on.
            IsActif = false;

            for (int i = 0; i < numberOfChildren; i++)
            {
                Lot newLot = new Lot(bien, this.TypeLot);
                newLot.Numero = (++numLot).ToString();

                // Each child gets its key at once and is linked to the edd, then joins the Bien's
                // lots.
                newLot.GetNewPk();
                LotsFils.Add(newLot, edd);
                bien.Lots.Add(newLot);
            }

            if (edd.LotsResultants.Contains(this))
            {
                // Every lot in LotsFils is added to the edd list, including children that existed
                // before this call, not only the new ones.
                foreach (Lot lotFils in LotsFils)
                    edd.LotsResultants.Add(lotFils,false);
            }

            else if (edd.LotsConstituants.Contains(this))
            {
                foreach (Lot lotFils in LotsFils)
                    edd.LotsConstituants.Add(lotFils,false);
            }

        }

        /// <summary>
        /// Returns the text of the first GLO clause whose Num equals modele, or "" when none
        /// matches.
        /// </summary>
        public string GetText(string modele)
        {
            if (this._clauses == null)
                this._clauses = Clauses.GetClauses("GLO", true);

            foreach (Clause item in this._clauses)
                if (item.Num == modele)
                    return item.Texte;
            return "";
        }

      

        /// <summary>
        /// Picks the lot or volume drafting glossary from TypeLot and returns the Num of the first
        /// GLO clause of that type, or "".
        /// </summary>
        public string GetModele()
        {
            var typeGlossaire = TypeLot == TypeLot.Rcp ? TypeGlossaire.RedactionLot : TypeGlossaire.RedactionVolume;

            if (this._clauses == null)
                this._clauses = Clauses.GetClauses("GLO", true);

            foreach (Clause item in this._clauses)
                if (item.TypeGlossaire == typeGlossaire)
                    return item.Num;
            return "";
        }

        /// <summary>
        /// Indique si le lot est un lot lié à un ou plusieurs EDD (rcp ou volume)
        /// </summary>
        /// <returns></returns>
        public bool HasEDD
        {
            // Each Count() builds the EDD list again, from the custom list or from the
            // copropriété.
            get
            {
                if (EDDRcps != null && EDDRcps.Count() > 0) return true;
                if (EDDVolumes != null && EDDVolumes.Count() > 0) return true;
                return false;
            }
        }
        #endregion

        #region Métodes utilisés dans les exports,predefiweb

        /// <summary>
        /// Only the first parent lot is used. Its last Rcp EDD by date order is returned, or null
        /// when there is no parent or it has no EDD.
        /// </summary>
        public Edd GetLastEddFromParents()
        {
            if (LotsParents != null && LotsParents.Count() > 0)
                if (LotsParents.First().EDDRcps != null && LotsParents.First().EDDRcps.Count() > 0)
                    return LotsParents.First().EDDRcps.Last();
            return null;
        }

        /// <summary>
        /// False for a constitutif eddCourant or an inactive lot. Otherwise true unless the first
        /// parent's last Rcp EDD is eddCourant itself. For example, a lot created by a division
        /// recorded in eddCourant cannot be divided again within that same EDD.
        /// </summary>
        public bool CanBeDivided(Edd eddCourant)
        {
            if (eddCourant.IsConstitutif() || !IsActif)
                return false;
            else
                return GetLastEddFromParents() == null || !GetLastEddFromParents().Id.Equals(eddCourant.Id);
        }

        /// <summary>
        /// Delegates to the Bien and returns null when there is none.
        /// </summary>
        public List<Acte> GetActesLies()
        {
            if (this.Bien != null)
                return this.Bien.GetActesLies();
            else
                return null;
        }
        #endregion
        #region pervalPropriétés

        /// <summary>
        /// The lot's Nature text is its name for IPervalObject.
        /// </summary>
        public string Nom
        {
            get
            {
                return this.Nature;
            }
        }


        public string AdressePrincipaleVille
        {
            get
            {
                if (this.Bien != null)
                    return this.Bien.AdressePrincipaleVille;
                else
                    return string.Empty;
            }
        }

        public string AdressePrincipaleAdresse
        {
            get
            {
                if (this.Bien != null)
                    return this.Bien.AdressePrincipaleAdresse;
                else
                    return string.Empty;
            }
        }

        public TypeBien TypeBien
        {
            get { return Common.TypeBien.Lot; }
        }

        #region Perval

        /// <summary>
        /// Keeps every EnumTypeBienPerval entry from EnumTools.GetList except five Rcp kinds. They
        /// are dropped by comparing each entry's key with their description text.
        /// </summary>
        public static  List<KeyValuePair<string, object>> GetListeTypeBienPerval()
        {
            List<KeyValuePair<string, object>> all = EnumTools.GetList(typeof(EnumTypeBienPerval));
            List<KeyValuePair<string, object>> filtered = new List<KeyValuePair<string, object>>();
            foreach (KeyValuePair<string, object> kvp in all)
            {
                if (kvp.Key != EnumTools.GetDescriptionOfEnum(EnumTypeBienPerval.Deux_Roues_Rcp)
                    && kvp.Key != EnumTools.GetDescriptionOfEnum(EnumTypeBienPerval.Garage_Rcp)
                    && kvp.Key != EnumTools.GetDescriptionOfEnum(EnumTypeBienPerval.Place_Rcp)
                    && kvp.Key != EnumTools.GetDescriptionOfEnum(EnumTypeBienPerval.Terrain_Rcp)
                    && kvp.Key != EnumTools.GetDescriptionOfEnum(EnumTypeBienPerval.Local_Commercial_Rcp)
                    )
                    filtered.Add(kvp);
            }

            return filtered;
        }

        /// <summary>
        /// Reading this parses DetailsPerval on first access. The setter changes the parsed object,
        /// whose PropertyChanged event then updates _da_descxml through _detail_PropertyChanged.
        /// </summary>
        public EnumTypeBienPerval TypeBienPerval
        {
            get
            {
                return DetailsPerval.TypeBien;
            }
            set
            {
                if (DetailsPerval.TypeBien != value)
                {
                    DetailsPerval.TypeBien = value;
                    NotifyPropertyChanged("TypeBienPerval");
                }
            }
        }

        /// <summary>
        /// Each call returns a fresh object: a default one when the XML is null or empty, otherwise
        /// one loaded from the string.
        /// </summary>
        SelecteurDetailBien IPervalObject.ImporterDetailsBien()
        {
            if (string.IsNullOrEmpty(_da_descxml))
                return new SelecteurDetailBien();
            else
                return _da_descxml.LoadFromString<SelecteurDetailBien>(true);
        }

        /// <summary>
        /// The handler is attached once, when the parsed object is first created, so later edits to
        /// it keep _da_descxml in sync.
        /// </summary>
        public SelecteurDetailBien DetailsPerval
        {
            get
            {//mise a jour a chaque notification de property
                if (_detailPerval == null)
                {
                    _detailPerval = ((IPervalObject)this).ImporterDetailsBien();
                    _detailPerval.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_detail_PropertyChanged);
                }
                return _detailPerval;
            }
            // The passed object is only serialised. _detailPerval becomes a new object parsed from
            // that XML, so later edits to the passed instance are not tracked. The update also
            // runs when the XML is empty, even if it is unchanged.
            set
            {
                string filter = value.ToXmlString();
                if (_da_descxml != filter || string.IsNullOrEmpty(filter)) // si rien n'a change ou pour duplication de lot
                {
                    _da_descxml = filter;
                    if (_detailPerval != null)
                        _detailPerval.PropertyChanged -= _detail_PropertyChanged;

                    _detailPerval = ((IPervalObject)this).ImporterDetailsBien();
                    _detailPerval.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_detail_PropertyChanged);

                    NotifyPropertyChanged("DetailsPerval");
                }
            }

        }

        /// <summary>
        /// Serialises the whole detail object on every change and raises a notification only when
        /// the XML text actually differs.
        /// </summary>
        void _detail_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            string filter = _detailPerval.ToXmlString();
            if (_da_descxml != filter)
            {
                _da_descxml = filter;
                NotifyPropertyChanged("DetailsPerval");
            }
        }

        /// <summary>
        /// Combines the Bien's Perval description with the lot's nature. For example, "Résidence A"
        /// and "Appartement" give "Résidence A - Appartement". Without a Bien, only the nature is
        /// returned.
        /// </summary>
        public string DescriptionPerval
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (this.Bien != null)
                    sb.Append(this.Bien.DescriptionPerval);

                if (!string.IsNullOrEmpty(_lot_nat))
                {
                    if (sb.Length > 0)
                        sb.Append(" - ");
                    sb.Append(_lot_nat);
                }

                return sb.ToString();
            }
        }

        public TypePervalObject TypePervalObject
        {
            get
            {
                return TypePervalObject.Lot;
            }
        }

        /// <summary>
        /// Reads and writes _lot_pk directly, with no notification.
        /// </summary>
        decimal IPervalObject.PrimaryKey
        {
            get
            {
                return _lot_pk;
            }
            set
            {
                _lot_pk = value;
            }
        }

        /// <summary>
        /// True for Rcp lots and false for volumes.
        /// </summary>
        bool IPervalObject.HasDescriptifPerval
        {
            get
            {
                return this.TypeLot == TypeLot.Rcp;
            }
        }

        #endregion

        #region Via webservice
        public void RedigerModele()
        {
        }
        #endregion
        #endregion

        bool IEffetRelatifContainer.IsEffetRelatifLibreSupported
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Backed by _applyAntiChronologicalSort. It notifies only on a real change, through the
        /// parameterless NotifyPropertyChanged.
        /// </summary>
        bool IEffetRelatifContainer.ApplyChronologicalSort
        {
            get
            {
                return this._applyAntiChronologicalSort;
            }
            set
            {
                if (this._applyAntiChronologicalSort != value)
                {
                    this._applyAntiChronologicalSort = value;
                    this.NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Stays false until Validate runs; only Validate updates it.
        /// </summary>
        bool _isValid = false;
        /// <summary>
        /// Reports the result of the last Validate call, not the current state of the lot.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this._isValid;
            }
        }

        /// <summary>
        /// Number problems are gathered into one error message. For example, a volume numbered "0"
        /// passes the pattern but fails the zero rule. A lowercase "12b" fails the pattern. An
        /// eight-character number fails the length rule, which matches the seven characters LOT_NUM
        /// stores.
        /// </summary>
        public System.Collections.Generic.List<ValidationMessage> Validate()
        {
            var messages = new System.Collections.Generic.List<ValidationMessage>();
            var numeroLotInvalideMessage = "Le numéro de lot est invalide : ";
            bool valide = true;

            if(string.IsNullOrEmpty(this.Numero))
            {
                valide = false;
                numeroLotInvalideMessage = "Le numéro de lot ne doit pas être vide.";
            }
            else if(this.Numero != null && this.Numero.Length > 7)
            {
                valide = false;
                numeroLotInvalideMessage += "Il ne doit pas être supérieur à 7 caractères.";
            }
            else if(this.Numero != null)
            {
                // lot=0 autorisé si volume absolument
                if (this.IsVolume && this.Numero.All(c => char.IsDigit(c)) && this.NumDecimal == 0M)
                {
                    valide = false;
                    numeroLotInvalideMessage += "Impossible de saisir un volume égal à 0.";
                }
                // should contains only numbers and / letters in uppercase
                if (!Regex.IsMatch(this.Numero, "^[0-9A-Z]{1,7}$"))
                {
                    valide = false;
                    numeroLotInvalideMessage += "doit être alphanumérique (en majuscules pour les lettres)";
                }
            }

            if(!valide)
                messages.Add(new ValidationMessage()
                {
                    Message = numeroLotInvalideMessage,
                    ValidatedObject = this,
                    PropertyName = this.GetPropertyName(lot => lot.Numero),
                    MessageType = MessageType.Error
                }
                );

            // NGF
            if(this.IsVolume)
            {
                // Applies to volumes only. For example, a high level of 10 against a low level of
                // 12 gives a warning, not an error.
                if(this.NgfNiveauHaut < this.NgfNiveauBas)
                {
                    messages.Add(new ValidationMessage()
                        {
                            Message = string.Format("La cote altimétrique haute ({0}) est inférieure à celle de la cote altimétrique basse ({1})", this.NgfNiveauHaut, this.NgfNiveauBas),
                            ValidatedObject = this,
                            PropertyName = this.GetPropertyName(lot => lot.NgfNiveauHaut),
                            MessageType = MessageType.Warning 
                        });
                }
            }

            // Only saved lots get these warnings. Checking EffetsRelatifs may load them, and
            // reading TypeBienPerval may parse the Perval XML.
            if (!this.IsNew())
            {
                if (this.EffetsRelatifs != null && !this.EffetsRelatifs.Any())
                {
                    messages.Add(
                        new ValidationMessage()
                        {
                            Message = "Vous devez ajouter un effet relatif",
                            ValidatedObject = this,
                            PropertyName = this.GetPropertyName(lot => lot.EffetsRelatifs),
                            MessageType = MessageType.Warning
                        });
                }

                if (!this.IsVolume)
                {
                    if (this.TypeBienPerval == EnumTypeBienPerval._)
                    {
                        messages.Add(
                            new ValidationMessage()
                        {
                            Message = "Vous devez renseigner le type de lot.",
                            ValidatedObject = this,
                            PropertyName = this.GetPropertyName(lot => lot.TypeBienPerval),
                            MessageType = MessageType.Warning
                        });
                    }
                }
            }

            // A message counts against validity when its MessageType is at or above
            // MessageType.Validation in the enum's order. _isValid and IsValid are set from that
            // result.
            this._isValid = !messages.Where(c => c.MessageType >= MessageType.Validation).Any();
            return messages;
        }
    }
}
