using Ralbenex.GALRONEX.Business.ViewModel;
using Ralbenex.GALRONEX.Common.IO;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.CommonModel.Dossiers;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.LocalDatabase.Data;
using Ralbenex.GALRONEX.LocalDatabase.Modele.Flux.JSON;
using Ralbenex.GALRONEX.LocalDatabase.Toolbox;
using Ralbenex.GALRONEX.Preferences;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;
using Ralbenex.GALRONEX.Services.OpenTrust;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;
using System;
using DroitsMicen = Ralbenex.GALRONEX.Autorisation.DroitsMicen;
using Log = Ralbenex.GALRONEX.Modele.Evenements.Log;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Common.Image;
using System.Text;
using Ralbenex.GALRONEX.Autorisation;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Acte;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.ActeADistance;
using Ralbenex.GALRONEX.Services.ViewModel;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.ActeADistanceDTO;
using Ralbenex.GALRONEX.PDF.PDFNet;
using Ralbenex.GALRONEX.Services.APIRest;
using Ralbenex.GALRONEX.Services.APIRest.Micen;
using Ralbenex.GALRONEX.Modele.ServicesModel.DTOConverters;
using Ralbenex.GALRONEX.Modele.Validation;

namespace Ralbenex.GALRONEX.Business
{
    /// <summary>
    /// Singleton représentant le projet de signnature en cours d'exécution 
    /// </summary>
    public partial class ProjetSignature : INotifyPropertyChanged
    {
        /// <summary>
        /// Created lazily by Instance under _syncLock. The constructor is private, so Instance is
        /// the only way to obtain the object.
        /// </summary>
        private static ProjetSignature _singleton;

        /// <summary>
        /// Accéder à l'instance unique
        /// </summary>
        public static ProjetSignature Instance
        {
            // Every access takes _syncLock, so the first creation cannot race between threads.
            get
            {
                lock (_syncLock)
                {
                    if (_singleton == null)
                    {
                        lock (_syncLock)
                        {
                            _singleton = new ProjetSignature();
                        }
                    }

                    return _singleton;
                }
            }
        }


        /// <summary>
        /// Appose le cadre de signature
        /// </summary>
        /// <param name="signatureWindowViewModel"></param>
        public void InsertCadreSignature(SignatureWindowViewModel signatureWindowViewModel)
        {
            var source = OSFModel.UserPathes.DiversTempPath;
            var pdfToStamp = signatureWindowViewModel.Recueil.RecueilDocument.CheminDerniereVersion;
            var imageSignatureToUse = signatureWindowViewModel.ImageSignatureToUse;
            // Both the mandatary and the representative of a legal person count as a legal person
            // for the frame.
            var isPersonneMorale = signatureWindowViewModel.Signataire.NaturePartie == NaturePartie.PersonneMoraleMandataire || signatureWindowViewModel.Signataire.NaturePartie == NaturePartie.PersonneMoraleRepresentant;
            // A null signature image means a blank handwritten signature, with no image to stamp.
            var isSignatureManuscritBlanc = (imageSignatureToUse == null);
            double pdfPageHeight = 0;
            ImageFromFile lastPagePreview = null;
            PdfBox cadreSignatureBox = null;
            PdfBox espaceSignatureBox = null;
            double dpiPagePreview = Preferences.Preferences.Instance.DpiPageSignaturePreview;

            // The latest version of the collection is stamped. Page height, preview and the two
            // boxes are returned through the ref arguments, whose starting values are 0 or null.
            signatureWindowViewModel.RecueilAvecCadreSignaturePath = PDFHelper.StampCadreSignature(source,
                                                                                                    pdfToStamp,
                                                                                                    signatureWindowViewModel.CadreSignatureContent,
                                                                                                    imageSignatureToUse,
                                                                                                    isPersonneMorale,
                                                                                                    isSignatureManuscritBlanc,
                                                                                                    dpiPagePreview,
                                                                                                    ref pdfPageHeight,
                                                                                                    ref lastPagePreview,
                                                                                                    ref cadreSignatureBox,
                                                                                                    ref espaceSignatureBox);
            // Receives the same value as ImageSignatureToUse, which is null for a blank signature.
            signatureWindowViewModel.SignatureApposeeByte = signatureWindowViewModel.ImageSignatureToUse;
            signatureWindowViewModel.LastPagePreview = lastPagePreview;
            signatureWindowViewModel.CadreSignatureBox = cadreSignatureBox;
            signatureWindowViewModel.EspaceSignatureBox = espaceSignatureBox;
            signatureWindowViewModel.DpiPagePreview = dpiPagePreview;
            signatureWindowViewModel.PdfPageHeight = pdfPageHeight;
        }

        #region Evénements

