using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes
{
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "ListeNotes", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes")]
	public class ListeNotes : IListeNotes
    {
		[DataMember]
		public List<ListeNotesItem> Liste { get; set; }
	}
}
