/*
 * Wraps DatabaseItem so that saving or deleting a row also writes a Transac journal row. That row
 * records the table, up to three numeric key values and a text code, the time, the user's initials
 * and whether the data folder is local. Save and OnDeletion let the base class act first, then
 * call one of three protected wrappers that all lead to the private AddTransaction(include_code,
 * is_deletion, isnew). The server INI TRANSAC setting, read once in the connection constructor,
 * switches journaling on or off. User initials and the local flag are read on the first journal
 * entry and kept for the instance's lifetime.
 */
using System;
using Ralbenex.Common.Data;

namespace Ralbenex.WinNotaires.Data
{
    /// <summary>
    /// Permet la gestion des trcansas WinNotaires.
    /// 
    /// Les methodes surchargees pour le suivi des transacs sont :
    ///     Save()
    ///     OnDeletion()
    /// </summary>
    abstract public class DatabaseItemWithTransac : DatabaseItem
    {
        #region VARIABLES
        private string _InitialesUtilisateur;
        /// <summary>
        /// _IsLocal and _InitialesUtilisateur are only meaningful once Initialize has set
        /// _IsInitialized; _IsLocal stays false unless the two folder strings match.
        /// </summary>
        private bool _IsLocal;
        private bool _IsInitialized;
        private bool _IsTransacActif;
        private bool _transacWithoutCodeSearch = false;
        #endregion

        /// <summary>
        /// Instances built through this constructor leave _IsTransacActif false, so AddTransaction
        /// returns true without journaling anything.
        /// </summary>
        public DatabaseItemWithTransac(DatabaseItem di) : base(di) { }

        public DatabaseItemWithTransac(DatabaseConnection db)
            : base(db)
        {
            // TRANSAC counts as on unless the INI value reads NON in any case; it is read once
            // here, so a later INI change does not affect this instance.
            _IsTransacActif = ParametresServeurIni.IsTransacActif;
        }

        protected bool DoTransacWithoutCodeSearch
        {
            get { return _transacWithoutCodeSearch; }
            set { _transacWithoutCodeSearch = value; }
        }

        public override bool Save()
        {
            // Both states are captured before base.Save runs, and these captured values drive the
            // journal entry; a row that was not dirty is saved but not journaled.
            bool isnew = IsNew();
            bool isDirty = IsInstanceDirty();
            if (base.Save())
            {
                if (isDirty)
                {
                    if (_transacWithoutCodeSearch)
                    {
                        // A false result from the code-less attempt, from an exception or a failed
                        // Transac save, triggers a second attempt that matches on the code too;
                        // the journal outcome never changes what Save returns.
                        if (!AddTransactionWithoutCodeSearch(isnew))
                            AddTransaction(isnew);
                    }
                    else
                        AddTransaction(isnew);
                }
                return true;
            }
            else
                return false;
        }

        protected override void OnDeletion()
        {
            base.OnDeletion();
            // Journals after the base deletion step, with code matching and the deletion flag; the
            // result is discarded.
            AddTransactionForDeletion();
        }

        private void Initialize()
        {
            if (!_IsInitialized)
            {
                _InitialesUtilisateur = ParametresIni.DernierConnecte;
                string sLocalPath = ParametresIni.RepertoireLocal;
                string sWorkingPath = ParametresIni.RepertoireDesDonnees;

                // Plain string equality, so case or a trailing separator difference leaves
                // _IsLocal false.
                if (sLocalPath == sWorkingPath)
                    _IsLocal = true;

                _IsInitialized = true;
            }
        }

        protected bool AddTransactionForDeletion()
        {
            return AddTransaction(true, true, false);
        }

        protected bool AddTransaction(bool isnew)
        {
            return AddTransaction(true, false, isnew);
        }

        protected bool AddTransactionWithoutCodeSearch(bool isnew)
        {
            return AddTransaction(false, false, isnew);
        }

        private bool AddTransaction(bool include_code, bool is_deletion, bool isnew)
        {
            // Returning true when journaling is off makes Save treat it as success, so no fallback
            // attempt follows.
            if (!_IsTransacActif)
                return true;

            try
            {
                string sTableName = GetSourceTables();

                // key values
                decimal numero;
                decimal numero2;
                decimal numero3;
                numero = (decimal)0;
                numero2 = (decimal)0;
                numero3 = (decimal)0;

                string sCode = string.Empty;

                // Keys map by position: slots 0 and 1 are unboxed to decimal, slot 2 becomes the
                // code if it is a string and numero3 otherwise, and slot 3 overrides the code when
                // it is a bool or string. Example: keys (12, 3, "AB") give numero 12, numero2 3,
                // numero3 0, code AB. A boxed value of another type in slots 0 to 2 makes the
                // unboxing cast throw, which the catch turns into false.
                if (GetPrimaryKeysCount() > 0)
                {
                    numero = (decimal)GetPrimaryKeyValue(0);
                }
                if (GetPrimaryKeysCount() > 1)
                {
                    numero2 = (decimal)GetPrimaryKeyValue(1);
                }
                if (GetPrimaryKeysCount() > 2)
                {
                    object pkobj3 = GetPrimaryKeyValue(2);
                    if (pkobj3 is String)
                        sCode = (string)pkobj3;
                    else
                        numero3 = (decimal)pkobj3;
                }
                if (GetPrimaryKeysCount() > 3)
                {
                    object pkobj4 = GetPrimaryKeyValue(3);
                    if (pkobj4 is Boolean)
                        sCode = ZalsaRen.Common.strings.BoolToString((bool)pkobj4);
                    else if (pkobj4 is String)
                        sCode = (string)pkobj4;
                }

                Transac t;
                if (isnew)
                {
                    t = new Transac();
                    t.Trtype = "C";
                }
                else
                {
                    // When include_code is false the code is blanked for this lookup only; Trcode
                    // still receives the real code below. If no entry is found, a fresh C entry is
                    // started, even for a deletion.
                    t = Transac.GetTransac(sTableName, numero, numero2, numero3, include_code ? sCode : string.Empty);
                    if (t == null)
                    {
                        t = new Transac();
                        t.Trtype = "C";
                    }
                    else
                    {
                        // An existing entry is reused and retagged S for a deletion or M
                        // otherwise.
                        if (is_deletion)
                            t.Trtype = "S";
                        else
                            t.Trtype = "M";
                    }
                }

                t.Trfichier = sTableName;
                t.Trnumero = numero;
                t.Trnumero2 = numero2;
                t.Trnumero3 = numero3;
                t.Trcode = sCode;
                t.Trdate = System.DateTime.Now;

                // Seconds since midnight, e.g. 14:30:05 gives 52205; Now is read separately here
                // and for Trdate, so the two can differ slightly.
                TimeSpan span = System.DateTime.Now - System.DateTime.Today;
                long ss = (long)span.TotalSeconds;
                t.Trseconde = ss;

                Initialize();
                t.Trinit = _InitialesUtilisateur;
                // Trlocal is 0 when the local and data folders are the same, 1 otherwise.
                t.Trlocal = _IsLocal ? 0 : 1;

                return t.Save();
            }
            catch (Exception e)
            {
                // Failures only reach the debug output and are reported as false.
                System.Diagnostics.Debug.WriteLine(e.Message);
                return false;
            }
        }


    }
}
