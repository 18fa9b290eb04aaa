using System;

using System.Linq;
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
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;

namespace Ralbenex.GALRONEX.Business.Controler
{
	/// <summary>
	///     Classe permettant de retrouver le chrono-micen associé au chrono-office (classe de type référence)
	/// </summary>
	public class GetChronoMicenController : IDisposable
	{
		#region ** Champs

		private GetChronoMicenViewModel _vm;
		private ProjetSignature _contexte;
		private ProgressionViewModel _progression;
		private bool _splashScreenOwner;

		#endregion


		#region ** Constructeurs

		/// <summary>
		///     Constructeur par défaut privé
		/// </summary>
		private GetChronoMicenController() { }

		/// <summary>
		///     Constructeur
		/// </summary>
		/// <param name="contexte">Objet contexte</param>
		/// <param name="vm">ViewModel de la fenêtre</param>
		/// <param name="progression">Objet permettant d'afficher la progression de l'opération</param>
		/// <param name="splashScreenOwner">True si la classe doit afficher elle-même le splash screen (défaut)</param>
		public GetChronoMicenController( ProjetSignature contexte, GetChronoMicenViewModel vm,
										 ProgressionViewModel progression, bool splashScreenOwner = true )
		{
			this._contexte = contexte;
			this._vm = vm;
			this._progression = progression;
			this._splashScreenOwner = splashScreenOwner;
		}

		#endregion


		#region ** Méthodes publiques

		/// <summary>
		///     Méthode qui gère la recherche du chrono-micen associé au chrono-office
		/// </summary>
		public async Task GetChronoMicen()
		{
			try
			{
				if( this._splashScreenOwner )
				{
					this._contexte.StartSplashScreenRalbenex( this._progression );
				}

				this._vm.ErreurMessage = null;
				// Clear the previous results so that on failure the view model, and the error
				// report built from it, never carry values from an earlier lookup.
				this._vm.ChronoMicen = null;
				this._vm.DateSignature = null;

				// Settings are checked before SAServeur is started, so invalid input fails without
				// launching the server.
				this.ControlerParametres();
				this.StartSAServeur();

				await this.RechercherChronoMicen();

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

				OSFErreurArgs args =
					OSFErreurArgs.OSFError( this._vm.ChronoOffice, this._vm.ChronoMicen,
											Evenements.MicenErreurServiceChronoMicen,
											Erreurs.MicenErreurRetrouverChronoMicen, string.Empty, true, ex );

				// Only a controller that owns the splash screen shows an alert window. Otherwise
				// the error is still notified and left in ErreurMessage for the caller.
				args.ShowAlertWindow = this._splashScreenOwner;
				this._contexte.NotifierErreur( args );
				this._vm.ErreurMessage = Erreurs.MicenErreurRetrouverChronoMicen.GetDescription() + " " + ex.Message;
			}
		}

		#endregion


		#region ** Méthodes privées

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

			// The chrono-office is the search key and the only required input.
			if( string.IsNullOrWhiteSpace( this._vm.ChronoOffice ) )
				throw new ApplicationException( "Le numéro chrono-office n'est pas fourni." );
		}


		/// <summary>
		///     Méthode qui gère la recherche du chrono-micen associé au chrono-office
		/// </summary>
		private async Task RechercherChronoMicen()
		{
			if( this._splashScreenOwner )
				this._progression?.Notify( "Recherche du chrono-micen..." );

			using( RechercherActeChronoMicenRequestViewModel service =
					   new RechercherActeChronoMicenRequestViewModel(
						   Preferences.Preferences.Instance.CurrentMonitor,
						   this._vm.ChronoOffice, this._vm.UserParametres.Logiciel, this._vm.Environnement ) )
			{
				await service.ExecuteServiceAction();
				if( service.IsCancelled )
					throw new ApplicationException( "La demande a été annulée." );

				// Cancellation is tested before Success, so a cancelled request is reported as
				// cancelled rather than as not found.
				if( !service.Success )
					throw new ApplicationException(
						$"Le numéro chrono-micen associé au chrono-office {this._vm.ChronoOffice} n'a pas été retrouvé." );

				RechercherActeResponse resp = service.ServiceReponse as RechercherActeResponse;
				// Exactly one deed must match the chrono-office: none and several each raise an
				// error.
				if( resp.Actes == null || !resp.Actes.Any() )
					throw new ApplicationException(
						$"Le numéro chrono-micen n'a pas été retrouvé. Le service n'a retourné aucun acte pour le chrono-office {this._vm.ChronoOffice}." );

				if( resp.Actes != null && resp.Actes.Count > 1 )
					throw new ApplicationException(
						$"Le numéro chrono-micen n'a pas été retrouvé. Le service a retourné plusieurs actes pour le chrono-office {this._vm.ChronoOffice}." );

				// The chrono is stored before its emptiness check. A blank value therefore stays
				// on the view model and is passed to the error report when that check throws.
				string chrono = resp.Actes.First().ChronoMicen;
				this._vm.ChronoMicen = chrono;

				string dateSign = resp.Actes.First().DateSignature;
				// The signing date is optional. A blank or unparsable value leaves DateSignature
				// null and raises no error. TryParse reads the text with the current culture.
				if( !string.IsNullOrWhiteSpace( dateSign ) )
				{
					if( DateTime.TryParse( dateSign, out DateTime tmp ) )
						this._vm.DateSignature = tmp;
				}

				if( string.IsNullOrWhiteSpace( chrono ) )
					throw new ApplicationException(
						$"Le numéro chrono-micen associé au chrono-office {this._vm.ChronoOffice} est vide." );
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
