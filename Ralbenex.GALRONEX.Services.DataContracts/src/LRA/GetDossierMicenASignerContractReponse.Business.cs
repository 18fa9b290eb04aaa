using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
    /// <summary>The dossier's status in the drafting software and where it keeps it (the business core, 001, reads them).</summary>
    public partial class GetDossierMicenASignerContractReponse
    {
        [DataMember] public string Statut { get; set; }
        [DataMember] public BasePathDossierMicen BasePath { get; set; } = new BasePathDossierMicen();
    }

    [DataContract]
    public class BasePathDossierMicen
    {
        [DataMember] public CompteMicen ComptePath { get; set; }
        [DataMember] public CompteMicen CompteMicen { get; set; }
        [DataMember] public string ChronoOffice { get; set; }
        [DataMember] public string ChronoMicen { get; set; }
        [DataMember] public string CheminDossierLocal { get; set; }
    }
}
