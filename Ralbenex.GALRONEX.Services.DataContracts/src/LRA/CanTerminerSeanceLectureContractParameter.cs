using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
    /// <summary>
    /// Paramètre pour l'action CanTerminerSeanceLecture du service LRA
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ICanTerminerSeanceLectureContractParameter))]
    [Guid("BD782221-BC16-4CB6-A465-1F90415DF515")]
    [ComVisible(true)]
    [Serializable]
    public class CanTerminerSeanceLectureContractParameter : ICanTerminerSeanceLectureContractParameter
    {
        /// <summary>
        /// This class does not derive from ContractParameterBase, so base() here is object's
        /// constructor; the private constructor serves only the serializers.
        /// </summary>
        private CanTerminerSeanceLectureContractParameter() : base() { } //CTOR privé car ne doit pas être utilisé
        /// <summary>
        /// Constructeur de paramètre pour l'action CanTerminerSeanceLecture
        /// </summary>
        /// <param name="dossierMicenKey">Informations du dossier micen</param>
        public CanTerminerSeanceLectureContractParameter(DossierMicenKeyParametres dossierMicenKey)
        {
            DossierMicenKey = dossierMicenKey;
        }

        /// <summary>
        /// Informations du dossier micen
        /// </summary>
        [DataMember]
        public DossierMicenKeyParametres DossierMicenKey { get; private set; }
    }
}
