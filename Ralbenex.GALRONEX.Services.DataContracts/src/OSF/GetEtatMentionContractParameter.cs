/*
 * Describes a request for the state of one mention on an act. It adds the mention index to the
 * user, the environment and the chrono numbers, and every member is a public settable data member.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Internal;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
	[Serializable]
	[DataContract(Name = "GetEtatMentionContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IGetEtatMentionContractParameter))]
	[Guid("EEBC4B48-E688-49F4-B3AB-F97FCB0C3729")]
	public class GetEtatMentionContractParameter : ContractParameterBase, IGetEtatMentionContractParameter
	{
		public GetEtatMentionContractParameter() : base()
		{

		}

		/// <summary>
		/// Takes five arguments in an order unlike the properties: user, act number, environment,
		/// office number, index. Swapping two of the string arguments still compiles.
		/// </summary>
		public GetEtatMentionContractParameter(UserParametres userParametres, string chronoMicen, Environnement environnement, string chronoOffice, string index) : this()
		{
			ChronoMicen = chronoMicen;
			UserParametres = userParametres;
			Environnement = environnement;
			ChronoOffice = chronoOffice;
			Index = index;
		}

		[DataMember]
		public string ChronoMicen { get; set; }

		[DataMember]
		public string ChronoOffice { get; set; }

		[DataMember]
		public UserParametres UserParametres { get; set; }

		[DataMember]
		public Environnement Environnement { get; set; }
	
		/// <summary>
		/// Kept as text, so the caller's value passes through unchecked.
		/// </summary>
		[DataMember]
		public string Index { get; set; }
	}
}
