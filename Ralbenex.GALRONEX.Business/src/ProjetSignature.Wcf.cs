using System;
using System.Threading.Tasks;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.LRA;

namespace Ralbenex.GALRONEX.Business
{
    /// <summary>
    /// The members of ProjetSignature that only the signing service (SignatureContractService) calls.
    /// </summary>
    public partial class ProjetSignature
    {
        /// <summary>What the business core is doing: the service answers a ping only while it is Ping (free).</summary>
        public E_StatutBusiness StatutBusiness { get; set; } = E_StatutBusiness.Ping;

        /// <summary>The event awaited next; each ping starts from a new one.</summary>
        public EventArgs EvenementSuivant { get; set; }

        /// <summary>Where the caller of the last ping takes the OSF's notices.</summary>
        public string BaseAddressNotificationOSF { get; private set; }

        /// <summary>
        /// Answers the drafting software's ping: keeps its notification address (the open dossier's LRA when none
        /// is given) and posts the Ping event there.
        /// </summary>
        public async Task PingAsync(ProgressionViewModel progression, string baseAddressNotificationOSF)
        {
            BaseAddressNotificationOSF = baseAddressNotificationOSF ?? BaseAddressLRA;
            if (BaseAddressNotificationOSF != null)
                await ServicesLRAPostHelper.PostEvenementSimpleAsync(BaseAddressNotificationOSF, ChronoOffice, ChronoMicen, Evenements.Ping);
        }
    }
}
