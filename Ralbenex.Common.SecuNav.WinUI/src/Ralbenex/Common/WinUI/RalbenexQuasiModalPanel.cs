/*
 * Shows a modal-like panel inside a parent control: the panel covers its host with a captured,
 * optionally tinted background image and holds a collapsible box of type T. All static Show
 * overloads fill in defaults and end in the five-argument Creer. Creer builds the instance, sets
 * its tint options and Parametres, and registers it through InscrireQuasiModal. Registration finds
 * the session or parent, adds the panel, ties its visibility to the host's activation events and,
 * unless real-time capture is on, takes the background snapshot. Close raises Closing, then
 * Dispose, then Closed; Dispose unregisters from the session and unhooks the activation events.
 * The two-parameter subclass gives the same entry points typed to the concrete panel V.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.SecuNav.WinUI;
using System.Drawing;
using Ralbenex.Common.Windows;

namespace Ralbenex.Common.WinUI
{
    [Docking(DockingBehavior.Ask)]
    public partial class RalbenexQuasiModalPanel<T> : UserControl, Ralbenex.Common.WinUI.IRalbenexQuasiModalPanel
        where T:RalbenexCollapsablePanel, new()
    {

        /// <summary>
        /// Null means no explicit choice has been made. Because the field is static in a generic
        /// class, each closed type (each T) has its own value.
        /// </summary>
        private static bool? _useRealTimeBackImage = null;
        public static bool UseRealTimeBackImage
        {
            // While unset, real-time capture is on only when ControlTools.IsPlatformX64 is false.
            // The setter takes a plain bool, so once it is set the value stays explicit for the
            // rest of the process.
            get { return _useRealTimeBackImage ?? !ControlTools.IsPlatformX64;  }
            set { _useRealTimeBackImage = value; }
        }

        /// <summary>
        /// These defaults are copied into each new instance by the constructor. They are also used
        /// by the Show overloads that take no tint arguments.
        /// </summary>
        private static bool _defaultAssombritFond = true;
        /// <summary>
        /// The alpha is 50 out of 255, so the veil is a faint grey laid over the captured
        /// background rather than an opaque fill.
        /// </summary>
        private static Color _defaultCouleurVoileFond = Color.FromArgb(50, 80, 80, 80);

        /// <summary>
        /// Holds the press position in the header's client coordinates. It is recorded when the
        /// move handler is attached, so moves can be measured from it.
        /// </summary>
        private Point _mouseDownPoint;
        /// <summary>
        /// Free key/value bag passed by callers at creation or in Show(Hashtable). It is null when
        /// no parameters were given.
        /// </summary>
        private Hashtable _parametres = null;
        /// <summary>
        /// The control whose image becomes the background. InscrireQuasiModal sets it: an enclosing
        /// quasi-modal panel if one is found, otherwise the host.
        /// </summary>
        private Control _realParent;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The constructor uses Header and the collapse events of this box directly, so it must be
        /// non-null once InitializeComponent has run.
        /// </summary>
        public T ucBox;

        /// <summary>
        /// The two instance fields are seeded from the static defaults. Creer then overwrites them
        /// with the values the caller passed.
        /// </summary>
        public RalbenexQuasiModalPanel()
        {
            this._assombritFond = _defaultAssombritFond;
            this._couleurVoileFond = _defaultCouleurVoileFond;

            //Ajouté car la parent par défaut (la forme principale) n'est pas 
            //AllPaintingInWmPaint
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            //Fond transparent
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            
            InitializeComponent();

            // The runtime-only setup is skipped in the Visual Studio designer process. There the
            // control stays visible and opaque, and the box events are not wired.
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                //  optimisation affichage :
                //  supprime le réaffichage du contenu lors d'un changement de taille
                this.SetStyle(ControlStyles.ResizeRedraw, false);

                //  "the background of a control is erased before painting occurs. 
                //  When this style is disabled, the background is never 
                //  painted and the OnPaintBackground(PaintEventArgs) method is not called"
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

                this.SetStyle(ControlStyles.UserPaint, true);

                // pb : si UserCOntrol contient un form, OnPaint peut être appellé 
                //      pendant la création du form, control non encore instancié, exception
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);


                this.DoubleBuffered = true;

                // A transparent back colour combined with the captured BackImage gives the veil
                // effect. The panel stays hidden until something shows it.
                this.BackColor = Color.Transparent;
                this.Visible = false;

                // Dragging is split over the two handlers: the press attaches the move handler and
                // the release detaches it. Header moves are therefore only handled while the
                // button is held.
                this.ucBox.Header.MouseDown += new MouseEventHandler(this.PanelTop_MouseDown);
                this.ucBox.Header.MouseUp += new MouseEventHandler(this.PanelTop_MouseUp);

                // A collapse or an expand changes the box size, so the whole panel is repainted to
                // redraw the background the box uncovered.
                this.ucBox.PanelCollapsed += new EventHandler(this.OnBoxChanged);
                this.ucBox.PanelExpanded += new EventHandler(this.OnBoxChanged);

            }
        }

        /// <summary>
        /// Refresh repaints at once, rather than queueing an invalidation.
        /// </summary>
        private void OnBoxChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// This initializer is overwritten by the constructor with _defaultAssombritFond.
        /// </summary>
        private bool _assombritFond = true;
        /// <summary>
        /// DefaultValue only tells the designer when to skip serialization. The runtime starting
        /// value comes from the static default.
        /// </summary>
        [DefaultValue(true)]
        public bool AssombritFond
        {
            get { return this._assombritFond; }
            set { this._assombritFond = value; }
        }

        /// <summary>
        /// No initializer here: the constructor sets it from _defaultCouleurVoileFond.
        /// </summary>
        private Color _couleurVoileFond;
        public Color CouleurVoileFond
        {
            get { return this._couleurVoileFond; }
            set { this._couleurVoileFond = value; }
        }

        public Hashtable Parametres
        {
            get { return this._parametres; }
            set { this._parametres = value; }
        }

        public T UCBox
        {
            get { return this.ucBox; }
            set { this.ucBox = value; }
        }

        /// <summary>
        /// Form's closing and closed event types are reused, so a Closing handler can set Cancel to
        /// keep the panel open.
        /// </summary>
        public event FormClosingEventHandler Closing;
        public event FormClosedEventHandler Closed;

        private void PanelTop_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Release the MouseMove event.
            this.ucBox.Header.MouseMove -= PanelTop_MouseMove;
        }

        private void PanelTop_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this._mouseDownPoint = new Point(e.X, e.Y);

            //Add the MouseMove event while the mouse button is pressed.
            this.ucBox.Header.MouseMove += PanelTop_MouseMove;
        }

        private void ucBox_Closing(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A control added straight to the panel, not the box itself, is moved into the box body at
        /// (10,10). Adding it to Body reparents it, which takes it out of this panel's Controls.
        /// Any exception in this step is swallowed.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            try
            {
                base.OnControlAdded(e);

                if (e.Control != this.ucBox && e.Control.Parent == this)
                {
                    //Deplacer le control dans le panel principal
                    this.ucBox.Body.Controls.Add(e.Control);
                    e.Control.Location = new Point(10, 10);
                }
            }
            catch { }
        }

        /// <summary>
        /// Subscribers run first. If any of them sets Cancel, the panel stays registered with its
        /// session and its host.
        /// </summary>
        protected virtual void OnClosing(FormClosingEventArgs e)
        {
            if (this.Closing != null)
            {
                this.Closing(this, e);
            }

            if (!e.Cancel)
            {
                //Retirer de la liste dans le control session
                if (this.Parent is UCSecuNavSessionBase)
                {
                    ((UCSecuNavSessionBase)this.Parent).FermerQuasiModal(this);
                }

                IActivable activableParent = this.Parent as IActivable;
                if (activableParent != null)
                {
                    // Delegates built from the same instance methods compare equal, so these
                    // removals undo the subscriptions made in InscrireQuasiModal.
                    activableParent.Activated -= new EventHandler(this.activableParent_Activated);
                    activableParent.Desactivated -= new EventHandler(this.activableParent_Desactivated);

                }
            }
        }

        protected virtual void OnClosed(FormClosedEventArgs e)
        {
            if (this.Closed != null)
            {
                this.Closed(this, e);
            }
        }

        private bool IsOnTop()
        {
            if (this.Parent is UCSecuNavSessionBase)
            {
                if (((UCSecuNavSessionBase)this.Parent).IsOnTopQuasiModal(this))
                    return true;
                else
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Empty hook for subclasses. Nothing in this class calls it.
        /// </summary>
        public virtual void Initialiser()
        {
        }

        /// <summary>
        /// Order matters: a cancelled Closing stops everything. Closed is raised only after
        /// Dispose, so its handlers receive a control that is already disposed.
        /// </summary>
        public virtual void Close()
        {
            // The close always counts as a user close, and Cancel starts false.
            FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            this.OnClosing(e);
            if (!e.Cancel)
            {
                this.Dispose();
                this.OnClosed(new FormClosedEventArgs(e.CloseReason));
            }
        }

        /// <summary>
        /// The parameters are assigned after the single-argument Creer has built and registered the
        /// instance.
        /// </summary>
        public static U Creer<U>(Control parent, Hashtable parametres) where U : RalbenexQuasiModalPanel<T>, new()
        {
            U quasiModel = RalbenexQuasiModalPanel<T>.Creer<U>(parent);
            quasiModel.Parametres = parametres;

            return quasiModel;
        }

        /// <summary>
        /// Activation handlers make the panel follow its host: hidden while the host is
        /// deactivated, visible again when it is reactivated.
        /// </summary>
        private void activableParent_Desactivated(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void activableParent_Activated(object sender, EventArgs e)
        {
            this.Visible = true;
        }

        /// <summary>
        /// Parametres are set before Control.Show makes the panel visible, so code that runs on
        /// showing can read them.
        /// </summary>
        public void Show(Hashtable parametres)
        {
            this.Parametres = parametres;
            this.Show();
        }

        #region Show avec plusieurs surccharges

        /// <summary>
        /// Every overload here fills the missing arguments from the static defaults and forwards
        /// the call. For example Show&lt;U&gt;(p) becomes Show&lt;U&gt;(p, null), which becomes
        /// Show&lt;U&gt;(p, _defaultAssombritFond, _defaultCouleurVoileFond, null).
        /// </summary>
        public static U Show<U>(Control parent) 
            where U : RalbenexQuasiModalPanel<T>, new() 
        {
            return RalbenexQuasiModalPanel<T>.Show<U>(parent, null);
        }

        public static U Show<U>(Control parent, Hashtable parametres) 
            where U : RalbenexQuasiModalPanel<T>, new() 
        {
            return RalbenexQuasiModalPanel<T>.Show<U>(parent, _defaultAssombritFond, _defaultCouleurVoileFond, parametres);
        }

        public static U Show<U>(Control parent, bool assombritFond) 
            where U : RalbenexQuasiModalPanel<T>, new() 
        {
            return RalbenexQuasiModalPanel<T>.Show<U>(parent, assombritFond, null);
        }

        public static U Show<U>(Control parent, bool assombritFond, Hashtable parametres) 
            where U : RalbenexQuasiModalPanel<T>, new() 
        {
            return RalbenexQuasiModalPanel<T>.Show<U>(parent, assombritFond, _defaultCouleurVoileFond, parametres);
        }

        public static U Show<U>(Control parent, bool assombritFond, Color couleurVoileFond) 
            where U : RalbenexQuasiModalPanel<T>, new() 
        {
            return RalbenexQuasiModalPanel<T>.Show<U>(parent, assombritFond, couleurVoileFond, null);
        }

        #endregion

        // recherche l'ascendant de type Secunavsession en commencant par l'enfant
        // et en terminant par ses frères et sous enfants
        private static Control FindChildSecuNavSessionControl(System.Windows.Forms.Control control)
        {
            if(control==null)
                return null;
            if(control is UCSecuNavSessionBase)
                return control;
            // A leaf control that is not a session ends this branch of the search.
            if (control.Controls.Count == 0)
                return null;
            // recherche controle principal
            Control c;

            // Depth-first search in Controls order: the first session found wins, either as a
            // direct child or deeper inside a child.
            foreach (Control item in control.Controls)
            {
                if (item is UCSecuNavSessionBase)
                {
                    return item;
                }
                c = RalbenexQuasiModalPanel<T>.FindChildSecuNavSessionControl(item);
                if (c != null)
                {
                    return c;
                }
            }
            // non trouvé
            return null;
        }
        private static Control InscrireQuasiModal(Control parent, RalbenexQuasiModalPanel<T> userControlModal)
        {
            // Keeps the original argument, because the walk-up reassigns parent and may leave it
            // null.
            Control flatParent = parent;
            userControlModal._realParent = null;
            // The walk-up climbs from the given control until it reaches a session, or a screen
            // whose ControlSession is taken instead. The last ancestor on the way whose base type
            // name starts with RalbenexQuasiModalPanel is kept in _realParent, so a panel opened
            // from another panel captures that panel rather than the whole session.
            if (parent is UCSecuNavSessionBase == false)
            {
                while (parent != null)
                {
                    // Only the immediate base type's name is tested. A panel declared as MyPanel :
                    // RalbenexQuasiModalPanel<X> matches through the name
                    // "RalbenexQuasiModalPanel`1". A class two levels further down does not match.
                    if (parent.GetType().BaseType.Name.StartsWith("RalbenexQuasiModalPanel"))
                        userControlModal._realParent = parent;
                    if (parent is UCSecuNavEcranBase)
                    {
                        parent = ((UCSecuNavEcranBase)parent).ControlSession;
                        break;
                    }
                    else if (parent is UCSecuNavSessionBase)
                        break;
                    parent = parent.Parent;
                }
            }
            // mapper, utiliser par certains formulaires
            // par type
            if (parent == null)
            {
                // The walk-up found no session above the control, so the search goes down from the
                // original control instead.
                parent = RalbenexQuasiModalPanel<T>.FindChildSecuNavSessionControl(flatParent);
            }
            if (parent is UCSecuNavSessionBase)
            {
                ((UCSecuNavSessionBase)parent).AfficherQuasiModal(userControlModal);
            }
            // Last fallback: whatever parent the panel already has. For a freshly built panel this
            // is null unless something has already added it to a control.
            if (parent == null)
                parent = userControlModal.Parent;

            // The Contains check keeps the panel from being added twice when it is already a child
            // of the host.
            if (parent != null && !parent.Controls.Contains(userControlModal))
            {
                parent.Controls.Add(userControlModal);
            }

            if (userControlModal._realParent == null)
                userControlModal._realParent = parent;

            IActivable activableParent = parent as IActivable;
            if (activableParent != null)
            {
                // Removing before adding leaves exactly one subscription of each handler, even if
                // the panel is registered again with the same host.
                activableParent.Activated -= new EventHandler(userControlModal.activableParent_Activated);
                activableParent.Activated += new EventHandler(userControlModal.activableParent_Activated);
                activableParent.Desactivated -= new EventHandler(userControlModal.activableParent_Desactivated);
                activableParent.Desactivated += new EventHandler(userControlModal.activableParent_Desactivated);
            }

            // Without real-time capture, the snapshot is taken once, here, because the panel now
            // has a Parent, which CreateBackImage requires.
            if (!UseRealTimeBackImage)
            {
                userControlModal.CreateBackImage();
            }


            // Returns the host: the given session, a screen's session, a session found by the
            // search, or the panel's own parent. It may be null.
            return parent;
        }

        public static U Show<U>(Control parent, bool assombritFond, Color couleurVoileFond, Hashtable parametres)
            where U : RalbenexQuasiModalPanel<T>, new() 
        {
            return Creer<U>(parent, assombritFond, couleurVoileFond, parametres, true);
        }

        /// <summary>
        /// With runDoShow false the panel is built and registered but DoShow is not run, so the
        /// caller chooses when to show it.
        /// </summary>
        public static U Creer<U>(Control parent, bool assombritFond, Color couleurVoileFond, Hashtable parametres, bool runDoShow)
            where U : RalbenexQuasiModalPanel<T>, new()
        {
            U userControlModal = new U();
            userControlModal.AssombritFond = assombritFond;
            userControlModal.CouleurVoileFond = couleurVoileFond;
            userControlModal.Parametres = parametres;

            Control realParent = InscrireQuasiModal(parent, userControlModal);
            // Selecting the host moves focus there as the panel is opened.
            if (realParent != null)
                realParent.Select();

            // Outside a session the panel counts as the only one open. The count is read after
            // registration, so 1 means this panel is the only one open in the session, and only
            // then is DoShow run.
            UCSecuNavSessionBase session = realParent as UCSecuNavSessionBase;
            if ((session == null || session.QuasiModals.Count == 1) && runDoShow)
                userControlModal.DoShow();

            return userControlModal;
        }

        /// <summary>
        /// Hidden from the designer and the property grid. The image belongs to this control and is
        /// disposed on resize and in Dispose.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image BackImage { get; protected set; }

        /// <summary>
        /// In real-time mode each resize throws away the old image and captures a new one.
        /// Otherwise the single snapshot is kept and the panel is only repainted.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            if (UseRealTimeBackImage)
            {
                if(this.BackImage != null)
                {
                    this.BackImage.Dispose();
                    this.BackImage = null;
                }
                if (this.BackImage == null)
                {
                    CreateBackImage();
                    this.Invalidate();
                }
            }
            else
            {
                this.Invalidate();
            }
        }


        /// <summary>
        /// True only while CreateBackImage is capturing and tinting.
        /// </summary>
        private bool _lockPainting = false;

        private void CreateBackImage()
        {
            // Does nothing if an image already exists or the panel has no parent.
            if (this.BackImage == null && this.Parent != null)
            {
                _lockPainting = true;

                Control parent = this.Parent;
                // An enclosing quasi-modal panel is captured in place of the direct parent, so a
                // panel stacked over another panel shows that panel under its veil.
                if (this._realParent != null && this._realParent != this.Parent)
                {
                    parent = this._realParent;
                }
                if (parent == null && NavigationManager.FormPrincipaleApplication != null)
                {
                    parent = NavigationManager.FormPrincipaleApplication;
                }

                Image capture = null;
                // Real-time mode paints the control into an image through
                // ControlTools.PaintControl. Otherwise a screen capture is taken, which needs a
                // window handle. An ArgumentException from the screen capture is logged and leaves
                // capture null.
                if (UseRealTimeBackImage)
                {
                    capture = ControlTools.PaintControl(parent);
                }
                else if (parent != null && parent.IsHandleCreated)
                {
                    try
                    {
                        capture = ScreenShotUtil.Capture(parent);
                    }catch(ArgumentException ex)
                    {
                        Log.Write("SecuNav : Module navigation", ex);
                    }
                }

                // The whole image is filled with the veil colour. With the default alpha of 50,
                // the grey blends over the capture and darkens it rather than hiding it.
                if (capture != null && this.AssombritFond)
                {
                    using (Graphics g = Graphics.FromImage(capture))
                    {
                        using (SolidBrush b = new SolidBrush(this.CouleurVoileFond))
                        {
                            g.FillRectangle(b, new Rectangle(0, 0, capture.Width, capture.Height));
                        }
                    }
                }

                this._lockPainting = false;
                // The image is published only after it has been tinted, so painting never sees a
                // half-finished background.
                this.BackImage = capture;
            }
        }

        /// <summary>
        /// Unregistering and unhooking happen here as well as in OnClosing, so a panel disposed
        /// without Close still leaves its session and stops following its host.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.BackImage != null)
                {
                    this.BackImage.Dispose();
                }

                //Retirer de la liste dans le control session
                if (this.Parent is UCSecuNavSessionBase)
                {
                    ((UCSecuNavSessionBase)this.Parent).FermerQuasiModal(this);
                }

                IActivable activableParent = this.Parent as IActivable;
                if (activableParent != null)
                {
                    activableParent.Activated -= new EventHandler(this.activableParent_Activated);
                    activableParent.Desactivated -= new EventHandler(this.activableParent_Desactivated);
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);

            
        }
    }
    /// <summary>
    /// Shortcut for panels that use the plain RalbenexCollapsablePanel as their box.
    /// </summary>
    [Docking(DockingBehavior.Ask)]
    public class RalbenexQuasiModalPanel : RalbenexQuasiModalPanel<RalbenexCollapsablePanel>
    {
    }

    /// <summary>
    /// V is the concrete panel type. Calls such as MyPanel.Show(parent) therefore return a MyPanel
    /// without naming the type argument, and each method forwards to the matching generic overload
    /// of the base class.
    /// </summary>
    [Docking(DockingBehavior.Ask)]
    public class RalbenexQuasiModalPanel<T,V> : RalbenexQuasiModalPanel<T>
        where T : RalbenexCollapsablePanel, new()
        where V : RalbenexQuasiModalPanel<T>, new()
    {

        public static new V Show(Control parent)
        {
            return RalbenexQuasiModalPanel<T>.Show<V>(parent);
        }
            
        public static new V Show(Control parent, Hashtable parametres)
        {
            return RalbenexQuasiModalPanel<T>.Show<V>(parent, parametres);
        }
            
        public static new V Show(Control parent, bool assombritFond)
        {
            return RalbenexQuasiModalPanel<T>.Show<V>(parent, assombritFond);
        }
            
        public static new V Show(Control parent, bool assombritFond, Hashtable parametres)
        {
            return RalbenexQuasiModalPanel<T>.Show<V>(parent, assombritFond, parametres);
        }

        public static new V Show(Control parent, bool assombritFond, Color couleurVoileFond)
        {
            return RalbenexQuasiModalPanel<T>.Show<V>(parent, assombritFond, couleurVoileFond);
        }
            
        public static new V Show(Control parent, bool assombritFond, Color couleurVoileFond, Hashtable parametres)
        {
            return RalbenexQuasiModalPanel<T>.Show<V>(parent, assombritFond, couleurVoileFond, parametres);
        }

        /// <summary>
        /// Builds and registers the panel with its parameters through the base Creer&lt;V&gt;.
        /// </summary>
        public static V Creer(Control parent, Hashtable parametres)
        {
            return RalbenexQuasiModalPanel<T>.Creer<V>(parent, parametres);
        }

        public static V Creer(Control parent)
        {
            return RalbenexQuasiModalPanel<T>.Creer<V>(parent);
        }
    }
}
