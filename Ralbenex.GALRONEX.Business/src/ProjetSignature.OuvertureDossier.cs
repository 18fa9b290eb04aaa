#region NameSpaces

using Ralbenex.GALRONEX.Business.Extensions;
using Ralbenex.GALRONEX.Business.ResultTasks;
using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using Ralbenex.GALRONEX.Services.LRA;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;
using Ralbenex.GALRONEX.Services.OpenTrust;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

#endregion

namespace Ralbenex.GALRONEX.Business
{
  #region ProjetSignature

  public partial class ProjetSignature : INotifyPropertyChanged
  {
#if DOUBLON // kept copies in ProjetSignature.cs (MoveActeAsync there has the order 012 calls)
    #region RecupererDossierMicen

    /// <summary>
    /// Gets the deed to sign from the local store or the registry. When a deed is open, it then
    /// either reloads that deed or leaves the new version pending confirmation.
    /// </summary>
    private async Task<TaskResultBase<GetDossierMicenASignerContractReponse>> RecupererDossierMicen(Logiciel logiciel,
                                                                                                    DossierMicenKeyParametres dossierMicenKeyLRA,
                                                                                                    ProgressionViewModel progression,
                                                                                                    bool askConfirmation,
                                                                                                    bool forceRecuperation)
    {
      progression?.Notify("Analyse du dossier et synchronisation...");
      Trace.TraceInformation("RecupererDossierMicen() - Analyse...");

      TaskResultBase<GetDossierMicenASignerContractReponse> retour = new TaskResultBase<GetDossierMicenASignerContractReponse>()
      {
        ReponseLRA = new GetDossierMicenASignerContractReponse(dossierMicenKeyLRA.ChronoOffice)
      };

      DossierMicenParametres dossierMicenLocalLast = this.GetDossierMicenLocalLast(dossierMicenKeyLRA.ChronoOffice);
      Trace.TraceInformation("RecupererDossierMicen() -> ChronoOffice:" + dossierMicenKeyLRA.ChronoOffice + ", DossierMicenLocalLast.DateDerniereModificationActeASigner=" + dossierMicenLocalLast?.DateDerniereModificationActeASigner.datestring + ", DossierMicenKeyLRA.DateDerniereModificationActeASigner:" + dossierMicenKeyLRA?.DateDerniereModificationActeASigner.datestring);

      DossierMicenParametres dossierMicenLast = null;
      // The registry copy is fetched when forced, when no local copy exists, or when the registry
      // date is strictly later than the local one. Equal dates keep the local copy.
      bool recupererDepuisLRA = forceRecuperation || dossierMicenLocalLast == null || dossierMicenKeyLRA.DateDerniereModificationActeASigner.Superieur(dossierMicenLocalLast.DateDerniereModificationActeASigner);
      if (!recupererDepuisLRA)
      {
        // Le dossier Micen local est à jour.
        Trace.TraceInformation("RecupererDossierMicen() -> Conserver la version locale");
        dossierMicenLast = dossierMicenLocalLast;
        retour.ReponseLRA.DossierMicenASigner = dossierMicenLocalLast;
        retour.SetSuccess();
      }
      else
      {
        Trace.TraceInformation("RecupererDossierMicen() -> Récupérer la version du LRA");
        progression?.Notify("Récupération de la dernière version du dossier Micen...");
        // This replaces the whole result built above, so on this path ReponseLRA comes only from
        // the service.
        retour = await ServicesLRAGetHelper.GetDossierMicenASignerAsync(logiciel.BaseAddressLRA, dossierMicenKeyLRA);
        if (retour.Success)
        {
          // The registry can answer that the local copy is current. The local copy is then used,
          // and it can be null when there was none or when retrieval was forced.
          if (retour.ReponseLRA.VersionLocaleAJour)
          {
            // Le dossier Micen local est à jour.
            Trace.TraceInformation("RecupererDossierMicen() -> La récupération du dossier Micen a réussi et retour.ReponseLRA.VersionLocaleAJour = true");
            dossierMicenLast = dossierMicenLocalLast;
          }
          else
          {
            Trace.TraceInformation("RecupererDossierMicen() -> La récupération du dossier Micen a réussi et retour.ReponseLRA.VersionLocaleAJour = false");
            dossierMicenLast = retour.ReponseLRA.DossierMicenASigner;

          }

          if (dossierMicenLast == null)
          {
            Trace.TraceInformation("RecupererDossierMicen() -> ... MAIS dossierMicenLast == null");
          }

        }
        else
        {
          Trace.TraceInformation("RecupererDossierMicen() -> La récupération du dossier Micen a échoué");
        }
        progression?.Notify("");
      }

      // Reloader le dossier signer avec les version LRA si il exite une nouvelle version.
      if (OSFModel != null && retour.Success && dossierMicenLast != null)
      {
        Trace.TraceInformation("RecupererDossierMicen() -> DateLRA = " + dossierMicenLast.DateDerniereModificationActeASigner.datestring + ", DateOSF " + OSFModel.DossierMicen.Key.DateDerniereModificationActeASigner.datestring);
        if (askConfirmation)
        {
          Trace.TraceInformation("RecupererDossierMicen() -> Demander confirmation avant de remplacer le dossier.");
          // The new version is stored as pending. ReloadActeASignerAsync called without a deed
          // picks it up later.
          OSFModel.NouvelleVersionActeASignerEnvoyeeParLRA = dossierMicenLast;
        }
        else
        {
          Trace.TraceInformation("RecupererDossierMicen() -> Ne pas demander confirmation avant de remplacer le dossier. Recharger le dossier immédiatement.");
          await ReloadActeASignerAsync(dossierMicenLast, progression);
        }
      }
      Trace.TraceInformation("RecupererDossierMicen() -> FIN");
      return retour;
    }

