using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Resumes a suspended remote signing session once the notary's key is checked.
    /// </summary>
    public class ReactiverSeanceADistanceController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly ReactiverSeanceADistanceViewModel _vm;

        public ReactiverSeanceADistanceController(ProjetSignature contexte, ReactiverSeanceADistanceViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        public Task Execute() => _contexte.ReactiverSeanceSignatureADistance(_vm);

        public void Dispose() { }
    }
}
