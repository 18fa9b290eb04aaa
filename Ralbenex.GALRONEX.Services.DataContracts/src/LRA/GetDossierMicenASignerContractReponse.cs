using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;

using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA",
		Name = "GetDossierMicenASignerContractReponse")]

	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IGetDossierMicenASignerContractResponse))]
	[Guid("2BADCC59-6B29-4529-B7B2-D6F71A1994D8")]
	[ComVisible(true)]
	public partial class GetDossierMicenASignerContractReponse
		: ContractReponseBase,
		  IGetDossierMicenASignerContractResponse
	{
		[DataMember]
		public string ChronoOffice { get; private set; } = null;

		[DataMember]
		public Boolean VersionLocaleAJour { get; private set; } = false;

		[DataMember]
		public DossierMicenParametres DossierMicenASigner { get; set; } = null;

		// Constructeur vide nécessaire pour la désérialisation par WCF.
		public GetDossierMicenASignerContractReponse() { /*Nothing to do*/ }

		public GetDossierMicenASignerContractReponse(string chronoOffice )
		{
			ChronoOffice = chronoOffice;

			this.SetDefaultFriendlyErreur("La récupération du dossier Micen " + this.ChronoOffice + " a échoué.");
			this.SetDefaultFriendlyException("La récupération du dossier Micen " + this.ChronoOffice + " a provoqué une erreur.");
			this.SetDefaultFriendlyErreurConnecteur("La récupération du dossier Micen " + this.ChronoOffice + " a déclenché une erreur de communication.");
		}

		public override string ToString()
		{
			StringBuilder retour = new StringBuilder();
			retour.AppendLine("ChronoOffice = " + ChronoOffice);
			return retour.ToString();
		}

		public void SetSuccess(DossierMicenParametres dossierMicenASigner, Boolean versionLocaleAJour)
		{
			base.SetSuccess();

			this.DossierMicenASigner = dossierMicenASigner;
			this.VersionLocaleAJour = versionLocaleAJour;
		}
	}
}
