/*
 * Copies the Flux of a model FluxAadDTO into a new REST FluxAadDTO of the same name. A null input
 * gives null.
 */
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
	public static class FluxAadConverter
	{
		public static FluxAadDTO ToAPIRestValue(this Modele.ServicesModel.DTO.FluxAadDTO fluxAad)
		{
			if (fluxAad == null)
			{
				return null;
			}

			var retour = new Services.DTO.APIRestDTO.ActeADistanceDTO.FluxAadDTO
			{
				Flux = fluxAad.Flux
			};

			return retour;
		}
	}
}
