/*
 * Copies HashBase64 and Flux from a model FluxSeanceDTO into the REST FluxSeanceDTO of the same
 * name. A null input gives null, and both values are passed on unchanged.
 */
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
	public static class FluxSeanceConverter
	{
		public static FluxSeanceDTO ToAPIRestValue(this Modele.ServicesModel.DTO.FluxSeanceDTO fluxSeance)
		{
			if (fluxSeance == null)
			{
				return null;
			}

			var retour = new Services.DTO.APIRestDTO.ActeADistanceDTO.FluxSeanceDTO
			{
				HashBase64 = fluxSeance.HashBase64,
				Flux = fluxSeance.Flux
			};

			return retour;
		}
	}
}
