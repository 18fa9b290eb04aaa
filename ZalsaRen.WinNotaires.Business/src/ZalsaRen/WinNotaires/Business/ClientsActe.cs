/*
 * Reads clients joined to their CLIAACT rows through the CLIENT/CLIAACT join. ClientsActe lists
 * the clients of an acte, optionally for one role, and pairs each client with its link row.
 * ActeClients goes the other way: it looks up the single link row for an acte and client pair,
 * together with the linked client. Both classes store the numbers from their query in private
 * fields. PrepareJoinedItem then copies those values onto each joined item.
 */
using System;
using System.Linq;
using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class ClientsActe : LinkedDatabaseCollection<Client, Cliaact>
    {
        /// <summary>
        /// The acte number and role code are stored for PrepareJoinedItem. The public constructor
        /// leaves them at 0 and null.
        /// </summary>
        private decimal _acte;
        private string _role;

        public ClientsActe()
            : base()
        {
        }

        private ClientsActe(decimal acte, string role)
        {
            _acte = acte;
            _role = role;
        }

        /// <summary>
        /// Returns the CLIAACT row that the collection pairs with item, through GetLink.
        /// </summary>
        public Cliaact GetCliaact(Client item)
        {
            return GetLink(item);
        }

        public static ClientsActe GetClientsActe(decimal acteNum, string role)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", acteNum);
            criteria.AddFilter("CA_CODE", role);

            ClientsActe collection = new ClientsActe(acteNum, role);
            // A failed Open returns null rather than an empty collection.
            if (!collection.Open(criteria))
                return null;

            return collection;
        }

        /// <summary>
        /// No role is given, so _role stays null. Links prepared through this instance get the
        /// queried deed and keep their own role code.
        /// </summary>
        public static ClientsActe GetClientsActe(decimal acteNum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", acteNum);

            ClientsActe collection = new ClientsActe(acteNum, null);
            if (!collection.Open(criteria))
                return null;

            return collection;
        }
        protected override void PrepareJoinedItem(Client item, Cliaact link)
        { 
            // A link with no client number takes the client's Num. A non-null role overwrites the
            // link's Code. ActeNum is always set to the stored acte, which is 0 when the public
            // constructor was used.
            if (link.Num == 0)
                link.Num = item.Num;
            if (_role != null)
                link.Code = _role;
            link.ActeNum = _acte;
        }

        protected override string DBJoin()
        {
            return "CLIENT JOIN CLIAACT ON CLIENT.CLINUM = CLIAACT.CLI_NUM";
        }
    }

    public class ActeClients : LinkedDatabaseCollection<Cliaact, Client>
    {
        private decimal _clientNum;

        public ActeClients()
            : base()
        {
        }

        private ActeClients(decimal clientNum)
        {
            _clientNum = clientNum;
        }

        public Client GetCliaact(Cliaact item)
        {
            return GetLink(item);
        }

        public static Cliaact GetClientsActe(decimal acteNum, decimal clientNum)
        {
            DatabaseCriteria criteria = new DatabaseCriteria();
            criteria.AddFilter("ACT_NUM", acteNum);
            criteria.AddFilter("CLI_NUM", clientNum);

            ActeClients collection = new ActeClients(clientNum);
            if (!collection.Open(criteria))
                return null;

            // Exactly one matching link row is returned. No match, several matches or a failed
            // Open give null.
            if (collection.Any() && collection.Count == 1)
                return collection.Single();

            return null;
        }
        protected override void PrepareJoinedItem(Cliaact item, Client link)
        {
            // Every linked client gets the client number stored from the query.
            link.Num = _clientNum;
        }

        protected override string DBJoin()
        {
            return "CLIAACT JOIN CLIENT ON CLIENT.CLINUM = CLIAACT.CLI_NUM";
        }
    }
}
