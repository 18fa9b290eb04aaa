using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA",
		Name = "PostDroitsChangedContractParameter")]

	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IPostDroitsChangedContractParameter))]
	public class PostDroitsChangedContractParameter
		: IPostDroitsChangedContractParameter
	{
		private PostDroitsChangedContractParameter() { }

		public PostDroitsChangedContractParameter(WCFDateTime dateModification,
												  DroitsMicenCollaborateur droitsMicenCollaborateur)
		{
			DateModification = dateModification;

			DroitsMicenCollaborateur = droitsMicenCollaborateur;
		}

		[DataMember]
		public WCFDateTime DateModification { get; private set; }

		[DataMember]
		public DroitsMicenCollaborateur DroitsMicenCollaborateur { get; private set; }
	}
}
