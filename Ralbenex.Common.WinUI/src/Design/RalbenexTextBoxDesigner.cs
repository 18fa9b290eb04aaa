/*
 * Control designer for text boxes that, after base filtering, replaces BorderStyle,
 * FlatBorderColor and ImageHorizontalAlignment with RalbenexPropertyDescriptor wrappers, each
 * independently of the others.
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
    internal class RalbenexTextBoxDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);

            // Each entry is looked up on its own; a missing key skips only that wrap, and keys
            // keep their names, so the number of entries does not change.
            PropertyDescriptor prop = (PropertyDescriptor)properties["BorderStyle"];
            if (prop != null)
            {
                properties["BorderStyle"] = new RalbenexPropertyDescriptor(prop);
            }

            prop = (PropertyDescriptor)properties["FlatBorderColor"];
            if (prop != null)
            {
                properties["FlatBorderColor"] = new RalbenexPropertyDescriptor(prop);
            }
 
            prop = (PropertyDescriptor)properties["ImageHorizontalAlignment"];
            if (prop != null)
            {
                properties["ImageHorizontalAlignment"] = new RalbenexPropertyDescriptor(prop);
            }

        }

    }
}
