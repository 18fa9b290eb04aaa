/*
 * Serializable, COM-visible response that carries the office chrono, the Micen chrono and a
 * CustomDataLRA collection for a validation request. Only the three-argument constructor is
 * public. It stores the identifiers and the collection, then registers default user messages for
 * failure, exception and communication error, each built from ChronoOffice. All properties have
 * private setters and the class defines no success method of its own, so these values are fixed
 * once construction ends.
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
    /// Réponse du service de validation de la copie exécutoire à signer
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IValiderCopieExecutoireContractReponse))]
    [Guid("203795DE-54DF-48DF-80E9-6B8C60955E63")]
    [ComVisible(true)]
    [Serializable]
    public class ValiderCopieExecutoireContractReponse : ContractReponseBase, IValiderCopieExecutoireContractReponse
    {
        /// <summary>
        /// Being private, this constructor prevents outside code from creating a response that has
        /// no identifiers and no default messages.
        /// </summary>
        private ValiderCopieExecutoireContractReponse() : base() { } //CTOR privé car ne doit pas être utilisé
        public ValiderCopieExecutoireContractReponse(string chronoOffice, string chronoMicen, CustomDataLRACollection customDataLRA) : base()
        {
            // ChronoOffice must be set before the message calls below, which read the property. A
            // null value leaves an empty gap in the text.
            ChronoOffice = chronoOffice;
            ChronoMicen = chronoMicen;
            CustomDataLRA = customDataLRA;
            SetDefaultFriendlyErreur("La validation de la mention à signer pour l'acte " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("La validation de la mention à signer pour l'acte " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La validation de la mention à signer pour l'acte " + ChronoOffice + " a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Sent to the client but not used in any default message.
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
