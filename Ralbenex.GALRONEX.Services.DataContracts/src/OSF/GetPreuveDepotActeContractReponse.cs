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
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GetPreuveDepotActeContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3CAC31F7-DB64-4BAC-87B3-DD9AE29C623D")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IGetPreuveDepotActeContractReponse))]
    public class GetPreuveDepotActeContractReponse : ContractReponseBase, IGetPreuveDepotActeContractReponse
    {
        /// <summary>
        /// Obtient ou définit la preuve de dépot pour l'acte.
        /// </summary>
        [DataMember]
        public string PreuveDepot { get; private set; } = null;

        private GetPreuveDepotActeContractReponse() { }

        public GetPreuveDepotActeContractReponse(string chronoMicen, string chronoOffice)
        {
            ChronoMicen = chronoMicen;
            ChronoOffice = chronoOffice;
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
