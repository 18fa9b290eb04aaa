/*
 * Three verification states (not verified, verified, not found), each with a French display label
 * in its Description attribute.
 */
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Enumerations
{
    public enum EtatVerificationAnf
    {
        [Description("Non vérifié")]
        NonVerifie,
        [Description("Vérifié")]
        Verifie,
        [Description("Non trouvé")]
        NonTrouve
    }
}
