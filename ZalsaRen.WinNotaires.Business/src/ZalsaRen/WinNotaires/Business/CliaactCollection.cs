/*
 * Loads rows of the CLIAACT table, keyed by ACT_NUM, CLI_NUM and the role code CA_CODE. Each
 * static finder builds a DatabaseCriteria from its arguments and passes it to the private
 * GetCliaact, which opens a new collection and returns null when Open fails. FindClient then
 * searches a collection that is already loaded, without a database query.
 */
using Ralbenex.Common.Data;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business
{
    public class CliaactCollection: DatabaseCollection<Cliaact>
    {
        public static CliaactCollection GetCliaact()
        {
            // No filter is added here, so only the optimize mode and the default fetch options
            // shape the query.
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.UserDriven, CriteriaFetchOptions.Default);
            return GetCliaact(crit);
        }

        private static CliaactCollection GetCliaact(DatabaseCriteria criteria)
        {
            CliaactCollection coll = new CliaactCollection();
            // A failed Open yields null rather than an empty collection, so callers of any finder
            // in this class must check for null.
            if (!coll.Open(criteria))
                return null;

            return coll;
        }
        public static CliaactCollection FromActe(decimal act_num, CodesVariableActe code)
        {
            DatabaseCriteria crit = new DatabaseCriteria();
            crit.AddFilter("ACT_NUM", act_num);
            // The role filter compares CA_CODE with the text GetDescriptionOfEnum returns for
            // code, not with the enum value itself.
            crit.AddFilter("CA_CODE", code.GetDescriptionOfEnum());
            return GetCliaact(crit);
        }

        public static CliaactCollection GetClientsFromCliaact(decimal cli_num, decimal act_num)
        {
            DatabaseCriteria crit = new DatabaseCriteria();
            crit.AddFilter("CLI_NUM", cli_num);
            crit.AddFilter("ACT_NUM", act_num);
            return GetCliaact(crit);
        }

        public static CliaactCollection GetAcquereursFromActNum(decimal actNum)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.UserDriven);
            crit.AddFilter("ACT_NUM", actNum);
            // This finder and the two that follow build the same acte filter and differ only in
            // the fixed role code.
            crit.AddFilter("CA_CODE", "ECACQ");
            return GetCliaact(crit);
        }

        public static CliaactCollection GetVendeursFromActNum(decimal actNum)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.UserDriven);
            crit.AddFilter("ACT_NUM", actNum);
            crit.AddFilter("CA_CODE", "ECVND");
            return GetCliaact(crit);
        }

        public static CliaactCollection GetPreteursFromActNum(decimal actNum)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.UserDriven);
            crit.AddFilter("ACT_NUM", actNum);
            crit.AddFilter("CA_CODE", "ECPRT");
            return GetCliaact(crit);
        }

        public static CliaactCollection GetActFromClinum(decimal cli_num)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.UserDriven);
            // Only the client is filtered, so the result holds that client's rows for every acte.
            crit.AddFilter("CLI_NUM", cli_num);
            return GetCliaact(crit);
        }

        /// <summary>
        /// Linear scan comparing each item's Num with cliNum. Returns the first match, or null when
        /// nothing matches or the collection is empty.
        /// </summary>
        public Cliaact FindClient(decimal cliNum)
        {
            foreach (Cliaact cliaact in this)
                if (cliaact.Num == cliNum)
                    return cliaact;

            return null;
        }
    }
}
