namespace Ralbenex.AASE.Interfaces
{
    /// <summary>
    /// Paramètres à remplir pour Link OSF depuis le module de signature AASE.
    /// </summary>
    public interface ILinkOSFParametres
    {
        /// <summary>
        /// The single setting given to Link OSF; the action chosen decides what it does with the
        /// deed.
        /// </summary>
        Enumerations.LinkOSFActionType ActionType { get; set; }
    }
}
