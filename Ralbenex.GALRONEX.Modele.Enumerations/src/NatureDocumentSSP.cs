/*
 * Tells what a document linked to an SSP item is. It is a plain or certified PDF tied to a loose
 * SSP document (0, 1) or to an SSP deed (2, 3), or the deed's simple copy without annexes (4).
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
	[DataContract()]
	public enum NatureDocumentSSP
	{
        [Description("Document lié à un document vrac SSP"), EnumMember]
		DocumentPDFDocumentVracSSP = 0,
		[Description("Document certifié lié à un document vrac SSP"), EnumMember]
		DocumentCertifieDocumentVracSSP = 1,
        [Description("Document lié à un acte SSP"), EnumMember]
		DocumentPDFActeSSP = 2,
        [Description("Document certifié lié à un acte SSP"), EnumMember]
		DocumentCertifieActeSSP = 3,
        [Description("Copie simple sans annexe de l'acte SSP"), EnumMember]
		CopieSimpleSansAnnexeActeSSP = 4,
	}
}
