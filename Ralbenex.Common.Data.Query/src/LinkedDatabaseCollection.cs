/*
 * Keeps a collection of DatabaseItem objects in which each item is paired with one linked item of
 * type L, held in a table keyed by the source item. Adding an item creates a link or revives one
 * that was flagged for deletion. Removing an item drops a never-saved link or flags a saved one
 * for deletion. Save writes the base collection first and then deletes or saves each dirty link. A
 * second table snapshots the links at OnApplyEdit so OnCancel can restore them. Derived classes
 * supply the join text and fill a link from its source through PrepareJoinedItem.
 */
using System;
using System.Collections;
using System.Data;

namespace Ralbenex.Common.Data
{
    public abstract class LinkedDatabaseCollection<T, L> : DatabaseCollection<T>, IDatabaseCollectionExtender 
        where T : DatabaseItem
        where L : DatabaseItem
    {
        /// <summary>
        /// Snapshot of source-to-link pairs, taken at OnApplyEdit and while rows are loaded;
        /// OnCancel rebuilds the live table from it.
        /// </summary>
        private Hashtable _originalExtenderLinks = new Hashtable();
        /// <summary>
        /// Live source-to-link pairs; entries flagged for deletion stay here until Save deletes
        /// them from the database.
        /// </summary>
        private Hashtable _databaseExtenderLinks = new Hashtable();

        protected LinkedDatabaseCollection()
        {
        }

        protected abstract void PrepareJoinedItem(T item, L link);

        protected abstract string DBJoin();

        /// <summary>
        /// Scans the entries with Equals rather than using a hashed lookup, and returns null when
        /// no link is registered for source.
        /// </summary>
        public L GetLink(T source)
        {
            foreach (DictionaryEntry s in _databaseExtenderLinks)
                if (s.Key.Equals(source))
                    return s.Value as L;
            return default(L);
        }

        /// <summary>
        /// Reuses the stored key instance that equals source, so the table keeps the same key
        /// object; if none matches, source itself becomes the key.
        /// </summary>
        protected void SetLinkedItem(T source, L link)
        {
            object objectSource = source;
            foreach (DictionaryEntry s in _databaseExtenderLinks)
            {
                if (s.Key.Equals(source))
                {
                    objectSource = s.Key;
                    break;
                }
            }
            if (objectSource != null)
                _databaseExtenderLinks[objectSource] = link;
        }
        /// <summary>
        ///     Add string to DBSelect of derived DatabaseItem
        /// </summary>
        /// <returns></returns>
        string IDatabaseCollectionExtender.DBJoin(DatabaseCriteria criteria)
        {
            return DBJoin();
        }

        DatabaseItem IDatabaseCollectionExtender.CreateEmptyJoinedItem()
        {
            return CreateJoinedItem();
        }

        private L CreateJoinedItem()
        {
            // Passing true lets L have a non-public parameterless constructor.
            return (L)Activator.CreateInstance(typeof(L), true);
        }

        private L CreateJoinedItemForAdding(T item)
        {
            L ret = CreateJoinedItem();
            PrepareJoinedItem(item, ret);
            return ret;
        }

        public override void Add(T item)
        {
            L link = GetLink(item);
            // A link still flagged for deletion means the item was removed and added again before
            // a Save, so the existing row is revived instead of a second link being created.
            if (link != null && link.IsMarkedForDeletion)
            {
                _databaseExtenderLinks.Remove(item);
                link.IsMarkedForDeletion = false;
                PrepareJoinedItem(item, link);
            }
            else
                link = CreateJoinedItemForAdding(item);
            if (link != null)
                LinkedObjectCreated(item, link);
            base.Add(item);
        }
        public override bool Remove(T item)
        {
            if (Contains(item))
            {
                DatabaseItem link = GetLink(item);
                if (link != null)
                {
                    // A link that was never saved has no row, so it is dropped outright; a saved
                    // one is only flagged, so that Save can delete its row.
                    if (link.IsNew())
                        _databaseExtenderLinks.Remove(item);
                    else
                        link.IsMarkedForDeletion = true;
                    MarkDirty();
                }
                if (InternalRemove(item))
                {
                    MarkDirty();
                    return true;
                }
            }
            return false;
        }
        public override bool Save()
        {
            // Links are processed only after the base items save; a false from the base skips
            // every link.
            if (base.Save())
            {
                // Sources of deleted links are collected here and removed after the loop, because
                // the Hashtable cannot be changed while it is being enumerated.
                ArrayList itemsToDelete = new ArrayList();
                bool allSaved = true;
                foreach (DictionaryEntry s in _databaseExtenderLinks)
                {
                    DatabaseItem databaseSource = (DatabaseItem)s.Key;
                    DatabaseItem link = (DatabaseItem)s.Value;
                    if (databaseSource != null && link != null && link.IsDirty())
                        if (link.IsMarkedForDeletion)
                        {
                            if (link.Delete())
                                itemsToDelete.Add(databaseSource);
                            else
                                allSaved = false;
                        }
                        else
                        {
                            // A new link is filled again from its source just before its first
                            // save.
                            if (link.IsNew())
                                PrepareJoinedItem(databaseSource as T, link as L);
                            // A failed save makes the result false, but the loop goes on with the
                            // remaining links.
                            if (!link.Save())
                                allSaved = false;
                        }
                }
                foreach (object source in itemsToDelete)
                    _databaseExtenderLinks.Remove(source);
                return allSaved;
            }
            return false;
        }
        protected override void ClearItems()
        {
            base.ClearItems();
            // Entries are kept and flagged rather than removed, so the next Save deletes the link
            // rows of every cleared item.
            foreach (DatabaseItem link in _databaseExtenderLinks.Values)
                link.IsMarkedForDeletion = true;
        }
        public override bool IsDirty()
        {
            if (base.IsDirty())
                return true;
            foreach (DatabaseItem link in _databaseExtenderLinks.Values)
                if (link.IsDirty())
                    return true;
            return false;
        }

        protected override void OnApplyEdit()
        {
            base.OnApplyEdit();
            _originalExtenderLinks.Clear();
            foreach (T item in this.Items)
                _originalExtenderLinks[item] = GetLink(item);
        }
        protected override void OnCancel()
        {
            // An item that is absent from the snapshot, or mapped to null there, ends up with no
            // link after the cancel.
            _databaseExtenderLinks.Clear();
            foreach (T item in _originalCollection)
            {
                if (_originalExtenderLinks[item] != null)
                {
                    (_originalExtenderLinks[item] as DatabaseItem).CancelEdit();
                    _databaseExtenderLinks[item] = _originalExtenderLinks[item];
                }
            }
            // Links are restored before the base cancel runs.
            base.OnCancel();
        }

        protected internal override void BuildLinkedObject(T source, IDataReader rd)
        {
            // Goes through the interface so the link is built the same way as for callers of
            // CreateEmptyJoinedItem.
            IDatabaseCollectionExtender iface = this;
            DatabaseItem link = iface.CreateEmptyJoinedItem();
            if (link != null)
            {
                // The link shares the source's criteria and connection, and reads its own columns
                // from the same reader row.
                link.Criteria = source.Criteria;
                link.Connection = source.Connection;
                link.Read(rd);
                LinkedObjectCreated(source, link);
                // Also recorded in the snapshot, so a cancel right after loading keeps this link.
                _originalExtenderLinks[source] = link;
            }
        }

        private void LinkedObjectCreated(DatabaseItem source, DatabaseItem lien)
        {
            _databaseExtenderLinks[source] = lien;
        }
    }
}
