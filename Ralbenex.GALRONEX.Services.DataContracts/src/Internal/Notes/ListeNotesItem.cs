using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes
{
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "ListeNotesItem", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes")]
	public class ListeNotesItem : IListeNotesItem
    {
		[DataMember]
		public string ChronoMicen { get; set; }

		[DataMember]
		public string DateSignature { get; set; }

		[DataMember]
		public EtatMicen Etat { get; set; }

		[DataMember]
		public string Index { get; set; }

		[DataMember]
		public string Libelle { get; set; }
	}
}
