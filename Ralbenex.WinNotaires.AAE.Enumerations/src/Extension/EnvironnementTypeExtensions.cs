/*
 * Converts an EnvironnementType into the environment values of two external enumerations, one per
 * interface generation, through switch statements that throw ArgumentOutOfRangeException for
 * members with no counterpart. The V4 conversion accepts members of both prefixes, while the V3
 * conversion accepts only the three V3 members other than evaluation.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;
using System;
using Environnement = Ralbenex.GALRONEX.Modele.Enumerations.Environnement;

namespace Ralbenex.WinNotaires.AAE.Enumerations.Extension
{
    public static class EnvironnementTypeExtensions
    {
        /// <summary>
        /// The newer interface only knows production and sandbox. Both production members become
        /// Production, and test and demo of either generation become Test.
        /// V3Evaluation and any other value throw.
        /// </summary>
        public static Environnement ToOSFValueV4(this EnvironnementType winnotValue)
        {
            switch (winnotValue)
            {
                case EnvironnementType.V3Production:
                case EnvironnementType.V4Production:
                    return Environnement.Production;
                case EnvironnementType.V3Test:
                case EnvironnementType.V4Test:
                case EnvironnementType.V3Demo:
                case EnvironnementType.V4Demo:
                    return Environnement.Test;
                default:
                    throw new ArgumentOutOfRangeException(nameof(winnotValue));
            }
        }
        /// <summary>
        /// Maps one to one within the V3 prefix, and V3Demo becomes Demonstration where the V4
        /// conversion gives Test.
        /// </summary>
        public static Ralbenex.AASE.Interfaces.Enumerations.Environnement ToOSFValueV3(this EnvironnementType winnotValue)
        {
            switch (winnotValue)
            {
                case EnvironnementType.V3Production:
                    return Ralbenex.AASE.Interfaces.Enumerations.Environnement.Production;
                case EnvironnementType.V3Test:
                    return Ralbenex.AASE.Interfaces.Enumerations.Environnement.Test;
                case EnvironnementType.V3Demo:
                    return Ralbenex.AASE.Interfaces.Enumerations.Environnement.Demonstration;
                // Reached by V3Evaluation, by every V4 member and by any cast integer with no
                // member, such as the default zero.
                default:
                    throw new ArgumentOutOfRangeException(nameof(winnotValue));
            }
        }
    }
}
