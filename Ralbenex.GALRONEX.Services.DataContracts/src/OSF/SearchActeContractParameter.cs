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
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [ClassInterface(ClassInterfaceType.None)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ComDefaultInterface(typeof(ISearchActeContractParameter))]
    [Guid("0CFA4EAC-55D5-4BD0-9A4D-333F680EF270")]
    [ComVisible(true)]
    public class SearchActeContractParameter : ContractParameterBase, ISearchActeContractParameter
    {
        public SearchActeContractParameter()
        {
        }

        public SearchActeContractParameter(UserParametres userParametres, string chronoOffice, Environnement environnement )
        {
            ChronoOffice = chronoOffice;
            UserParametres = userParametres;
            Environnement = environnement;
        }

        [DataMember]
        public string ChronoOffice { get; set; }

        [DataMember]
        public UserParametres UserParametres { get; set; }

        [DataMember]
        public Environnement Environnement { get; set; }

    }
}
