/*
 * Keeps a ProjetSignature context and a view model, and each Execute call hands that same view
 * model to SelectMembreOfficeAsync, returning its task.
 */
using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Hands the office member picker to the host (OnSelectMembreOffice).
    /// </summary>
    public class SelectMembreOfficeController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly SelectMembreOfficeViewModel _vm;

        /// <summary>
        /// Stores both references without checking them, so a null context only fails when Execute
        /// runs.
        /// </summary>
        public SelectMembreOfficeController(ProjetSignature contexte, SelectMembreOfficeViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        /// <summary>
        /// The returned task is the context's own, so awaiting it waits for SelectMembreOfficeAsync
        /// to finish.
        /// </summary>
        public Task Execute() => _contexte.SelectMembreOfficeAsync(_vm);

        public void Dispose() { }
    }
}
