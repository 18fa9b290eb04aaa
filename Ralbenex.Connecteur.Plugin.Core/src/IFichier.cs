namespace Ralbenex.Connecteur.Plugin.Core
{
    /// <summary>
    /// A file filed into the document store by one of the IPlugin.AjouterFichier* methods.
    /// </summary>
    public interface IFichier : IBaseObject
    {
    }
}
