namespace Ralbenex.GALRONEX.Interfaces.Flux
{
    /// <summary>
    /// Technical data that a flux document carries beside its body (Flux.Modele.DonneesTechniques*);
    /// the PDF documents (009) hold them under this common type.
    /// </summary>
    public interface IDonneesTechniquesBase
    {
    }

    public interface IDonneesTechniquesMinute : IDonneesTechniquesBase
    {
    }

    public interface IDonneesTechniquesNote : IDonneesTechniquesBase
    {
    }

    public interface IDonneesTechniquesMention : IDonneesTechniquesBase
    {
    }

    public interface IDonneesTechniquesAnnexe : IDonneesTechniquesBase
    {
    }
}
