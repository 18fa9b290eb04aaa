/*
 * Control designer that, once the base has filtered the properties, wraps the
 * UseCompatibleTextRendering descriptor in a RalbenexPropertyDescriptor if the entry is present,
 * following the same steps as the label designer.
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
    internal class RalbenexLinkLabelDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);


            PropertyDescriptor prop = (PropertyDescriptor)properties["UseCompatibleTextRendering"];
            if (prop != null)
            {
                properties["UseCompatibleTextRendering"] = new RalbenexPropertyDescriptor(prop);
            }
        }

    }
}
