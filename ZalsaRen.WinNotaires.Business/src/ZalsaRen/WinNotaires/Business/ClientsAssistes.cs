using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Représente la collection des personnes pouvant signer l'acte délégué
    /// </summary>
    public class ClientsAssistes : LinkedDatabaseCollection<Client, Notacli>
    {
        /// <summary>
        /// Notary and deed numbers stamped on every link row prepared by this collection.
        /// </summary>
        private readonly decimal _notNum;
        private readonly decimal _actNum;

        #region Static Accessor
        /// <summary>
        /// Retourne les clients assistés d'un Notaire
        /// </summary>
        /// <param name="NotNum"></param>
        /// <returns></returns>
        public static ClientsAssistes FromNotaire(decimal NotNum, decimal ActNum)
        {
            ClientsAssistes list = new ClientsAssistes(NotNum, ActNum);

            Query<Notacli> q = new Query<Notacli>();

            // A notary number of zero or less applies no filter, so links for all notaries are
            // loaded; the deed number is never used to filter.
            if (NotNum > decimal.Zero)
                q.AddFilter((d => d.NotNum), NotNum);

            list.Open(q);
            return list;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Retourne l'information comprenant le crpcen du notaire assisté
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Notacli GetNotacli(Client item)
        {
            return GetLink(item);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initialise une nouvelle instance de la classe ClientsAssistes
        /// </summary>
        public ClientsAssistes(decimal NotNum, decimal ActNum)
        {

            _notNum = NotNum;
            _actNum = ActNum;
        }
        #endregion

        #region ICollectionOperations<Client> Members

        /// <summary>
        /// Préparation de l'objet Client avant enregistrement en DB
        /// </summary>
        /// <param name="item"></param>
        protected override void PrepareJoinedItem(Client item, Notacli link)
        {
            // Both objects are required; a null client or link leaves the link untouched.
            if (link != null && item != null)
            {
                link.CliNum = item.Num;
                link.NotNum = _notNum;
                link.ActNum = _actNum;
            }
        }

        #endregion

        #region DatabaseCollection members
        /// <summary>
        /// Join permettant de relier Notaire et Client grâce à Notacli 
        /// </summary>
        /// <returns></returns>
        protected override string DBJoin()
        {
            // Clients are reached only through their NOTACLI rows, so a client with no link row
            // never appears.
            return "CLIENT INNER JOIN NOTACLI ON CLIENT.CLINUM = NOTACLI.CLI_NUM";
        }

        #endregion
    }
}
