/*
 * Designer deriving from GridEXDesigner that, while the design environment filters a component's
 * properties, replaces thirteen named grid properties with RalbenexPropertyDescriptor objects
 * built around the original descriptors. The wrapped properties cover colours, the cell tooltip,
 * borders, new-row position, selection hiding, row format styles and themed areas. It then passes
 * the edited dictionary on to the base designer. This method adds and removes no keys; only the
 * descriptor object stored under each name changes.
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
    // Le designer de DataGridEx
    internal class RalbenexDataGridEXDesigner : GridEXDesigner
    {

        /// <summary>
        /// Each listed grid property that exists is swapped for a RalbenexPropertyDescriptor
        /// wrapping the original descriptor; a name that is absent is skipped, so a missing
        /// property never throws.
        /// </summary>
        protected override void PostFilterProperties(IDictionary properties)
        {
            // Each block below repeats one pattern: read the entry by name, cast it to
            // PropertyDescriptor, and write the wrapper back under the same key. The prop variable
            // is reused, so each block starts from a fresh lookup.
            PropertyDescriptor prop = (PropertyDescriptor)properties["AlternatingColors"];
            if (prop != null)
            {
                properties["AlternatingColors"] = new RalbenexPropertyDescriptor(prop);
            }
    

            prop = (PropertyDescriptor)properties["CellToolTip"];
            if (prop != null)
            {
                properties["CellToolTip"] = new RalbenexPropertyDescriptor(prop);
            }


            prop = (PropertyDescriptor)properties["BorderStyle"];
            if (prop != null)
            {
                properties["BorderStyle"] = new RalbenexPropertyDescriptor(prop);
            }

            prop = (PropertyDescriptor)properties["NewRowPosition"];
            if (prop != null)
            {
                properties["NewRowPosition"] = new RalbenexPropertyDescriptor(prop);
            }

            prop = (PropertyDescriptor)properties["FlatBorderColor"];
            if (prop != null)
            {
                properties["FlatBorderColor"] = new RalbenexPropertyDescriptor(prop);
            }

            prop = (PropertyDescriptor)properties["HideSelection"];
            if (prop != null)
            {
                properties["HideSelection"] = new RalbenexPropertyDescriptor(prop);
            }

            // The six row format-style properties from here on are wrapped the same way.
            prop = (PropertyDescriptor)properties["AlternatingRowFormatStyle"];
            if (prop != null)
            {
                properties["AlternatingRowFormatStyle"] = new RalbenexPropertyDescriptor(prop);
            }

            prop = (PropertyDescriptor)properties["GroupRowFormatStyle"];
            if (prop != null)
            {
                properties["GroupRowFormatStyle"] = new RalbenexPropertyDescriptor(prop);
            }

            prop = (PropertyDescriptor)properties["HeaderRowFormatStyle"];
            if (prop != null)
            {
                properties["HeaderRowFormatStyle"] = new RalbenexPropertyDescriptor(prop);
            }


            prop = (PropertyDescriptor)properties["NewRowFormatStyle"];
            if (prop != null)
            {
                properties["NewRowFormatStyle"] = new RalbenexPropertyDescriptor(prop);
            }

            prop = (PropertyDescriptor)properties["SelectedRowFormatStyle"];
            if (prop != null)
            {
                properties["SelectedRowFormatStyle"] = new RalbenexPropertyDescriptor(prop);
            }

            prop = (PropertyDescriptor)properties["RowFormatStyle"];
            if (prop != null)
            {
                properties["RowFormatStyle"] = new RalbenexPropertyDescriptor(prop);
            }

            prop = (PropertyDescriptor)properties["ThemedAreas"];
            if (prop != null)
            {
                properties["ThemedAreas"] = new RalbenexPropertyDescriptor(prop);
            }

            // The base call comes last here, while the other filtering designers call it first, so
            // GridEXDesigner receives the wrapped descriptors rather than the originals.
            base.PostFilterProperties(properties);
        }

    }
}
