/*
 * Response that carries one annex of a Micen act as raw bytes. The two-argument constructor
 * records the act chrono and the annex id, then builds three default messages that name both. The
 * parameterless constructor leaves both null and registers no message. SetSuccess flags the base
 * response as succeeded and stores the bytes. ToString renders only the two identifiers, never the
 * content.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
    /// <summary>
    /// Réponse du service LRA pour l'action GetAnnexe
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetAnnexeContractReponse))]
    [Guid("121DA8AA-E1A4-458D-B2EA-B47A0CCB8098")]
    [ComVisible(true)]
    [Serializable]
    public class GetAnnexeContractReponse : ContractReponseBase, IGetAnnexeContractReponse
    {
        [DataMember]
        public string ChronoOffice { get; private set; } = null;
        /// <summary>
        /// Unlike the other members, this setter is public, so callers can write the bytes without
        /// going through SetSuccess and without the base success flag being set.
        /// </summary>
        [DataMember]
        public byte[] Annexe { get; set; } = null;
        public GetAnnexeContractReponse() : base() { }
        public GetAnnexeContractReponse(string chronoOffice, string identifiantAnnexe) : base()
        {
            // Both identifiers are set before the messages, which concatenate the properties, not
            // the parameters.
            ChronoOffice = chronoOffice;
            IdentifiantAnnexe = identifiantAnnexe;
            SetDefaultFriendlyErreur("La récupération de l'annexe " + IdentifiantAnnexe + " sur l'acte Micen " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("La récupération de l'annexe " + IdentifiantAnnexe + " sur l'acte Micen " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La récupération de l'annexe " + IdentifiantAnnexe + " sur l'acte Micen " + ChronoOffice + " a déclenché une erreur de communication.");
        }

        /// <summary>
        /// Identifiant de l'annexe récupérée
        /// </summary>
        [DataMember]
        public string IdentifiantAnnexe { get; private set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // AppendLine adds a trailing newline, so chrono "123" and annex "A1" yield
            // "ChronoOffice = 123, IdentifiantAnnexe = A1" plus Environment.NewLine.
            sb.AppendLine("ChronoOffice = " + ChronoOffice + ", IdentifiantAnnexe = " + IdentifiantAnnexe);
            return sb.ToString();
        }

        /// <summary>
        /// The base success state is set before the bytes are stored. A null array is accepted as
        /// is.
        /// </summary>
        public void SetSuccess(byte[] annexe)
        {
            base.SetSuccess();
            Annexe = annexe;
        }
    }
}
