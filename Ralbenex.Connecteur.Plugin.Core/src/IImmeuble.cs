/*
 * Read-only address and cadastral fields; GetImmeuble takes optional arguments named after seven
 * of them, all but NumeroVoie and Voie.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public interface IImmeuble : IBaseObject
    {
        string NumeroVoie { get; }
        string Voie { get; }
        string Adresse { get; }
        string CodePostal { get; }
        string Commune { get; }
        string PrefixeCadastral { get; }
        string NumeroDePlanCadastral { get; }
        string SectionCadastrale { get; }
        string LieuDit { get; }
    }
}