        /// <summary>
        /// Evénements délégué à l'application WPF 
        /// L'OSF indique à la vue avec une instance OSFEventArgs ce qu'il faut effectuer
        /// OSF --> VUE
        /// </summary>
        public event EventHandler<OSFEventArgs> OnLaunchConfigurationOSF;
        public event EventHandler<OSFEventArgs> OnStartSplashScreenSimple;
        public event EventHandler<OSFEventArgs> OnCloseSplashScreenSimple;
        public event EventHandler<OSFEventArgs> OnStartSplashScreenRalbenex;
        public event EventHandler<OSFEventArgs> OnCloseSplashScreenRalbenex;
        public event EventHandler<OSFEventArgs> OnRelireCleRealAttendue;
        public event EventHandler<OSFEventArgs> OnMessageView;
        public event EventHandler<OSFEventArgs> OnServiceRequestView;
        public event EventHandler<OSFEventArgs> OnShowGenerateCopieWindow;
        public event EventHandler<EventArgs> OnDossierCompleted;
        public event EventHandler<EventArgs> OnProjectLoaded;
        public event EventHandler<EventArgs> OnProjectClosed;
        public event EventHandler<OSFEventArgs> OnSeanceLectureTerminee;
        public event EventHandler<OSFEventArgs> OnSeanceSignatureTerminee;
        public event EventHandler<OSFEventArgs> OnSeanceSignatureCommencee;
        public event EventHandler<OSFEventArgs> OnSelectMembreOffice;
        public event EventHandler OnChoisirSeanceADistance;
        public event EventHandler OnAdministrerDroitsMicen;
        public event EventHandler OnGetCleRealConnectee;
        public event EventHandler OnWaitDepotRecueilsDistants;
        public event EventHandler<OSFEventArgs> OnFluxScelleParClerc;
        #endregion

        /// <summary>
        /// True unless OuvrirDossierAsync was called with a hidden main window.
        /// </summary>
        public bool MainWindowVisible { get; set; } = true;

        /// <summary>
        /// Set by both open methods. When true, LireCleReal never loads images or OIDs.
        /// </summary>
        public bool OSFHorsConnexion { get; set; } = false;

        public CustomDataLRACollection CustomDataLRA { get; private set; } = null;

        /// <summary>
        /// Set to true on every call to PurgeLocalDatabase and cleared only once the final purge
        /// block has run. While a Micen REST session token is referenced it stays true, so a
        /// requested purge is still recorded as pending.
        /// </summary>
        private bool DoPurgeLocalDatabase { get; set; }

        /// <summary>
        /// The dialogs and the main window each get their own progression view model.
        /// </summary>
        private ProjetSignature()
        {
            this.Progression = new ProgressionViewModel();
            this.ProgressionMainWindow = new ProgressionViewModel();
        }

        /// <summary>
        /// The view model is passed as the sender, with no event arguments.
        /// </summary>
        internal void MessageView(MessageViewModel viewmodel)
        {
            OnMessageView?.Invoke(viewmodel, null);
        }

