/*
 * Filters the combo box's design-time properties in two passes: the pre-filter step drops
 * ControlAppearance and StateStyles, and the post-filter step, which the design host runs
 * afterwards, wraps BorderStyle in RalbenexPropertyDescriptor.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Ralbenex.Common.WinUI.Design
{
	internal class RalbenexComboBoxDesigner : ControlDesigner
	{
		protected override void PostFilterProperties(IDictionary properties)
		{
			base.PostFilterProperties(properties);

			PropertyDescriptor pd = (PropertyDescriptor)properties["BorderStyle"];
			if (pd != null)
			{
				properties["BorderStyle"] = new RalbenexPropertyDescriptor(pd);
			}
		}

		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties(properties);

			properties.Remove("ControlAppearance");
			properties.Remove("StateStyles");
		}
	}
}
