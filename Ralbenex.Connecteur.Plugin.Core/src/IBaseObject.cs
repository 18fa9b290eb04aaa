/*
 * Constraint type of GlobalObject<T>; its sole member is the read-only Identifiant string.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public interface IBaseObject
    {
        string Identifiant { get; }
    }
}
