/*
 * Reports the state of one mention. The constructor records the act numbers and the mention index,
 * sets the state to NonInitialise and builds three fallback messages that name only the index.
 * SetSuccess writes the state and then calls the base SetSuccess().
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
	[Serializable]
	[DataContract(Name = "GetEtatMentionContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IGetEtatMentionContractReponse))]
	[Guid("83386AB4-D075-4505-97C2-EB581BE71DA2")]
	public class GetEtatMentionContractReponse : ContractReponseBase, IGetEtatMentionContractReponse
	{
		/// <summary>
		/// Private, so outside deserialization only the constructor below can create instances.
		/// </summary>
		private GetEtatMentionContractReponse() : base() {}
		public GetEtatMentionContractReponse(string chronoMicen, string chronoOffice, string index) : this()
		{
			ChronoMicen = chronoMicen;
			ChronoOffice = chronoOffice;
			EtatMicen = EtatMicen.NonInitialise;
			Index = index;
			// Built after Index is set. For example, index "4" gives "La récupération de l'état de
			// la mention n° 4 a échoué." The act numbers are not part of these texts.
			SetDefaultFriendlyErreur("La récupération de l'état de la mention n° " + Index + " a échoué.");
			SetDefaultFriendlyException("La récupération de l'état de la mention n° " + Index  + " a provoqué une erreur.");
			SetDefaultFriendlyErreurConnecteur("La récupération de l'état de la mention n° " + Index + " a déclenché une erreur de communication.");
		}

		[DataMember]
		public string Index { get; private set; }

		[DataMember]
		public string ChronoMicen { get; private set; }
		
		[DataMember]
		public string ChronoOffice { get; private set; }

		[DataMember]
		public EtatMicen EtatMicen { get; private set; }

		public void SetSuccess(EtatMicen etatMicen)
		{
			EtatMicen = etatMicen;
			SetSuccess();
		}

	}
}
