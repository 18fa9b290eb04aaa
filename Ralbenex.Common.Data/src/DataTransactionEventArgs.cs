/*
 * Carries the data of an event tied to a DataTransaction: the transaction itself, a Cancel flag
 * that any handler may set, and a TypeRequete that only code in this assembly can assign.
 */
using System;
namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Arguments d'un événement lié à une DataTransaction
    /// </summary>
    public class DataTransactionEventArgs : EventArgs
    {
        private DataTransaction dataTransaction;

        public DataTransaction DataTransaction
        {
            get { return dataTransaction; }
            set { dataTransaction = value; }
        }


       

        /// <summary>
        /// Leaves DataTransaction null and Cancel false until they are set through the properties.
        /// </summary>
        public DataTransactionEventArgs()
            :base()
        {
        }

        public DataTransactionEventArgs(DataTransaction transaction)
            :base()
        {
            this.DataTransaction = transaction;
        }

        /// <summary>
        /// indique qu'il faut arreter les appels
        /// </summary>
        private bool cancel = false;

        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }

        TypeRequete typeRequete;

        public TypeRequete TypeRequete
        {
            get { return typeRequete; }
            // The internal setter lets callers outside this assembly read the request type but
            // never change it.
            internal set { typeRequete = value; }
        }

       
    }
}
