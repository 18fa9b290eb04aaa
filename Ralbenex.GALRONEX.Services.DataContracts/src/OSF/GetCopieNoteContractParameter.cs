/*
 * Holds the request for one information note copy: who asks, in which environment, and which act
 * and note index. It is serialized under a fixed contract name and namespace, and COM clients see
 * it only through its default interface.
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
	[DataContract(Name = "GetCopieNoteContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IGetCopieNoteContractParameter))]
	[Guid("CD9F4E51-73C4-4D0C-A9B3-5F4F8E4EFCFA")]
	public class GetCopieNoteContractParameter : ContractParameterBase, IGetCopieNoteContractParameter
	{
		/// <summary>
		/// The public parameterless constructor lets serializers and COM clients create an empty
		/// instance and then set the properties one by one.
		/// </summary>
		public GetCopieNoteContractParameter() : base()
		{

		}

		/// <summary>
		/// The argument order differs from the property order: user, act number, index,
		/// environment, then office number.
		/// </summary>
		public GetCopieNoteContractParameter(UserParametres userParametres, string chronoMicen, string index, Environnement environnement, string chronoOffice) : this()
		{
			ChronoMicen = chronoMicen;
			Index = index;
			UserParametres = userParametres;
			Environnement = environnement;
			ChronoOffice = chronoOffice;
		}

		[DataMember]
		public string ChronoOffice { get; set; }

		[DataMember]
		public string ChronoMicen { get; set; }

		[DataMember]
		public string Index { get; set; }

		[DataMember]
		public UserParametres UserParametres { get; set; }

		[DataMember]
		public Environnement Environnement { get; set; }
	
	}
}
