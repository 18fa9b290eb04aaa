/*
 * Design-time drop-down editor for a property that names a field of a list view's data source. It
 * finds the RalbenexListView behind the edited object and builds the current binding path from the
 * list view's DataMember and the old value. DesignBindingPicker then shows the choice, and only
 * the last segment of the picked path is stored. Without a data source, the value is returned
 * unchanged.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Ralbenex.Common.WinUI.Design
{
    /// <summary>
    /// Provides a UI for choosing the member of a data source that you want to use as property's value.
    /// </summary>
    /// <remarks>Designed to be used for DataPropertyName property.</remarks>
    class DataPropertyNameEditor : UITypeEditor
    {
        /// <summary>
        /// Created on the first edit and reused for later edits made through this editor instance.
        /// </summary>
        DesignBindingPicker designBindingPicker;

        private DataPropertyNameEditor()
        {
        }

        /// <summary>
        /// Returns the string value.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null && context.Instance != null)
            {
                RalbenexListView listView;

                // A column header is edited through the list view it belongs to. Any other
                // instance must itself be a RalbenexListView, otherwise the value comes back
                // unchanged.
                RalbenexListView.ColumnHeaderEx columnHeader = context.Instance as RalbenexListView.ColumnHeaderEx;
                if(columnHeader != null)
                {
                    listView = (RalbenexListView)columnHeader.ListView;
                }
                else
                {
                    listView = context.Instance as RalbenexListView;
                    if (listView == null)
                        return value;
                }


                object listViewDataSource = listView.DataSource;
                string dataMember = listView.DataMember;
                string oldPropertyName = (string)value;
                // For example, DataMember "Orders" and value "Amount" give "Orders.Amount" as the
                // current selection.
                string oldDataMember = dataMember + "." + oldPropertyName;
                
                // With no data source there is no member prefix, so the current selection is the
                // bare property name.
                if (listViewDataSource == null)
                {
                    dataMember = string.Empty;
                    oldDataMember = oldPropertyName;
                }

                if(designBindingPicker == null)
                    designBindingPicker = new DesignBindingPicker();

                DesignBinding oldDesignBinding = new DesignBinding(listViewDataSource, oldDataMember);

                DesignBinding newDesignBinding = designBindingPicker.Pick(context, provider,
                    false, true,
                    false,
                    listViewDataSource, dataMember,
                    oldDesignBinding);

                // A null pick keeps the old value. DataField keeps the text after the last dot, so
                // a picked "Orders.Customer" is stored as "Customer".
                if (listViewDataSource != null && newDesignBinding != null)
                {
                    value = newDesignBinding.DataField;
                }
            }

            return value;
        }

        /// <summary>
        /// Returns a DropDown.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Indicates whether the DropDown editor can be resized.
        /// </summary>
        public override bool IsDropDownResizable
        {
            get
            {
                return true;
            }
        }
    }
}
