using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Reads the state of a remote signing session into the view model.
    /// </summary>
    public class GetEtatSeanceADistanceController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly GetEtatSeanceADistanceViewModel _vm;

        public GetEtatSeanceADistanceController(ProjetSignature contexte, GetEtatSeanceADistanceViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        public Task Execute() => _contexte.GetEtatSeanceSignatureADistance(_vm);

        public void Dispose() { }
    }
}
