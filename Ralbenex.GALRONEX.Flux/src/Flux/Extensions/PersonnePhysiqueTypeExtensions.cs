/*
 * Converts arrays of PersonnePhysiqueType between the EcaaseV4 model and the Flux DTO in both
 * directions, creating one new target object per element in the same order. Adresse, EtatCivil and
 * RegimeMatrimonial go through their own extensions, and the other fields are assigned as they
 * are.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    using Ralbenex.GALRONEX.Flux.DTO;

    using ECAASE4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

    public static class PersonnePhysiqueTypeExtensions
    {
        public static PersonnePhysiqueType[] ToRalbenexType(this ECAASE4.PersonnePhysiqueType[] pps)
        {
            // Null input returns null, and an empty array returns an empty array.
            if (pps == null) return null;

            var lstPps = pps.ToList();

            var ralbenexLstPps = new List<PersonnePhysiqueType>();

            if (lstPps.Any())
            {
                // Each element must be non-null, as its properties are read directly.
                foreach (var pp in lstPps)
                {
                    // RegimeMatrimonial is converted whatever RegimeMatrimonialSpecified says. The
                    // enum must therefore hold one of the nine values mapped in
                    // RegimeMatrimonialTypeExtensions even when the flag is false, or that switch
                    // throws ArgumentOutOfRangeException. The flag itself is copied so the target
                    // keeps the same specified state.
                    ralbenexLstPps.Add(
                        new PersonnePhysiqueType()
                        {
                            Adresse = pp.Adresse.ToRalbenexType(),
                            EtatCivil = pp.EtatCivil.ToRalbenexType(),
                            id = pp.id,
                            NomConjoint = pp.NomConjoint,
                            PersonneRepresentant = pp.PersonneRepresentant,
                            Profession = pp.Profession,
                            Qualite = pp.Qualite,
                            RegimeMatrimonial = pp.RegimeMatrimonial.ToRalbenexType(),
                            RegimeMatrimonialSpecified = pp.RegimeMatrimonialSpecified
                        });
                }
            }

            return ralbenexLstPps.ToArray();
        }

        /// <summary>
        /// Same rules in the other direction, using the ToEcaaseV4 conversions.
        /// </summary>
        public static ECAASE4.PersonnePhysiqueType[] ToEcaaseV4(this PersonnePhysiqueType[] pps)
        {
            if (pps == null) return null;

            var lstPps = pps.ToList();

            var ecaaseLstPps = new List<ECAASE4.PersonnePhysiqueType>();

            if (lstPps.Any())
            {
                foreach (var pp in lstPps)
                {
                    ecaaseLstPps.Add(
                        new ECAASE4.PersonnePhysiqueType()
                        {
                            Adresse = pp.Adresse.ToEcaaseV4(),
                            EtatCivil = pp.EtatCivil.ToEcaaseV4(),
                            id = pp.id,
                            NomConjoint = pp.NomConjoint,
                            PersonneRepresentant = pp.PersonneRepresentant,
                            Profession = pp.Profession,
                            Qualite = pp.Qualite,
                            RegimeMatrimonial = pp.RegimeMatrimonial.ToEcaaseV4(),
                            RegimeMatrimonialSpecified = pp.RegimeMatrimonialSpecified
                        });
                }
            }

            return ecaaseLstPps.ToArray();
        }
    }
}
