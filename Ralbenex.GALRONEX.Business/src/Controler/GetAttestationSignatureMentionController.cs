using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Fetches a mention's signing attestation from the back office into the view model.
    /// </summary>
    public class GetAttestationSignatureMentionController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly GetAttestationSignatureMentionViewModel _vm;

        public GetAttestationSignatureMentionController(ProjetSignature contexte, GetAttestationSignatureMentionViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        public Task Execute() => _contexte.GetAttestationSignatureMentionAsync(_vm);

        public void Dispose() { }
    }
}