        /// <summary>
        /// Purge de la database locale, si une seule session n'est ouverte.
        /// Sinon, la purge sera effectuée à la fin de la dernière session.
        /// </summary>
        /// <param name="progression"></param>
        /// <param name="userParametres"></param>
        /// <param name="environnement"></param>
        /// <returns></returns>
        public async Task PurgeLocalDatabase(ProgressionViewModel progression, UserParametres userParametres, Environnement environnement)
        {
            this.DoPurgeLocalDatabase = true;
            // While a session token is referenced, nothing is deleted; the flag set above records
            // the pending request.
            if (Ralbenex.GALRONEX.Services.APIRest.Micen.MicenRestToken.IsMicenRestTokenSessionReferenced)
            {
                Modele.Evenements.Log.Trace.TraceInformation("[XYZ] Le token est référencé");
                return;
            }

            // Any exception in the pruning is logged and swallowed, so the final purge block below
            // still runs.
            await Task.Run(() =>
            {
                try
                {
                    // Old data is always deleted for LogicielOSF, whatever userParametres.Logiciel
                    // holds.
                    LocalDatabaseHelper.DeleteOldData(Logiciel.LogicielOSF, userParametres);

                    //Code Métier supportBox
                    if (userParametres.Logiciel == Logiciel.LogicielOSF && !String.IsNullOrEmpty(userParametres.CodeMetier))
                    {
                        // Rank prefix is "0" followed by the enum's integer value. For example, 3
                        // gives "03", while 12 would give "012".
                        string logicielRang = "0" + (int)userParametres.Logiciel;
                        string fichierChronosSupportBoxJSON = RalbenexPath.ChronosSupportBoxJSON(logicielRang,
                                                                                                 userParametres.Matricule,
                                                                                                 userParametres.Office,
                                                                                                 userParametres.CodeMetier);

                        FileUtil.CreateDirectoryIfNotExist(RalbenexPath.ChronosSupportBoxOsfPath(logicielRang,
                                                                                                 userParametres.Matricule,
                                                                                                 userParametres.Office));

                        if (FileUtil.FileExists(fichierChronosSupportBoxJSON))
                        {
                            ChronosSupportBoxOsf chronosSupportBoxOsf = null;

                            StringBuilder message = new StringBuilder();

                            string dossierChrono = RalbenexPath.ChronosSupportBoxOsfBasePath(logicielRang,
                                                                                             userParametres.Matricule,
                                                                                             userParametres.Office);

                            FileUtil.CreateDirectoryIfNotExist(dossierChrono);

                            var chronosASupprimer = new List<string>();

                            // When parsing fails, chronosASupprimer stays empty.
                            // chronosSupportBoxOsf, still null, is then never touched by the
                            // removal loop below.
                            if (LocalDatabaseSupportBox.TryParseGetChronosByCodeMetier(fichierChronosSupportBoxJSON, userParametres.CodeMetier, out chronosSupportBoxOsf))
                            {
                                foreach (var id in chronosSupportBoxOsf.ListeChrono)
                                {
                                    string fichier = RalbenexPath.DummyChronoSupportBoxJSON(logicielRang,
                                                                                            userParametres.Matricule,
                                                                                            userParametres.Office,
                                                                                            id);

                                    // A chrono is dropped from the index when its own file is gone
                                    // or has expired.
                                    if (!FileUtil.FileExists(fichier) || ConsultFiletUtil.SupportBoxChronoEstExpire(fichier))
                                        chronosASupprimer.Add(id);
                                }
                            }

                            // Ids are collected first and removed afterwards, so ListeChrono is
                            // never modified while its own foreach is enumerating it.
                            if (chronosASupprimer.Count > 0)
                            {
                                foreach (var chronoASupprimer in chronosASupprimer)
                                {
                                    chronosSupportBoxOsf.ListeChrono.Remove(chronoASupprimer);
                                }

                                // The index file is rewritten only when something was removed.
                                // When no chrono remains, the file is deleted instead of being
                                // saved with an empty list.
                                if (chronosSupportBoxOsf.ListeChrono.Count > 0)
                                    FileUtil.SaveInFile(fichierChronosSupportBoxJSON, JSONHelper.BeautifulySerializeObjectToJSON<ChronosSupportBoxOsf>(chronosSupportBoxOsf));
                                else
                                    FileUtil.DeleteFileIfExist(fichierChronosSupportBoxJSON);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Erreur sur la database non remontée
                    Modele.Evenements.Log.Trace.TraceException(ex);
                }
            });

            // The token is checked again because the pruning above runs on a pool thread. If a
            // session became referenced in the meantime, nothing below runs and
            // DoPurgeLocalDatabase stays true.
            if (this.DoPurgeLocalDatabase && !MicenRestToken.IsMicenRestTokenSessionReferenced)
            {
                Modele.Evenements.Log.Trace.TraceInformation("[XYZ] PurgeLocalDatabase");
                ProjetSignature.Instance.PurgeTemp();
                // History is cleared only for the given environnement, while sessions are deleted
                // for both Production and Recette.
                await PublicationService.Instance.ClearHistoriqueAsync(environnement);
                SessionsData.Delete(Environnement.Production, userParametres.Matricule);
                SessionsData.Delete(Environnement.Recette, userParametres.Matricule);

                // Reached only if every step above completes. An exception from
                // ClearHistoriqueAsync leaves the flag set.
                this.DoPurgeLocalDatabase = false;
            }
        }

        public void PurgeTemp()
        {
            // The general temp folder gets a different retention value from the two specialised
            // temp folders. The unit is that of DeleteOldFolderAndFiles.
            FileUtil.DeleteOldFolderAndFiles(RalbenexPath.LocalTempPath, 10, true);
            FileUtil.DeleteOldFolderAndFiles(RalbenexPath.LocalTempSTUPath, 1, true);
            FileUtil.DeleteOldFolderAndFiles(RalbenexPath.LocalTempWebRequestSerializerPath, 1, true);
        }

        public void PurgeMinutesCache()
        {
            var cacheDirectories = GetCopieActeOuMentionCouranteResponse.GetCacheDirectoriesToPurge();
            // Nothing is emptied when no cache directory is returned.
            if (cacheDirectories != null && cacheDirectories.Any())
            {
                foreach (var cacheDirectory in cacheDirectories)
                {
                    FileUtil.EmptyDirectory(cacheDirectory, true);
                }
            }
        }
        

        /// <summary>
        /// Le projet en cours a-t-il été ouvert par une action de l'utilisateur (ou bien s'apprête t-il à l'être)
        /// </summary>
        public bool ProjectOpened { get; private set; }

        /// <summary>
        /// Dans une base de données nomée DossierAValider, on stocke le dossier MICEN
        /// </summary>
        /// <param name="progression"></param>
        /// <param name="intituleDossier"></param>
        /// <param name="dossierMicenParametres"></param>
        /// <param name="userParametres"></param>
        /// <param name="environnement"></param>
        public void UpdateLocalDatabase(ProgressionViewModel progression,
                                        String intituleDossier,
                                        Services.DataContracts.Internal.DossierMicenParametres dossierMicenParametres,
                                        UserParametres userParametres,
                                        Environnement environnement)
        {
            // Only acts to sign locally are recorded. IsActeASignerLocal passed to InsertOrUpdate
            // is therefore always true.
            if (!dossierMicenParametres.IsActeASignerLocal)
                return;

            progression?.Notify("Inscription en base de données...");

            ActesMicen.InsertOrUpdate(
                 environnement,
                 userParametres,
                 dossierMicenParametres.ChronoOffice,
                 intituleDossier,
                 dossierMicenParametres.IsActeASignerLocal);
        }

        public void LireCleReal(bool chargerImages = false, bool chargerOID = false)
        {
            CleRealManager.Instance.Reset();
            // In offline mode images and OIDs are never loaded, whatever the caller asks for. The
            // manager is always reset before a read.
            if (OSFHorsConnexion)
                CleRealManager.Instance.LireCleReal(false, false);
            else
                CleRealManager.Instance.LireCleReal(chargerImages, chargerOID);
        }

        public async Task OuvrirDossierOSFAsync(DossierMicenKeyParametres dossierMicenKey,
                                                DossierMicenParametres dossierMicen,
                                                UserParametres userParametres,
                                                bool osfHorsConnexion,
                                                CustomDataLRACollection customDataLRA,
                                                ProgressionViewModel progression)
        {
            ERRORService.Instance.Clear();
            // Offline mode and custom data are applied before the request is checked, so they
            // remain set even when the opening is refused.
            this.OSFHorsConnexion = osfHorsConnexion;
            // A null argument keeps the CustomDataLRA from a previous call.
            if (customDataLRA != null)
                this.CustomDataLRA = customDataLRA;

            progression.Notify("Ouverture dossier...");
            var erreurArgs = ControleDemandeOuverture(dossierMicenKey, dossierMicen, userParametres, osfHorsConnexion);
            if (erreurArgs == null)
            {
                await OSFModel.OuvrirDossierAsync(dossierMicenKey, dossierMicen, userParametres, CustomDataLRA, progression);
            }
            else
            {
                // A refusal is reported to listeners and traced. Nothing is thrown.
                OnDossierCompleted?.Invoke(this, erreurArgs);
                erreurArgs.DisplayInfoToTrace();
            }
        }

        /// <summary>
        /// The checks run in a fixed order and the first match wins: busy with another dossier,
        /// nothing supplied, key and dossier incoherent, key alone without an act to sign, then
        /// missing user. Null means the request may proceed.
        /// </summary>
        private OSFErreurArgs ControleDemandeOuverture(DossierMicenKeyParametres dossierMicenKey,
                                                       DossierMicenParametres dossierMicen,
                                                       UserParametres userParametres,
                                                       bool osfHorsConnexion)
        {
            OSFErreurArgs osfErreurArgs = null;
            if (OSFModel != null)
                osfErreurArgs = OSFErreurArgs.OSFError(dossierMicenKey?.ChronoOffice,
                                                       String.Empty,
                                                       Evenements.OuvretureDossier,
                                                       Erreurs.OSFOccupeAutreDossier,
                                                       "L'OSF gère actuellement un autre dossier et ignore les autres demandes.");
            else if (dossierMicenKey == null && dossierMicen == null)
                osfErreurArgs = OSFErreurArgs.OSFError(dossierMicenKey?.ChronoOffice,
                                                       String.Empty,
                                                       Evenements.OuvretureDossier,
                                                       Erreurs.DossierMicenInconnuANotreTrace);
            else if (dossierMicen != null && dossierMicenKey != null && !dossierMicen.Key.IsCoherent(dossierMicenKey))
                osfErreurArgs = OSFErreurArgs.OSFError(dossierMicenKey.ChronoOffice,
                                                       String.Empty,
                                                       Evenements.OuvretureDossier,
                                                       Erreurs.ANotreTraceECart);
            else if (dossierMicen == null && !dossierMicenKey.IsActeASigner)
                osfErreurArgs = OSFErreurArgs.OSFError(dossierMicenKey.ChronoOffice,
                                                       String.Empty,
                                                       Evenements.OuvretureDossier,
                                                       Erreurs.OuvretureFinSeanceRequiere);
            else
            {
                // The key is completed from the dossier only to supply ChronoOffice to the user
                // error below. The user check is reached only once every dossier check has passed.
                if (dossierMicenKey == null)
                    dossierMicenKey = dossierMicen.Key;

                if (userParametres == null)
                    osfErreurArgs = OSFErreurArgs.OSFError(dossierMicenKey.ChronoOffice,
                                                           String.Empty,
                                                           Evenements.OuvretureDossier,
                                                           Erreurs.DroitsMicenUIntrouvablesTechniquementUtilisateur);
            }
            return osfErreurArgs;
        }

        public async Task<bool> RecupererDossierMicen(ProgressionViewModel progression, bool forceRecuperation = false)
        {
            OnStartSplashScreenSimple(this, OSFEvent(Evenements.CommunicationAvecLeMicen));
            progression.Notify("Récupération du dossier MICEN en cours...");

            var sessionOrganizer = new SessionsOrganizer(OSFModel.UserParametres.Matricule);
            var lastSessionDossier = sessionOrganizer.GetLastSessionDossierInAllEnvironments(OSFModel.ChronoMicen);

            // A session on this chrono from an earlier day, in any environment, is closed before
            // fetching. Any result other than IlNYAPasDErreur ends in DisplayErrorAndQuit.
            if (lastSessionDossier != null && DateTime.Now.DifferenceJours(lastSessionDossier.JJMMAA) > 0)
            {
                Erreurs erreurs = await CloseDossierSessionAsync(OSFModel.UserParametres,
                                                                 lastSessionDossier.WCFEnvironment,
                                                                 lastSessionDossier.ChronoOffice,
                                                                 lastSessionDossier.ChronoMicen,
                                                                 true);

                if (erreurs != Erreurs.IlNYAPasDErreur)
                    erreurs.DisplayErrorAndQuit();
            }

            return await Task.Run(async () =>
            {
                var logiciel = OSFModel.UserParametres.Logiciel;
                var chrono = new CleDossier(OSFModel.ChronoMicen);
                // The key is rebuilt from the current chrono, using the truncated MICEN part.
                var dossierMicenKeyLRA = new DossierMicenKeyParametres(logiciel, chrono.ChronoOffice, chrono.ChronoMicenTruncated);
                // Confirmation is requested, and no warning is given when the local version is
                // already up to date.
                var mainResultTaskBase = await RecupererDossierMicen(logiciel, dossierMicenKeyLRA, progression, true, false, forceRecuperation);

                var reponse = mainResultTaskBase.Data;
                bool success = mainResultTaskBase.Success;

                // Only the ASigner and Detruit statuses yield true. Any other status, or a failed
                // request, returns false.
                if (success && reponse.Statut == DossierMicenAssignedAttribute.GetString(DossierMicenEnum.ASigner))
                {
                    var dossierMicen = new Services.DataContracts.Internal.DossierMicenParametres(logiciel,
                                                                                                  reponse.BasePath.ComptePath,
                                                                                                  reponse.BasePath.ChronoOffice,
                                                                                                  reponse.BasePath.ChronoMicen,
                                                                                                  reponse.BasePath.CheminDossierLocal);

                    // IsReload is reset only on the ASigner path.
                    LogHelper.IsReload = false;
                    return true;
                }
                else if (success && reponse.Statut == DossierMicenAssignedAttribute.GetString(DossierMicenEnum.Detruit))
                {
                    var dossierMicen = new Services.DataContracts.Internal.DossierMicenParametres(logiciel,
                                                                                                  reponse.BasePath.CompteMicen,
                                                                                                  reponse.BasePath.ChronoOffice,
                                                                                                  reponse.BasePath.ChronoMicen,
                                                                                                  reponse.BasePath.CheminDossierLocal);
                    return true;
                }

                return false;
            });
        }

        private async Task<TaskResultBase<GetDossierMicenASignerContractReponse>> RecupererDossierMicen(Logiciel logiciel,
                                                       DossierMicenKeyParametres dossierMicenKeyLRA,
                                                       ProgressionViewModel progression,
                                                       bool askConfirmation = true,
                                                       bool avertissementSiVersionLocaleAjour = false,
                                                       bool forceRecuperation = false)
        {
            Exception technicalErrorException = null;
            GetDossierMicenASignerContractReponse reponse = null;

            await Task.Run(() =>
            {
                ERRORService.Instance.Clear();

                //Récupération du dossier MICEN depuis LRA
                using (var viewModel = new GetDossierMicenASignerRequestViewModel(new List<DossierMicenKeyParametres> { dossierMicenKeyLRA },
                                                                                  Evenements.RecuperationDossierMicen,
                                                                                  progression,
                                                                                  null,
                                                                                  logiciel,
                                                                                  OSFModel.UserParametres.NumeroAgrement,
                                                                                  System.Windows.SystemParameters.PrimaryScreenWidth,
                                                                                  System.Windows.SystemParameters.PrimaryScreenHeight,
                                                                                  askConfirmation,
                                                                                  avertissementSiVersionLocaleAjour,
                                                                                  OSFModel.UserParametres.UserAndCertificate.ListOid,
                                                                                  forceRecuperation))
                {
                    OnServiceRequestView(viewModel, null);
                    // Exception and data are read after OnServiceRequestView returns and before
                    // the view model is disposed. The caller receives them as a new
                    // TaskResultBase.
                    var viewModelBase = (ServiceRequestViewModelBase)viewModel;
                    technicalErrorException = viewModelBase.AvailableResult?.TaskException;
                    reponse = (GetDossierMicenASignerContractReponse)viewModel.AvailableResult?.Data;
                }
            });

            var taskResultBase = new TaskResultBase<GetDossierMicenASignerContractReponse>()
            {
                TaskException = technicalErrorException,
                Data = reponse
            };

            return taskResultBase;
        }

        /// <summary>
        /// Picks between the writable and the read-only enveloppe of the same chrono. The read-only
        /// one wins only when its last act-to-sign modification date is Superieur. The loser is
        /// disposed, so only the returned instance stays live. Returns null when neither exists.
        /// </summary>
        private DossierMicenParametres GetDossierMicenLocalLast(string chronoOffice)
        {
            var pathes = new UserPathes(chronoOffice, false);
            var pathesReadOnly = new UserPathes(chronoOffice, true);

            var localDossier = DossierMicenParametres.GetEnveloppe(pathes);
            var localDossierReadOnly = DossierMicenParametres.GetEnveloppe(pathesReadOnly);

            DossierMicenParametres dossierMicenLocalLast;
            if (localDossier == null)
                dossierMicenLocalLast = localDossierReadOnly;
            else if (localDossierReadOnly == null)
                dossierMicenLocalLast = localDossier;
            else
            {
                if (localDossierReadOnly.Key.DateDerniereModificationActeASigner.Superieur(localDossier.Key.DateDerniereModificationActeASigner))
                {
                    dossierMicenLocalLast = localDossierReadOnly;
                    localDossier?.Dispose();
                }
                else
                {
                    dossierMicenLocalLast = localDossier;
                    localDossierReadOnly?.Dispose();
                }
            }

            return dossierMicenLocalLast;
        }

        public void AnticiperTelechargementMinuteAsync(ProgressionViewModel progression, AnticiperTelechargementMinuteViewModel parametres)
        {
            // Fire-and-forget: this returns before the rights check and the request have run.
            // Failures surface only through progression and the trace log.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    if (CanAnticiperTelechargementMinute(parametres.UserParametres.Logiciel,
                                                         parametres.Environnement,
                                                         parametres.LieuStockageMinute,
                                                         parametres.UserParametres.DateDerniereMAJDroitsMicen))
                    {
                        using (var anticiperTelechargementRequestViewModel
                            = new AnticiperTelechargementMinuteRequestViewModel(
                                Preferences.Preferences.Instance.CurrentMonitor,
                                parametres.ChronoMicen,
                                parametres.UserParametres.Logiciel,
                                parametres.Environnement))
                        {
                            OnServiceRequestView(anticiperTelechargementRequestViewModel, null);
                        }
                    }
                }
                catch (Exception x)
                {
                    progression?.Notify("Le déclenchement du téléchargement de la minute est interrompu. " + x.Message);
                    Log.Trace.TraceException(x);
                }
                finally
                {
                    // parametres is disposed in every case, whether the download was triggered,
                    // refused or failed. The caller hands over ownership and must not use it after
                    // this call.
                    parametres?.Dispose();
                }
            });
        }

        private bool CanAnticiperTelechargementMinute(Logiciel logiciel,
                                                      Environnement environnement,
                                                      LieuStockage lieuStockageMinute,
                                                      WCFDateTime dateDerniereMAJDroitsMicen)
        {
            // Without a connected key the minute download is never anticipated.
            if (!IsCleConnectee())
                return false;

            // The ADMIN right is deliberately not considered here; only the connected key and the
            // standard act rights decide.
            bool isMicenADMIN = false; // On ne vérifie pas le droit ADMIN ici

            return DroitsMicen.Instance.CanGetActe(logiciel,
                                                   environnement,
                                                   lieuStockageMinute,
                                                   dateDerniereMAJDroitsMicen,
                                                   isMicenADMIN,
                                                   Preferences.Preferences.Instance.CurrentMonitor);
        }

        private bool IsCleConnectee()
        {
            return CleRealManager.Instance.CleRealPresente;
        }

        public async Task ReloadActeASignerAsync(DossierMicenParametres dossierMicen,
                                                 ProgressionViewModel progression)
        {
            await Task.Run(() =>
            {
                var logiciel = dossierMicen.Logiciel;
                var environnement = dossierMicen.CompteMicen.Environnement;
                var lieuStockage = dossierMicen.Key.StockageMinute;
                var dateDerniereMAJDroitsMicen = OSFModel.UserParametres.DateDerniereMAJDroitsMicen;
                // ADMIN is not considered when checking the right to fetch the act.
                bool isMicenADMIN = false; // On ne sait pas encore où l'utilisateur peut aller
                string currentUser = OSFModel.UserParametres.CurrentUser;

                // Throws when the rights do not allow fetching the act. No request is made and the
                // exception propagates through the awaited task.
                DroitsMicen.Instance.CanGetActeOrThrow(logiciel, environnement, lieuStockage, dateDerniereMAJDroitsMicen, currentUser, isMicenADMIN);

                using (var viewModel = new GetActeASignerRequestViewModel(dossierMicen,
                                                                           dossierMicen.ChronoMicen,
                                                                           progression,
                                                                           Preferences.Preferences.Instance.CurrentMonitor))
                {
                    OnServiceRequestView(viewModel, null);
                }
            });
        }

        /// <summary>
        /// On success ListeSeances is replaced and ErreurMessage cleared. On any failure only
        /// ErreurMessage is set and ListeSeances keeps its previous value.
        /// </summary>
        public async Task ListeSeancesSignatureADistanceAsync(ListeSeancesSignatureADistanceViewModel model)
        {
            await Task.Run(() =>
            {
                using (var viewModel = new ListeSeancesSignatureADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, model.Environnement, model.Etat))
                {
                    OnServiceRequestView(viewModel, null);
                    if (viewModel.Success)
                    {
                        var result = viewModel.ServiceReponse as ListeSeancesSignatureADistanceResponse;
                        if (result?.ReponseDTO != null)
                        {
                            model.ListeSeances = ListeSeancesSignatureADistanceConverter.ToListeSeances(result.ReponseDTO.Liste);
                            model.ErreurMessage = null;
                        }
                        else
                        {
                            model.ErreurMessage = "Le chargement des séances de signatures à distance a échoué. Le service n'a pas retourné de liste";
                            return;
                        }

                    }
                    else
                    {
                        model.ErreurMessage = $"Le chargement des séances de signatures à distance a échoué. {viewModel.ServiceReponse?.ErreurMetier}";
                        return;
                    }

                }

            });
        }

        /// <summary>
        /// Same logic as ListeSeancesSignatureADistanceAsync, but it runs synchronously on the
        /// caller's thread.
        /// </summary>
        public void ListeSeancesSignatureADistanceByEtatAsync(ListeSeancesSignatureADistanceViewModel model)
        {
            using (var viewModel = new ListeSeancesSignatureADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, model.Environnement, model.Etat))
            {
                OnServiceRequestView(viewModel, null);
                if (viewModel.Success)
                {
                    var result = viewModel.ServiceReponse as ListeSeancesSignatureADistanceResponse;
                    if (result?.ReponseDTO != null)
                    {
                        model.ListeSeances = ListeSeancesSignatureADistanceConverter.ToListeSeances(result.ReponseDTO.Liste);
                        model.ErreurMessage = null;
                    }
                    else
                    {
                        model.ErreurMessage = "Le chargement des séances de signatures à distance a échoué. Le service n'a pas retourné de liste";
                        return;
                    }

                }
                else
                {
                    model.ErreurMessage = $"Le chargement des séances de signatures à distance a échoué. {viewModel.ServiceReponse?.ErreurMetier}";
                    return;
                }
            }
        }

        /// <summary>
        /// Null while no dossier is open or when any link in the chain is missing.
        /// </summary>
        public string BaseAddressLRA => OSFModel?.UserParametres?.Logiciel?.BaseAddressLRA;
        public string BaseAddressOSF => OSFModel?.UserParametres?.Logiciel?.BaseAddressOSF;

        public string ChronoOffice => OSFModel?.ChronoOffice;
        public string ChronoMicen => OSFModel?.ChronoMicen;

        public async Task MoveActeAsync(ProgressionViewModel progression,
                                        MoveActeViewModel moveActeViewmodel)
        {
            progression.Notify("Demande de suppression des fichiers du dossier MICEN...");
            // The one-second pause happens only under a debugger. It has no effect in normal runs.
            if (Debugger.IsAttached)
                await Task.Delay(1000);

            await DatasAccess.Instance.DetruireDossierMicenEnCours(moveActeViewmodel.DossierMicenParametres,
                                                                           moveActeViewmodel.IsASigner,
                                                                           moveActeViewmodel.IsCloture);
        }

