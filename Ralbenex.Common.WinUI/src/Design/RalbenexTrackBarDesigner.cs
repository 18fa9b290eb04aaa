/*
 * Control designer for track bars that, after base filtering, removes UseThemes and ThumbColor so
 * they do not appear in the Properties window; Remove ignores a missing key.
 */
using System.Collections.Generic;
using System.Collections;

using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace Ralbenex.Common.WinUI.Design
{
    internal class RalbenexTrackBarDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
             
            base.PostFilterProperties(properties);

            properties.Remove("UseThemes");
            properties.Remove("ThumbColor");

        }

    }
}
