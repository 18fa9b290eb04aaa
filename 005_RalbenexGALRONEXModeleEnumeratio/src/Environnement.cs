using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    /// <summary>
    /// Values start at 2, so the default 0 is not a named member.
    /// </summary>
    [DataContract]
    public enum Environnement
    {
        [Description("PRODUCTION")][DescriptionItemCollection("Plateforme:Production")][EnumMember] Production = 2,
        [Description("TEST")][DescriptionItemCollection("Plateforme:Formation")][EnumMember] Test = 3
    }
}
