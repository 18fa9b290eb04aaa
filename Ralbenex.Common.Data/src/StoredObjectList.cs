using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Ralbenex.Common;
using Ralbenex.Common.Collections;
using Ralbenex.Common.Data;


#region Type Serializable

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Stored Object list.
    /// Classe générique reliée à une base de donnée. Fournit les outils pour transférer les changements des objets de la liste  dans une transaction sql
    /// </summary>
    [Serializable]
    public class StoredObjectList<T> : RalbenexList<T>, IStoredObjectList, IClonable where T : StoredObjectBase, new()
    {

        /// <summary>
        /// Delegate pour événement de changement pendant la sauvegarde des éléments de la liste.
        /// </summary>
        public delegate void ChangeSavedEventHandler(StoredObjectList<T> sender, ChangeSavedEventArgs<T> e);
        /// <summary>
        /// Événement lorsqu'un élément de la liste va être sauvegardé.
        /// </summary>
        public event ChangeSavedEventHandler ChangeSaved;

        /// <summary>
        /// Nom de la colonne sur laquelle se situe le lien entre cette liste et ParentObject
        /// </summary>
        public string ForeignKeyName
        {
            get
            {
                return this._foreignkeyname;
            }
            set
            {
                this._foreignkeyname = value;
            }
        }
        /// <summary>
        /// Identifiant du conteneur parent
        /// </summary>
        public object ParentId
        {
            get
            {
                return this._parentId;
            }
            set
            {
                // On ne fait rien si parentId correspond déjà à la valeur.
                if (this._parentId != value)
                {
                    this._parentId = value;

                    // On affecte aussi la clé étrangère des éléments à créer ou à modifier si la valeur a changé.
                    if (this._listCreated.Count > 0 || this._listModified.Count > 0)
                    {
                        foreach (T item in this._listCreated)
                        {
                            this.AffecteCleEtrangere(item);
                        }

                        foreach (T item in this._listModified)
                        {
                            this.AffecteCleEtrangere(item);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// True s'il s'agit d'une liste chargée à partir d'un context EF.
        /// </summary>
        /// <returns></returns>
        public bool LoadedFromEF
        {
            get
            {
                return this._loadedFromEF;
            }
        }
        /// <summary>
        /// Indique si la liste ne peut pas être enregistrée, car elle a été chargée par Entity Framework.
        /// </summary>
        public bool SaveUnAuthorized
        {
            get
            {
                return this._saveUnAuthorized;
            }
        }
        /// <summary>
        /// Conteneur parent qui contient éventuellement un ID qui permettra de peupler la cle etrangere de la liste 
        /// </summary>
        public StoredObjectBase ParentObject
        {
            get
            {
                return this._parentObject;
            }
            set
            {
                // Once a new parent is set, the ParentId setter reassigns foreign keys on pending
                // items. A null value leaves ParentId unchanged. The previous parent's Id handler
                // is detached, but no handler is attached to the new one here.
                if ((object)this._parentObject != (object)value)
                {
                    if (this._parentObject != null)
                    {
                        // The handler is detached so the old parent no longer pushes its Id
                        // changes into this list.
                        this._parentObject.PropertyChanged -= new PropertyChangedEventHandler(this._parentObject_PropertyChanged);
                    }
                    this._parentObject = value;
                    if (this._parentObject != null)
                    {
                        this.ParentId = this._parentObject.Id;
                    }
                }
            }
        }
        /// <summary>
        /// Clause WHERE à utiliser pour les requêtes retournant une collection.
        /// </summary>
        public string WhereClause
        {
            get
            {
                return this._whereClause;
            }
            set
            {
                this._whereClause = value;
            }
        }
        /// <summary>
        /// ORDER BY à utiliser pour les requêtes retournant une collection.
        /// </summary>
        public string OrderByClause
        {
            get
            {
                return this._orderByClause;
            }
            set
            {
                this._orderByClause = value;
            }
        }
        /// <summary>
        /// Propriété de l'enfant pointant vers le parent, affectée avec ParentObject.
        /// </summary>
        public PropertyInfo ChildsParentProperty
        {
            get
            {
                return this._childsParentProperty;
            }
            set
            {
                this._childsParentProperty = value;
            }
        }
        /// <summary>
        /// Propriété de l'enfant à utiliser pour affecter l'identifiant du parent (ex.: IdCommande).
        /// </summary>
        public PropertyInfo ChildsParentIdProperty
        {
            get
            {
                return _childsParentIdProperty;
            }
            set
            {
                _childsParentIdProperty = value;
            }
        }
        /// <summary>
        /// Indique si il y a des changements en attente dans la liste (génération SQL à faire pour refléter les changements)
        /// </summary>
        public bool IsModified
        {
            get
            {
                // The list counts as modified as long as any of the three pending sets is not
                // empty. _listItemDeleted is not part of this check.
                return (this._listCreated.Count > 0 || this._listDeleted.Count > 0 || this._listModified.Count > 0);
            }
        }
        /// <summary>
        /// Indique s'il faut supprimer les éléments inutilisés en base avant de sauvegarder.
        /// Ceci est possible seulement si ParentId est rempli et ForeignKeyName également.
        /// </summary>
        /// <seealso cref="ParentId"/>
        /// <seealso cref="ForeignKeyName"/>
        internal bool DeleteUnusedItemsBeforeSave
        {
            get
            {
                return this._deleteUnusedItemsBeforeSave;
            }
            set
            {
                this._deleteUnusedItemsBeforeSave = value;
            }
        }

        /// <summary>
        /// When this is false, items added to the list with no foreign key and no parent that are
        /// already in the database and unchanged are queued as modifications instead of creations.
        /// It is only false for the duration of a cloning or of Add(item, false).
        /// </summary>
        private bool _hadToBeCreated = true;
        /// <summary>
        /// Indique que l'élément est ajouté en interne, sans être pris en compte dans les listes internes.
        /// </summary>
        private bool _addInternal;
        /// <summary>
        /// Ensemble contenant les éléments à créer
        /// </summary>
        private System.Collections.Generic.HashSet<T> _listCreated = new System.Collections.Generic.HashSet<T>();
        /// <summary>
        /// Ensemble contenant les éléments à supprimer
        /// </summary>
        private System.Collections.Generic.HashSet<T> _listDeleted = new System.Collections.Generic.HashSet<T>();
        /// <summary>
        /// Ensemble contenant les éléments dont les valeurs doivent être modifiées
        /// </summary>
        private System.Collections.Generic.HashSet<T> _listModified = new System.Collections.Generic.HashSet<T>();

        /// <summary>
        /// Liste contenant les éléments dont la suppression est terminée
        /// </summary>
        private System.Collections.Generic.HashSet<T> _listItemDeleted = new System.Collections.Generic.HashSet<T>(); 
        /// <summary>
        /// Nom de la colonne sur laquelle se situe le lien entre cette liste et ParentObject
        /// </summary>
        private string _foreignkeyname = string.Empty;
        /// <summary>
        /// Identifiant du conteneur parent
        /// </summary>
        private object _parentId;
        /// <summary>
        /// Quand l'objet a été chargé depuis Entity Framework, il ne peut pas être automatiquement sauvé.
        /// <see cref="StoredObjectList{T}.SaveUnAuthorized"/>
        /// <seealso cref="StoredObject{T}.LoadedFromEF"/>
        /// </summary>
        private bool _loadedFromEF = false;
        /// <summary>
        /// Indique si il n'est pas possible d'enregistrer cet objet, car il a été chargé par Entity Framework.
        /// <see cref="StoredObjectList{T}.LoadedFromEF"/>
        /// </summary>
        private bool _saveUnAuthorized = false;
        /// <summary>
        /// Conteneur parent qui contient éventuellement un ID qui permettra de peupler la cle etrangere de la liste 
        /// </summary>
        private StoredObjectBase _parentObject = null;
        /// <summary>
        /// Clause WHERE à utiliser pour les requêtes retournant une collection.
        /// </summary>
        private string _whereClause = string.Empty;
        /// <summary>
        /// ORDER BY à utiliser pour les requêtes retournant une collection.
        /// </summary>
        private string _orderByClause = string.Empty;
        /// <summary>
        /// Propriété de l'enfant sur laquelle on va affecter le parent.
        /// </summary>
        private PropertyInfo _childsParentProperty;
        /// <summary>
        /// Propriété de l'enfant sur laquelle sera affectée la clé du parent (ex.: IdCommande).
        /// </summary>
        private PropertyInfo _childsParentIdProperty = null;
        /// <summary>
        /// <see cref="DeleteUnusedItemsBeforeSave"/>
        /// </summary>
        private bool _deleteUnusedItemsBeforeSave = false;

        /// <summary>
        /// This lock serializes the item event handlers that change the pending sets. The public
        /// members do not take it.
        /// </summary>
        private object _lock = new object();
        #endregion
        #region Constructeur
        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public StoredObjectList()
        {
            // Si ça provient de Entity Framework, on indique que la collection est chargée depuis EF.
            if ( EFLoadingScope.LoadingEnabled )
            {
                // A list built while EF loading is active cannot be saved until AllowSave is
                // called.
                this._loadedFromEF = true;
                this._saveUnAuthorized = true;
            }
        }
        /// <summary>
        /// Constructeur des T
        /// </summary>
        /// <param name="list">Liste à manipuler</param>
        public StoredObjectList(IList<T> list)
            : base(list)
        {
            // Each handler is removed before it is added, so an item passed in more than once, or
            // already subscribed, gets only one subscription. The items passed in are not placed
            // in any pending set.
            foreach (T item in list)
            {
                item.DeleteCompleted -= new EventHandler(item_DeleteCompleted);
                item.DeleteCompleted += new EventHandler(item_DeleteCompleted);

                item.PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
                item.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);

                item.SaveCompleted -= new EventHandler(item_SaveCompleted);
                item.SaveCompleted += new EventHandler(item_SaveCompleted);
            }
        }
        #endregion
        #region Methodes internes
        /// <summary>
        /// Ajoute l'objet T passé en paramètre sans que ce dernier soit pris en compte dans les listes internes.
        /// </summary>
        /// <param name="item">Objet à ajouter</param>
        internal void AddInternal(T item)
        {
            item.DeleteCompleted -= new EventHandler(this.item_DeleteCompleted);
            item.DeleteCompleted += new EventHandler(this.item_DeleteCompleted);

            item.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
            item.PropertyChanged += new PropertyChangedEventHandler(this.item_PropertyChanged);

            item.SaveCompleted -= new EventHandler(this.item_SaveCompleted);
            item.SaveCompleted += new EventHandler(this.item_SaveCompleted);

            // The flag makes InsertItem skip the pending-set bookkeeping, so this item is added
            // without being queued for create or update.
            this._addInternal = true;
            base.Add(item);
        }

        /// <summary>
        /// Remplace un élément de la liste par un nouvel élément en conservant l'ID du premier élément pour indiquer qu'on l'enregistrera par dessus le premier élément.
        /// </summary>
        /// <param name="itemToReplace">Élément à remplacer.</param>
        /// <param name="newItem">Nouveau élément à insérer.</param>
        /// <exception cref="System.ArgumentNullException">itemToReplace et/ou newItem peuvent être null.</exception>
        public void ReplaceItemAndKeepId(T itemToReplace, T newItem)
        {
            if (itemToReplace == null)
            {
                throw new ArgumentNullException("itemToReplace", "Le premier paramètre ne peut pas être null.");
            }

            if (newItem == null)
            {
                throw new ArgumentNullException("newItem", "Le second paramètre ne peut pas être null.");
            }

            // On copie l'Id de l'élément à remplacer pour être sur de bien indiquer l'opération voulue.
            newItem.Id = itemToReplace.Id;
            // The new item takes over the old row's identity and database state and is forced to
            // IsModified, so a later Save writes it over the existing row.
            newItem.CreatedInDb = itemToReplace.CreatedInDb;
            newItem.RaisePropertyChangedEvents = itemToReplace.RaisePropertyChangedEvents;
            newItem.IsModified = true;

            // If the old item is still in the list, SetItem moves it to _listDeleted. Taking it
            // back out here means replacing an item never deletes its row.
            if (this.Contains(itemToReplace))
            {
                // On remplace l'élément dans la liste courante.
                this.SetItem(this.IndexOf(itemToReplace), newItem);

                // On enlève l'élément à remplacer de la liste des éléments à effacer s'il s'y trouve déjà.
                if (_listDeleted.Contains(itemToReplace))
                    _listDeleted.Remove(itemToReplace);
            }
            else
            {
                // When the old item is no longer in the list, the new one is added only if the old
                // one was pending deletion or already deleted. In that case the new item takes
                // over its place in those sets. Otherwise nothing is added.
                if (_listDeleted.Contains(itemToReplace) || _listItemDeleted.Contains(itemToReplace))
                {
                    // On ne supprimé plus l'item dans son event DeleteCompleted.
                    itemToReplace.DeleteCompleted -= new EventHandler(this.item_DeleteCompleted);
                    itemToReplace.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
                    itemToReplace.SaveCompleted -= new EventHandler(this.item_SaveCompleted);

                    // On modifie l'item qui était marqué pour supprimer pour faire en sorte que ce soit le nouvel item qui soit marqué pour supprimer.
                    if (_listDeleted.Contains(itemToReplace))
                    {
                        _listDeleted.Remove(itemToReplace);
                        _listDeleted.Add(newItem);
                    }

                    if (_listItemDeleted.Contains(itemToReplace))
                    {
                        _listItemDeleted.Remove(itemToReplace);
                        _listItemDeleted.Add(newItem);
                    }

                    // On ajoute l'élément à la liste.
                    this.Add(newItem);
                }
            }
            
        }

        /// <summary>
        /// Supprime en base les éléments de la liste passée en paramètre.
        /// </summary>
        /// <param name="list">Éléments à supprimer.</param>
        /// <param name="transaction">Transaction à utiliser.</param>
        private void Delete(RalbenexList<T> list, DataTransaction transaction)
        {
            foreach (T item in list)
            {
                item.Delete(transaction);
            }
        }

        /// <summary>
        /// Vide les listes des éléments à supprimer, à créer et à modifier.
        /// </summary>
        private void CleanLists()
        {
            this._listDeleted.Clear();
            this._listCreated.Clear();
            this._listModified.Clear();
        }

        /// <summary>
        /// Affecte l'identifiant et l'objet parent sur l'élément passé en paramètre.
        /// </summary>
        /// <param name="obj">Élément sur lequel affecter la clé étrangère.</param>
        private void AffecteCleEtrangere(T obj)
        {
            // Nothing is assigned unless a foreign key column, a ParentId and the global
            // DataManager switch are all present.
            if (!String.IsNullOrEmpty(this.ForeignKeyName) && this._parentId != null && DataManager.AffecteParentPourCollection)
            {
                // Recherche des propriétés de l'enfant pointant vers le parent.
                if (this.ChildsParentIdProperty == null && this.ChildsParentProperty == null)
                {
                    // If the foreign key column is loaded when the object is created, no property
                    // is looked up, and ChildsParentIdProperty stays null. The lookup runs again
                    // on every call while both properties are null.
                    bool chargeeALInstanciation = false;
                    foreach (string colName in DataManager.GetColNamesForPropertiesLoadedOnObjectInstanciation(typeof(T)))
                    {
                        if (String.Equals(colName, this.ForeignKeyName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            chargeeALInstanciation = true;
                            break;
                        }
                    }

                    if (!chargeeALInstanciation)
                    {
                        string[] colNames = DataManager.GetColNamesForPropertiesLoadedOnFirstAccess(typeof(T));
                        List<PropertyInfo> properties = DataManager.GetPropertiesLoadedOnFirstAccess(typeof(T));

                        // This relies on the column name array and the property list being
                        // parallel, with index i in one matching index i in the other.
                        for (int i = 0; i < colNames.Length; i++)
                        {
                            if (String.Equals(colNames[i], this.ForeignKeyName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                this.ChildsParentIdProperty = properties[i];

                                string[] sources = DataManager.GetSourcesForStoredObjectProperties(typeof(T));
                                List<PropertyInfo> storedObjectProperties = DataManager.GetStoredObjectProperties(typeof(T));
                                // This finds the stored object property whose source is the id
                                // property just found; that property holds the parent reference.
                                // The same parallel indexing applies between sources and
                                // storedObjectProperties.
                                for (int j = 0; j < sources.Length; j++)
                                {
                                    if (!String.IsNullOrEmpty(sources[j]) && sources[j] == this.ChildsParentIdProperty.Name)
                                    {
                                        this.ChildsParentProperty = storedObjectProperties[j];
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }

                if (this.ChildsParentIdProperty != null)
                {
                    if (this.ChildsParentIdProperty.CanWrite)
                    {
                        object valeur = this.ChildsParentIdProperty.GetValue(obj, null);
                        // The id is only written when it differs, which avoids raising a
                        // PropertyChanged that would move the item into _listModified.
                        if (!object.Equals(valeur, this.ParentId))
                        {
                            this.ChildsParentIdProperty.SetValue(obj, this._parentId, null);
                        }
                    }

                    if (this.ChildsParentProperty != null && this.ChildsParentProperty.CanWrite)
                    {
                        // The parent reference is always written, even when it is unchanged or
                        // null.
                        this.ChildsParentProperty.SetValue(obj, this.ParentObject, null);
                    }
                }
            }
        }
        #endregion
        #region Événements
        #region StoredObjectList
        #endregion

        #region Conteneur BindingList
        // Overload insertion element
        protected override void InsertItem(int index, T item)
        {
            T RetObj;
            bool isModified;

            // Do we have to create add element ?

            // Règles :
            // Ajout en interne
            // 1) Rien à faire
            // Ajout volontaire (DataGridEditor par exemple)
            // 1) L'élément est dans les supprimés ET dans les créés ?
            // 2) On enlève des supprimés si existe
            // 3) L'élément est dans les modifiés ? On l'enlève.
            // 4) Rien à faire si la création n'a pas encore été sauvé.

            // 5) Si l'élément a déjà été créé et pas modifié, on peut le passer dans les créés plutôt qu'à modifier.
            if (!this._addInternal && !EFLoadingScope.LoadingEnabled)
            {
                // Affecte DB(EntityId et IdEntity), uniquement si ajout de l'item dans la collection via appel direct de la collection et non pendant le chargement depuis EF.
                // P.S.: ForeignKeyName contient le contenu de la colonne de liaisont contenue dans élément s'il est défini, sinon il est vide.

                // Toujours affecter, même si l'objet inséré n'est pas traité comme créé.
                if (!String.IsNullOrEmpty(this.ForeignKeyName) && this.ParentId != null)
                {
                    // Attention aux classes avec les propriétés à remplir
                    // Event propagé dans les deux cas mais gestion finale différente
                    item.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
                    item.PropertyChanged += new PropertyChangedEventHandler(this.item_PropertyChanged);

                    AffecteCleEtrangere(item);
                }

                // Règle 1
                // Il peut arriver qu'on l'ajoute à la liste car elle avait été effacée. Alors, on retourne à l'état précédent pour ne pas générer d'opération lors du prochain save
                if (this._listDeleted.Contains(item))
                {
                    // On doit s'assurer au préalable qu'on a le BON élément et pas juste un élément avec le même impact
                    RetObj = this._listDeleted.FirstOrDefault(t => t.Equals(item));

                    // Conserve la valeur IsModified de l'élément ajouté
                    isModified = item.IsModified;

                    // On applique les valeurs de la récupération
                    if (!object.Equals(RetObj.Id, item.Id))
                    {
                        item.Id = RetObj.Id;
                    }
                    item.CreatedInDb = RetObj.CreatedInDb;
                    
                    // Etat
                    if (isModified)
                    {
                        item.IsModified = true;
                    }
                    else
                    {
                        item.IsModified = RetObj.IsModified;
                    }

                    // On retire de la liste 
                    this._listDeleted.Remove(RetObj);
                }
                if (this._listItemDeleted.Contains(item))
                {
                    this._listItemDeleted.Remove(item);
                }

                // Règles 2 à 3
                if (this._listModified.Contains(item))
                {
                    this._listModified.Remove(item);
                }

                // Règle 4
                if (item.CreatedInDb && !item.IsModified && this._listCreated.Contains(item))
                {
                    this._listCreated.Remove(item);
                }
                else if (item.CreatedInDb && item.IsModified)
                {
                    // Règle 5
                    if (this._listCreated.Contains(item))
                    {
                        this._listCreated.Remove(item);
                    }

                    if (!this._listModified.Contains(item))
                    {
                        this._listModified.Add(item);
                    }
                }
                else if (!item.CreatedInDb && !this._listCreated.Contains(item))
                {
                    this._listCreated.Add(item);
                }

                // Règle 6
                if (String.IsNullOrEmpty(this.ForeignKeyName) && this.ParentId == null && item.CreatedInDb && !item.IsModified)
                {
                    // #167 | 26/06/2013 | ajoute dans le conteneur pour génération Sql uniquement si save appelé
                    // Simule un ajout en dehors de la collection
                    // Si AddInternal a été appelé, il ne faut pas générer un Create mais Modified
                    // Sauf si on était dans une collection constuite à la main, sans sauver et ensuite cloner sa collection.
                    if (this._hadToBeCreated)
                        this._listCreated.Add(item);
                    else
                        this._listModified.Add(item);
                    // #167 | 26/06/2013 | fin
                }
            }
            // #160 bug si pas remis à true et seulement temporaire
            this._addInternal = false;

            // Anti doublon sur event (aléatoire).
            item.DeleteCompleted -= new EventHandler(this.item_DeleteCompleted);
            item.DeleteCompleted += new EventHandler(this.item_DeleteCompleted);

            item.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
            item.PropertyChanged += new PropertyChangedEventHandler(this.item_PropertyChanged);

            item.SaveCompleted -= new EventHandler(this.item_SaveCompleted);
            item.SaveCompleted += new EventHandler(this.item_SaveCompleted);

            // On ajoute l'élément à la liste.
            base.InsertItem(index, item);
        }

        // Overload suppression element
        protected override void RemoveItem(int index)
        {
            // Bookkeeping runs only for a valid index. An out-of-range index still reaches
            // base.RemoveItem, which raises its own exception.
            if (index > -1 && index < this.Count)
            {
                // On sauvegarde le item pour en faire un suppression
                T item = this[index];

                if (!this._listDeleted.Contains(item))
                {
                    // The removed item is queued for deletion even if it was never created in the
                    // database. In that case Save calls Delete on an object that has no row.
                    this._listDeleted.Add(item);
                }

                this._listCreated.Remove(item);
                this._listModified.Remove(item);

                // On enlève toute trace de notre classe pour permettre à la GC de fonctionner correctement
                item.DeleteCompleted -= new EventHandler(this.item_DeleteCompleted);
                item.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
                item.SaveCompleted -= new EventHandler(this.item_SaveCompleted);
            }
            // AllowRemove is forced to true for the base call, so removing from code works even
            // when binding has turned removal off. The previous setting is restored only if the
            // base call does not throw.
            bool previouslyAllowsRemove = this.AllowRemove;
            this.AllowRemove = true;
            base.RemoveItem(index);
            this.AllowRemove = previouslyAllowsRemove;
        }

        // Overload remplacement element
        protected override void SetItem(int index, T item)
        {
            // The old item at this index is queued for deletion and loses its handlers before the
            // new one is classified.
            if (index > -1 && index < this.Count)
            {
                // On sauvegarde l'élément pour en faire un suppression future
                T oldItem = this[index];

                if (!this._listDeleted.Contains(oldItem))
                {
                    this._listDeleted.Add(oldItem);
                }

                this._listCreated.Remove(oldItem);
                this._listModified.Remove(oldItem);

                oldItem.DeleteCompleted -= new EventHandler(this.item_DeleteCompleted);
                oldItem.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
                oldItem.SaveCompleted -= new EventHandler(this.item_SaveCompleted);
            }

            // Affecte DB(EntityId et IdEntity) si besoin avant la création de la ligne.
            AffecteCleEtrangere(item);

            // On ne peut pas se retrouver dans les éléments à supprimer en base parce qu'on aurait très bien pu le créer l'objet à la main et avoir uniquement le SetItem de fait.
            if (this._listDeleted.Contains(item))
            {
                this._listDeleted.Remove(item);
            }

            // Seulement si nouvel element non cree en base
            if (this._listModified.Contains(item))
            {
                this._listModified.Remove(item);
            }

            // Tests ajoutés par rapport à AddNew
            if (item.CreatedInDb && !item.IsModified && this._listCreated.Contains(item))
            {
                this._listCreated.Remove(item);
            }
            else if (item.CreatedInDb && item.IsModified)
            {
                // Passe d'un état pas modifié à modifié ?
                if (this._listCreated.Contains(item))
                {
                    this._listCreated.Remove(item);
                }

                if (!this._listModified.Contains(item))
                {
                    this._listModified.Add(item);
                }
            }
            else if (!item.CreatedInDb && !this._listCreated.Contains(item))
            {
                this._listCreated.Add(item);
            }
            // Fin des tests ajoutés

            // Non suppression du event pour traiter le parent --> 
            item.DeleteCompleted -= new EventHandler(this.item_DeleteCompleted);
            item.DeleteCompleted += new EventHandler(this.item_DeleteCompleted);

            item.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
            item.PropertyChanged += new PropertyChangedEventHandler(this.item_PropertyChanged);

            item.SaveCompleted -= new EventHandler(this.item_SaveCompleted);
            item.SaveCompleted += new EventHandler(this.item_SaveCompleted);

            // Obligatoirement apres (sinon tous a detruire)
            base.SetItem(index, item);
        }

        // Overload suppression de tous les elements
        // Si CreatedInDb = vrai on les passe en tamp
        protected override void ClearItems()
        {
            foreach (T objet in this)
            {
                // Supprime les events avant de le faire à son tour clearitems : les éléments sont vidés un par un par cette méthode donc on veut pas l'appel au DeleteCompleted des éléments.
                objet.ClearEventSubscriptions();
                
                if (!this._listDeleted.Contains(objet) && objet.CreatedInDb)
                {
                    this._listDeleted.Add(objet);
                }
            }

            // Clearing the list cancels every pending creation and update.
            this._listModified.Clear();
            this._listCreated.Clear();

            base.ClearItems();
        }
        /// <summary>
        /// Supprime l'élément à l'index itemIndex.
        /// </summary>
        /// <param name="itemIndex">Index de l'élément à supprimer.</param>
        public override void CancelNew(int itemIndex)
        {
            // On copie l'élément à supprimer
            if (itemIndex > -1 && itemIndex < this.Count)
            {
                T itemCopie = this[itemIndex];
                // The count is compared afterwards because a grid can call CancelNew without the
                // base actually removing the item.
                int oldCount = this.Count;

                base.CancelNew(itemIndex);

                // On doit vérifier si l'élément a vraiment été supprimé car c'est cette méthode qui est appelée lors de l'annulation d'un ajout dans un Grid (et normalement l'élément est encore dans la collection).
                if (this.Count < oldCount)
                {
                    // On vérifie que l'élément n'était pas à supprimer en base (1) ou à ajouter en base (2).
                    if (!this._listCreated.Contains(itemCopie) && !this._listDeleted.Contains(itemCopie))
                        this._listDeleted.Add(itemCopie);

                    this._listCreated.Remove(itemCopie);
                    this._listModified.Remove(itemCopie);

                    // On supprime les events pointant vers nous
                    itemCopie.DeleteCompleted -= new EventHandler(this.item_DeleteCompleted);
                    itemCopie.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
                    itemCopie.SaveCompleted -= new EventHandler(this.item_SaveCompleted);
                }
            }
        
        
        }
        // Ajout d'un nouvel élément : affecte la clé étrangère et met à jour les listes internes
        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            // The item is classified when the binding layer creates it, before it is inserted.
            // InsertItem then classifies it again with the same rules.
            if (e.NewObject != null)
            {
                T item = (T)e.NewObject;

                // On affecte les clés étrangères pour permettre directement aux objets d'appeler Save() sans avoir à affecter préalablement l'idCommande ou autre.
                AffecteCleEtrangere(item);

                // #167 | 26/06/2013 | ajoute dans le conteneur pour génération Sql uniquement si save appelé
                if (_hadToBeCreated) // doit otre toujours vrai ici
                {
                    if (this._listDeleted.Contains(item))
                    {
                        this._listDeleted.Remove(item);
                    }

                    if (this._listItemDeleted.Contains(item))
                    {
                        this._listItemDeleted.Remove(item);
                    }

                    if (this._listModified.Contains(item))
                    {
                        this._listModified.Remove(item);
                    }

                    if (item.CreatedInDb && !item.IsModified && this._listCreated.Contains(item))
                    {
                        this._listCreated.Remove(item);
                    }
                    else if (item.CreatedInDb && item.IsModified)
                    {
                        if (this._listCreated.Contains(item))
                        {
                            this._listCreated.Remove(item);
                        }

                        if (!this._listModified.Contains(item))
                        {
                            this._listModified.Add(item);
                        }
                    }
                    else if (!item.CreatedInDb && !this._listCreated.Contains(item))
                    {
                        this._listCreated.Add(item);
                    }
                }
                // #167 | 26/06/2013 | fin

                item.DeleteCompleted -= new EventHandler(this.item_DeleteCompleted);
                item.DeleteCompleted += new EventHandler(this.item_DeleteCompleted);

                item.PropertyChanged -= new PropertyChangedEventHandler(this.item_PropertyChanged);
                item.PropertyChanged += new PropertyChangedEventHandler(this.item_PropertyChanged);

                item.SaveCompleted -= new EventHandler(this.item_SaveCompleted);
                item.SaveCompleted += new EventHandler(this.item_SaveCompleted);
            }

            base.OnAddingNew(e);
        }

        #endregion

        #region Evenements des T
        // Lorsque l'élément est effacé, on le retire des listes internes
        private void item_DeleteCompleted(object sender, EventArgs e)
        {
            // A deleted item leaves every pending set. It moves to _listItemDeleted so its later
            // PropertyChanged notifications are ignored. SaveCompleted stays subscribed so a later
            // save can bring it back.
            lock (_lock)
            {
                // Suppression des listes des Deleted, Modified et Added
                if (this._listDeleted.Contains((T)sender))
                {
                    this._listDeleted.Remove((T)sender);
                }

                if (this._listModified.Contains((T)sender))
                {
                    this._listModified.Remove((T)sender);
                }

                if (this._listCreated.Contains((T)sender))
                {
                    this._listCreated.Remove((T)sender);
                }

                // Met l'élément dans la liste des éléments supprimés sans le retirer de la liste pour que le sender soit quand-même retrouvé par le EquallityComparer 
                // sur la prochaine détection dans les iterations des modifs (erreur "Collection was modified" sinon).
                if (!this._listItemDeleted.Contains((T)sender))
                {
                    this._listItemDeleted.Add((T)sender);
                }

                // On se désabonne des événements de l'élément.
                (sender as T).DeleteCompleted -= new EventHandler(item_DeleteCompleted);
                (sender as T).PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
            }
        }

        // Pour garder l'indication des changements on sauvegarde le tout dans un dictionnaire respectif
        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            lock (_lock)
            {
                // Si modif d'un élément qui est à supprimer, on ne parle plus de sa suppression mais de sa modification.
                // Juste à condition que l'objet qui a été modidié, n'ait pas déjà été supprimé en base.

                // On ne traite pas les notifications de l'item si celui-ci a déjà été supprimé en base.
                if (!this._listItemDeleted.Contains((T)sender))
                {
                    // On ne change pas le état de l'élément si il est déjà CRÉÉ ou MODIFIÉ.
                    if (!this._listCreated.Contains((T)sender) && !this._listModified.Contains((T)sender))
                        this._listModified.Add((T)sender);

                    if (this._listDeleted.Contains((T)sender))
                    {
                        this._listDeleted.Remove((T)sender);
                    }

                    if (this._listCreated.Contains((T)sender))
                    {
                        // Permettre changement après new() sans set valeur persistante
                        T item = (T)sender;
                        // Because the set check comes first, an item that is in _listCreated while
                        // already in the database also lands in _listModified, so it can appear in
                        // both sets.
                        if (item.CreatedInDb)
                            this._listModified.Add((T)sender);
                    }
                }
            }
        }

        // Overload la sauvegarde d'un T, on le supprime de toutes les listes
        private void item_SaveCompleted(object sender, EventArgs e)
        {
            // A saved item leaves every pending set. If it had been deleted, it is resubscribed
            // and comes out of _listItemDeleted.
            lock (_lock)
            {
                // Ajout ici car passait dans le ItemAdded avant la suppression dans la liste
                if (this._listDeleted.Contains((T)sender))
                {
                    this._listDeleted.Remove((T)sender);
                }

                if (this._listModified.Contains((T)sender))
                {
                    this._listModified.Remove((T)sender);
                }

                if (this._listCreated.Contains((T)sender))
                {
                    this._listCreated.Remove((T)sender);
                }

                // Si l'élément avait déjà été supprimé, on le retire des éléments supprimés et on se réabonne à ses événements.
                if (this._listItemDeleted.Contains((T)sender))
                {
                    this._listItemDeleted.Remove((T)sender);

                    // On affecte aussi les events puisqu'on enlève les events plus haut.
                    (sender as T).DeleteCompleted -= new EventHandler(item_DeleteCompleted);
                    (sender as T).DeleteCompleted += new EventHandler(item_DeleteCompleted);

                    (sender as T).PropertyChanged -= new PropertyChangedEventHandler(item_PropertyChanged);
                    (sender as T).PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);
                }

                // Ajout du nouvel élément créé dans la db dans la collection locale.
                if (!this.Contains((T)sender))
                {
                    AddInternal((T)sender);
                }
            }
        }

        // Permet de mettre à jour les ids si le parent change d'identifiant
        public void _parentObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null ParentObject is ignored. The foreign key is reassigned on every item in the
            // list, not only on pending ones as the ParentId setter does.
            if (e.PropertyName == "Id" && this.ParentObject != null)
            {
                // Affecte les identifiants si la mise à jour a déjà été faite, sinon la prochaine fois que cette propriété change, les identifiants seront mis à jour.
                this.ParentId = this.ParentObject.Id;

                foreach (T item in this)
                    this.AffecteCleEtrangere(item);
            }
        }
        #endregion
        #endregion

        #region MétodesSave
        /// <summary>
        /// Enregistrer les modifications en cours : Création, Suppression, Modification
        /// </summary>
        public void Save()
        {
            Save(null);
        }
        /// <summary>
        /// Enregistrer les modifications en cours avec une transaction spécifiée.
        /// </summary>
        /// <param name="transaction">Objet de gestion de la transaction.</param>
        public void Save(DataTransaction transaction)
        {
            // An EF-loaded list throws until AllowSave clears this flag.
            if (this._saveUnAuthorized)
            {
                throw new Exception("L'objet ne peut être enregistré en base. Vérifier que cet objet n'a pas été chargé par EntityFramework. Si c'est le cas, vous devez appeler la méthode AllowSave au préalable.");
            }

            // On supprime les éléments pas présent dans la liste (mais en base)
            // Par exemple pour supprimer des dessins situés dans des sous produits
            // Ne fonctionne que pour une clé étrangère
            if (this.DeleteUnusedItemsBeforeSave && this.ParentId != null)
            {
                // On va chercher le nom du champ ID de T
                string format = " AND (" + DataManager.GetIdColName(typeof(T)) + " NOT IN ({0}))";
                // The value is quoted and single quotes are doubled. For example, ParentId 5 with
                // ForeignKeyName IdCommande gives "(IdCommande = '5')".
                string where = "(" + this.ForeignKeyName + " = '" + this.ParentId.ToString().Replace("'", "''") + "')";

                StringBuilder str = new StringBuilder();
                foreach (T item in this)
                {
                    // On s'assure qu'il n'est pas à créer en base
                    if (item.CreatedInDb)
                    {
                        // Each id is quoted and followed by a comma and a space. Ids 3 and 7 build
                        // "'3', '7', ", which is trimmed below to "'3', '7'".
                        str.AppendFormat("'{0}', ", item.Id.ToString().Replace("'", "''"));
                    }
                }

                // 02/07/2013 #156 garde ce | supprime le dernier caractère virgule espace s'il y en a un (et que la collection n'est pas vide)
                if (str.Length > 0)
                {
                    string ids = str.ToString();
                    ids = ids.TrimEnd(',', ' ');

                    // On complète la clause WHERE
                    where += String.Format(format, ids);
                }

                // On supprime maintenant les anciens enregistrements qui ne sont pas dans la collection
                StoredObject<T>.DeleteCollection(where, transaction);
                // The flag resets after one use, so a later Save does not repeat the bulk delete
                // unless the flag is set again.
                DeleteUnusedItemsBeforeSave = false;
            }

            // On supprime les objets supprimés --> pour ne pas générer d'erreur on le supprime d'abord (fonctionne pour le href !) --> #12 fait le 28/06/2007
            // Un appel a remove depuis la liste provoque aussi un removedfromdatabase (sauf si bydel=false)
            // Appel direct a removeat / remove / dans indexcollection provoque remove+deletecompleted(donc removed) + removedfromdb(sachant que les deux derniers sont gl)
            // Si suppression classe et pas liste alors que backup existe, failure (#29)
            if (this.ParentObject == null || !this.ParentObject.GetType().IsAssignableFrom(this.GetType()))
            {
                // Deletions run before creations and updates unless the parent's type is
                // assignable from this list's type; in that case they are deferred to the end of
                // Save. IterIsolate is used because each Delete raises DeleteCompleted, which
                // removes the item from _listDeleted while it is being walked.
                foreach (T item in new IterIsolate(this._listDeleted))
                {
                    bool performSave = true;

                    #region ChangeSaved
                    if (this.ChangeSaved != null)
                    {
                        ChangeSavedEventArgs<T> ev = new ChangeSavedEventArgs<T>(item, ListChangedType.ItemDeleted, transaction, false);
                        this.ChangeSaved(this, ev);

                        performSave = !ev.Handled;

                        // on simule la suppression
                        if (ev.Handled)
                        {
                            // When a ChangeSaved handler marks the deletion as handled, the item
                            // is never deleted here. Calling the DeleteCompleted handler directly
                            // still moves it to _listItemDeleted and drops it from the pending
                            // sets.
                            this.item_DeleteCompleted(item, null);
                        }
                    }
                    #endregion

                    if (performSave)
                    {
                        if (transaction == null)
                            item.Delete();
                        else
                            item.Delete(transaction);
                    }
                }
            }

            // On créé les objets créés
            foreach (T item in new IterIsolate(this._listCreated))
            {
                bool performSave = true;

                #region ChangeSaved
                if (this.ChangeSaved != null)
                {

                    ChangeSavedEventArgs<T> ev = new ChangeSavedEventArgs<T>(item, ListChangedType.ItemAdded, transaction, false);
                    this.ChangeSaved(this, ev);

                    performSave = !ev.Handled;

                    // on simule la "sauvegarde" (c'est déjà fait de l'autre coté)
                    if (ev.Handled)
                    {
                        // A handled creation is treated as already saved. Calling the
                        // SaveCompleted handler clears it from every pending set, just as a real
                        // Save would through the item's own event.
                        this.item_SaveCompleted(item, null);
                    }
                }
                #endregion

                if (performSave)
                {
                    if (transaction == null)
                        item.Save();
                    else
                        item.Save(transaction);
                }
            }

            // On modifie ceux dont les valeurs ont changées
            foreach (T item in new IterIsolate(this._listModified))
            {
                bool performSave = true;

                #region ChangeSaved
                if (this.ChangeSaved != null)
                {

                    ChangeSavedEventArgs<T> ev = new ChangeSavedEventArgs<T>(item, ListChangedType.ItemChanged, transaction, false);
                    this.ChangeSaved(this, ev);

                    performSave = !ev.Handled;

                    // on simule la "sauvegarde" (c'est déjà fait de l'autre coté)
                    if (ev.Handled)
                    {
                        this.item_SaveCompleted(item, null);
                    }
                }
                #endregion

                if (performSave)
                {
                    if (transaction == null)
                        item.Save();
                    else
                        item.Save(transaction);
                }
            }

            // On supprime après les éléments modifié dans le cas ou le parent possède une colonne permettant de récupérer la colonne des éléments
            if ((this.ParentObject != null && this.ParentObject.GetType().IsAssignableFrom(this.GetType())))
            {
                // This is the deferred deletion pass, taken only when ParentObject's type is
                // assignable from this list's type. Items are deleted after creates and updates
                // have been written, so a parent of the same kind can still be read while its rows
                // change.
                foreach (T item in new IterIsolate(this._listDeleted))
                {
                    bool performSave = true;

                    #region ChangeSaved
                    if (this.ChangeSaved != null)
                    {
                        ChangeSavedEventArgs<T> ev = new ChangeSavedEventArgs<T>(item, ListChangedType.ItemDeleted, transaction, false);
                        this.ChangeSaved(this, ev);

                        performSave = !ev.Handled;

                        // on simule la suppression
                        if (ev.Handled)
                        {
                            this.item_DeleteCompleted(item, null);
                        }
                    }
                    #endregion

                    if (performSave)
                    {
                        if (transaction == null)
                            item.Delete();
                        else
                            item.Delete(transaction);
                    }
                }
            }
        }

        /// <summary>
        /// Enregistrer les modifications en cours d'une manière atomique. (Se base sur la classe DataTransaction)
        /// </summary>
        public void SaveInTransaction()
        {
            DataTransaction transaction = new DataTransaction();
            transaction.BeginTransaction();

            // Every write uses the same transaction. Any exception rolls all of them back and is
            // rethrown with "throw ex", which resets the stack trace to this method.
            try
            {
                this.Save(transaction);

                transaction.CommitTransaction();
            }
            catch (Exception ex)
            {
                transaction.RollbackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Autorise l'enregistrement d'une liste chargée par Entity Framework, ainsi que de ses éléments.
        /// </summary>
        /// <param name="parent">Conteneur parent à affecter si aucun n'est défini.</param>
        public void AllowSave(StoredObjectBase parent)
        {
            // This does nothing unless saving was blocked. A parent is set only if none was set
            // before, and every item is unblocked as well.
            if (this._saveUnAuthorized)
            {
                this._saveUnAuthorized = false;

                if (this.ParentObject == null)
                {
                    this.ParentObject = parent;
                }

                foreach (T item in this)
                {
                    item.AllowSave();
                }
            }
        }
        #endregion

        #region MethodesInterface
        /// <summary>
        /// Implémente l'interface IEnumerable qui permet d'itérer sur les élément contenus dans la collection
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }

        /// <summary>
        /// Ajouter un élément non typé
        /// </summary>
        /// <param name="item">Élément à ajouter</param>
        public void Add(object item)
        {
            // A value that is not a T is ignored without an error. A null value throws when
            // GetType is called on it.
            if (typeof(T).IsAssignableFrom(item.GetType()))
            {
                base.Add((T)item);
            }
        }

        /// <summary>
        /// Retourne un élément de la liste par son id
        /// </summary>
        /// <param name="id">Identifiant de l'élément à récupérer</param>
        /// <returns>L'élement trouvé ou null</returns>
        public T GetItemById(object id)
        {
            #region enumerateur
            // The list is scanned in order and the first item with an equal Id is returned. If the
            // enumeration throws, the exception is swallowed and null is returned.
            try
            {
                // Ajout du 16 11 2006 pour les listes non typées (Article2Type par exemple)
                foreach (T item in this)
                {

                    // Comparaison des identifiants via object.Equals
                    if (item != null && object.Equals(item.Id, id))
                    {
                        return item;
                    }
                }
            }
            catch
            {
            }

            return null;
            #endregion
        }

        /// <summary>
        /// Supprimer l'élément passé en paramètre de la collection courante.
        /// </summary>
        /// <param name="item">Élément à supprimer de la liste.</param>
        /// <param name="deleteItem">Indique s'il faut également supprimer les éléments en base ou pas.</param>
        /// <returns>True si l'élément a été supprimé, false sinon.</returns>
        public bool Remove(T item, bool deleteItem)
        {
            if (this.Remove(item))
            {
                // Passing false takes the item out of the list without deleting its row. Nothing
                // is removed from the pending sets if Remove returns false.
                if (!deleteItem && this._listDeleted.Contains(item))
                {
                    this._listDeleted.Remove(item);
                }

                return true;
            }

            return false;
        }
        /// <summary>
        /// Reinitialise toute la collection avec les elements contenus dans list
        /// </summary>
        /// <param name="items">Liste à utiliser pour le rechargement de ses propres données.</param>
        /// <param name="raiseOnListChange">True pour lever un évémenement de changement de la liste après s'être chargée.</param>
        public void Reload(IList<T> items, bool raiseOnListChange = false)
        {
            // On modifie la liste (aucun évenement remonte dans controle via bindingsource)
            this.RaiseListChangedEvents = false;
            // Efface tous les items
            this.Clear();

            // Envoi le Added item par item
            foreach (T item in items)
            {
                // Utilise le ADD public pour récupérer les messages standards
                this.Add(item);
            }

            // On termine par le nettoyage des listes pour ne pas laisser en attente des éléments qui n'ont plus raison d'être
            CleanLists();

            // On indique qu'il faut lever les évenements de changements de la liste
            this.RaiseListChangedEvents = true;
            // On notifie le changement d'un coup sans envoyer chaque action
            if (raiseOnListChange)
                this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, int.MinValue));
        }

        /// <summary>
        /// Recharge la liste à partir des informations remplies dans ParentObject et ForeignKeyName.
        /// </summary>
        public void Reload()
        {
            if (this.ParentObject != null)
            {
                // Reloading needs a ParentObject. Without one, this call does nothing.
                StoredObjectList<T> list = this.ParentObject.LoadCollection<T>(this.ForeignKeyName, this.WhereClause, this.OrderByClause, null);
                this.Reload(list, true);
            }
        }

        /// <summary>
        /// Efface toutes les données de la collection et en base.
        /// </summary>
        public void DeleteAll()
        {
            this.DeleteAll(null);
        }
        /// <summary>
        /// Efface toutes les données de la collection et en base avec une transaction spécifiée.
        /// </summary>
        /// <param name="transaction">Transaction à utiliser.</param>
        public void DeleteAll(DataTransaction transaction)
        {
            // Clear queues only the items already in the database for deletion, and Save then
            // deletes them. Any EF block or bulk-delete flag still applies.
            this.Clear();
            this.Save(transaction);
        }
        /// <summary>
        /// Efface toutes les données de la collection et en base d'une manière atomique. (Se base sur la classe DataTransaction)
        /// </summary>
        public void DeleteAllInTransaction()
        {
            DataTransaction transaction = new DataTransaction();
            transaction.BeginTransaction();

            try
            {
                this.DeleteAll(transaction);

                transaction.CommitTransaction();
            }
            catch (Exception ex)
            {
                transaction.RollbackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Effacer les objets répondant aux critères
        /// </summary>
        /// <param name="match"></param>
        public void Delete(Predicate<T> match, DataTransaction transaction)
        {
            // Matching items are deleted right away, one by one. They stay in the list and in the
            // pending sets until their DeleteCompleted events update them.
            RalbenexList<T> list = this.FindAll(match);
            Delete(list, transaction);
        }
        /// <summary>
        /// Effacer les objets répondant aux critères
        /// </summary>
        /// <param name="match"></param>
        public void Delete(Predicate<T> match)
        {
            Delete(match, null);
        }
        /// <summary>
        /// Efface les données d'une manière atomique. (Se base sur la classe DataTransaction)
        /// </summary>
        public void DeleteInTransaction(Predicate<T> match)
        {
            DataTransaction transaction = new DataTransaction();
            transaction.BeginTransaction();

            try
            {
                this.Delete(match, transaction);

                transaction.CommitTransaction();
            }
            catch (Exception ex)
            {
                transaction.RollbackTransaction();
                throw ex;
            }
        }
        /// <summary>
        /// Effacer les objets répondant aux critères
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        public void Delete(string propertyName, object propertyValue, DataTransaction transaction)
        {
            RalbenexList<T> list = this.FindAll(propertyName, propertyValue);
            Delete(list, transaction);
        }
        /// <summary>
        /// Effacer les objets répondant aux critères
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyValue"></param>
        public void Delete(string propertyName, object propertyValue)
        {
            Delete(propertyName, propertyValue, null);
        }
        /// <summary>
        /// Effacer les objets répondant aux critères d'une manière atomique. (Se base sur la classe DataTransaction)
        /// </summary>
        public void DeleteInTransaction(string propertyName, object propertyValue)
        {
            DataTransaction transaction = new DataTransaction();
            transaction.BeginTransaction();

            try
            {
                Delete(propertyName, propertyValue, transaction);
                transaction.CommitTransaction();
            }
            catch (Exception ex)
            {
                transaction.RollbackTransaction();
                throw ex;
            }
        }
        #endregion MethodesInterface

        #region Constructeur de copie + méthodes pour le cloneur

        /// <summary>
        /// Retourne une copie de l'élément courant.
        /// </summary>
        /// <param name="objetsDejaClones">List non typée contenant la liste des éléments déjà clonés. Cette liste doit contenir dans la propriété Key le référence de l'objet original et dans la propriété Value la référence de l'objet cloné.</param>
        /// <returns>Copie de l'élément (nouvelle instance)</returns>
        public Object Clone(List<System.Collections.DictionaryEntry> objetsDejaClones)
        {
            return this.Clone(objetsDejaClones, true);
        }
        /// <summary>
        /// Retourne une copie de l'élément courant.
        /// </summary>
        /// <param name="objetsDejaClones">List non typée contenant la liste des éléments déjà clonés. Cette liste doit contenir dans la propriété Key le référence de l'objet original et dans la propriété Value la référence de l'objet cloné.</param>
        /// <param name="conserveIdentifiant">Flag indiquaint si la copie reprend aussi le même ID de l'élément courant.</param>
        /// <returns>Copie de l'élément (nouvelle instance)</returns>
        public Object Clone(List<System.Collections.DictionaryEntry> objetsDejaClones, bool conserveIdentifiant)
        {
            return this.Clone(objetsDejaClones, conserveIdentifiant, true);
        }

        /// <summary>
        /// Retourne une copie de l'élément courant.
        /// </summary>
        /// <param name="objetsDejaClones">Liste typée de types réguliers contenant la liste des éléments déjà clonés par le générateur.</param>
        /// <param name="idGenerator">Calculateur d'identifiants du générateur pour identifier la référence des objets présents dans objetsDejaClones.</param>
        /// <param name="conserveIdentifiant">Flag indiquaint si la copie reprend aussi le même ID de l'élément courant.</param>
        /// <returns>Copie de l'élément (nouvelle instance)</returns>
        public Object Clone(Dictionary<Int64, Object> objetsDejaClones, ObjectIDGenerator idGenerator, bool conserveIdentifiant)
        {
            return this.Clone(objetsDejaClones, idGenerator, conserveIdentifiant, true);
        }
        /// <summary>
        /// Retourne une copie de l'élément courant.
        /// </summary>
        /// <param name="parentDuClone">Élément parent, appelant le cloneur (est utilisé pour connaître la propriété de parent à utiliser).</param>
        /// <param name="objetsDejaClones">Liste des éléments déjà clonés (est une liste de dictionnaire).</param>
        /// <param name="conserveIdentifiant">Indique s'il faut reprendre les mêmes identifiants que l'élément original.</param>
        /// <returns>Copie de l'élément (nouvelle instance)</returns>
        public Object Clone(Object parentDuClone, List<System.Collections.DictionaryEntry> objetsDejaClones, Boolean conserveIdentifiant)
        {
            return Ralbenex.Common.CloneUtil.Clone(parentDuClone, this, objetsDejaClones, conserveIdentifiant);
        }
        /// <summary>
        /// Retourne une copie de l'élément courant.
        /// </summary>
        /// <param name="parentDuClone">Élément parent, appelant le cloneur (est utilisé pour connaître la propriété de parent à utiliser).</param>
        /// <param name="objetsDejaClones">Liste des éléments déjà clonés (est typé avec Dictionary).</param>
        /// <param name="idGenerator">Générateur d'Ids du cloneur appelant (nécéssaire pour retrouver la référence des éléments passés en paramétres de type dictionary).</param>
        /// <param name="conserveIdentifiant">Indique s'il faut reprendre les mêmes identifiants que l'élément original.</param>
        /// <returns>Copie de l'élément (nouvelle instance)</returns>
        public Object Clone(Object parentDuClone, Dictionary<Int64, Object> objetsDejaClones, ObjectIDGenerator idGenerator, Boolean conserveIdentifiant)
        {
            return Ralbenex.Common.CloneUtil.Clone(parentDuClone, this, objetsDejaClones, idGenerator, conserveIdentifiant);
        }

        /// <summary>
        /// Retourne une copie de l'élément courant.
        /// </summary>
        /// <param name="objetsDejaClones">List non typée contenant la liste des éléments déjà clonés. Cette liste doit contenir dans la propriété Key le référence de l'objet original et dans la propriété Value la référence de l'objet cloné.</param>
        /// <param name="conserveIdentifiant">Flag indiquaint si la copie reprend aussi le même ID de l'élément courant.</param>
        /// <param name="clonerEnProfondeur">Indique s'il faut cloner toute la collection et son contenu ou simplement cloner l'ensemble de la collection et laisser chaque élément à sa référence.</param>
        /// <returns>Copie de l'élément (nouvelle instance)</returns>
        public Object Clone(List<System.Collections.DictionaryEntry> objetsDejaClones, bool conserveIdentifiant, bool clonerEnProfondeur)
        {
            // The untyped pairs are converted into an id-keyed dictionary. Only the first entry
            // for each original object is kept; any later duplicate key is ignored.
            Dictionary<Int64, Object> dejaClones = new Dictionary<Int64, Object>();
            ObjectIDGenerator idGenerator = new ObjectIDGenerator();

            if (objetsDejaClones != null)
            {
                bool isFirstTimeIdIsGenerated;
                Int64 Id;
                foreach (DictionaryEntry de in objetsDejaClones)
                {
                    Id = idGenerator.GetId(de.Key, out isFirstTimeIdIsGenerated);

                    // ObjectIDGenerator returns the same id for an object it has seen before. This
                    // check keeps dejaClones.Add from throwing on a duplicate key.
                    if (isFirstTimeIdIsGenerated)
                    {
                        dejaClones.Add(Id, de.Value);
                    }
                }
            }

            return this.Clone(dejaClones, idGenerator, conserveIdentifiant, clonerEnProfondeur); ;
        }
        /// <summary>
        /// Retourne une copie de l'élément courant.
        /// </summary>
        /// <param name="objetsDejaClones">Liste typée de types réguliers contenant la liste des éléments déjà clonés par le générateur.</param>
        /// <param name="idGenerator">Calculateur d'identifiants du générateur pour identifier la référence des objets présents dans objetsDejaClones.</param>
        /// <param name="conserveIdentifiant">Flag indiquaint si la copie reprend aussi le même ID de l'élément courant.</param>
        /// <param name="clonerEnProfondeur">Indique s'il faut cloner toute la collection et son contenu ou simplement cloner l'ensemble de la collection et laisser chaque élément à sa référence.</param>
        /// <returns>Copie de l'élément (nouvelle instance)</returns>
        public Object Clone(Dictionary<Int64, Object> objetsDejaClones, ObjectIDGenerator idGenerator, bool conserveIdentifiant, bool clonerEnProfondeur)
        {
            StoredObjectList<T> returnValue = null;

            if (clonerEnProfondeur)
            {
                // _hadToBeCreated is false while cloning, so any insertion that happens during the
                // copy goes through rule 6 of InsertItem as a modification rather than a creation.
                // It is reset to true at the end of this branch. An exception thrown in between
                // leaves it false.
                this._hadToBeCreated = false;
                StoredObjectBase parentObjectClone = (StoredObjectBase)CloneUtil.Clone(this, this.ParentObject, objetsDejaClones, idGenerator, conserveIdentifiant);

                if (parentObjectClone != null)
                {
                    returnValue = (StoredObjectList<T>)parentObjectClone.CreateCollection<T>(this.ForeignKeyName);
                }
                else
                {
                    returnValue = new StoredObjectList<T> { ForeignKeyName = this.ForeignKeyName,ParentId = CloneUtil.Clone(this, this.ParentId, objetsDejaClones, idGenerator, conserveIdentifiant), ParentObject = null};
                }

                // Si on n'utilise pas le même identifiant, on doit s'assurer de toujours récupérer la valeur du ParentObject qui est clonée (sinon la récupération du ID pointerait sur l'objet original)
                if (!conserveIdentifiant && parentObjectClone != null)
                {
                    // The handler is removed before it is added, so the clone is never subscribed
                    // twice. When ids are not kept, the clone's ParentId then follows the cloned
                    // parent's Id rather than the original's.
                    parentObjectClone.PropertyChanged -= new PropertyChangedEventHandler(returnValue._parentObject_PropertyChanged);
                    parentObjectClone.PropertyChanged += new PropertyChangedEventHandler(returnValue._parentObject_PropertyChanged);
                }

                returnValue._hadToBeCreated = false;
                returnValue.WhereClause = this.WhereClause;
                returnValue.OrderByClause = this.OrderByClause;
                returnValue.DeleteUnusedItemsBeforeSave = this.DeleteUnusedItemsBeforeSave;
                returnValue.ChildsParentProperty= this.ChildsParentProperty;
                returnValue.ChildsParentIdProperty= this.ChildsParentIdProperty;
                
                // The pending sets are cloned through the same objetsDejaClones map as the items
                // below. That way, an item that is both pending and listed resolves to a single
                // clone instance.
                returnValue._listCreated = (System.Collections.Generic.HashSet<T>)CloneUtil.Clone(this, this._listCreated, objetsDejaClones, idGenerator, conserveIdentifiant);
                returnValue._listDeleted = (System.Collections.Generic.HashSet<T>)CloneUtil.Clone(this, this._listDeleted, objetsDejaClones, idGenerator, conserveIdentifiant);
                returnValue._listModified = (System.Collections.Generic.HashSet<T>)CloneUtil.Clone(this, this._listModified, objetsDejaClones, idGenerator, conserveIdentifiant);
                returnValue._listItemDeleted = (System.Collections.Generic.HashSet<T>)CloneUtil.Clone(this, this._listItemDeleted, objetsDejaClones, idGenerator, conserveIdentifiant);

                foreach (T value in this.Items)
                {
                    // Ajout sans indiquer que l'élément a dû être créé.
                    returnValue.Add((T)CloneUtil.Clone(returnValue, value, objetsDejaClones, idGenerator, conserveIdentifiant), false);
                }
                this._hadToBeCreated = true;
                returnValue._hadToBeCreated = true;
            }
            else
            {
                this._hadToBeCreated = false;
                returnValue = new StoredObjectList<T> { ForeignKeyName = this.ForeignKeyName, ParentId = CloneUtil.Clone(this, this.ParentId, objetsDejaClones, idGenerator, conserveIdentifiant), ParentObject = null };

                returnValue._hadToBeCreated = false;
                returnValue.WhereClause = this.WhereClause;
                returnValue.OrderByClause = this.OrderByClause;
                returnValue.DeleteUnusedItemsBeforeSave = this.DeleteUnusedItemsBeforeSave;
                returnValue.ChildsParentProperty = this.ChildsParentProperty;
                returnValue.ChildsParentIdProperty = this.ChildsParentIdProperty;

                returnValue._listCreated = new System.Collections.Generic.HashSet<T>();

                // In this branch each pending item is cloned on its own rather than through the
                // shared map. The copies in the sets may therefore be different instances from the
                // copies added to the list below.
                foreach (T x in this._listCreated)
                    returnValue._listCreated.Add(CloneUtil.Clone(x as StoredObject<T>, conserveIdentifiant, clonerEnProfondeur));

                returnValue._listDeleted = new System.Collections.Generic.HashSet<T>();

                foreach (T x in this._listDeleted)
                    returnValue._listDeleted.Add(CloneUtil.Clone(x as StoredObject<T>, conserveIdentifiant, clonerEnProfondeur));

                returnValue._listModified = new System.Collections.Generic.HashSet<T>();

                foreach (T x in this._listModified)
                    returnValue._listModified.Add(CloneUtil.Clone(x as StoredObject<T>, conserveIdentifiant, clonerEnProfondeur));

                returnValue._listItemDeleted = new System.Collections.Generic.HashSet<T>();

                foreach (T x in this._listItemDeleted)
                    returnValue._listItemDeleted.Add(CloneUtil.Clone(x as StoredObject<T>, conserveIdentifiant, clonerEnProfondeur));

                foreach (T value in this.Items)
                {
                    // Ajout sans indiquer que l'élément a dû être créé.
                    returnValue.Add(CloneUtil.Clone(value as StoredObject<T>, conserveIdentifiant, clonerEnProfondeur), false);
                }
                this._hadToBeCreated = true;
                returnValue._hadToBeCreated = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Ajoute un nouvel élément dans la collection courante.
        /// </summary>
        /// <param name="item">Élément à ajouter.</param>
        /// <param name="hadToBeCreated">Indique si on doit remplir les informations internes pour savoir qu'on a dû ajouter l'élément lors d'un Save suivant.</param>
        public void Add(T item, bool hadToBeCreated)
        {
            // _hadToBeCreated is always set back to true afterwards, even if it was false before,
            // and it is not restored if Add throws.
            if (!hadToBeCreated)
            {
                this._hadToBeCreated = false;
            }

            this.Add(item);

            if (!hadToBeCreated)
            {
                this._hadToBeCreated = true;
            }
        }
        #endregion

        #region Permettre le binding avec une datagrid pour faciliter l'affichage pendant la phase réseau
        /// <summary>
        /// Retourne tous les éléments de la collection courante avec des informations en plus informant de l'état initial des éléments.
        /// </summary>
        public RalbenexList<StateStoredObjectListItemEventArgs<T>> GetItemsFromInternalLists()
        {
            return this.GetItemsFromInternalLists(null);
        }
        /// <summary>
        /// Retourne tous les éléments de la collection courante avec des informations en plus informant de l'état initial des éléments.
        /// </summary>
        /// <param name="match">Critères de filtrage des éléments à retourner.</param>
        public RalbenexList<StateStoredObjectListItemEventArgs<T>> GetItemsFromInternalLists(Predicate<T> match)
        {
            RalbenexList<StateStoredObjectListItemEventArgs<T>> returnValue = new RalbenexList<StateStoredObjectListItemEventArgs<T>>();

            IEnumerable<T> collection;

            #region Eléments supprimés
            if (match != null)
                collection = _listItemDeleted.Where(t => match(t));
            else
                collection = _listItemDeleted;

            // The states are listed in this order: deleted in the database, pending deletion,
            // pending insertion, pending update, then unchanged list items. An item found in more
            // than one pending set shows up once for each of them.
            foreach (T item in collection)
            {   
                returnValue.Add(new StateStoredObjectListItemEventArgs<T>(item, EtatItemDansStoredObjectList.SuppriméEnBase));
            }
            #endregion

            #region Eléments qui vont être supprimés
            if (match != null)
                collection = _listDeleted.Where(t => match(t));
            else
                collection = _listDeleted;

            foreach (T item in collection)
            {
                returnValue.Add(new StateStoredObjectListItemEventArgs<T>(item, EtatItemDansStoredObjectList.EnAttenteDeSuppression));
            }
            #endregion

            #region Eléments qui vont être créés
            if (match != null)
                collection = _listCreated.Where(t => match(t));
            else
                collection = _listCreated;

            foreach (T item in collection)
            {
                returnValue.Add(new StateStoredObjectListItemEventArgs<T>(item, EtatItemDansStoredObjectList.EnAttenteDInsertion));
            }
            #endregion

            #region Eléments qui vont être modifiés
            if (match != null)
                collection = _listModified.Where(t => match(t));
            else
                collection = _listModified;

            foreach (T item in collection)
            {
                returnValue.Add(new StateStoredObjectListItemEventArgs<T>(item, EtatItemDansStoredObjectList.EnAttenteDeModification));
            }
            #endregion

            #region Eléments pas modifiés en attente
            if (match != null)
                collection = new List<T>(FindAll(match));
            else
                collection = new List<T>(this);

            foreach (T item in collection)
            {
                // Only items that are in none of the four sets are reported as stored in the
                // database, so no item is listed twice between the sets and this last group.
                if (!_listModified.Contains(item) && !_listCreated.Contains(item) && !_listItemDeleted.Contains(item) && !_listDeleted.Contains(item))
                {
                    returnValue.Add(new StateStoredObjectListItemEventArgs<T>(item, EtatItemDansStoredObjectList.EnBase));
                }
            }
            #endregion

            return returnValue;
        }
        #endregion Permettre le binding avec une datagrid pour faciliter l'affichage pendant la phase réseau


    }
}
