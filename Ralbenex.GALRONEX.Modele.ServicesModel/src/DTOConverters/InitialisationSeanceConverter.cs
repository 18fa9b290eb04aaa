/*
 * Builds the REST InitialisationSeanceDTO from a session initialisation. It adds the software
 * identity (LRA code, SSII code, LRA version) taken from the MinutierContext.
 */
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
	public static class InitialisationSeanceConverter
	{
		public static InitialisationSeanceDTO ToAPIRestValue(this InitialisationSeance initialisationSeance, MinutierContext contexte)
		{
			// Returns null when the input is null or its DateInitialisation has no Date. This lets
			// the formatting below use Date.Value without a check. contexte itself is not checked.
			if (initialisationSeance?.DateInitialisation.Date == null)
			{
				return null;
			}
			
			var retour = new InitialisationSeanceDTO
			{
				CrpcenNp = initialisationSeance.Items,
				DateInitialisation = initialisationSeance.DateInitialisation.Date.Value.ToString("dd/MM/yyyy HH:mm:ss"),
				LRA = contexte.Logiciel.CodeLRA, 
				SSII = contexte.Logiciel.CodeSSII,
				VersionLRA = contexte.Logiciel.VersionLRA,
				Objet = initialisationSeance.Objet
			};

			return retour;
		}
	}
}
