/*
 * Forwards one request to the shared ProjetSignature: the constructor keeps the context and view
 * model, and each Execute call passes that same view model to GetCleRealConnectee.
 */
using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Hands the connected REAL key reading to the host (OnGetCleRealConnectee).
    /// </summary>
    public class GetCleRealConnecteeController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly GetCleRealConnecteeViewModel _vm;

        public GetCleRealConnecteeController(ProjetSignature contexte, GetCleRealConnecteeViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        /// <summary>
        /// Not async: the context's task is returned as is, and a null context throws here at once
        /// rather than inside the task.
        /// </summary>
        public Task Execute() => _contexte.GetCleRealConnectee(_vm);

        /// <summary>
        /// Nothing to release.
        /// </summary>
        public void Dispose() { }
    }
}
