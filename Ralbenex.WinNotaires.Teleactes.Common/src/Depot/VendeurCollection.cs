/*
 * Keeps vendor identifiers as strings in a bindable list and works out how many separate selling
 * parties they stand for. GetNumberOfDistinctVendeurs calls GetNumberOfConjoints, which checks
 * each unordered pair of entries through GetInfosConjoints. For each pair, GetInfosConjoints looks
 * up the civil-status event and the client record of each id. A couple in a marriage or PACS under
 * a community regime who share an address counts as one party. Such a couple at different
 * addresses is only reported through an out count.
 */
using System;
using System.ComponentModel;
using System.Linq;

using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
    [Serializable]
    public class VendeurCollection: BindingList<string>
    {
        public string this[int index]
        {
            get
            {
                return base[index];
            }

            set
            {
                base[index] = value;
            }
        }

        /// <summary>
        /// Two collections are equal when they hold the same strings in the same order, so
        /// ["1","2"] does not equal ["2","1"].
        /// </summary>
        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            VendeurCollection o = obj as VendeurCollection;
            if (o == null)
            {
                return false;
            }

            if (this.Count != o.Count)
            {
                return false;
            }

            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Equals(o[i]) == false)
                {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        private int GetNumberOfConjoints(EvenementsEtatCivil conjoints, out int nbConjointAdresseDifferentes)
        {
            int numberOfConjoints = 0;
            nbConjointAdresseDifferentes = 0;
            // The inner loop starts at i + 1, so each unordered pair is checked once; three
            // entries give the pairs (0,1), (0,2) and (1,2).
            for (int i = 0; i < this.Items.Count; i++)
            {
                for (int j = i + 1; j < this.Items.Count; j++)
                {
                    decimal id1 = this[i].ToDecimal();
                    decimal id2 = this[j].ToDecimal();
                    int pairConjoints;
                    int pairAdresseDifferentes;
                    VendeurCollection.GetInfosConjoints(id1, id2, conjoints, out pairConjoints, out pairAdresseDifferentes);
                    numberOfConjoints += pairConjoints;
                    nbConjointAdresseDifferentes += pairAdresseDifferentes;
                }
            }
            return numberOfConjoints;
        }

        public static void GetInfosConjoints(decimal id1, decimal id2, EvenementsEtatCivil conjoints, out int numberOfConjoints, out int nbConjointAdresseDifferentes)
        {
            numberOfConjoints = 0;
            nbConjointAdresseDifferentes = 0;

            // Identical ids, such as a duplicated entry, are never counted as spouses.
            if (id1 != id2)
            {
                EvenementEtatCivil etatCivil = conjoints.FindEvenementEtatCivil(id1, id2);
                // Only a marriage or PACS under a community regime qualifies; any other event, or
                // no event, leaves both counts at zero.
                if ((etatCivil != null) && (etatCivil.IsMariageOuPacs) && (etatCivil.IsRegimeCommunaute))
                {
                    Client client1 = Client.GetClient(id1);
                    if (client1 != null)
                    {
                        Client client2 = Client.GetClient(id2);
                        if (client2 != null)
                        {
                            // Addresses are compared after trimming and without regard to case, so
                            // " 1 Rue X" matches "1 rue x".
                            if (client1.Adresse1.Trim().EqualsIgnoreCase(client2.Adresse1.Trim()))
                                numberOfConjoints += 1;
                            else
                                nbConjointAdresseDifferentes += 1;
                        }
                    }
                }
            }
        }

        public int GetNumberOfDistinctVendeurs(EvenementsEtatCivil conjoints, out int nbConjointAdresseDifferentes)
        {
            // Four entries with one same-address qualifying couple give 4 - 1 = 3 distinct
            // vendeurs; an empty list gives 0.
            return this.Items.Count - this.GetNumberOfConjoints(conjoints, out nbConjointAdresseDifferentes);
        }
    }
}
