using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    /// <summary>
    /// This class is used to define the Contract's parameters.
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [ClassInterface(ClassInterfaceType.None)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ComDefaultInterface(typeof(IReactiverSeanceADistanceContractParameter))]
    [Guid("2FF77509-02E6-4BB0-A9F4-25ACA5C392CF")]
    [ComVisible(true)]
    public class ReactiverSeanceADistanceContractParameter : ContractParameterBase, IReactiverSeanceADistanceContractParameter
    {
        public ReactiverSeanceADistanceContractParameter()
        {
        }
        public ReactiverSeanceADistanceContractParameter(string crpcenNotaireInstrumentaire, string seanceId, string chronoOffice, UserParametres userParametres, Environnement environnement)
        {
            SeanceId = seanceId;
            UserParametres = userParametres;
            Environnement = environnement;
            ChronoOffice = chronoOffice;
            CrpcenNotaireInstrumentaire = crpcenNotaireInstrumentaire;
        }

        [DataMember]
        public string CrpcenNotaireInstrumentaire { get; set; }

        [DataMember]
        public string ChronoOffice { get; set; }

        [DataMember]
        public string SeanceId { get; set; }

        [DataMember]
        public Environnement Environnement { get; set; }
        
        [DataMember]
        public UserParametres UserParametres { get; set; }
    }
}
