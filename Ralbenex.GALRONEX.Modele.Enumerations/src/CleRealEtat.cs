namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Aucun is 0, so a field that was never set reads as Aucun.
    /// </summary>
    public enum CleRealEtat
    {
        Aucun,
        LectureEnCours,
        Lue,
        EchecLecture,
        // The name the key readers' callers (Business.ViewModel) use for a key read and ready.
        TerminePret = Lue
    }
}
