using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature
{
	/// <summary>
	/// Ensemble des CRCEN de NP pour ouvrir une séance de signature
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof (IInitialisationSeance))]
	[ComVisible(true)]
	[Guid("49E78469-64B7-4A48-B554-D2588459D08C")]
	[DataContract(Name = "InitialisationSeance", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature")]
	public class InitialisationSeance : IInitialisationSeance
    {
		[DataMember]
		public InitialisationSeanceCrpcenNps CrpcenNpListe { get; set; }

		[DataMember]
		public WCFDateTime DateInitialisation { get; set; }

		[DataMember]
		public string Objet { get; set; }

		public string[] Items { get { return CrpcenNpListe?.ToArrayString(); } }
	}
}
