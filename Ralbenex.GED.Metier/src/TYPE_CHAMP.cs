namespace Ralbenex.GED.Metier
{
    /// <summary>
    /// Types de champ (dbo.TYPE_CHAMP, ID_TYPE_CHAMP) ; chacun range sa valeur dans sa colonne de DOC_INDEX
    /// (Champ.NomColStockageDb). TypeChamp en donne les mêmes valeurs sous ses propres noms.
    /// </summary>
    public enum TYPE_CHAMP : short
    {
        TEXTE = 1,
        LONG = 2,
        DATE = 3,
        ENTIER = 4,
        LOGIQUE = 5,
        CHOIX = 6,
        GUID = 7
    }
}
