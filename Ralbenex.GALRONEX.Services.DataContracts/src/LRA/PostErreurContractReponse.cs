using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;
using Ralbenex.GALRONEX.Common.LocalMachine;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA",
		Name = "PostErreurContractReponse")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IPostErreurContractReponse))]
	[Guid("38349C3F-8DDB-4459-9268-48CA7E61150B")]
	[ComVisible(true)]
	public class PostErreurContractReponse
		: ContractReponseBase,
		  IPostErreurContractReponse
	{
		public PostErreurContractReponse()
		{
			this.NomUserWindow = LocalMachineHelper.NomUserWindow();

			this.MachineName = LocalMachineHelper.MachineName();

			this.AdresseIP = LocalMachineHelper.AdresseIP();

			this.SetDefaultFriendlyErreur("La notification de l'événement a échoué.");
			this.SetDefaultFriendlyException("La notification de l'événement a provoqué une erreur.");
			this.SetDefaultFriendlyErreurConnecteur("La notification de l'événement a déclenché une erreur de communication.");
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
