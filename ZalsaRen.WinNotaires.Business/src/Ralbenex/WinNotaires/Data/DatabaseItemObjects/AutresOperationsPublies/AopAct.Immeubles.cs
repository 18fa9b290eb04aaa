/*
 * Links an operation to the deed's properties through AOPIMM rows: AopImmCollection.FromAopNum
 * loads the links of one operation, and AopAct.Immeubles turns each link into a Bien, dropping
 * numbers that have no property.
 */
using System.Collections.Generic;
using System.Linq;
using Ralbenex.Common.Data;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Data.DatabaseItemObjects.AutresOperationsPublies
{
    public partial class AopAct
    {
        /// <summary>The properties the operation concerns (AOPIMM links); empty when it names none.</summary>
        public List<Bien> Immeubles
        {
            // Each read runs one query for the links and one per link, and builds a new list every
            // time.
            get { return AopImmCollection.FromAopNum(Numero).Select(l => Bien.GetBien(l.BienId)).Where(b => b != null).ToList(); }
        }
    }

    /// <summary>A link between another published operation and a property of the deed (AOPIMM: AOP_NUM, DA_NUM).</summary>
    public class AopImm : DatabaseItem
    {
        private decimal _aop_num;
        private decimal _da_num;

        protected override void DBExchange(FieldExchange fex)
        {
            // The key is the pair of columns, so a given property appears at most once per
            // operation.
            DB_PrimaryKey(fex, "AOP_NUM,DA_NUM");
            DB_Decimal(fex, "AOP_NUM", ref _aop_num);
            DB_Decimal(fex, "DA_NUM", ref _da_num);
        }

        protected override string DBTable(DatabaseCriteria criteria)
        {
            return "AOPIMM";
        }

        public AopImm() : base(WinnotDB.Connection) { }

        public decimal AopNum { get { return _aop_num; } set { _aop_num = value; } }
        public decimal BienId { get { return _da_num; } set { _da_num = value; } }
    }

    public class AopImmCollection : DatabaseCollection<AopImm>
    {
        public static AopImmCollection FromAopNum(decimal aopNum)
        {
            AopImmCollection coll = new AopImmCollection();
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("AOP_NUM", aopNum);
            // The result of Open is not checked, and the collection is returned either way.
            coll.Open(criteria);
            return coll;
        }
    }
}
