namespace Ralbenex.GED.Metier
{
    /// <summary>
    /// Clés des variables de la GED (dbo.VARIABLE, colonne CLE) : le nom du membre est la clé (Variable.GetGEDVariable).
    /// </summary>
    public enum ClesVariables
    {
    }
}
