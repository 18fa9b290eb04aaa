/*
 * Maps each model DroitMicenFonction value to its counterpart in the REST Fonction enumeration.
 * The rights converters call it for every entry's Fonction when they build DroitDTO and
 * SetDroitDTO arrays.
 */
using System;
using Ralbenex.GALRONEX.Modele.Enumerations;
using APIRest = Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class DroitMicenFonctionConverter
    {
        public static APIRest.Fonction ToAPIRestValue(this DroitMicenFonction fonction)
        {
            // Most values keep the same name on both sides. RecuperationMinute becomes
            // RecupererMinute, and RecueilSignature becomes RecueilsignatureActe.
            switch (fonction)
            {
                case DroitMicenFonction.Clec:
                    return APIRest.Fonction.Clec;

                case DroitMicenFonction.Crg:
                    return APIRest.Fonction.Crg;

                case DroitMicenFonction.Crpcen:
                    return APIRest.Fonction.Crpcen;

                // Fonctions lues par GetDroitsCollaborateurResponse.
                case DroitMicenFonction.RecuperationMinute:
                    return APIRest.Fonction.RecupererMinute;

                case DroitMicenFonction.RecueilSignature:
                    return APIRest.Fonction.RecueilsignatureActe;

                case DroitMicenFonction.SignatureNoteInformation:
                    return APIRest.Fonction.SignatureNoteInformation;
            }
            // A value with no case, such as an integer cast to the enum, throws here instead of
            // being sent.
            throw new ArgumentOutOfRangeException("fonction");
        }
    }
}
