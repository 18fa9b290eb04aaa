/*
 * Gives ListCtrl its design-time behaviour in the forms designer. ListCtrlDesigner hooks the
 * control's header when it is initialized. It lets mouse input reach the control only over a
 * header column divider, so columns can be resized on the design surface. It then reports each
 * finished resize to IComponentChangeService so that the change is saved. It also hands out one
 * cached ListCtrlActionList, whose smart-tag entries open the Items and Columns collection editors
 * through reflection and switch four boolean properties through TypeDescriptor.
 */
using System;
using System.ComponentModel.Design;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ZalsaRen.Common.Controls {
	/// <summary>
	/// Builds the smart-tag panel for a ListCtrl. Every entry names a method or property of this
	/// class by string, so renaming a member silently breaks its entry.
	/// </summary>
	internal class ListCtrlActionList : DesignerActionList {

        /// <summary>
        /// The owning designer, passed to EditValue as the context for the collection editors.
        /// </summary>
        ComponentDesigner _designer;

        public ListCtrlActionList(ComponentDesigner designer) : base(designer.Component) {
            _designer = designer;
        }

        /// <summary>
        /// Returns two method entries followed by four property entries, all in the "Edit"
        /// category. The final true on each method entry also offers it as a designer verb.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems() {

            DesignerActionItemCollection col = new DesignerActionItemCollection();

            col.Add(new DesignerActionMethodItem(
                this,
                "InvokeItemsDialog",
                "Edit Items",
                "Edit",
                "Edit Items",
                true));

            col.Add(new DesignerActionMethodItem(
                this,
                "InvokeColumnsDialog",
                "Edit Columns",
                "Edit",
                "Edit Columns",
                true));


            col.Add(new DesignerActionPropertyItem(
                    "HorizontalGridLines",
                        "Horizontal Grid Lines",
                        "Edit",
                        "Horizontal Grid Lines"));

            col.Add(new DesignerActionPropertyItem(
                    "VerticalGridLines",
                        "Vertical Grid Lines",
                        "Edit",
                        "Vertical Grid Lines"));


            col.Add(new DesignerActionPropertyItem(
                    "ShowItemsAddon",
                        "Show Items Addon",
                        "Edit",
                        "ShowItemsAddon"));

            col.Add(new DesignerActionPropertyItem(
                    "SubItemImages",
                        "SubItem Images",
                        "Edit",
                        "SubItemImages"));

            return col;
        }

        /// <summary>
        /// Looks up the designer assembly's EditorServiceContext type by name and calls its static
        /// EditValue with this designer, the control and the property name "Columns", which opens
        /// the editor for that property.
        /// </summary>
        public void InvokeColumnsDialog() {
            Type t = typeof(ControlDesigner).Assembly.GetType("System.Windows.Forms.Design.EditorServiceContext");
            MethodInfo mi = t.GetMethod("EditValue", 
                new Type[] { _designer.GetType(), Component.GetType(), typeof(string) });
            mi.Invoke(null, new object[] { _designer, Component, "Columns" });
        }

        /// <summary>
        /// The same reflective call as InvokeColumnsDialog, with "Items" as the property name.
        /// </summary>
        public void InvokeItemsDialog() {
            Type t = typeof(ControlDesigner).Assembly.GetType("System.Windows.Forms.Design.EditorServiceContext");
            MethodInfo mi = t.GetMethod("EditValue", 
                new Type[] { _designer.GetType(), Component.GetType(), typeof(string) });
            mi.Invoke(null, new object[] { _designer, Component, "Items" });
        }

        /// <summary>
        /// Reads the control directly but writes through the component's property descriptor, so
        /// the change raises the designer's change notifications instead of bypassing them. The
        /// other three properties follow the same pattern.
        /// </summary>
        public bool HorizontalGridLines {
            get { return ((ListCtrl)Component).HorizontalGridLines; }
            set {
                TypeDescriptor.GetProperties(Component)["HorizontalGridLines"].SetValue(Component, value);
            }
        }

        public bool VerticalGridLines {
            get { return ((ListCtrl)Component).VerticalGridLines; }
            set {
                TypeDescriptor.GetProperties(Component)["VerticalGridLines"].SetValue(Component, value);
            }
        }

        public bool ShowItemsAddon {
            get { return ((ListCtrl)Component).ShowItemsAddon; }
            set {
                TypeDescriptor.GetProperties(Component)["ShowItemsAddon"].SetValue(Component, value);
            }
        }

        public bool SubItemImages {
            get { return ((ListCtrl)Component).SubItemImages; }
            set {
                TypeDescriptor.GetProperties(Component)["SubItemImages"].SetValue(Component, value);
            }
        }

    }

	internal class ListCtrlDesigner : ControlDesigner {

        private DesignerActionListCollection _actionLists;

        /// <summary>
        /// Detaches the EndTrack handler added in Initialize so the header no longer calls into
        /// this designer once it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            ListCtrl lv = (ListCtrl)this.Component;
            if (lv != null) {
                if (lv.headerControl != null) {
                    lv.headerControl.EndTrack -= new EventHandler(headerControl_EndTrack);
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The point arrives in screen coordinates and is converted to client coordinates, and the
        /// child window under it is found. The method returns true only when that child is the
        /// header and the point is on a column divider. The designer therefore passes the mouse to
        /// the control for column resizing only, and keeps selection and dragging everywhere else.
        /// </summary>
        protected override bool GetHitTest(Point point) {
            ListCtrl lv = (ListCtrl)this.Component;
            if (lv.headerControl != null) {
                Point pt = Control.PointToClient(point);
                IntPtr pptr = lv.Handle;
                IntPtr ptr = ChildWindowFromPointEx(pptr, pt.X, pt.Y, 1);
                if (lv.headerControl.Handle == ptr) {
                    if (lv.headerControl.HitTestDivider(pt)) {
                        return true;
                    }
                }
            }
            return false;
        }

        public override void Initialize(System.ComponentModel.IComponent component) {
            AutoResizeHandles = true;
            base.Initialize(component); 

            ListCtrl lv = component as ListCtrl;
            if (lv != null) {
                // Marks the header as being on a design surface and subscribes to the end of each
                // column resize; headerControl must already exist here.
                lv.headerControl.IsDesigning = true;
                lv.headerControl.EndTrack += new EventHandler(headerControl_EndTrack);
            }

            // We need to hook the ListView's child handles
            // even though the control itself does not have any children
            // to make sure we get messages from the headerControl.

            MethodInfo mi = typeof(ControlDesigner).GetMethod("HookChildHandles",
                BindingFlags.Instance | BindingFlags.NonPublic);
            // Calls the base designer's non-public HookChildHandles through reflection. Reading
            // Control.Handle creates the window if it does not exist yet.
            mi.Invoke(this, new object[] { Control.Handle });
        }
        
		/// <summary>
		/// Reports the control as changed with no member or values, so the designer treats the
		/// component as modified after a column resize. An InvalidOperationException from the
		/// change service is ignored.
		/// </summary>
		private void headerControl_EndTrack(object sender, EventArgs e){
            try {
                ((IComponentChangeService)GetService(
                    typeof(IComponentChangeService))).OnComponentChanged(
                    this.Component, null, null, null);
            } catch (InvalidOperationException){
            }
        }


        public override DesignerActionListCollection ActionLists {
            get { 
                if (_actionLists == null) {
                    _actionLists = new DesignerActionListCollection();

                    _actionLists.Add(new ListCtrlActionList(this));

                }
                return _actionLists; 
            }
        }

        /// <summary>
        /// Returns the control's Columns so that the designer treats the columns as belonging to
        /// the control; it falls back to the base when the control is not a ListCtrl.
        /// </summary>
        public override ICollection AssociatedComponents{
            get {
                ListCtrl lv = Control as ListCtrl;
                if (lv != null)
                    return (lv.Columns);

                return base.AssociatedComponents;
            }
        }

        /// <summary>
        /// Reads and writes the designer's shadow-property table under the same name as the
        /// control's property; the getter's cast expects a bool to have been stored there. The next
        /// three properties work the same way.
        /// </summary>
        private bool HorizontalGridLines {
            get { return (bool)ShadowProperties["HorizontalGridLines"]; }
            set { ShadowProperties["HorizontalGridLines"] = value; }
        }

        private bool VerticalGridLines {
            get { return (bool)ShadowProperties["VerticalGridLines"]; }
            set { ShadowProperties["VerticalGridLines"] = value; }
        }

        private bool ShowItemsAddon {
            get { return (bool)ShadowProperties["ShowItemsAddon"]; }
            set { ShadowProperties["ShowItemsAddon"] = value; }
        }

        private bool SubItemImages {
            get { return (bool)ShadowProperties["SubItemImages"]; }
            set { ShadowProperties["SubItemImages"] = value; }
        }

        /// <summary>
        /// Win32 call that returns the child window of hwndParent containing the client point (x,
        /// y), or the parent itself when no child contains it; uFlags selects which kinds of child
        /// are skipped.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr ChildWindowFromPointEx(
            IntPtr hwndParent,
            int x,
            int y,
			int uFlags);
    }
    
    
}
