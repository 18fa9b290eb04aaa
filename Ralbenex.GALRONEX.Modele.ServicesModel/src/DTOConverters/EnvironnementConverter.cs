/*
 * Maps the model Environnement to the REST one. The Post* converters use it on
 * contexte.Environnement.
 */
using System;
using Ralbenex.GALRONEX.Modele.Enumerations;
using APIRest = Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class EnvironnementConverter
    {
        public static APIRest.Environnement ToAPIRestValue(this Environnement environnement)
        {
            switch (environnement)
            {
                // The model's Test environment is sent under the API name Recette, and Production
                // is unchanged. Any other value throws after the switch.
                case Environnement.Test:
                    return APIRest.Environnement.Recette;

                case Environnement.Production:
                    return APIRest.Environnement.Production;
            }
            throw new ArgumentOutOfRangeException("environnement");
        }
    }
}
