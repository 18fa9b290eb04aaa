/*
 * Data-contract enumeration of two members serialized by name, where Auto carries an empty
 * description.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract]
    public enum CacheWSOIDPeriode
    {
        [Description("")][EnumMember] Auto,
        [Description("1 jour")][EnumMember] UnJour
    }
}
