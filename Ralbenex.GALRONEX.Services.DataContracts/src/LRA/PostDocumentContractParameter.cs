using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA",
		Name = "PostDocumentContractParameter")]

	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IPostDocumentContractParameter))]
	[Guid("76D54B9E-8C84-4937-83DF-4A40D1262A75")]
	[ComVisible(true)]
	public class PostDocumentContractParameter
		: IPostDocumentContractParameter
	{
		[DataMember]
		public String Document { get; private set; } = null;

		[DataMember]
		public String ChronoOffice { get; private set; } = null;

		[DataMember]
		public WCFDateTime DateDocument { get; private set; } = null;

		[DataMember]
		public CustomDataLRACollection CustomDataLRA { get; private set; } = null;

		private PostDocumentContractParameter() { /* Nothing to do */ }

		public PostDocumentContractParameter(string chronoOffice
			, NatureDocument natureDocument
			, string identifiantDocument
			, string document
			, WCFDateTime dateDocument
			, CustomDataLRACollection customDataLRA
			, long minuteDeposeeLength
			)
		{
			this.ChronoOffice = chronoOffice;

			this.NatureDocument = natureDocument;

			this.Document = document;

			this.IdentifiantDocument = identifiantDocument;

			this.DateDocument = dateDocument;

			this.CustomDataLRA = customDataLRA;

			this.MinuteDeposeeLength = minuteDeposeeLength;
		}

		[DataMember]
		public long MinuteDeposeeLength { get; private set; } = 0;

		[DataMember]
		public string IdentifiantDocument { get; private set; }

		[DataMember]
		public NatureDocument NatureDocument { get; private set; }
	}
}
