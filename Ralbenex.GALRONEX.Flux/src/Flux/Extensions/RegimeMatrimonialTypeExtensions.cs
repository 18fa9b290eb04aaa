/*
 * Maps the RegimeMatrimonialType enum between the EcaaseV4 model and the Flux DTO in both
 * directions. The two enums use the same nine member names with different capitalisation, and each
 * method pairs them one to one. Converting a value and converting it back returns the original,
 * and any value outside the nine throws.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    using System;

    using Ralbenex.GALRONEX.Flux.DTO;

    using ECAASE4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

    public static class RegimeMatrimonialTypeExtensions
    {
        public static RegimeMatrimonialType ToRalbenexType(this ECAASE4.RegimeMatrimonialType regimeMatrimonial)
        {
            // Each case pairs a model member with the DTO member of the same name apart from
            // letter case, for instance CtéUniverselle with Ctéuniverselle.
            switch (regimeMatrimonial)
            {
                case ECAASE4.RegimeMatrimonialType.CtéRéduiteAuxAcquêts:
                    return RegimeMatrimonialType.Ctéréduiteauxacquêts;
                case ECAASE4.RegimeMatrimonialType.CtédeMeublesEtAcquêts:
                    return RegimeMatrimonialType.Ctédemeublesetacquêts;
                case ECAASE4.RegimeMatrimonialType.CtéUniverselle:
                    return RegimeMatrimonialType.Ctéuniverselle;
                case ECAASE4.RegimeMatrimonialType.RégDeSéparationDeBiens:
                    return RegimeMatrimonialType.Régdeséparationdebiens;
                case ECAASE4.RegimeMatrimonialType.RégDeParticipationAuxAcquêts:
                    return RegimeMatrimonialType.Régdeparticipationauxacquêts;
                case ECAASE4.RegimeMatrimonialType.CtéLégale:
                    return RegimeMatrimonialType.Ctélégale;
                case ECAASE4.RegimeMatrimonialType.CtéConventionnelle:
                    return RegimeMatrimonialType.Ctéconventionnelle;
                case ECAASE4.RegimeMatrimonialType.PacteCivilDeSolidarité:
                    return RegimeMatrimonialType.Pactecivildesolidarité;
                // Autre is a named value mapped like the others, not a fallback. An unlisted value
                // still reaches the default branch.
                case ECAASE4.RegimeMatrimonialType.Autre:
                    return RegimeMatrimonialType.Autre;
                // Reached by a value that is not one of the nine named members, for example an
                // integer cast to the enum. It throws ArgumentOutOfRangeException naming
                // regimeMatrimonial instead of picking a regime.
                default:
                    throw new ArgumentOutOfRangeException("regimeMatrimonial");
            }
        }

        /// <summary>
        /// Exact inverse of ToRalbenexType: each of the nine DTO members goes back to the model
        /// member it came from. A member added to either enum therefore needs a case in both
        /// methods.
        /// </summary>
        public static ECAASE4.RegimeMatrimonialType ToEcaaseV4(this RegimeMatrimonialType regimeMatrimonial)
        {
            switch (regimeMatrimonial)
            {
                case RegimeMatrimonialType.Ctéréduiteauxacquêts:
                    return ECAASE4.RegimeMatrimonialType.CtéRéduiteAuxAcquêts;
                case RegimeMatrimonialType.Ctédemeublesetacquêts:
                    return ECAASE4.RegimeMatrimonialType.CtédeMeublesEtAcquêts;
                case RegimeMatrimonialType.Ctéuniverselle:
                    return ECAASE4.RegimeMatrimonialType.CtéUniverselle;
                case RegimeMatrimonialType.Régdeséparationdebiens:
                    return ECAASE4.RegimeMatrimonialType.RégDeSéparationDeBiens;
                case RegimeMatrimonialType.Régdeparticipationauxacquêts:
                    return ECAASE4.RegimeMatrimonialType.RégDeParticipationAuxAcquêts;
                case RegimeMatrimonialType.Ctélégale:
                    return ECAASE4.RegimeMatrimonialType.CtéLégale;
                case RegimeMatrimonialType.Ctéconventionnelle:
                    return ECAASE4.RegimeMatrimonialType.CtéConventionnelle;
                case RegimeMatrimonialType.Pactecivildesolidarité:
                    return ECAASE4.RegimeMatrimonialType.PacteCivilDeSolidarité;
                case RegimeMatrimonialType.Autre:
                    return ECAASE4.RegimeMatrimonialType.Autre;
                // Same rule as in the other direction: any unmapped value throws.
                default:
                    throw new ArgumentOutOfRangeException("regimeMatrimonial");
            }
        }
    }
}
