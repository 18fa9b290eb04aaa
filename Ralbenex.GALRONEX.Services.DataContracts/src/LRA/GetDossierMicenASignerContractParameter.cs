using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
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
    /// Paramètre pour l'action GetDossierMicenASigner du service LRA
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetDossierMicenASignerContractParameter))]
    [Guid("FA6AF6CF-8D75-4273-9D28-4D9A4796D9AA")]
    [ComVisible(true)]
    [Serializable]
    public class GetDossierMicenASignerContractParameter : IGetDossierMicenASignerContractParameter
    {
        /// <summary>
        /// ChronoOffice du dossier MICEN à traiter
        /// </summary>
        [DataMember]
        public DossierMicenKeyParametres DossierMicenKey { get; private set; } = null;
        /// <summary>
        /// Private and meant for serializers only; the public constructor takes the key.
        /// </summary>
        private GetDossierMicenASignerContractParameter() : base() { } //CTOR privé car ne doit pas être utilisé
        /// <summary>
        /// Constructeur de paramètre pour l'action GetDossierMicenASigner
        /// </summary>
        /// <param name="dossierMicenKey">ChronoOffice du dossier MICEN à traiter</param>
        public GetDossierMicenASignerContractParameter(DossierMicenKeyParametres dossierMicenKey)
        {
            // The key is stored without a null check.
            DossierMicenKey = dossierMicenKey;
        }

        /// <summary>
        /// Throws NullReferenceException if DossierMicenKey is null, as it is when this object is
        /// built through the private constructor.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("ChronoOffice = " + DossierMicenKey.ChronoOffice);
            return sb.ToString();
        }
    }
}
