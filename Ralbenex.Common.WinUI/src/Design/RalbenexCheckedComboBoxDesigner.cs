/*
 * Hides BorderStyle and ControlStyle on the checked combo box at design time, after the inherited
 * designer has done its own filtering.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Ralbenex.Common.WinUI.Design
{
	internal class RalbenexCheckedComboBoxDesigner : Janus.Windows.GridEX.Design.CheckedComboBoxDesigner
	{
		protected override void PostFilterProperties(IDictionary properties)
		{
			base.PostFilterProperties(properties);

			properties.Remove("BorderStyle");
			properties.Remove("ControlStyle");
		}
	}
}
