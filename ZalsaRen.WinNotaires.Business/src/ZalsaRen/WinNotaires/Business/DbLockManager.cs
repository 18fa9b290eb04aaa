using System;

namespace ZalsaRen.WinNotaires.Business
{
    public class DbLockManager: IDisposable
    {
        private readonly LockManager lockManager;
        private bool disposed;

        public DbLockManager()
        {
            lockManager = LockManager.Instance;
        }

        public bool Lock(string nomFichier, string nomTable)
        {
            // Lock and UnLock build the key the same way, so a release finds the record its
            // acquire wrote.
            return lockManager.AcquireLock(nomFichier + "_" + nomTable);
        }

        public bool UnLock(string nomFichier, string nomTable)
        {
            return lockManager.ReleaseLock(nomFichier + "_" + nomTable);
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
                // This is the process-wide singleton, so once disposed, every caller of
                // LockManager.Instance gets ObjectDisposedException.
                if (lockManager != null)
                    lockManager.Dispose();
            }
            disposed = true;
        }

        ~DbLockManager()
        {
            Dispose(false);
        }
    }
}
