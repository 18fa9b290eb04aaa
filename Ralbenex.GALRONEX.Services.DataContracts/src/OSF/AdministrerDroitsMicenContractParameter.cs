using System;
using System.CodeDom.Compiler;
using Ralbenex.GALRONEX.Modele.CommonModel.Annuaire;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AdministrerDroitsMicenContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IAdministrerDroitsMicenContractParameter))]
    [ComVisible(true)]
    [Guid("B897C826-27B9-4E7B-9EBC-7677FEDD1188")]
    public class AdministrerDroitsMicenContractParameter : ContractParameterBase, IAdministrerDroitsMicenContractParameter
    {
        public AdministrerDroitsMicenContractParameter()
        {
        }

        public AdministrerDroitsMicenContractParameter(UserParametres userParametres, Environnement environnement, CartesLRA cartesLRA)
        {
            CartesLRA = cartesLRA;
            UserParametres = userParametres;
            Environnement = environnement;
        }

        [DataMember]
        public UserParametres UserParametres { get; set; }

        [DataMember]
        public CartesLRA CartesLRA { get; set; }

        [DataMember]
        public Environnement Environnement { get; set; }
    }
}
