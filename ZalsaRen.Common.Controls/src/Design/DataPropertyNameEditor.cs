/*
 * Builds a design-time drop-down that lists the property names of the rows bound to a ListViewEx.
 * EditValue finds the list view from the edited object, fills a ListBox and shows it through the
 * editor service. GetItemProperties supplies the names, trying several ways in turn to find the
 * row properties.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ZalsaRen.Common.Controls.Design
{
    /// <summary>
    /// Designer editor of the ListViewEx binding members (a column's BindingMember, the list's
    /// GroupByMember...): a drop-down of the property names of the rows of the list's data
    /// source. Without a data source the value is left as it is.
    /// </summary>
    public class DataPropertyNameEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override bool IsDropDownResizable
        {
            get { return true; }
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context == null || provider == null || context.Instance == null)
                return value;
            ListViewEx listView = context.Instance as ListViewEx;
            ListViewEx.ColumnHeaderEx column = context.Instance as ListViewEx.ColumnHeaderEx;
            // A column has no data source of its own, so a column edit uses the data source of its
            // owning list view.
            if (column != null)
                listView = column.ListView as ListViewEx;
            if (listView == null || listView.DataSource == null)
                return value;
            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (service == null)
                return value;

            PropertyDescriptorCollection properties = GetItemProperties(listView.DataSource, listView.DataMember);
            ListBox list = new ListBox { BorderStyle = BorderStyle.None, IntegralHeight = true };
            // The blank first entry lets the user clear the member. A null value also preselects
            // this entry.
            list.Items.Add(string.Empty);
            foreach (PropertyDescriptor property in properties)
                list.Items.Add(property.Name);
            list.SelectedItem = value as string ?? string.Empty;
            // One click both selects and closes the list. DropDownControl returns only after the
            // drop-down closes.
            list.Click += (s, e) => service.CloseDropDown();
            service.DropDownControl(list);
            // With no item selected, the original value is kept.
            return list.SelectedItem as string ?? value;
        }

        private static PropertyDescriptorCollection GetItemProperties(object dataSource, string dataMember)
        {
            object list = dataSource;
            IListSource source = list as IListSource;
            if (source != null)
                list = source.GetList();
            // An ITypedList describes its own rows, so dataMember is not used in this case.
            ITypedList typed = list as ITypedList;
            if (typed != null)
                return typed.GetItemProperties(null);
            Type type = dataSource as Type;
            if (type == null)
            {
                // The first item's runtime properties are used. An empty sequence falls through to
                // ListBindingHelper with dataMember.
                IEnumerable items = list as IEnumerable;
                if (items != null)
                    foreach (object item in items)
                        return TypeDescriptor.GetProperties(item);
                type = ListBindingHelper.GetListItemType(list, dataMember);
            }
            return TypeDescriptor.GetProperties(type);
        }
    }
}
