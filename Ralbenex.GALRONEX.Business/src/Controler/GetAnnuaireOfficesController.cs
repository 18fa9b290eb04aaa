using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Business.ViewModel;

namespace Ralbenex.GALRONEX.Business.Controler
{
    /// <summary>
    /// Loads the office directory of a department (from the cache, else the back office) into the view model.
    /// </summary>
    public class GetAnnuaireOfficesController : IDisposable
    {
        private readonly ProjetSignature _contexte;
        private readonly GetAnnuaireOfficesViewModel _vm;

        public GetAnnuaireOfficesController(ProjetSignature contexte, GetAnnuaireOfficesViewModel vm)
        {
            _contexte = contexte;
            _vm = vm;
        }

        public Task Execute() => _contexte.GetAnnuaireOfficesLocaliseAsync(_vm);

        public void Dispose() { }
    }
}
