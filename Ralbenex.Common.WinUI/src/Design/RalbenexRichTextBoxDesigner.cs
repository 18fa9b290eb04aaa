/*
 * Control designer for rich text boxes that lets the base filter the properties first and then, if
 * BackColor is in the dictionary, swaps its descriptor for a RalbenexPropertyDescriptor built
 * around it.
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
    internal class RalbenexRichTextBoxDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);

            PropertyDescriptor prop = (PropertyDescriptor)properties["BackColor"];
            if (prop != null)
            {
                properties["BackColor"] = new RalbenexPropertyDescriptor(prop);
            }

        }

    }
}
