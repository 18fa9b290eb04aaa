/*
 * Defines a tab page tied to its owning RalbenexTabControl, plus an event-args type carrying a tab
 * index and a cancel flag. The page trims its text and mirrors it into the tooltip, and raises
 * IconChanged when its icon instance changes. A page built for the new-tab slot takes its icon
 * from the owner's NewTabIcon, and AutoSize reads the owner's ConstantTab, so the owner must be
 * set before those members are used.
 */
namespace Ralbenex.Common.WinUI {
    using Ralbenex.Common.Events;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class TabPageEventArgs : EventArgs
    {
        /// <summary>
        /// Cancel starts false. IndexTabPage defaults to -1, but the constructor replaces it.
        /// </summary>
        public bool Cancel;
        public int IndexTabPage = -1;

        public TabPageEventArgs(int indexTabPage)
        {
            this.IndexTabPage = indexTabPage;
        }
    }

    public class RalbenexTabPage : TabPage {
        public RalbenexTabPage(RalbenexTabControl tabControl) {
            this.RalbenexTabControl = tabControl;
        }

        /// <summary>
        /// Dereferences tabControl to read NewTabIcon, so tabControl must not be null. The
        /// ImageIcon assignment raises IconChanged before anyone could have subscribed.
        /// </summary>
        public RalbenexTabPage(bool forNewPage, RalbenexTabControl tabControl) {
            this.ForNewPage = true;
            this.RalbenexTabControl = tabControl;
            this.ImageIcon = this.RalbenexTabControl.NewTabIcon;
        }

        public event EventHandler<ItemEventArgs<Image>> IconChanged;

        private RalbenexTabControl _ralbenexTabControl;
        private Image _imageIcon;
         private bool _forNewPage;
        
        public RalbenexTabControl RalbenexTabControl {
            get {
                return this._ralbenexTabControl;
            }
            set {
                this._ralbenexTabControl = value;
            }
        }
        /// <summary>
        /// With ConstantTab set on the owning control every tab keeps a fixed size, so AutoSize is
        /// forced off whatever value is given; the setter needs RalbenexTabControl to be assigned
        /// first.
        /// </summary>
        public override bool AutoSize {
            get {
                return base.AutoSize;
            }
            set {
                if (this.RalbenexTabControl.ConstantTab) {
                    base.AutoSize = false;
                }
                else {
                    base.AutoSize = value;
                }
            }
        }

        public Image ImageIcon {
            get {
                // An unset icon reads as the empty resource image, so the getter hands callers a
                // placeholder instead of null.
                if (this._imageIcon == null) {
                    return Properties.Resources.empty;
                }
                return this._imageIcon;
            }
            set {
                // Image does not overload !=, so this compares references and assigning the same
                // instance does nothing. A new instance is stored, passed to IconChanged handlers,
                // and the page repaints.
                if (this._imageIcon != value) {
                    this._imageIcon = value;
                    if (this.IconChanged != null) {
                        this.IconChanged(this, new ItemEventArgs<Image>(this._imageIcon));
                    }
                    base.Invalidate();
                }
            }
        }

        private bool ShouldSerializeImageIcon() {
            // The icon is written only when one was set and it is not the empty placeholder
            // resource.
            return ((this._imageIcon != null) && (this._imageIcon != Properties.Resources.empty));
        }

        public override string Text {
            get {
                return base.Text;
            }
            set {
                // Non-null text is trimmed, so ' Page 1 ' becomes 'Page 1'. The tooltip then
                // mirrors the stored text, null included.
                if (value == null) {
                    base.Text = value;
                }
                else {
                    base.Text = value.Trim();
                }
                base.ToolTipText = base.Text;
            }
        }

        public bool ForNewPage {
            get {
                return this._forNewPage;
            }
            set {
                _forNewPage = value;
            }
        }
    }
}
