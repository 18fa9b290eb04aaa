using System;

using Ralbenex.Common.Data;

namespace ZalsaRen.WinNotaires.Business
{
    /// <summary>
    /// Classe permettant de g&#233;rer la collection des dossiers.
    /// </summary>
    public class Dossiers : DatabaseCollection<Dossier>
    {
        /// <summary>
        /// R&#233;cup&#232;re la liste des dossiers tri&#233;s par num&#233;ro.
        /// </summary>
        public static Dossiers GetDossiers(bool optimize)
        {
            return GetDossiers(optimize, true);
        }

        /// <summary>
        /// R&#233;cup&#232;re la liste des dossiers tri&#233;s par num&#233;ro.
        /// </summary>
        public static Dossiers GetDossiers(bool optimize, bool withDetails)
        {
            DatabaseCriteria criteria;
            // The detailed path fetches the table view without optimization, while the basic path
            // uses the default criteria.
            if (!withDetails)
                criteria = DatabaseCriteria.CreateDefaultCriteria(optimize);
            else
                criteria = new DatabaseCriteria(CriteriaOptimizeMode.No, CriteriaFetchOptions.TableView);
            criteria.Sort = "DOS_NUM";
            return GetDossiers(criteria);
        }

        public static Dossiers GetDossiers(decimal[] numeros)
        {
            DatabaseCriteria criteria = DatabaseCriteria.ReadOnly;
            // Filters on DOS_NUM against the given numbers with CompareMode.AtLeast.
            criteria.AddFilter("DOS_NUM", numeros, CompareMode.AtLeast);
            return GetDossiers(criteria);
        }

        /// <summary>
        /// R&#233;cup&#232;re la liste des dossiers dont l'intitul&#233; commence par le nom fourni et tri&#233;s alphab&#233;tiquement.
        /// </summary>
        public static Dossiers FindDossiers(string name)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.No, CriteriaFetchOptions.PrimaryKeys);
            // A null or empty name adds no filter, so every case is returned.
            if (!string.IsNullOrEmpty(name))
                criteria.AddFilter("DOS_NOM", name, CompareMode.Contains);
            criteria.Sort = "DOS_NOM";
            return GetDossiers(criteria);
        }

        /// <summary>
        /// R&#233;cup&#232;re la liste des dossiers ayant une source, tri&#233;s alphab&#233;tiquement.
        /// </summary>
        public static Dossiers GetDossiersSrc()
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.No);
            // A case has a source when ID_SRC is not 0.
            criteria.AddFilter("ID_SRC", 0, CompareMode.Different);
            criteria.Sort = "DOS_NOM";
            return GetDossiers(criteria);
        }

        /// <summary>
        /// R&#233;cup&#232;re la liste des dossiers sans source, tri&#233;s alphab&#233;tiquement.
        /// </summary>
        public static Dossiers GetDossiersNotSrc()
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.No);
            criteria.AddFilter("ID_SRC", 0, CompareMode.Equal);
            criteria.Sort = "DOS_NOM";
            return GetDossiers(criteria);
        }

        /// <summary>
        /// R&#233;cup&#232;re la liste des dossiers dont l'intitul&#233; commence par l'un des noms fournis et tri&#233;s alphab&#233;tiquement.
        /// </summary>
        public static Dossiers FindDossiersWithDetails(string[] names)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.No, CriteriaFetchOptions.TableView);
            if (names != null)
            {
                bool first = true;
                // The first name sets the filter and each further one is OR-ed with it, so a case
                // matches if its name contains any of them.
                foreach (string name in names)
                {
                    if (first)
                        criteria.AddFilter("DOS_NOM", name, CompareMode.Contains);
                    else
                        criteria.AddOrFilter("DOS_NOM", name, CompareMode.Contains);
                    first = false;
                }
            }
            criteria.Sort = "DOS_NOM";
            return GetDossiers(criteria);
        }

        /// <summary>
        /// R&#233;cup&#232;re la liste des dossiers tri&#233;s alphab&#233;tiquement auxquels le client sp&#233;cifi&#233; est associ&#233;.
        /// </summary>
        public static Dossiers FromClient(Client client)
        {
            return FromClient(client, null);
        }

        /// <summary>
        /// R&#233;cup&#232;re la liste des dossiers dont l'intitul&#233; commence par le nom fourni et tri&#233;s alphab&#233;
        /// tiquement auxquels le client sp&#233;cifi&#233; est associ&#233;.
        /// </summary>
        public static Dossiers FromClient(Client client, string name)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaFetchOptions.PrimaryKeys | CriteriaFetchOptions.TableView | CriteriaFetchOptions.Table);
            // client must not be null; its number filters through the CLIADOS link table.
            criteria.AddFilter("CLIADOS.CLI_NUM", client.Num);
            if (!string.IsNullOrEmpty(name))
                criteria.AddFilter("DOS_NOM", name, CompareMode.Contains);
            criteria.Sort = "DOS_NOM";
            return GetDossiers(criteria);
        }

        /// <summary>
        /// R&#233;cup&#232;re la liste des dossiers dont la r&#233;f&#233;rence correspond &#224; celle fournie et tri&#233;s par r&#233;f&#233;rence.
        /// </summary>
        public static Dossiers ByReference(string reference)
        {
            DatabaseCriteria criteria = new DatabaseCriteria(CriteriaOptimizeMode.No, CriteriaFetchOptions.PrimaryKeys);
            if (!string.IsNullOrEmpty(reference))
                criteria.AddFilter("DOS_REF", reference, CompareMode.Begins);
            criteria.Sort = "DOS_REF";
            return GetDossiers(criteria);
        }

        private static Dossiers GetDossiers(DatabaseCriteria criteria)
        {
            Dossiers dossiers = new Dossiers();
            // Null is returned when the query cannot be opened, so callers must check the result.
            if (!dossiers.Open(criteria))
                return null;
            return dossiers;
        }
    }
}
