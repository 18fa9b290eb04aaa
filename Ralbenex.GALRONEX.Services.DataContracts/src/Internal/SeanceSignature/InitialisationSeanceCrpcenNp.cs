using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature
{
	/// <summary>
	/// CRPCEN d'un notaire participant à une séance de signature
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IInitialisationSeanceCrpcenNp))]
	[ComVisible(true)]
	[Guid("2A6F8D13-C4B7-4E90-9D25-F81E3C7A6B04")]
	[DataContract(Name = "InitialisationSeanceCrpcenNp", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature")]
	public class InitialisationSeanceCrpcenNp : IInitialisationSeanceCrpcenNp
	{
		public InitialisationSeanceCrpcenNp() { }

		public InitialisationSeanceCrpcenNp(string crpcen)
		{
			Crpcen = crpcen;
		}

		[DataMember]
		public string Crpcen { get; set; }
	}
}
