/*
 * Describes a request for the state of one information note: the user, the environment, the act's
 * chrono numbers and the note index. All are public settable data members, exposed to COM through
 * the default interface.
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
	[DataContract(Name = "GetEtatNoteContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IGetEtatNoteContractParameter))]
	[Guid("841E4E86-B9F2-4E0D-9973-8BEC0BC08D19")]
	public class GetEtatNoteContractParameter : ContractParameterBase, IGetEtatNoteContractParameter
	{
		/// <summary>
		/// Parameterless and public so serializers and COM clients can create an instance.
		/// </summary>
		public GetEtatNoteContractParameter() : base()
		{

		}

		/// <summary>
		/// Takes its arguments as user, act number, environment, office number, index. The three
		/// strings share a type, so a swapped pair still compiles.
		/// </summary>
		public GetEtatNoteContractParameter(UserParametres userParametres, string chronoMicen, Environnement environnement, string chronoOffice, string index) : this()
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
	
		[DataMember]
		public string Index { get; set; }
	}
}
