namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    using System;
    using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;

    /// <summary>
    /// Type de synchronisation
    /// </summary>
    public enum TypeSynchronisation
    {
        /// <summary>
        /// Synchronisation d'un acte
        /// </summary>
        [Description("Synchronisation d'un acte")]
        SynchronisationActe = 0,

        /// <summary>
        /// Synchronisation d'une mention
        /// </summary>
        [Description("Synchronisation d'une mention")]
        SynchronisationMention = 1,

        /// <summary>
        /// Synchronisation d'une note
        /// </summary>
        [Description("Synchronisation d'une note")]
        SynchronisationNote = 2,

        /// <summary>
        /// Synchronisation complète
        /// </summary>
        [Description("Synchronisation complète")]
        SynchronisationComplete = 3
    }
}
