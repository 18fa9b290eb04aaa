// A stand-in for the docking panels (Janus.Windows.UI.Dock) of the Janus.Windows.UI assembly (not served by any
// registry): a manager of panels shown in a container, opened, closed and activated, with only the members that
// parts 025 and 023 call.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{
    public enum PanelVisualStyle { Standard, Office2003, Office2007, VS2005 }
    public enum PanelsBuiltInText { Close, AutoHide, Maximize, Restore }

    public class PanelFormatStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
    }

    public class PanelPadding
    {
        public int All { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }

    public class PanelSettings
    {
        private readonly PanelFormatStyle _active = new PanelFormatStyle();
        private readonly PanelFormatStyle _caption = new PanelFormatStyle();
        public PanelFormatStyle ActiveCaptionFormatStyle { get { return _active; } }
        public PanelFormatStyle CaptionFormatStyle { get { return _caption; } }
        public Color BorderPanelColor { get; set; }
    }

    /// <summary>A docked panel: closing hides it, activating shows and focuses it.</summary>
    public class UIPanelBase : Panel
    {
        private readonly PanelFormatStyle _active = new PanelFormatStyle();
        private readonly PanelFormatStyle _caption = new PanelFormatStyle();
        private bool _closed;
        internal UIPanelManager Manager;
        public string Text2 { get; set; }
        public bool Closed
        {
            get { return _closed; }
            set { _closed = value; Visible = !value; }
        }
        /// <summary>
        /// Only the flag changes here, after the cancellable PanelAutoHideChanging event. Janus
        /// also collapses the panel into the auto-hide strip.
        /// </summary>
        public bool AutoHide
        {
            get { return _autoHide; }
            set
            {
                if (_autoHide == value) return;
                var e = new PanelActionCancelEventArgs(this);
                if (Manager != null) Manager.RaiseAutoHideChanging(e);
                if (!e.Cancel) _autoHide = value;
            }
        }
        private bool _autoHide;
        public bool AutoHideActive { get; set; }
        public Color BorderPanelColor { get; set; }
        public PanelFormatStyle ActiveCaptionFormatStyle { get { return _active; } }
        public PanelFormatStyle CaptionFormatStyle { get { return _caption; } }
        public void Activate()
        {
            Closed = false;
            if (Manager != null) Manager.SetActive(this);
        }
    }

    public class UIPanel : UIPanelBase { }

    public class UIPanelCollection : Collection<UIPanelBase> { }

    public class PanelActionEventArgs : EventArgs
    {
        public PanelActionEventArgs(UIPanelBase panel) { Panel = panel; }
        public UIPanelBase Panel { get; private set; }
    }
    public class PanelActionCancelEventArgs : PanelActionEventArgs
    {
        public PanelActionCancelEventArgs(UIPanelBase panel) : base(panel) { }
        public bool Cancel { get; set; }
    }
    public delegate void PanelActionEventHandler(object sender, PanelActionEventArgs e);
    public delegate void PanelActionCancelEventHandler(object sender, PanelActionCancelEventArgs e);

    public class BuiltInTexts
    {
        private readonly System.Collections.Generic.Dictionary<PanelsBuiltInText, string> _texts = new System.Collections.Generic.Dictionary<PanelsBuiltInText, string>();
        public string this[PanelsBuiltInText key]
        {
            get { string s; return _texts.TryGetValue(key, out s) ? s : key.ToString(); }
            set { _texts[key] = value; }
        }
    }

    /// <summary>Keeps the panels of a container control; one of them is active at a time.</summary>
    public class UIPanelManager : Component
    {
        private readonly UIPanelCollection _panels = new UIPanelCollection();
        private readonly PanelPadding _padding = new PanelPadding();
        private readonly PanelSettings _defaults = new PanelSettings();
        private readonly BuiltInTexts _texts = new BuiltInTexts();
        private Control _container;
        private UIPanelBase _active;
        private int _suspend;

        public UIPanelManager() { SplitterSize = 4; }
        public UIPanelManager(IContainer container) : this() { if (container != null) container.Add(this); }

        public event PanelActionEventHandler PanelActivated;
        public event PanelActionEventHandler PanelDeactivate;
        public event PanelActionCancelEventHandler PanelAutoHideChanging;

        public UIPanelCollection Panels { get { return _panels; } }
        public PanelPadding PanelPadding { get { return _padding; } }
        public PanelSettings DefaultPanelSettings { get { return _defaults; } }
        public BuiltInTexts BuiltInTexts { get { return _texts; } }
        public Color BackColorAutoHideStrip { get; set; }
        public Color BackColorSplitter { get; set; }
        public int SplitterSize { get; set; }
        public bool TabGroupVisible { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
        public PanelVisualStyle VisualStyle { get; set; }
        public UIPanelBase SelectedPanel { get { return _active; } }

        public Control ContainerControl
        {
            get { return _container; }
            set
            {
                _container = value;
                if (_container == null) return;
                foreach (UIPanelBase p in _panels)
                    if (p.Parent != _container) _container.Controls.Add(p);
            }
        }

        public void AddPanel(UIPanelBase panel)
        {
            panel.Manager = this;
            _panels.Add(panel);
            if (_container != null) _container.Controls.Add(panel);
        }

        public void SuspendPanelLayout() { _suspend++; if (_container != null) _container.SuspendLayout(); }
        public void ResumePanelLayout() { if (_suspend > 0) _suspend--; if (_container != null) _container.ResumeLayout(); }

        internal void SetActive(UIPanelBase panel)
        {
            if (_active == panel) return;
            if (_active != null) OnPanelDeactivate(new PanelActionEventArgs(_active));
            _active = panel;
            panel.BringToFront();
            OnPanelActivated(new PanelActionEventArgs(panel));
        }
        internal void RaiseAutoHideChanging(PanelActionCancelEventArgs e) { OnPanelAutoHideChanging(e); }

        protected virtual void OnPanelActivated(PanelActionEventArgs e) { if (PanelActivated != null) PanelActivated(this, e); }
        protected virtual void OnPanelDeactivate(PanelActionEventArgs e) { if (PanelDeactivate != null) PanelDeactivate(this, e); }
        protected virtual void OnPanelAutoHideChanging(PanelActionCancelEventArgs e) { if (PanelAutoHideChanging != null) PanelAutoHideChanging(this, e); }
    }
}

// Namespaces that 025 names in using lines only.
namespace Janus.Windows.UI.Tab { internal static class NamespaceMarker { } }
namespace Janus.Windows.UI.StatusBar { internal static class NamespaceMarker { } }
namespace Janus.Windows.UI.CommandBars { internal static class NamespaceMarker { } }
namespace Janus.Windows.UI.StateManagement { internal static class NamespaceMarker { } }
