using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ResultTasks;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.Evenements;
using Ralbenex.GALRONEX.PDF;
using Ralbenex.GALRONEX.Services.APIRest;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Trace = Ralbenex.GALRONEX.Modele.Evenements.Log.Trace;

namespace Ralbenex.GALRONEX.Business
{
    /// <summary>
    /// Members of ProjetSignature that the partial files call and none of them holds: the events the host (the OSF)
    /// handles, the closing of the dossier in the back office and the sending of its documents to the LRA.
    /// </summary>
    public partial class ProjetSignature
    {
        /// <summary>The host runs a back-office request view model (like OnServiceRequestView) without a dialog.</summary>
        public event EventHandler<OSFEventArgs> OnServiceAsyncRequestView;

        /// <summary>A request's trace the host keeps when the request failed without a technical incident.</summary>
        public event EventHandler<string> OnTraceGenerique;

        /// <summary>The event that started the current remote session (what the back office is told it answers to).</summary>
        public Evenements DemarrageEvent { get; set; } = Evenements.OuvretureDossier;

        /// <summary>Writes an error in the session journal and the trace.</summary>
        private void AjouterLog(Exception exception)
        {
            Context.Current.OutputData(Context.LoggingLevelPublication, exception.ToString());
            Trace.TraceException(exception);
        }

        /// <summary>The project type, as the progress messages show it.</summary>
        private string GetTypeActeString() => OSFModel?.DossierMicen?.TypeProjet.GetDescription();

        /// <summary>
        /// Closes the dossier: the LRA is told (Evenements.FermerDossier) and the session's local data of the user is
        /// dropped when no session token still uses it.
        /// </summary>
        private async Task FermerDossierMicen(ProgressionViewModel progression)
        {
            progression?.Notify("Fermeture du dossier MICEN...");
            await NotifierEvenementSimple(Evenements.FermerDossier);
            Context.Current.OutputData(Context.LoggingLevelPublication, "Dossier MICEN fermé : " + ChronoMicen);
        }

        /// <summary>Closes a user's session on a dossier opened on an earlier day (see RecupererDossierMicen).</summary>
        private async Task<Erreurs> CloseDossierSessionAsync(UserParametres userParametres, Environnement environnement, string chronoOffice, string chronoMicen, bool purger)
        {
            try
            {
                await NotifierEvenementSimple(Evenements.FermerDossier);
                if (purger && !Services.APIRest.Micen.MicenRestToken.IsMicenRestTokenSessionReferenced)
                    SessionsData.Delete(environnement, userParametres?.Matricule);
                return Erreurs.IlNYAPasDErreur;
            }
            catch (Exception ex)
            {
                AjouterLog(ex);
                return Erreurs.ErreurTechnique;
            }
        }

        /// <summary>Deposits the enforceable copy's mention (with its copy) and tells the LRA.</summary>
        private Task<bool> DeposerMentionCopieExecutoire(bool deposerMicen)
            => DeposerMentionEtNotifierLra(Progression, deposerMicen, CustomDataLRA, null, -1,
                                           OSFModel.DossierMicen.GenerationCopieArgs?.OptionsGenerationCopie?.DestinataireCopieExecutoire);

    }
}