#if DOUBLON // kept copy in ProjetSignature.OuvertureDossier.cs (it opens the dossier; this one calls a missing OSFModel.OuvrirDossierAsync)
        /// <summary>
        /// Passer par Task, pour la classe basée sur View, plutôt que de passer un viewmodel ou une vue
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
            this.OSFHorsConnexion = osfHorsConnexion;
            this.MainWindowVisible = mainWindowVisible;

            // The key is taken from the dossier itself, so the coherence check compares the
            // dossier with its own key.
            var erreurArgs = ControleDemandeOuverture(dossierParametres.Key, dossierParametres, userParametres, osfHorsConnexion);
            if (erreurArgs == null)
            {
                erreurArgs = await OSFModel.OuvrirDossierAsync(dossierParametres.Key, dossierParametres, userParametres, null, progression);
                if (erreurArgs != null)
                {
                    OnDossierCompleted?.Invoke(this, erreurArgs);
                    erreurArgs.DisplayInfoToTrace();
                    // Resetting OSFModel after a failed open lets the next request pass the busy
                    // check in ControleDemandeOuverture instead of being refused with
                    // OSFOccupeAutreDossier.
                    OSFModel = null;

                    // On libère pas ici le dossier, c'est le viewmodel appellant qui le fera
                }
            }
            else
            {
                OnDossierCompleted?.Invoke(this, erreurArgs);
                erreurArgs.DisplayInfoToTrace();
            }
            return erreurArgs;
        }
