/*
 * Serializable, COM-visible response to validating a mention to sign. It holds the office chrono,
 * the Micen chrono and the CustomDataLRA collection kept for SLAE transactions. The public
 * constructor fills these and registers three default user messages for failure, exception and
 * communication error, each naming the act by ChronoOffice. Setters are private and no success
 * method is declared here, so what construction sets is what gets serialized.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    /// <summary>
    /// Réponse du service de validation de la mention à signer
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IValiderMentionASignerContractReponse))]
    [Guid("F5904BE4-ABC0-4356-89B7-37282ED62097")]
    [ComVisible(true)]
    [Serializable]
    public class ValiderMentionASignerContractReponse : ContractReponseBase, IValiderMentionASignerContractReponse
    {
        /// <summary>
        /// Being private, this constructor stops other classes from building a response without
        /// identifiers or messages.
        /// </summary>
        private ValiderMentionASignerContractReponse() : base() { } //CTOR privé car ne doit pas être utilisé
        public ValiderMentionASignerContractReponse(string chronoOffice, string chronoMicen, CustomDataLRACollection customDataLRA) : base()
        {
            // Assignments precede the message calls because the messages concatenate the
            // ChronoOffice property. With chrono "42", failure reads "La validation de la mention
            // à signer pour l'acte 42 a échoué.".
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            CustomDataLRA = customDataLRA;
            SetDefaultFriendlyErreur("La validation de la mention à signer pour l'acte " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("La validation de la mention à signer pour l'acte " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La validation de la mention à signer pour l'acte " + ChronoOffice + " a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Only carried in the contract. The messages identify the act by ChronoOffice alone.
        /// </summary>
        [DataMember]
        public string ChronoMicen { get; private set; }
        [DataMember]
        public string ChronoOffice { get; private set; }
        /// <summary>
        /// CustomDataLRACollection vide sauvegardée lors du Controle pour les transactions sur SLAE
        /// </summary>
        [DataMember]
        public CustomDataLRACollection CustomDataLRA { get; private set; }
    }
}
