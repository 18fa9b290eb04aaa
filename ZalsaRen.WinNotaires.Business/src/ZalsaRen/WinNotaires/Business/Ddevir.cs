/*
 * Maps one DDEVIR row onto a DatabaseItemWithTransac, with the key VIR_NUM also kept as a plain
 * value. Each column is exchanged into a field, which a property exposes, and most setters raise a
 * change notification. GetDdevir is the lookup by number: it builds a fresh instance and opens it
 * on the key, so each call reads the row again.
 */
using System;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// A transfer request to the CDC (DDEVIR, one row per VIR_NUM): the deed, file and document it
    /// pays for, the amount, the state of its sending and the error the bank returned.
    /// </summary>
    public class Ddevir : DatabaseItemWithTransac
    {
        private decimal _vir_num;
        private decimal _act_num;
        private decimal _dos_num;
        private decimal _doc_num;
        private string _affaire;
        /// <summary>
        /// Unlike the other tables' strings, these string fields start as null rather than "", so
        /// their properties return null on an unopened request.
        /// </summary>
        private string _compte;
        private string _libelle;
        private decimal _montant;
        private string _sages;
        private decimal _type_virement;
        private string _version_env;
        private decimal _etat;
        private DateTime _date_creation;
        private DateTime _date_envoi;
        private string _codeerr;
        private string _liberr;

        protected override void DBExchange(FieldExchange fex)
        {
            // VIR_NUM is declared as the key and then exchanged again as a value, so VirNum holds
            // the number that was read.
            DB_PrimaryKey(fex, "VIR_NUM");
            DB_Decimal(fex, "VIR_NUM", ref _vir_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_Decimal(fex, "DOS_NUM", ref _dos_num);
            DB_Decimal(fex, "DOC_NUM", ref _doc_num);
            DB_String(fex, "AFFAIRE", ref _affaire, 50, true);
            DB_String(fex, "COMPTE", ref _compte, 50, true);
            DB_String(fex, "LIBELLE", ref _libelle, 100, true);
            // MONTANT stays a decimal, so amounts keep their cents without any rounding here.
            DB_Decimal(fex, "MONTANT", ref _montant);
            // SAGES is exchanged at a length of 13 characters.
            DB_String(fex, "SAGES", ref _sages, 13, true);
            DB_Decimal(fex, "TYPE_VIR", ref _type_virement);
            DB_String(fex, "VERSION_ENV", ref _version_env, 20, true);
            // ETAT is kept as a raw decimal, with no enum conversion, so callers compare it with
            // numbers.
            DB_Decimal(fex, "ETAT", ref _etat);
            DB_DateTime(fex, "DATE_CREATION", ref _date_creation);
            DB_DateTime(fex, "DATE_ENVOI", ref _date_envoi);
            DB_String(fex, "CODEERR", ref _codeerr, 20, true);
            DB_String(fex, "LIBERR", ref _liberr, 250, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "DDEVIR";
        }

        public Ddevir() : base(WinnotDB.Connection) { }

        /// <summary>
        /// VirNum is the only property whose setter raises no change notification.
        /// </summary>
        public decimal VirNum { get { return _vir_num; } set { _vir_num = value; } }
        public decimal ActNum { get { return _act_num; } set { _act_num = value; NotifyPropertyChanged("ActNum"); } }
        public decimal DosNum { get { return _dos_num; } set { _dos_num = value; NotifyPropertyChanged("DosNum"); } }
        public decimal DocNum { get { return _doc_num; } set { _doc_num = value; NotifyPropertyChanged("DocNum"); } }
        public string Affaire { get { return _affaire; } set { _affaire = value; NotifyPropertyChanged("Affaire"); } }
        public string Compte { get { return _compte; } set { _compte = value; NotifyPropertyChanged("Compte"); } }
        public string Libelle { get { return _libelle; } set { _libelle = value; NotifyPropertyChanged("Libelle"); } }
        public decimal Montant { get { return _montant; } set { _montant = value; NotifyPropertyChanged("Montant"); } }
        public string Sages { get { return _sages; } set { _sages = value; NotifyPropertyChanged("Sages"); } }
        /// <summary>Manual transfer (TYPE_VIR 1) rather than one made by the e-filing.</summary>
        public bool TypeVirement { get { return _type_virement != 0; } set { _type_virement = value ? 1 : 0; NotifyPropertyChanged("TypeVirement"); } }
        public string VersionEnv { get { return _version_env; } set { _version_env = value; NotifyPropertyChanged("VersionEnv"); } }
        public decimal Etat { get { return _etat; } set { _etat = value; NotifyPropertyChanged("Etat"); } }
        /// <summary>
        /// An unopened request, or one whose date was never set, reads as the default DateTime.
        /// </summary>
        public DateTime DateCreation { get { return _date_creation; } set { _date_creation = value; NotifyPropertyChanged("DateCreation"); } }
        public DateTime DateEnvoi { get { return _date_envoi; } set { _date_envoi = value; NotifyPropertyChanged("DateEnvoi"); } }
        /// <summary>
        /// Codeerr and Liberr carry the bank's error code (20 characters) and its text (250
        /// characters).
        /// </summary>
        public string Codeerr { get { return _codeerr; } set { _codeerr = value; NotifyPropertyChanged("Codeerr"); } }
        public string Liberr { get { return _liberr; } set { _liberr = value; NotifyPropertyChanged("Liberr"); } }

        /// <summary>The request of this number, null when there is none.</summary>
        public static Ddevir GetDdevir(decimal virNum)
        {
            // Open on the key decides the result. When it finds no row, the instance is discarded
            // and the method returns null, so callers test for null rather than for an empty
            // object.
            Ddevir item = new Ddevir();
            if (item.Open(virNum))
                return item;
            return null;
        }
    }
}
