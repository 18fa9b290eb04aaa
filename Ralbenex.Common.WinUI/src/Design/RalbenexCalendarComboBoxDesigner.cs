/*
 * Replaces four design-time property descriptors of the calendar combo box with
 * RalbenexPropertyDescriptor wrappers after the base designer has built the property list, so the
 * property grid works with the wrapped descriptors.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Ralbenex.Common.WinUI.Design
{
	internal class RalbenexCalendarComboBoxDesigner : ControlDesigner
	{
		/// <summary>
		/// Runs after base filtering and wraps selected properties in RalbenexPropertyDescriptor;
		/// properties that are absent are skipped.
		/// </summary>
		protected override void PostFilterProperties(IDictionary properties)
		{
			base.PostFilterProperties(properties);

			// Writing back under the same key replaces the descriptor in place rather than adding
			// a second entry.
			PropertyDescriptor pd = (PropertyDescriptor)properties["BorderStyle"];
			if (pd != null)
			{
				properties["BorderStyle"] = new RalbenexPropertyDescriptor(pd);
			}

			pd = (PropertyDescriptor)properties["ButtonsStyle"];
			if (pd != null)
			{
				properties["ButtonsStyle"] = new RalbenexPropertyDescriptor(pd);
			}

			pd = (PropertyDescriptor)properties["DropDownCalendar"];
			if (pd != null)
			{
				properties["DropDownCalendar"] = new RalbenexPropertyDescriptor(pd);
			}

			pd = (PropertyDescriptor)properties["TodayButtonText"];
			if (pd != null)
			{
				properties["TodayButtonText"] = new RalbenexPropertyDescriptor(pd);
			}
		}
	}
}
