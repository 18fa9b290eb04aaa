/*
 * Exposes a building's construction year as text, its integer reading, and its construction period
 * for Perval data.
 */
using ZalsaRen.WinNotaires.Common;

namespace ZalsaRen.WinNotaires.Business.Perval
{
    public interface IConstruction
    {
        /// <summary>
        /// AnnéeConstruction
        /// </summary>
        string AnneeConstruction { get; set; }

        int AnneeConstructionInteger { get; }

        /// <summary>
        /// EpoqueConstruction
        /// </summary>
        EnumEpoqueConstruction EpoqueConstruction { get; set; }
    }
}
