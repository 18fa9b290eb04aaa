/*
 * Converts a list of model rights to set into an array of REST SetDroitDTO. Each entry's
 * Autorisation is copied unchanged, and its Fonction and Niveau are mapped through the enum
 * converters.
 */
using System.Collections.Generic;
using System.Linq;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class SetDroitsConverter
    {
        public static SetDroitDTO[] ToAPIRestValue(this List<Modele.ServicesModel.DTO.SetDroitDTO> droits)
        {
            // A null list gives null, and an empty list gives an empty array.
            if (droits == null)
            {
                return null;
            }

            var retour = new List<Services.DTO.APIRestDTO.AutresDTO.SetDroitDTO>();

            // Entries keep their order. An unmapped Fonction or Niveau throws and aborts the whole
            // array.
            foreach (var droit in droits)
            {
                retour.Add(new Services.DTO.APIRestDTO.AutresDTO.SetDroitDTO
                {
                    Autorisation = droit.Autorisation,
                    Fonction = DroitMicenFonctionConverter.ToAPIRestValue(droit.Fonction),
                    Niveau = LieuStockageConverter.ToAPIRestValue(droit.Niveau),
                });
            }

            return retour.ToArray();
        }
    }
}
