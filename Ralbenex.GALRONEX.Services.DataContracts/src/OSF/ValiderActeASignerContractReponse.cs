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
    /// Réponse du service de validation de l'acte à signer
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IValiderActeASignerContractReponse))]
    [Guid("724E03D6-F3A9-42CD-840B-779327AA4A42")]
    [ComVisible(true)]
    [Serializable]
    public class ValiderActeASignerContractReponse : ContractReponseBase, IValiderActeASignerContractReponse
    {
        /// <summary>
        /// Stays null until SetSuccess runs, so a response in error carries no digest.
        /// </summary>
        [DataMember]
        public byte[] DigestControl { get; private set; } = null;
        private ValiderActeASignerContractReponse() : base() { } //CTOR privé car ne doit pas être utilisé
        /// <summary>
        /// The CustomDataLRA collection is stored by reference, as received, and sent back with the
        /// response whatever the outcome.
        /// </summary>
        public ValiderActeASignerContractReponse(string chronoOffice, CustomDataLRACollection customDataLRA) : base()
        {
            ChronoOffice = chronoOffice;
            CustomDataLRA = customDataLRA;
            // The messages use ChronoOffice, so it is assigned just above.
            SetDefaultFriendlyErreur("La validation du dossier à signer pour l'acte " + ChronoOffice + " a échoué.");
            SetDefaultFriendlyException("La validation du dossier à signer pour l'acte " + ChronoOffice + " a provoqué une erreur.");
            SetDefaultFriendlyErreurConnecteur("La validation du dossier à signer pour l'acte " + ChronoOffice + " a déclenché une erreur de communication.");
        }

        [DataMember]
        public string ChronoOffice { get; private set; }
        /// <summary>
        /// Date de dernière modification du dernier acte signable constituant le dossier micen déposé
        /// </summary>
        [DataMember]
        public WCFDateTime DateDerniereModificationActeASigner { get; private set; }
        /// <summary>
        /// Description du dossier micen déposé sans prise en compte des annexes des actes liés à ce dossier
        /// </summary>
        [DataMember]
        public DossierMicenParametres DossierMicenPrevalideSansAnnexe { get; private set; }
        /// <summary>
        /// CustomDataLRACollection vide sauvegardée lors du Controle pour les transactions sur SLAE
        /// </summary>
        [DataMember]
        public CustomDataLRACollection CustomDataLRA { get; private set; }

        /// <summary>
        /// All three values are set only after the base marks the response successful; a response
        /// in error leaves them null.
        /// </summary>
        public void SetSuccess(byte[] digestControl, WCFDateTime dateDerniereModificationActeASigner, DossierMicenParametres dossierMicenPrevalideSansAnnexe)
        {
            base.SetSuccess();
            DigestControl = digestControl;
            // This ternary returns the argument in both branches, so it amounts to a direct
            // assignment; null stays null.
            DateDerniereModificationActeASigner = dateDerniereModificationActeASigner == null ? null : dateDerniereModificationActeASigner;
            DossierMicenPrevalideSansAnnexe = dossierMicenPrevalideSansAnnexe;
        }
    }
}
