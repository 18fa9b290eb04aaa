/*
 * Holds a person's Nom, Prenom and NumeroEtude, summarised in the debugger as name then first
 * name.
 */
using System.Diagnostics;

namespace Ralbenex.WinNotaires.Business.Adc
{
    [DebuggerDisplay("{Nom} {Prenom}")]
    public class ProPpApiDTO
    {
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string NumeroEtude { get; set; }
    }
}
