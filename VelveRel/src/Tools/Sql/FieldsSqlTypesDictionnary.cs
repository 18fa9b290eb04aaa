using System.Collections.Generic;

namespace VelveRel.Tools.Sql
{
    /// <summary>
    /// Table des types des champ de la base de données
    /// </summary>
    public class FieldsSqlTypesDictionnary:Dictionary<string,SqlDataType>
    {
    }
}
