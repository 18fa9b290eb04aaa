/*
 * Drop-down property-grid editor for a comma-separated list of column keys on a
 * RalbenexDataGridEX. EditValue lists the root-table column keys in a CheckedListBox. Once the
 * list closes, it rebuilds the grid's columns menu and the returned string from the checked items.
 * Example: columns A, B, C with value "A,C" open with A and C checked; unchecking C leaves A alone
 * in the menu and returns "A".
 */
using System;
using System.Text;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.EditControls;


namespace Ralbenex.Common.WinUI.Design
{
    // Editeur permettant d'afficher une liste de séléction
    // dans la grille de propriété
    public class VisibleColumnEditor : UITypeEditor
    {
        /// <summary>
        /// Set in EditValue and read by clb_KeyDown, so the Return key can close the drop-down that
        /// EditValue opened.
        /// </summary>
        private IWindowsFormsEditorService edSvc;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {

            // When the context, its instance or the provider is null, or no editor service exists,
            // the value is returned unchanged.
            if (context != null
                && context.Instance != null
                && provider != null)
            {
                edSvc = (IWindowsFormsEditorService)
                        provider.GetService(typeof(IWindowsFormsEditorService));

                if (edSvc != null)
                {

                    // context.Instance must be a RalbenexDataGridEX, or this cast throws.
                    RalbenexDataGridEX l_grill = ((RalbenexDataGridEX)context.Instance);

                    CheckedListBox clb = new CheckedListBox();
                    clb.KeyDown += new KeyEventHandler(clb_KeyDown);

                    // Columns listed in the previous value start checked; with no previous value
                    // every column starts checked.
                    string l_current = value as string;
                    // Keys are matched exactly with no trimming, so "A, C" checks A but not C.
                    string[] l_currentKeys = string.IsNullOrEmpty(l_current) ? null : l_current.Split(',');
                    foreach (GridEXColumn lColumn in ((RalbenexDataGridEX)context.Instance).RootTable.Columns)
                    {
                        clb.Items.Add(lColumn.Key, l_currentKeys == null || Array.IndexOf(l_currentKeys, lColumn.Key) >= 0);

                    }

                    // DropDownControl blocks until the drop-down closes, so the code below sees
                    // the user's final choices.
                    edSvc.DropDownControl(clb);




                    // The menu is rebuilt every time the drop-down closes, even when no box
                    // changed.
                    l_grill.ResetColumnsMenu();
                    System.Text.StringBuilder l_sb = new System.Text.StringBuilder();
                    for (int i = 0; i < clb.Items.Count; ++i)
                    {

                        string l_itemKey = clb.Items[i] as string;

                        // Si coché, on ajoute la colonne au menu
                        if (clb.CheckedItems.Contains(clb.Items[i]))
                        {
                            l_grill.AddItemInColumnsMenu(l_grill.RootTable,l_itemKey);
                            l_sb.Append(l_itemKey + ",");

                        }

                    }
                    // Drops the trailing comma, so "A,B," becomes "A,B"; with no checked column
                    // the value becomes an empty string.
                    if (l_sb.Length > 0)
                    { value = l_sb.ToString().Substring(0, l_sb.ToString().Length - 1); }
                    else
                    { value = ""; }
                    
                }
                
            }


            return value;
        }
        private void clb_KeyDown(object sender, KeyEventArgs e)
        {
            // Close the drop down if Return is pressed
            if (e.KeyCode == Keys.Return && edSvc != null)
            {
                edSvc.CloseDropDown();
            }
        } 
        /// <summary>
        /// Without an instance the base style applies, so the drop-down button is offered only when
        /// a grid instance is in context.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null && context.Instance != null)
                return UITypeEditorEditStyle.DropDown;
            return base.GetEditStyle(context);
        }   





    }
}
