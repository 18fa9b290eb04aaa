using System;
using System.CodeDom.Compiler;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AnnulerSignatureNotaireContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    public class AnnulerSignatureNotaireContractReponse : ContractReponseBase, IAnnulerSignatureNotaireContractReponse
    {
        AnnulerSignatureNotaireContractReponse()
		{

		}

        public AnnulerSignatureNotaireContractReponse(string chronoOffice, string chronoMicen, CustomDataLRACollection customDataLRA)
		{
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            CustomDataLRA = customDataLRA;

            SetDefaultFriendlyErreur("L'annulation de la signature du notaire de l'acte Micen " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("L'annulation de la signature du notaire de l'acte Micen " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("L'annulation de la signature du notaire de l'acte Micen " + ChronoOffice + " a déclenché une erreur de communication.");
		}

        [DataMember]
        public string ChronoOffice { get; private set; }

        [DataMember]
        public string ChronoMicen { get; private set; }

        [DataMember]
        public CustomDataLRACollection CustomDataLRA { get; private set; }

        [DataMember]
        public string DossierMicenAvantSignatureNotaireBase64 { get; private set; }

        public void SetSuccess(string dossierMicenAvantSignatureNotaireBase64)
        {
            base.SetSuccess();
            DossierMicenAvantSignatureNotaireBase64 = dossierMicenAvantSignatureNotaireBase64;
        }
    }
}
