namespace BRINETRO.Interop.Domain.LraInterfaces
{
    /// <summary>
    /// What a download of an act holds. Several names stand for one choice, as the connectors
    /// name them: Auto/Automatique, Sans/Miniute (the minute alone), AvecAnnexes/AvecPiecesJointes.
    /// </summary>
    public enum TelechargerActeOption
    {
        Auto = 0,
        Automatique = Auto,
        Sans = 1,
        Miniute = Sans,
        AvecAnnexes = 2,
        AvecPiecesJointes = AvecAnnexes,
        Projet = 3
    }
}
