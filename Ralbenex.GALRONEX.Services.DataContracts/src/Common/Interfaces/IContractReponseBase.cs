using System.Runtime.InteropServices;
using System.ServiceModel;

namespace Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces
{
	/// <summary>
	/// Contrat des réponses de méthodes de serviceconnect
	/// </summary>
	/// <remarks>
	/// Si on implémente une propriété avec un get and set, par défaut les propriétés saurons sérialisées
	/// en tant que DataMember et peuvent etre surchargées par un attribut [DataMember(name="monnom")] ou [IgnoreMember] dans les classes dérivées
	/// </remarks>
	[ComVisible(true)]
	[ServiceContract(ConfigurationName = "Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces.IContractReponseBase")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("CD1CC2A6-A519-4277-A3BB-34BEC13E1999")]
	public interface IContractReponseBase
	{
		/// <summary>
		/// The DispIds from 10000 to 10003 are the COM dispatch identities of these members.
		/// Late-bound callers bind to these numbers, so changing one breaks existing clients.
		/// </summary>
		[DispId(10000)]
		string ErreurMessage { get; }

		[DispId(10001)]
		string FriendlyErreurMessage { get; }

		[DispId(10002)]
		bool Success { get; }

		[DispId(10003)]
		bool IsWarning { get; }
	}
}
