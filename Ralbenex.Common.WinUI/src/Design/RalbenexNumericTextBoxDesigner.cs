/*
 * Control designer for a numeric text box that, after the base filtering, replaces the BorderStyle
 * and Font descriptors with RalbenexPropertyDescriptor wrappers, each only when its entry exists.
 */
using System.Collections.Generic;
using System.Collections;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace Ralbenex.Common.WinUI.Design
{
    internal class RalbenexNumericTextBoxDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);

            PropertyDescriptor prop = (PropertyDescriptor)properties["BorderStyle"];
            if (prop != null)
            {
                properties["BorderStyle"] = new RalbenexPropertyDescriptor(prop);
            }
   
            // prop is reassigned from a fresh lookup, so a missing Font entry is skipped even when
            // BorderStyle was wrapped.
            prop = (PropertyDescriptor)properties["Font"];
            if (prop != null)
            {
                properties["Font"] = new RalbenexPropertyDescriptor(prop);
            }
        }

    }
}
