namespace ZalsaRen.Common.Interfaces
{
    /// <summary>
    ///     Objet dont l'état de modification est suivi
    /// </summary>
    public interface IDirtyStateObject
    {
        /// <summary>
        /// The interface has no setter, so state changes only through the two Mark methods below.
        /// </summary>
        bool IsDirty();
        void MarkDirty();
        void MarkClean();
    }
}
