/*
 * Property grid that uses a custom tool-strip renderer. Once its window handle exists, it takes
 * category text and grid line colors from the current skin, but only when that skin is the Office
 * 2007 blue renderer.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;

namespace ZalsaRen.Common.Controls
{
	[ToolboxBitmap(typeof(PropertyGrid))]
	public class PropertyGridEx: PropertyGrid
	{
		public PropertyGridEx()
		{
			ToolStripRenderer = new ToolStripRendererEx();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Skin colors are applied only at run time, so designer-hosted instances keep the
			// grid's own colors.
			if ( !ControlTools.IsDesignerHosted(this) )
			{
				Office2007BlueSkinRenderer render = SkinManager.Renderer as Office2007BlueSkinRenderer;
				if (render != null)
				{
					this.CategoryForeColor = SkinManager.Renderer.GroupTextColor;
					this.LineColor = ControlTools.ShadePixels(render.TopGradient, render.BottomGradient, 50);
				}
			}			
		}
	}
}
