// Written for 048's WinNot exchange: the lots of each base ("assise") of a volume property (DESASSLO), the lots and
// parcels of one base, and the former towns (COMMUNE rows no longer current) a birth place may name.
using System.Linq;
using Ralbenex.Common.Data;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>One lot (LOT_NUM) of one base (ASSI_NUM) of a volume property (DA_NUM).</summary>
    public class Desasslo : DatabaseItem
    {
        private decimal _da_num;
        private decimal _assi_num;
        private string _lot_num = string.Empty;

        protected override void DBExchange(FieldExchange fex)
        {
            DB_PrimaryKey(fex, "DA_NUM");
            DB_PrimaryKey(fex, "ASSI_NUM");
            DB_PrimaryKey(fex, "LOT_NUM");
            DB_Decimal(fex, "DA_NUM", ref _da_num);
            DB_Decimal(fex, "ASSI_NUM", ref _assi_num);
            DB_String(fex, "LOT_NUM", ref _lot_num, 7, true);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "DESASSLO";
        }

        public Desasslo() : base(WinnotDB.Connection) { }

        public decimal BienId { get { return _da_num; } set { _da_num = value; } }
        public decimal Assinum { get { return _assi_num; } set { _assi_num = value; } }
        public string Lotnum { get { return _lot_num; } set { _lot_num = value; } }
    }

    public class DesassloCollection : DatabaseCollection<Desasslo>
    {
        /// <summary>The lots of every base of the property, base by base.</summary>
        public static DesassloCollection FromDesaact(decimal daNum)
        {
            var coll = new DesassloCollection();
            var criteria = new DatabaseCriteria();
            criteria.AddFilter("DA_NUM", daNum);
            criteria.OrderBy("ASSI_NUM");
            criteria.OrderBy("LOT_NUM");
            coll.Open(criteria);
            return coll;
        }
    }

    public partial class LotsCollection
    {
        /// <summary>The lots of the property that stand on the base assinum.</summary>
        public static LotsCollection FromAssinum(Bien bien, int assinum)
        {
            LotsCollection coll = new LotsCollection(bien);
            if (!bien.IsNew())
            {
                DatabaseCriteria criteria = new DatabaseCriteria();
                criteria.AddFilter("LOTS.DA_NUM", bien.Id);
                criteria.AddFilter("LOTS.ASSI_NUM", assinum);
                coll.Open(criteria);
            }
            return coll;
        }
    }

    public partial class CadastresCollection
    {
        /// <summary>The parcels of a volume property that carry the whole co-ownership (no base of their own).</summary>
        public static CadastresCollection FromDesaactWithVolumeCoproEntiere(Bien bien)
        {
            return FromAssise(bien, 0);
        }

        /// <summary>The parcels of one base of a volume property.</summary>
        public static CadastresCollection FromDesaactWithVolumeParLot(Bien bien, int assinum)
        {
            return FromAssise(bien, assinum);
        }

        private static CadastresCollection FromAssise(Bien bien, int assinum)
        {
            CadastresCollection coll = new CadastresCollection();
            if (bien != null && !bien.IsNew())
            {
                DatabaseCriteria criteria = new DatabaseCriteria();
                criteria.AddFilter("CADAACT.DA_NUM", bien.Id);
                criteria.AddFilter("CADAACT.ASSI_NUM", assinum);
                coll.Open(criteria);
            }
            return coll;
        }
    }

    public class CommuneCollection : DatabaseCollection<CommuneInsee>
    {
        /// <summary>
        /// The towns of a department that no longer exist (ACTUAL other than 1) whose name is the one given, written
        /// as the INSEE list writes it (capitals, no accents); count is how many were found.
        /// </summary>
        public static CommuneCollection GetCommuneInexistanteFromDepartementAndVille(string departement, string ville, out int count)
        {
            var coll = new CommuneCollection();
            var criteria = new DatabaseCriteria();
            criteria.AddFilter("DEP", (departement ?? string.Empty).Trim());
            criteria.AddFilter("NCC", ZalsaRen.Common.StringExtensions.SupprimerAccents((ville ?? string.Empty).Trim()).ToUpperInvariant());
            criteria.AddFilter("ACTUAL", "1", CompareMode.NotEqual);
            coll.Open(criteria);
            count = coll.Count;
            return coll;
        }
    }
}
