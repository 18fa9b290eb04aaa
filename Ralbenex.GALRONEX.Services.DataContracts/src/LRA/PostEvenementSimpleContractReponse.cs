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
		Name = "PostEvenementSimpleContractReponse")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IPostEvenementSimpleContractReponse))]
	[Guid("DD619A5C-A33D-41CA-8A18-AE2806EBFF65")]
	[ComVisible(true)]
	public class PostEvenementSimpleContractReponse
		: ContractReponseBase,
		  IPostEvenementSimpleContractReponse
	{
		public PostEvenementSimpleContractReponse()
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
