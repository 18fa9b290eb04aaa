/*
 * Builds an editing panel for any object by reflection and two-way data binding. BindObject
 * collects the object's public and non-public instance properties that have a public setter or an
 * IList type. It drops those hidden by Browsable or EditorBrowsable, reads label, category and
 * maximum length, and sorts them by category. BuildControls then lays one editor per property into
 * rows and columns, binding each to the shared bindingSource1. Binding another object of the same
 * type keeps the controls and only swaps the binding source's item and refreshes the list editors.
 * After each bind and each edit, ShouldSerialize/ShouldEdit methods on the object enable or
 * disable the matching editors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace ZalsaRen.Common.Controls.PropertyEditor
{
    /// <summary>
    /// The controls it creates depend on the type of the bound object, and their positions depend
    /// on Width, Columns and LabelsWidth at the moment they are built.
    /// </summary>
    public class PropertyEditorControl : UserControlEx
    {
        /// <summary>
        /// Reflection results for one property, gathered once for each bound type. MaxLength is -1
        /// when no length attribute was found. EditorState stays Never when the property has no
        /// EditorBrowsable attribute, and AddControl then places it as an ordinary column cell.
        /// </summary>
        struct CachedProperty
        {
            public PropertyInfo Property;
            public string Description;
            public string Category;
            public int MaxLength;
            public bool IsIList;
            public EditorBrowsableState EditorState;
        }
        /// <summary>
        /// Pairs an editor with its property, so that rebinding and the enable/disable pass can
        /// reach both.
        /// </summary>
        class CachedControl
        {
            public Control Control;
            public CachedProperty Property;
            public CachedControl(Control c, CachedProperty prop)
            {
                Control = c;
                Property = prop;
            }
        }
        int _lineHeight = 26;
        /// <summary>
        /// The type the current controls were built for; an object of the same type reuses them
        /// instead of rebuilding.
        /// </summary>
        System.Type _currentType = null;
        object _currentobject = null;
        int _columns = 1;
        int _labelsWidth = 160;
        List<CachedControl> _controls = new List<CachedControl>();
        /// <summary>
        /// Layout cursor: top of the current row. BuildControls resets it, and AddControl moves it
        /// down.
        /// </summary>
        int _y = 4;
        /// <summary>
        /// Index of the next free column in the current row, from 0 to Columns-1.
        /// </summary>
        int _curcol = 0;
        /// <summary>
        /// Every property binding goes through this source. ResetBindingSource replaces it on each
        /// rebuild.
        /// </summary>
        BindingSource bindingSource1;
        private System.ComponentModel.IContainer components = null;
        public PropertyEditorControl()
        {
            // The row pitch is scaled for DPI before any control is laid out.
            _lineHeight = ControlTools.DpiAdjustSize(26);
            InitializeComponent();
        }
        [DefaultValue(1)]
        public int Columns
        {
            get
            {
                return _columns;
            }
            set
            {
                // Values below 1 become 1. AddControl divides the width by this value, and a new
                // value only applies the next time the controls are built.
                _columns = value;
                if (_columns < 1)
                    _columns = 1;
            }
        }
        [DefaultValue(160)]
        public int LabelsWidth
        {
            get
            {
                return _labelsWidth;
            }
            set
            {
                _labelsWidth = value;
                // Zero or negative widths fall back to 160 rather than to 1.
                if (_labelsWidth < 1)
                    _labelsWidth = 160;
            }
        }
        [Browsable(false)]
        public object DataSource
        {
            get
            {
                return _currentobject;
            }
            set
            {
                BindObject(value);
            }
        }
        /// <summary>
        /// Returning false keeps the designer from writing the bound object into generated code.
        /// </summary>
        bool ShouldSerializeDataSource()
        {
            return false;
        }
        /// <summary>
        /// Shows obj in the panel. Null clears everything. A new type rebuilds all editors, and the
        /// same type reuses them. In every non-null case, the last step recomputes which editors
        /// are enabled.
        /// </summary>
        public void BindObject(object obj)
        {
            _currentobject = obj;
            // Clearing _currentType here makes the next non-null object always take the rebuild
            // path.
            if (obj == null)
            {
                DisposeChildControls();
                this.Controls.Clear();
                _currentType = null;

                if (bindingSource1 != null)
                {
                    bindingSource1.Dispose();
                    bindingSource1 = null;
                }
                return;
            }

            // This is true on the first bind, or when the type differs from the one the controls
            // were built for.
            if (obj.GetType() != _currentType)
            {
                _currentType = obj.GetType();
                _controls.Clear();
                List<string> groups = new List<string>();
                List<CachedProperty> cachedProps = new List<CachedProperty>();
                Type tp = obj.GetType();
                PropertyInfo[] props = tp.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (PropertyInfo pi in props)
                {
                    // GetSetMethod() with no argument returns only a public setter. A property is
                    // kept if it has one, or if its type implements IList, since lists are edited
                    // in place.
                    MethodInfo m = pi.GetSetMethod();
                    if (m != null || typeof(IList).IsAssignableFrom(pi.PropertyType))
                    {
                        // Browsable et EditorBrowsable
                        EditorBrowsableState state = EditorBrowsableState.Never;
                        bool ok = true;
                        BrowsableAttribute[] batt = pi.GetCustomAttributes(typeof(BrowsableAttribute), false) as BrowsableAttribute[];
                        // Browsable(false) hides the property. Browsable(true) keeps it unless
                        // EditorBrowsable(Never) follows.
                        if (batt != null && batt.Length > 0)
                            ok = batt[0].Browsable;
                        EditorBrowsableAttribute[] ebatt = pi.GetCustomAttributes(typeof(EditorBrowsableAttribute), false) as EditorBrowsableAttribute[];
                        if (ebatt != null && ebatt.Length > 0)
                        {
                            EditorBrowsableState s = ebatt[0].State;
                            if (s == EditorBrowsableState.Never)
                                ok = false;
                            else
                                state = s;
                        }
                        if (!ok)
                            continue;
                        int maxlength = -1;
                        Attribute[] atts = pi.GetCustomAttributes(typeof(Attribute), false) as Attribute[];
                        if (atts != null)
                        {
                            foreach (Attribute a in atts)
                            {
                                // The length attribute is matched by the simple name of its type,
                                // and its private or public upperBound field is read. Only an int
                                // value becomes the text box's MaxLength.
                                Type t = a.TypeId as Type;
                                if (t != null)
                                {
                                    if (t.Name == "StringLengthValidatorAttribute")
                                    {
                                        FieldInfo fi = t.GetField("upperBound", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
                                        if (fi != null)
                                        {
                                            object o = fi.GetValue(a);
                                            if (o is int)
                                                maxlength = (int)o;
                                        }
                                    }
                                }
                            }
                        }
                        // The label is the DisplayName if present, otherwise the Description,
                        // otherwise the bare property name.
                        string description = pi.Name;
                        DisplayNameAttribute[] dnatt = pi.GetCustomAttributes(typeof(DisplayNameAttribute), false) as DisplayNameAttribute[];
                        if (dnatt != null && dnatt.Length > 0)
                            description = dnatt[0].DisplayName;
                        else
                        {
                            DescriptionAttribute[] datt = pi.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];
                            if (datt != null && datt.Length > 0)
                                description = datt[0].Description;
                        }
                        // An empty category collects the uncategorised properties, which sort
                        // last.
                        string cat = "";
                        CategoryAttribute[] catt = pi.GetCustomAttributes(typeof(CategoryAttribute), false) as CategoryAttribute[];
                        if (catt != null && catt.Length > 0)
                            cat = catt[0].Category;
                        CachedProperty cp = new CachedProperty();
                        cp.Property = pi;
                        cp.Description = description;
                        cp.Category = cat;
                        cp.MaxLength = maxlength;
                        cp.IsIList = typeof(IList).IsAssignableFrom(pi.PropertyType);
                        cp.EditorState = state;
                        // Categories are listed in order of first appearance in the declared
                        // properties; the sort uses this order.
                        if (!groups.Contains(cat))
                            groups.Add(cat);
                        cachedProps.Add(cp);
                    }
                }
                List<PropertyInfo> tmpPi = new List<PropertyInfo>(props);
                // Same category: declaration order. A named category comes before the empty one.
                // Two different named categories: first-appearance order. Example: A("X"), B(""),
                // C("Y"), D("X") gives groups [X, "", Y] and the final order A, D, C, B.
                cachedProps.Sort((CachedProperty p1, CachedProperty p2) =>
                {
                    if (p1.Category.Equals(p2.Category))
                    {
                        int i1 = tmpPi.IndexOf(p1.Property);
                        int i2 = tmpPi.IndexOf(p2.Property);
                        if (i1 < i2)
                            return -1;
                        else
                            return 1;
                    }
                    else if (!string.IsNullOrEmpty(p1.Category) && string.IsNullOrEmpty(p2.Category))
                        return -1;
                    else if (string.IsNullOrEmpty(p1.Category) && !string.IsNullOrEmpty(p2.Category))
                        return 1;
                    else
                    {

                        int i1 = groups.IndexOf(p1.Category);
                        int i2 = groups.IndexOf(p2.Category);
                        if (i1 < i2)
                            return -1;
                        else
                            return 1;
                    }

                });
                BuildControls(cachedProps);
            }
            else
            {
                // Same type: the existing editors and bindings stay. Only the item behind
                // bindingSource1 changes, and the list editors are refreshed by hand.
                this.SuspendLayout();

                // The source is pointed at the type before the new object. The bound controls then
                // re-read every value from the new instance.
                bindingSource1.DataSource = _currentType;
                bindingSource1.DataSource = obj;
                // List editors are not bound through bindingSource1, so they must be reloaded from
                // the new object here.
                foreach (CachedControl cc in _controls)
                {
                    if (!cc.Property.IsIList)
                        continue;
                    IList il = cc.Property.Property.GetValue(obj, null) as IList;
                    CheckComboBox cb = cc.Control as CheckComboBox;
                    if (cb != null)
                    {
                        // The handler is detached first so it is never attached twice. It is
                        // reattached only when the new object has a list for the checks to go
                        // into.
                        cb.ItemCheckChanged -= cb_ItemCheckChanged;
                        // Without a list, checks are not tracked, as in a newly built combo.
                        cb.CheckedItems = il != null ? il : new ArrayList();
                        if (il != null)
                            cb.ItemCheckChanged += cb_ItemCheckChanged;
                    }
                    else if (cc.Control is TextBoxEx)
                        cc.Control.Text = il != null ? ListSummary(il) : "";
                }
                this.Validate();
                this.ValidateChildren();

                this.ResumeLayout();
            }


            // Runs after both a rebuild and a rebind, so enable states always match the newly
            // bound object.
            UpdateControlsWithShouldSerializeMethods();
        }
        /// <summary>
        /// Turns enum members into (display text, boxed value) pairs for the combo boxes and list
        /// summaries.
        /// </summary>
        static class EnumTools
        {
            /// <summary>
            /// Returns the member's Description attribute text, or its name when it has none.
            /// </summary>
            public static string GetDescriptionOfEnum(Enum value)
            {
                FieldInfo fi = value.GetType().GetField(value.ToString());

                var attributes =
                    (DescriptionAttribute[])fi.
                        GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes != null && attributes.Length > 0)
                    return attributes[0].Description;
                else
                    return value.ToString();
            }
            static public List<KeyValuePair<string, object>> GetList(Type enumType)
            {
                return GetList(enumType, false);
            }

            /// <summary>
            /// An optional first entry pairs "" with null. Only static fields are read, which for
            /// an enum type are exactly its members, so the instance value field is skipped. Each
            /// key is the Description text or the field name.
            /// </summary>
            static public List<KeyValuePair<string, object>> GetList(Type enumType, bool addEmptyEntry)
            {
                var values = new List<KeyValuePair<string, object>>();
                if (addEmptyEntry)
                    values.Add(new KeyValuePair<string, object>("", null));
                FieldInfo[] fis = enumType.GetFields();
                foreach (FieldInfo fi in fis)
                {
                    if (fi.IsStatic)
                    {
                        object value = fi.GetValue(enumType);

                        var attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), true);
                        if (attributes != null && attributes.Length > 0)
                            values.Add(new KeyValuePair<string, object>(((DescriptionAttribute)attributes[0]).Description, value));
                        else
                            values.Add(new KeyValuePair<string, object>(fi.Name, value));
                    }

                }
                return values;
            }
        }
        /// <summary>
        /// Rebuilds all editors for the sorted properties. It removes and disposes the old children
        /// and binds a new source to _currentobject. It adds a title whenever the category changes,
        /// then picks one editor per property from its type.
        /// </summary>
        private void BuildControls(IList<CachedProperty> props)
        {
            this.SuspendLayout();

            bool v = this.Visible;
            _curcol = 0;
            _y = 4;
            DisposeChildControls();
            this.Controls.Clear();

            // A new source is needed before any binding is created, since the old one and its
            // bindings belonged to the disposed controls.
            ResetBindingSource();


            // The item must be set before the Add* methods create bindings, which look up their
            // member names on it.
            bindingSource1.DataSource = _currentobject;
            // grp starts empty, so uncategorised properties get the "Divers" heading only when
            // categorised ones precede them. If all properties are uncategorised, no heading is
            // shown.
            string grp = string.Empty;
            foreach (CachedProperty cap in props)
            {
                if (!grp.Equals(cap.Category))
                {
                    string s = cap.Category;
                    if (string.IsNullOrEmpty(cap.Category))
                        s = "Divers";
                    AddGroupTitle(s);
                    grp = cap.Category;
                }
                Control c = null;
                // Cas spécial d'une propriété de type object qui retournerait un type réel Enum
                if (cap.Property.PropertyType == typeof(object))
                {
                    object vv = cap.Property.GetValue(_currentobject, null);
                    if (vv != null)
                    {
                        if (vv.GetType().IsEnum)
                        {
                            c = AddCombo(cap.Property.Name, cap.Description, vv.GetType(), cap.EditorState);
                        }
                    }
                }
                if (c == null)
                {
                    // Choice by declared type: enum gives a combo, bool a check box, decimal a
                    // NumEdit, int an up-down box, and IList a list editor. Other reference types
                    // except string get a read-only box with a dialog. Everything else, including
                    // string and other value types, gets a plain text box.
                    if (cap.Property.PropertyType.IsEnum)
                    {
                        c = AddCombo(cap.Property.Name, cap.Description, cap.Property.PropertyType, cap.EditorState);
                    }
                    else if (cap.Property.PropertyType == typeof(bool))
                    {
                        c = AddCheckBox(cap.Property.Name, cap.Description, cap.EditorState);
                    }
                    else if (cap.Property.PropertyType == typeof(decimal))
                    {
                        c = AddNumEdit(cap.Property.Name, cap.Description, -1, cap.EditorState);
                    }
                    else if (cap.Property.PropertyType == typeof(int))
                    {
                        c = AddNumericUpDown(cap.Property.Name, cap.Description, -1, cap.EditorState);
                    }
                    else if (cap.IsIList)
                    {
                        c = AddIListBox(cap.Property.Name, cap.Description, cap.Property, cap.EditorState);
                    }
                    else if (!cap.Property.PropertyType.IsValueType && cap.Property.PropertyType != typeof(string))
                    {
                        c = AddObjectTextBox(cap.Property.Name, cap.Description, cap.Property, cap.EditorState);
                    }
                    else
                    {
                        c = AddTextBox(cap.Property.Name, cap.Description, cap.MaxLength, cap.EditorState);
                        TextBoxEx tb = c as TextBoxEx;
                        if (tb != null)
                        {
                            // Only a string property with an Editor attribute whose type name
                            // loads and derives from UITypeEditor gets the editor button.
                            EditorAttribute[] eatt = cap.Property.GetCustomAttributes(typeof(EditorAttribute), false) as EditorAttribute[];
                            if (eatt != null && eatt.Length > 0)
                            {
                                string s=eatt[0].EditorTypeName;
                                Type tp=Type.GetType(s);
                                if (tp != null && typeof(UITypeEditor).IsAssignableFrom(tp))
                                {
                                    UITypeEditor ui = Activator.CreateInstance(tp) as UITypeEditor;
                                    if (ui != null)
                                    {
                                        tb.ImageIndex = -2;
                                        tb.ShowToolButton = true;
                                        // Editors with no edit style make the text read-only,
                                        // while the button stays usable to open the editor.
                                        if (ui.GetEditStyle() == UITypeEditorEditStyle.None)
                                        {
                                            tb.ReadOnly = true;
                                            tb.ButtonEnabledWhenReadOnly = true;
                                        }

                                        // The provider is not stored. It lives on through its
                                        // ButtonClick subscription on the text box.
                                        new MyServiceProvider(tb, ui);

                                    }
                                }
                            }
                        }
                    }
                }
                if (c != null)
                    _controls.Add(new CachedControl(c, cap));
            }

            this.ResumeLayout();
        }
        /// <summary>
        /// Despite its name, the singleline parameter carries the EditorBrowsableState that
        /// AddControl uses for placement.
        /// </summary>
        Control AddCombo(string bindedField, string label, Type enumType, EditorBrowsableState singleline)
        {
            ComboBoxEx c = new ComboBoxEx();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.DisplayMember = "Key";
            c.ValueMember = "Value";
            // The items come from EnumTools.GetList. SelectedValue holds the boxed enum, which the
            // binding writes back to the property.
            c.DataSource=EnumTools.GetList(enumType);
            AddControl(label, c, -1, singleline);
            c.DataBindings.Add(new Binding("SelectedValue", bindingSource1, bindedField, true, DataSourceUpdateMode.OnPropertyChanged));
            return c;

        }
        Control AddCheckBox(string bindedField, string label, EditorBrowsableState singleline)
        {
            CheckBoxEx c = new CheckBoxEx();

            AddControl(label, c, -1, singleline);
            c.DataBindings.Add(new Binding("Checked", bindingSource1, bindedField, true, DataSourceUpdateMode.OnPropertyChanged));
            return c;

        }
        Control AddNumEdit(string bindedField, string label, int maxlen, EditorBrowsableState singleline)
        {
            NumEdit c = new NumEdit();
            AddControl(label, c, maxlen, singleline);
            c.DataBindings.Add(new Binding("Text", bindingSource1, bindedField, true, DataSourceUpdateMode.OnPropertyChanged));
            return c;

        }
        Control AddNumericUpDown(string bindedField, string label, int maxlen, EditorBrowsableState singleline)
        {
            NumericUpDownEx c = new NumericUpDownEx();
            c.TextAlign = HorizontalAlignment.Right;
            // Widens the range to every int, so bound values are not clipped to a narrower default
            // range.
            c.Minimum = int.MinValue;
            c.Maximum = int.MaxValue;
            AddControl(label, c, maxlen, singleline);
            // Binds Text rather than Value, with formatting on, so the property is parsed from the
            // displayed string.
            c.DataBindings.Add(new Binding("Text", bindingSource1, bindedField, true, DataSourceUpdateMode.OnPropertyChanged));
            return c;
        }
        Control AddTextBox(string bindedField, string label, int maxlen, EditorBrowsableState singleline)
        {
            TextBoxEx c = new TextBoxEx();
            AddControl(label, c, maxlen, singleline);
            c.DataBindings.Add(new Binding("Text", bindingSource1, bindedField, true, DataSourceUpdateMode.OnPropertyChanged));
            return c;
        }
        /// <summary>
        /// Shows a reference-typed value as read-only text, using its formatted string. The button
        /// opens the value itself in a nested editor form, and Tag carries the PropertyInfo for the
        /// click handler.
        /// </summary>
        Control AddObjectTextBox(string bindedField, string label, PropertyInfo pi, EditorBrowsableState singleline)
        {
            TextBoxEx c = new TextBoxEx();
            c.ButtonEnabledWhenReadOnly = true;
            c.ShowToolButton = true;
            c.ReadOnly = true;
            c.ButtonClick += OnObjectButtonClick;
            c.Tag = pi;
            AddControl(label, c, -1, singleline);
            c.DataBindings.Add(new Binding("Text", bindingSource1, bindedField, true, DataSourceUpdateMode.OnPropertyChanged));

            return c;
        }
        /// <summary>
        /// Reads the property's current value from the bound object and, if it is not null, edits
        /// that same instance in a modal PropertyEditorItemForm. The dialog result is not checked,
        /// because edits go straight into the instance through the nested form's bindings.
        /// </summary>
        void OnObjectButtonClick(object sender, System.EventArgs e)
        {
            TextBoxEx tb = sender as TextBoxEx;
            if (tb != null)
            {
                PropertyInfo pi = tb.Tag as PropertyInfo;
                if (pi != null)
                {
                    object val = pi.GetValue(_currentobject, null);
                    if (val != null)
                    {
                        PropertyEditorItemForm pif = new PropertyEditorItemForm(val);
                        using (pif)
                        {
                            pif.ShowDialog(this);
                        }
                    }

                }
            }
        }



        /// <summary>
        /// Check list for a list of enum values. It takes the live list from the bound object as
        /// its checked items and is not bound through bindingSource1. The bindedField parameter is
        /// not used.
        /// </summary>
        Control AddCheckComboBox(Type enumType, string bindedField, string label, PropertyInfo pi, EditorBrowsableState singleline)
        {

            IList il = pi.GetValue(_currentobject, null) as IList;
            CheckComboBox c = new CheckComboBox();
            c.DisplayMember = "Key";
            c.ValueMember="Value";
            c.DataSource = EnumTools.GetList(enumType);
            if (il != null)
            {
                c.CheckedItems = il;
                // The handler is attached only when a list exists, matching the rebind path in
                // BindObject.
                c.ItemCheckChanged += cb_ItemCheckChanged;
            }
            AddControl(label, c, -1, singleline);


            return c;
        }

        /// <summary>
        /// Follows the same steps as the binding source's handler, so list edits also refresh
        /// enable states and raise CurrentItemChanged, here with the check combo as sender.
        /// </summary>
        void cb_ItemCheckChanged(object sender, ItemCheckEventArgs e)
        {
            this.Validate();
            UpdateControlsWithShouldSerializeMethods();
            if (CurrentItemChanged != null)
                CurrentItemChanged(sender, e);
        }

        /// <summary>
        /// A list whose element type is an enum becomes a check combo. Any other list shows a
        /// read-only comma summary. The edit button appears only when an element type could be
        /// found, so a non-generic list stays display-only.
        /// </summary>
        Control AddIListBox(string bindedField, string label, PropertyInfo pi, EditorBrowsableState singleline)
        {
            Type tp = GetGenericType(pi);
            if (tp != null && typeof(Enum).IsAssignableFrom(tp))
            {
                return AddCheckComboBox(tp, bindedField, label, pi, singleline);

            }
            else
            {
                TextBoxEx c = new TextBoxEx();
                if (tp != null)
                {
                    c.ButtonEnabledWhenReadOnly = true;
                    c.ShowToolButton = true;
                    c.ButtonClick += cb_ButtonClick;
                    c.Tag = pi;
                }
                c.ReadOnly = true;

                IList il = pi.GetValue(_currentobject, null) as IList;
                if (il != null)
                    c.Text = ListSummary(il);
                AddControl(label, c, -1, singleline);


                return c;
            }
        }
        /// <summary>
        /// Opens the list editor on the live list from the bound object, then always rebuilds the
        /// summary text, whatever the dialog returned.
        /// </summary>
        void cb_ButtonClick(object sender, System.EventArgs e)
        {
            TextBoxEx tb = sender as TextBoxEx;
            if (tb != null)
            {
                PropertyInfo pi = tb.Tag as PropertyInfo;
                if (pi != null)
                {
                    Type tp = GetGenericType(pi);

                    if (tp != null)
                    {
                        IList il = pi.GetValue(_currentobject, null) as IList;
                        if (il != null)
                        {
                            using (PropertyEditorListForm pif = new PropertyEditorListForm(il, tp, pi.Name))
                            {
                                pif.ShowDialog(this);

                            }

                            tb.Text = ListSummary(il);
                        }
                    }
                }
            }
        }

        void AddGroupTitle(string label)
        {
            TitleLabel t = new TitleLabel();
            t.Text = label;
            // Always forces the title onto a line of its own, spanning the panel.
            AddControl(label, t, -1, EditorBrowsableState.Always);

        }


        /// <summary>
        /// Places control c, plus a label unless c shows its own text, at the cursor (_curcol, _y),
        /// then advances the cursor. Always and title entries take a full line. Advanced entries
        /// start a new row but take only one column. All other entries flow left to right into
        /// Columns cells.
        /// </summary>
        void AddControl(string label, Control c, int maxlen, EditorBrowsableState state)
        {
            bool singleline = state == EditorBrowsableState.Always;
            bool advancedline = state == EditorBrowsableState.Advanced;
            if (c is TitleLabel)
            {
                singleline = true;
                // Titles below the top of the panel get an extra 2 scaled pixels of space above
                // them.
                if (_y > ControlTools.DpiAdjustSize(8))
                    _y += ControlTools.DpiAdjustSize(2);
            }
            // Full-line and Advanced entries never share a row with earlier cells. A partly filled
            // row is closed first.
            if ((advancedline || singleline) && _curcol > 0)
            {
                _curcol = 0;
                _y += _lineHeight;
            }
            // Example at a scale where DpiAdjustSize returns its argument: Width 558 and 2 columns
            // give colWidth (558-16)/2 = 271. The second cell starts at xc 271, its label at 279
            // with width 152, and the editor at 431 with width 111.
            int colWidth = (this.Width - ControlTools.DpiAdjustSize(16)) / _columns;
            int xc = _curcol * colWidth;
            // Check boxes and titles display the label as their own text, while every other editor
            // gets a separate Label to its left.
            if (c is CheckBox || c is TitleLabel)
                c.Text = label;
            else
            {
                Label l = new Label();
                l.Text = label;
                l.Left = xc + ControlTools.DpiAdjustSize(8);
                l.Width = _labelsWidth - ControlTools.DpiAdjustSize(8);
                l.Top = _y;
                l.Height = ControlTools.DpiAdjustSize(20);
                l.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                l.Visible = true;
                this.Controls.Add(l);
            }
            if (c is TitleLabel)
                c.Left = xc;
            else
                c.Left = xc + _labelsWidth;
            if (maxlen > 0)
            {

                // Text limited by a length attribute gets 8 pixels per character, capped at the
                // cell's editor width; for example, maxlen 10 gives 80. It is anchored left only,
                // so it keeps that width when the panel resizes.
                c.Width = Math.Min(colWidth - _labelsWidth, 8 * maxlen);
                c.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }
            else
            {
                // Titles span the whole panel, full-line editors reach the right edge, and column
                // editors fill their cell. These offsets of 8 and 16 are not DPI-scaled.
                if (c is TitleLabel)
                    c.Width = this.Width - 8;
                else if (singleline)
                    c.Width = this.Width - 16 - _labelsWidth;
                else
                    c.Width = colWidth - _labelsWidth;
                // Up-down boxes are capped at 102 scaled pixels, whatever the available width.
                if (c is NumericUpDown && c.Width > ControlTools.DpiAdjustSize(102))
                    c.Width = ControlTools.DpiAdjustSize(102);
                // Only editors that end at the panel's right edge, in the last column or on a full
                // line, stretch with it.
                if (_curcol + 1 >= _columns || singleline)
                    c.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                else
                    c.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }
            if (c is CheckBox)
            {
                // Moved down 5 and made 18 high so the check box lines up with the 20-high text
                // editors in the same row.
                c.Top = _y + ControlTools.DpiAdjustSize(5);
                c.Height = ControlTools.DpiAdjustSize(18);
            }
            else
            {
                c.Top = _y;
                c.Height = ControlTools.DpiAdjustSize(20);
            }
            c.Visible = true;
            // The minimum width is 50 scaled pixels, and the height is locked at the value just
            // set.
            c.MinimumSize = new Size(ControlTools.DpiAdjustSize(50), c.Height);

            this.Controls.Add(c);

            // A full-line entry closes its row. A title adds 6 more scaled pixels below itself.
            if (singleline)
            {
                _curcol = 0;
                _y += _lineHeight;
                if (c is TitleLabel)
                    _y += ControlTools.DpiAdjustSize(6);
            }
            else
            {
                // Fills the next cell. After the last column, the cursor wraps to column 0 of the
                // next row.
                _curcol++;
                if (_curcol >= _columns)
                {

                    _curcol = 0;
                    _y += _lineHeight;
                }
            }
        }

        /// <summary>
        /// For each editor, calls the bound object's parameterless ShouldSerialize&lt;Property&gt;
        /// method, or ShouldEdit&lt;Property&gt; if there is none, of any visibility. A bool result
        /// sets Enabled, and any other result leaves the editor unchanged.
        /// </summary>
        void UpdateControlsWithShouldSerializeMethods()
        {
            // With a type but no object, there is nothing to call the methods on.
            if (_currentobject == null && _currentType != null)
                return;
            foreach (CachedControl cp in _controls)
            {
                string mname = "ShouldSerialize" + cp.Property.Property.Name;
                MethodInfo mi = _currentType.GetMethod(mname, BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
                if (mi == null)
                {
                    mname = "ShouldEdit" + cp.Property.Property.Name;
                    mi = _currentType.GetMethod(mname, BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
                }
                if (mi != null)
                {
                    object o = mi.Invoke(_currentobject, null);
                    if (o != null && o is bool)
                    {
                        bool b = (bool)o;
                        if (b && !cp.Control.Enabled)
                            cp.Control.Enabled = true;
                        else if (!b && cp.Control.Enabled)
                            cp.Control.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the binding source with a new one that is not added to components, and
        /// reattaches the change handler the designer-created source had.
        /// </summary>
        private void ResetBindingSource()
        {
            if (bindingSource1 != null)
            {
                bindingSource1.Dispose();
                bindingSource1 = null;
            }
            bindingSource1 = new System.Windows.Forms.BindingSource();

            bindingSource1.CurrentItemChanged += new System.EventHandler(bindingSource1_CurrentItemChanged);

        }




        /// <summary>
        /// Raised after each edit made through a bound editor or a check combo, once validation and
        /// the enable states have been updated.
        /// </summary>
        public event EventHandler CurrentItemChanged;
        private void bindingSource1_CurrentItemChanged(object sender, EventArgs e)
        {
            this.Validate();
            UpdateControlsWithShouldSerializeMethods();
            if (CurrentItemChanged != null)
                CurrentItemChanged(sender, e);

        }

        /// <summary>
        /// Returns the first generic argument of the property type or of its direct base type. For
        /// example, List&lt;Color&gt; gives Color, and a class deriving from List&lt;Foo&gt; gives
        /// Foo. ArrayList gives null, and deeper base types are not searched.
        /// </summary>
        static Type GetGenericType(PropertyInfo pi)
        {
            Type tp = null;
            if (pi.PropertyType.IsGenericType)
            {
                Type[] ga = pi.PropertyType.GetGenericArguments();
                if (ga.Length > 0)
                    tp = ga[0];
            }
            else if (pi.PropertyType.BaseType != null && pi.PropertyType.BaseType.IsGenericType)
            {
                Type[] ga = pi.PropertyType.BaseType.GetGenericArguments();
                if (ga.Length > 0)
                    tp = ga[0];
            }

            return tp;
        }

        private void DisposeChildControls()
        {
            // Walks backwards because disposing a child removes it from Controls, which shifts the
            // later indexes.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
                this.Controls[i].Dispose();
        }

        /// <summary>
        /// Joins the list items with ", ", showing enum values by their Description text. For
        /// example, an enum member with Description "Rouge" followed by the string "x" gives
        /// "Rouge, x". An empty list gives "".
        /// </summary>
        private static string ListSummary(IList il)
        {
            StringBuilder sb = new StringBuilder();
            foreach (object o in il)
            {
                if (sb.Length > 0)
                    sb.Append(", ");
                string oo = o.ToString();
                if (o is Enum)
                    oo = EnumTools.GetDescriptionOfEnum(o as Enum);
                sb.Append(oo);
            }
            return sb.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Serves as the editor service for a UITypeEditor on a text box; the editor receives the
        /// value of the property bound to the box.
        /// </summary>
        class MyServiceProvider : IServiceProvider, IWindowsFormsEditorService
        {
            TextBoxEx _tb;
            UITypeEditor _uiEditor;
            Control dropDown;
            public MyServiceProvider(TextBoxEx tb, UITypeEditor uiEditor)
            {
                _uiEditor = uiEditor;
                _tb = tb;

                _tb.ButtonClick += new EventHandler(_tb_ButtonClick);
            }
            private void _tb_ButtonClick(object sender, System.EventArgs e)
            {

                // The editor gets and returns the property's own type; a null or empty result
                // leaves the value unchanged.
                Binding b = _tb.DataBindings["Text"];
                // Looks up the property by the binding's field name on the binding manager's
                // current item, which is the object bound in the panel.
                PropertyDescriptor pd = b.BindingManagerBase.GetItemProperties().Find(b.BindingMemberInfo.BindingField, false);
                object newval = _uiEditor.EditValue(this, pd.GetValue(b.BindingManagerBase.Current));
                if (newval != null && !"".Equals(newval))
                {
                    pd.SetValue(b.BindingManagerBase.Current, newval);
                    // After writing the edited value to the object, ReadValue pulls it back into
                    // the text box.
                    b.ReadValue();
                }

            }
            /// <summary>
            /// Answers only requests for the editor service; every other service type gets null.
            /// </summary>
            public object GetService(Type serviceType)
            {
                if (serviceType == typeof(IWindowsFormsEditorService))
                    return this;
                else
                    return null;
            }
            public void CloseDropDown()
            {
                _tb.ClosePopup();
            }
            /// <summary>
            /// Shows the editor's control in the text box popup and pumps messages until the popup
            /// closes, so this call blocks the way UITypeEditor.EditValue expects before it reads
            /// the result.
            /// </summary>
            public void DropDownControl(Control control)
            {
                dropDown = control;
                _tb.PopupControl = control;
                _tb.ShowPopup();

                while (_tb.IsPopupVisible())
                    Application.DoEvents();
                // hack pour empecher que le popup se referme
                _tb.PopupControl = null;
            }
            /// <summary>
            /// The dialog is shown modally without an owner window.
            /// </summary>
            public DialogResult ShowDialog(Form dialog)
            {
                return dialog.ShowDialog();
            }

        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.CurrentItemChanged += new System.EventHandler(this.bindingSource1_CurrentItemChanged);

            // 
            // PropertyEditorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Name = "PropertyEditorControl";
            this.Size = new System.Drawing.Size(558, 396);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
