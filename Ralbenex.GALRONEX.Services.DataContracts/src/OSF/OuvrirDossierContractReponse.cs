using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [ClassInterface(ClassInterfaceType.None)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ComDefaultInterface(typeof(IOuvrirDossierContractReponse))]
    [Guid("C62363CB-EA32-48DE-AB8D-2C42E7CDC767")]
    [ComVisible(true)]
    public class OuvrirDossierContractReponse : ContractReponseBase, IOuvrirDossierContractReponse
    {
        [DataMember]
        public string ChronoOffice { get; private set; } = null;

        private OuvrirDossierContractReponse()
        { }

        public OuvrirDossierContractReponse(string chronoOffice)
        {
            ChronoOffice = chronoOffice;

            SetDefaultFriendlyErreur("L'ouverture du dossier dans l'OSF pour l'acte " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("L'ouverture du dossier dans l'OSF pour l'acte " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("L'ouverture du dossier dans l'OSF pour l'acte " + ChronoOffice + " a déclenché une erreur de communication.");
        }
    }
}
