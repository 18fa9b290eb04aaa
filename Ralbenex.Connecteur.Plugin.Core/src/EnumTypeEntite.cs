/*
 * Four values numbered 0 to 3, named like the IClient, IDossier, IActe and IImmeuble interfaces.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public enum EnumTypeEntite
    {
        Client,
        Dossier,
        Acte,
        Immeuble
    }
}
