/*
 * Represents one row of the TELEMASK table, holding an order number, version, code, title and two
 * mask strings. DBExchange pairs each column with a backing field and DBTable names the table for
 * the DatabaseItem base, which uses the WinnotDB connection passed in the constructor. The static
 * lookups search by version and code through TelemaskCollection and keep the first match; the mask
 * helpers turn a missing row into an empty string. Property setters raise PropertyChanged only
 * when the value changes.
 */
using System;

using Ralbenex.Common.Data;
using Ralbenex.Common.SecuNav;
using Ralbenex.WinNotaires.Data;

using System.ComponentModel;

namespace ZalsaRen.WinNotaires.Business
{
    public class Telemask : DatabaseItem, INotifyPropertyChanged
    {
        #region Private Members

        private decimal _ordre;
        private string _version;
        private string _code;
        private string _titre;
        private string _prefdde;
        private string _prefaop;

        #endregion Private Members

        #region Constructors
        
        public Telemask()
            : base(WinnotDB.Connection)
        { }

        #endregion Constructors

        #region DatabaseItem Members

        /// <summary>
        /// Each column name is tied to its backing field by reference, so the base class can move
        /// values between the row and this object; MasqueDDV and MasqueAOP read the PREFDDE and
        /// PREFAOP fields.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_Decimal(fex, "ORDRE", ref _ordre);
            DB_String(fex, "VERSION", ref _version, 5, true);
            DB_String(fex, "CODE", ref _code, 3, true);
            DB_String(fex, "TITRE", ref _titre, 50, true);
            DB_String(fex, "PREFDDE", ref _prefdde, 254, true);
            DB_String(fex, "PREFAOP", ref _prefaop, 254, true);
        }

        /// <summary>
        /// The criteria argument is ignored; every query and write for this type targets the same
        /// table.
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "TELEMASK";
        }
        
        #endregion DatabaseItem Members

        #region Public Methodes

        /// <summary>
        /// Returns null both when the collection is null and when it is empty; if several rows
        /// share the version and code, only the one at index 0 is returned, in whatever order the
        /// collection holds them.
        /// </summary>
        public static Telemask GetTelemaskFromVersionAndCode(string version, string code)
        {
            TelemaskCollection col = TelemaskCollection.GetTelemaskColFromVersionAndCode(version, code);

            if (col != null && col.Count > 0) return col[0];
            else return null;
        }

        /// <summary>
        /// A missing row gives string.Empty, but a row whose PREFAOP value is null gives null, so
        /// callers can receive either.
        /// </summary>
        public static string GetMasqueAO(string version, string code)
        {
            Telemask aqrForm = GetTelemaskFromVersionAndCode(version, code);

            if (aqrForm != null) return aqrForm.MasqueAOP;
            else return string.Empty;               
        }

        /// <summary>
        /// Same pattern as GetMasqueAO, reading the PREFDDE value through MasqueDDV instead.
        /// </summary>
        public static string GetMasqueDDV(string version, string code)
        {
            Telemask aqrForm = GetTelemaskFromVersionAndCode(version, code);

            if (aqrForm != null) return aqrForm.MasqueDDV;
            else return string.Empty;    
        }

        #endregion Public Methodes

        #region Public Properties

        public decimal Ordre
        {
            get
            {
                return _ordre;
            }
            set
            {
                // The comparison skips notification when the same value is assigned again, so
                // listeners see only real changes; string setters compare by value, not reference.
                if (_ordre != value)
                {
                    _ordre = value;
                    NotifyPropertyChanged("Ordre");
                }
            }
        }

        public string Version
        {
            get
            {
                return _version;
            }
            set
            {
                if (_version != value)
                {
                    _version = value;
                    NotifyPropertyChanged("Version");
                }
            }
        }

        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                if (_code != value)
                {
                    _code = value;
                    NotifyPropertyChanged("Code");
                }
            }
        }

        public string Titre
        {
            get
            {
                return _titre;
            }
            set
            {
                if (_titre != value)
                {
                    _titre = value;
                    NotifyPropertyChanged("Titre");
                }
            }
        }

        public string MasqueDDV
        {
            get
            {
                return _prefdde;
            }
            set
            {
                if (_prefdde != value)
                {
                    _prefdde = value;
                    NotifyPropertyChanged("Prefdde");
                }
            }
        }

        public string MasqueAOP
        {
            get
            {
                return _prefaop;
            }
            set
            {
                if (_prefaop != value)
                {
                    _prefaop = value;
                    NotifyPropertyChanged("Prefaop");
                }
            }
        }


        #endregion Public Properties

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check covers the case where nothing has subscribed, since invoking an event
        /// with no handlers would throw.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion INotifyPropertyChanged Members
    }
}
