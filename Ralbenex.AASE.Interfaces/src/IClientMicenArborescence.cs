namespace Ralbenex.AASE.Interfaces
{
    /// <summary>
    /// Contient les chemins où sont stockées les éléments utiles au protocole de
    /// signature et dépot électroniques sur le serveur Micen.
    /// </summary>
    public interface IClientMicenArborescence
    {
        /// <summary>
        /// Path where the signed deed is stored on the Micen server.
        /// </summary>
        string SignActe { get; set; }
        string DeposActe { get; set; }
    }
}
