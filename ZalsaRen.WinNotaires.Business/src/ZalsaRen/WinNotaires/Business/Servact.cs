/*
 * Represents one row of the SERVACT table together with its links to the properties on each side
 * of a servitude. DBExchange moves the column values in and out of the private fields, and each
 * setter raises PropertyChanged only when the value really changes. The two property lists are
 * loaded from the database on first read and then kept in fields, so IsDirty and Save act only on
 * lists that were read or set. Save first gives a new record a number, then saves the row, and
 * only after that saves or clears the servient (kind 2) and dominant (kind 1) lists.
 */
using System.Linq;
using Ralbenex.WinNotaires.Data;
using Ralbenex.Common.Data;
using System.ComponentModel;
using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Common.WinNotaires.Servitudes;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// The DBExchange and DBTable overrides below supply the column list and the table name used
    /// with the base class.
    /// </summary>
    [DataMapTable("servact")]
    public class Servact : DatabaseItemWithTransac, INotifyPropertyChanged
    {

        /// <summary>
        /// Record number and primary key; the property lists are loaded from the database only
        /// while it is above zero.
        /// </summary>
        private decimal _sra_num;

        /// <summary>
        /// Exchanged with ACT_NUM; unlike most properties, ActNum carries no DataMap attribute.
        /// </summary>
        private decimal _act_num;

        private string _sra_titre;

        private decimal _sra_mnt;

        private decimal _sra_prfd;

        /// <summary>
        /// Raw type code kept as a decimal; TypeServitude converts it to the enum.
        /// </summary>
        private decimal _sra_type;

        private decimal _sra_typFic;

        private decimal _sra_typMon;

        private string _texte;

        private string _texte2;

        private string _texte3;

        /// <summary>
        /// Cached servient-side list (kind 2); it stays null until ImmeublesFondsServants is first
        /// read or set.
        /// </summary>
        private ImmeublesServitude _imeublesFondsServants;

        /// <summary>
        /// Cached dominant-side list (kind 1); it stays null until ImmeublesFondsDominants is first
        /// read or set.
        /// </summary>
        private ImmeublesServitude _imeublesFondsDominants;

        #region Accesseurs

        [DataMapNum("sra_num")]
        public decimal Numero
        {
            get
            {
                return _sra_num;
            }
            set
            {
                // The setter compares first, so assigning the current value raises no event; every
                // other setter here follows the same pattern.
                if (_sra_num != value)
                {
                    _sra_num = value;
                    NotifyPropertyChanged("Numero");

                }
            }
        }

        public decimal ActNum
        {
            get
            {
                return _act_num;
            }
            set
            {
                if (_act_num != value)
                {
                    _act_num = value;
                    NotifyPropertyChanged("ActNum");
                }
            }
        }

        [DataMapField("SERVTITR")]
        public string Titre
        {
            get
            {
                return _sra_titre;
            }
            set
            {
                if (_sra_titre != value)
                {
                    _sra_titre = value;
                    NotifyPropertyChanged("Titre");
                }
            }
        }

        [DataMapField("SERVMONT")]
        public decimal Montant
        {
            get
            {
                return _sra_mnt;
            }
            set
            {
                if (_sra_mnt != value)
                {
                    _sra_mnt = value;
                    NotifyPropertyChanged("Montant");
                }
            }
        }

        [DataMapField("SERVMONTL")]
        public string MontantEnLettres
        {
            // Computed on every read from _sra_mnt through NombreToLettres.ConvertMonetaire and
            // then upper-cased; there is no backing field and no setter.
            get { return NombreToLettres.ConvertMonetaire(_sra_mnt).ToUpper(); }
        }


        [DataMapField("SERVPRFD")]
        public decimal ProprietaireFondDominant
        {
            get
            {
                return _sra_prfd;
            }
            set
            {
                if (_sra_prfd != value)
                {
                    _sra_prfd = value;
                    NotifyPropertyChanged("ProprietaireFondDominant");
                }
            }
        }

        /// <summary>
        /// Defaults to true, so a Servact that is never loaded from the database saves SRA_DIDE as
        /// true.
        /// </summary>
        private bool _sra_dide = true;
        public bool DispositionDependante
        {
            get
            {
                return _sra_dide;
            }
            set
            {
                if (_sra_dide != value)
                {
                    _sra_dide = value;
                    NotifyPropertyChanged("DispositionDependante");
                }
            }
        }

        public decimal Type
        {
            get
            {
                return _sra_type;
            }
            set
            {
                if (_sra_type != value)
                {
                    _sra_type = value;
                    NotifyPropertyChanged("Type");
                }
            }
        }

        public decimal TypeFicheServitude
        {
            get
            {
                return _sra_typFic;
            }
            set
            {
                if (_sra_typFic != value)
                {
                    _sra_typFic = value;
                    NotifyPropertyChanged("TypeFiche");
                }
            }
        }

        public decimal TypeMontant
        {
            get
            {
                return _sra_typMon;
            }
            set
            {
                if (_sra_typMon != value)
                {
                    _sra_typMon = value;
                    NotifyPropertyChanged("TypeMontant");
                }
            }
        }

        /// <summary>
        /// Decimal to int conversion truncates toward zero, so a Type of 3.7 gives enum value 3;
        /// values outside the int range throw OverflowException.
        /// </summary>
        public TypeServitude TypeServitude => (TypeServitude)(int)Type;

        public string Texte
        {
            get
            {
                return _texte;
            }
            set
            {
                if (_texte != value)
                {
                    _texte = value;
                    NotifyPropertyChanged("Texte");
                }
            }
        }

        public string Texte2
        {
            get
            {
                return _texte2;
            }
            set
            {
                if (_texte2 != value)
                {
                    _texte2 = value;
                    NotifyPropertyChanged("Texte2");
                }
            }
        }

        public string Texte3
        {
            get
            {
                return _texte3;
            }
            set
            {
                if (_texte3 != value)
                {
                    _texte3 = value;
                    NotifyPropertyChanged("Texte3");
                }
            }
        }

        public ImmeublesServitude ImmeublesFondsServants
        {
            get
            {
                // On the first read of a numbered record, the stored kind 2 links are loaded and
                // the loaded list is passed to StartListening.
                if (_imeublesFondsServants == null)
                {
                    if (_sra_num > 0)
                    {
                        _imeublesFondsServants = ImmeublesServitude.GetImmeublesGreves(this, 2);
                        StartListening(_imeublesFondsServants);
                    }
                }
                else if (_imeublesFondsServants.Count == 0)
                {
                    // A cached but empty list is replaced by a new empty kind 2 list built for
                    // this record while the record has a number.
                    if (_sra_num > 0)
                    {
                        _imeublesFondsServants = new ImmeublesServitude(this, 2);
                    }
                }
                // The field is still null here only when the record has no number yet or the load
                // returned null; the new empty list is cached, so later reads return the same
                // object.
                return _imeublesFondsServants ?? (_imeublesFondsServants = new ImmeublesServitude(this, 2));
            }
            set
            {
                // Detaching from the old list before attaching to the new one keeps this record
                // listening to one servient list at a time.
                StopListening(_imeublesFondsServants);
                _imeublesFondsServants = value;
                StartListening(_imeublesFondsServants);
            }
        }

        public ImmeublesServitude ImmeublesFondsDominants
        {
            get
            {
                // Same lazy loading as ImmeublesFondsServants, using kind 1 for the dominant side.
                if (_imeublesFondsDominants == null)
                {
                    if (_sra_num > 0)
                    {
                        _imeublesFondsDominants = ImmeublesServitude.GetImmeublesGreves(this, 1);
                        StartListening(_imeublesFondsDominants);
                    }
                }
                else if (_imeublesFondsDominants.Count == 0)
                {
                    if (_sra_num > 0)
                    {
                        _imeublesFondsDominants = new ImmeublesServitude(this, 1);
                    }
                }

                return _imeublesFondsDominants ?? (_imeublesFondsDominants = new ImmeublesServitude(this, 1));
            }
            set
            {
                // Swaps the listener from the old dominant list to the new one.
                StopListening(_imeublesFondsDominants);
                _imeublesFondsDominants = value;
                StartListening(_imeublesFondsDominants);
            }
        }

        #endregion

        #region NotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Notification Property Changed
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        protected override void DBExchange(FieldExchange fex)
        {
            // Key and value use the same aliased expression, SERVACT.SRA_NUM AS SSRA_NUM, so the
            // record number is both the key and the field read into _sra_num.
            DB_PrimaryKey(fex, "SERVACT.SRA_NUM AS SSRA_NUM");
            DB_Decimal(fex, "SERVACT.SRA_NUM AS SSRA_NUM", ref _sra_num);
            DB_Decimal(fex, "ACT_NUM", ref _act_num);
            DB_Decimal(fex, "SRA_TYPE", ref _sra_type);
            DB_Decimal(fex, "SRA_MNT", ref _sra_mnt);
            DB_Decimal(fex, "SRA_TYPMON", ref _sra_typMon);
            DB_Decimal(fex, "SRA_TYPFIC", ref _sra_typFic);
            DB_String(fex, "SRA_TITRE", ref _sra_titre, 240);
            // The three text columns are exchanged with int.MaxValue as their length, while the
            // title is limited to 240.
            DB_String(fex, "SRA_TEXTE", ref _texte, int.MaxValue, true);
            DB_String(fex, "SRA_TEXTE2", ref _texte2, int.MaxValue, true);
            DB_String(fex, "SRA_TEXTE3", ref _texte3, int.MaxValue, true);
            DB_Decimal(fex, "SRA_PRFD", ref _sra_prfd);
            DB_Boolean(fex, "SRA_DIDE", ref _sra_dide);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "SERVACT";
        }

        /// <summary>
        /// Every instance is bound to WinnotDB.Connection.
        /// </summary>
        public Servact():
            base(WinnotDB.Connection)
        {

        }

        public static Servact GetServact(decimal num)
        {
            Servact servact = new Servact();
            // Returns null rather than an empty object when Open does not succeed for num.
            if (servact.Open(num))
                return servact;
            return null;
        }

        public static Servact GetServactFromActNum(decimal id)
        {
            var servactCol = ServactCollection.FromActNum(id);
            // If FromActNum returns null, servactCol?.Count is null and null > 0 is false, so the
            // result is null; an empty collection also gives null, otherwise the first item is
            // returned.
            return servactCol?.Count > 0 ? servactCol[0] : null;
        }

        public static int Doublon(decimal cle)
        {
            string stSQL = "SELECT SRA_NUM FROM SERVACT WHERE SRA_NUM=" + cle;

            return (int)WinnotDB._connection.ExecuteScalarSQL(stSQL);
        }

        public override bool IsDirty()
        {
            // Because && binds tighter than ||, the record is dirty if either loaded list is dirty
            // or the base reports changes; a list that was never read (null) never counts.
            return _imeublesFondsServants != null && _imeublesFondsServants.IsDirty()
                   || _imeublesFondsDominants != null && _imeublesFondsDominants.IsDirty()
                   || base.IsDirty();
        }

        public override bool Save()
        {
            // Example: a new record with Numero 0 gets the next id from WinnotTools.GetID, while a
            // new record already numbered 15 keeps 15.
            if (IsNew() && Numero <= 0)
            {
                Numero = WinnotTools.GetID(WinnotTools.NomObjet.Servact);
            }

            // If GetID yielded 0, or an existing record has Numero 0, nothing is written and Save
            // returns false.
            if (Numero == 0)
                return false;

            // The lists are handled only after the row saves; when base.Save fails, Save returns
            // false and neither list is saved or cleared.
            if (base.Save())
            {
                // A null list (never read) leaves the stored links as they are. An empty list means
                // every stored link for that side is reloaded and deleted.
                if (_imeublesFondsServants != null && !_imeublesFondsServants.Any())
                {
                    var imm = ImmeublesServitude.GetImmeublesGreves(this, 2);
                    if (imm != null)
                    {
                        foreach (var bien in imm)
                        {
                            // Each stored property is mapped back to its link row; a property with
                            // no link row is skipped.
                            var servimm = imm.GetServimm(bien);
                            if (servimm == null)
                                continue;
                            servimm.Delete();
                        }
                    }
                }
                else _imeublesFondsServants?.Save();


                // Same handling for the dominant side, which is kind 1.
                if (_imeublesFondsDominants != null && !_imeublesFondsDominants.Any())
                {
                    var imm = ImmeublesServitude.GetImmeublesGreves(this, 1);
                    if (imm != null)
                    {
                        foreach (var bien in imm)
                        {
                            var servimm = imm.GetServimm(bien);
                            if (servimm == null)
                                continue;
                            servimm.Delete();
                        }
                    }
                }
                else _imeublesFondsDominants?.Save();
                // The result depends only on base.Save; the list saves and deletes do not change
                // it.
                return true;
            }

            return false;
        }

    }
}
