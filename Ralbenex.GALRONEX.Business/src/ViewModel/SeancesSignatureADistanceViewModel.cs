/*
 * Loads the remote signing sessions of the current office and exposes them to data-bound views,
 * filtered by session state and by whether that office is the instrumenting one.
 * GetListeSeancesByEtat reads the CRPCEN from CleRealManager and hides the list and filter. It
 * then awaits GetListeSeancesByEtatAsync, which fills a temporary
 * ListeSeancesSignatureADistanceViewModel through ProjetSignature and stores its result in
 * SeancesSignatureADistance. Descriptions, counts, the filtered list and CanSign are not stored:
 * each read recomputes them from the list, FiltreEtatSeance, CurrentCrpcen and
 * IsFiltreNotaireParticipant. For that reason, every setter of those inputs raises PropertyChanged
 * for the derived properties that depend on it.
 */
using Ralbenex.GALRONEX.Business.Commands;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using Ralbenex.GALRONEX.Services.OpenTrust;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Ralbenex.GALRONEX.Business.ViewModel
{
	public class SeancesSignatureADistanceViewModel : INotifyPropertyChanged, IDisposable
	{
		#region Variables privées

		/// <summary>
		/// Starts on SEANCE_ACTIVE; together with the participant filter defaulting to true, this
		/// makes CanSign true before any load.
		/// </summary>
		private EtatSeanceSignatureADistance _filtreEtatSeance = EtatSeanceSignatureADistance.SEANCE_ACTIVE;
		private ListeSeancesSignatureADistance _seancesSignatureADistance = null;
		/// <summary>
		/// Backing field of CurrentCrpcen; writing it directly skips the change notifications
		/// raised by the property setter.
		/// </summary>
		public string _currentCrpcen = null;
		/// <summary>
		/// True keeps sessions instrumented by another office (the current office only
		/// participates); false keeps those instrumented by the current office.
		/// </summary>
		private bool _isFiltreNotaireParticipant = true;
		private GetListeSeancesByEtatCommand _getListeSeancesByEtatCommand = new GetListeSeancesByEtatCommand();

		private bool _isListeVisible = false;
		/// <summary>
		/// Only one of the conditions of IsFiltreVisible; the getter also requires at least one
		/// filtered session.
		/// </summary>
		private bool _isFiltreVisible = true;
		private bool _isCrpcenOfficeInstrumentaireVisible = false;

		#endregion

		#region Constructeur

		public SeancesSignatureADistanceViewModel(Services.DataContracts.Internal.UserParametres userParametres, Environnement environnement)
		{
			// No handler can be subscribed yet during construction, so this only leaves the
			// backing field null.
			SeancesSignatureADistance = null;
			UserParametres = userParametres;
			Environnement = environnement;
		}

		#endregion
		
		#region Propriétés

		public Services.DataContracts.Internal.UserParametres UserParametres { get; }
		public Environnement Environnement { get; }
		/// <summary>
		/// Recomputed on every read and never notified, which is consistent because Environnement
		/// is get-only.
		/// </summary>
		public string EnvironnementDescription { get => Environnement.GetDescriptionItemCollection();  }

		public EtatSeanceSignatureADistance FiltreEtatSeance
		{
			get
			{
				return _filtreEtatSeance;
			}
			set
			{
				// No equality check: assigning the same state still raises every notification
				// below.
				_filtreEtatSeance = value;

				NotifyPropertyChanged(nameof(FiltreEtatSeance));
				NotifyPropertyChanged(nameof(NbSeancesFiltreesDescription));
				NotifyPropertyChanged(nameof(SeancesSignatureADistanceFiltrees));

				// mises à jour radiobutton
				NotifyPropertyChanged(nameof(IsFiltreEtatSeanceAucun));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeancePurgee));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeanceSupprimee));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeanceCloturee));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeanceSuspendue));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeanceActive));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeanceInitialisee));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeancePreparee));
				// CanSign depends on the state filter through IsFiltreEtatSeanceActive, so it must
				// be re-raised here.
				NotifyPropertyChanged(nameof(CanSign));
			}
		}

		public ListeSeancesSignatureADistanceItem SeanceSelectionnee { get; private set; }

		/// <summary>
		/// Builds a new list on each read; returns null when there is no data at all, but an empty
		/// list when data exists and nothing matches. Example: three sessions, two ACTIVE of which
		/// one belongs to the current office; with the ACTIVE filter and participant mode on, one
		/// session is returned.
		/// </summary>
		public List<ListeSeancesSignatureADistanceItem> SeancesSignatureADistanceFiltrees
		{
			get
			{
				if(SeancesSignatureADistance?.Liste == null || !SeancesSignatureADistance.Liste.Any()) return null;

				if (IsFiltreNotaireParticipant)
				{
					// Participant mode: sessions whose instrumenting office is not the current
					// CRPCEN.
					return SeancesSignatureADistance?.Liste?.Where(s => s.Etat == FiltreEtatSeance && s.CrpcenOfficeInstrumentaire != CurrentCrpcen)?.ToList();
				}
				else
				{
					// Instrumenting mode: sessions whose instrumenting office is the current
					// CRPCEN.
					return SeancesSignatureADistance?.Liste?.Where(s => s.Etat == FiltreEtatSeance && s.CrpcenOfficeInstrumentaire == CurrentCrpcen)?.ToList();
				}
			}
		}

		public ListeSeancesSignatureADistance SeancesSignatureADistance
		{
			get
			{
				return _seancesSignatureADistance;
			}
			set
			{
				// A null value is accepted and resets every derived description to its "no data"
				// form.
				_seancesSignatureADistance = value;
				NotifyPropertyChanged(nameof(SeancesSignatureADistance));
				NotifyPropertyChanged(nameof(SeancesSignatureADistanceFiltrees));

				NotifyPropertyChanged(nameof(NbSeancesDescription));
				NotifyPropertyChanged(nameof(NbSeancesFiltreesDescription));

				// IsFiltreVisible depends on the filtered list, which has just changed.
				NotifyPropertyChanged(nameof(IsFiltreVisible));

				NotifyPropertyChanged(nameof(EtatSeanceInitialiseeCountDescription));
				NotifyPropertyChanged(nameof(EtatSeancePrepareeCountDescription));
				NotifyPropertyChanged(nameof(EtatSeanceActiveCountDescription));
				NotifyPropertyChanged(nameof(EtatSeanceSuspendueCountDescription));
				NotifyPropertyChanged(nameof(EtatSeanceClotureeCountDescription));
				NotifyPropertyChanged(nameof(EtatSeanceSupprimeeCountDescription));
				NotifyPropertyChanged(nameof(EtatSeancePurgeeCountDescription));
				NotifyPropertyChanged(nameof(EtatSeanceAucunCountDescription));

				NotifyPropertyChanged(nameof(IsFiltreEtatSeanceAucun));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeancePurgee));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeanceSupprimee));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeanceCloturee));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeanceSuspendue));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeanceActive));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeanceInitialisee));
				NotifyPropertyChanged(nameof(IsFiltreEtatSeancePreparee));
				NotifyPropertyChanged(nameof(CanSign));
			}
		}

		public string NbSeancesDescription
		{
			get
			{
				// With two sessions this yields "Office {CurrentCrpcen} - 2 séances"; a null
				// CRPCEN leaves an empty gap after "Office".
				string crpcen = $"Office {CurrentCrpcen} - ";

				if (SeancesSignatureADistance?.Liste == null || !SeancesSignatureADistance.Liste.Any())
					return crpcen+"Aucune séance";
				else if (SeancesSignatureADistance.Liste.Count == 1)
					return crpcen+"1 séance";
				else
					return $"{crpcen}{SeancesSignatureADistance.Liste.Count} séances";
			}
		}

		public string NbSeancesFiltreesDescription
		{
			get
			{
				// Each reference to SeancesSignatureADistanceFiltrees reruns the filter, so one
				// read may build the filtered list up to three times.
				if (SeancesSignatureADistance?.Liste == null || !SeancesSignatureADistance.Liste.Any() || SeancesSignatureADistanceFiltrees == null || !SeancesSignatureADistanceFiltrees.Any())
					return "Aucune séance";
				else if (SeancesSignatureADistanceFiltrees.Count == 1)
					return "1 séance";
				else
					return $"{SeancesSignatureADistanceFiltrees.Count} séances";
			}
		}

		/// <summary>
		/// Independent of SeanceSelectionnee; setting it raises no notification.
		/// </summary>
		public ListeSeancesSignatureADistanceItem SelectedSeanceSignature { get; set; }

		public string CurrentCrpcen
		{
			get
			{
				return _currentCrpcen;
			}
			set
			{
				// Only the total description is re-raised. The filtered views reflect the new
				// value when SeancesSignatureADistance is next assigned, which
				// GetListeSeancesByEtat does after setting this.
				_currentCrpcen = value;
				NotifyPropertyChanged(nameof(CurrentCrpcen));
				NotifyPropertyChanged(nameof(NbSeancesDescription));
			}
		}

		/// <summary>
		/// True only when the ACTIVE state is selected and participant mode is on.
		/// </summary>
		public bool CanSign
		{
			get
			{
				if (IsFiltreEtatSeanceActive == null) return false;

				return IsFiltreEtatSeanceActive.Value && IsFiltreNotaireParticipant;
			}
		}

		public bool IsFiltreNotaireParticipant
		{
			get
			{
				return _isFiltreNotaireParticipant;
			}
			set
			{
				_isFiltreNotaireParticipant = value;
				NotifyPropertyChanged(nameof(IsFiltreNotaireParticipant));
				NotifyPropertyChanged(nameof(CanSign));
				// Switching mode changes which office the filter compares against, so the list,
				// its count and the filter visibility all change.
				NotifyPropertyChanged(nameof(SeancesSignatureADistanceFiltrees));
				NotifyPropertyChanged(nameof(NbSeancesFiltreesDescription));
				NotifyPropertyChanged(nameof(IsFiltreVisible));
			}
		}
		
		#endregion

		#region Commandes

		public GetListeSeancesByEtatCommand GetListeSeancesByEtatCommand
		{
			get
			{
				return _getListeSeancesByEtatCommand;
			}
		}

		/// <summary>
		/// Loading is never blocked by this check.
		/// </summary>
		public bool CanGetListeSeancesByEtat()
		{
			return true;
		}

		/// <summary>
		/// async void: callers cannot await or observe completion. GetListeSeancesByEtatAsync
		/// handles its own exceptions, so this catch mostly covers reading the key and setting the
		/// CRPCEN.
		/// </summary>
		public async void GetListeSeancesByEtat()
		{
			try
			{
				// The key must be read before Crpcen is taken from the manager.
				CleRealManager.Instance.LireCleReal();
				CurrentCrpcen = CleRealManager.Instance.Crpcen;
				// The list and filter stay hidden while loading. The finally block shows them
				// again whatever the outcome, although IsFiltreVisible still reports false when
				// nothing matches.
				IsFiltreVisible = false;
				IsListeVisible = false;
				await GetListeSeancesByEtatAsync();
			}
			catch (Exception ex)
			{
				Trace.TraceException(ex);
				MessageViewModel msg = new MessageViewModel()
				{
					Boutons = MessageViewModel.ActionBoutons.OK,
					Titre = "Séances de signature à distance",
					Message = "Le chargement des séances n'est pas possible car l'OSF ne démarre pas."
				};
				ProjetSignature.Instance.MessageView(msg);
			}
			finally
			{
				IsFiltreVisible = true;
				IsListeVisible = true;
			}
		}


		/// <summary>
		/// The temporary view model is disposed once its result has been copied. On a failed call
		/// the list is cleared; on an exception a message is shown and the previous list is kept.
		/// </summary>
		public async System.Threading.Tasks.Task GetListeSeancesByEtatAsync()
		{
			try
			{
				using (ListeSeancesSignatureADistanceViewModel vm = new ListeSeancesSignatureADistanceViewModel(UserParametres, Environnement))
				{
					await ProjetSignature.Instance.ListeSeancesSignatureADistanceAsync(vm);

					if (!vm.Success)
					{
						var msg = new MessageViewModel()
						{
							Titre = "Séances de signature à distance",
							Message = "Le système n'a pas pu récupérer les séances de signature à distance.",
							Boutons = MessageViewModel.ActionBoutons.OK
						};
						ProjetSignature.Instance.MessageView(msg);
						// Assigning null raises all notifications, so the descriptions show
						// "Aucune séance" and the per-state counts show "-".
						SeancesSignatureADistance = null;
					}
					else
					{
						SeancesSignatureADistance = vm.ListeSeances;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.TraceException(ex);
				MessageViewModel msg = new MessageViewModel()
				{
					Boutons = MessageViewModel.ActionBoutons.OK,
					Titre = "Séances de signature à distance",
					Message = "Le chargement des séances a échoué."
				};
				ProjetSignature.Instance.MessageView(msg);
			}
		}

		#endregion

		#region Méthodes

		public void SelectionnerSeance(ListeSeancesSignatureADistanceItem item)
		{
			// Raises no notification, so bindings on SeanceSelectionnee are not refreshed.
			SeanceSelectionnee = item;
		}

		public bool IsListeVisible
		{
			get
			{
				return _isListeVisible;
			}
			set
			{
				_isListeVisible = value;
				NotifyPropertyChanged(nameof(IsListeVisible));
			}
		}

		public bool IsFiltreVisible
		{
			get
			{
				// Example: with the flag true but every session filtered out, the filter stays
				// hidden.
				return _isFiltreVisible && SeancesSignatureADistanceFiltrees != null && SeancesSignatureADistanceFiltrees.Any();
			}
			set
			{
				_isFiltreVisible = value;
				NotifyPropertyChanged(nameof(IsFiltreVisible));
			}
		}


		public bool IsCrpcenOfficeInstrumentaireVisible
		{
			get
			{
				return _isCrpcenOfficeInstrumentaireVisible;
			}
			set
			{
				_isCrpcenOfficeInstrumentaireVisible = value;
				NotifyPropertyChanged(nameof(IsCrpcenOfficeInstrumentaireVisible));
			}
		}
		#endregion

		#region Implémentation INotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		public void NotifyPropertyChanged(string propertyName)
		{
			// Raised synchronously on the calling thread; does nothing when no handler is
			// attached.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region Implémentation de IDispose

		public void Dispose()
		{
			// Dispose(true) releases nothing, and SuppressFinalize skips finalization.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
		}
		#endregion

		/// <summary>
		/// Création des informations sur le nb de séances par état.
		/// </summary>
		private object EtatSeanceCountDescription(EtatSeanceSignatureADistance etat)
		{
			// "-" means no data was loaded at all, which is distinct from "(0)": data exists but
			// none is in that state.
			if (SeancesSignatureADistance?.Liste == null || !SeancesSignatureADistance.Liste.Any())
				return "-";

			// Once the guard has passed, this list is never null, so count is its size. Example:
			// five sessions with two SUSPENDUE gives "(2)".
			var liste = SeancesSignatureADistance?.Liste?.Where(s => s.Etat ==etat)?.ToList();
			int count = 0;
			if(liste != null)
				count = liste.Count();
			
			return $"({count})";
		}

		public string EtatSeanceInitialiseeCountDescription
		{
			get
			{
				// The helper returns object; interpolation turns it into the string the property
				// exposes.
				return $"{EtatSeanceCountDescription(EtatSeanceSignatureADistance.SEANCE_INITIALISEE)}";
			}
		}

		public string EtatSeancePrepareeCountDescription
		{
			get
			{
				return $"{EtatSeanceCountDescription(EtatSeanceSignatureADistance.SEANCE_PREPAREE)}";
			}
		}

		public string EtatSeanceActiveCountDescription
		{
			get
			{
				return $"{EtatSeanceCountDescription(EtatSeanceSignatureADistance.SEANCE_ACTIVE)}";
			}
		}

		public string EtatSeanceSuspendueCountDescription
		{
			get
			{
				return $"{EtatSeanceCountDescription(EtatSeanceSignatureADistance.SEANCE_SUSPENDUE)}";
			}
		}

		public string EtatSeanceClotureeCountDescription
		{
			get
			{
				return $"{EtatSeanceCountDescription(EtatSeanceSignatureADistance.SEANCE_CLOTUREE)}";
			}
		}

		public string EtatSeanceSupprimeeCountDescription
		{
			get
			{
				return $"{EtatSeanceCountDescription(EtatSeanceSignatureADistance.SEANCE_SUPPRIMEE)}";
			}
		}

		public string EtatSeancePurgeeCountDescription
		{
			get
			{
				return $"{EtatSeanceCountDescription(EtatSeanceSignatureADistance.SEANCE_PURGEE)}";
			}
		}

		public string EtatSeanceAucunCountDescription
		{
			get
			{
				return $"{EtatSeanceCountDescription(EtatSeanceSignatureADistance.SEANCE_AUCUN)}";
			}
		}

		/// <summary>
		/// Nullable bools for radio-button binding; at most one of these eight getters is true at a
		/// time, as each compares against the single FiltreEtatSeance.
		/// </summary>
		public bool? IsFiltreEtatSeanceInitialisee
		{
			get
			{
				return FiltreEtatSeance == EtatSeanceSignatureADistance.SEANCE_INITIALISEE;
			}
			set
			{
				// The assigned value is ignored: any write, including false or null, selects this
				// state, so only the checking button may write it.
				FiltreEtatSeance = EtatSeanceSignatureADistance.SEANCE_INITIALISEE;
			}
		}

		public bool? IsFiltreEtatSeancePreparee
		{
			get
			{
				return FiltreEtatSeance == EtatSeanceSignatureADistance.SEANCE_PREPAREE;
			}
			set
			{
				FiltreEtatSeance = EtatSeanceSignatureADistance.SEANCE_PREPAREE;
			}
		}

		/// <summary>
		/// Read by CanSign to require the ACTIVE state.
		/// </summary>
		public bool? IsFiltreEtatSeanceActive
		{
			get
			{
				return FiltreEtatSeance == EtatSeanceSignatureADistance.SEANCE_ACTIVE;
			}
			set
			{
				// Selecting ACTIVE through this setter re-raises CanSign via FiltreEtatSeance.
				FiltreEtatSeance = EtatSeanceSignatureADistance.SEANCE_ACTIVE;
			}
		}

		public bool? IsFiltreEtatSeanceSuspendue
		{
			get
			{
				return FiltreEtatSeance == EtatSeanceSignatureADistance.SEANCE_SUSPENDUE;
			}
			set
			{
				FiltreEtatSeance = EtatSeanceSignatureADistance.SEANCE_SUSPENDUE;
			}
		}

		public bool? IsFiltreEtatSeanceCloturee
		{
			get
			{
				return FiltreEtatSeance == EtatSeanceSignatureADistance.SEANCE_CLOTUREE;
			}
			set
			{
				FiltreEtatSeance = EtatSeanceSignatureADistance.SEANCE_CLOTUREE;
			}
		}

		public bool? IsFiltreEtatSeanceSupprimee
		{
			get
			{
				return FiltreEtatSeance == EtatSeanceSignatureADistance.SEANCE_SUPPRIMEE;
			}
			set
			{
				FiltreEtatSeance = EtatSeanceSignatureADistance.SEANCE_SUPPRIMEE;
			}
		}

		public bool? IsFiltreEtatSeancePurgee
		{
			get
			{
				return FiltreEtatSeance == EtatSeanceSignatureADistance.SEANCE_PURGEE;
			}
			set
			{
				FiltreEtatSeance = EtatSeanceSignatureADistance.SEANCE_PURGEE;
			}
		}

		public bool? IsFiltreEtatSeanceAucun
		{
			get
			{
				// SEANCE_AUCUN is filtered like any other state, comparing each session's Etat to
				// it.
				return FiltreEtatSeance == EtatSeanceSignatureADistance.SEANCE_AUCUN;
			}
			set
			{
				// Like the other radio setters, ignores the incoming value and always selects
				// SEANCE_AUCUN.
				FiltreEtatSeance = EtatSeanceSignatureADistance.SEANCE_AUCUN;
			}
		}
	}
}
