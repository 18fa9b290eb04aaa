using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature
{
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IListeSeancesSignatureADistanceItem))]
	[ComVisible(true)]
	[Guid("3F136DBB-6925-4B67-8F67-4361BB81ED80")]
	[DataContract(Name = "ListeSeanceSignatureADistanceItem", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Internal.SeanceSignature")]
    public class ListeSeancesSignatureADistanceItem : IListeSeancesSignatureADistanceItem
    {
		[DataMember]
		public string SeanceId { get; set; }

		[DataMember]
		public EtatSeanceSignatureADistance Etat { get; set; }

		[DataMember]
		public string CrpcenOfficeInstrumentaire { get; set; }
        
		[DataMember]
		public string OfficeInstrumentaire { get; set; }

		[DataMember]
		public string Objet { get; set; }

		[DataMember]
		public WCFDateTime DateInitialisation { get; set; }

		[DataMember]
		public WCFDateTime DateCloture { get; set; }

		[DataMember]
		public WCFDateTime DatePurge { get; set; }

		[DataMember]
		public WCFDateTime DateDemarrage { get; set; }
        
		public override string ToString()
		{
            return string.Format("SeanceId:{0}, Objet:{1}, Etat:{2}, CrpcenOfficeInstrumentaire:{3}, OfficeInstrumentaire:{4}, DateInitialisation:{5}, DateCloture:{6}, DatePurge:{7}, DateDemarrage:{8}"
				, SeanceId, Objet, Etat, CrpcenOfficeInstrumentaire, OfficeInstrumentaire, DateInitialisation, DateCloture, DatePurge, DateDemarrage);
		}
	}
}
