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
    [ComDefaultInterface(typeof(ISelectMembreOfficeContractParameter))]
    [Guid("C7D3D030-4F9F-4234-93F0-12A52CA19A77")]
    [ComVisible(true)]
    public class SelectMembreOfficeContractParameter : ContractParameterBase, ISelectMembreOfficeContractParameter
    {
        public SelectMembreOfficeContractParameter()
        {
        }

        public SelectMembreOfficeContractParameter(UserParametres userParametres, MembreOfficeType? membreOfficeType, string departement,
            string crpcen, string raisonSociale, string commune, string nom, bool departementModifiable, bool crpcenModifiable )
        {
            UserParametres = userParametres;
            MembreOfficeType = membreOfficeType;
            Departement = departement;
            DepartementModifiable = departementModifiable;
            CrpcenModifiable = crpcenModifiable;
            RaisonSociale = raisonSociale;
            Commune = commune;

            Crpcen = crpcen;
            Nom = nom;
        }

        /// <summary>
        /// Ne jamais mettre de Property ou de DataMember sur une ComInterface 
        /// cela écrase les propriétés définies sur les interfaces.
        /// cela peut poser un problème lorsqu'on définit des Interfaces pour du TDD ou autre.
        /// cela n'est pas let cas pour les interfaces qui ne sont pas des COM.
        /// </summary>
        [DataMember]
        public UserParametres UserParametres { get; set; }

        [DataMember]
        public MembreOfficeType? MembreOfficeType { get; set; }

        [DataMember]
        public string Departement { get; set; }

        [DataMember]
        public bool DepartementModifiable { get; set; }

        [DataMember]
        public string Crpcen { get; set; }

        [DataMember]
        public bool CrpcenModifiable { get; set; }

        [DataMember]
        public string RaisonSociale { get; set; }

        [DataMember]
        public string Commune { get; set; }

        [DataMember]
        public string Nom { get; set; }
    }
}
