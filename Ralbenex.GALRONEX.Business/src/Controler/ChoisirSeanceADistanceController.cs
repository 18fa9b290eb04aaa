/*
 * Wraps one call: the constructor stores the signing project and the view model, and Execute hands
 * that view model to the project's ChoisirSeanceSignatureADistance method.
 */
using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Hands the remote session picker to the host (OnChoisirSeanceADistance).
    /// </summary>
    public class ChoisirSeanceADistanceController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly ChoisirSeanceADistanceViewModel _vm;

        public ChoisirSeanceADistanceController(ProjetSignature contexte, ChoisirSeanceADistanceViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        /// <summary>
        /// The project's task is returned as it is, not awaited here, so awaiting it is left to the
        /// caller.
        /// </summary>
        public Task Execute() => _contexte.ChoisirSeanceSignatureADistance(_vm);

        /// <summary>
        /// Disposing does nothing; the project and view model are left to whoever created them.
        /// </summary>
        public void Dispose() { }
    }
}
