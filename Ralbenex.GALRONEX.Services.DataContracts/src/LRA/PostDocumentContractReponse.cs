using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Common.LocalMachine;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA",
		Name = "PostDocumentContractReponse")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IPostDocumentContractReponse))]
	[Guid("0E809348-3450-47F4-9B54-68721DDF3C99")]
	[ComVisible(true)]
	public class PostDocumentContractReponse
		: ContractReponseBase,
		  IPostDocumentContractReponse
	{
		public PostDocumentContractReponse()
		{ }

		public PostDocumentContractReponse(NatureDocument natureDocument)
		{
			this.NatureDocument = natureDocument;

			this.NomUserWindow = LocalMachineHelper.NomUserWindow();

			this.MachineName = LocalMachineHelper.MachineName();

			this.AdresseIP = LocalMachineHelper.AdresseIP();

			string vDescription = natureDocument.GetDescription().ToLower();

			this.SetDefaultFriendlyErreur("La transmission de la " + vDescription + " a échoué.");
			this.SetDefaultFriendlyException("La transmission de " + vDescription + " a provoqué une erreur.");
			this.SetDefaultFriendlyErreurConnecteur("La transmission de " + vDescription + " a déclenché une erreur de communication.");
		}

		[DataMember]
		public NatureDocument NatureDocument { get; set; }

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
