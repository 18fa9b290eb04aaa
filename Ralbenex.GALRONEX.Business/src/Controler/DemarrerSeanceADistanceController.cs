/*
 * Wraps one call: the constructor stores the signing project and the view model, and Execute gives
 * that view model to the project's DemarrerSeanceSignatureADistance method.
 */
using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Starts a remote signing session once the notary's key is checked.
    /// </summary>
    public class DemarrerSeanceADistanceController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly DemarrerSeanceADistanceViewModel _vm;

        public DemarrerSeanceADistanceController(ProjetSignature contexte, DemarrerSeanceADistanceViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        /// <summary>
        /// Passes back the project's task unawaited, so the caller awaits the session start.
        /// </summary>
        public Task Execute() => _contexte.DemarrerSeanceSignatureADistance(_vm);

        /// <summary>
        /// No resources are held, so disposal does not touch the shared project or view model.
        /// </summary>
        public void Dispose() { }
    }
}
