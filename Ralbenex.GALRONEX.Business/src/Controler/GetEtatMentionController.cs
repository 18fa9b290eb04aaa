using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Reads the registry state of a deed's mention into the view model.
    /// </summary>
    public class GetEtatMentionController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly GetEtatMentionViewModel _vm;

        public GetEtatMentionController(ProjetSignature contexte, GetEtatMentionViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        public Task Execute() => _contexte.GetEtatMentionAsync(_vm);

        public void Dispose() { }
    }
}
