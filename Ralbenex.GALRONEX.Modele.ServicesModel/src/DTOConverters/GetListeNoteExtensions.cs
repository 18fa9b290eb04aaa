/*
 * Builds a ListeNotes from an array of GetListeNoteDTO, adding one ListeNotesItem per note in
 * array order. Each note's state is converted with ToEtatMicen, and the other fields are copied
 * unchanged.
 */
using Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Services.DTO.Extensions;
using System.Collections.Generic;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class GetListeNoteExtensions
    {
        public static ListeNotes ToListeNotes(this GetListeNoteDTO[] liste)
        {
            // A null array gives null. An empty array gives a ListeNotes whose Liste is empty but
            // not null.
            if (liste == null)
            {
                return null;
            }

            var listeRetour = new ListeNotes
            {
                Liste = new List<ListeNotesItem>()
            };

            // This early return yields the same result the loop would give for zero notes.
            if (liste.Length == 0)
            {
                return listeRetour;
            }

            foreach (var note in liste)
            {
                listeRetour.Liste.Add(new ListeNotesItem
                {
                    ChronoMicen = note.ChronoMicen, 
                    DateSignature = note.DateSignature, 
                    Etat = note.Etat.ToEtatMicen(),
                    Index = note.Index, 
                    Libelle = note.Libelle
                });
            }

            return listeRetour;
        }
    }
}
