/*
 * Reports the state of an act. The constructor stores both chrono numbers, sets the state to
 * NonInitialise and builds messages naming the act. SetSuccess later writes the real state and
 * calls the base SetSuccess().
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
	[DataContract(Name = "GetEtatActeContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof (IGetEtatActeContractReponse))]
	[Guid("C86EBE70-74C0-4F44-9EDE-790BBFE09E89")]
	public class GetEtatActeContractReponse : ContractReponseBase, IGetEtatActeContractReponse
	{
		private GetEtatActeContractReponse() : base() {}
		public GetEtatActeContractReponse(string chronoMicen, string chronoOffice) : this()
		{
			ChronoMicen = chronoMicen;
			ChronoOffice = chronoOffice;
			// Gives a defined starting value, so a response that never reaches SetSuccess carries
			// an explicit NonInitialise state.
			EtatMicen = EtatMicen.NonInitialise;
			SetDefaultFriendlyErreur("La récupération de l'état de l'acte Micen " + ChronoMicen + " a échoué.");
			SetDefaultFriendlyException("La récupération de l'état de l'acte Micen " + ChronoMicen + " a provoqué une erreur.");
			SetDefaultFriendlyErreurConnecteur("La récupération de l'état de l'acte Micen " + ChronoMicen + " a déclenché une erreur de communication.");
		}

		[DataMember]
		public string ChronoMicen { get; private set; }

		[DataMember]
		public string ChronoOffice { get; private set; }

		[DataMember]
		public EtatMicen EtatMicen { get; private set; }

		/// <summary>
		/// Stores the state before the base call. Deserialized copies take their state from the
		/// data, not from the constructor.
		/// </summary>
		public void SetSuccess(EtatMicen etatMicen)
		{
			EtatMicen = etatMicen;
			SetSuccess();
		}

	}
}
