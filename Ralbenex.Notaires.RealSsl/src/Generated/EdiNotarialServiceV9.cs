// Types of the generated service references that the first commit lacks, written from their users
// (the generated clients and contracts of this part).
namespace Ralbenex.Notaires.RealSsl.EdiNotarialServiceV9 {
    [System.SerializableAttribute()]
    public partial class oAvisOpereRequest {
    }

    [System.SerializableAttribute()]
    public partial class oAvisOpereResponse {
    }

    [System.SerializableAttribute()]
    public partial class oAvisReception {
    }

    [System.SerializableAttribute()]
    public partial class oClotureAffaireRequest {
    }

    [System.SerializableAttribute()]
    public partial class oClotureAffaireResponse {
    }

    [System.SerializableAttribute()]
    public partial class oEtatClotAffaireRequest {
    }

    [System.SerializableAttribute()]
    public partial class oEtatClotAffaireResponse {
    }

    [System.SerializableAttribute()]
    public partial class oExtraitCompteRequest {
    }

    [System.SerializableAttribute()]
    public partial class oExtraitCompteResponse {
    }

    [System.SerializableAttribute()]
    public partial class oHabilitationRequest {
    }

    [System.SerializableAttribute()]
    public partial class oHabilitationResponse {
    }

    [System.SerializableAttribute()]
    public partial class oValidationVirementMultiRequest {
    }

    [System.SerializableAttribute()]
    public partial class oValidationVirementMultiResponse {
    }

    [System.SerializableAttribute()]
    public partial class oValidationVirementRequest {
    }

    [System.SerializableAttribute()]
    public partial class oValidationVirementResponse {
    }

    [System.SerializableAttribute()]
    public partial class tAVOPERE {
    }

    [System.SerializableAttribute()]
    public partial class tCLOTURE {
    }

    [System.SerializableAttribute()]
    public partial class tVIREMENTDEST {
    }
}
