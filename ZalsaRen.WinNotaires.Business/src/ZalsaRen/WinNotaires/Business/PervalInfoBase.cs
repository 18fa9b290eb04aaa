/*
 * Maps one row of the PERVAL table onto an object with a decimal key, a value string and a
 * description. The DatabaseItem exchange hook binds each column to its backing field, and each
 * property raises a change notification only when its value actually changes.
 */
namespace ZalsaRen.WinNotaires.Business
{
    using Ralbenex.WinNotaires.Data;
    using Ralbenex.Common.Data;

    public class PervalInfoBase : DatabaseItem
    {
        #region Constructeurs
        public PervalInfoBase() : base(WinnotDB.Connection) { }
        #endregion
        #region DBExchange et DBTable
        protected override void DBExchange(FieldExchange fex)
        {
            // Declares PK as the key column before the same column is bound to _pk below.
            this.DB_PrimaryKey(fex, "PK");
            this.DB_Decimal(fex, "PK", ref _pk);
            this.DB_String(fex, "VALEUR", ref _valeur, 1, true);
            this.DB_String(fex, "DESCRIPT", ref _descript, 50, true);

        }
        protected override string DBTable(DatabaseCriteria criteria)
        {
            // The criteria argument is ignored, so every query resolves to the same table.
            return "PERVAL";
        }
        #endregion
        #region Membres et Properties
        private string _descript;
        public string Description
        {
            get { return _descript; }
            set
            {
                // The string comparison is by value, so assigning an equal string raises no
                // notification.
                if (_descript != value)
                {
                    _descript = value;
                    this.NotifyPropertyChanged("Description");
                }
            }
        }

        private decimal _pk;
        public decimal Pk
        {
            get { return _pk; }
            set
            {
                if (_pk != value)
                {
                    _pk = value;
                    // The notified name must match the property name exactly for listeners to
                    // react.
                    this.NotifyPropertyChanged("Pk");
                }
            }
        }
        private string _valeur;
        public string Valeur
        {
            get { return _valeur; }
            set
            {
                if (_valeur != value)
                {
                    _valeur = value;
                    this.NotifyPropertyChanged("Valeur");
                }
            }
        }
        #endregion
    }
}
