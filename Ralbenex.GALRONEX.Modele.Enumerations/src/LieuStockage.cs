using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Serialized through its data contract; renaming a member changes the wire value exchanged
    /// with the web service.
    /// </summary>
    [DataContract()]
    public enum LieuStockage
    {
        [Description("AUCUN"), EnumMember]
        Aucun = 0,
        [Description("ARCHIVE"), EnumMember]
        Archive = 1,
        [Description("COFFRE"), EnumMember]
        Coffre = 2,
        [Description("LOCAL"), EnumMember]
        MinuteLocal = 3,
        [Description("MICEN"), EnumMember]
        Micen = 4,
        // Autre nom de Aucun, hors contrat de données
        Aucune = Aucun,
        // Autre nom de Archive (Business.Rules)
        Archives = Archive
    }
}
