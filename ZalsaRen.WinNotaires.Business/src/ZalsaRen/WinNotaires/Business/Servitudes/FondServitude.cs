using System;
using System.Collections.Generic;

using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common;

namespace ZalsaRen.WinNotaires.Business.Servitudes
{
    /// <summary>
    /// Représente le fond servant dans une servitude
    /// </summary>
    public class FondServitude : ComparableType<FondServitude>
    {
        #region constructeurs
        
        /// <summary>
        /// Créé un fond de servitude (attention l'enregistrement est fait directement (Save()), utiliser une transaction en dehors). 
        /// </summary>
        /// <param name="bien"></param>
        /// <param name="cadastres"></param>
        /// <param name="effetRelatifs"></param>
        /// <param name="typeFond"></param>
        /// <param name="sraNum"></param>
        /// <returns></returns>
        public static Bien CreateFondServitude(Bien bien, IList<Cadastre> cadastres, IList<EffetRelatif> effetRelatifs, Bien.TypeFondServitude typeFond, List<Client> clients, decimal sraNum)
        {
            // The plot is saved at the end of this method, so callers must open the transaction
            // around it.
            Bien fond = Bien.SelectionnerCadEFr(bien, cadastres, effetRelatifs, typeFond);
            // Links the burdened plot back to the property it was selected from.
            fond.IdParent = bien.NumeroBien;
            fond.SraNum = sraNum;
            // Clearing first makes the owners exactly the given clients, with duplicates in the
            // list added only once.
            fond.Proprietaires.Clear();
            foreach (Client client in clients)
                if (!fond.Proprietaires.Contains(client))
                    fond.Proprietaires.Add(client);
            fond.Save();
            return fond;
        }
        #endregion
    }
}
