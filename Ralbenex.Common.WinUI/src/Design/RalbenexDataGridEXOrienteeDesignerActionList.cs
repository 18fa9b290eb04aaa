/*
 * Smart-tag action list for the generic RalbenexDataGridEXOrientee<T> component. It targets the
 * GridEX held in the component's DataGrid property rather than the component itself and fetches
 * DesignerActionUIService. It offers an Apparence header with one item bound to
 * ShowGridExDesigner.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

using System.Windows.Forms.Design;
using System.Web.UI.Design;


using Janus.Windows.GridEX;
using Janus.Windows.GridEX.Design;
using Janus.Windows.EditControls;

namespace Ralbenex.Common.WinUI.Design
{
    // Personnalisation du designer pour notre DataGridEX
    public class RalbenexDataGridEXOrienteeDesignerActionList<T> : DesignerActionList where T : class, IOrdonnable, new()
    {
        private GridEX control;
        private DesignerActionUIService designerActionUISvc = null;

        public RalbenexDataGridEXOrienteeDesignerActionList(IComponent component)
            : base(component)
        {
            
            // The component must be a RalbenexDataGridEXOrientee with this same T; otherwise the
            // as cast yields null and reading DataGrid on the next line throws
            // NullReferenceException.
            var l_composantObservable = component as RalbenexDataGridEXOrientee<T>;
            control = l_composantObservable.DataGrid;
            


            // Récupération du service nous permettant de définir des actions.
            designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;

        }

        // Helper method to set properties on the control
        private void SetPropValue(string propName, object value)
        {
            // Lookups run against the inner grid, so names refer to GridEX properties, not to
            // those of the wrapping component.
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
            // The name string must match ShowGridExDesigner exactly, as the item finds the method
            // by name.
            items.Add(new DesignerActionMethodItem(this, "ShowGridExDesigner", "GridEx Designer", "Apparence", true));

            return items;
        }

    }
}
