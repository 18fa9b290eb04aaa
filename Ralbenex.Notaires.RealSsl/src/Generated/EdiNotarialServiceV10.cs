// Types of the generated service references that the first commit lacks, written from their users
// (the generated clients and contracts of this part).
namespace Ralbenex.Notaires.RealSsl.EdiNotarialServiceV10 {

    [System.SerializableAttribute()]
    public partial class tDEM {
    }

    [System.SerializableAttribute()]
    public partial class tAVOPERE {
    }

    [System.SerializableAttribute()]
    public partial class tVIREMENT {
    }

    [System.SerializableAttribute()]
    public partial class tMSG {
    }

    [System.SerializableAttribute()]
    public partial class tEXTRAIT {
    }

    [System.SerializableAttribute()]
    public partial class tCLOTURE {
    }
}
