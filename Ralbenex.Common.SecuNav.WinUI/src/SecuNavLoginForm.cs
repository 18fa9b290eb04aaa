/*
 * Login dialog that, once its embedded login control reports a successful authentication, can
 * build the application's main form by reflection from MainFormType and hand it to an
 * ApplicationContext as its main form. The form keeps itself hidden until its window handle
 * exists, asks the control to verify the login when it loads, and, if the authentication flag is
 * still false after that check, creates the main form ahead of time on the first application idle.
 * The authentication handler reuses that instance or creates a new one, raises the before and
 * after events around it, and then destroys its own handle. The generic subclass fixes
 * MainFormType to T, and the non-generic one turns off the main form step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Threading;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.WinUI;

namespace Ralbenex.Common.SecuNav.WinUI
{
	/// <summary>
	/// Form pour l'ouverture de session
	/// </summary>
	public partial class SecuNavLoginBaseForm : Form
	{
		/// <summary>
		/// Set by the authentication handler and read in OnLoad right after VerifyLogin, so the
		/// idle-time creation is skipped if authentication has already happened.
		/// </summary>
		private bool _authentifie = false;
		private ApplicationContext _appContext;
		private Form _appMainForm;
		/// <summary>
		/// Becomes true only after the idle handler has created the main form, which lets the
		/// authentication handler reuse that instance instead of building another.
		/// </summary>
		private bool _appMainFormLoaded;
		private Type _mainFormType = typeof(Form);

		/// <summary>
		/// Event trigger when user click on [Cancel]
		/// </summary>
		public event EventHandler LoginAnnule;

		/// <summary>
		/// Event triggered after the logon but before the main form is loadded
		/// </summary>
		public event EventHandler AvantChargementFormPrincipale;

		/// <summary>
		/// Event triggered ater both logon and  main form have been loaded
		/// </summary>
		public event EventHandler ApresChargementFormPrincipale;

		/// <summary>
		/// Reference of the singleton
		/// </summary>
		public static SecuNavLoginBaseForm LoginForm;

		[Browsable(false)]
		public Type MainFormType
		{
			get { return _mainFormType; }
			set { _mainFormType = value; }
		}

		/// <summary>
		/// When false, no main form is created or shown; the non-generic SecuNavLoginForm overrides
		/// this to false.
		/// </summary>
		protected virtual bool ShowAppFormAfterSuccessfullLogin
		{
			get { return true; }
		}

		public bool ShowSeSouvenirDeMonCompte
		{
			get { return LoginControl.ShowSeSouvenirDeMonCompte; }
			set { LoginControl.ShowSeSouvenirDeMonCompte = value; }
		}

		[DefaultValue(true)]
		public bool AfficherDernierNomDUtilisateur
		{
			get { return LoginControl.AfficherDernierNomDUtilisateur; }
			set { LoginControl.AfficherDernierNomDUtilisateur = value; }
		}

		[DefaultValue(false)]
		public bool UtiliserActiveDirectory { get; set; }

		public SecuNavLoginBaseForm(ApplicationContext ctx)
			: this()
		{
			try
			{
				_appContext = ctx;
			}
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
		}

		public SecuNavLoginBaseForm(ApplicationContext ctx, string formTitle)
			: this(ctx)
		{
			try
			{
				Text = formTitle;
			}
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
		}

		protected SecuNavLoginBaseForm()
		{
			try
			{
				InitializeComponent();
				// The static field points at the most recently constructed instance; each new
				// construction replaces it.
				LoginForm = this;
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			Hide();
			base.OnHandleDestroyed(e);
		}

		protected SecuNavLoginBaseForm(string formTitle)
			: this()
		{
			try
			{
				Text = formTitle;
            }
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
		}

		/// <summary>
		/// While no handle exists, the base handler is not called and a form that became visible is
		/// set back to hidden.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			if (IsHandleCreated)
			{
				//only run the code the first time
				base.OnVisibleChanged(e);
			}
			else if (Visible)
			{
				Visible = false;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if(!DesignMode)
			{
				if (StyleManager.Style.FontsNormal != null)
					Font = StyleManager.Style.FontsNormal;

				if (StyleManager.Style.MainFormBackColor != Color.Empty)
					BackColor = StyleManager.Style.MainFormBackColor;

                if (!this.ShowSeSouvenirDeMonCompte)
                    this.Height = this.Height - 40;

				LoginControl.VerifyLogin(UtiliserActiveDirectory);

				// Subscribing to Idle defers creating the main form until the message loop has
				// nothing else to process.
				if (!_authentifie && ShowAppFormAfterSuccessfullLogin)
				{
					Application.Idle += new EventHandler(Application_Idle);
				}
			}
		}

        private void Application_Idle(object sender, EventArgs e)
		{
			if (MainFormType == null)
				throw new Exception("MainFormType n'est pas assigné");
			// Unsubscribing before creating the form limits this to one creation, even though Idle
			// fires repeatedly.
			Application.Idle -= Application_Idle;
			CreateMainForm();
			_appMainFormLoaded = true;
		}


		private void CreateMainForm()
		{
			// Activator needs a public parameterless constructor; the new() constraint on
			// SecuNavLoginForm<T> guarantees one for T.
			object o = Activator.CreateInstance(MainFormType);
			_appMainForm = o as Form;
			if (_appMainForm == null)
				throw new Exception("Impossible de créer la Form " + MainFormType.ToString());
		}

		private void LoginControl_UtilisateurAuthentifié(object sender, EventArgs e)
		{
			try
			{
                _authentifie = true;
				if(AvantChargementFormPrincipale!=null)
					AvantChargementFormPrincipale(this,null);

				if (ShowAppFormAfterSuccessfullLogin && _appContext != null)
				{
					// A new main form is built if none was created on idle or if the earlier one
					// has since been disposed.
					if (!_appMainFormLoaded || _appMainForm == null || _appMainForm.IsDisposed)
						CreateMainForm();
					if (_appMainForm != null && !_appMainForm.IsDisposed && !_appMainForm.Disposing)
					{
						_appContext.MainForm = _appMainForm;
						_appContext.MainForm.Show();
					}
					else
					{
						this.DestroyHandle();
					}
				}

				if(ApresChargementFormPrincipale!=null)
					ApresChargementFormPrincipale(this,null);

                // Destroying the handle goes through OnHandleDestroyed, which hides this form.
                this.DestroyHandle();
			}
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
		}
		

		private void SecuNavLoginForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Closing raises LoginAnnule only when the current thread principal is not
				// authenticated.
				if(!Thread.CurrentPrincipal.Identity.IsAuthenticated)
				{
					if (LoginAnnule != null)
						LoginAnnule(this, null);
				}
			}
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
		}

		private void LoginControl_LoginAnnulé(object sender, EventArgs e)
		{
			try
			{
				if (LoginAnnule != null)
					LoginAnnule(this, null);
				Close();
			}
            catch (Exception ex)
            {
                ExceptionHelper.HandleException("SecuNav : Module sécurité", MethodBase.GetCurrentMethod(), ex);
            }
		}

		public void ChangerUtilisateur() //Ajouté V3.0.3.0
		{
			Form mainclose = _appContext.MainForm;
			// Close the old main form only after pointing the context at the login form, because
			// ApplicationContext ends the message loop when its MainForm closes.
			_appContext.MainForm = this; // Evite la fermeture de l'application par le main
			mainclose.Close();
			ElementNavigation.ViderCache();
			//Si le main a refusé la fermeture (cas des modifications non enregistrées ?), on reopen le main
            if (mainclose.IsDisposed)
			{
				// The old main form really closed, so the user is disconnected and the login form
				// is shown again as a modal dialog.
				Utilisateur.DeconnecterUtilisateurConnecte();
				this.Visible = false;
				this.ShowDialog();
			}
			else
			{
				// The main form refused to close, so the context gets it back as its main form.
				_appContext.MainForm = mainclose;
			}
		}
	}

	public class SecuNavLoginForm<T> : SecuNavLoginBaseForm
		where T:Form, new()
	{
		protected SecuNavLoginForm()
		{
			// Every constructor sets MainFormType to T, so the idle and authentication handlers
			// build a T.
			MainFormType = typeof(T);
		}

		public SecuNavLoginForm(ApplicationContext ctx)
			: base(ctx)
		{
			MainFormType = typeof(T);
		}

		public SecuNavLoginForm(ApplicationContext ctx, string formTitle)
			:base(ctx,formTitle)
		{
			MainFormType = typeof(T);
		}

		protected SecuNavLoginForm(string formTitle)
			:base(formTitle)
		{
			MainFormType = typeof(T);
		}
	}

	public class SecuNavLoginForm : SecuNavLoginForm<Form>
	{
		public SecuNavLoginForm()
		{
		}

		public SecuNavLoginForm(string formTitle)
			:base(formTitle)
		{
		}

		protected override bool ShowAppFormAfterSuccessfullLogin
		{
			get
			{
				return false;
			}
		}
	}
}
