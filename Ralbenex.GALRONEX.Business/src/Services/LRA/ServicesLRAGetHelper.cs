using System.Threading.Tasks;
using Ralbenex.GALRONEX.Common.Models;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.LRA;
using Ralbenex.GALRONEX.Services.DataContracts.OSF;
using Ralbenex.GALRONEX.Services.LRA.ResultTasks;

namespace Ralbenex.GALRONEX.Services.LRA
{
    /// <summary>
    /// Reads that the OSF asks of the drafting software (LRA) at its base address (the LRA's callback services).
    /// </summary>
    public static class ServicesLRAGetHelper
    {
        /// <summary>An annex of the file, kept by the LRA outside the minute.</summary>
        public static Task<TaskResultBase<GetAnnexeContractReponse>> GetAnnexeAsync(string baseAddressLRA, string chronoOffice, string identifiantAnnexe, ProgressionViewModel progression)
            => ServicesLRAPostHelper.PostResultAsync<GetAnnexeContractParameter, GetAnnexeContractReponse>(baseAddressLRA, "GetAnnexeAsync",
                new GetAnnexeContractParameter(chronoOffice, identifiantAnnexe));

        /// <summary>The LRA's last version of the MICEN file to sign.</summary>
        public static Task<TaskResultBase<GetDossierMicenASignerContractReponse>> GetDossierMicenASignerAsync(string baseAddressLRA, DossierMicenKeyParametres dossierMicenKey)
            => ServicesLRAPostHelper.PostResultAsync<GetDossierMicenASignerContractParameter, GetDossierMicenASignerContractReponse>(baseAddressLRA, "GetDossierMicenASignerAsync",
                new GetDossierMicenASignerContractParameter(dossierMicenKey));

        /// <summary>Whether the LRA lets the reading session end.</summary>
        public static Task<TaskResultBase<CanTerminerSeanceLectureContractReponse>> CanTerminerSeanceLectureAsync(string baseAddressLRA, DossierMicenKeyParametres dossierMicenKey)
            => ServicesLRAPostHelper.PostResultAsync<CanTerminerSeanceLectureContractParameter, CanTerminerSeanceLectureContractReponse>(baseAddressLRA, "CanTerminerSeanceLectureAsync",
                new CanTerminerSeanceLectureContractParameter(dossierMicenKey));

        /// <summary>Whether the LRA answers.</summary>
        public static Task<TaskResultBase<PingContractReponse>> PingAsync(string baseAddressLRA)
            => ServicesLRAPostHelper.PostResultAsync<PingContractParameter, PingContractReponse>(baseAddressLRA, "PingAsync", new PingContractParameter());
    }
}
