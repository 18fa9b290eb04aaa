using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Services.DataContracts.Extensions
{
    /// <summary>
    /// Extensions de <see cref="UserParametres"/>
    /// </summary>
    public static class UserParametresExtensions
	{
        /// <summary>
        /// Si l'objet n'est pas correct à l'aune de ses propriétés (isNotifiableParCallback si adresseLRA = true), retourne un message explicite sinon NULL.
        /// </summary>
        public static string Check(this UserParametres objet, bool checkAdresseLRA = true)
        {
            // Checks run in order and the first failure wins, so a null object or a missing
            // Logiciel is reported before the callback address. A null return means every check
            // passed.
            if (objet == null)
                return "Les propriétés du LRA ne sont pas définies.";
            if (objet.Logiciel == null)
                return "Les caractéristiques du LRA ne sont pas définies. (Logiciel)";
            // Passing checkAdresseLRA as false skips only this test. The object and Logiciel must
            // still be non-null.
            if (checkAdresseLRA && !objet.Logiciel.IsNotifiableParCallback)
                return "L'adresse du service Micen côté LRA n'est pas défini.";

            // OK
            return null;
        }
	}
}
