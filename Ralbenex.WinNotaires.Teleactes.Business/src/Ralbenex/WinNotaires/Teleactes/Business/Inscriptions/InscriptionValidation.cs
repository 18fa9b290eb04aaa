// Written for the rebuild: InscriptionHypothecaire calls this.IsValid(TypeInscription), absent from the first commit.
using ZalsaRen.Common.Validation;
using ZalsaRen.WinNotaires.Common.Teleactes;
using TeleactesConstantes = ZalsaRen.WinNotaires.Common.Constantes.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business.Inscriptions
{
    public static class InscriptionValidation
    {
        /// <summary>Valid for the ruleset of its schema version and kind (a rectifying slip takes the 2009 Regul ruleset).</summary>
        public static bool IsValid(this InscriptionHypothecaire inscription, TypeInscript type)
        {
            return inscription.IsValid(TeleactesConstantes.GetRuleset(inscription.VersionCH, type));
        }
    }
}
