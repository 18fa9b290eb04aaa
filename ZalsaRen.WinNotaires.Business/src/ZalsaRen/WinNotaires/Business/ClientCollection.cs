/*
 * Builds client lists from the database by dossier, acte and role code, client type, name prefix
 * or external id. Every query ends in GetClients, which opens a new collection and returns null
 * when Open fails. Most overloads only supply defaults and forward to a fuller FromActe or
 * FromDossier. Several paths then add each client's Conjoint to the list in memory.
 * AddConjointToClients, the five-argument FromActe and the AddConjoints extension each do this,
 * and each applies its own duplicate and exclusion rules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.Common.Data;
using ZalsaRen.Common.Extensions;
using ZalsaRen.WinNotaires.Common;
using Client = ZalsaRen.WinNotaires.Business.Client;

namespace ZalsaRen.WinNotaires.Business
{
    public class ClientCollection : DatabaseCollection<Client>
    {
        public static ClientCollection FromDossier(decimal dosnum)
        {
            return FromDossier(dosnum, null);
        }

        public static ClientCollection FromDossier(decimal dosnum, ArrayList exclusionList)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.UserDriven, CriteriaFetchOptions.IfPossible);
            // A dosnum of zero or less adds no dossier filter, so the query covers clients of
            // every dossier, minus any exclusions.
            if (dosnum > 0)
                crit.AddFilter("DOS_NUM", dosnum);
            // A null or empty exclusion list adds no filter. Otherwise the listed CLINUM values
            // are left out at the database.
            if (exclusionList != null && exclusionList.Count > 0)
                crit.AddFilter("CLINUM", exclusionList, CompareMode.NotIn);

            return ClientCollection.GetClients(crit);
        }

        public static ClientCollection FromDossierWithType(decimal dosnum, TypeClientWinnot? type)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.UserDriven, CriteriaFetchOptions.IfPossible);
            if (dosnum > 0)
                crit.AddFilter("DOS_NUM", dosnum);

            // A null type, or a value with no case below, adds no CLITYPE filter. For example,
            // Personne filters on "P".
            if (type.HasValue)
            {
                switch (type.Value)
                {
                    case TypeClientWinnot.Malade:
                        {
                            crit.AddFilter("CLITYPE", "M");
                            break;
                        }
                    case TypeClientWinnot.Personne:
                        {
                            crit.AddFilter("CLITYPE", "P");
                            break;
                        }
                    case TypeClientWinnot.Actionnaire:
                        {
                            crit.AddFilter("CLITYPE", "A");
                            break;
                        }
                }
            }
            crit.OrderBy("CLINOM");
            // The list is sorted by CLINOM and capped at 1000 rows, so a larger dossier returns
            // only the first 1000 names.
            crit.MaximumFetchRows = 1000;
            return ClientCollection.GetClients(crit);
        }

        public static ClientCollection FromActe(decimal actnum)
        {
            return ClientCollection.FromActe(actnum, null, null);
        }

        public static ClientCollection FromActe(decimal actnum, ArrayList exclusionList)
        {
            return ClientCollection.FromActe(actnum, null, exclusionList);
        }

        public static ClientCollection FromActe(decimal actnum, string codeca)
        {
            return ClientCollection.FromActe(actnum, codeca, null);
        }

        public static ClientCollection FromActeCaution(decimal actnum, ArrayList exclusionList)
        {
            return ClientCollection.FromActe(actnum, "CAUTB", exclusionList);
        }

        public static ClientCollection FromActeAcquereur(decimal actnum)
        {
            return ClientCollection.FromActeAcquereur(actnum, null);
        }

        public static ClientCollection FromActeAcquereur(decimal actnum, ArrayList exclusionList)
        {
            return ClientCollection.FromActe(actnum, "ECACQ", exclusionList);
        }

        public static ClientCollection FromActeAcquereur(decimal actnum, ArrayList exclusionList, bool avecConjointsComparants)
        {
            // The trailing true sets exclude, so exclusionList removes clients here rather than
            // keeping only them.
            return ClientCollection.FromActe(actnum, "ECACQ", exclusionList, true, avecConjointsComparants);
        }

        public static ClientCollection FromActeVendeur(decimal actnum, ArrayList exclusionList)
        {
            return ClientCollection.FromActe(actnum, "ECVND", exclusionList, true);
        }

        public static ClientCollection FromActeVendeur(decimal actnum, ArrayList exclusionList, bool exclude)
        {
            return ClientCollection.FromActe(actnum, "ECVND", exclusionList, exclude);
        }

        public static ClientCollection FromActeVendeur(decimal actnum, ArrayList exclusionList, bool exclude, bool avecConjointsComparants)
        {
            return ClientCollection.FromActe(actnum, "ECVND", exclusionList, exclude, avecConjointsComparants);
        }

        public static ClientCollection GetClientsID()
        {
            return GetClients(new DatabaseCriteria(CriteriaOptimizeMode.UserDriven, CriteriaFetchOptions.IdOnly));
        }

        public static ClientCollection AddConjointToClients(decimal actnum, ArrayList exclusionList, ClientCollection clients)
        {
            // A null list is replaced by an empty one so the Contains check below cannot fail.
            if (exclusionList == null)
                exclusionList = new ArrayList();
            if (clients != null && clients.Count > 0)
            {
                // The count is taken before the loop, so spouses appended during the loop are
                // never examined for their own spouses. The inner search also covers only the
                // original members. Example: [A (spouse B), C] with an empty exclusion list
                // becomes [A, C, B].
                int nbClients = clients.Count;
                for (int j = 0; j < nbClients; j++)
                {
                    if (clients[j].Conjoint != null)
                    {
                        bool conjointTrouve = false;
                        for (int i = 0; i < nbClients; i++)
                        {
                            if (clients[j].Conjoint.Num == clients[i].Num)
                            {
                                conjointTrouve = true;
                                break;
                            }
                        }
                        // A spouse is appended only if it is missing from the original members and
                        // its Num is not in exclusionList. The clients collection is changed in
                        // place and also returned.
                        if (!conjointTrouve
                            && !exclusionList.Contains(clients[j].Conjoint.Num))
                            clients.Add(clients[j].Conjoint);
                    }
                }
            }
            return clients;
        }

        public static ClientCollection FromActe(decimal actnum, string codeca, ArrayList exclusionList)
        {
            return ClientCollection.FromActe(actnum, codeca, exclusionList, true);
        }

        public static ClientCollection FromActe(decimal actnum, string codeca, ArrayList exclusionList, bool exclude)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.UserDriven, CriteriaFetchOptions.Detail);
            crit.AddFilter("ACT_NUM", actnum);
            if (!String.IsNullOrEmpty(codeca))
                crit.AddFilter("CA_CODE", codeca);
            if (exclusionList != null && exclusionList.Count > 0)
            {
                // exclude true drops the listed CLINUM values. exclude false keeps only those
                // values.
                if (exclude)
                    crit.AddFilter("CLINUM", exclusionList, CompareMode.NotIn);
                else
                    crit.AddFilter("CLINUM", exclusionList, CompareMode.In);
            }

            return ClientCollection.GetClients(crit);
        }

        public static ClientCollection FromActe(decimal actnum, string codeca, ArrayList exclusionList, bool exclude, bool avecConjointsComparants)
        {
            // The initial query passes no exclusion list, so the exclusion is applied in memory at
            // the end, after spouses have been added.
            ClientCollection clients = FromActe(actnum, codeca);
            if (avecConjointsComparants)
            {
                // clients.Count is read on every pass, so a spouse inserted at i + 1 is visited on
                // the next iteration and its own link is checked too.
                for (int i = 0; i < clients.Count; i++)
                {
                    if (clients[i] != null)
                    {
                        // The spouse is added only when this client's CLIAACT row for the same
                        // acte and role marks the appearance as TypeComparution.Couple and the
                        // spouse is not already in the list.
                        Cliaact cliaact = Cliaact.GetCliaact(clients[i].Num, actnum, codeca);
                        if (cliaact != null && cliaact.TypeComparution == TypeComparution.Couple
                            && !clients.Contains(clients[i].Conjoint))
                            clients.Insert(i + 1, clients[i].Conjoint);
                    }
                }
            }

            // The exclusion runs after spouses are inserted, so listed spouses are filtered out as
            // well. Example: [A, B] with list [B] gives [A] when exclude is true and [B] when
            // exclude is false.
            if (exclusionList != null && exclusionList.Count > 0)
            {
                int i = 0;
                while (i < clients.Count)
                {
                    // After RemoveAt the index is not advanced, because the next item has shifted
                    // into position i.
                    if ((exclude && exclusionList.Contains(clients[i].Num))
                        || (!exclude && !exclusionList.Contains(clients[i].Num)))
                        clients.RemoveAt(i);
                    else
                        i++;
                }
            }
            return clients;
        }

        public static ClientCollection PreteursFromActe(decimal actnum)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.UserDriven, CriteriaFetchOptions.Detail);
            crit.AddFilter("ACT_NUM", actnum);
            crit.AddFilter("CA_CODE", "ECPRT");

            return ClientCollection.GetClients(crit);
        }

        public static Client FindClientFromTransimId(decimal num)
        {
            // The criteria object comes from DatabaseCriteria.Default, and the CLITRANSIM filter
            // is added to it directly.
            DatabaseCriteria crit = DatabaseCriteria.Default;
            crit.AddFilter("CLITRANSIM", num);

            ClientCollection clients = ClientCollection.GetClients(crit);
            // A client is returned only when exactly one row matches. No match, several matches or
            // a failed Open all give null.
            if (clients != null && clients.Count == 1)
                return clients[0];
            return null;
        }

        public static ClientCollection FindClient(string name)
        {
            return FindClient(name, null);
        }

        public static ClientCollection FindClient(string name, TypeClientWinnot? type)
        {
            DatabaseCriteria crit = new DatabaseCriteria(CriteriaOptimizeMode.UserDriven, CriteriaFetchOptions.Default);
            return FindClient(name, type, crit);
        }

        public static ClientCollection FindClient(string name, TypeClientWinnot? type, DatabaseCriteria crit)
        {
            // A non-empty name matches either CLINOM or CLIPREN1 by prefix. These filters and the
            // ones below are added to the caller's crit object, which is therefore modified.
            if (!String.IsNullOrEmpty(name))
                crit.AddFilter("CLINOM", name, CompareMode.StartsWith).AddOrFilter("CLIPREN1", name, CompareMode.StartsWith);

            if (type.HasValue)
            {
                switch (type.Value)
                {
                    case TypeClientWinnot.Malade:
                        {
                            crit.AddFilter("CLITYPE", "M");
                            break;
                        }
                    case TypeClientWinnot.Personne:
                        {
                            crit.AddFilter("CLITYPE", "P");
                            break;
                        }
                    case TypeClientWinnot.Actionnaire:
                        {
                            crit.AddFilter("CLITYPE", "A");
                            break;
                        }
                }
            }
            crit.OrderBy("CLINOM");
            crit.MaximumFetchRows = 1000;
            return ClientCollection.GetClients(crit);
        }
        public static ClientCollection All()
        {
            return GetClients(new DatabaseCriteria(CriteriaOptimizeMode.UserDriven, CriteriaFetchOptions.SupplementaryOnly));
        }
        /// <summary>
        /// This is the common exit of every query in the class. A failed Open returns null, not an
        /// empty collection.
        /// </summary>
        public static ClientCollection GetClients(DatabaseCriteria criteria)
        {
            ClientCollection coll = new ClientCollection();
            if (!coll.Open(criteria))
                return null;

            return coll;
        }
    }

    public static class ClientCollectionExtentions
    {
        /// <summary>
        /// Ajoute les conjoints des clients si ils ne sont pas deja present.
        /// </summary>
        public static IList<Client> AddConjoints(this IList<Client> clients) 
        {
            if (!clients.IsNullOrEmpty())
            {
                // ToList copies the spouses before anything is added, so the clients list is not
                // changed while the Where query is still reading it. A null or empty list is
                // returned unchanged.
                var conjoints = clients.Where(client => client.Conjoint != null)
                            .Select<Client, Concubin>(client => client.Conjoint)
                            .Cast<Client>()
                            .ToList();

                conjoints.ForEach(c => 
                { 
                    // Contains is checked for each spouse just before adding it, so a spouse
                    // shared by two clients is added only once.
                    if (!clients.Contains(c)) clients.Add(c); 
                });
            }
            return clients;
        }
    }
}
