/*
 * Converts arrays of PrenomsTypePrenom entries, each holding an id and a Libelle, between the
 * EcaaseV4 model and the Flux DTO in both directions. One new entry is created per input entry, in
 * the same order.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    using Ralbenex.GALRONEX.Flux.DTO;

    using ECAASE4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

    public static class PrenomsTypePrenomTypeExtensions
    {
        public static PrenomsTypePrenom[] ToRalbenexType(this ECAASE4.PrenomsTypePrenom[] prenoms)
        {
            // Null input returns null and an empty array returns an empty array, so callers can
            // tell an absent list from an empty one.
            if (prenoms == null) return null;

            var lstPrenoms = prenoms.ToList();

            var ralbenexLstPrenoms = new List<PrenomsTypePrenom>();

            if (lstPrenoms.Any())
            {
                // Elements must be non-null. Both fields are copied by plain assignment.
                foreach (var pre in lstPrenoms)
                {
                    ralbenexLstPrenoms.Add(
                        new PrenomsTypePrenom
                        {
                            id = pre.id,
                            Libelle = pre.Libelle
                        });
                }
            }

            return ralbenexLstPrenoms.ToArray();
        }

        /// <summary>
        /// Inverse of ToRalbenexType with the same two fields, so a round trip keeps the id and
        /// Libelle of each entry.
        /// </summary>
        public static ECAASE4.PrenomsTypePrenom[] ToEcaaseV4(this PrenomsTypePrenom[] prenoms)
        {
            if (prenoms == null) return null;

            var lstPrenoms = prenoms.ToList();

            var ecaaseLstPrenoms = new List<ECAASE4.PrenomsTypePrenom>();

            if (lstPrenoms.Any())
            {
                foreach (var pre in lstPrenoms)
                {
                    ecaaseLstPrenoms.Add(
                        new ECAASE4.PrenomsTypePrenom
                        {
                            id = pre.id,
                            Libelle = pre.Libelle
                        });
                }
            }

            return ecaaseLstPrenoms.ToArray();
        }
    }
}
