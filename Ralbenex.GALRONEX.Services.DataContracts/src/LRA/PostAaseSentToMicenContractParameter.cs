using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;

using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.LRA.Interfaces;
using Ralbenex.GALRONEX.Services.DataContracts.Types;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Common.LocalMachine;

namespace Ralbenex.GALRONEX.Services.DataContracts.LRA
{
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(
		Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.LRA",
		Name = "PostAaseSentToMicenParameter")]

	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IPostAaseSentToMicenContractParameter))]
	[Guid("7EE42FDE-0853-4A97-893D-56EC6899CD50")]
	[ComVisible(true)]
	public class PostAaseSentToMicenContractParameter
		: IPostAaseSentToMicenContractParameter
	{
		public PostAaseSentToMicenContractParameter() { /* Nothing to do */ }

		public PostAaseSentToMicenContractParameter(string chronoOffice
			, string chronoMicen
			, string dateSignature
			, string copieSimpleAvantDepotBase64
			, Boolean fluxAccepteParSignActe
			)
		{
			this.ChronoOffice = chronoOffice;

			this.ChronoMicen = chronoMicen;

			this.DateSignature = dateSignature;

			this.CopieSimpleAvantDepotBase64 = copieSimpleAvantDepotBase64;

			this.FluxAccepteParSignActe = fluxAccepteParSignActe;

			this.NomUserWindow = LocalMachineHelper.NomUserWindow();

			this.MachineName = LocalMachineHelper.MachineName();

			this.AdresseIP = LocalMachineHelper.AdresseIP();

		}

		[DataMember]
		public Boolean FluxAccepteParSignActe { get; set; }

		[DataMember]
		public String ChronoOffice { get; set; }

		[DataMember]
		public String ChronoMicen { get; set; }

		[DataMember]
		public String DateSignature { get; set; }

		[DataMember]
		public String CopieSimpleAvantDepotBase64 { get; set; }

		[DataMember]
		public String CleRealConnectee { get; set; }

		[DataMember]
		public String NomUserWindow { get; set; }

		[DataMember]
		public String MachineName { get; set; }

		[DataMember]
		public String AdresseIP { get; set; }

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("ChronoOffice = " + ChronoOffice);
			builder.AppendLine("ChronoMicen = " + ChronoMicen);
			builder.AppendLine("NomUserWindow = " + NomUserWindow + ", MachineName = " + MachineName + ", IP =" + AdresseIP);
			return builder.ToString();
		}
	}
}
