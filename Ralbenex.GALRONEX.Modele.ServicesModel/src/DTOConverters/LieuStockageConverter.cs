/*
 * Maps the model LieuStockage to the REST LieuStockage. It is used for the storage place of posted
 * acts and for the Niveau of each right.
 */
using System;
using Ralbenex.GALRONEX.Modele.Enumerations;
using APIRest = Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class LieuStockageConverter
    {
        public static APIRest.LieuStockage ToAPIRestValue(this LieuStockage lieu)
        {
            // Any value other than the four cases below falls out of the switch and throws
            // ArgumentOutOfRangeException.
            switch (lieu)
            {
                // MinuteLocal is the only value renamed, becoming Local. The other three keep
                // their names.
                case LieuStockage.MinuteLocal:
                    return APIRest.LieuStockage.Local;

                case LieuStockage.Micen:
                    return APIRest.LieuStockage.Micen;

                // Niveaux des droits Micen (DroitsConverter, SetDroitsConverter).
                case LieuStockage.Archive:
                    return APIRest.LieuStockage.Archive;

                case LieuStockage.Coffre:
                    return APIRest.LieuStockage.Coffre;
            }
            // Aucun throws.
            throw new ArgumentOutOfRangeException("lieu");
        }
    }
}
