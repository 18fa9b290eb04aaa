using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces
{
	/// <summary>
	/// Contrat commun (marqueur) des paramètres de méthodes.
	/// </summary>
	[ComVisible(true)]
	[ServiceContract(ConfigurationName = "Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces.IContractParameterBase")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("5B0E2C61-7A3D-4F0B-9E51-2C8D4A7F1B60")]
	public interface IContractParameterBase
	{
	}
}
