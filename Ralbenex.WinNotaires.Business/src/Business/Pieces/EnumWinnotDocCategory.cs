namespace Ralbenex.WinNotaires.Business.Pieces
{
    /// <summary>Category of a document filed in the GED: the deed itself, or a document of the notary's file.</summary>
    public enum EnumWinnotDocCategory
    {
        Acte,
        Acte_Notaire
    }
}
