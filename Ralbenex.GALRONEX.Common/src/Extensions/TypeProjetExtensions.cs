/*
 * Classifies TypeProjetSignature values: ERS, ERiS and DR are acts to sign, ERS and ERiS are
 * signed at a distance, and every other value, DR included, counts as local.
 */
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Common.Extensions
{
    public static class TypeProjetExtensions
    {

        public static bool IsActeASigner(this TypeProjetSignature typeProjet)
        {
            bool estASigner = typeProjet == TypeProjetSignature.ERS ||
                typeProjet == TypeProjetSignature.ERiS ||
                typeProjet == TypeProjetSignature.DR;
            return estASigner;
        }
        public static bool IsActeASignerADistance(this TypeProjetSignature typeProjet)
        {
            return typeProjet == TypeProjetSignature.ERS || typeProjet == TypeProjetSignature.ERiS;
        }

        public static bool IsActeASignerLocal(this TypeProjetSignature typeProjet)
        {
            return !IsActeASignerADistance(typeProjet);
        }
    }
}
