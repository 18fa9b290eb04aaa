/*
 * Kinds of guarantee, each with a French display text in its Description attribute; values are
 * implicit, from HypothequeConventionnelle at 0 to PrivilegeCopartageants at 4.
 */
namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    using System.ComponentModel;

    public enum TypeGarantie
    {
        [Description("Hypothèque conventionnelle")]
        HypothequeConventionnelle,
        [Description("Privilege de préteurs de deniers")]
        PrivilegePreteursDeniers,
        [Description("Privilege de vendeurs")]
        PrivilegeVendeurs,
        [Description("Privilege de vendeurs avec réserve d'action résolutoire")]
        PrivilegeVendeursReserveActionResolutoire,
        [Description("Privilège de Copartageants")]
        PrivilegeCopartageants
    }
}
