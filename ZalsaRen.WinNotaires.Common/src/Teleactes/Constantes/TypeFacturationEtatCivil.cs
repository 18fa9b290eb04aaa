/*
 * Billing modes with display texts; `_` is value 0, so an unset field reads as "Aucun".
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes.Constantes {
    using System.ComponentModel;

    public enum TypeFacturationEtatCivil {
        [Description("Aucun")]
        _,

        [Description("Droit d'usage")]
        Global,

        [Description("Consommation au flux")]
        Flux
    }
}
