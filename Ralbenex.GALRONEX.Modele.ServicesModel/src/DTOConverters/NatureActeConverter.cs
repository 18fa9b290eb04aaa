/*
 * Converts a nullable model NatureActe to the REST NatureActe. Null stays null.
 */
using AAE3 = Ralbenex.GALRONEX.Modele.Enumerations;
using APIRest = Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters
{
    public static class NatureActeConverter
    {
        public static APIRest.NatureActe? ToAPIRestValue(this AAE3.NatureActe? natureActe)
        {
            // Null returns before the switch, so the default branch never turns a missing nature
            // into Authentique.
            if (!natureActe.HasValue) { return null; }

            // All six listed natures have the same name on both sides.
            switch (natureActe)
            {
                case AAE3.NatureActe.ARemplirAvecPrets:
                    return APIRest.NatureActe.ARemplirAvecPrets;

                case AAE3.NatureActe.Authentique:
                    return APIRest.NatureActe.Authentique;

                case AAE3.NatureActe.SousSeingPrive:
                    return APIRest.NatureActe.SousSeingPrive;

                case AAE3.NatureActe.Notoriete:
                    return APIRest.NatureActe.Notoriete;

                case AAE3.NatureActe.TableauLiquidation:
                    return APIRest.NatureActe.TableauLiquidation;

                case AAE3.NatureActe.Affirmation:
                    return APIRest.NatureActe.Affirmation;

                // Any other value does not throw. It falls back to Authentique, so an unknown
                // nature is sent as an authentic act.
                default:
                    return APIRest.NatureActe.Authentique;
            }
        }
    }
}
