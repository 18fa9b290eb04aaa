/*
 * Smart-tag action list for a GridEX component. The constructor keeps the component as a GridEX
 * and asks the design host for DesignerActionUIService. GetSortedActionItems builds a fresh list
 * on each call, holding an Apparence header and one item that runs ShowGridExDesigner.
 */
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
    // Personnalisation du designer pour notre DataGridEX
    public class RalbenexDataGridEXDesignerActionList : DesignerActionList
    {
        private GridEX control;
        private DesignerActionUIService designerActionUISvc = null;

        public RalbenexDataGridEXDesignerActionList(IComponent component)
            : base(component)
        {
            // The as cast yields null when the component is not a GridEX, leaving control null.
            control = component as GridEX;

            // Récupération du service nous permettant de définir des actions.
            designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;

        }

        // Helper method to set properties on the control
        private void SetPropValue(string propName, object value)
        {
            // A name with no matching property is ignored without error.
            PropertyDescriptor prop = TypeDescriptor.GetProperties(control)[propName];
            if (prop != null)
                prop.SetValue(control, value);
        }

        public void ShowGridExDesigner()
        {
        }

        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection items = new DesignerActionItemCollection();


            // Liens pour mettre à jour les propriétés
            items.Add(new DesignerActionHeaderItem("Apparence"));
            // The method is found by its name string, so renaming ShowGridExDesigner detaches this
            // item; the final true also offers it as a designer verb.
            items.Add(new DesignerActionMethodItem(this, "ShowGridExDesigner", "GridEx Designer", "Apparence", true));

            return items;
        }

    }
}
