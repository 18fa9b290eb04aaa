/*
 * Smart-tag action list for a MultiColumnCombo. The constructor keeps the component as a
 * MultiColumnCombo and looks up DesignerActionUIService. GetSortedActionItems returns a new list
 * on each call, holding an Apparence header and one item that calls ShowMultiColumnComboDesigner.
 */
using System.Windows.Forms.Design;
using System.Web.UI.Design;
using System.Drawing.Design;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.Design;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.EditControls;

using System.ComponentModel;
using System.ComponentModel.Design;

namespace Ralbenex.Common.WinUI.Design
{
    // Personnalisation du designer pour notre MultiColumnsComboBox
    public class RalbenexMultiColumnsComboBoxDesignerActionList : DesignerActionList
    {
        private MultiColumnCombo control;
        private DesignerActionUIService designerActionUISvc = null;

        public RalbenexMultiColumnsComboBoxDesignerActionList(IComponent component)
            : base(component)
        {
            // control is null when the component is not a MultiColumnCombo.
            control = component as MultiColumnCombo;

            // Récupération du service nous permettant de définir des actions.
            designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;

        }

        // Helper method to set properties on the control
        private void SetPropValue(string propName, object value)
        {
            // Unknown property names are ignored rather than raising an error.
            PropertyDescriptor prop = TypeDescriptor.GetProperties(control)[propName];
            if (prop != null)
                prop.SetValue(control, value);
        }

        public void ShowMultiColumnComboDesigner()
        {
        }

        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection items = new DesignerActionItemCollection();


            // Liens pour mettre à jour les propriétés
            items.Add(new DesignerActionHeaderItem("Apparence"));
            // The item resolves its method by this name string; the trailing true also lists it
            // among the designer verbs.
            items.Add(new DesignerActionMethodItem(this, "ShowMultiColumnComboDesigner", "MultiColumnCombo Designer", "Apparence", true));

            return items;
        }

    }
}
