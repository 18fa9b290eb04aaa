using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.DossierMicen;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Modele.Enumerations;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA",
		Name = "PostValidationContractParameter")]

	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IPostValidationContractParameter))]
	public class PostValidationContractParameter
		: IPostValidationContractParameter
	{
		[DataMember]
		public string ChronoOffice { get; private set; } = null;

		private PostValidationContractParameter() { /* Nothing to do */ }

		public PostValidationContractParameter( DossierMicenKeyParametres dossierMicenKey,
		                                        CustomDataLRACollection customDataLRA,
		                                        string chronoOffice,
		                                        bool acteASignerValide,
												byte[] digestControl,
												string dossierMicenPrevalideSansAnnexeB64,
												long simulationMinuteSigneeLength,
												string erreurMessage,
												string erreurDetails
		)
		{
			DossierMicenKey = dossierMicenKey;
			CustomDataLRA = customDataLRA;
			ChronoOffice = chronoOffice;
			ActeASignerValide = acteASignerValide;
			DigestControl = digestControl;
			DossierMicenPrevalideSansAnnexeB64 = dossierMicenPrevalideSansAnnexeB64;
			ErreurMessage = erreurMessage;
			ErreurDetails = erreurDetails;
			SimulationMinuteSigneeLength = simulationMinuteSigneeLength;
		}

		[DataMember]
		public DossierMicenKeyParametres DossierMicenKey { get; private set; }

		[DataMember]
		public CustomDataLRACollection CustomDataLRA { get; private set; }

		[DataMember]
		public Boolean ActeASignerValide { get; private set; }

		[DataMember]
		public Byte[] DigestControl { get; private set; }

		[DataMember]
		public String DossierMicenPrevalideSansAnnexeB64 { get; private set; }

		[DataMember]
		public String ErreurMessage { get; private set; }

		[DataMember]
		public String ErreurDetails { get; private set; }

		[DataMember]
		public long SimulationMinuteSigneeLength { get; private set; }

	}
}
