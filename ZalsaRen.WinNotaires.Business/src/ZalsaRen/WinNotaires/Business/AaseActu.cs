/*
 * Maps one row of the AASEACTU table onto an object that reports property changes. DBExchange
 * binds each private field to a column, DBTable names the table, and the constructor ties the item
 * to the shared WinnotDB connection. Each setter raises a property-changed notification only when
 * the new value differs, so assigning the same value twice notifies once. The folder column is
 * stored as a decimal and read back through DossierEnum as an EtatMicenByDirectory value, the same
 * form AaseActuCollection.FromLocation filters on.
 */
using System;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Common.AaseMicen;

namespace ZalsaRen.WinNotaires.Business
{
    public class AaseActu : DatabaseItem
    {
        private string _aaseactu_source;
        private decimal _aaseactu_dossier;
        private string _aaseactu_fichier;
        private decimal _aaseactu_docnum;
        private DateTime _aaseactu_datecreat;
        private string _aaseactu_datetimecreat;
        /// <summary>
        /// Each DB_ call pairs a column, renamed by its AS alias, with the field passed by ref, so
        /// adding a column means adding both a field and a call here.
        /// </summary>
        protected override void DBExchange(FieldExchange fex)
        {
            DB_String(fex, "AASEACTU.SOURCE AS AASEACTU_SOURCE", ref _aaseactu_source);
            DB_Decimal(fex, "AASEACTU.DOSSIER AS AASEACTU_DOSSIER", ref _aaseactu_dossier);
            DB_String(fex, "AASEACTU.FICHIER AS AASEACTU_FICHIER", ref _aaseactu_fichier);
            DB_Decimal(fex, "AASEACTU.DOCNUM AS AASEACTU_DOCNUM", ref _aaseactu_docnum);
            DB_DateTime(fex, "AASEACTU.DATECREAT AS AASEACTU_DATECREAT", ref _aaseactu_datecreat);
            // TIMECREAT is held as a string in its own field, separate from the DateTime read from
            // DATECREAT, and is exposed as DateTimeCreat.
            DB_String(fex, "AASEACTU.TIMECREAT AS AASEACTU_TIMECREAT", ref _aaseactu_datetimecreat);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "AASEACTU";
        }

        public AaseActu()
            : base(WinnotDB.Connection)
        {
        }
        public string Source
        {
            get
            {
                return _aaseactu_source;
            }
            set
            {
                if (_aaseactu_source != value)
                {
                    _aaseactu_source = value;
                    this.NotifyPropertyChanged("Source");
                }
            }
        }
        /// <summary>
        /// Casts the stored decimal straight to the enum, so a stored 2 becomes the member numbered
        /// 2 whether or not the enum names one.
        /// </summary>
        public EtatMicenByDirectory DossierEnum
        {
            get
            {
                return (EtatMicenByDirectory)_aaseactu_dossier;
            }
        }
        /// <summary>
        /// Write-only; the stored value is read through DossierEnum instead.
        /// </summary>
        public decimal Dossier
        {
            set
            {
                if (_aaseactu_dossier != value)
                {
                    _aaseactu_dossier = value;
                    this.NotifyPropertyChanged("Dossier");
                }
            }
        }
        public string Fichier
        {
            get
            {
                return _aaseactu_fichier;
            }
            set
            {
                if (_aaseactu_fichier != value)
                {
                    _aaseactu_fichier = value;
                    this.NotifyPropertyChanged("Fichier");
                }
            }
        }
        public decimal DocNum
        {
            get
            {
                return _aaseactu_docnum;
            }
            set
            {
                if (_aaseactu_docnum != value)
                {
                    _aaseactu_docnum = value;
                    this.NotifyPropertyChanged("DocNum");
                }
            }
        }
        public DateTime DateCreation
        {
            get
            {
                return _aaseactu_datecreat;
            }
            set
            {
                if (_aaseactu_datecreat != value)
                {
                    _aaseactu_datecreat = value;
                    this.NotifyPropertyChanged("DateCreation");
                }
            }
        }
        public string DateTimeCreat
        {
            get
            {
                return _aaseactu_datetimecreat;
            }
            set
            {
                if (_aaseactu_datetimecreat != value)
                {
                    _aaseactu_datetimecreat = value;
                    this.NotifyPropertyChanged("DateTimeCreat");
                }
            }
        }
    }
}