#endif

        public async Task DemanderConfirmationFinSeanceLecture()
        {
            if (OnSelectMembreOffice != null)
            {
                using (var viewModel = new SelectMembreOfficeRequestViewModel(OSFModel, Preferences.Preferences.Instance.CurrentMonitor))
                {
                    OnSelectMembreOffice(viewModel, null);
                    // The office member is stored only when the selection succeeds. Without a
                    // subscriber it is only traced.
                    if (viewModel.Success)
                    {
                        LocalDatabaseHelper.MembreOfficeLectureId = viewModel.MembreOfficeLectureId;
                    }
                }
            }
            else
            {
                Modele.Evenements.Log.Trace.TraceInformation("Le sélecteur de membres n'est pas informé");
            }
        }

#if DOUBLON // kept copy: ProjetSignature.xaml.cs TerminerSeanceLecture (the full one: network check, remote deposit, session start; this one needs an OSFLecture model that nothing builds)
        public async Task TerminerSeanceLecture(bool confirmed, ProgressionViewModel progression)
        {
            ERRORService.Instance.Clear();

            // Only a reading-session model can end a reading session; with any other model this
            // does nothing.
            if (OSFModel is OSFLecture osfLecture)
            {
                var result = await osfLecture.TerminerSeanceLecture(confirmed, progression);
            }
        }
