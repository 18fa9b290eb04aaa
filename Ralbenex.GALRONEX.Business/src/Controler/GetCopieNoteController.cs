using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Fetches the copy of a deed's note (from the cache, else the back office) into the view model.
    /// </summary>
    public class GetCopieNoteController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly GetCopieNoteViewModel _vm;

        public GetCopieNoteController(ProjetSignature contexte, GetCopieNoteViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        public Task Execute() => _contexte.GetCopieNoteAsync(_vm);

        public void Dispose() { }
    }
}
