using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.CadreSignature;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
    /// <summary>
    /// This class is used to define the Contract's parameters.
    /// </summary>
    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [ClassInterface(ClassInterfaceType.None)]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
    [ComDefaultInterface(typeof(IOuvrirDossierContractParameter))]
    [Guid("2871835D-8574-43DC-9C8E-0E4A70925083")]
    [ComVisible(true)]
    public class OuvrirDossierContractParameter : ContractParameterBase, IOuvrirDossierContractParameter
    {
        public OuvrirDossierContractParameter()
        {
        }

        public OuvrirDossierContractParameter(DossierMicenKeyParametres dossierMicenKeyParametres, DossierMicenParametres dossierMicenParametres, UserParametres userParametres, bool osfHorsConnexion, CustomDataLRACollection customDataLRA = null, string baseAddressNotificationOSF = null)
        {
            CustomDataLRA = customDataLRA;
            DossierMicenKeyParametres = dossierMicenKeyParametres;
            DossierMicenParametres = dossierMicenParametres;
            UserParametres = userParametres;
            OSFHorsConnexion = osfHorsConnexion;
            BaseAddressNotificationOSF = baseAddressNotificationOSF;
        }

        [DataMember]
        public DossierMicenKeyParametres DossierMicenKeyParametres { get; set; }

        [DataMember]
        public DossierMicenParametres DossierMicenParametres { get; set; }

        [DataMember]
        public UserParametres UserParametres { get; set; }

        [DataMember]
        public bool OSFHorsConnexion { get; set; }

        [DataMember]
        public CustomDataLRACollection CustomDataLRA { get; set; }

        [DataMember]
        public string BaseAddressNotificationOSF { get; set; }

        public static OuvrirDossierContractParameter FillDossierNotaireParticipantFrom(UserParametres userParametres, string seanceId, Environnement environnement, CadreSignaturePreferences cadreSignaturePreferences)
        {
            string chronoOfficeValue = seanceId;
            DossierMicenKeyParametres dossierMicenKeyParametres = new DossierMicenKeyParametres
            {
                ChronoOffice = chronoOfficeValue,
                TypeProjet = TypeProjetSignature.AvecSeanceADistanceEtRV_NotaireParticipant,
            };

            DossierMicenParametres dossierMicenParametres = new DossierMicenParametres
            {
                Key = dossierMicenKeyParametres,
                Environnement = environnement,
                LieuStockage = LieuStockage.Aucune,
                CrpcenUtilisateur = string.Empty,
                RoleUtilisateur = RoleNotaire.Surveillance
            };


            dossierMicenParametres.ActeASignerArgs = new ArgumentsActeASigner()
            {
                SeanceADistanceID = seanceId,
                CadreSignaturePreferences = cadreSignaturePreferences,
                ActeImparfait = null
            };

            var osfContractParam= new OuvrirDossierContractParameter(dossierMicenKeyParametres, dossierMicenParametres, userParametres, false, null, null);

            return osfContractParam;
        }

        public string ChronoOffice 
        {
            get { return DossierMicenKeyParametres?.ChronoOffice; }
        }
    }
}
