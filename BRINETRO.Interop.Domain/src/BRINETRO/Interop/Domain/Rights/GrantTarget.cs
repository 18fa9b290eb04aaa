namespace BRINETRO.Interop.Domain.Rights
{
    /// <summary>
    /// The kind of object a right or a summary is about. The upper-case and the longer names are
    /// the same kinds as the connectors name them.
    /// </summary>
    public enum GrantTarget
    {
        Dossier = 0,
        DOSSIER = Dossier,
        DossierNotarial = Dossier,
        Personne = 1,
        PERSONNE = Personne,
        Immeuble = 2,
        IMMEUBLE = Immeuble,
        Bien = Immeuble
    }
}
