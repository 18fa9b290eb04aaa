using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZalsaRen.Common.Controls
{
	/// <summary>
	/// ATTENTION :Elle ne peut pas être Sealed pour pouvoir être hérité dans au niveau du fclient
	///
	/// Représente une page de panneau multiple 
	/// </summary>
	[DesignTimeVisible(false), Designer(typeof(MultiPanePageDesigner)), ToolboxItem(false)]
	public class MultiPanePage : Panel
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
		public MultiPanePage()
		{
			// Allows a Transparent BackColor; the next two styles paint only in WM_PAINT and
			// through a back buffer, which avoids flicker.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		#region DesignTime masked properties

		/// <summary>
		/// Hidden from the property grid, IntelliSense and designer serialization, so generated
		/// code never writes Dock or Location for a page.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override DockStyle Dock
		{
			get
			{
				return base.Dock;
			}
			set
			{
				base.Dock = value;
			}
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Point Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				base.Location = value;
			}
		}

		#endregion
	}

}
