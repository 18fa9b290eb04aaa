/*
 * Designer deriving from MultiColumnComboDesigner that, after the base has filtered the
 * properties, wraps BorderStyle in a RalbenexPropertyDescriptor. It then removes three
 * combo-specific entries from the design-time property set.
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

using System.ComponentModel;
using System.ComponentModel.Design;

namespace Ralbenex.Common.WinUI.Design
{
    // Le designer de RalbenexMultiColumsComboBox
    internal class RalbenexMultiColumnsComboBoxDesigner : MultiColumnComboDesigner
    {

        protected override void PostFilterProperties(IDictionary properties)
        {
            base.PostFilterProperties(properties);

            // Runs after the base call, so the wrapper encloses the descriptor the base produced.
            PropertyDescriptor prop = (PropertyDescriptor)properties["BorderStyle"];
            if (prop != null)
            {
                properties["BorderStyle"] = new RalbenexPropertyDescriptor(prop);
            }

            // Retrait des propriétés propres au MultiColumnComboBox
            properties.Remove("ImageHorizontalAlignment");
            // Remove leaves the dictionary unchanged when a key is absent, so no check is needed.
            properties.Remove("DropDownList");
            properties.Remove("ControlStyle");
        }
    }
}
