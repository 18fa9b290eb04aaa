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
    [DataContract(Name = "MoveActeContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("DCC706FF-6DF7-4886-BCA3-E79B7263A5BC")]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IMoveActeContractReponse))]
    public class MoveActeContractReponse : ContractReponseBase, IMoveActeContractReponse
    {
        private MoveActeContractReponse() { }

        public MoveActeContractReponse(string chronoMicen, string chronoOffice)
        {
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            SetDefaultFriendlyErreur("Le déplacement de l'acte Micen " + ChronoMicen + " a échoué.");
            SetDefaultFriendlyException("Le déplacement de l'acte Micen " + ChronoMicen + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("Le déplacement de l'acte Micen " + ChronoMicen + " a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Obtient ou définit le Chrono OPSN de l'acte déplacé.
        /// </summary>
        [DataMember]
        public string ChronoMicen { get; private set; }

        /// <summary>
        /// Obtient ou définit le Chrono Office de l'acte déplacé.
        /// </summary>
        [DataMember]
        public string ChronoOffice { get; private set; }
    }
}
