namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

    /// <summary>
    /// Type de watcher côté serveur
    /// </summary>
    public enum TypeWatcher
    {
        /// <summary>
        /// Watcher pour dépôt d'un acte
        /// </summary>
        [Description("Watcher pour dépôt d'un acte")]
        WatcherActe,

        /// <summary>
        /// Watcher pour dépôt d'une mention postérieure
        /// </summary>
        [Description("Watcher pour dépôt d'une mention postérieure")]
        WatcherMentionPosterieure,

        /// <summary>
        /// Watcher pour dépôt d'une note
        /// </summary>
        [Description("Watcher pour dépôt d'une note")]
        WatcherNote
    }
}
