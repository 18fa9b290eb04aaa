/*
 * Turns an array of SeanceBaseDTO into a ListeSeancesSignatureADistance, adding one item per
 * session in array order. Each of the four dates is wrapped in a new WCFDateTime, and the state is
 * converted with ToEtatSeance.
 */
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;
using Ralbenex.GALRONEX.Services.DTO.Extensions;
using System.Collections.Generic;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class ListeSeancesSignatureADistanceConverter
    {
        public static ListeSeancesSignatureADistance ToListeSeances(this SeanceBaseDTO[] seances)
        {
            // A null array gives null. An empty array gives a list object with an empty, non-null
            // Liste.
            if (seances == null)
            {
                return null;
            }

            var listeRetour = new ListeSeancesSignatureADistance
            {
                Liste = new List<ListeSeancesSignatureADistanceItem>()
            };

            // This early return yields the same result the loop would give for zero sessions.
            if (seances.Length == 0)
            {
                return listeRetour;
            }

            foreach (var seance in seances)
            {
                listeRetour.Liste.Add(new ListeSeancesSignatureADistanceItem
                {
                    CrpcenOfficeInstrumentaire = seance.Crpcen, 
                    DateCloture = new WCFDateTime(seance.DateCloture),
                    DateDemarrage = new WCFDateTime(seance.DateDemarrage),
                    DateInitialisation = new WCFDateTime(seance.DateInitialisation),
                    DatePurge = new WCFDateTime(seance.DatePurge),
                    Etat = seance.Etat.ToEtatSeance(), 
                    Objet = seance.Objet, 
                    OfficeInstrumentaire = seance.OfficeInstrumentaire,
                    SeanceId = seance.SeanceId
                });
            }

            return listeRetour;
        }
    }
}
