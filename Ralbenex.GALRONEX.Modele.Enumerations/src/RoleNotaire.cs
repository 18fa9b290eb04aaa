/*
 * Role of a notary or clerk on a deed. The values run from 0 to 7, and each is serialized under
 * its EnumMember name; the other members are aliases used by other callers.
 */
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract()]
    public enum RoleNotaire
    {
        [Description("")]
        [EnumMember()]
        Aucun = 0,
        [Description("Notaire Instrumentaire")]
        [EnumMember()]
        NotaireInstrumentaire  = 1,
        [Description("Notaire Participant")]
        [EnumMember()]
        NotaireParticipant  = 2,
        [Description("Autre")]
        [EnumMember()]
        Autre = 3,
        [Description("Surveillance")]
        [EnumMember()]
        Surveillance = 4,
        [Description("Notaire Rédacteur")]
        [EnumMember()]
        Redacteur = 5,
        [Description("Clerc")]
        [EnumMember()]
        Clerc = 6,
        // The names the signature-collection model (009) uses.
        Instrumentaire = NotaireInstrumentaire,
        Participant = NotaireParticipant,
        // Names used by the business core (001).
        Notaire = NotaireInstrumentaire,
        notaireInstrumentaire = NotaireInstrumentaire,
        notaireParticipant = NotaireParticipant,
        [EnumMember] OfficeNotaire = 7,
        // Names ProjetSignature (001) uses.
        Principal = NotaireInstrumentaire,
        /// <summary>
        /// Value 1 now has six names, so Enum.ToString may return any of them, while the data
        /// contract serializer writes NotaireInstrumentaire. Enum.Parse without ignoreCase accepts
        /// both NotaireInstrumentaire and notaireInstrumentaire as that value.
        /// </summary>
        OfficierPublicExecuteur = NotaireInstrumentaire
    }
}
