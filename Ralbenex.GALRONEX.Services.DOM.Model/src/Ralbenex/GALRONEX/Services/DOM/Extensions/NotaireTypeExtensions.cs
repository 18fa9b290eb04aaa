/*
 * Converts between the V4 NotaireType and the shared RoleNotaire enum in both directions. The
 * directions are not symmetric: only two roles round-trip, and RoleNotaire.Autre has no V4
 * counterpart.
 */
using System;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DOM.Extensions
{
    public static class NotaireTypeExtensions
    {
        public static RoleNotaire ToRoleNotaire(this Model.EcaaseV4.NotaireType notaireType)
        {
            // Any other value becomes RoleNotaire.Autre rather than an error.
            if (notaireType == Model.EcaaseV4.NotaireType.NotaireInstrumentaire)
                return RoleNotaire.NotaireInstrumentaire;
            else if (notaireType == Model.EcaaseV4.NotaireType.NotaireParticipant)
                return RoleNotaire.NotaireParticipant;
            else
                return RoleNotaire.Autre;
        }

        public static Model.EcaaseV4.NotaireType ToNotaireType(this RoleNotaire roleNotaire)
        {
            // This direction throws ArgumentOutOfRangeException for any other role, so an Autre
            // returned by ToRoleNotaire cannot be converted back.
            if (roleNotaire == RoleNotaire.NotaireInstrumentaire)
                return Model.EcaaseV4.NotaireType.NotaireInstrumentaire;
            else if (roleNotaire == RoleNotaire.NotaireParticipant)
                return Model.EcaaseV4.NotaireType.NotaireParticipant;
            else
                throw new ArgumentOutOfRangeException("roleNotaire");
        }
    }
}
