/*
 * Control designer that, after base filtering, drops BorderStyle and ImageHorizontalAlignment from
 * the design-time property set, so the Properties window does not list them; IDictionary.Remove on
 * a missing key leaves the dictionary unchanged.
 */
using System.Collections.Generic;
using System.Collections;

using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Drawing.Design;

using System.Windows.Forms.Design;

namespace Ralbenex.Common.WinUI.Design
{
    internal class RalbenexMaskedTextBoxDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);

            properties.Remove("BorderStyle");
            properties.Remove("ImageHorizontalAlignment");

        }

    }
}
