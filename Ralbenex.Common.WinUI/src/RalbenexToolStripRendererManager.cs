using System.Windows.Forms;
using Ralbenex.Common.WinUI.Rendering;

namespace Ralbenex.Common.WinUI
{
    /// <summary>
    /// A renderer that draws ToolStrip using the professional renderer and provides customized color tables.
    /// </summary>
    public class RalbenexToolStripRendererManager
    {
        /// <summary>
        /// One shared renderer built on the custom color table, so reference comparison against it
        /// is meaningful.
        /// </summary>
        private static readonly ToolStripRenderer _renderer = new ToolStripProfessionalRenderer(new RalbenexColorTable());

        /// <summary>
        /// The ToolStrip renderer associated with this manager, used by this manager to draw ToolStrip.
        /// </summary>
        public static ToolStripRenderer Renderer { get { return RalbenexToolStripRendererManager._renderer; } }

        /// <summary>
        /// Set value of ToolStripManager's Renderer, if it's not same as Renderer in this manager.
        /// </summary>
        public static void EnsureToolStripRenderer()
        {
            // Reassigning ToolStripManager.Renderer raises change notifications, so the assignment
            // is skipped when it is already in use.
            if (!object.ReferenceEquals(ToolStripManager.Renderer, Renderer))
                ToolStripManager.Renderer = Renderer;
        }
    }
}
