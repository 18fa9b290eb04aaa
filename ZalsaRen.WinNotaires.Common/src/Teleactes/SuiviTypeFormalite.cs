using System.ComponentModel;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{

    /// <summary>
    /// Filing kinds for filtering the tracking view. Indetermine is 0 and shows "TOUTES", so the
    /// default value means every kind.
    /// </summary>
    public enum SuiviTypeFormalite
    {
        [Description("TOUTES")]
        Indetermine,

        [Description("REQUISITION")]
        Requisition,

        [Description("DEPOT")]
        Depot,

        [Description("INSCRIPTION")]
        Insciption,

        [Description("PVI")]
        PVI,

        [Description("RADIATION")]
        Radiation,

        /// <summary>Added for 042's reply list (Edition): its cadastre choice lists no reply.</summary>
        [Description("CADASTRE")]
        Cadastre
    }
}
