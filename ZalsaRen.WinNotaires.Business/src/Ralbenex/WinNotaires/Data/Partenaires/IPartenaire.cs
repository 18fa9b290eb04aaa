namespace Ralbenex.WinNotaires.Data.Partenaires
{
    /// <summary>
    /// A partner contract, read-only by design.
    /// </summary>
    public interface IPartenaire
    {
        /// <summary>
        /// Titre du partenaire
        /// </summary>
        string Titre { get; }
        /// <summary>
        /// Identifiant de la bible métier du partenaire
        /// </summary>
        string IdBible { get; }

        /// <summary>
        /// Iddoc + Iddoc supplémentaire
        /// </summary>
        string Iddoc { get; }
    }
}
