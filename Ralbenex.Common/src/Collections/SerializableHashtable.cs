/*
 * Wraps a non-generic Hashtable so it can be marked serializable and exposed as an ICollection,
 * passing count, synchronization and copy members straight to the inner table. Besides lookup by
 * key, it offers lookup by position: a cached dictionary enumerator and a position counter let
 * successive index reads move forward without restarting. Every write through the key indexer or
 * either Add drops the cached enumerator and resets the position to -1, so the next positional
 * read starts a fresh enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Ralbenex.Common.Collections
{
    /// <summary>
    /// HashTable sérializable
    /// </summary>
    [Serializable]
    public class SerializableHashtable : System.Collections.ICollection
    {

        /// <summary>
        /// The wrapped table; the constructor taking a Hashtable stores the passed reference, so
        /// changes made through either reference affect the same table.
        /// </summary>
        private System.Collections.Hashtable _hashTable;

        /// <summary>
        /// Enumerator kept between calls to the integer indexer; null means it must be recreated
        /// from the table.
        /// </summary>
        private System.Collections.IDictionaryEnumerator _enumerator;

        /// <summary>
        /// Index of the entry the cached enumerator points at; -1 means before the first entry.
        /// </summary>
        private int _position = -1;

        /// <summary>
        /// Constructeur
        /// </summary>
        public SerializableHashtable(System.Collections.Hashtable ht)
        {
            _hashTable = ht;
            _position = -1;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SerializableHashtable()
        {
            _hashTable = new System.Collections.Hashtable();
            _position = -1;
        }

        /// <summary>
        /// The capacity goes straight to the Hashtable constructor as its initial size.
        /// </summary>
        public SerializableHashtable(int capacity)
        {
            _hashTable = new System.Collections.Hashtable(capacity);
            _position = -1;
        }

        /// <summary>
        /// HashTable
        /// </summary>
        public Hashtable Hashtable
        {
            get
            {
                if (_hashTable == null)
                {
                    _hashTable = new Hashtable();
                    if (Count > 0)
                    {
                        foreach (DictionaryEntry de in this)
                            _hashTable.Add(de.Key, de.Value);
                    }
                }
                return _hashTable;
            }
        }

        /// <summary>
        /// Indexeur
        /// </summary>
        public System.Collections.DictionaryEntry this[int index]
        {

            get
            {
                // Created lazily on the first positional read, or again after a write has cleared
                // it.
                if (_enumerator == null)
                    _enumerator = _hashTable.GetEnumerator();
                // An enumerator cannot move backward, so it is rewound to before the first entry
                // and walked forward again; for example, at position 5 a read of index 2 resets to
                // -1 and then takes three MoveNext calls.
                if (index < _position)
                {
                    _enumerator.Reset();
                    _position = -1;
                }
                // Advances one entry per step until the position equals the index; reading index 3
                // from -1 takes four MoveNext calls, while reading index 4 right after index 3
                // takes one.
                while (_position < index)
                {
                    _enumerator.MoveNext();
                    _position++;
                }

                // Positions follow the hashtable's enumeration order, which is not insertion
                // order.
                return _enumerator.Entry;
            }
        }

        /// <summary>
        /// Indexeur
        /// </summary>
        public object this[object key]
        {
            get
            {
                return _hashTable[key];
            }
            set
            {
                // Replaces the value of an existing key or adds a new key; the cached enumerator
                // is discarded because it was taken before the change.
                _hashTable[key] = value;
                _enumerator = null;
                _position = -1;
            }
        }

        /// <summary>
        /// Ajoute un item
        /// </summary>
        /// <param name="de">Item à ajouter</param>
        public void Add(System.Collections.DictionaryEntry de)
        {
            // Goes through the table's indexer, so a duplicate key overwrites the old value
            // instead of throwing.
            _hashTable[de.Key] = de.Value;
            _enumerator = null;
            _position = -1;
        }

        /// <summary>
        /// Ajoute un item
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        public void Add(object key, object value)
        {
            // Hashtable.Add throws on a duplicate key, so this overload is stricter than
            // Add(DictionaryEntry).
            _hashTable.Add(key, value);
            _enumerator = null;
            _position = -1;
        }


        #region ICollection Members

        /// <summary>
        /// Nombre d'items
        /// </summary>
        public int Count
        {
            get { return _hashTable.Count; }
        }

        /// <summary>
        /// Retourne true si synchronized
        /// </summary>
        public bool IsSynchronized
        {
            get { return _hashTable.IsSynchronized; }
        }

        /// <summary>
        /// SyncRoot
        /// </summary>
        public object SyncRoot
        {
            get { return _hashTable.SyncRoot; }
        }

        /// <summary>
        /// Copie l'ensemble de la table vers un tableau
        /// </summary>
        /// <param name="array">Tableau cible</param>
        /// <param name="index">Index</param>
        public void CopyTo(Array array, int index)
        {
            _hashTable.CopyTo(array, index);
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Obtenir un itérateur
        /// </summary>
        /// <returns>L'itérateur sur la collection</returns>
        public IEnumerator GetEnumerator()
        {
            // Returns a new enumerator independent of the cached one, so a foreach does not move
            // the position used by the integer indexer.
            return _hashTable.GetEnumerator();
        }

        #endregion

    }

}
