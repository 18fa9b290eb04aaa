using System.Windows.Forms;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Intel:Interface de gestion des items de menu
    /// </summary>
    public interface IRalbenexMenuStripItem
    {
        /// <summary>
        /// ItemParent links menu items into a hierarchy; ShouldDisplay is read-only and decided by
        /// the implementer.
        /// </summary>
        bool AffectationDirecteVisible { get; set; }
        IRalbenexMenuStripItem ItemParent { get; set; }
        bool ShouldDisplay { get; }
    }
}
