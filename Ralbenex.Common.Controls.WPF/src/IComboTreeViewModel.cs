using System.Collections.Generic;

namespace Ralbenex.Common.Controls.WPF
{
    /// <summary>What a drop-down tree shows: its tree of nodes and the node selected.</summary>
    public interface IComboTreeViewModel
    {
        List<ComboTreeViewModel> Items { get; set; }

        ComboTreeViewModel SelectedItem { get; set; }
    }
}
