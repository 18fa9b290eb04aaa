namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>What the drafting software opened the signing tool for (UserParametres.Mode): none, laying out and
    /// depositing a note, current mentions, or closing the deed.</summary>
    public enum OsfMode
    {
        Aucun = 0,
        MiseEnForme = 1,
        MentionsCourantes = 2,
        Cloture = 3
    }
}
