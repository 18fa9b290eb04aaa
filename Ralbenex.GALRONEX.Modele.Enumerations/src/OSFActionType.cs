/*
 * Action asked of OSF: a generic action (0), opening a file (1) or fetching the full simple copy
 * (2). Each is serialized by name.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract()]
    public enum OSFActionType
    {
        [EnumMember()]
        AutreAction,
        [EnumMember()]
        OuvrirDossier,
        [EnumMember()]
        GetCopieSimpleIntegrale,
    }
}
