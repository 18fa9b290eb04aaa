// Types of the generated service references that the first commit lacks, written from their users
// (the generated clients and contracts of this part).
namespace Ralbenex.Notaires.RealSsl.PlaneteUserService {
    [System.SerializableAttribute()]
    public partial class ErrorMessageType {
    }

    [System.SerializableAttribute()]
    public partial class getIdRequest {
    }

    [System.SerializableAttribute()]
    public partial class getIdResponse {
    }

    [System.SerializableAttribute()]
    public partial class getRoleRequest {
    }

    [System.SerializableAttribute()]
    public partial class getRoleResponse {
    }
}
