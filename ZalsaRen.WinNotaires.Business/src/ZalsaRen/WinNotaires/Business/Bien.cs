/*
 * Maps one row of the desaact table, optionally joined with DES_ACT, to an editable bien, and
 * loads its child collections lazily: addresses, cadastres, effets relatifs, lots and the
 * copropriété with its EDDs. Each collection it owns is registered as a child, so edit, cancel,
 * save and delete on the bien reach it. A bien is a copropriété mother when DA_SICOPRO is set, a
 * daughter when DA_NUMORI is positive, and standard otherwise; a daughter borrows addresses,
 * cadastres and effets relatifs from its mother or from its lots. Save assigns a number,
 * recomputes the stored surface from the cadastres, writes the row and then saves the EDDs. Other
 * members validate a bien before use, duplicate it with every reference remapped, create daughters
 * from selected lots, and keep the Perval XML and the legacy address columns in step with their
 * object forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Ralbenex.Common;
using Ralbenex.Common.Collections;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;
using ZalsaRen.Common.Collections;
using ZalsaRen.Common.Data;
using ZalsaRen.Common.Extensions;
using ZalsaRen.Common.Text;
using ZalsaRen.Common.Xml;
using ZalsaRen.Common.Adresse;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.DataAccess;
using ZalsaRen.WinNotaires.Business.DataAccess.Configuration;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.WinNotaires;
using ZalsaRen.WinNotaires.Common.Perval;
using static Ralbenex.Common.Log;
using System.Data.Common;
namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// SSP : Service de la publicité foncière
    /// Les immeubles sont localisé à partir des SSP qui sont des divisions de la DGI.
    /// Le spf est stocké directement dans les objets des constituants et assiete. cf Champs topads%
    /// </summary>
    [DataMapTable("desaact")]
    public class Bien : DatabaseItemWithTransac, IEffetRelatifContainer, IPervalObject, ISurfaceCadastrale, IWinnotEntity, ILibelle
    {
        /// <summary>
        /// CheckValidStructure builds its merged-SPF message from these three strings.
        /// SpfServiceMessage is searched for inside the state label and replaced by
        /// SpfPrecedentServiceMessage followed by the old service name in parentheses, so these
        /// strings must match the wording of those labels exactly.
        /// </summary>
        public const string SpfMajMessage = "Le S.P.F de votre bien a été mis à jour. ";
        public const string SpfServiceMessage = "Le service de la publicité foncière";
        public const string SpfPrecedentServiceMessage = "Le précédent service de la publicité foncière ";

        /// <summary>
        /// Lazy caches for the child collections. Each stays null until its property is first read.
        /// Delete and Duplicate test some of these fields directly rather than the properties, so
        /// they act only on collections already in memory.
        /// </summary>
        private LotsOrigineCollection _lotsOrigine;
        private IList<Cadastre> _cadastres;
        private AdresseCollection _adresses;
        private IList<EffetRelatif> _effetsrelatif;
        private IList<EffetRelatif> _autresFormalitesPubliees;
        private LotsCollection _lots;

        /// <summary>
        /// Holds the links from a daughter to the mother's lots. On first read it also moves the
        /// legacy text column DA_LOTSORI into real links.
        /// </summary>
        private LotsOrigineCollection LotsOrigine
        {
            get
            {
                // Only daughters have lots of origin. For any other bien this property stays null;
                // Lots never reaches it in that case.
                if (_lotsOrigine == null && IsFilleCopropriete)
                {
                    _lotsOrigine = LotsOrigineCollection.FromBien(this);
                    // One-time migration of the legacy comma-separated DA_LOTSORI column. It runs
                    // only while the link collection is empty, so once links exist the text is
                    // ignored. For "3,5,7", each number is looked up among the mother's lots
                    // through CoproprieteMereNum. Every active lot found that is not already
                    // linked is saved and added.
                    if (!string.IsNullOrEmpty(_da_lotsori) && _lotsOrigine.Count == 0)
                    {
                        bool needSaveBien = false;
                        string[] lotsori = _da_lotsori.Split(',');
                        foreach (string numLot in lotsori)
                        {
                            Lot lot = Lot.GetLot(_da_numori, numLot);
                            if (lot != null && lot.IsActif)
                            {
                                // On ne doit pas ajouter des lots qui sont déja dans la lotsOrigineCollection
                                if (!_lotsOrigine.Contains(lot))
                                {
                                    needSaveBien = true;
                                    // The lot gets a valid key and is saved before it is linked,
                                    // so the link can refer to a stored lot.
                                    lot.CheckValidPK();
                                    lot.Save();
                                    _lotsOrigine.Add(lot);
                                }
                            }
                        }
                        // The legacy text is cleared in memory only. It reaches the database when
                        // the bien itself is next saved, and from then on the migration cannot run
                        // again.
                        _da_lotsori = string.Empty;
                        // The link collection is saved only when at least one lot was actually
                        // added.
                        if (needSaveBien)
                            _lotsOrigine.Save();
                    }
                    // Registration happens on the first load whether or not a migration took
                    // place, so the links always follow the bien's edit and save cycle.
                    RegisterChild(_lotsOrigine, this.GetPropertyName(b => b.LotsOrigine));
                }
                return _lotsOrigine;
            }
        }

        /// <summary>
        /// Liste les cadastres associés au bien.
        /// En cas de filles de copropriétés, retourne les cadastres de la mère.
        /// </summary>
        public IList<Cadastre> Cadastres
        {
            get
            {
                // For a daughter the list is rebuilt from its lots on every read, unless a list
                // was assigned through the setter. The rebuilt list is read-only and is not
                // cached.
                if (this.IsFilleCopropriete)
                {
                    if (_cadastres != null)
                        return _cadastres;
                    return new List<Cadastre>(this.Lots.GetCadastres()).AsReadOnly();
                }
                // A non-daughter loads its cadastres once and caches them.
                if (_cadastres == null)
                {
                    if (this.IsFilleCopropriete && this.Copropriete != null && this.Copropriete.CoproprieteMere != null)
                        _cadastres = this.Copropriete.CoproprieteMere.Cadastres;
                    else
                    {
                        // The loaded collection is registered as a child so that edit, cancel and
                        // save on the bien reach the cadastres.
                        CadastresCollection cadastres = CadastresCollection.FromDesaact(this);
                        RegisterChild(cadastres, this.GetPropertyName(b => b.Cadastres));
                        _cadastres = cadastres;

                        // Sections and commune data are refreshed only when at least one cadastre
                        // exists. Both helpers read Cadastres again, but _cadastres is already set
                        // at this point, so they get the cached collection and there is no
                        // recursion.
                        if (_cadastres.Count > 0)
                        {
                            this.UpdateSection();
                            this.UpdateCodeCommuneCadastresFromBien();
                        }
                    }
                }
                return _cadastres;
            }
            set
            {
                // A replaced collection is unregistered so it no longer follows the bien's edit
                // cycle. A plain list assigned here is never registered.
                if (_cadastres != null && _cadastres is CadastresCollection)
                    UnregisterChild(_cadastres as CadastresCollection);
                _cadastres = value;
            }
        }

        /// <summary>
        /// Concatene les cadastres afin d'effectuer une recherche par cadastre
        /// </summary>
        public string ListCadastres
        {
            get
            {
                if (this.Cadastres == null)
                    return string.Empty;
                // Each cadastre becomes its section directly followed by its number. For example,
                // section AB number 12 and section AC number 7 give "AB12,AC7".
                return string.Join(",", Cadastres.Select(c => c.Section + c.Numero));
            }
        }

        /// <summary>
        /// Les adresses associées au bien.
        /// En cas de filles de copropriétés, retourne les adresses de la mère.
        /// </summary>
        public AdresseCollection Adresses
        {
            get
            {
                if (_adresses == null)
                {
                    // A daughter with a loaded copropriété returns the mother's address collection
                    // instead of its own. It neither registers that collection nor subscribes to
                    // its changes.
                    if (this.IsFilleCopropriete && this.Copropriete != null)
                        _adresses = this.Copropriete.CoproprieteMere.Adresses;
                    else
                    {
                        // A bien's own addresses are registered and watched. Every list change
                        // copies the principal address back into the legacy columns DA_ADR,
                        // DA_ADR2, DA_CODPO and DA_VILLE through OnAdresseListChanged.
                        _adresses = AdresseCollection.FromDesaact(this);
                        if (_adresses != null)
                        {
                            RegisterChild(_adresses, this.GetPropertyName(b => b.Adresses));
                            _adresses.ListChanged += OnAdresseListChanged;
                        }
                    }
                }
                return _adresses;
            }
        }

        /// <summary>
        /// Retourne la dernière formalité publiée et qui est donc renseignée sur le bien
        /// </summary>
        public EffetRelatif LastEffetRelatif
        {
            get
            {
                // Sorts by newest publication date first and skips entries flagged as autres
                // formalités. Returns null when no entry remains.
                return this.EffetsRelatifs.OrderByDescending((EffetRelatif o) => o.DatePublication).Where(o => !o.IsAutreFormalitePubliee).FirstOrDefault();
            }
        }

        // Used for updating old winnot adresse
        internal void UpdateOldWinnotAdresse(Adresse adr)
        {
            // A null address leaves the legacy columns unchanged. The simple address line goes to
            // DA_ADR, Ligne1 to DA_ADR2, then the postal code and the commune label.
            if (adr != null)
            {
                _da_adr = adr.LigneAdresseSimple;
                _da_adr2 = adr.Ligne1;
                _da_codpo = adr.CodePostal;
                _da_ville = adr.LibelleCommune;
            }
        }

        /// <summary>
        /// Liste les effets relatifs.
        /// En cas de filles de copropriétés, retourne les effets relatifs de la mère.
        /// </summary>
        public IList<EffetRelatif> EffetsRelatifs
        {
            get
            {
                // Order of precedence: an assigned or cached list wins. Next, a daughter with a
                // loaded copropriété gets a fresh read-only list built from its lots on each read.
                // Next, a non-daughter loads, registers and caches its own collection. A daughter
                // without a copropriété gets null.
                IList<EffetRelatif> result = _effetsrelatif;
                if (_effetsrelatif != null)
                    result = _effetsrelatif;
                else if (IsFilleCopropriete && this.Copropriete != null)
                    result = new List<EffetRelatif>(this.Lots.GetEffetRelatifs()).AsReadOnly();
                else if (!IsFilleCopropriete && _effetsrelatif == null)
                {
                    EffetRelatifsCollection effetsrelatif = EffetRelatifsCollection.FromDesaact(this);
                    RegisterChild(effetsrelatif, this.GetPropertyName(b => b.EffetsRelatifs));
                    _effetsrelatif = effetsrelatif;
                    result = _effetsrelatif;
                }
                return result;
            }
            set
            {
                // A replaced collection is unregistered; a plain list assigned here is never
                // registered as a child.
                if (_effetsrelatif != null && _effetsrelatif is EffetRelatifsCollection)
                    UnregisterChild(_effetsrelatif as EffetRelatifsCollection);
                _effetsrelatif = value;
            }
        }

        /// <summary>
        /// Liste les autres formalités publiées.
        /// </summary>
        public IList<EffetRelatif> AutresFormalitesPubliees
        {
            get
            {
                // Only standard biens load these. For mothers and daughters the property stays
                // null, which makes Duplicate skip the copy.
                if (IsFilleCopropriete == false && IsCopropriete == false && _autresFormalitesPubliees == null)
                {
                    EffetRelatifsCollection autresFormalitesPubliees = EffetRelatifsCollection.GetAutresFormalitesPubliees(this);
                    RegisterChild(autresFormalitesPubliees, this.GetPropertyName(b => b.AutresFormalitesPubliees));
                    _autresFormalitesPubliees = autresFormalitesPubliees;
                }
                return _autresFormalitesPubliees;
            }
        }

        /// <summary>
        /// Retourne les IPervalObject en rapport avec le bien
        /// Pour une copropriété c'est tous les lots non volumes du bien.
        /// Pour une fille de copropriété c'est tous les lots non volumes de la copropriété mère affecté au bien.
        /// </summary>
        public IEnumerable<IPervalObject> PervalObjects
        {
            get
            {
                // Daughters yield each distinct active lot that is not a volume. A non-daughter
                // with at least one EDD yields itself, and any other bien yields nothing. Because
                // this is an iterator, the checks run when the sequence is enumerated, not when
                // the property is read.
                if (IsFilleCopropriete && this.Copropriete != null)
                {
                    foreach (Lot item in this.LotsActifs.Where(l => !l.IsVolume).Distinct())
                        yield return item;
                }
                else if (HasEDD)
                    yield return this;
            }
        }

        /// <summary>
        /// Lots associés au bien
        /// </summary>
        public IList<Lot> Lots
        {
            get
            {
                // Daughters return their links to the mother's lots.
                if (IsFilleCopropriete)
                    return LotsOrigine;
                if (_lots == null)
                {
                    // A standard bien gets an empty collection that is never loaded from the
                    // database and is not registered.
                    if (!IsCopropriete)
                        _lots = new LotsCollection(this);
                    else
                    {
                        // A mother's lots are loaded, given valid keys, sorted by lot number and
                        // registered, so they follow the bien's edit cycle.
                        _lots = LotsCollection.FromDesaact(this);
                        foreach (Lot item in _lots)
                            item.CheckValidPK();
                        _lots.SortByLotNum();
                        RegisterChild(_lots, this.GetPropertyName(b => b.Lots));
                    }
                }
                return _lots;
            }
        }

        /// <summary>
        /// Les lots actifs pour la copropriété.
        /// Le tri est effectué ici car l'ordre des lots dans la collection d'origine n'est pas toujours ordonnée.
        /// Notons que l'ancien code avait lui aussi un tri pour cette raison.
        /// </summary>
        public IEnumerable<Lot> LotsActifs
        {
            get
            {
                // Only active lots are kept, ordered by the numeric value NumDecimal rather than
                // by the text number. Each read builds a new lazy sequence over Lots.
                if (Lots != null)
                    return this.Lots.Where(l => l.IsActif).OrderBy(l => l.NumDecimal);
                return null;
            }
        }

        /// <summary>
        /// Attached in Adresses. After any list change, the legacy columns follow whichever address
        /// is now principal. When there is no principal address, a null is passed and the columns
        /// keep their values.
        /// </summary>
        private void OnAdresseListChanged(object sender, ListChangedEventArgs e)
        {
            if (_adresses != null)
                UpdateOldWinnotAdresse(_adresses.GetAdressePrincipale());
        }

        /// <summary>
        /// Display text. The "&lt;dirty:EddConstitutifs&gt;" marker is added when the loaded EDD
        /// list has unsaved changes. Genre and city are shown only when both are non-null.
        /// </summary>
        public override string ToString()
        {
            string result = string.Empty;
            if (_copro != null && _copro.EddConstitutifs != null && _copro.EddConstitutifs.IsDirty())
                result += "<dirty:EddConstitutifs>";
            if (_da_genre != null && _da_ville != null)
                return _da_genre + " " + _da_ville + " - " + base.ToString() + result;
            return base.ToString() + result;
        }

        public override bool Delete()
        {
            // The cascade below runs only after the bien's own row was deleted. When base.Delete
            // fails, nothing else is touched and false is returned.
            if (base.Delete())
            {
                // Daughters are deleted first. Each goes through this same method, so each one
                // clears its own lot links.
                BienCollection listFilles = BienCollection.GetBiensEnfants(Id);
                if (listFilles != null && listFilles.Count > 0)
                {
                    foreach (Bien fille in listFilles)
                        fille.Delete();
                }

                // Addresses, effets relatifs and lots are deleted only if they are already loaded
                // in memory. Cadastres are read through the property, which loads them when
                // needed.
                if (!IsFilleCopropriete && _adresses != null)
                {
                    _adresses.Delete();
                }

                if (!IsFilleCopropriete && Cadastres != null)
                {
                    foreach (Cadastre cadastre in this.Cadastres)
                        if (cadastre != null)
                            cadastre.Delete();
                }

                if (!IsFilleCopropriete && _effetsrelatif != null)
                {
                    foreach (EffetRelatif effetrelatif in _effetsrelatif)
                    {
                        if (effetrelatif != null)
                            effetrelatif.Delete();
                    }
                }

                if (!IsFilleCopropriete && _lots != null)
                {
                    _lots.Delete();
                }

                // The copropriété's constitutive EDDs are deleted only when the copropriété object
                // is already loaded.
                if (!IsFilleCopropriete && _copro != null && _copro.EddConstitutifs != null)
                {
                    _copro.EddConstitutifs.Delete();
                }

                // A daughter does not own its lots. Its links to the mother's lots are cleared and
                // saved, and the lots themselves remain.
                if (IsFilleCopropriete && _lotsOrigine != null)
                {
                    _lotsOrigine.Clear();
                    _lotsOrigine.Save();
                }

                return true;
            }
            return false;
        }

        public override bool Save()
        {
            // The key comes first: GetNewPK gives a new bien its number before the row is written.
            // The surface columns DA_SHA, DA_SA and DA_SCA are then recomputed from the current
            // cadastres, so the stored values match them.
            GetNewPK();
            CalculerSurfaceHorsParcelleindivise(ref _da_sha, ref _da_sa, ref _da_sca);
            if (base.Save())
            {
                // EDDs are saved only after the bien row was written successfully; a failed
                // base.Save leaves them unsaved.
                if (_copro != null && _copro.EddConstitutifs != null)
                    _copro.EddConstitutifs.Save();
                // An empty property name signals that any property may have changed, which
                // refreshes every binding.
                NotifyPropertyChanged(String.Empty);
                return true;
            }
            return false;

        }

        // [Migration]
        // On re-utilise le code de l'ancien DBObject.AdjustID pour calculer la valeur de la nouvelle clé
        internal void GetNewPK()
        {
            // Only a new bien whose number is zero or negative draws a number. The field starts at
            // -1, and Duplicate resets copies to -1. An existing number is kept.
            if (IsNew() && _da_num <= 0)
                _da_num = WinnotTools.GetID(WinnotTools.NomObjet.Désignation);
        }

        public override bool IsDirty()
        {
            // Unsaved EDD edits make the bien dirty even when its own fields are unchanged, which
            // matches Save writing those EDDs.
            if (_copro != null && _copro.EddConstitutifs != null && _copro.EddConstitutifs.IsDirty())
                return true;
            return base.IsDirty();
        }

        protected override void OnCancelEdit()
        {
            // The cached Perval detail and owners are dropped, so the next read rebuilds them from
            // the restored fields.
            _detailPerval = null;
            _proprietaires = null;
            if (_adresses != null)
                _adresses.SetSomeAdresseToPrincipale(null);
            // EDD edits are rolled back only when the EDD list is dirty.
            if (_copro != null && _copro.EddConstitutifs != null && _copro.EddConstitutifs.IsDirty())
                _copro.EddConstitutifs.CancelEdit();
            base.OnCancelEdit();
        }

        /// <summary>
        /// Duplique le bien avec ses adresses, effets relatifs, cadastres, lots et EDDs.
        /// Les listes de cadastres et d'effets relatifs permettent de restreindre ceux qui sont copiés.
        /// </summary>
        public Bien Duplicate(List<Cadastre> cadastresToKeep = null, List<EffetRelatif> effetsRelatifsToKeep = null)
        {
            // The copy follows the kind of the source. A daughter's copy is a new daughter of the
            // same mother, and that constructor copies the mother's address columns. Any other
            // bien's copy is a new bien of the same type.
            Bien copie = null;
            if (IsFilleCopropriete && this.Copropriete != null)
                copie = new Bien(this.Copropriete.CoproprieteMere);
            else
                copie = new Bien(TypeBien);

            copie.BeginEdit();
            // All copyable properties are then taken from the source, overriding the constructor's
            // values. The key is reset to -1 so Save allocates a new number, and TransimID is
            // cleared.
            CloneTools.CopyPropertiesOf(copie, this);
            copie.Id = -1;
            copie.TransimID = 0;
            if (!string.IsNullOrEmpty(Genre))
                copie.Genre = "Copie de " + Genre;

            // Maps from each source object to its copy. They are used afterwards to point lot
            // hierarchies, lot effets relatifs and EDD constituents at the copies instead of the
            // originals.
            Dictionary<Cadastre, Cadastre> hCad = new Dictionary<Cadastre, Cadastre>();
            Dictionary<Lot, Lot> hLot = new Dictionary<Lot, Lot>();
            Dictionary<EffetRelatif, EffetRelatif> hEffet = new Dictionary<EffetRelatif, EffetRelatif>();

            // Only non-daughters copy addresses, effets relatifs, other formalités and cadastres;
            // a daughter reads these from its mother or its lots.
            if (!IsFilleCopropriete)
            {
                if (Adresses != null && copie.Adresses != null)
                {
                    foreach (Adresse source in Adresses)
                    {
                        Adresse adr = new Adresse(copie);
                        adr.BeginEdit();
                        CloneTools.CopyPropertiesOf(adr, source);
                        adr.Id = -1;
                        adr.Bien = copie;
                        adr.EndEdit();
                        copie.Adresses.Add(adr);
                    }
                    copie.Adresses.ApplyEdit();
                }

                if (EffetsRelatifs != null && copie.EffetsRelatifs != null)
                {
                    // A null keep-list copies every effect; otherwise only effects whose Id is in
                    // the list are copied. For example, keep-list Ids {4, 9} copies those two and
                    // drops the rest. Dictionary.Add throws when a source instance is already a
                    // key, so one effect instance must not be in both this list and
                    // AutresFormalitesPubliees.
                    foreach (EffetRelatif source in EffetsRelatifs.Where(c1 => effetsRelatifsToKeep == null || effetsRelatifsToKeep.Any(c2 => c2.Id == c1.Id)))
                    {
                        EffetRelatif et = new EffetRelatif(copie);
                        et.BeginEdit();
                        CloneTools.CopyPropertiesOf(et, source);
                        et.Id = -1;
                        et.Bien = copie;
                        et.EndEdit();
                        copie.EffetsRelatifs.Add(et);
                        hEffet.Add(source, et);
                    }
                    if (copie.EffetsRelatifs is EffetRelatifsCollection)
                        (copie.EffetsRelatifs as EffetRelatifsCollection).ApplyEdit();
                }

                if (AutresFormalitesPubliees != null && copie.AutresFormalitesPubliees != null)
                {
                    foreach (EffetRelatif source in AutresFormalitesPubliees)
                    {
                        EffetRelatif et = new EffetRelatif(copie);
                        et.BeginEdit();
                        CloneTools.CopyPropertiesOf(et, source);
                        et.Id = -1;
                        et.Bien = copie;
                        et.EndEdit();
                        copie.AutresFormalitesPubliees.Add(et);
                        hEffet.Add(source, et);
                    }
                    if (copie.EffetsRelatifs is EffetRelatifsCollection)
                        (copie.EffetsRelatifs as EffetRelatifsCollection).ApplyEdit();
                }

                // Cadastres are filtered the same way. A cadastre left out gets no entry in hCad,
                // so it also disappears from every copied EDD.
                if (Cadastres != null && copie.Cadastres != null)
                {
                    foreach (Cadastre source in Cadastres.Where(c1 => cadastresToKeep == null || cadastresToKeep.Any(c2 => c2.Id == c1.Id)))
                    {
                        Cadastre cad = new Cadastre(copie);
                        cad.BeginEdit();
                        CloneTools.CopyPropertiesOf(cad, source);
                        cad.Id = -1;
                        cad.Bien = copie;
                        cad.EndEdit();
                        copie.Cadastres.Add(cad);
                        hCad.Add(source, cad);
                    }
                    if (copie.Cadastres is CadastresCollection)
                        (copie.Cadastres as CadastresCollection).ApplyEdit();
                }
            }

            if (Lots != null && copie.Lots != null)
            {
                foreach (Lot source in Lots)
                {
                    // A daughter's copy links the same mother lots instead of copying them, and no
                    // map entry is made. The rewiring below therefore does nothing for daughters.
                    if (IsFilleCopropriete)
                        copie.Lots.Add(source);
                    else
                    {
                        Lot lot = new Lot(copie, source.TypeLot, false);
                        lot.BeginEdit();
                        CloneTools.CopyPropertiesOf(lot, source);
                        lot.Id = -1;
                        lot.Bien = copie;
                        lot.EndEdit();
                        copie.Lots.Add(lot);
                        hLot.Add(source, lot);
                    }
                }
                // Pending edits are applied on whichever collection type Lots returned.
                if (copie.Lots is LotsCollection)
                    (copie.Lots as LotsCollection).ApplyEdit();
                if (copie.Lots is LotsOrigineCollection)
                    (copie.Lots as LotsOrigineCollection).ApplyEdit();
            }

            // Rattachement des lots fils et des effets relatifs des lots copiés
            if (!IsFilleCopropriete && Lots != null && copie.Lots != null)
            {
                foreach (Lot source in Lots)
                {
                    Lot lot;
                    // A lot without a copy is skipped. A child lot or a lot effect is attached
                    // only when it was copied too, so links to anything filtered out are lost.
                    if (!hLot.TryGetValue(source, out lot) || lot == null)
                        continue;

                    if (lot.LotsFils != null && source.LotsFils != null)
                    {
                        foreach (Lot fils in source.LotsFils)
                        {
                            Lot copieFils;
                            if (hLot.TryGetValue(fils, out copieFils))
                                lot.LotsFils.Add(copieFils);
                        }
                    }

                    if (lot.EffetsRelatifs != null && source.EffetsRelatifs != null)
                    {
                        foreach (EffetRelatif effet in source.EffetsRelatifs)
                        {
                            EffetRelatif copieEffet;
                            if (hEffet.TryGetValue(effet, out copieEffet))
                                lot.EffetsRelatifs.Add(copieEffet);
                        }
                    }
                }
            }

            // EDDs are copied only for a copropriété mother. Each constitutive EDD is copied, then
            // its modificative EDDs are copied under the copied constitutive.
            if (!IsFilleCopropriete && this.Copropriete != null && copie.Copropriete != null)
            {
                foreach (Edd edd in this.Copropriete.EddConstitutifs)
                {
                    Edd copieEdd = DuplicateEdd(copie, edd, hCad, hLot);
                    copie.Copropriete.EddConstitutifs.Add(copieEdd);
                    if (edd.EddModificatifs != null && copieEdd.EddModificatifs != null)
                    {
                        foreach (Edd modificatif in edd.EddModificatifs)
                        {
                            Edd copieModificatif = DuplicateEdd(copieEdd, modificatif, hCad, hLot);
                            copieEdd.EddModificatifs.Add(copieModificatif);
                        }
                        copieEdd.EddModificatifs.ApplyEdit();
                    }
                }
                copie.Copropriete.EddConstitutifs.ApplyEdit();
            }

            copie.EndEdit();
            return copie;
        }

        /// <summary>
        /// Creates an EDD copy under either a bien, as a constitutive EDD with the source's
        /// TypeEDD, or a parent EDD, as a modificative EDD with the parent's TypeEddModificatif. A
        /// null parent or a parent of any other type returns null.
        /// </summary>
        private static Edd DuplicateEdd(object bienOrEdd, Edd edd, Dictionary<Cadastre, Cadastre> hCad, Dictionary<Lot, Lot> hLot)
        {
            if (bienOrEdd == null)
                return null;

            Edd copie = null;
            if (bienOrEdd is Edd)
                copie = new Edd(bienOrEdd as Edd, (bienOrEdd as Edd).TypeEddModificatif);
            else if (bienOrEdd is Bien)
                copie = new Edd(bienOrEdd as Bien, edd.TypeEDD);
            if (copie == null)
                return null;

            copie.BeginEdit();
            // Only the database-backed properties are copied, and the key is set to 0 so the copy
            // saves as a new row. RedigerModele then runs on the copy.
            edd.DuplicateOnlyDBProperties(copie);
            copie.Id = 0;
            copie.RedigerModele();

            // Constituent cadastres, constituent lots and resultant lots are pointed at their
            // copies through the maps. Entries without a copy are left out, and each collection's
            // pending edits are applied.
            if (edd.CadastresConstituants != null)
            {
                foreach (Cadastre cadastre in edd.CadastresConstituants)
                {
                    Cadastre copieCadastre;
                    if (hCad.TryGetValue(cadastre, out copieCadastre) && copieCadastre != null)
                        copie.CadastresConstituants.Add(copieCadastre);
                }
                copie.CadastresConstituants.ApplyEdit();
            }

            if (edd.LotsConstituants != null)
            {
                foreach (Lot lot in edd.LotsConstituants)
                {
                    Lot copieLot;
                    if (hLot.TryGetValue(lot, out copieLot) && copieLot != null)
                        copie.LotsConstituants.Add(copieLot);
                }
                copie.LotsConstituants.ApplyEdit();
            }

            if (edd.LotsResultants != null)
            {
                foreach (Lot lot in edd.LotsResultants)
                {
                    Lot copieLot;
                    if (hLot.TryGetValue(lot, out copieLot) && copieLot != null)
                        copie.LotsResultants.Add(copieLot);
                }
                copie.LotsResultants.ApplyEdit();
            }

            copie.EndEdit();
            return copie;
        }

        protected override void DBExchange(FieldExchange fex)
        {
            // The fetch option of the criteria decides how many columns are exchanged with the
            // database.
            CriteriaFetchOptions fetchOptions = fex.Criteria.FetchOptions;
            // LimitToPKs reads only the number and the mother number. That is enough for Id and
            // IsFilleCopropriete, and ActesLies and GetActesLies use this option to list daughters
            // cheaply.
            if (fetchOptions == CriteriaFetchOptions.LimitToPKs)
            {
                DB_PrimaryKey(fex, "DA_NUM");
                DB_Decimal(fex, "DA_NUM", ref _da_num);
                DB_Decimal(fex, "DA_NUMORI", ref _da_numori);
            }
            else
            {
                // The key is aliased as BIENID because, in the joined form, both tables have a
                // DA_NUM column.
                DB_PrimaryKey(fex, "DESAACT.DA_NUM AS BIENID");
                DB_Decimal(fex, "DESAACT.DA_NUM AS BIENID", ref _da_num);
                DB_String(fex, "DA_GENRE", ref _da_genre, 200, true);
                DB_String(fex, "DA_CODPO", ref _da_codpo, 6, true);
                DB_String(fex, "DA_VILLE", ref _da_ville, 35, true);
                DB_String(fex, "DA_ADR", ref _da_adr, 100, true);
                DB_Boolean(fex, "DA_SICOPRO", ref _da_sicopro);
                DB_Decimal(fex, "DA_NUMORI", ref _da_numori);
                DB_Decimal(fex, "DA_NUMPAR", ref _da_numpar);
                DB_String(fex, "RECH_RAPID", ref _rech_rapid, 100, true);
                DB_String(fex, "MODELE", ref _modele, 4, true);
                DB_Decimal(fex, "DA_TYPSRV", ref _da_typsrv);
                DB_String(fex, "DA_PERVALX", ref _da_descxml, int.MaxValue, true);
                DB_String(fex, "DA_NATTA", ref _da_natTa, 32, true);
                DB_String(fex, "DA_NDHUP", ref _da_ndhup, 9, true);
                DB_Boolean(fex, "DA_OBSL", ref _da_obsl);
                DB_Boolean(fex, "DASERVCOPY", ref _daServCopy);

                // SpecialJoin1 also reads DA_CODE from DES_ACT under the alias DACODED into the
                // same field as the DESAACT code.
                if (fetchOptions == CriteriaFetchOptions.SpecialJoin1)
                    DB_String(fex, "DES_ACT.DA_CODE AS DACODED", ref _da_code);

                // Detail columns are exchanged only for the default option and the two join
                // options; any other option leaves those fields at their initial values.
                if (fetchOptions == default(CriteriaFetchOptions) || fetchOptions == CriteriaFetchOptions.SpecialJoin || fetchOptions == CriteriaFetchOptions.SpecialJoin1)
                {
                    DB_String(fex, "DESAACT.DA_CODE AS DACODEA", ref _da_code, 5, true);
                    DB_Decimal(fex, "DA_PTN", ref _da_ptn);
                    DB_String(fex, "DA_PT", ref _da_pt, 100, true);
                    DB_Decimal(fex, "DA_PPCN", ref _da_ppcn);
                    DB_String(fex, "DA_PPC", ref _da_ppc, 100, true);
                    DB_Decimal(fex, "DA_PPTN", ref _da_pptn);
                    DB_String(fex, "DA_PPT", ref _da_ppt, 100, true);
                    DB_String(fex, "DA_TEXT", ref _da_text, int.MaxValue, true);
                    DB_String(fex, "DA_TEXT2", ref _da_text2, int.MaxValue, true);
                    DB_Decimal(fex, "DA_SHA", ref _da_sha);
                    DB_Decimal(fex, "DA_SA", ref _da_sa);
                    DB_Decimal(fex, "DA_SCA", ref _da_sca);
                    DB_Decimal(fex, "DA_MEUBLE", ref _da_meuble);
                    DB_Decimal(fex, "DA_IMMEUBL", ref _da_immeubl);
                    DB_Decimal(fex, "DA_SOULTE", ref _da_soulte);
                    DB_Decimal(fex, "DA_TOTPRET", ref _da_totpret);
                    DB_String(fex, "DA_ORIGINE", ref _da_origine, int.MaxValue, true);
                    DB_String(fex, "DA_EFFET", ref _da_effet, int.MaxValue, true);
                    DB_String(fex, "DA_ADR2", ref _da_adr2, 100, true);
                    DB_String(fex, "DA_TYPECOP", ref _da_typecop, 1, true);
                    DB_String(fex, "DA_LOTS", ref _da_lots, int.MaxValue, true);
                    DB_Boolean(fex, "DA_EURO", ref _da_euro);
                    DB_String(fex, "DA_LOTSORI", ref _da_lotsori, 254, true);
                    DB_Decimal(fex, "DA_TRANSIM", ref _da_transim);
                    DB_Decimal(fex, "DA_EFRSRC", ref _da_efrsrc);
                    DB_Boolean(fex, "DA_VOLUM", ref _da_volum);
                    DB_Boolean(fex, "DA_AUTODES", ref _da_autodes);
                    DB_String(fex, "ET_ENERGIE", ref _et_energie, 1, true);
                    DB_String(fex, "ET_CLIMAT", ref _et_climat, 1, true);
                    DB_String(fex, "DA_TEXT3", ref _da_text3, int.MaxValue, true);
                    DB_Boolean(fex, "NOEFRSORT", ref _dontApplyChronologicalSort);
                }
            }
        }

        /// <summary>
        /// The join on DA_NUM is used only for the two SpecialJoin options, matching the aliased
        /// columns in DBExchange.
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            if (criteria.FetchOptions == CriteriaFetchOptions.SpecialJoin || criteria.FetchOptions == CriteriaFetchOptions.SpecialJoin1)
                return "DESAACT JOIN DES_ACT ON DESAACT.DA_NUM = DES_ACT.DA_NUM";
            return "DESAACT";
        }

        /// <summary>
        /// -1 marks a bien with no number yet; GetNewPK replaces it on the first save.
        /// </summary>
        private decimal _da_num = -1;
        private string _modele;
        private decimal _da_ptn = 0;
        private string _da_pt = null;
        private decimal _da_ppcn = 0;
        private string _da_ppc = null;
        private decimal _da_pptn = 0;
        private string _da_ppt = null;
        private string _da_genre = null;
        private string _da_codpo = null;
        private string _da_ville = null;
        private string _da_adr = null;
        private string _da_adr2 = null;
        private string _da_text = null;
        private string _da_text2 = null;
        private string _da_text3 = null;
        private string _da_natTa = string.Empty;
        private string _da_ndhup = null;
        /// <summary>
        /// Stored surface split into hectares, ares and centiares, with ares and centiares always
        /// below 100. The three values are recomputed on every read of Hectares, Ares or Centiares
        /// and on Save.
        /// </summary>
        private decimal _da_sha = 0;
        private decimal _da_sa = 0;
        private decimal _da_sca = 0;
        /// <summary>
        /// The same split, including indivise parcels. These fields are only computed and are never
        /// exchanged with the database.
        /// </summary>
        private decimal _da_shat = 0;
        private decimal _da_sat = 0;
        private decimal _da_scat = 0;
        private string _da_code = null;
        private decimal _da_meuble = 0;
        private decimal _da_immeubl = 0;
        private decimal _da_soulte = 0;
        private decimal _da_totpret = 0;
        private string _da_origine = null;
        private bool _da_sicopro = false;
        private string _da_typecop = null;
        /// <summary>
        /// The mother's number; a positive value is what makes this bien a daughter.
        /// </summary>
        private decimal _da_numori = 0;
        private decimal _da_numpar = 0;
        /// <summary>
        /// Legacy comma-separated lot numbers, read only by the migration in LotsOrigine.
        /// </summary>
        private string _da_lotsori = null;
        private string _da_lots = null;
        private decimal _da_transim = 0;
        private bool _da_volum = false;
        /// <summary>
        /// Stored inverted: true means no chronological sort, which is the default.
        /// </summary>
        private bool _dontApplyChronologicalSort = true;
        private string _da_effet = null;
        private string _rech_rapid = null;
        private bool _daServCopy = true;
        private string _et_energie = null;
        private string _et_climat = null;
        private bool _da_euro = true;
        private bool _da_obsl = false;
        private bool _da_autodes = true;
        /// <summary>
        /// 2 is the structured mode that IsEffetRelatifsStructure reads, so new biens start in
        /// structured mode.
        /// </summary>
        private decimal _da_efrsrc = 2;
        private decimal _da_typsrv = 0;
        private Copropriete _copro;
        private bool _hasParcelleIndivise;
        private bool _shouldRefreshCoproForUIOnly;
        /// <summary>
        /// Perval descriptive XML. An empty string gives a fresh default SelecteurDetailBien.
        /// </summary>
        private string _da_descxml = "";
        private ClientsImmeuble _proprietaires;
        private SelecteurDetailBien _detailPerval;
        /// <summary>
        /// Cached result of IsFreeFromActe, null until first computed.
        /// </summary>
        private bool? _isFreeFromActe;
        /// <summary>
        /// Cached result of ActesLies; IsFreeFromActe also reads it when it is loaded.
        /// </summary>
        private Acte[] _actesLies;

        public Bien()
            : base(WinnotDB.Connection)
        {
        }

        // Ce constructeur sert à la duplication d'une coproprité mère en beins filles
        public Bien(Bien coproMere)
            : this()
        {
            // This changes the argument: the mother is marked as a copropriété. The daughter's
            // kind then comes from CoproprieteMereNum, so the mother needs a positive Id for
            // IsFilleCopropriete to be true. The Copropriete object is shared, the legacy address
            // columns and two flags are copied, and effets relatifs are forced to structured mode.
            coproMere.TypeBien = TypeBien.CoproMere;
            this.TypeBien = TypeBien.CoproFille;
            this.CoproprieteMereNum = coproMere.Id;
            this._copro = coproMere.Copropriete;
            this._da_adr = coproMere._da_adr;
            this._da_adr2 = coproMere._da_adr2;
            this._da_ville = coproMere._da_ville;
            this._da_codpo = coproMere._da_codpo;
            this._da_volum = coproMere._da_volum;
            this._da_euro = coproMere._da_euro;
            this._da_efrsrc = 2;
        }

        public Bien(TypeBien type_bien)
            : this()
        {
            // Only CoproMere versus any other value is stored; see the TypeBien setter.
            this.TypeBien = type_bien;
        }


        /// <summary>
        /// Factory method to retrieve a single Bien
        /// </summary>
        public static Bien GetBien(Decimal id)
        {
            // Returns null when Open reports that no bien was loaded for the number.
            Bien bien = new Bien();
            if (bien.Open(id))
                return bien;
            return null;
        }

        public static int Doublon(Decimal cle)
        {
            // Queries desaact for the given number and returns the scalar value read back, cast to
            // int.
            string query = "SELECT da_num FROM desaact WHERE da_num=" + cle.ToString();
            int     return_key;
            return_key = (int)WinnotDB._connection.ExecuteScalarSQL(query);

            return return_key;
        }

        /// <summary>
        /// Le modèle RM utilisé pour ce bien
        /// </summary>
        public string Modele
        {
            get { return this._modele; }
            set
            {
                if (this._modele != value)
                {
                    this._modele = value;
                    this.NotifyPropertyChanged("Modele");
                }
            }
        }


        [DataMapNum("da_num")]
        public decimal Id
        {
            get { return this._da_num; }
            set
            {
                if (this._da_num != value)
                {
                    this._da_num = value;
                    this.NotifyPropertyChanged("Id");
                }
            }
        }

        public decimal Daptn
        {
            get { return this._da_ptn; }
            set
            {
                if (this._da_ptn != value)
                {
                    this._da_ptn = value;
                    this.NotifyPropertyChanged("Daptn");
                }
            }
        }


        [DataMapField("da_genre", "*NOM_COPRO", MaxLength = 200)]
        public string Genre
        {
            // The value is trimmed on read; null or empty is returned unchanged.
            get { if (!string.IsNullOrEmpty(_da_genre)) return _da_genre.Trim(); return _da_genre; }
            set
            {
                if (_da_genre != value)
                {
                    _da_genre = value;
                    NotifyPropertyChanged("Genre");
                }
            }
        }

        [DataMapField("da_codpo", "*CODEPOSTAL", "V:*VILLE")]
        public string CodePostal
        {
            get { return _da_codpo; }
            set
            {
                if (_da_codpo != value)
                {
                    _da_codpo = value;
                    NotifyPropertyChanged("CodePostal");
                    // For a non-daughter, once both postal code and city are non-empty, this
                    // setter also updates the address collection. With no address yet, it imports
                    // one built from the legacy address columns; otherwise the principal address
                    // gets the new code. Ville's setter does not do this, so set Ville before
                    // CodePostal if the import should happen.
                    if ((!string.IsNullOrEmpty(_da_codpo) && !string.IsNullOrEmpty(_da_ville)) && !IsFilleCopropriete && Adresses != null)
                    {
                        Adresse adr = null;
                        if (Adresses.Count == 0)
                            Adresses.ImportAdresse(this.Adresse, this.Adresse2, this.CodePostal, this.Ville);
                        else
                        {
                            adr = Adresses.GetAdressePrincipale();
                            if (adr != null)
                                adr.CodePostal = _da_codpo;
                        }
                    }
                }
            }
        }

        [DataMapField("da_ville", "*VILLE", "CP:*CODEPOSTAL")]
        public string Ville
        {
            get { return _da_ville; }
            set
            {
                if (_da_ville != value)
                {
                    _da_ville = value;
                    NotifyPropertyChanged("Ville");
                }
            }
        }


        [DataMapField("da_adr", "*ADRESSE1")]
        public string Adresse
        {
            // A null column reads as an empty string.
            get { if (_da_adr == null) return string.Empty; return _da_adr; }
            set
            {
                if (_da_adr != value)
                {
                    _da_adr = value;
                    NotifyPropertyChanged("Adresse");
                }
            }
        }


        [DataMapField("da_adr2", "*ADRESSE2")]
        public string Adresse2
        {
            // A null column reads as an empty string.
            get { if (_da_adr2 == null) return string.Empty; return _da_adr2; }
            set
            {
                if (_da_adr2 != value)
                {
                    _da_adr2 = value;
                    NotifyPropertyChanged("Adresse2");
                }
            }
        }


        [DataMapField("da_text")]
        public string Texte
        {
            get { return this._da_text; }
            set
            {
                if (this._da_text != value)
                {
                    this._da_text = value;
                    this.NotifyPropertyChanged("Texte");
                }
            }
        }

        [DataMapField("da_text2")]
        public string Texte2
        {
            get { return this._da_text2; }
            set
            {
                if (this._da_text2 != value)
                {
                    this._da_text2 = value;
                    this.NotifyPropertyChanged("Texte2");
                }
            }
        }

        [DataMapField("da_text3")]
        public string Texte3
        {
            get { return this._da_text3; }
            set
            {
                if (this._da_text3 != value)
                {
                    this._da_text3 = value;
                    this.NotifyPropertyChanged("ComplementCadastre");
                }
            }
        }

        public string NatureTa
        {
            get { return this._da_natTa; }
            set
            {
                if (this._da_natTa != value)
                {
                    this._da_natTa = value;
                    this.NotifyPropertyChanged("NatureTa");
                }
            }
        }


        [DataMapField("da_ndhup", CodeVariableJuridique = "*DHUP")]
        public string NumeroImmatriculationDHUP
        {
            get { return this._da_ndhup; }
            set
            {
                if (this._da_ndhup != value)
                {
                    this._da_ndhup = value;
                    this.NotifyPropertyChanged("NumeroImmatriculationDHUP");
                }
            }
        }

        /// <summary>
        /// Renvoie la liste des cadastres du bien selon son type :
        /// - Cadastres de ses cadastres pour un bien non copropriété
        /// - Cadastres de ses lots pour une fille de copro
        /// - Cadastres de ses EDDs (RCP & VOLUME) pour une copro
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Cadastre> GetCadastres()
        {
            // A daughter gets its cadastres through EDDs. For each RCP lot, the latest
            // modificative of its RCP EDDs gives constituent cadastres, plus those of the latest
            // volume EDD of each constituent lot. For each volume lot, the latest volume EDD gives
            // its cadastres. The same cadastre reached twice is returned once.
            if (IsFilleCopropriete)
            {
                List<Cadastre> result = new List<Cadastre>();
                foreach (Lot lot in Lots)
                {
                    if (lot.TypeLot == TypeLot.Rcp && !ReferenceEquals(lot.EDDRcps, null) && lot.EDDRcps.Count() > 0)
                    {
                        Edd lastEdd = lot.EDDRcps.GetLastEddModificatif();
                        result.AddRange(lastEdd.CadastresConstituants);
                        if (lastEdd.LotsConstituants != null && lastEdd.LotsConstituants.Count > 0)
                        {
                            foreach (Lot lotConstituant in lastEdd.LotsConstituants)
                            {
                                if (lotConstituant.EDDVolumes != null && lotConstituant.EDDVolumes.Count() > 0)
                                {
                                    Edd lastEddVolume = lotConstituant.EDDVolumes.GetLastEddModificatif();
                                    result.AddRange(lastEddVolume.CadastresConstituants);
                                }
                            }
                        }
                    }
                    if (lot.TypeLot == TypeLot.Vol && !ReferenceEquals(lot.EDDVolumes, null) && lot.EDDVolumes.Count() > 0)
                    {
                        Edd lastEdd = lot.EDDVolumes.GetLastEddModificatif();
                        result.AddRange(lastEdd.CadastresConstituants);
                    }
                }
                // On enléve les doublons
                return result.Distinct();
            }
            // Non-daughters return the Cadastres property directly.
            return Cadastres;
        }

        /// <summary>
        /// Calcul les surfaces sur les cadastres en prenant en compte les sureficies
        /// </summary>
        private void CalculerSurfaceHorsParcelleindivise(ref decimal ha, ref decimal a, ref decimal ca)
        {
            // Integer accumulators: each cadastre component is truncated to a whole number before
            // it is added.
            int ha_res = 0;
            int a_res = 0;
            int ca_res = 0;

            bool hasParcelleIndivise = false;
            IEnumerable<Cadastre> cadastres = GetCadastres();
            if (cadastres != null)
            {
                foreach (Cadastre cdt in cadastres)
                {
                    // Indivise parcels are left out of the sum but set the HasParcelleIndivise
                    // flag.
                    if (!cdt.PIndivise)
                    {
                        ha_res += (int)cdt.Hectares;
                        a_res += (int)cdt.Ares;
                        ca_res += (int)cdt.Centiares;
                    }
                    else
                    {
                        hasParcelleIndivise = true;
                    }
                }

                // Carry step, for example: 1 ha 60 a 70 ca plus 0 ha 50 a 40 ca sum to 1 ha 110 a
                // 110 ca. The centiares carry 1 to the ares (111 a, 10 ca), then the ares carry 1
                // to the hectares, giving 2 ha 11 a 10 ca.
                a_res += (ca_res / 100);
                ca_res = (ca_res % 100);

                ha_res += (a_res / 100);
                a_res = (a_res % 100);
            }
            // The flag is always written. It is false when nothing is indivise, and false with a
            // surface of 0/0/0 when there are no cadastres.
            HasParcelleIndivise = hasParcelleIndivise;
            ha = ha_res;
            a = a_res;
            ca = ca_res;
        }

        /// <summary>
        /// Calcul les surfaces sur les cadastres en ajoutant les surfaces des parcles indivises
        /// </summary>
        private void CalculerSurfaceTotale(ref decimal hat, ref decimal at, ref decimal cat)
        {
            // Same sum and carry as the method above, but indivise parcels are counted too.
            int ha_res = 0;
            int a_res = 0;
            int ca_res = 0;

            IEnumerable<Cadastre> cadastres = GetCadastres();
            if (cadastres != null )
            {
                foreach (Cadastre cdt in cadastres)
                {
                    ha_res += (int)cdt.Hectares;
                    a_res += (int)cdt.Ares;
                    ca_res += (int)cdt.Centiares;
                }
                a_res += (ca_res / 100);
                ca_res = (ca_res % 100);

                ha_res += (a_res / 100);
                a_res = (a_res % 100);
            }

            hat = ha_res;
            at = a_res;
            cat = ca_res;
        }

        /// <summary>
        /// La partie hectare de la surface du bien à la carré
        /// En cas de présence de parcelle indivise, ne prend pas en compte les surfaces des parcelles
        /// Si vous souhaitez avoir la suface totale des parcelle, utiliser HectaresTotal
        /// </summary>
        [DataMapField("da_sha", "*HH", "NU")]
        public decimal Hectares
        {
            get
            {
                // Every read recomputes and stores all three components from the current
                // cadastres. Reading Hectares therefore also refreshes the stored ares and
                // centiares and HasParcelleIndivise.
                CalculerSurfaceHorsParcelleindivise(ref _da_sha, ref _da_sa, ref _da_sca);
                return _da_sha;
            }
        }

        public decimal HectaresTotal
        {
            get
            {
                // Totals use their own fields and never change the stored columns.
                CalculerSurfaceTotale(ref _da_shat, ref _da_sat, ref _da_scat);
                return _da_shat;
            }
        }

        /// <summary>
        /// La partie are de la surface du bien à la carré
        /// En cas de présence de parcelle indivise, ne prend pas en compte les surfaces des parcelles
        /// Si vous souhaitez avoir la suface totale des parcelle, utiliser AresTotal
        /// </summary>
        [DataMapField("da_sa", "*AA", "NU")]
        public decimal Ares
        {
            get
            {
                // Recomputes the three stored components on each read, like Hectares.
                CalculerSurfaceHorsParcelleindivise(ref _da_sha, ref _da_sa, ref _da_sca);
                return _da_sa;
            }
        }

        public decimal AresTotal
        {
            get
            {
                CalculerSurfaceTotale(ref _da_shat, ref _da_sat, ref _da_scat);
                return _da_sat;
            }
        }

        /// <summary>
        /// La parte centiare de la surface du bien à la place du carré
        /// En cas de présence de parcelle indivise, ne prend pas en compte les surfaces des parcelles
        /// Si vous souhaitez avoir la suface totale des parcelle, utiliser CentiaresTotal
        /// </summary>
        [DataMapField("da_sca", "*CC", "NU")]
        public decimal Centiares
        {
            get
            {
                // Recomputes the three stored components on each read, like Hectares.
                CalculerSurfaceHorsParcelleindivise(ref _da_sha, ref _da_sa, ref _da_sca);
                return _da_sca;
            }
        }

        public decimal CentiaresTotal
        {
            get
            {
                CalculerSurfaceTotale(ref _da_shat, ref _da_sat, ref _da_scat);
                return _da_scat;
            }
        }

        [DataMapField("da_code")]
        public string Dacode
        {
            get { return this._da_code; }
            set
            {
                if (this._da_code != value)
                {
                    this._da_code = value;
                    this.NotifyPropertyChanged("Dacode");
                }
            }
        }


        [DataMapField("da_origine")]
        public string OriginePropriete
        {
            get { return this._da_origine; }
            set
            {
                if (this._da_origine != value)
                {
                    this._da_origine = value;
                    this.NotifyPropertyChanged("OriginePropriete");
                }
            }
        }

        [DataMapField("da_sicopro")]
        public bool IsCopropriete
        {
            get { return this._da_sicopro; }
            set
            {
                if (this._da_sicopro != value)
                {
                    this._da_sicopro = value;
                    this.NotifyPropertyChanged("IsCopropriete");
                }
            }
        }

        [DataMapField("da_numori")]
        public decimal CoproprieteMereNum
        {
            get { return this._da_numori; }
            set
            {
                if (this._da_numori != value)
                {
                    this._da_numori = value;
                    this.NotifyPropertyChanged("CoproprieteMere");
                }
            }
        }

        [DataMapField("da_numpar")]
        public decimal IdParent
        {
            get { return this._da_numpar; }
            set
            {
                if (this._da_numpar != value)
                {
                    this._da_numpar = value;
                    this.NotifyPropertyChanged("IdParent");
                }
            }
        }

        /// <summary>
        /// Pour les filles copro, ce champ correspond à l'affichage des lots épohémères
        /// </summary>
        [DataMapField("da_lots")]
        public string TexteLots
        {
            get { return this._da_lots; }
            set
            {
                if (this._da_lots != value)
                {
                    this._da_lots = value;
                    this.NotifyPropertyChanged("TexteLots");
                }
            }
        }

        public bool DaServCopy
        {
            get { return this._daServCopy; }
            set
            {
                if (this._daServCopy != value)
                {
                    this._daServCopy = value;
                    this.NotifyPropertyChanged("DaServCopy");
                }
            }
        }


        [DataMapField("da_euro")]
        public bool Euro
        {
            get { return this._da_euro; }
            set
            {
                if (this._da_euro != value)
                {
                    this._da_euro = value;
                    this.NotifyPropertyChanged("Euro");
                }
            }
        }


        [DataMapField("da_transim")]
        public decimal TransimID
        {
            get { return this._da_transim; }
            set
            {
                if (this._da_transim != value)
                {
                    this._da_transim = value;
                    this.NotifyPropertyChanged("TransimID");
                }
            }
        }

        [DataMapField("da_volum")]
        public bool IsVolume
        {
            get { return this._da_volum; }
            set
            {
                if (this._da_volum != value)
                {
                    this._da_volum = value;
                    this.NotifyPropertyChanged("IsVolume");
                }
            }
        }

        [DataMapField("da_effet")]
        public string EffetRelatifsTexte
        {
            get { return this._da_effet; }
            set
            {
                if (this._da_effet != value)
                {
                    this._da_effet = value;
                    this.NotifyPropertyChanged("EffetRelatifsTexte");
                }
            }
        }

        [DataMapField("rech_rapid")]
        public string CriteresDeRechercheRapide
        {
            get { return this._rech_rapid; }
            set
            {
                if (this._rech_rapid != value)
                {
                    this._rech_rapid = value;
                    this.NotifyPropertyChanged("CriteresDeRechercheRapide");
                }
            }
        }

        /// <summary>
        /// 0: Affichage classique en mode libre
        /// 1: Affichage Réformé
        /// 2! Affichage Réformé avec référence de formalités structuré
        /// </summary>
        [DataMapField("da_efrsrc")]
        public bool IsEffetRelatifsStructure
        {
            get
            {
                // Copropriétés and daughters always report structured, whatever is stored. For
                // other biens only the stored value 2 counts; 0 or 1 give false.
                if (IsCopropriete || IsFilleCopropriete)
                    return true;
                return (this._da_efrsrc == 2);
            }
            set
            {
                // true stores 2 and false stores 1; 0 is never written back here.
                int dAEfrsrc = (value ? 2 : 1);
                if (_da_efrsrc != dAEfrsrc)
                {
                    _da_efrsrc = (value ? 2 : 1);
                    base.NotifyPropertyChanged("IsEffetRelatifsStructure");
                }
            }
        }

        [DataMapField("et_energie")]
        public EnumEtiquetteEnergie EtiquetteEnergie
        {
            // The column holds the enum's XML value, which EnumTools turns back into the enum.
            get { return (EnumEtiquetteEnergie)EnumTools.GetEnumFromXml(typeof(EnumEtiquetteEnergie), this._et_energie); }
            set
            {
                if (this._et_energie != value.GetXmlValue())
                {
                    this._et_energie = value.GetXmlValue();
                    this.NotifyPropertyChanged("EtiquetteEnergie");
                }
            }
        }

        [DataMapField("et_climat")]
        public EnumEtiquetteClimat EtiquetteClimat
        {
            get { return (EnumEtiquetteClimat)EnumTools.GetEnumFromXml(typeof(EnumEtiquetteClimat), this._et_climat); }
            set
            {
                if (this._et_climat != value.GetXmlValue())
                {
                    this._et_climat = value.GetXmlValue();
                    this.NotifyPropertyChanged("EtiquetteClimat");
                }
            }
        }

        [DataMapField("noefrsort")]
        bool IEffetRelatifContainer.ApplyChronologicalSort
        {
            // Stored inverted: true means sorting applies. The setter acts only when the stored
            // flag equals the requested value, that is, when stored and requested disagree. For
            // example, stored true (no sort) and value true make the stored flag false.
            get { return !this._dontApplyChronologicalSort; }
            set
            {
                if (this._dontApplyChronologicalSort == value)
                {
                    this._dontApplyChronologicalSort = !value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Indique si le bien est marqué comme obsolette
        /// En cas de bien fille de copropriété, le marquage est repercuté sur le bien mère
        /// </summary>
        public bool Obsolete
        {
            get { return this._da_obsl; }
            set
            {
                if (this._da_obsl != value)
                {
                    this._da_obsl = value;
                    this.NotifyPropertyChanged("Obsolete");
                }
            }
        }


        /// <summary>
        /// Indique si le bien actif
        /// En cas de bien fille de copropriété, le marquage est repercuté sur le bien mère
        /// </summary>
        public bool BienActif {
            // Plain inverse of Obsolete in both directions.
            get { return !Obsolete; }
            set { Obsolete = !value; }
        }

        /// <summary>
        /// Retourne l'adresse principale par rapport à la collection d'adresses du bien
        /// </summary>
        public Adresse AdressePrincipale
        {
            // Adresses must be non-null. For a daughter this reads the mother's collection.
            get { return Adresses.GetAdressePrincipale(); }
        }

        /// <summary>
        /// Indique si le bien courant est une copropriété possèdant une parcelle indivise.
        /// </summary>
        public bool HasParcelleIndivise
        {
            get
            {
                return _hasParcelleIndivise;
            }
            // Set only by CalculerSurfaceHorsParcelleindivise, so it reflects the last surface
            // computation.
            private set
            {
                if (_hasParcelleIndivise != value)
                {
                    _hasParcelleIndivise = value;
                    NotifyPropertyChanged("HasParcelleIndivise");
                }
            }
        }

        public string Libelle
        {
            get
            {
                return String.Format("{0} {1}", Genre, Ville);
            }
        }

        [DataMapField("da_sha_fr", "*LHECTARES", "NFL:*HH")]
        string ISurfaceCadastrale.HectaresEnLettres
        {
            get
            {
                // Spells out the stored DA_SHA without recomputing it, so the result is whatever
                // the last surface computation left.
                return NombreToLettres.Convert(_da_sha);
            }
        }

        [DataMapField("da_sa_fr", "*LARES", "NFL:*AA")]
        string ISurfaceCadastrale.AresEnLettres
        {
            get
            {
                return NombreToLettres.Convert(_da_sa);
            }
        }

        [DataMapField("da_sca_fr", "*LCENTIARES", "NFL:*CC")]
        string ISurfaceCadastrale.CentiaresEnLettres
        {
            get
            {
                return NombreToLettres.Convert(_da_sca);
            }
        }

        /// <summary>
        /// Retourne vrai si c'est un bien fille de copropriété.
        /// </summary>
        public bool IsFilleCopropriete
        {
            // A bien is a daughter only when its mother number is positive. A daughter made from
            // an unsaved mother with Id -1 is therefore not a daughter.
            get { return _da_numori > 0; }
        }

        /// <summary>
        /// Retourne l'objet copropriété du bien courant.
        /// Retourne nulle si le bien n'est pas une copropriété.
        /// </summary>
        public Copropriete Copropriete
        {
            get
            {
                // Loaded lazily. While the result stays null, the lookup repeats on every read. A
                // daughter loads its mother bien and takes its Copropriete, a mother loads its
                // own, and a standard bien stays null.
                if (_copro == null)
                {
                    if (IsFilleCopropriete)
                    {
                        Bien coproMere = GetBien(CoproprieteMereNum);
                        if (coproMere != null)
                            _copro = coproMere.Copropriete;
                    }
                    else if (IsCopropriete)
                        _copro = Copropriete.GetCopropriete(this);

                    // The copropriété found is listened to so its change notifications reach this
                    // bien.
                    StartListening(_copro);
                }
                return _copro;
            }
            set
            {
                // Swapping the object moves the listening from the old object to the new one.
                StopListening(_copro);
                _copro = value;
                StartListening(_copro);
            }
        }

        /// <summary>
        /// Permet de savoir si la copropriété doit se rafraichir indépendamment du module copropriété, juste sur le module descriptif (Niker le bien mais pas la copro).
        /// Marche que dans le cas où on duplique une copropriété.
        /// </summary>
        public bool ShouldRefreshCoproForUIOnly
        {
            get
            {
                return _shouldRefreshCoproForUIOnly;
            }
            set
            {
                _shouldRefreshCoproForUIOnly = value;
            }
        }

        public int IconIndex
        {
            get { return 69; }
        }

        /// <summary>
        /// Type du bien
        /// </summary>
        public TypeBien TypeBien
        {
            get
            {
                // DA_SICOPRO true gives CoproMere whatever the mother number. Otherwise a positive
                // mother number gives CoproFille, and anything else gives Standard.
                return IsFilleCopropriete && _da_sicopro == false ? TypeBien.CoproFille : _da_sicopro == true ? TypeBien.CoproMere : TypeBien.Standard;
            }
            set
            {
                // Only the flag is written: setting CoproFille or Standard both clear it, and
                // CoproprieteMereNum alone then decides between those two.
                bool isCopro = value == TypeBien.CoproMere;
                if (this._da_sicopro != isCopro)
                {
                    this._da_sicopro = isCopro;
                    this.NotifyPropertyChanged("TypeBien");
                }
            }
        }

        /// <summary>
        /// Indique si le bien a un jour d'edd renseigné ou non
        /// </summary>
        public bool HasEDD
        {
            get
            {
                // True when the copropriété has at least one RCP EDD or at least one volume EDD;
                // false when there is no copropriété.
                if (this.Copropriete != null)
                    return (this.Copropriete.EDDRcps != null && this.Copropriete.EDDRcps.Count() > 0) || (this.Copropriete.EDDVolumes != null && this.Copropriete.EDDVolumes.Count() > 0);
                return false; 
            }
        }

        /// <summary>
        /// Retourne le numéro du bien
        /// Attention a ne pas confondre avec le numero interne à la base
        /// </summary>
        public decimal NumeroBien
        {
            get
            {
                // Same value as Id and PrimaryKey.
                return _da_num;
            }
        }

        /// <summary>
        /// Retourne le nom du SPF associé au bien concerné.
        /// </summary>
        public string CodeSages
        {
            get
            {
                // This property and the next three read the principal address and return an empty
                // string when there is none. Adresses must be non-null.
                Adresse adr = Adresses.GetAdressePrincipale();
                if (adr != null)
                    return adr.CodeSages;
                return string.Empty;
            }
        }

        public string CodeCommune
        {
            get
            {
                Adresse adr = Adresses.GetAdressePrincipale();
                if (adr != null)
                    return adr.CodeCommune;
                return string.Empty;
            }
        }

        public string LibelleSages
        {
            get
            {
                Adresse adr = Adresses.GetAdressePrincipale();
                if (adr != null)
                    return adr.LibelleSages;
                return string.Empty;
            }
        }

        public string LibelleCommune
        {
            get
            {
                Adresse adr = Adresses.GetAdressePrincipale();
                if (adr != null)
                {
                    // The commune label from topad data is preferred over the typed label when it
                    // is set.
                    if (!string.IsNullOrEmpty(adr.LibelleCommuneFromTopad))
                        return adr.LibelleCommuneFromTopad;
                    return adr.LibelleCommune;
                }
                return string.Empty;
            }
        }

        public string CheckValidStructure(bool isServitude = false)
        {
            // Returns null when every rule passes, otherwise the message of the first failing
            // rule. In servitude mode the address check and the Perval type check are skipped.
            string msgValidAdr = string.Empty;
            if (Obsolete)
                return "Ce bien est obsolète, vous ne devriez plus l'utiliser.";
            else if (isServitude == false && IsAdressePrincipaleValid(out msgValidAdr) == false)
                return msgValidAdr;
            else
                if (IsBienAvecVillePerimee() == true)
                {
                    return "Votre bien est sur une commune rattachée, veuillez vérifier les informations saisies dans votre fiche.";
                }
                else
                {
                    // When IsAlsaceMoselle is false, the SPF state is checked, inactive codes
                    // included. Any non-empty state label stops validation and is returned.
                    if (!IsAlsaceMoselle())
                    {
                        CodeSages sages = Business.CodeSages.GetSagesMemeInactif(this.CodeSages);
                        if (sages != null)
                        {
                            string messageEtatSages = string.Empty;
                            // For a merged SPF with a current replacement, the address and the
                            // cadastre communes are updated and the bien is saved. Calling this
                            // method can therefore write to the database. The returned message
                            // names the former service.
                            if (sages.EtatSages == EtatSages.Fusion)
                            {
                                CodeSages newSages = Business.CodeSages.GetSages(this.CodeSages);
                                if (newSages != null)
                                {
                                    UpdateAdresseFromSages(newSages);
                                    UpdateCodeCommuneCadastresFromBien();
                                    Save();
                                    messageEtatSages = SpfMajMessage + sages.LibelleEtatSages.Replace(SpfServiceMessage, SpfPrecedentServiceMessage + "(" + sages.Nom + ")");
                                }
                                else
                                    messageEtatSages = sages.LibelleEtatSages;
                            }
                            else
                            {
                                messageEtatSages = sages.LibelleEtatSages;
                            }
                            if (!string.IsNullOrEmpty(messageEtatSages))
                                return messageEtatSages;
                        }
                    }
                    // Daughters check the mother's cadastres instead of their own.
                    if (IsFilleCopropriete && Copropriete != null)
                    {
                        if (Copropriete.CoproprieteMere.Cadastres == null || Copropriete.CoproprieteMere.Cadastres.Count == 0)
                            return "Aucun cadastre n'existe pour ce bien";
                    }
                    else
                    {
                        if (Cadastres == null || Cadastres.Count == 0)
                            return "Aucun cadastre n'existe pour ce bien";
                    }
                    // Without a copropriété, structured effets relatifs must exist, and a Perval
                    // type must be set unless in servitude mode.
                    if (Copropriete == null)
                    {
                        if (IsEffetRelatifsStructure && (EffetsRelatifs == null || EffetsRelatifs.Count == 0))
                            return "Aucun effet relatif n'existe pour ce bien";
                        else if (isServitude == false && TypeBienPerval == EnumTypeBienPerval._)
                        {
                            return "Aucun type n'a été affecté au bien";
                        }
                        return null;
                    }
                    else
                    {
                        if (IsFilleCopropriete && (Lots == null || !Lots.Any()))
                            return "Aucun lot n'est attaché à ce bien";

                        // Daughters check their own EDD list; mothers check every EDD of the
                        // copropriété.
                        IEnumerable<Edd> Edds = null;
                        if (IsFilleCopropriete)
                            Edds = this.GetEDDS();
                        else
                            Edds = Copropriete.GetEDDs();

                        if (Edds == null)
                            return "Aucun Edd n'existe pour ce bien";
                        else if (!Edds.Any())
                            return "Aucun Edd n'existe pour ce bien";
                        else
                        {
                            // Each EDD needs constituents, and RCP and volume EDDs need resultant
                            // lots.
                            foreach (Edd item in Edds)
                            {
                                if (item.CadastresConstituants.Count == 0 && (item.LotsConstituants != null && item.LotsConstituants.Count == 0))
                                    return "Un Edd n'a pas de constituant";
                                if (item.TypeEDD == TypeEdd.EddRcp && item.LotsResultants.Count == 0)
                                    return "Un Edd Rcp n'a pas de lots résultants";
                                if (item.TypeEDD == TypeEdd.EddVol && item.LotsResultants.Count == 0)
                                    return "Un Edd Volume n'a pas de lots résultants";
                            }

                            // Collects the Id of every lot that is a constituent or resultant of
                            // any EDD. Every lot of this bien must appear in it, and every
                            // cadastre must belong to an RCP or volume EDD.
                            List<Decimal> lotsOrigine = new List<decimal>();
                            foreach (Edd item in Edds)
                            {
                                if (item.LotsConstituants != null)
                                    foreach (Lot lot in item.LotsConstituants)
                                        lotsOrigine.Add(lot.Id);
                                if (item.LotsResultants != null)
                                    foreach (Lot lot in item.LotsResultants)
                                        lotsOrigine.Add(lot.Id);
                            }

                            foreach (Lot lot in Lots)
                            {
                                if (!lotsOrigine.Contains(lot.Id))
                                {
                                    if (lot.IsVolume)
                                        return "Le volume " + lot.Numero + " n'est attaché à aucun Edd";
                                    return "Le lot Rcp " + lot.Numero + " n'est attaché à aucun Edd";
                                }
                            }

                            foreach (Cadastre cadastre in Cadastres)
                            {
                                if (!cadastre.EDDRcps.Any() && !cadastre.EDDVolumes.Any())
                                    return "Le cadastre " + cadastre.Section + cadastre.Numero + " n'est attaché à aucun Edd";
                            }

                            return null;
                        }
                    }
                }
        }

        public bool IsAlsaceMoselle()
        {
            // Decided by the département of the principal address; false when there is no
            // principal address.
            Adresse adr = Adresses.GetAdressePrincipale();
            if (adr != null)
                return DataHelper.IsAlsaceMoselle(adr.Departement);
            return false;
        }
        /// <summary>
        /// Permet de savoir si le bien en cours est une ville pérmiée
        /// </summary>
        /// <returns></returns>
        public bool IsBienAvecVillePerimee()
        {
            // True when, for at least one address, exactly one matching commune is found in the
            // period-commune lookup. Zero or several matches leave the result unchanged, and once
            // true it stays true.
            bool result = false;
            foreach (Adresse adresse in Adresses)
            {
                if (adresse != null)
                {
                    CPostCollection col = CPostCollection.FromCodePostalVilleCommunePerimeeUniquement(adresse.CodePostal, adresse.LibelleCommune, adresse.Departement + adresse.CodeCommune);

                    // Dans le cas d'une commune rattachée, et que l'on a bien le code commune dans le code Insee, on a le spf associé
                    // OK aussi pour le cas Copro Fille
                    // Pour un cas standard, le code Commune n'est pas dans la base des evenements publication (Donc pas de spf associé)
                    // Ce cas ne devrait plus arriver avec le nouveaub code
                    if (!col.Any())
                    {
                        // On recherche la commune à partir du nom de la commune seul
                        col = CPostCollection.FromCodePostalVilleCommunePerimeeUniquement(adresse.CodePostal, adresse.LibelleCommune, null);
                    }


                    if (col.Any())
                    {
                        if (col.Count == 1)
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Permet d'affecter un SPF pour un bien en Alsace Moselle afin que le dépot des liasses soit possible des la saisie du bien. 
        /// </summary>
        /// <returns></returns>
        public bool ForcerAffectationBureauFoncier()
        {
            // Runs only when IsAlsaceMoselle is true and the principal address has no SPF code.
            // The bureau is assigned only when exactly one matches the commune and département.
            // Nothing is saved here.
            if (IsAlsaceMoselle())
            {
                Adresse adresse = Adresses.GetAdressePrincipale();
                if (adresse != null)
                {
                    if (string.IsNullOrEmpty(adresse.CodeSages))
                    {
                        var result = AlfiBureauCollection.GetBureauxFromCommuneEtDpt(adresse.LibelleCommuneFromTopad, adresse.Departement);
                        if (result.Count() == 1)
                        {
                            adresse.CodeSages = result.ToList().Single().CodeBureau;
                            adresse.LibelleSages = result.ToList().Single().BureauLf;
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Indique si le bien est rattaché à un SPF valide.
        /// </summary>
        /// <returns></returns>
        public bool IsAdressePrincipaleValid()
        {
            string msg = string.Empty;
            return IsAdressePrincipaleValid(out msg);
        }

        /// <summary>
        /// Indique si le bien est rattaché à un SPF valide.
        /// Renseigne une erreur dans la Out errorMsg
        /// </summary>
        /// <returns></returns>
        public bool IsAdressePrincipaleValid(out string errorMsg)
        {
            // The reason is appended to this prefix. Checks run in order: addresses exist, a
            // principal address exists, commune and postal code are set, and an SPF code is set
            // unless IsAlsaceMoselle is true.
            errorMsg = "Adresse invalide : ";

            if(Adresses == null || Adresses.Count == 0)
            {
                errorMsg += "pas d'adresse.";
                return false;
            }

            Adresse adr = Adresses.GetAdressePrincipale();
            if (adr == null) {
                errorMsg += "pas d'adresse principale.";
                return false;
            }
            else if (string.IsNullOrEmpty(adr.LibelleCommune) || string.IsNullOrEmpty(adr.CodePostal))
            {
                errorMsg += "l'adresse principale n'est pas valide (pas de nom de commune ou de code postal).";
                return false;
            } else if (string.IsNullOrEmpty(adr.CodeSages) && !IsAlsaceMoselle()) {
                errorMsg += "l'adresse principale n'est pas valide (pas de Service de la Publicité Foncière).";
                return false;
            }
            return true;
        }

        public bool CanAddEdd()
        {
            // Only mothers with a valid principal address may receive an EDD.
            return TypeBien == TypeBien.CoproMere && IsAdressePrincipaleValid();
        }

        public void UpdateAdresseFromCH(ToPad topad)
        {
            // Copies the topad data onto the principal address only when topad has an SPF code.
            // LibelleSages is then replaced by the name from the lookup, or emptied when the code
            // is unknown. Nothing is saved here.
            if (Adresses != null && Adresses.Count > 0)
            {
                Adresse adr = Adresses.GetAdressePrincipale();
                if (adr != null && topad != null && !string.IsNullOrEmpty(topad.CodeSages))
                {
                    // Update commune, code sages lib
                    adr.CodeCommune = topad.CodeCommune;
                    adr.CodeSages = topad.CodeSages;
                    adr.LibelleCommuneFromTopad = topad.Libelle;
                    adr.LibelleSages = topad.LibelleSages;
                    // Update adresse 
                    if (!string.IsNullOrEmpty(adr.CodeSages)) // Qui ne doit pas être null !
                    {
                        CodeSages sages = Business.CodeSages.GetSages(adr.CodeSages);
                        if (sages != null)
                            adr.LibelleSages = sages.Nom;
                        else
                            adr.LibelleSages = "";
                    }
                    else
                        adr.LibelleSages = "";
                }
            }
        }

        public void UpdateAdresseFromSages(CodeSages sages)
        {
            // Unlike UpdateAdresseFromCH, the principal address is saved immediately. Nothing
            // happens for a null sages or an empty code.
            if (Adresses != null && Adresses.Count > 0)
            {
                Adresse adr = Adresses.GetAdressePrincipale();
                if (adr != null && sages != null && !string.IsNullOrEmpty(sages.Code))
                {
                    adr.CodeSages = sages.Code;
                    adr.LibelleSages = sages.Nom;
                    adr.Save();
                }
            }
        }

        private void UpdateSection()
        {
            if (Cadastres != null)
            {
                // Each cadastre refreshes its own section.
                for (int i = 0; i < Cadastres.Count; i++)
                    Cadastres[i].UpdateSection();
            }
        }

        // Met à jour les cadastres avec les infos du spf associé au bien en cours.
        public void UpdateCodeCommuneCadastresFromBien()
        {
            // Only cadastres missing a commune code, commune label or postal code take all three
            // from the principal address; complete cadastres are left unchanged.
            if (Cadastres != null && Cadastres.Count > 0 && Adresses != null && Adresses.Count > 0)
            {
                Adresse adr = Adresses.GetAdressePrincipale();
                if (adr != null && !string.IsNullOrEmpty(adr.CodeCommune) && !string.IsNullOrEmpty(adr.LibelleCommune))
                {
                    foreach (Cadastre cadastre in Cadastres)
                        if (string.IsNullOrEmpty(cadastre.CodeCommune) || string.IsNullOrEmpty(cadastre.LibelleCommune) || string.IsNullOrEmpty(cadastre.CodePostal))
                        {
                            cadastre.LibelleCommune = adr.LibelleCommune;
                            cadastre.CodeCommune = adr.CodeCommune;
                            cadastre.CodePostal = adr.CodePostal;
                        }
                }
            }
        }

        // Utilisé uniquement par le bien mère d'une copropriété
        // Renvoie un nouveau Bien en mode fille de copropriété
        public static Bien SelectionnerLots(Bien copropriete, IEnumerable<Lot> lots)
        {
            // A null or empty selection returns null without creating anything.
            if (lots == null || lots.Count() == 0)
                return null;

            // On crée le bien fille
            Bien bien = new Bien(copropriete);
            // On renseigne le bien en fille de copropriété

            string numlots = string.Empty;
            // The label lists lot numbers in numeric order. For example, genre "Résidence" with
            // lots 10, 2 and 1 gives "Résidence(1,2,10)".
            foreach (var lot in lots.OrderBy(l => l.NumDecimal))
            {
                if (string.IsNullOrEmpty(numlots))
                    numlots = lot.Numero;
                else
                    numlots += "," + lot.Numero;
            }
            bien.Genre = copropriete.Genre + "(" + numlots + ")";
            bien.Euro = copropriete.Euro;
            bien.Modele = copropriete.Modele;
            bien.IsVolume = copropriete.IsVolume;
            // 2011-03-22: Pour les bien fille de copropriété, on affiche les EffetRelatifs structurés uniquement
            bien.IsEffetRelatifsStructure = true;
            bien.Dacode = copropriete.Dacode;
            bien.CriteresDeRechercheRapide = copropriete.CriteresDeRechercheRapide;
            bien._da_adr = copropriete._da_adr;
            bien._da_adr2 = copropriete._da_adr2;
            bien._da_codpo = copropriete._da_codpo;
            bien._da_ville = copropriete._da_ville;
            // The first save gives the daughter its number before any lot is linked; the bien is
            // saved again after linking. The copropriété needs a positive Id, otherwise the new
            // bien is not a daughter and LotsOrigine is null.
            bien.Save();

            foreach (Lot lot in lots)
            {
                // On crée tous les lots (physiques) du bien fille de coproprité
                bien.LotsOrigine.Add(lot);
            }

            bien.Save();

            return bien;
        }

        /// <summary>
        /// Indique le bien est lié à un acte ou non
        /// </summary>
        public bool IsFreeFromActe
        {
            get
            {
                // Variable indiquant si le bien est libre ou non ( Pas lié à un acte)
                if (!_isFreeFromActe.HasValue)
                {
                    // Computed once and cached. A mother is tied to an acte if any daughter has an
                    // acte. Other biens use the loaded ActesLies when available, otherwise an acte
                    // count query.
                    _isFreeFromActe = true;
                    if (IsCopropriete)
                    {
                        BienCollection filles = BienCollection.GetBiensEnfants(this.Id);
                        if (filles != null && filles.Count > 0)
                        {
                            foreach (Bien b in filles)
                            {
                                if (ActesBien.GetBienActesCount(b.Id) > 0)
                                    _isFreeFromActe = false;
                            }
                        }
                    }
                    else
                    {
                        if (_actesLies != null)
                            _isFreeFromActe = _actesLies.Length == 0;
                        else if (ActesBien.GetBienActesCount(this.Id) > 0)
                            _isFreeFromActe = false;
                    }
                }
                return _isFreeFromActe.Value;
            }
        }

        /// <summary>
        /// Mise à jour de la surface cadastrale du bien dans le cas où ce dernier possede un perval XML(module 4.1)
        /// </summary>
        public void UpdateSurfaceCadastrale4_1()
        {
            UpdateSurfaceCadastrale4_1(false);
        }

        public void UpdateSurfaceCadastrale4_1(bool forceUpdate)
        {
            if (DetailsPerval != null && DetailsPerval.ActiveObject != null)
            {
                // Sum of the Surface of every cadastre.
                decimal surfaceCadastre = Cadastres.Sum(o => o.Surface);
                // The total surface is overwritten only when it is zero or when forced. A local's
                // land surface is filled only when it is zero, with the sum truncated to an int.
                if (DetailsPerval.ActiveObject.SurfaceCadastraleTotale == 0
                    || forceUpdate)
                {
                    DetailsPerval.ActiveObject.SurfaceCadastraleTotale = surfaceCadastre;
                }
                if (DetailsPerval.ActiveObject is Local && (DetailsPerval.ActiveObject as Local).SurfaceTerrainInteger == 0)
                    (DetailsPerval.ActiveObject as Local).SurfaceTerrain = (int)surfaceCadastre;
            }
        }

        /// <summary>
        /// Represente le type de fond associé à un bien
        /// Valeur indifini ou pas dupponible
        /// Type fond dominant
        /// Type fond servant
        /// </summary>
        public decimal FondType
        {
            get
            {
                return _da_typsrv;
            }
            set
            {
                if (_da_typsrv != value)
                {
                    _da_typsrv = value;
                    NotifyPropertyChanged("FondType");
                }
            }
        }

        public enum TypeFondServitude
        {
            [System.ComponentModel.Description("Indeterminé")]
            _ = 0,
            [System.ComponentModel.Description("Fonds dominant")]
            FondDominant = 1,
            [System.ComponentModel.Description("Fonds servant")]
            FondServant = 2,
        }

        public TypeFondServitude TypeFond
        {
            get
            {
                // The stored decimal is cast to the enum: 0, 1 and 2 map to named members, and any
                // other value gives an unnamed enum value.
                return (TypeFondServitude)_da_typsrv;
            }
        }

        /// <summary>
        /// Méthode permettant de selectionner un cadastre et l'affecter a un bien afin de contrer
        /// le comportement de l'édition de l'acte qui se charge de sortir tous les cadastres du bien
        /// </summary>
        public static Bien SelectionnerCadEFr(Bien bien, IEnumerable<Cadastre> cadastres, IEnumerable<EffetRelatif> effetsRelatifs, Bien.TypeFondServitude typeFond)
        {
            // True when there is no selection, or when every cadastre of the bien has its Id in
            // the selection. The effets relatifs test works the same way.
            bool cadastresEquals = cadastres == null || bien.Cadastres.All(c1 => cadastres.Any(c2 => c1.Id == c2.Id));
            bool effetRelatifsEquals = effetsRelatifs == null || bien.EffetsRelatifs.All(c1 => effetsRelatifs.Any(c2 => c1.Id == c2.Id));

            // The bien is reused for a daughter or when the selection covers every cadastre. Only
            // new, unsaved effects missing from the selection are removed; saved effects stay.
            if (bien.TypeBien == TypeBien.CoproFille || cadastresEquals)
            {
                if (!effetRelatifsEquals)
                {
                    List<EffetRelatif> effetsRelatifsToRemove = bien.EffetsRelatifs.Where(e => !effetsRelatifs.Any(o => o.Id == e.Id) && e.IsNew()).ToList();
                    foreach (EffetRelatif effetRelatif in effetsRelatifsToRemove)
                    {
                        bien.EffetsRelatifs.Remove(effetRelatif);
                    }
                }
                return bien;
            }
            else
            {
                // A partial selection produces a saved duplicate restricted to the chosen
                // cadastres and effects, flagged DaServCopy. For example, a bien with cadastres A
                // and B and a selection of A gives a new bien with only A.
                Bien ducBien = bien.Duplicate(cadastres.ToList(), effetsRelatifs == null ? null : effetsRelatifs.ToList());
                ducBien.DaServCopy = true;
                ducBien.Save();
                return ducBien;
            }
        }

        /// <summary>
        /// Propriétaires du bien pour l'état descriptif de division 3.0
        /// </summary>
        public IList<Client> Proprietaires
        {
            get
            {
                if (_proprietaires == null)
                {
                    // SraNum is read on first load only and the result is cached, so SraNum must
                    // be set before the first read.
                    _proprietaires = ClientsImmeuble.FromBien(this, SraNum);
                    RegisterChild(_proprietaires, "Proprietaires");
                }
                return _proprietaires;
            }
        }

        /// <summary>
        /// Numero de sous dossier actif pour un bien
        /// </summary>
        public decimal SraNum
        {
            get;
            set;
        }

        /// <summary>
        /// Nom du bien. Utilisé pour l'edition du 3.0
        /// </summary>
        public string Nom
        {
            get
            {
                return Genre;
            }
        }

        /// <summary>
        /// Ville de l'adresse principale du bien.
        /// Utilisé pour l'édition du 3.0
        /// </summary>
        public string AdressePrincipaleVille
        {
            get
            {
                if (AdressePrincipale != null)
                    return AdressePrincipale.LibelleCommune;
                return string.Empty;
            }
        }

        /// <summary>
        /// Addresse formatée de l'addresse principale du bien.
        /// Utilisé pour l'édition du 3.0
        /// </summary>
        public string AdressePrincipaleAdresse
        {
            get
            {
                if (AdressePrincipale != null)
                    return AdressePrincipale.Libelle;
                return string.Empty;
            }
        }

        public static IEnumerable<IPervalObject> GetIPervalObjectFromBienActe(Bien bienWinnot)
        {
            // A non-daughter without EDD yields itself. A daughter yields its distinct active
            // lots, volumes included, unlike PervalObjects. A non-daughter with EDDs yields
            // nothing.
            if (!bienWinnot.IsFilleCopropriete && !bienWinnot.HasEDD)
            {
                yield return bienWinnot;
            }

            else if (bienWinnot.IsFilleCopropriete == true)
            {
                foreach (Lot lot in bienWinnot.LotsActifs.Distinct())
                {
                    yield return lot;
                }
            }
        }

        public SelecteurDetailBien DetailsPerval
        {
            get
            {
                // Deserialized on first read and watched. Every change serializes the object again
                // into _da_descxml, so the stored column follows the object.
                if (_detailPerval == null)
                {
                    _detailPerval = (this as IPervalObject).ImporterDetailsBien();
                    _detailPerval.PropertyChanged += _detail_PropertyChanged;
                }
                return _detailPerval;
            }
            set
            {
                // Stores the XML of the given value, then replaces the cached object with a fresh
                // one deserialized from that XML. Later changes to the instance that was passed in
                // are not tracked. The update also runs when the XML is empty.
                string xmlValue = XmlSerialization.ToXmlString(value);
                if (_da_descxml != xmlValue || string.IsNullOrEmpty(xmlValue))
                {
                    _da_descxml = xmlValue;
                    if (_detailPerval != null)
                        _detailPerval.PropertyChanged -= _detail_PropertyChanged;
                    _detailPerval = (this as IPervalObject).ImporterDetailsBien();
                    _detailPerval.PropertyChanged += _detail_PropertyChanged;
                    NotifyPropertyChanged("DetailsPerval");
                }
            }
        }

        private void _detail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The whole object is serialized again on each property change. Only an actual
            // difference updates the column and raises a notification.
            string xmlValue = XmlSerialization.ToXmlString(_detailPerval);
            if (_da_descxml != xmlValue)
            {
                _da_descxml = xmlValue;
                NotifyPropertyChanged("DetailsPerval");
            }
        }

        SelecteurDetailBien IPervalObject.ImporterDetailsBien()
        {
            // An empty column gives a default object; otherwise the XML is deserialized.
            if (string.IsNullOrEmpty(_da_descxml))
                return new SelecteurDetailBien();
            return XmlSerialization.LoadFromString<SelecteurDetailBien>(_da_descxml, true);
        }

        public EnumTypeBienPerval TypeBienPerval
        {
            get
            {
                // Reading or writing the type creates DetailsPerval if it is not already loaded.
                return DetailsPerval.TypeBien;
            }
            set
            {
                if (DetailsPerval.TypeBien != value)
                {
                    DetailsPerval.TypeBien = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string DescriptionPerval
        {
            get
            {
                return _da_genre;
            }
        }

        public TypePervalObject TypePervalObject
        {
            get { return TypePervalObject.Bien; }
        }

        public decimal PrimaryKey
        {
            get
            {
                return _da_num;
            }
            set
            {
                // Sets the key without raising a notification, unlike Id.
                _da_num = value;
            }
        }

        bool IPervalObject.HasDescriptifPerval
        {
            get
            {
                // Only standard biens carry their own Perval description.
                return !IsCopropriete && !IsFilleCopropriete;
            }
        }

        public decimal Surface
        {
            // Square metres: 10000 per hectare and 100 per are, so 2 ha 11 a 10 ca gives 21110.
            // Each read recomputes the stored components three times.
            get { return 10000 * Hectares + 100 * Ares + Centiares; }
        }
        public decimal SurfaceAvecParcellesIndivises
        {
            get { return 10000 * HectaresTotal + 100 * AresTotal + CentiaresTotal; }
        }

        #region IEffetRelatifContainer Implémentation

        Bien IEffetRelatifContainer.Bien
        {
            get
            {
                // A daughter's effets relatifs belong to the mother, so the mother is returned for
                // a daughter with a loaded copropriété.
                return IsFilleCopropriete && Copropriete != null ? Copropriete.CoproprieteMere : this;
            }
        }

        bool IEffetRelatifContainer.IsEffetRelatifLibreSupported
        {
            // Free-text effets relatifs are available only for standard biens.
            get { return !(IsCopropriete || IsFilleCopropriete); }
        }

        public static string TexteEffetRelatif(IList<EffetRelatif> effetRelatifs, bool isEffetRelatifLibreSupported)
        {
            // Each text is followed by a newline, with a blank line between entries; "A" and "B"
            // give "A\n\nB\n". Returns empty when the list is null or free text is not supported.
            if (effetRelatifs != null && isEffetRelatifLibreSupported)
            {
                StringBuilder result = new StringBuilder();
                foreach (EffetRelatif effetGenerique in effetRelatifs)
                {
                    if (result.Length != 0)
                        result.Append(Environment.NewLine);
                    result.Append(effetGenerique.Texte);
                    result.Append(Environment.NewLine);
                }
                return result.ToString();
            }
            return String.Empty;
        }

        #endregion

        string IWinnotEntity.DocumentDisplayName
        {
            get
            {
                // Shows genre and city when both are set, otherwise the genre alone, which can be
                // null.
                if (_da_genre != null && _da_ville != null)
                    return _da_genre + " " + _da_ville;
                return _da_genre;
            }
        }

        string IWinnotEntity.DocumentCategory
        {
            get { return "Biens"; }
        }

        /// <summary>
        /// Methode uniquement utilisée pour rafraichir l'affichage des descriptifs
        /// A ne pas utiliser pour tout et n'importe quoi !
        /// </summary>
        public void RaiseNotifyPropertyChangedEvent()
        {
            // An empty property name makes bindings refresh every property.
            NotifyPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Méthode retournant la liste des actes lies au bien
        /// </summary>
        public Acte[] ActesLies
        {
            get
            {
                // Cached per instance after the first read. A mother collects the actes of its
                // daughters; any other bien collects its own.
                if (_actesLies == null)
                {
                    List<Acte> actesLies = new List<Acte>();
                    if (IsCopropriete)
                    {
                        // Daughters are found with a read-only query that reads keys only,
                        // filtered on not being a copropriété and on having this bien as mother.
                        Query<Bien> q = new Query<Bien>();
                        q.AsReadOnly();
                        q.WithFetchOptions(CriteriaFetchOptions.LimitToPKs);
                        q.AddFilter(b => b.IsCopropriete, false);
                        q.AddFilter(b => b.CoproprieteMereNum, Id);

                        decimal[] filles = q.Select(b => b.Id).ToArray();
                        int colcount = filles.Count();
                        // Daughter numbers are passed in batches of 100. For example, 250
                        // daughters give 2.5, rounded up to 3 batches: 0–99, 100–199 and 200–249.
                        double count = colcount / 100d;
                        double nombre = Math.Ceiling(count);
                        for (int i = 1; i <= nombre; i++)
                        {
                            decimal[] newcollection = null;
                            int val = i * 100;
                            int skip = val - 100 > 0 ? val - 100 : 0;

                            newcollection = filles.Skip(skip).Take(100).ToArray<decimal>();

                            foreach (Acte acte in ActesBien.GetActesBiens(newcollection))
                                actesLies.Add(acte);
                        }
                    }
                    else
                    {
                        foreach (Acte acte in ActesBien.GetActesBien(Id))
                            actesLies.Add(acte);
                    }
                    _actesLies = actesLies.ToArray();
                }
                return _actesLies;
            }
        }

        /// <summary>
        /// Méthodeà executée en dehors de la boucle UI
        /// </summary>
        /// <returns></returns>
        public List<Acte> GetActesLies()
        {
            // Not cached. Every call queries again and passes all numbers in a single call,
            // without batching.
            decimal[] filles;
            if (IsCopropriete)
            {
                Query<Bien> q = new Query<Bien>();
                q.AsReadOnly();
                q.WithFetchOptions(CriteriaFetchOptions.LimitToPKs);
                q.AddFilter(b => b.IsCopropriete, false);
                q.AddFilter(b => b.CoproprieteMereNum, Id);

                filles = q.Select(b => b.Id).ToArray();
            }
            else
            {
                filles = new decimal[] { Id };
            }

            return ActesBien.GetActesBiens(filles).OfType<Acte>().ToList();
        }
    }
}
