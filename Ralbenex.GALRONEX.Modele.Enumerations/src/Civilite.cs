/*
 * Civility enumeration serialized under the contract name TypeSignataireSSP. Only the four
 * EnumMember members carry full and abbreviated labels. The other names are aliases sharing their
 * values, so Mme equals Madame and NonSpecifie equals Aucun.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract(Name = "TypeSignataireSSP")]
    public enum Civilite
    {
        /// <summary>
        /// Both labels are empty here, so displaying Aucun yields blank text.
        /// </summary>
        [Description("")][DescriptionAbregee("")][EnumMember] Aucun,
        [Description("Madame")][DescriptionAbregee("Mme")][EnumMember] Madame,
        [Description("Mademoiselle")][DescriptionAbregee("Mlle")][EnumMember] Mademoiselle,
        [Description("Monsieur")][DescriptionAbregee("M.")][EnumMember] Monsieur,
        // The names the signature-collection model (009) uses.
        Mme = Madame,
        MlleMme = Mademoiselle,
        Indefinie = Aucun,
        NonSpecifie = Aucun,
        // Name used by the business core (001).
        Undefined = Aucun
    }
}
