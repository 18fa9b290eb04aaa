using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.OpenTrust;
using Ralbenex.GALRONEX.Services.ViewModel;
using Ralbenex.GALRONEX.Services.ViewModel.ServicesMicen;

namespace Ralbenex.GALRONEX.Business
{
    /// <summary>The back office's answer when an office says it finished opening its dossier of a remote session.</summary>
    public class TerminerOuvrirDossierActeADistanceResponse
    {
        public bool Success { get; set; }
        public string ErreurMessage { get; set; }
    }

    /// <summary>The metadata of a remote signing session (objet, identifiantclient, typehabilitation, recueil:&lt;crpcen&gt;…).</summary>
    public class GetInfosSeanceADistanceResponse
    {
        public EtatSeanceSignatureADistance Etat { get; set; }
        public Dictionary<string, string> MetaDatasSeance { get; set; } = new Dictionary<string, string>();
    }

    /// <summary>The end of a remote signing session as the instrumenting notary sees it.</summary>
    public static class EnumSeanceADistance
    {
        public enum StatutSeance { EnCours, NotairesValide, Close }

        public class NotaireSeance
        {
            public string Crpcen { get; set; }
            /// <summary>The number of the notary's REAL key (G5).</summary>
            public string CleRealG5 { get; set; }
        }

        public class FinSeance
        {
            public string IdSeance { get; set; }
            public StatutSeance Status { get; set; }
            public NotaireSeance NotaireInstrumentaire { get; set; }
        }
    }

    /// <summary>
    /// The calls of a remote signing session made while a dossier opens, straight to the back office (no host dialog):
    /// the office runs them with the dossier's software and environment.
    /// </summary>
    public static class SignActeMicenCommunicationManager
    {
        private static Logiciel Logiciel => ProjetSignature.Instance.OSFModel?.UserParametres?.Logiciel;
        private static Environnement Environnement => ProjetSignature.Instance.OSFModel?.DossierMicen?.Environnement ?? Environnement.Production;

        private static T Executer<T>(T requete, Evenements evenement) where T : ServiceRequestViewModelBase
        {
            requete.ExecuteServiceAction().GetAwaiter().GetResult();
            if (!requete.Success)
                Trace.TraceError($"{evenement} : {typeof(T).Name} : {requete.ServiceMessageErreurTrace}");
            return requete;
        }

        /// <summary>Tells the back office that this office (the connected key's CRPCEN) finished opening the session's dossier.</summary>
        public static TerminerOuvrirDossierActeADistanceResponse TerminerOuvrirDossierActeADistance(string seanceId, Evenements evenement, ProgressionViewModel progression)
        {
            progression?.Notify("Ouverture du dossier signalée à la séance à distance...");
            using (var requete = Executer(new TerminerOuvrirDossierActeADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, seanceId, CleRealManager.Instance.Crpcen, Logiciel, Environnement), evenement))
                return new TerminerOuvrirDossierActeADistanceResponse
                {
                    Success = requete.Success,
                    ErreurMessage = requete.Success ? null : $"La séance de signature à distance n° {seanceId} n'a pas enregistré l'ouverture du dossier. {requete.ServiceMessageErreurTrace}",
                };
        }

        /// <summary>The session's metadata; null when the back office did not answer them.</summary>
        public static GetInfosSeanceADistanceResponse GetInfosSeanceADistance(string seanceId, Evenements evenement)
        {
            using (var requete = Executer(new LireMetadonneesSeanceSignatureRequestRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, seanceId, Logiciel, Environnement), evenement))
            {
                if (!requete.Success || requete.EtatSeance == null)
                    return null;
                return new GetInfosSeanceADistanceResponse { Etat = requete.EtatSeance.Value, MetaDatasSeance = requete.MetaDatasSeance };
            }
        }

        /// <summary>The session's state; Aucun when the back office did not give it.</summary>
        public static EtatSeanceSignatureADistance GetEtatSeanceADistance(string seanceId, Evenements evenement)
        {
            using (var requete = Executer(new GetEtatSeanceADistanceRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, seanceId, Logiciel, Environnement), evenement))
                return requete.EtatSeance ?? EtatSeanceSignatureADistance.Aucun;
        }

        /// <summary>
        /// The end of the session of the dossier: NotairesValide once every participant notary deposited a complete
        /// signature collection. The instrumenting notary is the session's client office, with the REAL key connected
        /// when it belongs to that office. Null when the session can't be read.
        /// </summary>
        public static EnumSeanceADistance.FinSeance GetFinSeanceADistance(DossierMicenParametres dossierMicen, Evenements evenement, ProgressionViewModel progression)
        {
            progression?.Notify("Lecture de la fin de la séance à distance...");
            string seanceId = dossierMicen.SeanceSignatureADistanceId;
            using (var requete = Executer(new LireMetadonneesSeanceSignatureRequestRequestViewModel(Preferences.Preferences.Instance.CurrentMonitor, seanceId, Logiciel, dossierMicen.Environnement), evenement))
            {
                if (!requete.Success || requete.EtatSeance == null)
                    return null;
                string crpcen = requete.MetaDatasSeance.TryGetValue("identifiantclient", out string client) ? client : null;
                return new EnumSeanceADistance.FinSeance
                {
                    IdSeance = seanceId,
                    Status = requete.EtatSeance == EtatSeanceSignatureADistance.Terminee || requete.EtatSeance == EtatSeanceSignatureADistance.Cloturee ? EnumSeanceADistance.StatutSeance.Close
                           : requete.RecueilsMeta.DepotsDone() ? EnumSeanceADistance.StatutSeance.NotairesValide : EnumSeanceADistance.StatutSeance.EnCours,
                    NotaireInstrumentaire = crpcen == null ? null : new EnumSeanceADistance.NotaireSeance
                    {
                        Crpcen = crpcen,
                        CleRealG5 = CleRealManager.Instance.Crpcen == crpcen ? CleRealManager.Instance.NumeroDetenteur : null,
                    },
                };
            }
        }
    }
}
