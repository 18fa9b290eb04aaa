/*
 * Loads Utilisateur rows through DatabaseCriteria, filtered on the UT_CAT category and sorted by
 * name, always through GetUtilisat, which returns null when the collection cannot be opened. The
 * notary and clerk lists are category filters. The name lookups then run in memory over a list
 * that is already loaded.
 */
using System.Linq;
using Ralbenex.Common.Data;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.AAE.Enumerations;
using ZalsaRen.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public class Utilisateurs : DatabaseCollection<Utilisateur>
    {
        public static Utilisateurs GetUtilisateurs()
        {            
            // Sorted by category first, then by name within each category.
            var criteria = new DatabaseCriteria { Sort = "UT_CAT,UT_NOM" };
            return GetUtilisat(criteria);
        }

        public static Utilisateurs GetUtilisateurs(TypeUtilisateur type)
        {            
            var criteria = new DatabaseCriteria();
            // The enum is stored in UT_CAT as its integer value.
            criteria.AddFilter("UT_CAT", (int)type);
            criteria.Sort = "UT_NOM";
            return GetUtilisat(criteria);
        }
        public static Utilisateurs GetNotaires()
        {            
            return GetUtilisateurs(TypeUtilisateur.Notaire);
        }
        public static Utilisateurs GetClercs()
        {
            return GetUtilisateurs(TypeUtilisateur.Clerc);
        }
        public static Utilisateur FindNotaireByName(string nomcomplet)
        {
            // Null when the name is null or the notaries cannot be loaded; otherwise the first
            // notary, in name order, that MatchName accepts.
            if (nomcomplet == null)
                return null;
            Utilisateurs notaires = GetNotaires();
            if (notaires == null)
                return null;
            return notaires.Where(u => u.MatchName(nomcomplet)).FirstOrDefault();
        }
        public static Utilisateurs GetUtilisateursEtude()
        {
            var criteria = new DatabaseCriteria();
            // Keeps every user whose category is not 0.
            criteria.AddFilter("UT_CAT", 0, CompareMode.NotEqual);
            criteria.Sort = "UT_NOM";
            return GetUtilisat(criteria);
        }

        private static Utilisateurs GetUtilisat(DatabaseCriteria criteria)
        {
            var users = new Utilisateurs();
            if (!(users.Open(criteria))) return null;

            return users;
        }

        public static bool ExistPrenomNom(string prenomNom, Utilisateurs users)
        {
            // Compares each PrenomNom through EqualsIgnoreCase and stops at the first match; users
            // is enumerated directly, so it must not be null.
            foreach (Utilisateur user in users)
                if (user.PrenomNom.EqualsIgnoreCase(prenomNom))
                    return true;
            return false;
        }

    }
}
