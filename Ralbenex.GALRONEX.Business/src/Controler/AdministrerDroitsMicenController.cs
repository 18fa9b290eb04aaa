/*
 * Wraps one call: the constructor stores the signing project and the view model, and Execute
 * passes that same view model to the project's AdministrerDroitsMicen method.
 */
using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Hands the MICEN rights administration to the host (OnAdministrerDroitsMicen).
    /// </summary>
    public class AdministrerDroitsMicenController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly AdministrerDroitsMicenViewModel _vm;

        public AdministrerDroitsMicenController(ProjetSignature contexte, AdministrerDroitsMicenViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        /// <summary>
        /// Returns the project's task without awaiting it, so the caller chooses when to await it.
        /// </summary>
        public Task Execute() => _contexte.AdministrerDroitsMicen(_vm);

        /// <summary>
        /// Releases nothing: the project and view model are not disposed here and stay usable
        /// afterwards.
        /// </summary>
        public void Dispose() { }
    }
}
