using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature
{
	/// <summary>
	/// Ensemble des CRCEN de NP pour ouvrir une séance de signature
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof (IInitialisationSeanceCrpcenNps))]
	[ComVisible(true)]
	[Guid("66CEF826-5261-4374-9C6E-54344A851746")]
	[DataContract(Name = "InitialisationSeanceCrpcenNps", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature")]
	public class InitialisationSeanceCrpcenNps : IInitialisationSeanceCrpcenNps
    {
		[DataMember]
		public List<InitialisationSeanceCrpcenNp> Liste { get; set; }

		public InitialisationSeanceCrpcenNp[] Items { get { return Liste?.ToArray(); } }

		public bool Ajouter(InitialisationSeanceCrpcenNp crpcen)
		{
			if (Liste == null)
				Liste = new List<InitialisationSeanceCrpcenNp>();
			Liste.Add(crpcen);
			return true;
		}

		public string[] ToArrayString()
		{
			if (Liste == null)
				return null;
			if (Liste.Count == 0)
				return new string[0];

			string[] arr = new string[Liste.Count];
			int i = -1;
			foreach (var crpcen in Liste)
			{
				i++;
				arr[i] = crpcen.Crpcen;
			}
			return arr;
		}
	}
}
