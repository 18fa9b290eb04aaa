using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using Ralbenex.GALRONEX.Modele.CommonModel;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Common.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
    /// <summary>
    /// Paramètre pour l'action GetAnnexe du service LRA
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IGetAnnexeContractParameter))]
    [Guid("B862D327-535F-40CF-BAA6-3DB0B1877ECF")]
    [ComVisible(true)]
    [Serializable]
    public class GetAnnexeContractParameter : IGetAnnexeContractParameter
    {
        /// <summary>
        /// Null until the public constructor assigns it.
        /// </summary>
        [DataMember]
        public string ChronoOffice { get; private set; } = null;
        private GetAnnexeContractParameter() : base() { } //CTOR privé car ne doit pas être utilisé
        /// <summary>
        /// Constructeur de paramètre pour l'action GetAnnexe
        /// </summary>
        /// <param name="chronoOffice">Numéro de chrono du dossier MICEN à traiter</param>
        /// <param name="identifiantAnnexe">Identifiant de l'annexe à récupérer</param>
        public GetAnnexeContractParameter(string chronoOffice, string identifiantAnnexe)
        {
            ChronoOffice = chronoOffice;
            IdentifiantAnnexe = identifiantAnnexe;
        }

        /// <summary>
        /// Identifiant de l'annexe à récupérer
        /// </summary>
        [DataMember]
        public string IdentifiantAnnexe { get; private set; }

        /// <summary>
        /// Text meant for logs. AppendLine adds a line break at the end; a null value concatenates
        /// as an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("ChronoOffice = " + ChronoOffice + ", IdentifiantAnnexe = " + IdentifiantAnnexe);
            return sb.ToString();
        }
    }
}
