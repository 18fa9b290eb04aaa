/*
 * Converts a list of model rights into an array of REST DroitDTO. It maps each entry's Fonction
 * and Niveau through the enum converters.
 */
using System.Collections.Generic;
using System.Linq;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class DroitsConverter
    {
        public static DroitDTO[] ToAPIRestValue(this List<Modele.ServicesModel.DTO.DroitDTO> droits)
        {
            // A null list gives null. An empty list gives an empty array, so callers can tell the
            // two cases apart.
            if (droits == null)
            {
                return null;
            }

            var retour = new List<Services.DTO.APIRestDTO.AutresDTO.DroitDTO>();

            // Entries keep their order and their duplicates, one for one. An unmapped Fonction or
            // Niveau throws and stops the whole conversion.
            foreach (var droit in droits)
            {
                retour.Add(new Services.DTO.APIRestDTO.AutresDTO.DroitDTO
                {
                    Fonction = DroitMicenFonctionConverter.ToAPIRestValue(droit.Fonction),
                    Niveau = LieuStockageConverter.ToAPIRestValue(droit.Niveau),
                });
            }

            return retour.ToArray();
        }
    }
}
