/*
 * Maps one row of the FAMLIEN table onto an object that tells listeners when its values change.
 * DBExchange pairs each private field with a column through the base-class helpers, and DBTable
 * supplies the table name. The static lookups create an instance on the WinnotDB connection and
 * call Open with a key, returning null when Open reports failure. The field exchange writes the
 * fields directly by reference, so values moved that way do not pass through the property setters
 * or their notifications.
 */
using System;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class Famlien : DatabaseItemWithTransac, System.ComponentModel.INotifyPropertyChanged
    {
        #region Variable membres
        private decimal _fam_num;
        private decimal _typelien;
        private string _qualite;
        private string _nom;
        private string _prenom1;
        private string _prenom2;
        private DateTime _daten;
        private string _paysn;
        private string _codposn;
        private string _lieun;
        private decimal _cli_num1;
        private decimal _cli_num2;
        #endregion

        /// <summary>
        /// Declares FAM_NUM as the primary key and then binds each field to its column; the numbers
        /// passed with the strings are their maximum lengths, from 6 for CODPOSN up to 161 for
        /// PRENOM2.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "FAM_NUM");
            DB_Decimal(fex, "FAM_NUM", ref this._fam_num);
            DB_Decimal(fex, "TYPELIEN", ref this._typelien);
            DB_String(fex, "QUALITE", ref _qualite, 20, true);
            DB_String(fex, "NOM", ref _nom, 80, true);
            DB_String(fex, "PRENOM1", ref _prenom1, 80, true);
            DB_String(fex, "PRENOM2", ref _prenom2, 161, true);
            DB_DateTime(fex, "DATEN", ref _daten);
            DB_String(fex, "PAYSN", ref _paysn, 50, true);
            DB_String(fex, "CODPOSN", ref _codposn, 6, true);
            DB_String(fex, "LIEUN", ref _lieun, 50, true);
            DB_Decimal(fex, "CLI_NUM1", ref _cli_num1);
            DB_Decimal(fex, "CLI_NUM2", ref _cli_num2);
        }

        /// <summary>
        /// The table name is fixed and does not depend on the criteria passed in.
        /// </summary>
        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "FAMLIEN";
        }

        /// <summary>
        /// Every instance is built on the shared WinnotDB.Connection.
        /// </summary>
        public Famlien() : base(WinnotDB.Connection)
        { }

        /// <summary>
        /// Returns null when Open returns false, so callers must check the result before using it.
        /// </summary>
        public static Famlien GetFamlien(decimal num)
        {
            Famlien famlien = new Famlien();
            if (famlien.Open(num))
                return famlien;
            return null;
        }

        /// <summary>
        /// Performs the same steps as GetFamlien and gives the same result for the same key: it
        /// opens the FAMLIEN row whose key is num.
        /// </summary>
        public static Famlien GetParents(decimal num)
        {
            Famlien famlien = new Famlien();
            if (famlien.Open(num))
                return famlien;
            return null;
        }

        #region Public Properties
        public decimal Num
        {
            get { return _fam_num; }
            set
            {
                // Notification fires only on a real change: setting Num to 5 when it already holds
                // 5 stores nothing and raises no event.
                if (_fam_num != value)
                {
                    _fam_num = value;
                    NotifyPropertyChanged("Num");
                }
            }
        }
        public decimal Typelien
        {
            get { return _typelien; }
            set
            {
                if (_typelien != value)
                {
                    _typelien = value;
                    NotifyPropertyChanged("Typelien");
                }
            }
        }
        public string Qualite
        {
            get { return _qualite; }
            set
            {
                // String inequality in C# compares contents, so assigning an equal string held in
                // another instance raises nothing, while changing null to an empty string counts
                // as a change.
                if (_qualite != value)
                {
                    _qualite = value;
                    NotifyPropertyChanged("Qualite");
                }
            }
        }
        public string Nom
        {
            get { return _nom; }
            set
            {
                if (_nom != value)
                {
                    _nom = value;
                    NotifyPropertyChanged("Nom");
                }
            }
        }

        public string Prenom1
        {
            get { return _prenom1; }
            set
            {
                if (_prenom1 != value)
                {
                    _prenom1 = value;
                    NotifyPropertyChanged("Prenom1");
                }
            }
        }
        public string Prenom2
        {
            get { return _prenom2; }
            set
            {
                if (_prenom2 != value)
                {
                    _prenom2 = value;
                    NotifyPropertyChanged("Prenom2");
                }
            }
        }


        public DateTime Daten
        {
            get { return _daten; }
            set
            {
                // DateTime equality compares ticks only, so a value differing just in Kind is
                // treated as unchanged.
                if (_daten != value)
                {
                    _daten = value;
                    NotifyPropertyChanged("Daten");
                }
            }
        }
        public string Paysn
        {
            get { return _paysn ; }
            set
            {
                if (_paysn  != value)
                {
                    _paysn = value;
                    NotifyPropertyChanged("Paysn"); ;
                }
            }
        }
        public string Codposn
        {
            get { return _codposn ; }
            set
            {
                if (_codposn  != value)
                {
                    _codposn  = value;
                    NotifyPropertyChanged("Codposn"); 
                }
            }
        }
        public string Lieun
        {
            get { return _lieun ; }
            set
            {
                if (_lieun  != value)
                {
                    _lieun = value;
                    NotifyPropertyChanged("Lieun"); 
                }
            }
        }
        public decimal Clinum1
        {
            get { return _cli_num1; }
            set
            {
                if (_cli_num1 != value)
                {
                    _cli_num1 = value;
                    // The name sent is the property name Clinum1, not the column name CLI_NUM1,
                    // which is what data bindings listen for.
                    NotifyPropertyChanged("Clinum1");
                }
            }
        }
        public decimal Clinum2
        {
            get { return _cli_num2; }
            set
            {
                if (_cli_num2 != value)
                {
                    _cli_num2 = value;
                    NotifyPropertyChanged("Clinum2");
                }
            }
        }
        #endregion Public Properties

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised by NotifyPropertyChanged from each property setter.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no handler attached the setters just store the value; otherwise each handler
        /// receives this object and the changed property's name.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
