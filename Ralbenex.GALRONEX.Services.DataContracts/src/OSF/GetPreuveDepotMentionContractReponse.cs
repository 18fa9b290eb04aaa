using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPreuveDepotMentionContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D6BF4949-0584-4255-86BD-D8B939291A07")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IGetPreuveDepotMentionContractReponse))]
    public class GetPreuveDepotMentionContractReponse : ContractReponseBase, IGetPreuveDepotMentionContractReponse
    {
        /// <summary>
        /// Obtient ou définit la preuve de dépot pour la mention.
        /// </summary>
        [DataMember]
        public string PreuveDepot { get; private set; } = null;

        private GetPreuveDepotMentionContractReponse() { }

        public GetPreuveDepotMentionContractReponse(string chronoMicen, string chronoOffice, string index)
        {
            ChronoMicen = chronoMicen;
            ChronoOffice = chronoOffice;
            Index = index;
            SetDefaultFriendlyErreur("La récupération de la preuve de dépot de l'acte Micen " + ChronoMicen + " a échoué.");
            SetDefaultFriendlyException("La récupération de la preuve de dépot de l'acte Micen " + ChronoMicen + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La récupération de la preuve de dépot de l'acte Micen " + ChronoMicen + " a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Obtient ou définit le Chrono OPSN dont il faut récupérer la preuve de dépot.
        /// </summary>
        [DataMember]
        public string ChronoMicen { get; private set; }

        /// <summary>
        /// Obtient ou définit l'index la Mention dont il faut récupérer la preuve de dépot.
        /// </summary>
        [DataMember]
        public string Index { get; private set; }

        /// <summary>
        /// Obtient ou définit le Chrono Office dont il faut récupérer la preuve de dépot.
        /// </summary>
        [DataMember]
        public string ChronoOffice { get; private set; }

        public void SetSuccess(string preuveDepot)
        {
            base.SetSuccess();
            PreuveDepot = preuveDepot;
        }
    }
}
