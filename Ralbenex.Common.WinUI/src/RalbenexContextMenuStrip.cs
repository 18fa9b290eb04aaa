/*
 * A context menu strip painted by RalbenexContextMenuStripRenderer; the container overload also
 * registers the strip with its container so the container disposes it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Ralbenex.Common.WinUI.Rendering;

namespace Ralbenex.Common.WinUI
{
    /// <summary>A context menu painted by RalbenexContextMenuStripRenderer.</summary>
    public class RalbenexContextMenuStrip : ContextMenuStrip
    {
        public RalbenexContextMenuStrip()
        {
            Renderer = new RalbenexContextMenuStripRenderer();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the renderer is set first; a null container
        /// is skipped.
        /// </summary>
        public RalbenexContextMenuStrip(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }
    }
}
