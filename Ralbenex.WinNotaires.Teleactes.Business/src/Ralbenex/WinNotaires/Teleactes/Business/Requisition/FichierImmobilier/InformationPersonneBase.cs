/*
 * Groups constant French user messages for a person lookup response: no person described, one
 * person, or several persons. Two further error messages are named after codes 500 and 400, the
 * first asking for the request to be resent. The class holds no state or methods.
 */
namespace Ralbenex.WinNotaires.Teleactes.Business.Requisition.FichierImmobilier
{
    public class InformationPersonneBase
	{
		public const string MessageAucunePersonne = "La réponse retournée par le système ne contient aucune description de la personne";
		public const string MessageUneSeulePersonne = "La réponse retournée par le système contient les éléments trouvés pour cette personne";
		public const string MessagePlusieursPersonne = "La réponse retournée par le système contient les éléments trouvés pour l’ensemble des personnes";
		public const string MessagErreur500 = "Erreur : la demande n’a pas pu aboutir, elle doit être relancée";
		public const string MessagErreur400 = "Erreur : La demande est invalide : le JSON contient un ANR.Une règle de gestion n’est pas respectée";
	}
}
