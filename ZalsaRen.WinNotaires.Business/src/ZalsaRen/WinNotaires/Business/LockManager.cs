/*
 * Keeps named locks as database records whose lease expires unless renewed. AcquireLock creates a
 * record, takes over one whose lease has lapsed, or accepts one this user already holds, then
 * tracks the ID and starts a timer. ReleaseLock deletes only this user's record and stops the
 * timer once nothing is tracked. The timer callback stamps server time on the records from
 * LocksCollection.getCurrentLocks, and _syncRoot serializes that with list updates.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace ZalsaRen.WinNotaires.Business
{
    public sealed class LockManager : IDisposable
    {
        private static readonly object _syncRoot = new object();
        private static readonly LockManager instance = new LockManager();
        /// <summary>
        /// A record whose lock time is more than 2 min 45 s behind the server clock counts as
        /// abandoned and can be taken by another user.
        /// </summary>
        private readonly TimeSpan _leaseTime = new TimeSpan(0, 2, 45);
        /// <summary>
        /// Renewing every 2 min 15 s leaves 30 s before a lease runs out.
        /// </summary>
        private readonly TimeSpan _automaticRenewPeriod = new TimeSpan(0, 2, 15);

        private readonly List<string> _currentlocks = new List<string>(5);
        private readonly Timer _locksRenewer;
        private bool _locksRenewerRunning;
        private bool disposed;

        private LockManager()
        {
            // The timer starts stopped; _syncRoot as its state makes the callback lock the same
            // object as the list updates.
            _locksRenewer = new Timer(renewLocks, _syncRoot, Timeout.Infinite, Timeout.Infinite);
        }

        public static LockManager Instance
        {
            get
            {
                return instance;
            }
        }

        public bool AcquireLock(string lockID)
        {
            if (disposed) throw new ObjectDisposedException("");
            // With IsNomade set, nothing is written or tracked and the call reports success.
            if (Ralbenex.WinNotaires.Data.ParametresIni.IsNomade) return true;

            if (!CreateOrUpdateDBLock(lockID))
                return false;

            lock (_syncRoot)
            {
                if (!_currentlocks.Contains(lockID))
                    _currentlocks.Add(lockID);
            }

            // Starting the timer makes it fire at once and then every renew period.
            if (!_locksRenewerRunning)
                StartAutoRenew();

            return true;
        }

        public bool ReleaseLock(string lockID)
        {
            if (disposed) throw new ObjectDisposedException("");
            if (Ralbenex.WinNotaires.Data.ParametresIni.IsNomade) return true;

            if (!DeleteDBLock(lockID))
                return false;

            lock (_syncRoot)
            {
                if (_currentlocks.Contains(lockID))
                    _currentlocks.Remove(lockID);

                if (_currentlocks.Count <= 0)
                    StopAutoRenew();
            }
            return true;
        }

        private bool DeleteDBLock(string lockID)
        {
            string codeUtilisateur = Ralbenex.WinNotaires.Data.ParametresIni.DernierConnecte;

            DbLock l = DbLock.GetLock(lockID);

            // A missing record counts as released; a record held by another user returns false and
            // stays, so the caller keeps tracking the ID.
            if (l == null) return true;

            if (l.UtilVerouillant == codeUtilisateur)
            {
                l.Delete();
                return true;
            }
            return false;
        }

        private bool CreateOrUpdateDBLock(string lockID)
        {
            string codeUtilisateur = Ralbenex.WinNotaires.Data.ParametresIni.DernierConnecte;

            DateTime dt = GetServerTime();

            DbLock l = DbLock.GetLock(lockID);
            if (l == null)
            {
                l = new DbLock() { Identifiant = lockID, UtilVerouillant = codeUtilisateur, DtVerouillage = GetServerTime() };
                return l.Save();
            }

            // Example: lock time 10:00:00 and server time 10:03:00 give 3 min, beyond the lease,
            // so the record passes to this user; otherwise success needs this user to hold it
            // already, and its time is not refreshed.
            TimeSpan delai = dt - l.DtVerouillage;
            if (delai > _leaseTime)
            {
                l.UtilVerouillant = codeUtilisateur;
                l.DtVerouillage = dt;
                return l.Save();
            }

            return l.UtilVerouillant.Equals(codeUtilisateur);
        }

        private static void renewLocks(object state)
        {
            if (state == null) return;

            lock (state)
            {
                try
                {
                    DateTime dt = GetServerTime();
                    LocksCollection lc = LocksCollection.getCurrentLocks();
                    foreach (DbLock l in lc)
                    {
                        l.DtVerouillage = dt;
                    }
                    lc.Save();
                }
                catch (Exception ex)
                {
                    // Errors go only to debug output and do not leave the timer callback; the next
                    // tick tries again.
                    Debug.WriteLine(ex);
                }
            }
        }

        private void StartAutoRenew()
        {
            if (_locksRenewer.Change(TimeSpan.Zero, _automaticRenewPeriod))
                _locksRenewerRunning = true;
        }

        private void StopAutoRenew()
        {
            if (_locksRenewer.Change(Timeout.Infinite, Timeout.Infinite))
                _locksRenewerRunning = false;
        }

        private static DateTime GetServerTime()
        {
            string s = NetworkShareInfoCollection.PathToUnc(Ralbenex.WinNotaires.Data.ParametresBDD.RepertoireDesDonnees);
            Uri serverUri;

            // The host of the data directory's UNC path supplies the time; if that path gives no
            // absolute URI, the local clock is used instead.
            if (Uri.TryCreate(s, UriKind.Absolute, out serverUri))
            {
                string domainName = serverUri.Host;

                return SystemClock.GetRemoteTime(domainName).ToLocalTime();
            }
            return DateTime.Now;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                // Deletes this user's records for every tracked ID, then stops and frees the
                // timer; later acquire or release calls on the shared instance throw
                // ObjectDisposedException.
                if (_currentlocks != null)
                    _currentlocks.ForEach(lockID => DeleteDBLock(lockID));

                if (_locksRenewer != null)
                {
                    StopAutoRenew();
                    _locksRenewer.Dispose();
                }
            }

            disposed = true;
        }

        ~LockManager()
        {
            Dispose(false);
        }
    }
}
