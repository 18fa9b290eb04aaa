/*
 * Data-contract enumeration of four ways to present a signature, from image with name down to no
 * electronic signature, each serialized by name with a French label.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract]
    public enum ChoixPresentationSignatureSSP
    {
        [Description("Image et nom du signataire")][EnumMember] ImageEtNom,
        [Description("Image seule")][EnumMember] ImageSeule,
        [Description("Aucune signature")][EnumMember] Aucune,
        [Description("Pas de signature électronique")][EnumMember] SansSignatureElectronique
    }
}
