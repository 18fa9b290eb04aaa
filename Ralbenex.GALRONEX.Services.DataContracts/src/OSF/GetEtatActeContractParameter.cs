/*
 * Describes a request for the state of an act: the requesting user, the target environment and the
 * act's two chrono numbers. All are public settable data members, so serializers and COM clients
 * can fill them.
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
	[DataContract(Name = "GetEtatActeContractParameter", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IGetEtatActeContractParameter))]
	[Guid("A803E1AC-37A7-414F-BE02-249CCABE0580")]
	public class GetEtatActeContractParameter : ContractParameterBase, IGetEtatActeContractParameter
	{
		/// <summary>
		/// Kept public and empty so COM clients or serializers can create an instance.
		/// </summary>
		public GetEtatActeContractParameter() : base()
		{

		}

		/// <summary>
		/// Chains to the parameterless constructor first, so base initialization runs before the
		/// four assignments. The office number is the last argument.
		/// </summary>
		public GetEtatActeContractParameter(UserParametres userParametres, string chronoMicen, Environnement environnement, string chronoOffice): this()
		{
			ChronoMicen = chronoMicen;
			UserParametres = userParametres;
			Environnement = environnement;
			ChronoOffice = chronoOffice;
		}

		[DataMember]
		public string ChronoMicen { get; set; }

		[DataMember]
		public string ChronoOffice { get; set; }

		[DataMember]
		public UserParametres UserParametres { get; set; }

		[DataMember]
		public Environnement Environnement { get; set; }
	
	}
}
