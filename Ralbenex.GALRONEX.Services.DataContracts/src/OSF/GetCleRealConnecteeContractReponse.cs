/*
 * Carries the result of reading a key back to the caller. The constructor presets three fixed
 * French fallback messages, for failure, exception and connector error. SetSuccess then fills the
 * holder details in one call, after the base SetSuccess() has run. The properties have private
 * setters, so outside deserialization they change only through SetSuccess.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
	[Serializable]
	[DataContract(Name = "GetCleRealConnecteeContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IGetCleRealConnecteeContractReponse))]
	[Guid("F1D4F2F4-6A2F-40CA-936B-4C11B6CA9F02")]
	public class GetCleRealConnecteeContractReponse : ContractReponseBase, IGetCleRealConnecteeContractReponse
	{
		public GetCleRealConnecteeContractReponse(): base()
		{
			// Unlike the other responses here, these messages name no identifier, because the
			// constructor takes no arguments.
			SetDefaultFriendlyErreur("La lecture de la clé a échoué.");
			SetDefaultFriendlyException("La lecture de la clé a provoqué une erreur.");
			SetDefaultFriendlyErreurConnecteur("La lecture de la clé a déclenché une erreur de communication.");
		}

		[DataMember]
		public string IdSacre {get;private set;}

		[DataMember]
		public CleRealRole Role { get; private set; }
		
		[DataMember]
		public string Crpcen { get; private set; }

		[DataMember]
		public string NomDetenteur { get; private set; }

		public void SetSuccess(string crpcen, string idSacre, string nomDetenteur, CleRealRole role)
		{
			SetSuccess();
			Crpcen = crpcen;
			IdSacre = idSacre;
			NomDetenteur = nomDetenteur;
			Role = role;
		}
	}
}
