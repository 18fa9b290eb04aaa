using System;

using System.Threading.Tasks;

using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.DataContracts.Extensions;
using Ralbenex.GALRONEX.Services.DTO.Extensions;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;

namespace Ralbenex.GALRONEX.Business.Controler
{
	/// <summary>
	///     Classe permettant de retrouver l'état d'un acte micen
	/// </summary>
	public class GetEtatActeController : IDisposable
	{
		#region ***** Champs

		private GetEtatActeViewModel _vm;
		private ProjetSignature _contexte;
		private bool _splashScreenOwner;
		private ProgressionViewModel _progression;

		#endregion


		#region ***** Constructeurs

		/// <summary>
		///     Constructeur par défaut privé
		/// </summary>
		private GetEtatActeController() { }

		/// <summary>
		///     Constructeur
		/// </summary>
		/// <param name="contexte">Objet contexte</param>
		/// <param name="vm">ViewModel de la fenêtre</param>
		/// <param name="progression">Objet permettant d'afficher la progression de l'opération</param>
		/// <param name="splashScreenOwner">True si la classe doit afficher elle-même le splash screen (défaut)</param>
		public GetEtatActeController( ProjetSignature contexte, GetEtatActeViewModel vm,
									  ProgressionViewModel progression, bool splashScreenOwner = true )
		{
			this._contexte = contexte;
			this._vm = vm;
			this._splashScreenOwner = splashScreenOwner;
			this._progression = progression;
		}

		#endregion


		#region ***** Méthodes publics

		/// <summary>
		///     Méthode qui gère la recherche de l'état d'un acte micen
		/// </summary>
		public async Task GetEtatActe()
		{
			try
			{
				if( this._splashScreenOwner )
				{
					this._contexte.StartSplashScreenRalbenex( this._progression );
				}

				// Clear the previous result first, so a failed run never leaves a stale state or
				// message in the view model.
				this._vm.ErreurMessage = null;
				this._vm.EtatMicen = EtatMicen.Inconnu;

				// Settings are checked before SAServeur is started, so invalid input fails without
				// launching the server.
				this.ControlerParametres();
				this.StartSAServeur();

				await this.RechercheEtatActe();

				if( this._splashScreenOwner )
				{
					this._contexte.CloseSplashScreenRalbenex();
				}
			}
			catch( Exception ex )
			{
				// The splash screen is closed on both paths rather than in a finally block, so any
				// new exit path must close it too.
				if( this._splashScreenOwner )
				{
					this._contexte.CloseSplashScreenRalbenex();
				}

				OSFErreurArgs args = OSFErreurArgs.OSFError( this._vm.ChronoOffice, this._vm.ChronoMicen,
															 Evenements.MicenErreurServiceEtatActe,
															 Erreurs.MicenErreurRetrouverEtatActe, string.Empty,
															 true, ex );
				// Only a controller that owns the splash screen shows an alert window. Otherwise
				// the error is still notified and left in ErreurMessage for the caller.
				args.ShowAlertWindow = this._splashScreenOwner;
				this._contexte.NotifierErreur( args );
				this._vm.ErreurMessage = Erreurs.MicenErreurRetrouverEtatActe.GetDescription() + " " + ex.Message;
			}
		}

		#endregion


		#region ***** Méthodes privés

		/// <summary>
		///     Méthode permettant de démarrer SAServeur
		/// </summary>
		private void StartSAServeur()
		{
			if( this._splashScreenOwner )
				this._progression?.Notify( "Lancement de SAServeur..." );

			if( !SAServeurController.StartSAServeur() )
				throw new ApplicationException( "Merci de bien vouloir réessayer après le démarrage de SAServeur." );
		}


		/// <summary>
		///     Méthode pour contrôler les paramètres
		/// </summary>
		private void ControlerParametres()
		{
			if( this._splashScreenOwner )
				this._progression?.Notify( "Contrôles..." );

			// Check returns the error text, or a null or blank string when the settings are valid.
			string message = this._vm.UserParametres.Check();
			if( !string.IsNullOrWhiteSpace( message ) )
				throw new ApplicationException( message );

			// Only the chrono-micen is required here; the chrono-office is only passed to the
			// error report.
			if( string.IsNullOrWhiteSpace( this._vm.ChronoMicen ) )
				throw new ApplicationException( "Le numéro chrono-micen est inconnu." );
		}


		/// <summary>
		///     Méthode qui gère la recherche de l'état d'un acte micen
		/// </summary>
		private async Task RechercheEtatActe()
		{
			if( this._splashScreenOwner )
				this._progression?.Notify( "Recherche de l'état Micen..." );

			using( GetEtatActeRequestViewModel service = new GetEtatActeRequestViewModel( Preferences.Preferences.Instance.CurrentMonitor, this._vm.ChronoMicen, this._vm.UserParametres.Logiciel, this._vm.Environnement ) )
			{
				await service.ExecuteServiceAction();
				// Cancellation is tested before Success, so a cancelled request is reported as
				// cancelled rather than as not found.
				if( service.IsCancelled )
					throw new ApplicationException( "La demande a été annulée." );

				if( !service.Success )
					throw new ApplicationException( $"L'état de l'acte micen n° {this._vm.ChronoMicen} n'a pas été retrouvé." );

				// A successful call that returns another response type raises no exception. The
				// state is reset to Inconnu and a message is set, so no error is notified.
				if( service.ServiceReponse is GetEtatActeResponse ret )
				{
					this._vm.EtatMicen = ret.EtatMicen.ToEtatMicen();
				}
				else
				{
					this._vm.EtatMicen = EtatMicen.Inconnu;
					this._vm.ErreurMessage = $"Le service s'est exécuté mais n'a pas fourni l'état de l'acte Micen {this._vm.ChronoMicen}";
				}
			}
		}

		#endregion


		#region IDisposable

		// Flag: Has Dispose already been called?
		private bool disposed = false;

		/// <summary>
		///     Dispose
		/// </summary>
		public void Dispose() => this.Dispose( true );

		/// <summary>
		///     Méthode permettant de disposer les ressources du contrôleur
		/// </summary>
		/// <param name="disposing">Indique si la méthode est appellée par Dispose</param>
		private void Dispose( bool disposing )
		{
			// Check to see if Dispose has already been called.
			if( this.disposed )
				return;

			if( disposing )
			{
			}

			// Indiquer que la méthode Dispose a déjà été appelée.
			this.disposed = true;
		}

		#endregion
	}
}
