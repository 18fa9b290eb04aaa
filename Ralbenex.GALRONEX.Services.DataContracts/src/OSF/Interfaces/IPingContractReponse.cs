/*
 * Ping response holding an IP address, a Windows user name and a machine name for each of the OSF
 * and LRA sides, plus a Description method.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("8E9D5C47-6CF6-4196-82DB-E30D2C751B30")]
	[ComVisible(true)]
	public interface IPingContractReponse: IContractReponseBase
	{
        /// <summary>
        /// Unlike most responses here, these properties have setters, so COM clients can write them
        /// as well as read them.
        /// </summary>
        [DispId(1)]
		string OSFAdresseIP { get; set; }
        [DispId(2)]
		string OSFNomUserWindow { get; set; }
        [DispId(3)]
		string OSFMachineName { get; set; }
        [DispId(4)]
		string LRAAdresseIP { get; set; }
        [DispId(5)]
		string LRANomUserWindow { get; set; }
        [DispId(6)]
		string LRAMachineName { get; set; }

        /// <summary>
        /// DispId 100 sits well above the property ids 1 to 6, so new properties can take 7 onward
        /// without clashing with this method.
        /// </summary>
        [DispId(100)]
        string Description();
	}
}
