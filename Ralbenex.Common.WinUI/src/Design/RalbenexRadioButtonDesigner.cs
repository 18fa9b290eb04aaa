/*
 * Control designer for radio buttons that, after base filtering, wraps ImageAlignment, ForeColor
 * and BackColor in RalbenexPropertyDescriptor objects where present. It then removes FormatStyle
 * from the design-time property set.
 */
using System.Collections.Generic;
using System.Collections;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;


namespace Ralbenex.Common.WinUI.Design
{
    internal class RalbenexRadioButtonDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);


            PropertyDescriptor prop = (PropertyDescriptor)properties["ImageAlignment"];
            if (prop != null)
            {
                properties["ImageAlignment"] = new RalbenexPropertyDescriptor(prop);
            }

            prop = (PropertyDescriptor)properties["ForeColor"];
            if (prop != null)
            {
                properties["ForeColor"] = new RalbenexPropertyDescriptor(prop);
            }


            prop = (PropertyDescriptor)properties["BackColor"];
            if (prop != null)
            {
                properties["BackColor"] = new RalbenexPropertyDescriptor(prop);
            }

            // Removal comes after the wraps and has no effect if the base left no FormatStyle
            // entry; Remove does not throw on a missing key.
            properties.Remove("FormatStyle");

        }

    }
}
