/*
 * Groups lists of stored objects by perimeter code, and the typed indexer creates an empty list
 * the first time a missing code is read. Each list placed through that indexer is subscribed to,
 * and its change and save notifications are raised again as this collection's DictionaryChanged
 * and ChangeSaved events, with the collection as sender. Save walks the codes and saves each list
 * within the caller's transaction, exposing the current code through
 * CodePerimetreEnCoursDenregistrement while that list saves. The non-generic IDictionary members
 * forward to the inner dictionary, ignoring or rejecting non-string keys where a key is taken.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Serialization;
using Ralbenex.Common.Collections;
using Ralbenex.Common.Data;

namespace Ralbenex.Common.SecuNav
{
    [Serializable]
    public class PerimetreCollection<T> : IDictionary
        where T : StoredObjectBase, new()
    {
        #region Constructeurs

        public PerimetreCollection()
            : base()
        { }

        #endregion // Constructeurs

        #region Evènements

        public event EventHandler<ChangeSavedEventArgs<T>> ChangeSaved;
        public event EventHandler DictionaryChanged;

        #endregion // Evènements

        #region Propriétés

        /// <summary>
        /// Propriété qui permet de conserver en mémoire le code périmètre du périmètre en cours d'enregistrement
        /// </summary>
        public string CodePerimetreEnCoursDenregistrement { get; set; }

        /// <summary>
        /// Live view of the inner dictionary's codes, so it also reflects codes added later by
        /// reading a missing code through the indexer.
        /// </summary>
        public Dictionary<string, StoredObjectList<T>>.KeyCollection Keys
        {
            get { return _collectionInterne.Keys; }
        }

        public Dictionary<string, StoredObjectList<T>>.ValueCollection Values
        {
            get { return _collectionInterne.Values; }
        }

        #endregion // Propriétés

        #region Méthodes

        /// <summary>
        /// Méthode appelée à la fin d'un enregistrement d'objet dans les sous collections de périmètre
        /// </summary>
        private void nvListe_ChangeSaved(StoredObjectList<T> sender, ChangeSavedEventArgs<T> e)
        {
            // Passes on the list's original arguments but gives this collection as sender, so
            // subscribers see one source for all perimeters.
            if (ChangeSaved != null)
                ChangeSaved(this, e);
        }

        /// <summary>
        /// Méthode appelée quand les listes internes sont modifiées
        /// </summary>
        private void nvListe_ListChanged(RalbenexList<T> sender, ItemListChangedEventArgs<T> e)
        {
            // The list's ItemListChangedEventArgs is passed on as plain EventArgs, so handlers
            // must cast it to read the details.
            if (DictionaryChanged != null)
                DictionaryChanged(this, e);
        }

        #endregion // Méthodes

        #region Accesseurs

        public StoredObjectList<T> this[string codePerimetre]
        {
            get
            {
                // A missing code goes through the setter, so the new empty list is both stored and
                // subscribed. For example, this["A"] on an empty collection returns an empty list
                // and leaves Keys holding "A".
                if (!_collectionInterne.ContainsKey(codePerimetre))
                    this[codePerimetre] = new StoredObjectList<T>();
                return _collectionInterne[codePerimetre];
            }
            set
            {
                bool dejaExistant = _collectionInterne.ContainsKey(codePerimetre);
                // Assigning the list already stored under the code, as compared by !=, does
                // nothing, which keeps its handlers from being attached twice.
                if (!dejaExistant || value != _collectionInterne[codePerimetre])
                {
                    if (dejaExistant)
                    {
                        // The replaced list is unsubscribed so its later changes no longer raise
                        // this collection's events.
                        _collectionInterne[codePerimetre].ListChanged -= nvListe_ListChanged;
                        _collectionInterne[codePerimetre].ChangeSaved -= nvListe_ChangeSaved;
                    }

                    _collectionInterne[codePerimetre] = value;

                    value.ListChanged += nvListe_ListChanged;
                    value.ChangeSaved += nvListe_ChangeSaved;
                }
            }
        }

        private SerializableDictionary<string, StoredObjectList<T>> _collectionInterne = new SerializableDictionary<string, StoredObjectList<T>>();

        #endregion // Accesseurs

        #region Enregistrements

        public void Save(DataTransaction transaction)
        {
            foreach (string codePeriode in _collectionInterne.Keys)
            {
                // Set just before each list saves so that handlers of the save can tell which
                // perimeter it belongs to. If a list's Save throws, the loop stops and the
                // property keeps that code.
                CodePerimetreEnCoursDenregistrement = codePeriode;
                _collectionInterne[codePeriode].Save(transaction);
                CodePerimetreEnCoursDenregistrement = null;
            }
        }

        #endregion // Enregistrements


        #region Interface Generic

        public bool ContainsKey(string key)
        {
            return _collectionInterne.ContainsKey(key);
        }

        #endregion // Interface Generic

        #region Interface explicite

        #region IDictionary Membres

        void IDictionary.Add(object key, object value)
        {
            // A non-string key or a value of another type is ignored without error. Because the
            // call goes through the typed indexer setter, an existing code is overwritten rather
            // than rejected.
            if (key is string && value is StoredObjectList<T>)
                this[(string)key] = (StoredObjectList<T>)value;
        }

        void IDictionary.Clear()
        {
            _collectionInterne.Clear();
        }

        bool IDictionary.Contains(object key)
        {
            // A non-string key gives false instead of reaching the inner dictionary.
            return (key is string && ((IDictionary)_collectionInterne).Contains(key));
        }

        IDictionaryEnumerator IDictionary.GetEnumerator()
        {
            // Entries come out as DictionaryEntry pairs of code and list.
            return ((IDictionary)_collectionInterne).GetEnumerator();
        }

        bool IDictionary.IsFixedSize
        {
            get { return ((IDictionary)_collectionInterne).IsFixedSize; }
        }

        bool IDictionary.IsReadOnly
        {
            get { return ((IDictionary)_collectionInterne).IsReadOnly; }
        }

        ICollection IDictionary.Keys
        {
            get { return ((IDictionary)_collectionInterne).Keys; }
        }

        void IDictionary.Remove(object key)
        {
            // A non-string key is ignored.
            if (key is string)
                ((IDictionary)_collectionInterne).Remove((string)key);
        }

        ICollection IDictionary.Values
        {
            get { return ((IDictionary)_collectionInterne).Values; }
        }

        object IDictionary.this[object key]
        {
            get
            {
                // Unlike the typed indexer, this returns null for a missing code and creates
                // nothing. A non-string key also gives null.
                return key is string ? ((IDictionary)_collectionInterne)[(string)key] : null;
            }
            set
            {
                // Writes straight to the inner dictionary, so no list events are attached here,
                // unlike in the typed indexer.
                if (key is string && value is StoredObjectList<T>)
                    ((IDictionary)_collectionInterne)[(string)key] = (value as StoredObjectList<T>);
            }
        }

        #endregion

        #region ICollection Membres

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)_collectionInterne).CopyTo(array, index);
        }

        int ICollection.Count
        {
            get { return ((ICollection)_collectionInterne).Count; }
        }

        bool ICollection.IsSynchronized
        {
            get { return ((ICollection)_collectionInterne).IsSynchronized; }
        }

        object ICollection.SyncRoot
        {
            get { return ((ICollection)_collectionInterne).SyncRoot; }
        }

        #endregion

        #region IEnumerable Membres

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)_collectionInterne).GetEnumerator();
        }

        #endregion

        #endregion // Interface explicite
    }
}
