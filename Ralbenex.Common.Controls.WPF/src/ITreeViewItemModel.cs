using System.Collections.Generic;

namespace Ralbenex.Common.Controls.WPF
{
    /// <summary>A node of a drop-down tree: its value path, its path from the root and its children.</summary>
    public interface ITreeViewItemModel
    {
        string SelectedValuePath { get; }

        IEnumerable<ITreeViewItemModel> GetHierarchy();

        IEnumerable<string> GetDisplayHierarchy();

        IEnumerable<ITreeViewItemModel> GetChildren();
    }
}
