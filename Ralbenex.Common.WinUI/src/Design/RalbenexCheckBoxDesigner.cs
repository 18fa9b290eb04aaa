/*
 * Adjusts the check box's design-time properties: ImageAlignment is wrapped in
 * RalbenexPropertyDescriptor and FormatStyle is removed from the list, so it does not appear in
 * the property grid.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Ralbenex.Common.WinUI.Design
{
	internal class RalbenexCheckBoxDesigner : ControlDesigner
	{
		protected override void PostFilterProperties(IDictionary properties)
		{
			base.PostFilterProperties(properties);

			PropertyDescriptor pd = (PropertyDescriptor)properties["ImageAlignment"];
			if (pd != null)
			{
				properties["ImageAlignment"] = new RalbenexPropertyDescriptor(pd);
			}

			properties.Remove("FormatStyle");
		}
	}
}
