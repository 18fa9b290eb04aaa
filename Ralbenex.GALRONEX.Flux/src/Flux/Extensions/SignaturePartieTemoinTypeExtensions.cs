/*
 * Converts arrays of SignaturePartieTemoinType between the EcaaseV4 model and the Flux DTO in both
 * directions, building one new target object per element in input order. DateRecueil, its
 * Specified flag, id and LieuRecueil are assigned as they are, and ImageSignature goes through its
 * own conversion extension.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    using Ralbenex.GALRONEX.Flux.DTO;

    using ECAASE4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

    public static class SignaturePartieTemoinTypeExtensions
    {
        public static SignaturePartieTemoinType[] ToRalbenexType(this ECAASE4.SignaturePartieTemoinType[] signatures)
        {
            // Null input returns null, and an empty array returns an empty array.
            if (signatures == null) return null;

            var lstSignature = signatures.ToList();

            var ralbenexLstSignature = new List<SignaturePartieTemoinType>();

            if (lstSignature.Any())
            {
                foreach (var sig in lstSignature)
                {
                    // DateRecueilSpecified is copied together with DateRecueil so the target
                    // records whether a date was set in the same way the source did. If the flag
                    // were left out, it would keep whatever value the new object starts with.
                    ralbenexLstSignature.Add(
                        new SignaturePartieTemoinType
                        {
                            DateRecueil = sig.DateRecueil,
                            DateRecueilSpecified = sig.DateRecueilSpecified,
                            id = sig.id,
                            ImageSignature = sig.ImageSignature.ToRalbenexType(),
                            LieuRecueil = sig.LieuRecueil
                        });
                }
            }

            return ralbenexLstSignature.ToArray();
        }

        /// <summary>
        /// Reverse of ToRalbenexType. In both directions elements must be non-null, since each one
        /// is read directly.
        /// </summary>
        public static ECAASE4.SignaturePartieTemoinType[] ToEcaaseV4(this SignaturePartieTemoinType[] signatures)
        {
            if (signatures == null) return null;

            var lstSignature = signatures.ToList();

            var ecaaseLstSignature = new List<ECAASE4.SignaturePartieTemoinType>();

            if (lstSignature.Any())
            {
                foreach (var sig in lstSignature)
                {
                    ecaaseLstSignature.Add(new ECAASE4.SignaturePartieTemoinType
                    {
                        DateRecueil = sig.DateRecueil,
                        DateRecueilSpecified = sig.DateRecueilSpecified,
                        id = sig.id,
                        ImageSignature = sig.ImageSignature.ToEcaaseV4(),
                        LieuRecueil = sig.LieuRecueil
                    });
                }
            }

            return ecaaseLstSignature.ToArray();
        }
    }
}
