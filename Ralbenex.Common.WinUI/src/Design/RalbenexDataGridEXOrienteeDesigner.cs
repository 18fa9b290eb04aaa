/*
 * Designer deriving from GridEXDesigner whose property filtering only defers to the base, so it
 * adds, wraps and removes nothing itself.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Web.UI.Design;
using System.Drawing.Design;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.Design;
using Janus.Windows.EditControls;

using System.ComponentModel.Design;

namespace Ralbenex.Common.WinUI.Design
{
    // Le designer de DataGridEx
    internal class RalbenexDataGridEXOrienteeDesigner : GridEXDesigner
    {

        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);
        }

    }
}
