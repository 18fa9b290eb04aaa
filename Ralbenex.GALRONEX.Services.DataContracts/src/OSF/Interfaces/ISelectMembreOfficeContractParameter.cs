/*
 * Request parameters holding a MembreOfficeType and the strings Departement, Crpcen,
 * RaisonSociale, Commune and Nom. Two flags are named after Departement and Crpcen. All nine
 * members can be read and written by COM callers.
 */
using System.Runtime.InteropServices;
using System.ServiceModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces
{
	[ServiceContract]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("9C239F80-FD15-4A28-A0BC-C596EE3EF820")]
	[ComVisible(true)]
	public interface ISelectMembreOfficeContractParameter: IContractParameterBase
	{
        [DispId(1)]
		UserParametres UserParametres { get; set; }
        /// <summary>
        /// This is a nullable enum, so the type can be left unset. The string members next to it
        /// may also be null.
        /// </summary>
        [DispId(2)]
        MembreOfficeType? MembreOfficeType { get; set; }
        [DispId(3)]
        string Departement { get; set; }
        [DispId(4)]
        string Crpcen { get; set; }
        [DispId(5)]
        string RaisonSociale { get; set; }
        [DispId(6)]
        string Commune { get; set; }
        [DispId(7)]
        string Nom { get; set; }
        /// <summary>
        /// These bools are paired with Departement and Crpcen by name only. The interface does not
        /// enforce any link between a flag and its value.
        /// </summary>
        [DispId(8)]
        bool DepartementModifiable { get; set; }
        [DispId(9)]
        bool CrpcenModifiable { get; set; }
    }
}
