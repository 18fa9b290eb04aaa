/*
 * Binds a SupprimerSeanceADistanceViewModel to the shared ProjetSignature so the deletion runs
 * through one Execute call; the controller adds no logic around SupprimerSeanceSignatureADistance.
 */
using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Deletes a remote signing session once the notary's key is checked.
    /// </summary>
    public class SupprimerSeanceADistanceController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly SupprimerSeanceADistanceViewModel _vm;

        public SupprimerSeanceADistanceController(ProjetSignature contexte, SupprimerSeanceADistanceViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        /// <summary>
        /// The context's task is passed back unawaited, so any failure surfaces when the caller
        /// awaits Execute.
        /// </summary>
        public Task Execute() => _contexte.SupprimerSeanceSignatureADistance(_vm);

        /// <summary>
        /// Empty: disposing the controller leaves the context and view model untouched.
        /// </summary>
        public void Dispose() { }
    }
}
