/*
 * Serializable, COM-visible response to validating a note to sign. It carries the office chrono,
 * the Micen chrono and a CustomDataLRA collection. The public constructor records all three and
 * registers default user messages for failure, exception and communication error, each naming the
 * act by ChronoOffice. Every property has a private setter and the class adds no success method,
 * so the state set at construction is what gets serialized.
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
    /// Réponse du service de validation de la Note à signer
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IValiderNoteASignerContractReponse))]
    [Guid("B8464809-9B4B-442E-A31B-DC43393183F4")]
    [ComVisible(true)]
    [Serializable]
    public class ValiderNoteASignerContractReponse : ContractReponseBase, IValiderNoteASignerContractReponse
    {
        /// <summary>
        /// Being private, this constructor stops other classes from creating an instance that has
        /// no identifiers and no default messages.
        /// </summary>
        private ValiderNoteASignerContractReponse() : base() { } //CTOR privé car ne doit pas être utilisé
        public ValiderNoteASignerContractReponse(string chronoOffice, string chronoMicen, CustomDataLRACollection customDataLRA) : base()
        {
            // ChronoOffice is set before the three message calls because they read it. A null
            // chrono concatenates as an empty string.
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            CustomDataLRA = customDataLRA;
            SetDefaultFriendlyErreur("La validation de la note à signer pour l'acte " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("La validation de la note à signer pour l'acte " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La validation de la note à signer pour l'acte " + ChronoOffice + " a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Part of the contract, but absent from every default message.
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
