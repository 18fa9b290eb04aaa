/*
 * Response returning ChronoMicen, ChronoOffice and a CustomDataLRACollection through getters only.
 * COM clients bind to it through its Guid.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
    [ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("BD61DFD7-976B-457D-B78C-55472499D2C0")]
    [ComVisible(true)]

    public interface IValiderNoteASignerContractReponse : IContractReponseBase
    {
        [DispId(1)]
        string ChronoMicen { get; }
        [DispId(2)]
        string ChronoOffice { get; }
        /// <summary>
        /// DispId 3 is the late-bound identity of CustomDataLRA. Changing it breaks clients that
        /// call the property by dispatch id.
        /// </summary>
        [DispId(3)]
        CustomDataLRACollection CustomDataLRA { get; }
    }
}
