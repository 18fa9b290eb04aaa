// Types of the generated service references that the first commit lacks, written from their users
// (the generated clients and contracts of this part).
namespace Ralbenex.Notaires.RealSsl.EdiNotarialServiceV11 {
    [System.SerializableAttribute()]
    public partial class tAVOPERE {
    }

    [System.SerializableAttribute()]
    public partial class tCLOTURE {
    }

    [System.SerializableAttribute()]
    public partial class tETAT {
    }

    [System.SerializableAttribute()]
    public partial class tIDDEM {
    }

    [System.SerializableAttribute()]
    public partial class tMSGCLEMSGVCLEMSG {
    }

    [System.SerializableAttribute()]
    public partial class tOUVERTURE {
    }

    [System.SerializableAttribute()]
    public partial class tSENS {
    }

    [System.SerializableAttribute()]
    public partial class tTYPE {
    }

    [System.SerializableAttribute()]
    public partial class tTYPECLEDEM {
    }

    [System.SerializableAttribute()]
    public partial class tTYPECLEMSG {
    }

    [System.SerializableAttribute()]
    public partial class tTYPEDEM {
    }

    [System.SerializableAttribute()]
    public partial class tTYPEMSG {
    }

    [System.SerializableAttribute()]
    public partial class tVIREMENT {
    }
}
