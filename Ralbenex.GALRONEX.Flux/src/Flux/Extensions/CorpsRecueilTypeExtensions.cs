/*
 * Converts a recueil body between the EcaaseV4 model type and the DTO type of the same name, in
 * both directions, copying only ImageCorps. A null input returns null instead of an empty object.
 */
using Ralbenex.GALRONEX.Flux.DTO;
using ecaaseV4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

namespace Ralbenex.GALRONEX.Flux.Extensions
{
    public static class CorpsRecueilTypeExtensions
    {
        /// <summary>
        /// Builds the DTO from the EcaaseV4 type. The new object shares the same ImageCorps value;
        /// nothing else is carried over.
        /// </summary>
        public static CorpsRecueilType ToRalbenexType(this ecaaseV4.CorpsRecueilType item)
        {
            if (item == null) return null;
            return new CorpsRecueilType
            {
                ImageCorps = item.ImageCorps
            };
        }

        public static ecaaseV4.CorpsRecueilType ToEcaaseV4(this DTO.CorpsRecueilType item)
        {
            if (item == null) return null;
            return new ecaaseV4.CorpsRecueilType
            {
                ImageCorps = item.ImageCorps
            };
        }
    }
}
