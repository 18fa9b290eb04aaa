using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Evenements.Log;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Common
{
	/// <summary>
	///     Classe de base pour les classes ContractReception
	/// </summary>
	[Serializable]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof (IContractReponseBase))]
	[Guid("FBAA3592-C1AE-45A9-ADEF-55D3BC132344")]
	[ComVisible(true)]
	[DataContract(Name = "ContractReponseBase",
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Common")]
	public class ContractReponseBase : IContractReponseBase
    {
        private string _friendlyErreur = "Une erreur s'est produite.";
        private string _friendlyException = "Une exception s'est produite.";
        private string _friendlyErreurConnecteur = "Une erreur de communication s'est produite";

        [DataMember]
		public string ErreurMessage { get; set; }
		
		[DataMember]
		public string FriendlyErreurMessage { get; set; }
		
		[DataMember]
		public bool Success { get; set; }
		
		[DataMember]
		public bool IsWarning { get; set; }

		public void SetDefaultFriendlyErreur(string message)
		{
			_friendlyErreur = message;
		}

		public void SetDefaultFriendlyException(string message)
		{
			_friendlyException = message;
		}

		public void SetDefaultFriendlyErreurConnecteur(string message)
		{
			_friendlyErreurConnecteur = message;
		}

		public virtual void SetSuccess()
		{
			Success = true;
		}

		public virtual void SetError(string erreurMessage, string friendlyErreurMessage = null, bool isWarning = false)
		{
			Success = false;
			ErreurMessage = erreurMessage;
			IsWarning = isWarning;
			FriendlyErreurMessage = (friendlyErreurMessage == null ? _friendlyErreur : friendlyErreurMessage);
		}

		public virtual void SetException(Exception ex)
		{
			Trace.TraceException(ex);
			Success = false;
			ErreurMessage = ex.Message;
			FriendlyErreurMessage = _friendlyException;
		}

		public virtual void SetConnecteurException(Exception ex)
		{
			SetException(ex);
			FriendlyErreurMessage = _friendlyErreurConnecteur;
		}
	}
}
