// Types of the generated service references that the first commit lacks, written from their users
// (the generated clients and contracts of this part).
namespace Ralbenex.Notaires.RealSsl.IbanRmnService {
    [System.SerializableAttribute()]
    public partial class AddressType {
    }

    [System.SerializableAttribute()]
    public partial class ErrorMessageType {
    }

    [System.SerializableAttribute()]
    public partial class OfficeType {
    }

    [System.SerializableAttribute()]
    public partial class getIbanRequest {
    }

    [System.SerializableAttribute()]
    public partial class getIbanResponse1 {
    }
}
