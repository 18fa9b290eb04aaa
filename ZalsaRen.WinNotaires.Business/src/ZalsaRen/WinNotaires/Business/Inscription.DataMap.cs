using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace ZalsaRen.WinNotaires.Business
{
    // Members that 048's data-map importer (XmlDataMapImporter) and the mortgage filings read and set:
    // the loan schedule (PRETS), the guarantee amounts (GARANTIE), the loan's debtors (DEBITEUR link rows),
    // a client's role in a file (CLIADOS) and the properties a release covers (RADIMM).

    public partial class Creance
    {
        private string _pre_nature;
        private decimal _pre_duree;
        private DateTime _pre_eche1;
        private DateTime _pre_eche2;
        private decimal _pre_mtech;
        private Debiteurs _debiteurs;

        private void DBExchangeDataMap(FieldExchange fex)
        {
            DB_String(fex, "PRE_NATURE", ref _pre_nature, 100, true);
            DB_Decimal(fex, "PRE_DUREE", ref _pre_duree);
            DB_DateTime(fex, "PRE_ECHE1", ref _pre_eche1);
            DB_DateTime(fex, "PRE_ECHE2", ref _pre_eche2);
            DB_Decimal(fex, "PRE_MTECH", ref _pre_mtech);
        }

        public static Creance GetCreance(decimal num)
        {
            Creance c = new Creance();
            return c.Open(num) ? c : null;
        }

        public string Nature { get { return _pre_nature; } set { _pre_nature = value; NotifyPropertyChanged("Nature"); } }
        /// <summary>The term of the loan, in months.</summary>
        public decimal Duree { get { return _pre_duree; } set { _pre_duree = value; NotifyPropertyChanged("Duree"); } }
        public DateTime PremiereEcheance { get { return _pre_eche1; } set { _pre_eche1 = value; NotifyPropertyChanged("PremiereEcheance"); } }
        public DateTime DerniereEcheance { get { return _pre_eche2; } set { _pre_eche2 = value; NotifyPropertyChanged("DerniereEcheance"); } }
        public decimal MontantEcheance { get { return _pre_mtech; } set { _pre_mtech = value; NotifyPropertyChanged("MontantEcheance"); } }

        /// <summary>The clients who owe the loan (DEBITEUR rows of the loan).</summary>
        public Debiteurs Debiteurs { get { return _debiteurs ?? (_debiteurs = Debiteurs.GetDebiteurs(Num)); } set { _debiteurs = value; } }
    }

    public partial class Garantie
    {
        private decimal _gar_type;
        private decimal _gar_mnt;
        private decimal _gar_mntacc;
        private decimal _gar_mntrech;
        private DateTime _gar_dtins;

        private void DBExchangeDataMap(FieldExchange fex)
        {
            DB_Decimal(fex, "GAR_TYPE", ref _gar_type);
            DB_Decimal(fex, "GAR_MNT", ref _gar_mnt);
            DB_Decimal(fex, "GAR_MNTACC", ref _gar_mntacc);
            DB_Decimal(fex, "GAR_MNTRECH", ref _gar_mntrech);
            DB_DateTime(fex, "GAR_DTINS", ref _gar_dtins);
        }

        /// <summary>The kind of surety (HCON, PRPD, PVEN...).</summary>
        public TypeGarantiesTeleactes Type { get { return (TypeGarantiesTeleactes)(int)_gar_type; } set { _gar_type = (int)value; NotifyPropertyChanged("Type"); } }
        /// <summary>The name of the surety, as written in the filing (nom-surete): the description of its kind.</summary>
        public string TypeGarantie { get { return Enum.IsDefined(typeof(TypeGarantiesTeleactes), Type) ? EnumTools.GetDescription(Type) : string.Empty; } }
        public decimal Montant { get { return _gar_mnt; } set { _gar_mnt = value; NotifyPropertyChanged("Montant"); } }
        public decimal MontantAccessoires { get { return _gar_mntacc; } set { _gar_mntacc = value; NotifyPropertyChanged("MontantAccessoires"); } }
        public decimal MontantRechargeable { get { return _gar_mntrech; } set { _gar_mntrech = value; NotifyPropertyChanged("MontantRechargeable"); } }
        public DateTime DateInscription { get { return _gar_dtins; } set { _gar_dtins = value; NotifyPropertyChanged("DateInscription"); } }
    }

    public partial class ImmeublesGreves
    {
        /// <summary>Whether the guarantee encumbers this property.</summary>
        public bool Contains(Bien bien)
        {
            return bien != null && this.Any(i => i.BienId == bien.Id);
        }
    }

    /// <summary>A link row DEBITEUR (PRE_NUM, CLI_NUM): a client owing a loan.</summary>
    public class Debiteur : DatabaseItemWithTransac
    {
        private decimal _pre_num;
        private decimal _cli_num;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "DEBITEUR.PRE_NUM AS DPRENUM,DEBITEUR.CLI_NUM AS DCLINUM");
            DB_Decimal(fex, "DEBITEUR.PRE_NUM AS DPRENUM", ref _pre_num);
            DB_Decimal(fex, "DEBITEUR.CLI_NUM AS DCLINUM", ref _cli_num);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "DEBITEUR";
        }

        public Debiteur() : base(WinnotDB.Connection) { }

        public decimal PreNum { get { return _pre_num; } set { _pre_num = value; } }
        public decimal CliNum { get { return _cli_num; } set { _cli_num = value; } }
    }

    /// <summary>The clients owing one loan, joined through DEBITEUR rows.</summary>
    public class Debiteurs : LinkedDatabaseCollection<Client, Debiteur>
    {
        private decimal _prenum;

        private Debiteurs(decimal preNum)
        {
            _prenum = preNum;
        }

        public static Debiteurs GetDebiteurs(decimal preNum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("DEBITEUR.PRE_NUM", preNum);
            Debiteurs debiteurs = new Debiteurs(preNum);
            debiteurs.Open(criteria);
            return debiteurs;
        }

        protected override void PrepareJoinedItem(Client item, Debiteur link)
        {
            link.PreNum = _prenum;
            link.CliNum = item.Num;
        }

        protected override string DBJoin()
        {
            return "CLIENT INNER JOIN DEBITEUR ON CLIENT.CLINUM = DEBITEUR.CLI_NUM";
        }
    }

    /// <summary>A client's link to a file (CLIADOS) with the role the client holds in it.</summary>
    public class Cliados : DatabaseItemWithTransac
    {
        private decimal _dos_num;
        private decimal _cli_num;
        private string _cla_role;
        private string _var_code;
        private bool _var_renonc;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "DOS_NUM,CLI_NUM");
            DB_Decimal(fex, "DOS_NUM", ref _dos_num);
            DB_Decimal(fex, "CLI_NUM", ref _cli_num);
            DB_String(fex, "CLA_ROLE", ref _cla_role, 5, true);
            DB_String(fex, "VAR_CODE", ref _var_code, 5, true);
            DB_Boolean(fex, "VAR_RENONC", ref _var_renonc);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "CLIADOS";
        }

        public Cliados() : base(WinnotDB.Connection) { }

        public static Cliados GetCliados(decimal cliNum, decimal dosNum)
        {
            CliadosCollection coll = new CliadosCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("CLI_NUM", cliNum);
            criteria.AddFilter("DOS_NUM", dosNum);
            coll.Open(criteria);
            return coll.Count > 0 ? coll[0] : null;
        }

        public decimal DosNum { get { return _dos_num; } set { _dos_num = value; } }
        public decimal CliNum { get { return _cli_num; } set { _cli_num = value; } }
        /// <summary>The client's role in the file, as a variable code (ECVND, ECACQ...).</summary>
        public string RoleDossier { get { return _cla_role; } set { _cla_role = value; } }
        /// <summary>The variable of the deed the client answers for.</summary>
        public string Varcode { get { return _var_code; } set { _var_code = value; } }
        /// <summary>Whether the client renounced (an heir who declined the estate).</summary>
        public bool Varrenonc { get { return _var_renonc; } set { _var_renonc = value; } }
    }

    public class CliadosCollection : DatabaseCollection<Cliados> { }

    /// <summary>A property a mortgage release covers (RADIMM: RAD_NUM, DA_NUM).</summary>
    public class ImmeubleGreveRad : DatabaseItemWithTransac
    {
        private decimal _rad_num;
        private decimal _da_num;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "RAD_NUM,DA_NUM");
            DB_Decimal(fex, "RAD_NUM", ref _rad_num);
            DB_Decimal(fex, "DA_NUM", ref _da_num);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "RADIMM";
        }

        public ImmeubleGreveRad() : base(WinnotDB.Connection) { }

        public decimal RadNum { get { return _rad_num; } set { _rad_num = value; } }
        public decimal BienId { get { return _da_num; } set { _da_num = value; } }
    }

    public class ImmeublesGrevesRad : DatabaseCollection<ImmeubleGreveRad>
    {
        /// <summary>The properties a release covers.</summary>
        public static List<Bien> GetImmeublesGreves(Radact radact)
        {
            ImmeublesGrevesRad coll = new ImmeublesGrevesRad();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("RAD_NUM", radact.Num);
            coll.Open(criteria);
            return coll.Select(i => Bien.GetBien(i.BienId)).Where(b => b != null).ToList();
        }
    }

    public partial class Desact
    {
        private string _da_typdrt;

        private void DBExchangeDataMap(FieldExchange fex)
        {
            DB_String(fex, "DA_TYPDRT", ref _da_typdrt, 2, true);
        }

        /// <summary>The right the heirs receive in the property (DA_TYPDRT: its teleactes code TP, NP, US...).</summary>
        public Enum_Type_Droit TypeDeDroit
        {
            get { return string.IsNullOrEmpty(_da_typdrt) || !Enum.IsDefined(typeof(Enum_Type_Droit), _da_typdrt) ? Enum_Type_Droit._ : (Enum_Type_Droit)Enum.Parse(typeof(Enum_Type_Droit), _da_typdrt); }
        }
    }

    public partial class TaxeDroi
    {
        private string _td_lib;

        private void DBExchangeDataMap(FieldExchange fex)
        {
            DB_String(fex, "TD_LIB", ref _td_lib, 100, true);
        }

        public static TaxeDroi GetTaxeDroi(decimal num)
        {
            TaxeDroi t = new TaxeDroi();
            return t.Open(num) ? t : null;
        }

        public string Libelle { get { return _td_lib; } set { _td_lib = value; NotifyPropertyChanged("Libelle"); } }
    }

    public partial class BiensActe
    {
        /// <summary>Whether the deed sells this property (a DES_ACT row of the deed's sold-goods variable, DESGN).</summary>
        public static bool IsBienVenduActe(decimal bienId, decimal actNum)
        {
            BiensActe biens = GetBiensActe(actNum, EnumTools.GetDescription(CodesVariableActe.Biens));
            return biens != null && biens.Any(b => b.Id == bienId);
        }
    }

    public partial class Actes2
    {
        private DateTime _act_datacte;

        private void DBExchangeDataMap(FieldExchange fex)
        {
            DB_DateTime(fex, "ACT_DATACTE", ref _act_datacte);
        }

        /// <summary>The date the deed was signed, as the drafting tool stored it (ACT_DATACTE).</summary>
        public DateTime DatActe { get { return _act_datacte; } set { _act_datacte = value; NotifyPropertyChanged("DatActe"); } }
    }

    public partial class DesignationActe
    {
        private decimal _dsg_charges;

        private void DBExchangeDataMap(FieldExchange fex)
        {
            DB_Decimal(fex, "DSG_CHARGES", ref _dsg_charges);
        }

        /// <summary>The charges the buyer takes on for this property (DSG_CHARGES).</summary>
        public decimal Charges { get { return _dsg_charges; } set { _dsg_charges = value; NotifyPropertyChanged("Charges"); } }
    }

    public partial class DesactCollection
    {
        /// <summary>The property rows of a deed; for the buyers' variable, those that store a share-out of the buyers' rights.</summary>
        public static DesactCollection GetDesactCollection(decimal actNum, CodesVariableActe code)
        {
            var coll = new DesactCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", actNum);
            coll.Open(criteria);
            if (code != CodesVariableActe.Acquereurs)
                return coll;
            var avecRepartition = new DesactCollection();
            foreach (Desact d in coll)
                if (d.RepartitionsAcquereur != null)
                    avecRepartition.Add(d);
            return avecRepartition;
        }
    }
}
