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
    /// Représente les paramètres du contrat de la méthode GetPreuveDepotNote.
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPreuveDepotNoteContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("BF88FB5A-CF25-4CBD-A9CB-7EA7B2976F22")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IGetPreuveDepotNoteContractParameter))]
    public class GetPreuveDepotNoteContractParameter : ContractParameterBase, IGetPreuveDepotNoteContractParameter
    {
        public GetPreuveDepotNoteContractParameter()
        {
        }

        public GetPreuveDepotNoteContractParameter(UserParametres userParametres, string chronoMicen, Environnement environnement, string chronoOffice, string index)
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
        /// Obtient ou définit l'index la Note dont il faut récupérer la preuve de dépot.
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