    #endregion RecupererDossierMicen

    #region ReloadActeASigner

    public async Task ReloadActeASignerAsync(DossierMicenParametres dossierMicen = null, ProgressionViewModel progression = null)
    {
      progression?.Notify("Rechargement...");
      // With no deed given, it reloads the pending version set by RecupererDossierMicen.
      if (dossierMicen == null) dossierMicen = OSFModel.NouvelleVersionActeASignerEnvoyeeParLRA;

      // Mettre en cache les propriétés les plus importantes du PDF avant d'écraser le pdf avec une nouvelle version sinon on perds les etats de signature.
      CacheDocumentsProperties();

      // The arguments are read before OuvrirDossierAsync runs Reset. The current user settings and
      // offline flag therefore carry over to the reopened deed.
      await OuvrirDossierAsync(dossierMicen, OSFModel.UserParametres, OSFHorsConnexion, true, progression);
    }

    #endregion ReloadActeASignerAsync

    #region ListeSeancesSignatureADistanceAsync

    /// <summary>
    /// Lists remote signing sessions for model.Etat. A null Etat means every state, queried one
    /// after another and merged into one list.
    /// </summary>
    public async Task ListeSeancesSignatureADistanceAsync(ListeSeancesSignatureADistanceViewModel model)
    {
      if (model.Etat != null)
      {
        ListeSeancesSignatureADistanceByEtatAsync(model);
      }
      else
      {
        // Si $Etat == null, c'est que l'on souhaite avoir toutes les séances, 
        // on boucle donc sur la récupération des séances par état et on 
        // accumule les résultat dans une liste unique à la fin.
        ListeSeancesSignatureADistance ListSeanceSignatureADistance = new ListeSeancesSignatureADistance();
        // The model is reused for each state. Etat stays on the last state afterwards instead of
        // going back to null.
        model.Etat = EtatSeanceSignatureADistance.CREE;
        ListeSeancesSignatureADistanceByEtatAsync(model);
        // A state whose call fails adds nothing and does not stop the other states. Success ends
        // up reflecting only the last call.
        if (model.Success) ListSeanceSignatureADistance.Ajouter(model.ListeSeances);

        model.Etat = EtatSeanceSignatureADistance.TERMINEE;
        ListeSeancesSignatureADistanceByEtatAsync(model);
        if (model.Success) ListSeanceSignatureADistance.Ajouter(model.ListeSeances);

        model.Etat = EtatSeanceSignatureADistance.PLANIFIEE;
        ListeSeancesSignatureADistanceByEtatAsync(model);
        if (model.Success) ListSeanceSignatureADistance.Ajouter(model.ListeSeances);

        model.Etat = EtatSeanceSignatureADistance.EN_COURS;
        ListeSeancesSignatureADistanceByEtatAsync(model);
        if (model.Success) ListSeanceSignatureADistance.Ajouter(model.ListeSeances);

        model.Etat = EtatSeanceSignatureADistance.ANNULEE;
        ListeSeancesSignatureADistanceByEtatAsync(model);
        if (model.Success) ListSeanceSignatureADistance.Ajouter(model.ListeSeances);

        model.Etat = EtatSeanceSignatureADistance.FICHIER_FINAL_EN_ATTENTE;
        ListeSeancesSignatureADistanceByEtatAsync(model);
        if (model.Success) ListSeanceSignatureADistance.Ajouter(model.ListeSeances);

        model.Etat = EtatSeanceSignatureADistance.FICHIER_FINAL_CLOTURE;
        ListeSeancesSignatureADistanceByEtatAsync(model);
        if (model.Success) ListSeanceSignatureADistance.Ajouter(model.ListeSeances);

        // This replaces the last state's list with all the lists gathered above.
        model.ListeSeances = ListSeanceSignatureADistance;
      }

    }

