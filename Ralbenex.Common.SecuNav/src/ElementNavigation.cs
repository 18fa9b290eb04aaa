/*
 * Persisted navigation item that forms a tree. Each item is attached to a parent item, a Module or
 * an Ecran, and holds its own children in ElementsNavigation, which are loaded on demand in ORDRE
 * order. Linked objects are loaded lazily from their id fields, and setting an id drops the cached
 * object so the next read reloads it. The insert, move and reorder methods work on the sibling
 * list resolved by CollectionFreres, and a ListChanged handler renumbers Ordre after each
 * structural change. Access rights for the connected user are computed recursively and kept in a
 * static cache shared by all instances until ViderCache clears it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Serialization;
using Ralbenex.Common.Collections;
using Ralbenex.Common.Data;
using System.Collections.Generic;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// StoredObject base with a Guid key; the class-level StorageInfo names the table, key column
    /// and date columns that the persistence layer maps to.
    /// </summary>
    [StorageInfo("secunav.ELEMENT_NAVIGATION", "ID_ELEMENT_NAVIGATION", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    [Serializable]
    public class ElementNavigation : StoredObject<ElementNavigation, Guid>
    {
        /// <summary>
        /// Shared by every instance and keyed by element Id only. VerifierAccessibilite fills it,
        /// and ViderCache empties it for all items at once.
        /// </summary>
        private static SerializableDictionary<Guid, Boolean> _cacheAccessibilite = new SerializableDictionary<Guid, Boolean>();
        /// <summary>
        /// Where Ajouter places an item relative to this one: Debut at index 0, Avant at this
        /// item's Ordre, Sous as the last child of this item, Apres at Ordre + 1, and Fin at the
        /// end of the sibling list.
        /// </summary>
        public enum Position
        {
            Debut,
            Avant,
            Sous,
            Apres,
            Fin
        }

        #region champ
        /// <summary>
        /// In-memory flag only: Enabled has no StorageInfo attribute, so it is neither persisted
        /// nor notified.
        /// </summary>
        private bool _enabled = true;
        private String _libelle;
        private String _code;
        private Int32 _ordre;
        private Boolean _gardeContexte;
        private Int32 _depile;
        private Boolean _toutLeMonde;
        private Boolean _visibleSiInaccessible;
        private String _commentaire;

        /// <summary>
        /// Guid.Empty means no link of this kind. For the module link, which is a string id, null
        /// plays that role.
        /// </summary>
        private Guid _idElementNavigationParent = Guid.Empty;
        private ElementNavigation _elementNavigationParent;
        private Guid _idEcranDestination = Guid.Empty;
        private Ecran _ecranDestination;
        private String _idModule;
        private Module _module;
        private Guid _idEcran = Guid.Empty;
        private Ecran _ecran;
        private Guid _idDroit = Guid.Empty;
        private Droit _droit;
        /// <summary>
        /// Children of this item. The list is loaded on first read and watched by
        /// _elementsNavigation_ListChanged so that Ordre follows the list position.
        /// </summary>
        private StoredObjectList<ElementNavigation> _elementsNavigation;
        /// <summary>
        /// Sibling list cached by CollectionFreres. The DeplacerVers overloads reset it so that it
        /// is resolved again against the new owner.
        /// </summary>
        private StoredObjectList<ElementNavigation> _collectionFreres;

        /// <summary>
        /// Root ancestor and the ancestor directly under the root, computed together by
        /// ParcourirArborescence and cleared by _element_PropertyChanged.
        /// </summary>
        private ElementNavigation _elementNiveau1;
        private ElementNavigation _elementNiveau2;
        [XmlIgnore]
        private Hashtable _parametres;
        #endregion

        #region constructeur
        /// <summary>
        /// The ToutLeMonde field starts false, so setting it to true goes through the setter and
        /// raises a change notification. VisibleSiInaccessible already equals its default, so its
        /// setter raises nothing.
        /// </summary>
        public ElementNavigation()
        {
            ToutLeMonde = true;
            VisibleSiInaccessible = false;
        }
        #endregion

        #region propriétés
        [StorageInfo("LIBELLE")]
        public String Libelle
        {
            // Unlike the other setters, this one notifies even when the value is unchanged.
            set
            {
                _libelle = value;
                NotifyChange("Libelle");
            }
            get { return _libelle; }
        }

        [StorageInfo("CODE")]
        public String Code
        {
            set
            {
                if (value != _code)
                {
                    _code = value;
                    NotifyChange("Code");
                }
            }
            get { return _code; }
        }

        [StorageInfo("ORDRE")]
        public Int32 Ordre
        {
            set
            {
                if (value != _ordre)
                {
                    _ordre = value;
                    NotifyChange("Ordre");
                }
            }
            get { return _ordre; }
        }

        [StorageInfo("GARDE_CONTEXTE")]
        public Boolean GardeContexte
        {
            set
            {
                if (value != _gardeContexte)
                {
                    _gardeContexte = value;
                    NotifyChange("GardeContexte");
                }
            }
            get { return _gardeContexte; }
        }

        [StorageInfo("DEPILE")]
        public Int32 Depile
        {
            set
            {
                if (value != _depile)
                {
                    _depile = value;
                    NotifyChange("Depile");
                }
            }
            get { return _depile; }
        }

        [StorageInfo("TOUT_LE_MONDE")]
        public Boolean ToutLeMonde
        {
            set
            {
                if (value != _toutLeMonde)
                {
                    _toutLeMonde = value;
                    NotifyChange("ToutLeMonde");
                }
            }
            get { return _toutLeMonde; }
        }

        [StorageInfo("VISIBLE_SI_INACCESSIBLE")]
        public Boolean VisibleSiInaccessible
        {
            set
            {
                if (value != _visibleSiInaccessible)
                {
                    _visibleSiInaccessible = value;
                    NotifyChange("VisibleSiInaccessible");
                }
            }
            get { return _visibleSiInaccessible; }
        }

        [StorageInfo("COMMENTAIRE")]
        public String Commentaire
        {
            set
            {
                if (value != _commentaire)
                {
                    _commentaire = value;
                    NotifyChange("Commentaire");
                }
            }
            get { return _commentaire; }
        }

        public Boolean Enabled
        {
            set { _enabled = value; }
            get { return _enabled; }
        }

        [StorageInfo("ID_ELEMENT_NAVIGATION_PARENT")]
        public Guid IdElementNavigationParent
        {
            set
            {
                if (value != _idElementNavigationParent)
                {
                    _idElementNavigationParent = value;
                    _elementNavigationParent = null;
                    NotifyChange("IdElementNavigationParent");
                }
            }
            get { return _idElementNavigationParent; }
        }

        [PropertyStorageInfo(true, "IdElementNavigationParent")]
        public ElementNavigation ElementNavigationParent
        {
            // Keeps the id in step with the object: null stores Guid.Empty. It always notifies
            // under the id property's name, even when the parent is the same.
            set
            {
                _elementNavigationParent = value;
                if (_elementNavigationParent != null)
                {
                    _idElementNavigationParent = value.Id;
                }
                else
                {
                    _idElementNavigationParent = Guid.Empty;
                }
                NotifyChange("IdElementNavigationParent");
            }
            get
            {
                // While the load returns null, every read tries the load again, because null also
                // means "not cached".
                if (_elementNavigationParent == null)
                {
                    _elementNavigationParent = LoadLinkedInstanceFromId<ElementNavigation, Guid>(_idElementNavigationParent);
                }
                return _elementNavigationParent;
            }
        }

        [StorageInfo("ID_ECRAN_DESTINATION")]
        public Guid IdEcranDestination
        {
            set
            {
                if (value != _idEcranDestination)
                {
                    _idEcranDestination = value;
                    _ecranDestination = null;
                    NotifyChange("IdEcranDestination");
                }
            }
            get { return _idEcranDestination; }
        }

        [PropertyStorageInfo(true, "IdEcranDestination")]
        public Ecran EcranDestination
        {
            set
            {
                // Drops any cache entry whose key equals the current destination id before the
                // destination changes.
                if (_cacheAccessibilite.ContainsKey(_idEcranDestination))
                {
                    _cacheAccessibilite.Remove(_idEcranDestination);
                }
                _ecranDestination = value;
                if (_ecranDestination != null)
                {
                    // A change notification is raised only when the stored id actually changes,
                    // not merely when a different object is assigned.
                    if (_idEcranDestination != _ecranDestination.Id)
                    {
                        _idEcranDestination = _ecranDestination.Id;
                        NotifyChange("IdEcranDestination");
                    }
                }
                else
                {
                    if (_idEcranDestination != Guid.Empty)
                    {
                        _idEcranDestination = Guid.Empty;
                        NotifyChange("IdEcranDestination");
                    }
                }
            }
            get
            {
                // No load happens when no destination is set or when DontLazyLoad is on. In those
                // cases the getter returns whatever is cached, possibly null.
                if (_ecranDestination == null
                    && _idEcranDestination != Guid.Empty
                    && !DontLazyLoad
                    )
                {
                    _ecranDestination = Ecran.LoadInstanceFromId(_idEcranDestination);
                }
                        return _ecranDestination;
            }
        }

        [StorageInfo("ID_MODULE")]
        public String IdModule
        {
            set
            {
                if (value != _idModule)
                {
                    _idModule = value;
                    _module = null;
                    NotifyChange("IdModule");
                }
            }
            get { return _idModule; }
        }

        [PropertyStorageInfo(true, "IdModule")]
        public Module Module
        {
            set
            {
                _module = value;
                if (_module != null)
                {
                    if (_idModule != _module.Id)
                    {
                        _idModule = _module.Id;
                        NotifyChange("IdModule");
                    }
                }
                else
                {
                    if (_idModule != null)
                    {
                        _idModule = null;
                        NotifyChange("IdModule");
                    }
                }
            }
            get
            {
                // Unlike EcranDestination, the getter does not test the id before loading. Only
                // DontLazyLoad stops the call, even when _idModule is null.
                if (_module == null
                    && !DontLazyLoad
                    )
                {
                    _module = Module.LoadInstanceFromId(_idModule);
                }
                return _module;
            }
        }

        [StorageInfo("ID_ECRAN")]
        public Guid IdEcran
        {
            set
            {
                if (value != _idEcran)
                {
                    _idEcran = value;
                    _ecran = null;
                    NotifyChange("IdEcran");
                }
            }
            get { return _idEcran; }
        }

        [PropertyStorageInfo(true, "IdEcran")]
        public Ecran Ecran
        {
            set
            {
                _ecran = value;
                if (_ecran != null)
                {
                    if (_idEcran != _ecran.Id)
                    {
                        _idEcran = _ecran.Id;
                        NotifyChange("IdEcran");
                    }
                }
                else
                {
                    if (_idEcran != Guid.Empty)
                    {
                        _idEcran = Guid.Empty;
                        NotifyChange("IdEcran");
                    }
                }
            }
            get
            {
                // Unlike EcranDestination, this getter ignores DontLazyLoad and loads whenever
                // nothing is cached.
                if (_ecran == null)
                {
                    _ecran = LoadLinkedInstanceFromId<Ecran, Guid>(_idEcran);
                }
                return _ecran;
            }
        }

        [StorageInfo("ID_DROIT")]
        public Guid IdDroit
        {
            set
            {
                if (value != _idDroit)
                {
                    _idDroit = value;
                    _droit = null;
                    NotifyChange("IdDroit");
                }
            }
            get { return _idDroit; }
        }

        [PropertyStorageInfo(true, "IdDroit")]
        public Droit Droit
        {
            set
            {
                // Compares references, so assigning the same object again changes nothing and
                // raises no notification.
                if (value != _droit)
                {
                    _droit = value;
                    if (_droit != null)
                    {
                        _idDroit = _droit.Id;
                    }
                    else
                    {
                        _idDroit = Guid.Empty;
                    }
                    NotifyChange("IdDroit");
                }
            }
            get
            {
                if (_droit == null)
                {
                    _droit = LoadLinkedInstanceFromId<Droit, Guid>(_idDroit);
                }
                return _droit;
            }
        }

        [PropertyStorageInfo(true)]
        public StoredObjectList<ElementNavigation> ElementsNavigation
        {
            set
            {
                // The handler is removed from the old list and its ParentObject is cleared before
                // the new list is attached. After that, edits to the old list no longer renumber
                // or notify through this item.
                if (value != _elementsNavigation)
                {
                    if (_elementsNavigation != null)
                    {
                        _elementsNavigation.ListChanged -= new ItemListChangedEventHandler<ElementNavigation>(_elementsNavigation_ListChanged);
                        _elementsNavigation.ParentObject = null;
                    }
                    _elementsNavigation = value;
                    if (value != null)
                    {
                        _elementsNavigation.ListChanged += new ItemListChangedEventHandler<ElementNavigation>(_elementsNavigation_ListChanged);
                    }
                    NotifyChange();
                }
            }
            get
            {
                if (_elementsNavigation == null)
                {
                    // Loads the child rows by the ID_ELEMENT_NAVIGATION_PARENT column, sorted by
                    // ORDRE, and then subscribes so that later inserts and removals renumber them.
                    _elementsNavigation = LoadCollection<ElementNavigation>("ID_ELEMENT_NAVIGATION_PARENT", null, "ORDRE");
                    if (_elementsNavigation != null)
                    {
                        _elementsNavigation.ListChanged += new ItemListChangedEventHandler<ElementNavigation>(_elementsNavigation_ListChanged);
                    }
                }
                return _elementsNavigation;
            }
        }

        [PropertyStorageInfo(true)]
        public StoredObjectList<ElementNavigation> CollectionFreres
        {
            // Resolved once and kept until the item is moved. The owner is taken in this order: parent item, then module,
            // then screen. Stays null if none of them is set.
            get
            {
                if (_collectionFreres == null)
                {
                    // The id is tested before the linked property, so no lazy load is attempted
                    // for an owner kind that is not set. If the id is set but the load yields
                    // null, the next owner kind is tried.
                    if ((IdElementNavigationParent != Guid.Empty) && (ElementNavigationParent != null))
                    {
                        _collectionFreres = ElementNavigationParent.ElementsNavigation;
                    }
                    else if ((IdModule != null) && (Module != null))
                    {
                        _collectionFreres = Module.ElementsNavigation;
                    }
                    else if ((IdEcran != Guid.Empty) && (Ecran != null))
                    {
                        _collectionFreres = Ecran.ElementsNavigation;
                    }
                }
                return _collectionFreres;
            }
        }

        /// <summary>
        /// Means only "has no parent item": an item attached directly to a Module or Ecran counts
        /// as a root here.
        /// </summary>
        private Boolean EstElementRacine
        {
            get { return _idElementNavigationParent == Guid.Empty; }
        }

        public ElementNavigation ElementNiveau1
        {
            get
            {
                // Each recompute also subscribes to the found element's PropertyChanged, so any
                // later change on that element clears both cached levels.
                if (_elementNiveau1 == null)
                {
                    ParcourirArborescence();
                    if (_elementNiveau1 != null) _elementNiveau1.PropertyChanged += new PropertyChangedEventHandler(_element_PropertyChanged);
                }
                return _elementNiveau1;
            }
        }

        public ElementNavigation ElementNiveau2
        {
            get
            {
                // Null for an item that is itself a root, because ParcourirArborescence never
                // enters its loop in that case.
                if (_elementNiveau2 == null)
                {
                    ParcourirArborescence();
                    if (_elementNiveau2 != null) _elementNiveau2.PropertyChanged += new PropertyChangedEventHandler(_element_PropertyChanged);
                }
                return _elementNiveau2;
            }
        }

        [XmlIgnore]
        public Hashtable Parametres
        {
            set { _parametres = value; }
            get { return _parametres; }
        }
        #endregion

        #region méthode privée
        /// <summary>
        /// Walks up through parent items until it reaches an item with no parent id. Example chain
        /// R &lt;- A &lt;- B, started from B: the first pass gives niveau2 = B and niveau1 = A, the
        /// second gives niveau2 = A and niveau1 = R, and R ends the loop. The result is niveau1 = R
        /// and niveau2 = A. Every parent id on the path must load, because a null parent would end
        /// in a NullReferenceException.
        /// </summary>
        private void ParcourirArborescence()
        {
            ElementNavigation elementNiveau1 = this;
            ElementNavigation elementNiveau2 = null;
            while (!elementNiveau1.EstElementRacine)
            {
                elementNiveau2 = elementNiveau1;
                elementNiveau1 = elementNiveau1.ElementNavigationParent;
            }
            _elementNiveau1 = elementNiveau1;
            _elementNiveau2 = elementNiveau2;
        }
        #endregion

        #region events
        private void _element_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The next read of ElementNiveau1 or ElementNiveau2 recomputes both values from the
            // tree.
            _elementNiveau1 = null;
            _elementNiveau2 = null;
        }
        #endregion

        #region méthode interne
        /// <summary>
        /// Depth-first pre-order search over the descendants of this item, not the item itself.
        /// Each child's IdEcranDestination is tested before its own subtree is searched, and the
        /// first match wins. Returns null when nothing matches. Passing Guid.Empty matches the
        /// first descendant that has no destination.
        /// </summary>
        internal ElementNavigation ObtenirElementNavigation(Guid idEcran)
        {
            ElementNavigation elemNav = null;
            foreach (ElementNavigation elem in ElementsNavigation)
            {

                if (elem.IdEcranDestination == idEcran)
                {
                    return elem;
                }
                else
                {
                    elemNav = elem.ObtenirElementNavigation(idEcran);
                    if (elemNav != null)
                    {
                        return elemNav;
                    }
                }
            }
            return null;
        }
        #endregion

        #region events
        /// <summary>
        /// Only structural changes renumber. Property edits on items (ItemChanged) fall through, so
        /// the Ordre assignments made by Ordonner do not start another renumbering pass.
        /// </summary>
        void _elementsNavigation_ListChanged(RalbenexList<ElementNavigation> sender, ItemListChangedEventArgs<ElementNavigation> e)
        {
            if ((e.ItemChangedType == ListChangedType.ItemAdded)
                || (e.ItemChangedType == ListChangedType.ItemDeleted)
                || (e.ItemChangedType == ListChangedType.ItemMoved)
                || (e.ItemChangedType == ListChangedType.Reset))
            {
                Ordonner(_elementsNavigation, e.ItemChangedType, e.ChangedItem);
                // Marks this parent as changed, because the membership or order of its children
                // differs.
                NotifyChange();
            }
        }
        #endregion

        #region méthode public
        /// <summary>
        /// Forces the lazy load of the whole subtree by reading ElementsNavigation at every level.
        /// </summary>
        public void ChargerElementsNavigationsFils()
        {
            foreach (ElementNavigation elem in ElementsNavigation)
            {
                elem.ChargerElementsNavigationsFils();
            }
        }

        /// <summary>
        /// Creates a sibling of this item, or a child when Position.Sous is used, and then inserts
        /// it. An empty or null label becomes "Nouveau menu". The placement uses this item's Ordre
        /// as an index into the sibling list, so Ordre must match the list position, which Ordonner
        /// keeps true. The returned item is saved only when enregistrer is true.
        /// </summary>
        public ElementNavigation Ajouter(String libelle, Position position, Boolean enregistrer)
        {
            ElementNavigation elementNavigation = new ElementNavigation();
            if (String.IsNullOrEmpty(libelle))
            {
                elementNavigation.Libelle = "Nouveau menu";
            }
            else
            {
                elementNavigation.Libelle = libelle;
            }

            StoredObjectList<ElementNavigation> collectionCible = CollectionFreres;

            // The new item takes over this item's owner, checked in the same order as
            // CollectionFreres: parent item, then module, then screen.
            if (IdElementNavigationParent != Guid.Empty)
            {
                elementNavigation.IdElementNavigationParent = IdElementNavigationParent;
            }
            else if (IdModule != null)
            {
                elementNavigation.Module = Module;
            }
            else if (IdEcran != Guid.Empty)
            {
                elementNavigation.Ecran = Ecran;
            }

            switch (position)
            {
                case Position.Debut:
                    {
                        collectionCible.Insert(0, elementNavigation);
                        break;
                    }
                case Position.Avant:
                    {
                        collectionCible.Insert(Ordre, elementNavigation);
                        break;
                    }
                case Position.Sous:
                    {
                        // For a child, the copied module and screen links are cleared, and this
                        // item becomes the parent.
                        elementNavigation.Module = null;
                        elementNavigation.Ecran = null;
                        elementNavigation.IdElementNavigationParent = Id;
                        ElementsNavigation.Insert(ElementsNavigation.Count, elementNavigation);
                        break;
                    }
                case Position.Apres:
                    {
                        // Clamps this item's own Ordre, with notification, to the last valid
                        // index. Example: Count 3 and Ordre 5 step down to 2, and the insert goes
                        // to index 3, the end. With an empty list the loop reaches -1 and the
                        // insert goes to index 0.
                        while (Ordre >= collectionCible.Count)
                        {
                            Ordre--;
                        }
                        collectionCible.Insert(Ordre + 1, elementNavigation);
                        break;
                    }
                case Position.Fin:
                    {
                        collectionCible.Insert(collectionCible.Count, elementNavigation);
                        break;
                    }
            }

            // Saves the sibling list resolved above. For Sous that list is this item's siblings,
            // not its children.
            if (enregistrer)
            {
                collectionCible.Save();
            }
            return elementNavigation;
        }

        /// <summary>
        /// Places an existing item and leaves its owner fields unchanged. Unlike the other
        /// overload, Apres does no clamping here, so Ordre + 1 must not exceed the sibling count.
        /// </summary>
        public ElementNavigation Ajouter(ElementNavigation aAjouter, Position position, Boolean enregistrer)
        {

            StoredObjectList<ElementNavigation> collectionCible = CollectionFreres;

            switch (position)
            {
                case Position.Debut:
                    {
                        collectionCible.Insert(0, aAjouter);
                        break;
                    }
                case Position.Avant:
                    {
                        collectionCible.Insert(Ordre, aAjouter);
                        break;
                    }
                case Position.Sous:
                    {
                        ElementsNavigation.Insert(ElementsNavigation.Count, aAjouter);
                        break;
                    }
                case Position.Apres:
                    {
                        collectionCible.Insert(Ordre + 1, aAjouter);
                        break;
                    }
                case Position.Fin:
                    {
                        collectionCible.Insert(collectionCible.Count, aAjouter);
                        break;
                    }
            }

            if (enregistrer)
            {
                collectionCible.Save();
            }

            return aAjouter;
        }

        /// <summary>
        /// Swaps this item with the one before it: Reverse(Ordre - 1, 2) reverses the two-item
        /// range. Example: with Ordre 2, indices 1 and 2 trade places, so this item ends at index
        /// 1. An item already first (Ordre 0) is left alone.
        /// </summary>
        public void Avancer(Boolean enregistrer)
        {
            if (Ordre > 0)
            {
                StoredObjectList<ElementNavigation> collection = CollectionFreres;
                collection.Reverse(Ordre - 1, 2);
                if (enregistrer)
                {
                    collection.Save();
                }
            }
        }
        /// <summary>
        /// Builds an in-memory tree from a flat list of loaded items. Each level filters the whole
        /// list by parent id, so the work grows with items times nodes. The parent ids must form a
        /// tree, because an item that is its own ancestor would recurse without end.
        /// </summary>
        public static void ChargerElementsNavigationRecursivement(ElementNavigation elementParent, StoredObjectList<ElementNavigation> elements)
        {
            elementParent.ElementsNavigation = new StoredObjectList<ElementNavigation>(
                elements.FindAll(
                    delegate(ElementNavigation en)
                    {
                        return en.IdElementNavigationParent == elementParent.Id;
                    }
                )
            );
            foreach (ElementNavigation elementNavigation in elementParent.ElementsNavigation)
            {
                // Notifications are suppressed while the parent reference is set, so linking
                // loaded items does not report them as changed. Notifications are turned back on
                // after the subtree is built.
                elementNavigation.RaisePropertyChangedEvents = false;
                elementNavigation.ElementNavigationParent = elementParent;
                ChargerElementsNavigationRecursivement(elementNavigation, elements);
                elementNavigation.RaisePropertyChangedEvents = true;
            }
        }

        /// <summary>
        /// Copies the subtree recursively. Each child copy's parent id is pointed at the copy made
        /// one level up. When the source has no children, the copy keeps whatever child list Clone
        /// produced.
        /// </summary>
        public static ElementNavigation Copy(ElementNavigation elem)
        {
            ElementNavigation ecranCopie = elem.Clone(false, false);
            if (elem.ElementsNavigation != null && elem.ElementsNavigation.Count != 0)
            {
                ecranCopie.ElementsNavigation = new StoredObjectList<ElementNavigation>();
                ElementNavigation elemCopie;
                foreach (ElementNavigation elemNav in elem.ElementsNavigation)
                {
                    elemCopie = ElementNavigation.Copy(elemNav);
                    elemCopie.IdElementNavigationParent = ecranCopie.Id;
                    ecranCopie.ElementsNavigation.Add(elemCopie);
                }
            }
            return ecranCopie;
        }

        /// <summary>
        /// Deletes children first, depth-first, within the same transaction, and only then deletes
        /// this item.
        /// </summary>
        public override void Delete(DataTransaction transaction)
        {
            foreach (ElementNavigation elemNav in ElementsNavigation)
            {
                elemNav.Delete(transaction);
            }
            base.Delete(transaction);
        }

        /// <summary>
        /// The removal from the old list must run before the owner fields change, because
        /// SupprimerDeCollectionParent finds the old list through those fields. The item is only
        /// detached, not deleted (supprimerElement is false), and is appended at the end of the
        /// destination's children.
        /// </summary>
        public void DeplacerVers(ElementNavigation destination, Boolean enregistrer)
        {
            SupprimerDeCollectionParent(false, enregistrer);
            destination.ElementsNavigation.Add(this);
            ElementNavigationParent = destination;
            Module = null;
            Ecran = null;
            _collectionFreres = null;
            if (enregistrer)
            {
                destination.Save();
            }
        }

        /// <summary>
        /// Same steps as the item overload, but the item ends at root level under the module, with
        /// its parent and screen links cleared.
        /// </summary>
        public void DeplacerVers(Module destination, Boolean enregistrer)
        {
            SupprimerDeCollectionParent(false, enregistrer);
            destination.ElementsNavigation.Add(this);
            Module = destination;
            ElementNavigationParent = null;
            Ecran = null;
            _collectionFreres = null;
            if (enregistrer)
            {
                destination.Save();
            }
        }

        /// <summary>
        /// Same steps again, with the screen as the new owner and the parent and module links
        /// cleared.
        /// </summary>
        public void DeplacerVers(Ecran destination, Boolean enregistrer)
        {
            SupprimerDeCollectionParent(false, enregistrer);
            destination.ElementsNavigation.Add(this);
            Ecran = destination;
            ElementNavigationParent = null;
            Module = null;
            _collectionFreres = null;
            if (enregistrer)
            {
                destination.Save();
            }
        }

        /// <summary>
        /// Pushes this item one level deeper under a new "Nouveau menu" item created at its former
        /// position. Example: siblings [A, B, C] and Descendre on B (Ordre 1). N is inserted at 1
        /// to give [A, N, B, C], then B moves out to give [A, N, C], and B becomes N's last child.
        /// </summary>
        public void Descendre(Boolean enregistrer)
        {
            ElementNavigation elemDestination = Ajouter((String)null, Position.Avant, enregistrer);
            DeplacerVers(elemDestination, enregistrer);
        }

        /// <summary>
        /// Moves the item up to its parent's level: to the parent's module, screen or grandparent
        /// item, in that order of checks. The item is appended at the end of that list. An item
        /// without a parent item is left where it is.
        /// </summary>
        public void Monter(Boolean enregistrer)
        {
            if (IdElementNavigationParent != Guid.Empty)
            {
                if (ElementNavigationParent.IdModule != null)
                {
                    DeplacerVers(ElementNavigationParent.Module, enregistrer);
                }
                else if (ElementNavigationParent.IdEcran != Guid.Empty)
                {
                    DeplacerVers(ElementNavigationParent.Ecran, enregistrer);
                }
                else
                {
                    DeplacerVers(ElementNavigationParent.ElementNavigationParent, enregistrer);
                }
            }
        }

        /// <summary>
        /// Renumbers Ordre to match the list index. List events are off meanwhile, so the
        /// assignments do not raise list notifications. A removed item first loses all three owner
        /// links. Example: removing X from [X, Y, Z] leaves Y with Ordre 0 and Z with Ordre 1.
        /// </summary>
        public static void Ordonner(StoredObjectList<ElementNavigation> elementsNavigation, ListChangedType itemChangedType, ElementNavigation changedItem)
        {
            elementsNavigation.RaiseListChangedEvents = false;
            if (itemChangedType == ListChangedType.ItemDeleted)
            {
                changedItem.IdEcran = Guid.Empty;
                changedItem.IdElementNavigationParent = Guid.Empty;
                changedItem.IdModule = null;
            }
            for (int i = 0; i < elementsNavigation.Count; i++)
            {
                elementsNavigation[i].Ordre = i;
            }
            elementsNavigation.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Swaps this item with the next sibling through Reverse(Ordre, 2). Example: with Count 3
        /// and Ordre 1, indices 1 and 2 trade places. The last item (Ordre = Count - 1) is left
        /// alone.
        /// </summary>
        public void Reculer(Boolean enregistrer)
        {
            StoredObjectList<ElementNavigation> collection = CollectionFreres;
            if (Ordre != collection.Count - 1)
            {
                collection.Reverse(Ordre, 2);
                if (enregistrer)
                {
                    collection.Save();
                }
            }
        }

        /// <summary>
        /// Empties the list one item at a time from the front. Each Remove raises its own list
        /// change, so an owning parent item renumbers and unlinks after every step.
        /// </summary>
        public static void SupprimerBarreContextuelle(StoredObjectList<ElementNavigation> elementsNavigation, Boolean enregistrer)
        {
            while (elementsNavigation.Count != 0)
            {
                elementsNavigation.Remove(elementsNavigation[0]);
            }

            if (enregistrer)
            {
                elementsNavigation.Save();
            }
        }

        /// <summary>
        /// Detaches this item from its owner's list and returns true when it does. Items under a
        /// parent item are always removed. For a module or screen owner it returns false, changing
        /// nothing, when no list is found or this item is the only one left in it. What
        /// supprimerElement does is decided by the list's Remove.
        /// </summary>
        public Boolean SupprimerDeCollectionParent(Boolean supprimerElement, Boolean enregistrer)
        {
            StoredObjectList<ElementNavigation> collection = null;

            if (IdElementNavigationParent != Guid.Empty)
            {
                collection = ElementNavigationParent.ElementsNavigation;
            }
            else
            {
                if (IdModule != null)
                {
                    collection = Module.ElementsNavigation;
                }
                else if (IdEcran != Guid.Empty)
                {
                    collection = Ecran.ElementsNavigation;
                }

                if (collection == null || collection.Count == 1)
                {
                    return false;
                }
            }
            collection.Remove(this, supprimerElement);
            if (enregistrer)
            {
                collection.Save();
            }
            return true;
        }

        /// <summary>
        /// Depth-first pre-order search by Code, using ordinal string equality. Each item is tested
        /// before its subtree, and the first match is returned, or null. Reading ElementsNavigation
        /// on each item may trigger its lazy load, so a search can read storage across the whole
        /// tree.
        /// </summary>
        public static ElementNavigation Trouver(String codeElemNav, StoredObjectList<ElementNavigation> arborescence)
        {
            ElementNavigation elemTrouve = null;
            foreach (ElementNavigation elem in arborescence)
            {
                if (elem.Code == codeElemNav)
                {
                    return elem;
                }
                if (elem.ElementsNavigation.Count != 0)
                {
                    elemTrouve = ElementNavigation.Trouver(codeElemNav, elem.ElementsNavigation);
                    if (elemTrouve != null)
                    {
                        return elemTrouve;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same search, started from the screen's top-level items and then continued through the
        /// list overload for each subtree.
        /// </summary>
        public static ElementNavigation Trouver(String codeElemNav, Ecran ecran)
        {
            ElementNavigation elemTrouve = null;
            foreach (ElementNavigation elem in ecran.ElementsNavigation)
            {
                if (elem.Code == codeElemNav)
                {
                    return elem;
                }
                if (elem.ElementsNavigation.Count != 0)
                {
                    elemTrouve = ElementNavigation.Trouver(codeElemNav, elem.ElementsNavigation);
                    if (elemTrouve != null)
                    {
                        return elemTrouve;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true without caching in designer mode or when no user is connected. Otherwise
        /// the cached value for this Id is returned when present. Otherwise the first rule that
        /// applies decides: destination screen authorization, then any accessible child, then
        /// ToutLeMonde, then the Droit authorization. Anything left unresolved is stored as false.
        /// </summary>
        public Boolean VerifierAccessibilite(Boolean designer)
        {
            try
            {
                if (designer || Utilisateur.UtilisateurConnecte == null)
                {
                    return true;
                }

                // The key is the item Id alone. A result stored for one connected user is
                // therefore returned for a later user until ViderCache runs.
                if (_cacheAccessibilite.ContainsKey(Id))
                {
                    return _cacheAccessibilite[Id];
                }

                if (EcranDestination != null)
                {
                    _cacheAccessibilite[Id] = Utilisateur.UtilisateurConnecte.TesterAutorisation(EcranDestination);
                }
                else if (ElementsNavigation != null && ElementsNavigation.Count > 0)
                {
                    // Example: with no destination, an inaccessible first child and a second child
                    // that has ToutLeMonde set, the result is true. Each child's own result is
                    // cached on the way.
                    _cacheAccessibilite[Id] = VerifierAccessibiliteFils(designer);
                }
                else if (EcranDestination == null)
                {
                    if (ToutLeMonde)
                    {
                        _cacheAccessibilite[Id] = true;
                    }
                    else if (Droit != null && Utilisateur.UtilisateurConnecte.TesterAutorisation(Droit.IdModule, Droit.Code))
                    {
                        _cacheAccessibilite[Id] = true;
                    }
                }
                if (!_cacheAccessibilite.ContainsKey(Id))
                {
                    _cacheAccessibilite[Id] = false;
                }
            }
            catch (Exception ex)
            {
                throw new SecuNavException(" Erreur lors de la vérification de l'accessibilité de l'élément de navigation", ex);
            }
            return _cacheAccessibilite[Id];
        }

        /// <summary>
        /// Stops at the first accessible child, so later children are neither evaluated nor cached.
        /// Returns false when there are no children.
        /// </summary>
        public Boolean VerifierAccessibiliteFils(Boolean designer)
        {
            if (ElementsNavigation != null && ElementsNavigation.Count > 0)
            {
                foreach (ElementNavigation elem in ElementsNavigation)
                {
                    if (elem.VerifierAccessibilite(designer))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Clears the results for all items at once. After that, each item's access is recomputed
        /// on its next check.
        /// </summary>
        public static void ViderCache()
        {
            _cacheAccessibilite.Clear();
        }
        #endregion
    }
}
