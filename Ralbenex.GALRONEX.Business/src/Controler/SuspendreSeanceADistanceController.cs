/*
 * Binds a SuspendreSeanceADistanceViewModel to the shared ProjetSignature; Execute runs
 * SuspendreSeanceSignatureADistance with that view model and returns its task.
 */
using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Suspends a remote signing session once the notary's key is checked.
    /// </summary>
    public class SuspendreSeanceADistanceController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly SuspendreSeanceADistanceViewModel _vm;

        /// <summary>
        /// Only stores the references; a null context surfaces as an exception when Execute is
        /// called, not here.
        /// </summary>
        public SuspendreSeanceADistanceController(ProjetSignature contexte, SuspendreSeanceADistanceViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        public Task Execute() => _contexte.SuspendreSeanceSignatureADistance(_vm);

        /// <summary>
        /// No resources are held, so a using block around the controller frees nothing.
        /// </summary>
        public void Dispose() { }
    }
}
