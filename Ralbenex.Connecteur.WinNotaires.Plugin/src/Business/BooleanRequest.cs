/*
 * Carries a yes-or-no answer tied to an identifier, for the plugin interfaces.
 */
using Ralbenex.Connecteur.Plugin.Core;

namespace Ralbenex.Connecteur.WinNotaires.Plugin.Business
{
    public class BooleanRequest : IBaseObject, IBooleanRequest
    {
        public string Identifiant { get; set; }
        public bool Answer { get; set; }
    }
}
