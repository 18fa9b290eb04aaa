using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// DataTransaction
    /// object simplifiant la mise en place de transaction SQL durant
    /// par exemple un traitement de masse
    /// </summary>
    public class DataTransaction
    {
        /// <summary>
        /// One SqlTransaction per connection string. It is opened only when first asked for and
        /// keyed by the exact connection string text, so two different spellings of the same
        /// database get two separate transactions.
        /// </summary>
        Dictionary<string, SqlTransaction> lstTransactions;
         bool inTransaction;
         /// <summary>
         /// Only when this is true is the isolation level passed to BeginTransaction; otherwise the
         /// provider default applies.
         /// </summary>
         bool _isolationLevelSpecifie=false;
        System.Data.IsolationLevel _niveauIsolation = System.Data.IsolationLevel.Unspecified;
        
        public DataTransaction()
                {
                    lstTransactions = new Dictionary<string, SqlTransaction>();

                    inTransaction = false;
                }
        public DataTransaction(System.Data.IsolationLevel isolationLevel)
        {
            lstTransactions = new Dictionary<string, SqlTransaction>();

            inTransaction = false;
            _niveauIsolation = isolationLevel;
            _isolationLevelSpecifie=true;
        }
        /// <summary>
        /// Cette propriété indique si on est à l'intérieur d'un bloc d'utilisation de cette objet
        /// Permettant de mettre en place une gestion de transaction at a large scale
        /// La valeur par défaut est <b>false</b>
        /// </summary>
        public bool TransactionEnCours
        {
            get
            {
                return inTransaction;
            }
            set
            {
                inTransaction = value;
            }
        }

        public System.Data.IsolationLevel NiveauIsolation
        {
            get { return _niveauIsolation; }
        }



        /// <summary>
        /// Appelé quand la transaction est Rollback (via RollbackTransaction
        /// </summary>
        public event EventHandler RolledBack;

        /// <summary>
        /// Appelé quand la transaction est validée (via Commit
        /// </summary>
        public event EventHandler Committed;


        /// <summary>
        /// Cette méthode débute la transaction qui devra être terminée par la méthode : 
        /// CommitTransaction() ou RollbackTransaction()
        /// </summary>
        public void BeginTransaction()
        {
            // Begin only sets the flag. No connection is opened until a caller asks for a
            // transaction.
            if (inTransaction)
            {
                throw new Exception("Une transaction a déjà été débutée par cet objet.");
            }
            inTransaction = true;
        }

        /// <summary>
        /// Cette méthode valide la transaction qui aura dû être débutée au préalable 
        /// par un appel à BeginTransaction()
        /// </summary>
        public void CommitTransaction()
        {
            if (!inTransaction)
            {
                throw new Exception("Une transaction doit être commencée avec BeginTransaction() avant d'appeler la méthode CommitTransaction().");
            }

            // Commits the connections one after another. If one commit throws, those before it
            // stay committed, the rest are closed without commit and the list is emptied; the flag
            // stays set, so the caller's RollbackTransaction ends the transaction without error.
            // The list is cleared before the flag is reset so that a following BeginTransaction
            // starts with no connections.
            TerminerTransactions(tr => tr.Commit());
            inTransaction = false;

            // Raised only after every connection has been committed and closed.
            if (Committed != null)
                Committed(this, new EventArgs());
        }

        /// <summary>
        /// Ends each connection's transaction with <paramref name="terminer"/>, then closes it. If one
        /// throws, those before it stay ended, every connection is still closed and the list is emptied.
        /// </summary>
        private void TerminerTransactions(Action<SqlTransaction> terminer)
        {
            try
            {
                foreach (var item in lstTransactions)
                {
                    SqlConnection con = item.Value.Connection;
                    try
                    {
                        terminer(item.Value);
                    }
                    finally
                    {
                        con.Close();
                    }
                }
            }
            finally
            {
                foreach (var item in lstTransactions)
                {
                    if (item.Value.Connection != null)
                        item.Value.Connection.Close();
                }
                lstTransactions.Clear();
            }
        }

        /// <summary>
        /// Cette méthode annule la transaction qui aura dû être débutée au préalable 
        /// par un appel à BeginTransaction()
        /// </summary>
        public void RollbackTransaction()
        {
            if (!inTransaction)
            {
                throw new Exception("Une transaction doit être commencée avec BeginTransaction() avant d'appeler la méthode RollbackTransaction().");
            }


            // Same order as the commit: roll back, then close each connection. A throw part way
            // still closes every connection and resets the list and the flag.
            try
            {
                TerminerTransactions(tr => tr.Rollback());
            }
            finally
            {
                inTransaction = false;
            }

            if (RolledBack != null)
                RolledBack(this, new EventArgs());
        }


        /// <summary>
        /// Enléve toute les références relative à l'instance transmise sur les événements de cet objet
        /// </summary>
        /// <param name="instance"></param>
        public void DésabonneDeRollback(object instance)
        {
           
                       // Only RolledBack is changed; Committed handlers of the instance stay
                       // subscribed.
                       RolledBack = (EventHandler)Ralbenex.Common.Events.DelegateUtil.DésabonneMéthodesDeInstance(RolledBack, instance);
        }


        internal SqlTransaction ObtenirSqlTransactionPourType(Type type)
        {
            // The connection string comes from the storage description of the type.
            var connectionStringConcerne = DataManager.GetConnectionString(type);

            return ObtenirSqlTransactionPourConnectionString(connectionStringConcerne.ConnectionString);

        }

        internal SqlTransaction ObtenirSqlTransactionPourConnectionString(string conString)
        {
            // Outside a Begin/Commit block this returns null, and callers then work without a
            // transaction.
            if (inTransaction)
            {
                // The first request for a connection string opens a connection and starts its
                // transaction. Later requests reuse it, so all work on that string shares one
                // transaction until commit or rollback.
                if (!lstTransactions.ContainsKey(conString))
                {
                    var conNew = new SqlConnection(conString);
                    if (conNew.State == System.Data.ConnectionState.Closed)
                        conNew.Open();


                    SqlTransaction trNew = null;
                    if (this._isolationLevelSpecifie == true)
                        trNew = conNew.BeginTransaction(_niveauIsolation);
                    else
                        trNew = conNew.BeginTransaction();

                    lstTransactions.Add(conString, trNew);
                }
                return lstTransactions[conString];
            }
            return null;
        }
    }
}
