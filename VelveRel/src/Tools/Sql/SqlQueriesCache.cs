using System.Collections.Generic;

namespace VelveRel.Tools.Sql
{
    /// <summary>
    /// Classe permettant de mettre en cache les requêtes SQL
    /// </summary>
    internal static class SqlQueriesCache
    {
        /// <summary>
        /// Le dictionnaire cache est une composant de la dll, à terme il peut être intéressant d'avoir ça sur une entité à part.
        /// </summary>
        public static Dictionary<string, string> Cache =new Dictionary<string,string>();

        /// <summary>
        /// Item renvoyé par le cache
        /// </summary>
        public class SqlQueriesCacheItem
        {
            /// <summary>
            /// Texte de la requete
            /// </summary>
            public string Query;

            /// <summary>
            /// Description des parametres de la requete
            /// </summary>
            public string Parameters;
        }
    }
}
