/*
 * Four members, Depot, Inscription, AttestationImmo and NonLie, with explicit values from zero to
 * three.
 */
using ZalsaRen.WinNotaires.Business;
using Ralbenex.Common.LogWinnot;
using ZalsaRen.Common;

namespace Ralbenex.WinNotaires.Teleactes.Business.Formalites
{
    /// <summary>
    /// Dépôt de formaltié
    /// </summary>
    public enum ProroFrom
    {
        Depot = 0,
        Inscription = 1,
        AttestationImmo = 2,
        NonLie = 3
    }
}
