/*
 * Hosts a dialog that shows one of three docked user controls at a time and reports its outcome
 * through DialogResult. The public constructor stores the client code and proxy settings. On Load,
 * Initialiser opens the client code page when no code is set and the connection test page
 * otherwise. The Afficher methods switch pages, and Quitter sets the result and closes. When the
 * chrome is hidden, an application-wide message filter relays mouse messages as static events, so
 * pressing and moving the mouse drags the window; the handlers are attached on Load and detached
 * on FormClosing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralbenex.Common.Authentification.WinUI
{
    public class MarqueurForm : Form
    {
        /// <summary>
        /// Screen position of the last relayed mouse event during a drag. It is updated on every
        /// move, so each offset is measured from the previous event and not from the initial press.
        /// </summary>
        private Point _firstPoint;
        /// <summary>
        /// Set by a relayed mouse-down and cleared by mouse-up; the window is moved only while this
        /// is true.
        /// </summary>
        private bool _mouseIsDown;
        /// <summary>
        /// Set on Load only when the chrome is hidden and null otherwise, which is why Dispose
        /// checks it before removing the filter.
        /// </summary>
        private IMessageFilter _messageFilter;
        private bool _afficherChrome;
        private System.ComponentModel.IContainer components;
        private UCSaisieCodeClient ucSaisieCodeClient;
        private UCSaisieIdentifiants ucSaisieIdentifiants;
        private UCConnexionWS ucConnexionWS;

        #region Constructeurs & Propriétés
        /// <summary>
        /// Abort is the default result, so closing the form any way other than through Quitter
        /// reports neither OK nor Cancel to the caller.
        /// </summary>
        private MarqueurForm()
        {
            InitializeComponent();
            DialogResult = DialogResult.Abort;
        }

        public MarqueurForm(
            bool afficherChrome,
            string codeClient = null,
            string proxyAddress = null,
            string proxyLogin = null,
            string proxyPassword = null
            )
            : this()
        {
            // Overrides the designer's ControlBox = false when chrome is requested.
            ControlBox = afficherChrome;
            CodeClient = codeClient;
            ProxyAddress = proxyAddress;
            ProxyLogin = proxyLogin;
            ProxyPassword = proxyPassword;
            _afficherChrome = afficherChrome;
            // With chrome, the size is pinned at 700x600, replacing the 700x560 bounds set by
            // InitializeComponent; without chrome, the designer bounds stay.
            if (_afficherChrome)
            {
                MaximumSize = new Size(700, 600);
                MinimumSize = new Size(700, 600);
            }
        }

        public Ralbenex.Common.Web.ParametrageProxy ParametresProxy { get; set; }
        public Ralbenex.Common.Web.AccesWeb AccesConnexionWS { get; set; }
        public string CodeClient { get; set; }
        public string ProxyAddress { get; set; }
        public string ProxyLogin { get; set; }
        public string ProxyPassword { get; set; }
        #endregion

        #region Public
        /// <summary>
        /// Each Afficher method hides the other two controls before showing its own and calling its
        /// Initialiser, so only the chosen page is visible after the call.
        /// </summary>
        public void AfficherSaisieCodeClient()
        {
            ucSaisieIdentifiants.Visible = false;
            ucConnexionWS.Visible = false;
            ucSaisieCodeClient.Visible = true;
            ucSaisieCodeClient.Initialiser();
        }

        public void AfficherSaisieIdentifiants()
        {
            ucSaisieCodeClient.Visible = false;
            ucConnexionWS.Visible = false;
            ucSaisieIdentifiants.Visible = true;
            ucSaisieIdentifiants.Initialiser();
        }

        public void AfficherTestConnexionWS()
        {
            ucSaisieCodeClient.Visible = false;
            ucSaisieIdentifiants.Visible = false;
            ucConnexionWS.Visible = true;
            ucConnexionWS.Initialiser();
        }

        /// <summary>
        /// The result must be set before Close so the code that showed the dialog reads OK or
        /// Cancel instead of the Abort default.
        /// </summary>
        public void Quitter(bool ok)
        {
            if (ok)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }
        #endregion

        #region Privé
        private void LicenceForm_Load(object sender, System.EventArgs e)
        {
            if (_afficherChrome)
            {
                // Fenêtre standard
            }
            else
            {
                // The filter sees messages for the whole application, so it is registered only for
                // the chromeless window and removed again on closing.
                _messageFilter = new MouseMessageFilter();
                Application.AddMessageFilter(_messageFilter);

                // These events are static and shared by every instance, so the subscriptions must
                // be undone in FormClosing; otherwise the static delegates would keep referencing
                // this form.
                MouseMessageFilter.MouseMove += LicenceForm_MouseMove;
                MouseMessageFilter.MouseDown += LicenceForm_MouseDown;
                MouseMessageFilter.MouseUp += LicenceForm_MouseUp;
            }
            // Runs after the drag wiring, so the first page is chosen whether or not the chrome is
            // shown.
            Initialiser();
        }

        /// <summary>
        /// Mirrors Load: the same _afficherChrome branch decides whether the filter and handlers
        /// need removing.
        /// </summary>
        private void LicenceForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ucSaisieCodeClient.Dispose();
            ucSaisieIdentifiants.Dispose();
            if (_afficherChrome)
            {
                // Fenêtre standard
            }
            else
            {
                Application.RemoveMessageFilter(_messageFilter);
                MouseMessageFilter.MouseMove -= LicenceForm_MouseMove;
                MouseMessageFilter.MouseDown -= LicenceForm_MouseDown;
                MouseMessageFilter.MouseUp -= LicenceForm_MouseUp;
            }
        }

        private void Initialiser()
        {
            // A null or empty CodeClient leads to the code entry page; any other value, such as
            // one passed to the constructor, goes straight to the connection test page.
            if (string.IsNullOrEmpty(CodeClient))
            {
                AfficherSaisieCodeClient();
            }
            else
            {
                AfficherTestConnexionWS();
            }
        }

        private void LicenceForm_MouseDown(object sender, MouseEventArgs e)
        {
            _firstPoint = e.Location;
            _mouseIsDown = true;
        }

        private void LicenceForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (_mouseIsDown)
            {
                // Example: a press at (100,200) followed by a move to (110,195) gives xDiff -10
                // and yDiff 5, so the window moves 10 right and 5 up, and (110,195) becomes the
                // reference for the next move.
                var xDiff = _firstPoint.X - e.Location.X;
                var yDiff = _firstPoint.Y - e.Location.Y;
                _firstPoint = e.Location;
                Location = new Point(Location.X - xDiff, Location.Y - yDiff);
            }
        }

        private void LicenceForm_MouseUp(object sender, MouseEventArgs e)
        {
            _mouseIsDown = false;
        }
        #endregion

        #region Classes
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // Also removes the filter here in case the form is disposed after Load without passing
            // through FormClosing.
            if (_messageFilter != null)
            {
                Application.RemoveMessageFilter(_messageFilter);
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarqueurForm));
            this.ucSaisieCodeClient = new Ralbenex.Common.Authentification.WinUI.UCSaisieCodeClient();
            this.ucSaisieIdentifiants = new Ralbenex.Common.Authentification.WinUI.UCSaisieIdentifiants();
            this.ucConnexionWS = new Ralbenex.Common.Authentification.WinUI.UCConnexionWS();
            this.SuspendLayout();
            // 
            // ucSaisieCodeClient
            // 
            this.ucSaisieCodeClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ucSaisieCodeClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSaisieCodeClient.Location = new System.Drawing.Point(0, 0);
            this.ucSaisieCodeClient.Name = "ucSaisieCodeClient";
            this.ucSaisieCodeClient.Size = new System.Drawing.Size(694, 554);
            this.ucSaisieCodeClient.TabIndex = 0;
            this.ucSaisieCodeClient.Visible = false;
            // 
            // ucSaisieIdentifiants
            // 
            this.ucSaisieIdentifiants.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ucSaisieIdentifiants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSaisieIdentifiants.Location = new System.Drawing.Point(0, 0);
            this.ucSaisieIdentifiants.Name = "ucSaisieIdentifiants";
            this.ucSaisieIdentifiants.Size = new System.Drawing.Size(694, 554);
            this.ucSaisieIdentifiants.TabIndex = 2;
            this.ucSaisieIdentifiants.Visible = false;
            // 
            // ucConnexionWS
            // 
            this.ucConnexionWS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ucConnexionWS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConnexionWS.Location = new System.Drawing.Point(0, 0);
            this.ucConnexionWS.Name = "ucConnexionWS";
            this.ucConnexionWS.Size = new System.Drawing.Size(694, 554);
            this.ucConnexionWS.TabIndex = 3;
            this.ucConnexionWS.Visible = false;
            // 
            // MarqueurForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 554);
            this.ControlBox = false;
            this.Controls.Add(this.ucSaisieIdentifiants);
            this.Controls.Add(this.ucSaisieCodeClient);
            this.Controls.Add(this.ucConnexionWS);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 560);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 560);
            this.Name = "MarqueurForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LicenceForm_FormClosing);
            this.Load += new System.EventHandler(this.LicenceForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion

        /// <summary>
        /// Turns raw window messages into static MouseEventHandler events so the form can react to
        /// mouse input over any of its child controls.
        /// </summary>
        private class MouseMessageFilter : IMessageFilter
        {
            #region Global variables
            private const int WM_MOUSEMOVE = 0x0200;
            private const int WM_MOUSEDOWN = 0x0201;
            private const int WM_MOUSEUP = 0x0202;
            /// <summary>
            /// Each backing field starts as an empty delegate. Because that delegate stays in the
            /// invocation list after every real handler is removed, PreFilterMessage can invoke the
            /// field without a null check.
            /// </summary>
            private static MouseEventHandler _mouseMove = delegate { };
            private static MouseEventHandler _mouseDown = delegate { };
            private static MouseEventHandler _mouseUp = delegate { };
            #endregion

            #region Events
            public static event MouseEventHandler MouseMove
            {
                add
                {
                    // This is a lock-free add: combine the handler with a snapshot and publish it
                    // with CompareExchange only if the field still holds that snapshot; otherwise,
                    // retry with the value found. Every other accessor below follows the same
                    // pattern, using Delegate.Remove for removal.
                    MouseEventHandler mouseMove = _mouseMove;
                    MouseEventHandler previous;
                    do
                    {
                        previous = mouseMove;
                        MouseEventHandler combined = (MouseEventHandler)Delegate.Combine(previous, value);
                        mouseMove = System.Threading.Interlocked.CompareExchange(ref _mouseMove, combined, previous);
                    } while (mouseMove != previous);
                }
                remove
                {
                    MouseEventHandler mouseMove = _mouseMove;
                    MouseEventHandler previous;
                    do
                    {
                        previous = mouseMove;
                        MouseEventHandler removed = (MouseEventHandler)Delegate.Remove(previous, value);
                        mouseMove = System.Threading.Interlocked.CompareExchange(ref _mouseMove, removed, previous);
                    } while (mouseMove != previous);
                }
            }

            public static event MouseEventHandler MouseDown
            {
                add
                {
                    MouseEventHandler mouseDown = _mouseDown;
                    MouseEventHandler previous;
                    do
                    {
                        previous = mouseDown;
                        MouseEventHandler combined = (MouseEventHandler)Delegate.Combine(previous, value);
                        mouseDown = System.Threading.Interlocked.CompareExchange(ref _mouseDown, combined, previous);
                    } while (mouseDown != previous);
                }
                remove
                {
                    MouseEventHandler mouseDown = _mouseDown;
                    MouseEventHandler previous;
                    do
                    {
                        previous = mouseDown;
                        MouseEventHandler removed = (MouseEventHandler)Delegate.Remove(previous, value);
                        mouseDown = System.Threading.Interlocked.CompareExchange(ref _mouseDown, removed, previous);
                    } while (mouseDown != previous);
                }
            }

            public static event MouseEventHandler MouseUp
            {
                add
                {
                    MouseEventHandler mouseUp = _mouseUp;
                    MouseEventHandler previous;
                    do
                    {
                        previous = mouseUp;
                        MouseEventHandler combined = (MouseEventHandler)Delegate.Combine(previous, value);
                        mouseUp = System.Threading.Interlocked.CompareExchange(ref _mouseUp, combined, previous);
                    } while (mouseUp != previous);
                }
                remove
                {
                    MouseEventHandler mouseUp = _mouseUp;
                    MouseEventHandler previous;
                    do
                    {
                        previous = mouseUp;
                        MouseEventHandler removed = (MouseEventHandler)Delegate.Remove(previous, value);
                        mouseUp = System.Threading.Interlocked.CompareExchange(ref _mouseUp, removed, previous);
                    } while (mouseUp != previous);
                }
            }
            #endregion

            #region Methods
            public bool PreFilterMessage(ref Message m)
            {
                // Coordinates come from Control.MousePosition in screen space, not from the
                // message itself. Handlers receive a null sender, no button, and zero clicks and
                // delta.
                Point position = Control.MousePosition;
                switch (m.Msg)
                {
                    case WM_MOUSEDOWN:
                        _mouseDown(null, new MouseEventArgs(MouseButtons.None, 0,
                            position.X, position.Y, 0));
                        break;
                    case WM_MOUSEMOVE:
                        _mouseMove(null, new MouseEventArgs(MouseButtons.None, 0,
                            position.X, position.Y, 0));
                        break;
                    case WM_MOUSEUP:
                        _mouseUp(null, new MouseEventArgs(MouseButtons.None, 0,
                            position.X, position.Y, 0));
                        break;
                }
                // Always allow message to continue to the next filter control
                return false;
            }
            #endregion
        }
    }
}
