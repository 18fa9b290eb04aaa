using System;
using System.ComponentModel;
using System.Drawing;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.StatusBar;
using System.Windows.Forms;

namespace Ralbenex.Common.WinUI
{
    [ToolboxBitmapAttribute(typeof(UIPanelManager))]
    public class RalbenexPanelManager : UIPanelManager
    {
        #region Variables
        private RalbenexPanelManagerStyle _previousStyle;
        private Control _containerControl;
        private const string BuiltInTextsClose = "Fermer";
        private IContainer components;
        #endregion

        #region Constructeurs
        /// <summary>
        /// InitializeComponent must run first so components exists before the defaults are applied.
        /// </summary>
        public RalbenexPanelManager()
        {
            InitializeComponent();

            // Overwritten by ResetSplitterSize in InitializeDefaultValues.
            SplitterSize = 3;
            PanelActivated += new PanelActionEventHandler(RalbenexPanelManager_PanelActivated);
            InitializeDefaultValues();
        }
        #endregion

        #region Evénements
        void RalbenexPanelManager_PanelActivated(object sender, PanelActionEventArgs e)
        {
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// Obtient ou définit la largeur des marges pour tous les panels et les contrôles contenus.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la largeur des marges pour tous les panels et les contrôles contenus.")]
        public new int All
        {
            get
            {
                return base.PanelPadding.All;
            }
            set
            {
                base.PanelPadding.All = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la largeur des marges pour tous les panels et les contrôles contenus.
        /// </summary>
        private bool ShouldSerializeAll()
        {
            // Only values that differ from the current style are written by the designer.
            return (this.All != Style.All);
        }

        /// <summary>
        /// Obtient ou définit la largeur des marges pour tous les panels et les contrôles contenus.
        /// </summary>
        public void ResetAll()
        {
            All = Style.All;
        }

        /// <summary>
        /// Obtient ou définit la couleur de fond du bandeau.
        /// </summary>
        [Description("Obtient ou définit la couleur de fond du bandeau.")]
        [Category("Appearance")]
        public new Color BackColorAutoHideStrip
        {
            get
            {
                return base.BackColorAutoHideStrip;
            }
            set
            {
                base.BackColorAutoHideStrip = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la couleur de fond du bandeau.
        /// </summary>
        private bool ShouldSerializeBackColorAutoHideStrip()
        {
            return (BackColorAutoHideStrip != Style.BackColorAutoHideStrip);
        }

        /// <summary>
        /// Obtient ou définit la couleur de fond du bandeau.
        /// </summary>
        public void ResetBackColorAutoHideStrip()
        {
            BackColorAutoHideStrip = Style.BackColorAutoHideStrip;
        }

        /// <summary>
        /// Obtient ou définit la couleur de fond du splitter.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la couleur de fond du splitter.")]
        public new Color BackColorSplitter
        {
            get
            {
                return base.BackColorSplitter;
            }
            set
            {
                base.BackColorSplitter = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la couleur de fond du splitter.
        /// </summary>
        private bool ShouldSerializeBackColorSplitter()
        {
            return (this.BackColorSplitter != this.Style.BackColorSplitter);
        }

        /// <summary>
        /// Obtient ou définit la couleur de fond du splitter.
        /// </summary>
        public void ResetBackColorSplitter()
        {
            BackColorSplitter = Style.BackColorSplitter;
        }

        /// <summary>
        /// Obtient ou définit le conteneur principal des panels :
        /// le contrôle d'attachement des panels (autohide).
        /// Cet appel est masqué pour libérer les panels lorsque le conteneur est détruit.
        /// </summary>
        public new Control ContainerControl
        {
            get
            {
                return base.ContainerControl;
            }
            // Setting null detaches from the old container and leaves no Disposed handler.
            set
            {
                if (_containerControl != null)
                {
                    _containerControl.Disposed -= ContainerControl_Disposed;
                }
                _containerControl = value;
                if (_containerControl != null)
                {
                    _containerControl.Disposed += ContainerControl_Disposed;
                }
                base.ContainerControl = _containerControl;
            }
        }

        /// <summary>
        /// Obtient ou définit la taille du splitter.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(3)]
        [Description("Obtient ou définit la taille du splitter.")]
        public new int SplitterSize
        {
            get
            {
                return base.SplitterSize;
            }
            set
            {
                base.SplitterSize = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la taille du splitter.
        /// </summary>
        private bool ShouldSerializeSplitterSize()
        {
            return (SplitterSize != Style.SplitterSize);
        }

        /// <summary>
        /// Obtient ou définit la taille du splitter.
        /// </summary>
        public void ResetSplitterSize()
        {
            SplitterSize = Style.SplitterSize;
        }

        ///<summary>
        /// Retourne le RalbenexPanelManagerStyle.
        ///</summary>
        protected virtual RalbenexPanelManagerStyle Style
        {
            // Read from StyleManager on each access, so it always reflects the current global
            // style.
            get
            {
                return StyleManager.Style.PanelManager;
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété TabGroupVisible.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Description("Obtient ou définit la propriété TabGroupVisible.")]
        public bool TabGroupVisible
        {
            get
            {
                return _tabGroupVisible;
            }
            set
            {
                _tabGroupVisible = value;
            }
        }
        /// <summary>
        /// When false, only one panel stays open at a time: opening closes the others and
        /// deactivation closes the panel.
        /// </summary>
        private bool _tabGroupVisible = true;

        /// <summary>
        /// Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.
        /// </summary>
        [Category("Appearence")]
        [Description("Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.")]
        public new bool UseCompatibleTextRendering
        {
            get
            {
                return base.UseCompatibleTextRendering;
            }
            set
            {
                base.UseCompatibleTextRendering = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.
        /// </summary>
        private bool ShouldSerializeUseCompatibleTextRendering()
        {
            return (UseCompatibleTextRendering != Style.UseCompatibleTextRendering);
        }

        /// <summary>
        /// Obtient ou définit la propriété Obtient ou définit la propriété UseCompatibleTextRendering.
        /// </summary>
        public void ResetUseCompatibleTextRendering()
        {
            UseCompatibleTextRendering = Style.UseCompatibleTextRendering;
        }

        /// <summary>
        /// Obtient ou définit le style visuel.
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit le style visuel.")]
        public new PanelVisualStyle VisualStyle
        {
            get
            {
                return base.VisualStyle;
            }
            set
            {
                base.VisualStyle = value;
            }
        }

        /// <summary>
        /// Obtient ou définit le style visuel.
        /// </summary>
        private bool ShouldSerializeVisualStyle()
        {
            return (VisualStyle != Style.VisualStyle);
        }

        /// <summary>
        /// Obtient ou définit le style visuel.
        /// </summary>
        public void ResetVisualStyle()
        {
            VisualStyle = Style.VisualStyle;
        }
        #endregion
        #region Méthodes
        /// <summary>
        /// Initialisation des valeurs par défaut.
        /// </summary>
        protected virtual void InitializeDefaultValues()
        {
            // Recorded before the resets so ApplyCurrentStyle can tell style-driven values from
            // user overrides.
            _previousStyle = this.Style;
            ResetAll();
            ResetBackColorAutoHideStrip();
            ResetBackColorSplitter();
            ResetSplitterSize();
            ResetUseCompatibleTextRendering();
            ResetVisualStyle();
            // The close button text is set here, not taken from the style.
            base.BuiltInTexts[PanelsBuiltInText.Close] = BuiltInTextsClose;
        }

        /// <summary>
        /// Application du style courrant.
        /// </summary>
        protected virtual void ApplyCurrentStyle()
        {
            // Each value is replaced only if it still equals the previous style's value; a value
            // the user changed is kept. Style must be replaced before this runs, and
            // _previousStyle is updated last.
            if (All == _previousStyle.All)
            {
                ResetAll();
            }
            if (BackColorAutoHideStrip == _previousStyle.BackColorAutoHideStrip)
            {
                ResetBackColorAutoHideStrip();
            }
            if (BackColorSplitter == _previousStyle.BackColorSplitter)
            {
                ResetBackColorSplitter();
            }
            if (SplitterSize == _previousStyle.SplitterSize)
            {
                ResetSplitterSize();
            }
            if (UseCompatibleTextRendering == _previousStyle.UseCompatibleTextRendering)
            {
                ResetUseCompatibleTextRendering();
            }
            if (VisualStyle == _previousStyle.VisualStyle)
            {
                ResetVisualStyle();
            }
            _previousStyle = this.Style;
        }

        /// <summary>
        /// Les éléments des panels sont detruit lorsque le conteneur disparait.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ContainerControl_Disposed(object sender, EventArgs e)
        {
            // Disposes the manager with its container so panels do not outlive it.
            base.Dispose();
        }

        /// <summary>
        /// Active le panel en respectant l'animation et l'activation des précédents panel.
        /// </summary>
        /// <param name="indexPanel">index du panel à activer.</param>
        public void OpenPanel(int indexPanel)
        {
            // Only the upper bound is checked; a negative index reaches the Panels indexer.
            if (indexPanel < Panels.Count)
            {
                OpenPanel(Panels[indexPanel]);
            }
            else
            {
                throw new Exception(@"L'index du panel à ouvrir n'existe pas.");
            }
        }

        /// <summary>
        /// Active le panel en respectant l'animation et l'activation des précédents panel.
        /// </summary>
        /// <param name="panel">Panel à activé.</param>
        public void OpenPanel(UIPanelBase panel)
        {
            // Désactive temporairement l'animation
            SuspendPanelLayout();

            // Without tab groups, every panel is closed first, then the target is reopened,
            // leaving exactly one open panel.
            if(!TabGroupVisible)
            {
                // Ferme tous les panels
                foreach (UIPanelBase p in Panels)
                {
                    p.Closed = true;
                }
                // Si l'utilisateur utilise la méthode ouverture de panel présent dans RalbenexPanelManager
                // on s'assure que le panel va être affiché.
                panel.Closed = false;
            }
            // Affiche le panel
            panel.Activate();

            // Réactive l'animation
            ResumePanelLayout();
        }

        /// <summary>
        /// Ferme le panel en respectant l'animation.
        /// </summary>
        /// <param name="indexPanel">index du panel à fermer.</param>
        public void ClosePanel(int indexPanel)
        {
            // Only the upper bound is checked; a negative index reaches the Panels indexer.
            if (indexPanel < Panels.Count)
            {
                ClosePanel(Panels[indexPanel]);
            }
            else
            {
                throw new Exception(@"L'index du panel à fermer n'existe pas.");
            }
        }

        /// <summary>
        /// Ferme le panel en respectant l'animation.
        /// </summary>
        /// <param name="panel">panel à fermer.</param>
        public void ClosePanel(UIPanelBase panel)
        {
            // With tab groups the panel is collapsed to the auto-hide strip instead of closed, so
            // it stays reachable.
            if (TabGroupVisible)
            {
                // Dimminue automatiquement le panel
                panel.AutoHide = true;
                panel.AutoHideActive = false;
            }
            else
            {
                panel.Closed = true;
            }
                
        }
        
        /// <summary>
        /// Méthode d'evenement permettant de mettre à jour les couleurs des différents
        /// panels.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPanelAutoHideChanging(PanelActionCancelEventArgs e)
        {
            base.OnPanelAutoHideChanging(e);
            if (!DesignMode)
            {
                // Default settings take the manager's current strip color, while the changing
                // panel takes the style's color; the two differ when the user overrode
                // BackColorAutoHideStrip.
                DefaultPanelSettings.ActiveCaptionFormatStyle.BackColor = BackColorAutoHideStrip;
                DefaultPanelSettings.BorderPanelColor = BackColorAutoHideStrip;
                DefaultPanelSettings.CaptionFormatStyle.BackColor = BackColorAutoHideStrip;

                e.Panel.BorderPanelColor = Style.BackColorAutoHideStrip;
                e.Panel.CaptionFormatStyle.BackColor = Style.BackColorAutoHideStrip;
                e.Panel.ActiveCaptionFormatStyle.BackColor = Style.BackColorAutoHideStrip;
            }
            // Resets the splitter to 3 on every auto-hide change, overriding any user or style
            // size.
            SplitterSize = 3;
        }

        protected override void OnPanelDeactivate(PanelActionEventArgs e)
        {
            base.OnPanelDeactivate(e);
            // In single-panel mode, a panel that loses activation is closed.
            if (!TabGroupVisible)
            {
                e.Panel.Closed = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
    }
}
