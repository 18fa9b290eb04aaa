using ZalsaRen.WinNotaires.Common;

namespace Ralbenex.WinNotaires.PervalBien.Common.Interfaces
{
    /// <summary>
    ///     Interface de l'occupation
    /// </summary>
    public interface IOccupation
    {
        /// <summary>
        ///     Obtient ou définit l'information si le bien est occupé par l'acquéreur
        /// </summary>
        EnumOni OccupeParLAcquereur4_1 { get; set; }

        /// <summary>
        ///     Obtient ou définit le code occupation
        /// </summary>
        EnumOccupation CodeOccupation { get; set; }
    }
}
