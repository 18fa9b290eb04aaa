/*
 * Loads civil-status events that pair two client numbers, CO_NUMH and CO_NUMF, and optionally
 * binds each event to one client. The client passed to the constructor is written into each
 * event's _client field, both when the collection creates an event and when one is added. Every
 * static query goes through GetConjoints(Client, DatabaseCriteria), which returns null if Open
 * fails. FindEvenementEtatCivil then searches the loaded items without regard to order.
 */
using System;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class EvenementsEtatCivil : DatabaseCollection<EvenementEtatCivil>
    {
        private Client _client;

        public EvenementsEtatCivil(Client client)
        {
            _client = client;
        }

        protected override void OnObjectCreated(ref EvenementEtatCivil source)
        {
            base.OnObjectCreated(ref source);
            // A null client leaves the _client field of each event as it is, which is the case for
            // the queries that pass null.
            if (source != null && _client != null)
                source._client = _client;
        }

        public override void Add(EvenementEtatCivil item)
        {
            // An item already in the collection is ignored: it is neither re-bound to the client
            // nor added again.
            if (!Contains(item))
            {
                if (_client != null)
                    item._client = _client;

                base.Add(item);
            }
        }

        public static EvenementsEtatCivil GetConjointsFromClient(Client client)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaFetchOptions.IfPossible);
            // The client must not be null. Rows where the client is on either side match, and they
            // are sorted newest CO_DATE first.
            crit.AddFilter("CO_NUMH", client.Num).AddOrFilter("CO_NUMF", client.Num);
            crit.Sort = "CO_DATE DESCENDING";

            return GetConjoints(client, crit);
        }

        public static bool AreConjoints(decimal clinum1, decimal clinum2)
        {
            var crit = new DatabaseCriteria(CriteriaOptimizeMode.UserDriven, CriteriaFetchOptions.SupplementaryOnly);
            // The filter matches the pair in either order. For example, 12 and 34 match (CO_NUMH =
            // 12 AND CO_NUMF = 34) OR (CO_NUMH = 34 AND CO_NUMF = 12).
            var filter = String.Format("(CO_NUMH = {0} AND CO_NUMF = {1}) OR (CO_NUMH = {2} AND CO_NUMF = {3})",
                clinum1, clinum2, clinum2, clinum1);
            crit.AddFilter(filter);
            var conjoints = GetConjoints(null, crit);

            // A failed Open gives false, the same as finding no row.
            return conjoints != null && conjoints.Count > 0;
        }

        public static EvenementsEtatCivil GetConjoints(decimal[] clientIds)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.UserDriven, CriteriaFetchOptions.SupplementaryOnly);
            // An event matches when either spouse number is in clientIds.
            crit.AddFilter("CO_NUMH", clientIds, CompareMode.In).AddOrFilter("CO_NUMF", clientIds, CompareMode.In);
            crit.Sort = "CO_DATE DESCENDING";

            return GetConjoints(null, crit);
        }

        public static EvenementsEtatCivil GetConjoints(Client client, DatabaseCriteria criteria)
        {
            EvenementsEtatCivil coll = new EvenementsEtatCivil(client);
            if (!coll.Open(criteria))
                return null;
            
            return coll;
        }

        public EvenementEtatCivil FindEvenementEtatCivil(decimal clinum1, decimal clinum2)
        {
            // Returns the first event in Items whose two numbers equal clinum1 and clinum2 in
            // either order, or null if none does.
            foreach (EvenementEtatCivil ee in Items)
            {
                if (ee.NumHomme == clinum1 && ee.NumFemme == clinum2)
                    return ee;
                if (ee.NumHomme == clinum2 && ee.NumFemme == clinum1)
                    return ee;
            }
            return null;
        }
    }
}
