/*
 * Control designer for labels that, after the base filtering, replaces the
 * UseCompatibleTextRendering descriptor with a RalbenexPropertyDescriptor wrapper when that
 * property exists.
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
    internal class RalbenexLabelDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            // Base runs first, so the wrapper is built around whatever descriptor the base left
            // under that key.
            base.PostFilterProperties(properties);


            PropertyDescriptor prop = (PropertyDescriptor)properties["UseCompatibleTextRendering"];
            if (prop != null)
            {
                properties["UseCompatibleTextRendering"] = new RalbenexPropertyDescriptor(prop);
            }
        }

    }
}
