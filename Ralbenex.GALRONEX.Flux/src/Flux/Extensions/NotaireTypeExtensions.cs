/*
 * Maps the NotaireType enum three ways: from the Flux DTO to the domain RoleNotaire, and between
 * the DTO and the EcaaseV4 NotaireType in both directions. Each mapping handles the same two named
 * values, NotaireInstrumentaire and NotaireParticipant, and throws for anything else.
 */
namespace Ralbenex.GALRONEX.Flux.Extensions
{
    using System;

    using Ralbenex.GALRONEX.Flux.DTO;
    using Ralbenex.GALRONEX.Modele.Enumerations;

    using ECAASE4 = Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

    public static class NotaireTypeExtensions
    {
        /// <summary>
        /// NotaireInstrumentaire maps to NotaireInstrumentaire and NotaireParticipant to
        /// NotaireParticipant. Any other value, such as an unlisted integer cast to the enum,
        /// throws ArgumentOutOfRangeException naming notaireType.
        /// </summary>
        public static RoleNotaire ToRoleNotaire(this NotaireType notaireType)
        {
            switch (notaireType)
            {
                case NotaireType.NotaireInstrumentaire:
                    return RoleNotaire.NotaireInstrumentaire;
                case NotaireType.NotaireParticipant:
                    return RoleNotaire.NotaireParticipant;
                default:
                    throw new ArgumentOutOfRangeException("notaireType");
            }
        }

        /// <summary>
        /// Same two-case mapping from the EcaaseV4 enum. A value added to either enum needs a case
        /// here, or converting it throws.
        /// </summary>
        public static NotaireType ToRalbenexType(this ECAASE4.NotaireType notaireType)
        {
            switch (notaireType)
            {
                case ECAASE4.NotaireType.NotaireInstrumentaire:
                    return NotaireType.NotaireInstrumentaire;
                case ECAASE4.NotaireType.NotaireParticipant:
                    return NotaireType.NotaireParticipant;
                default:
                    throw new ArgumentOutOfRangeException("notaireType");
            }
        }

        public static ECAASE4.NotaireType ToEcaaseV4(this NotaireType notaireType)
        {
            switch (notaireType)
            {
                case NotaireType.NotaireInstrumentaire:
                    return ECAASE4.NotaireType.NotaireInstrumentaire;
                case NotaireType.NotaireParticipant:
                    return ECAASE4.NotaireType.NotaireParticipant;
                default:
                    throw new ArgumentOutOfRangeException("notaireType");
            }
        }
    }
}
