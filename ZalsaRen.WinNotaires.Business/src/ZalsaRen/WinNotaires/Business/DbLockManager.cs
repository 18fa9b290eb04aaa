/*
 * Ties database locks to one owner: Lock and UnLock build a lock ID from a file and table name and
 * pass it to the shared LockManager singleton, and the IDs it grants are kept so Dispose can
 * release whatever this instance still holds.
 */
using System;
using System.Collections.Generic;

namespace ZalsaRen.WinNotaires.Business
{
    public class DbLockManager: IDisposable
    {
        private readonly LockManager lockManager;
        private readonly List<string> locks = new List<string>();
        private bool disposed;

        public DbLockManager()
        {
            lockManager = LockManager.Instance;
        }

        public bool Lock(string nomFichier, string nomTable)
        {
            // The ID joins both names with an underscore, so "Actes" and "Clients" give
            // "Actes_Clients"; UnLock must build it the same way to match.
            string lockID = nomFichier + "_" + nomTable;
            if (!lockManager.AcquireLock(lockID))
                return false;
            locks.Add(lockID);
            return true;
        }

        public bool UnLock(string nomFichier, string nomTable)
        {
            string lockID = nomFichier + "_" + nomTable;
            if (!lockManager.ReleaseLock(lockID))
                return false;
            // An ID whose release fails stays in the list, so Dispose tries it again.
            locks.Remove(lockID);
            return true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                // The LockManager is the process-wide singleton that every caller shares, so only
                // the locks taken through this instance are released, and the singleton stays usable.
                if (lockManager != null)
                    locks.ForEach(lockID => lockManager.ReleaseLock(lockID));
            }
            disposed = true;
        }

        ~DbLockManager()
        {
            Dispose(false);
        }
    }
}
