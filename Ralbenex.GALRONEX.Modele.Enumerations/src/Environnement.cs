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
        [Description("TEST")][DescriptionItemCollection("Plateforme:Formation")][EnumMember] Test = 3,
        // Used by the business core (001): the acceptance platform, a dossier opened through the WCF service, the training examples.
        [EnumMember] Recette = 1,
        [EnumMember] WCF = 4,
        [EnumMember] DOSSIER_EXEMPLE = 5
    }
}
