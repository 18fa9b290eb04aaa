/*
 * Describes a request for the state of a remote signing session: the office act number, the
 * session identifier, the user and the environment. All are public settable data members.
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
	[DataContract(Name = "GetEtatSeanceADistanceContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IGetEtatSeanceADistanceContractParameter))]
	[Guid("F1E34A8B-1C98-4B5D-BC6A-F2A6CB038F62")]
	public class GetEtatSeanceADistanceContractParameter : ContractParameterBase, IGetEtatSeanceADistanceContractParameter
	{
		/// <summary>
		/// Public and empty so serializers and COM clients can create an instance.
		/// </summary>
		public GetEtatSeanceADistanceContractParameter() : base()
		{

		}

		/// <summary>
		/// Unlike the other requests, the office number comes first and the session identifier
		/// last. No Micen act number is carried.
		/// </summary>
		public GetEtatSeanceADistanceContractParameter(string chronoOffice, UserParametres userParametres, Environnement environnement, string seanceId) : this()
		{
			SeanceId = seanceId;
			UserParametres = userParametres;
			Environnement = environnement;
			ChronoOffice = chronoOffice;
		}

		[DataMember]
		public string ChronoOffice { get; set; }

		[DataMember]
		public string SeanceId { get; set; }

		[DataMember]
		public UserParametres UserParametres { get; set; }

		[DataMember]
		public Environnement Environnement { get; set; }
	
	}
}
