using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    /// <summary>
    /// Représente les paramètres du contrat de la méthode GetPreuveDepotMention.
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPreuveDepotMentionContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8B9F58F6-F975-41BA-9E0A-5D04C985E8FF")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IGetPreuveDepotMentionContractParameter))]
    public class GetPreuveDepotMentionContractParameter : ContractParameterBase, IGetPreuveDepotMentionContractParameter
    {
        public GetPreuveDepotMentionContractParameter()
        {
        }

        public GetPreuveDepotMentionContractParameter(UserParametres userParametres, string chronoMicen, Environnement environnement, string chronoOffice, string index)
        {
            ChronoMicen = chronoMicen;
            UserParametres = userParametres;
            Environnement = environnement;
            ChronoOffice = chronoOffice;
            Index = index;
        }

        /// <summary>
        /// Obtient ou définit le Chrono OPSN dont il faut récupérer la preuve de dépot.
        /// </summary>
        [DataMember]
        public string ChronoMicen { get; set; }

        /// <summary>
        /// Obtient ou définit l'index la Mention dont il faut récupérer la preuve de dépot.
        /// </summary>
        [DataMember]
        public string Index { get; set; }

        /// <summary>
        /// Obtient ou définit le Chrono Office dont il faut récupérer la preuve de dépot.
        /// </summary>
        [DataMember]
        public string ChronoOffice { get; set; }

        /// <summary>
        /// Obtient ou définit les paramètres de l'utilisateur.
        /// </summary>
        [DataMember]
        public UserParametres UserParametres { get; set; }

        /// <summary>
        /// Obtient ou définit l'environnement auquel on souhaite se connecter.
        /// </summary>
        [DataMember]
        public Environnement Environnement { get; set; }
    }
}
