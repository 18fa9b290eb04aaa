using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Reads the registry state of a deed's note into the view model.
    /// </summary>
    public class GetEtatNoteController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly GetEtatNoteViewModel _vm;

        public GetEtatNoteController(ProjetSignature contexte, GetEtatNoteViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        public Task Execute() => _contexte.GetEtatNoteAsync(_vm);

        public void Dispose() { }
    }
}