    #endregion ListeSeancesSignatureADistanceAsync

    #region MoveActe

    /// <summary>
    /// Moves a deed to another storage place. The outcome is reported through ErreurMessage, which
    /// is null on success.
    /// </summary>
    public async Task MoveActeAsync(MoveActeViewModel moveActeViewmodel, ProgressionViewModel progression)
    {
      //Controle de la clé réal
      if (!CleValidePourMoveActe(progression, moveActeViewmodel.Crpcen, out string myError))
      {
        OSFErreurArgs errorMove = OSFErreurArgs.OSFError(moveActeViewmodel.ChronoOffice, moveActeViewmodel.ChronoMicen, Evenements.exceptionMetier, Erreurs.TransfoMoveActe_CleRealInvalide, myError);
        NotifierErreur(errorMove);
        moveActeViewmodel.ErreurMessage = myError;
        return;
      }

      // The request is disposed once its response has been read.
      using (var request = new MoveActeRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, moveActeViewmodel.ChronoMicen, moveActeViewmodel.LieuStockage, moveActeViewmodel.Environnement))
      {
        this.OnServiceRequestView(request, null);
        if (request.Success)
        {
          // Clears any message left by an earlier attempt.
          moveActeViewmodel.ErreurMessage = null;
        }
        else
        {
          moveActeViewmodel.ErreurMessage = $"Le déplacement de l'acte Micen {moveActeViewmodel.ChronoMicen} a échoué. {request.ServiceReponse.ErreurMetier}";
        }
      }
    }

    #endregion MoveActe
#endif

    #region OuvrirDossierAsync

