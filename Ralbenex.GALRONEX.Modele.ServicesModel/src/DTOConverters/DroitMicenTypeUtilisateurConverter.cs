/*
 * Turns a MembreOfficeType into the lowercase string the REST API takes as the user type. Notaire
 * gives "notaire" and Collaborateur gives "collaborateur".
 */
using System;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class DroitMicenTypeUtilisateurConverter
    {
        public static string ToAPIRestValue(this MembreOfficeType typeMembreOffice)
        {
            switch (typeMembreOffice)
            {
                case MembreOfficeType.Notaire:
                    return "notaire";

                case MembreOfficeType.Collaborateur:
                    return "collaborateur";
            }
            // Any other value throws rather than sending an unknown type string.
            throw new ArgumentOutOfRangeException("typeMembreOffice");
        }
    }
}
