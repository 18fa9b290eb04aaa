using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Lists the notes deposited on a deed into the view model.
    /// </summary>
    public class GetListeNotesController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly GetListeNotesViewModel _vm;

        public GetListeNotesController(ProjetSignature contexte, GetListeNotesViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        public Task Execute() => _contexte.GetListeNotesAsync(_vm);

        public void Dispose() { }
    }
}
