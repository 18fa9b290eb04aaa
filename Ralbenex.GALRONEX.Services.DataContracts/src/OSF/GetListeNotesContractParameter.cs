/*
 * Describes a request for the list of information notes on an act: the user, the environment and
 * the act's two chrono numbers, as public settable data members.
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
	[DataContract(Name = "GetListeNotesContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IGetListeNotesContractParameter))]
	[Guid("FEC79337-A091-438D-BF89-94465F873DBD")]
	public class GetListeNotesContractParameter : ContractParameterBase, IGetListeNotesContractParameter
	{
		/// <summary>
		/// Public so COM clients and serializers can create an empty request.
		/// </summary>
		public GetListeNotesContractParameter() : base()
		{

		}

		/// <summary>
		/// The argument order is user, act number, environment, office number. It chains to the
		/// parameterless constructor so base setup runs first.
		/// </summary>
		public GetListeNotesContractParameter(UserParametres userParametres, string chronoMicen, Environnement environnement, string chronoOffice) : this()
		{
			ChronoMicen = chronoMicen;
			UserParametres = userParametres;
			Environnement = environnement;
			ChronoOffice = chronoOffice;
		}

		[DataMember]
		public string ChronoOffice { get; set; }

		[DataMember]
		public string ChronoMicen { get; set; }

		[DataMember]
		public UserParametres UserParametres { get; set; }

		[DataMember]
		public Environnement Environnement { get; set; }
	
	}
}
