/*
 * Outcome codes for a person-information lookup, each with a French label; None is pinned to 0, so
 * a default-initialized value reads as valid, and the rest follow in declaration order.
 */
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.FichierImmobilier
{
    public enum InformationPersonneErrorType
    {
        [Description("Valide")]
        None = 0,
        [Description("Erreur appel service - 400")]
        BadRequest,
        [Description("Erreur appel service - 500")]
        InternalServerError, 
        [Description("Aucun resultat")]
        NoResult,
        [Description("Plusieurs résultats")]
        MultiplesResults,
        [Description("Erreur inconnue")]
        Unknown
    }


}
