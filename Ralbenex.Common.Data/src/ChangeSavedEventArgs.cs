/*
 * Carries the item just written to the database to the handlers of a save notification, along with
 * the kind of change as a ListChangedType, an optional DataTransaction and a Handled flag. The
 * item and the change kind are fixed at construction. Handled and Transaction stay writable, so a
 * handler can mark the event handled or attach the transaction afterwards.
 */
using System;
using System.ComponentModel;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Classe encapsulant les informations d'enregistrement d'un objet en base de données.
    /// Utilisée notamment pour notifier les tiers de la fin de sauvegarde d'un objet en base de données.
    /// </summary>
    public class ChangeSavedEventArgs<T> : EventArgs where T : new()
    {
        private bool handled;

        private T changedItem;

        private ListChangedType itemChangedType;

        private DataTransaction dataTransaction;

        /// <summary>
        /// Starts from the constructor's Handled argument; no member of this class reads it.
        /// </summary>
        public bool Handled
        {
            get
            {
                return handled;
            }
            set
            {
                handled = value;
            }
        }

        public T ChangedItem
        {
            get
            {
                return changedItem;
            }
        }

        public ListChangedType ItemChangedType
        {
            get
            {
                return itemChangedType;
            }
        }

        public DataTransaction Transaction
        {
            get { return dataTransaction; }
            set { dataTransaction = value; }
        }

        #region Constructors
        /// <summary>
        /// Leaves the transaction null; a caller that saved inside a DataTransaction uses the
        /// four-argument constructor or sets Transaction later.
        /// </summary>
        public ChangeSavedEventArgs(T ChangedItem, ListChangedType ItemChangedType, bool Handled)
        {
            this.itemChangedType = ItemChangedType;
            this.handled = Handled;
            this.changedItem = ChangedItem;
            this.dataTransaction = null;
        }

        public ChangeSavedEventArgs(T ChangedItem, ListChangedType ItemChangedType, DataTransaction transaction, bool Handled)
        {
            this.itemChangedType = ItemChangedType;
            this.handled = Handled;
            this.changedItem = ChangedItem;
            this.dataTransaction = transaction;
        }
        #endregion
    }
}