    /// <summary>
    /// (Appelée à l'ouverture d'un projet nouveau ou à partir des préférences)
    /// 
    /// Lire la clé Real.
    /// OSFModelFactory.CreateFrom() -> Charger les données du projet.
    /// UpdateLocalDatabase() -> Mettre à jour la base locale.
    /// CompleterDossierAsync() -> Compléter le dossier.
    /// NotifierEvenementSimple(EvenementOSF.ProjectOpened) -> Notifier IHM que le projet à été ouvert.
    /// </summary>
    /// <param name="dossierParametres"></param>
    /// <param name="userParametres"></param>
    /// <param name="osfHorsConnexion"></param>
    /// <param name="mainWindowVisible"></param>
    /// <param name="progression"></param>
    /// <returns></returns>
    public async Task<OSFErreurArgs> OuvrirDossierAsync(DossierMicenParametres dossierParametres,
                                                        UserParametres userParametres,
                                                        bool osfHorsConnexion,
                                                        bool mainWindowVisible,
                                                        ProgressionViewModel progression)
    {
      OSFErreurArgs erreur = null;
      progression?.Notify("...");

      // Reset runs before the flags are set, so these two values survive it.
      Reset();
      this.OSFHorsConnexion = osfHorsConnexion;
      this.MainWindowVisible = mainWindowVisible;

      // Notifier le démarrage
      await NotifierEvenementSimple(Evenements.demarrage, userParametres.Logiciel.BaseAddressLRA);

      if (erreur == null)
      {
        progression?.Notify("Lecture de la clé Real...");
        CleRealManager.Instance.LireCleReal(false, false);
      }

      // Charger les données du projet :
      if (erreur == null)
      {
        progression?.Notify("Chargement des données...");
        CreateFromOSFModelTaskResult retour = await OSFModelFactory.CreateFrom(dossierParametres, userParametres, new UserPathes(dossierParametres.ChronoOffice), progression);
        this.OSFModel = retour.OSFModel;
        erreur = retour.Erreur;
      }

      if (erreur == null)
      {
        progression?.SetTitres(OSFModel.GetSplashScreenTitre(), "Ouverture du dossier");
      }

      // Update local database
      if (erreur == null)
      {
        progression?.Notify("Mise à jour de la base...");
        UpdateLocalDatabase(progression, OSFModel.Objet, dossierParametres, OSFModel.UserParametres, dossierParametres.Environnement);
        progression?.Notify("...");
      }

      if (erreur == null)
      {
        // ProjectOpened is set even when CompleterDossierAsync returns an error. In that case the
        // error branch below closes the deed.
        erreur = await CompleterDossierAsync(progression);

        ProjectOpened = true;

        await NotifierEvenementSimple(Evenements.ProjectOpened);
      }

      // En cas d'erreur on affiche l'alerte, on ferme le dossier et on retourne l'erreur.
      if (erreur != null)
      {
        // The alert is forced on whatever error came back before the deed is closed.
        erreur.ShowAlertWindow = true;
        NotifierErreur(erreur);
        await this.FermerDossier(progression, true);
      }
      else
      {
        progression?.Notify("Affichage...");
        // OnProjectLoaded is raised only when every step succeeded.
        OnProjectLoaded?.Invoke(this, OSFEvent(Evenements.ProjectOpened));
      }

      return erreur;
    }

    #endregion OuvrirDossierAsync

    #region ConfirmeFinSeanceLecture

    /// <summary>
    /// Asks for confirmation to end the reading session. This happens only when a deed is open and
    /// the model requests it, and only after the local check and, when online, the registry check
    /// allow it.
    /// </summary>
    public async Task ConfirmeFinSeanceLectureAsync()
    {
      if (OSFModel != null && ProjectOpened && OSFModel.UIShowDemanderConfirmationFinSeanceLecture)
      {
        OSFErreurArgs erreur = OSFModel.CanTerminerSeanceLecture();
        if (erreur != null)
        {
          NotifierErreur(erreur);
          return;
        }

        // When offline, only the local check above decides.
        if (!OSFHorsConnexion)
        {
          TaskResultBase<CanTerminerSeanceLectureContractReponse> retour = await ServicesLRAGetHelper.CanTerminerSeanceLectureAsync(BaseAddressLRA, OSFModel.DossierMicen.Key);
          // Only a successful answer that refuses, or that gives no value, blocks the request. A
          // failed or null call falls through to the confirmation below.
          if (retour != null && retour.Success)
          {
            if (retour.ReponseLRA?.CanTerminerSeanceLecture == null || !retour.ReponseLRA.CanTerminerSeanceLecture.Value)
            {
              erreur = OSFErreurArgs.OSFError(ChronoOffice, ChronoMicen, Evenements.DemanderConfirmationFinSeanceLecture, Erreurs.TransfoMoveActe_LRA, retour.ReponseLRA?.CauseRejet);
              NotifierErreur(erreur);
              return;
            }
          }
        }

        OSFModel.DemanderConfirmationFinSeanceLecture();
      }
    }

    #endregion ConfirmeFinSeanceLecture

  }
  #endregion ProjetSignature

}
