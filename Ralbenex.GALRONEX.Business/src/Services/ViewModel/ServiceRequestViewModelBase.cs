using System;
using System.IO;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Common.FluxOptimizer;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters;
using Ralbenex.GALRONEX.Modele.ServicesModel.MinutierParameters.Divers;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;

namespace Ralbenex.GALRONEX.Services.ViewModel
{
    /// <summary>
    /// A request to the back office (Minutier), handed to the host by ProjetSignature.OnServiceRequestView
    /// (the host shows it on the monitor given and runs it) or run directly by ExecuteServiceAction.
    /// Success is set when the back office answered without a business or technical error.
    /// </summary>
    public abstract class ServiceRequestViewModelBase : IDisposable
    {
        protected ServiceRequestViewModelBase(int monitor, Logiciel logiciel, Environnement environnement)
        {
            Monitor = monitor;
            Logiciel = logiciel;
            Environnement = environnement;
        }

        public int Monitor { get; }
        public Logiciel Logiciel { get; }
        public Environnement Environnement { get; }

        public bool Success { get; protected set; }
        public bool IsCancelled { get; set; }
        public bool IsAborted { get; set; }
        public ParameterResponse ServiceReponse { get; protected set; }
        public Exception ExceptionServeur { get; protected set; }
        public bool HasIncidentTechnique => ExceptionServeur != null || (ServiceReponse?.HasErreurTechnique ?? false);
        public string ServiceMessageErreurTrace => ExceptionServeur?.Message ?? ServiceReponse?.ErreurTechnique ?? ServiceReponse?.ErreurMetier;
        public TaskResultBase<object> AvailableResult { get; protected set; }

        /// <summary>Sends the typed request of this view model and returns the back office's answer.</summary>
        protected abstract ParameterResponse Envoyer(MinutierContext contexte);

        public virtual async Task ExecuteServiceAction()
        {
            Success = false;
            ServiceReponse = null;
            ExceptionServeur = null;
            if (IsCancelled)
                return;
            try
            {
                using (var contexte = new MinutierContext(Logiciel, Environnement))
                    ServiceReponse = await Task.Run(() => Envoyer(contexte));
                Success = ServiceReponse != null && !ServiceReponse.HasErreur;
            }
            catch (Exception ex)
            {
                ExceptionServeur = ex;
            }
            AvailableResult = new TaskResultBase<object> { Data = ServiceReponse, TaskException = ExceptionServeur };
        }

        /// <summary>
        /// The Base64 flux with the deed's annexes put back from the folder where they were kept apart
        /// (the flux then carries only markers in their place); the flux itself when there are none.
        /// </summary>
        protected static string FluxAvecAnnexes(string fluxBase64, string annexesPath, bool hasAnnexes, SchemaEcaase schema)
        {
            if (!hasAnnexes || string.IsNullOrEmpty(fluxBase64) || string.IsNullOrWhiteSpace(annexesPath) || !Directory.Exists(annexesPath))
                return fluxBase64;
            string entree = Path.GetTempFileName(), sortie = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(entree, Convert.FromBase64String(fluxBase64));
                new AnnexesActeController(schema, null).InsertDocuments(entree, sortie, annexesPath, out bool modifie);
                return modifie ? Convert.ToBase64String(File.ReadAllBytes(sortie)) : fluxBase64;
            }
            finally
            {
                File.Delete(entree);
                File.Delete(sortie);
            }
        }

        public void Dispose() { }
    }
}
