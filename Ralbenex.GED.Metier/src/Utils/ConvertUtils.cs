using System;

namespace Ralbenex.GED.Metier.Utils
{
    public static class ConvertUtils
    {
        /// <summary>
        /// Vrai si la chaîne est un Guid ; resultat reçoit sa valeur (Guid.Empty sinon).
        /// </summary>
        public static bool IsGuid(string valeur, out Guid resultat)
        {
            return Guid.TryParse(valeur, out resultat);
        }
    }
}
