/*
 * Batches DatabaseItem saves and deletes in one database transaction. SaveObject and DeleteObject
 * set the deletion flag and queue the item; SaveChanges saves each queued item while the static
 * DatabaseItem.Transaction points here, then commits, and Rollback cancels each item's edits
 * before rolling back. Disposing commits anything still queued.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Ralbenex.Common.Data
{
  public class DatabaseTransaction : IDbTransaction 
  {
    private IDbConnection _connection = null;
    private IDbTransaction _transaction = null;
    private bool _closeConnection = false;
    private List<DatabaseItem> _objects = new List<DatabaseItem>();
    private static object _transactionLock = new object();

    internal DatabaseTransaction(IDbConnection db)
    {
      _connection = db;
      // Only a connection opened here is closed again in Dispose.
      if (db.State != ConnectionState.Open)
      {
        db.Open();
        _closeConnection = true;
      }
      _transaction = db.BeginTransaction();
    }

    public void SaveObject(DatabaseItem di)
    {
        di.IsMarkedForDeletion = false;
        
        // An item is queued once; a later call only changes its deletion flag, so the last call
        // decides.
        if (!_objects.Contains(di))
            _objects.Add(di);
    }

    public void DeleteObject(DatabaseItem di)
    {
        di.IsMarkedForDeletion = true;
      
        if (!_objects.Contains(di))
            _objects.Add(di);
    }

    public IDbConnection Connection
    {
      get { return _connection; }
    }

    internal IDbTransaction Transaction
    {
      get { return _transaction; }
    }

    public void SaveChanges()
    {
      // The lock is static, so only one transaction at a time sets the static
      // DatabaseItem.Transaction.
      lock (_transactionLock)
      {
        DatabaseItem.Transaction = this;
        try
        {
          // The first Save returning false throws a DataException, skipping Commit and leaving the
          // queue intact.
          foreach (DatabaseItem di in _objects)
            if (!di.Save())
              throw new DataException("An item could not be saved.");
        }
        catch 
        { 
          throw; 
        }
        finally
        {
          DatabaseItem.Transaction = null;
        }
      }

      _transaction.Commit();
      _objects.Clear();
    }

    public void Rollback()
    {
        lock (_transactionLock)
        {
            DatabaseItem.Transaction = this;
            try
            {
                foreach (DatabaseItem di in _objects)
                    di.CancelEdit();
            }
            catch
            {
                throw;
            }
            finally
            {
                DatabaseItem.Transaction = null;
            }
        }
        
        _transaction.Rollback();
        _objects.Clear();
    }

    ~DatabaseTransaction()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (!disposing)
        return;

      try
      {
        // Queued items are saved and committed on disposal; the finally block still releases
        // everything if that throws.
        if (_transaction != null && _objects.Count > 0)
          SaveChanges();
      }
      finally
      {
        if (_transaction != null)
        {
          _transaction.Dispose();
          _transaction = null;
        }

        if (_connection != null)
        {
          if (_closeConnection)
              _connection.Close();
          _connection.Dispose();
          _connection = null;
        }

        _objects.Clear();
      }
    }

    void IDbTransaction.Commit()
    {
        SaveChanges();
    }
    public IsolationLevel IsolationLevel
    {
      get { return _transaction.IsolationLevel; }
    }

  }
}