#endif

#if DOUBLON // kept copy in ProjetSignature.xaml.cs: it posts to the LRA and works before OSFModel is set (ProjetSignature.OuvertureDossier.cs calls it while opening)
        public async Task NotifierEvenementSimple(Evenements evenement, string baseAddressLRA = null)
        {
            if (baseAddressLRA == null)
            {
                baseAddressLRA = this.BaseAddressLRA;
            }

            await Task.Run(() =>
            {
                using (var viewModel = new GenericServiceRequestViewModel(evenement,
                                                                          evenement.ToTitle(),
                                                                          Preferences.Preferences.Instance.CurrentMonitor,
                                                                          OSFModel.UserParametres.UserAndCertificate.ListOid,
                                                                          "Add"))
                {
                    OnServiceRequestView(viewModel, null);
                }
            });
        }
#endif

#if DOUBLON // kept copy: ProjetSignature.xaml.cs NotifierFinSeanceLecture (posts the event to the LRA, then raises OnSeanceLectureTerminee)
        public async Task NotifierFinSeanceLecture()
        {
            using (var viewModel = new GenericServiceRequestViewModel(Evenements.TransferDuDossier,
                                                                       "Finaliser la session de lecture",
                                                                       Preferences.Preferences.Instance.CurrentMonitor,
                                                                       OSFModel.UserParametres.UserAndCertificate.ListOid,
                                                                       "Transfert"))
            {
                OnServiceRequestView(viewModel, null);
            }
        }
