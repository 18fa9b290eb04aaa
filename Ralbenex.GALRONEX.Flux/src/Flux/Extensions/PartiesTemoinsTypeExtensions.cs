/*
 * Converts the PartiesTemoinsType block between the Flux DTO and the EcaaseV4 model in both
 * directions. Each of its three collections, ClientPersonneMorale, ClientPersonnePhysique and
 * ClientPersonneRepresentant, is handed to its own conversion extension.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    using Ralbenex.GALRONEX.Flux.DTO;

    using ECAASE4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

    public static class PartiesTemoinsTypeExtensions
    {
        public static PartiesTemoinsType ToRalbenexType(this ECAASE4.PartiesTemoinsType item)
        {
            // Null input returns null. Otherwise, how each collection's null or empty state is
            // handled is left to the called extension, not to this method.
            if (item == null) return null;

            return new PartiesTemoinsType
            {
                ClientPersonneMorale = item.ClientPersonneMorale.ToRalbenexType(),
                ClientPersonnePhysique = item.ClientPersonnePhysique.ToRalbenexType(),
                ClientPersonneRepresentant = item.ClientPersonneRepresentant.ToRalbenexType()
            };
        }

        public static ECAASE4.PartiesTemoinsType ToEcaaseV4(this PartiesTemoinsType item)
        {
            if (item == null) return null;

            return new ECAASE4.PartiesTemoinsType
            {
                ClientPersonneMorale = item.ClientPersonneMorale.ToEcaaseV4(),
                ClientPersonnePhysique = item.ClientPersonnePhysique.ToEcaaseV4(),
                ClientPersonneRepresentant = item.ClientPersonneRepresentant.ToEcaaseV4()
            };
        }
    }
}
