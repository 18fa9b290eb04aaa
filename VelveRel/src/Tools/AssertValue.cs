using System;

namespace VelveRel.Tools
{
    /// <summary>
    /// Classe gérant les tests sur les valeurs
    /// </summary>
    public static class AssertValue
    {
        /// <summary>
        /// Vérifie qu'une chaine est définie en non vide ne contientnant pas que des caractères d'espaces
        /// </summary>
        /// <param name="value">Valeur à tester</param>
        /// <param name="valueName">Nom de la valeur pour l'affichage dans l'exception</param>
        /// <returns></returns>
        public static string NotNullOrWhiteSpace(string value, string valueName)
        {
            // IsNullOrWhiteSpace rejects null, "" and blank strings such as "  \t" alike; all
            // three raise a plain System.Exception naming valueName.
            if (String.IsNullOrWhiteSpace(value))
                throw new Exception("Valeur chaîne non définie " + valueName);
            // The value is returned unchanged so the check can wrap an assignment inline.
            return value;
        }
        /// <summary>
        /// Vérifie qu'un objet est défini
        /// </summary>
        /// <param name="obj">Objet à tester</param>
        /// <param name="objName">Nom de l'objet pour l'affichage dans l'exception</param>
        /// <returns></returns>
        public static object NotNull(object obj, string objName)
        {
            // Only null is rejected; the result is typed object, so callers must cast it back.
            if (obj == null)
                throw new Exception("Objet non défini " + objName);
            return obj;
        }
    }
}
