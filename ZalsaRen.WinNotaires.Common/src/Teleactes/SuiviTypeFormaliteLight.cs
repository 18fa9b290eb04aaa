/*
 * Six filing kinds without explicit values, so Requisition is 0 and Perval is 5. In
 * SuiviTypeFormalite, Requisition is 1, so casting an integer from one enum to the other shifts
 * every kind: Radiation, 4 here, becomes PVI.
 */
using System.ComponentModel;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    public enum SuiviTypeFormaliteLight
    {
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

        [Description("PERVAL")]
        Perval
    }
}
