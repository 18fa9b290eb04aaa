using System;
using Ralbenex.GALRONEX.Services.DOM.Model.EcaaseV4;

namespace Ralbenex.WinNotaires.AAE.Enumerations.Extension
{
    public static class RoleNotaireTypeExtensions
    {
        /// <summary>
        /// Maps the role to the value the newer interface expects. Only the instrumentaire role
        /// keeps its own value, and participant, conseil and en concours all become
        /// NotaireParticipant. Inconnu and any other value throw.
        /// </summary>
        public static NotaireType ToEcaaseV4(this RoleNotaireType winnotValue)
        {
            switch (winnotValue)
            {
                case RoleNotaireType.NotaireInstrumentaire:
                    return NotaireType.NotaireInstrumentaire;
                case RoleNotaireType.NotaireParticipant:
                case RoleNotaireType.NotaireConseil:
                case RoleNotaireType.NotaireEnConcours:
                    return NotaireType.NotaireParticipant;
                default:
                    throw new ArgumentOutOfRangeException("roleNotaireType");
            }
        }
    }
}
