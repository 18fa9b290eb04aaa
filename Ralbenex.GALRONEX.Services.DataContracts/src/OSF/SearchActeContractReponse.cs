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
    [ComDefaultInterface(typeof(ISearchActeContractReponse))]
    [Guid("FB6CC975-75EA-46B7-948A-D2FF178606C3")]
    [ComVisible(true)]
    public class SearchActeContractReponse : ContractReponseBase, ISearchActeContractReponse
    {
        private SearchActeContractReponse()
        {
        }

        public SearchActeContractReponse( string chronoOffice)
        {
            ChronoOffice = chronoOffice;

            SetDefaultFriendlyErreur("La récupération du Chrono-Micen associé au Chrono-Office " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("La récupération du Chrono-Micen associé au Chrono-Office " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La récupération du Chrono-Micen associé au Chrono-Office " + ChronoOffice + " a déclenché une erreur de communication.");
        }

        [DataMember]
        public string ChronoOffice { get; private set; }

        [DataMember]
        public string ChronoMicen { get; private set; }

        [DataMember]
        public string DateSignature { get; private set; }

        [DataMember]
        public string DateDepot { get; private set; }

        [DataMember]
        public string DateEtablissement { get; private set; }

        [DataMember]
        public string Libelle { get; private set; }
       
        public void SetSuccess(string chronoMicen, DateTime? dateSignature, DateTime? dateDepot, DateTime? dateEtablissement,
                               string libelle )
        {
            SetSuccess();
            ChronoMicen = chronoMicen;
            Libelle = libelle;
            DateSignature = DateDepot = DateEtablissement = null;
            if (dateSignature != null)
                DateSignature = dateSignature.Value.ToString("O");

            if (dateDepot != null)
                DateDepot = dateDepot.Value.ToString("O");

            if (dateEtablissement != null)
                DateEtablissement = dateEtablissement.Value.ToString("O");
        }
    }
}
