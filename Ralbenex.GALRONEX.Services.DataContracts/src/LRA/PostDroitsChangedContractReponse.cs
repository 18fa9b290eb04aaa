using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Common.LocalMachine;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA",
		Name = "PostDroitsChangedContractReponse")]

	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IPostDroitsChangedContractReponse))]
	public class PostDroitsChangedContractReponse
		: ContractReponseBase,
		  IPostDroitsChangedContractReponse
	{
		public PostDroitsChangedContractReponse()
		{
			this.NomUserWindow = LocalMachineHelper.NomUserWindow();

			this.MachineName = LocalMachineHelper.MachineName();

			this.AdresseIP = LocalMachineHelper.AdresseIP();

			this.SetDefaultFriendlyErreur("La transmission a échoué.");
			this.SetDefaultFriendlyException("La transmission a provoqué une erreur.");
			this.SetDefaultFriendlyErreurConnecteur("La transmission a déclenché une erreur de communication.");
		}

		[DataMember]
		public String NomUserWindow { get; set; }

		[DataMember]
		public String MachineName { get; set; }

		[DataMember]
		public String AdresseIP { get; set; }

		public override string ToString()
		{
			if (Success)
			{
				return "OK";
			}
			else
			{
				string retour = "KO";

				if (!string.IsNullOrWhiteSpace(ErreurMessage))
				{
					retour += ", " + ErreurMessage;
				}

				if (!string.IsNullOrWhiteSpace(FriendlyErreurMessage))
				{
					retour += ", " + FriendlyErreurMessage;
				}

				return retour;
			}
		}
	}
}