#endif

        public async Task NotifierFinSeanceSignature()
        {
            using (var viewModel = new GenericServiceRequestViewModel(Evenements.TransferDuDossier,
                                                                       "Finaliser la session de signature",
                                                                       Preferences.Preferences.Instance.CurrentMonitor,
                                                                       OSFModel.UserParametres.UserAndCertificate.ListOid,
                                                                       "Transfert"))
            {
                OnServiceRequestView(viewModel, null);
            }
        }

#if DOUBLON // kept copy: ProjetSignature.xaml.cs NotifierFluxScelleParClerc (it tells the LRA, then the host)
        public async Task NotifierFluxScelleParClerc()
        {
            // Raised with a null sender and null arguments.
            if (OnFluxScelleParClerc != null)
            {
                // Lancement page WEB
                OnFluxScelleParClerc(null, null);
            }
        }
#endif

        /// <summary>
        /// Handlers are invoked on a thread-pool thread. Any UI work must be marshalled by the
        /// handler.
        /// </summary>
        public async Task NotifierSeanceSignatureCommencee()
        {
            await Task.Run(() =>
            {
                if (OnSeanceSignatureCommencee != null)
                {
                    OnSeanceSignatureCommencee(this, OSFEvent(Ralbenex.GALRONEX.Modele.Enumerations.Evenements.CommenceSession));
                }
            });
        }

        #region Inter Applications

        /// <summary>
        /// LRA va lancer le processus d'environnement et de droits MICEN
        /// L'événement sera notifié lorsque fini
        /// </summary>
        public void LaunchConfigurationOSF()
        {
            // Not awaited: the handler runs on a pool thread after this method has returned.
            Task.Factory.StartNew(() =>
            {
                OnLaunchConfigurationOSF?.Invoke(this, OSFEvent(Ralbenex.GALRONEX.Modele.Enumerations.Evenements.OSFLaunched));
            });
        }

        /// <summary>
        /// Notifie LRA qu'un AAse vient d'être envoyé sur la plateforme OSF
        /// </summary>
        public async Task<TaskResultBase<PostAaseSentToMicenContractReponse>> NotifierAaseSentToMicen(ProgressionViewModel progression, DeposerActeRequestViewModel e)
        {
            // La tâche se fait intégralement dans LRA si on est en mode LRA.
            // Sinon, si on est en mode command line, la tâche met en attente et on récupère le résultat à la fin.

            TaskResultBase<PostAaseSentToMicenContractReponse> result = null;

            await Task.Run(async () =>
            {
                // For LogicielOSF the request goes through EnvoyerActeMicenRequestViewModel and
                // result is left null. A TaskResultBase is returned only for other logiciels.
                if (e.Parametres.Logiciel == Logiciel.LogicielOSF)
                {
                    var envoyerActeMicenParameter = new EnvoyerActeMicenParameter
                    {
                        ChronoMicenEnCours = e.Parametres.ChronoMicen,
                        NatureFichiers = e.Parametres.NatureMinutes,
                        NombreEnveloppeRecueil = e.Parametres.NombreEnveloppesRecueil,
                        NombreRecueil = e.Parametres.NombreRecueils,
                        Environnement = e.Environnement,
                        Logiciel = e.Parametres.Logiciel
                    };

                    using (var viewModel = new EnvoyerActeMicenRequestViewModel(envoyerActeMicenParameter, progression))
                    {
                        OnServiceRequestView(viewModel, null);
                    }
                }
                else
                {
                    PostAaseSentToMicenContractReponse reponse = null;
                    Exception technicalErrorException = null;
                    ERRORService.Instance.Clear();

                    try
                    {
                        technicalErrorException = null;
                        //tache de notification aux autres ws en background

                        // Pas de progression ici pour éviter d'afficher durant longtemps le splashscreen dans le cas où il faut vider des données en base Micen
                        using (var postAaseSentToMicenRequestViewModel = new PostAaseSentToMicenRequestViewModel(e.Parametres, null))
                        {
                            OnServiceRequestView(postAaseSentToMicenRequestViewModel, null);
                            // Exception and data are copied out before the using block disposes
                            // the view model.
                            var viewModelBase = (ServiceRequestViewModelBase)postAaseSentToMicenRequestViewModel;
                            technicalErrorException = viewModelBase.AvailableResult?.TaskException;
                            reponse = (PostAaseSentToMicenContractReponse)postAaseSentToMicenRequestViewModel.AvailableResult?.Data;
                            result = new TaskResultBase<PostAaseSentToMicenContractReponse>()
                            {
                                TaskException = technicalErrorException,
                                Data = reponse
                            };
                        }
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
            });

            return result;
        }



        #endregion
    }

}
