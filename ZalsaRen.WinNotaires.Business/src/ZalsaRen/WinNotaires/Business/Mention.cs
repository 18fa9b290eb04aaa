/*
 * Maps one row of the MENTION table onto an object with eight fields and raises change
 * notifications when a property is set to a new value. The two overrides give DatabaseItem the
 * table name and the column-to-field bindings, and the constructor ties every instance to the
 * shared WinnotDB connection. Each property setter compares the new value with the old one before
 * assigning, so listeners hear only real changes.
 */
using System;
using System.ComponentModel;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class Mention : DatabaseItem, INotifyPropertyChanged
    {
        #region Initialize members
        private decimal _dos_num;
        private decimal _rad_num;
        private decimal _rad_cannee;
        private string _rad_cref;
        private decimal _rad_cnum;
        private decimal _ins_cannee;
        private string _ins_cref;
        private decimal _ins_cnum;
        #endregion
        #region Database Methods
        /// <summary>
        /// Each column is bound to its backing field by ref, which lets the same list of bindings
        /// both fill the fields and read them back. The column names must match the MENTION table
        /// exactly.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            // RAD_NUM is marked as the primary key here and is also bound as an ordinary decimal
            // below, so the key value is held in _rad_num and exposed as RadNum.
            DB_PrimaryKey(fex, "RAD_NUM");
            DB_Decimal(fex, "DOS_NUM", ref _dos_num);
            DB_Decimal(fex, "RAD_NUM", ref _rad_num);
            DB_Decimal(fex, "RAD_CANNEE", ref _rad_cannee);
            DB_String(fex, "RAD_CREF", ref _rad_cref, 1, true);
            DB_Decimal(fex, "RAD_CNUM", ref _rad_cnum);
            DB_Decimal(fex, "INS_CANNEE", ref _ins_cannee);
            DB_String(fex, "INS_CREF", ref _ins_cref, 1, true);
            DB_Decimal(fex, "INS_CNUM", ref _ins_cnum);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "MENTION";
        }
        #endregion
        #region Constructor
        /// <summary>
        /// There is no constructor that takes a connection, so every Mention uses
        /// WinnotDB.Connection.
        /// </summary>
        public Mention()
            : base(WinnotDB.Connection) { }
        #endregion
        #region Properties
        public decimal DosNum
        {
            get { return _dos_num; }
            set
            {
                // Assigning the current value raises no event. For the string properties, !=
                // compares text, so a different string with the same characters also raises
                // nothing.
                if (_dos_num != value)
                {
                    _dos_num = value;
                    NotifyPropertyChanged("DosNum");
                }
            }
        }
        public decimal RadNum
        {
            get { return _rad_num; }
            set
            {
                if (_rad_num != value)
                {
                    _rad_num = value;
                    NotifyPropertyChanged("RadNum");
                }
            }
        }
        public decimal Radcannee
        {
            get { return _rad_cannee; }
            set
            {
                if (_rad_cannee != value)
                {
                    _rad_cannee = value;
                    NotifyPropertyChanged("Radcannee");
                }
            }
        }
        public string Radcref
        {
            get { return _rad_cref; }
            set
            {
                if (_rad_cref != value)
                {
                    _rad_cref = value;
                    NotifyPropertyChanged("Radcref");
                }
            }
        }

        public decimal RadcNum
        {
            get { return _rad_cnum; }
            set
            {
                if (_rad_cnum != value)
                {
                    _rad_cnum = value;
                    NotifyPropertyChanged("RadcNum");
                }
            }
        }

        public decimal Inscannee
        {
            get { return _ins_cannee; }
            set
            {
                if (_ins_cannee != value)
                {
                    _ins_cannee = value;
                    NotifyPropertyChanged("Inscannee");
                }
            }
        }
        public string Inscref
        {
            get { return _ins_cref; }
            set
            {
                if (_ins_cref != value)
                {
                    _ins_cref = value;
                    NotifyPropertyChanged("Inscref");
                }
            }
        }


        public decimal InscNum
        {
            get { return _ins_cnum; }
            set
            {
                if (_ins_cnum != value)
                {
                    _ins_cnum = value;
                    NotifyPropertyChanged("InscNum");
                }
            }
        }
        
        #endregion
        #region Event
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The names passed in are literal strings, so renaming a property means changing its
        /// string too, or bound listeners stop updating. The null check skips raising the event
        /// when no handler is attached.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
