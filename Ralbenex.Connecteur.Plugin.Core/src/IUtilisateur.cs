/*
 * User entry from GetUtilisateurs; GetAuthentification takes a password and returns a bool.
 */
namespace Ralbenex.Connecteur.Plugin.Core
{
    public interface IUtilisateur : IBaseObject
    {
        string GetName();

        bool GetAuthentification(string password);
    }
}
