/*
 * Reports the state of one information note, in the same shape as the mention response.
 * Construction records the identifiers, sets NonInitialise and builds messages from the index.
 * SetSuccess replaces the state and then calls the base SetSuccess().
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
	[DataContract(Name = "GetEtatNoteContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IGetEtatNoteContractReponse))]
	[Guid("1BEAFEFA-CFA4-4EDB-B5DD-FA1B15DA39B1")]
	public class GetEtatNoteContractReponse : ContractReponseBase, IGetEtatNoteContractReponse
	{
		/// <summary>
		/// Private, so instances come from the constructor that takes identifiers or from
		/// deserialization.
		/// </summary>
		private GetEtatNoteContractReponse() : base() {}
		public GetEtatNoteContractReponse(string chronoMicen, string chronoOffice, string index) : this()
		{
			ChronoMicen = chronoMicen;
			ChronoOffice = chronoOffice;
			// An explicit starting value, so a response that never reaches SetSuccess still
			// carries a defined state.
			EtatMicen = EtatMicen.NonInitialise;
			Index = index;
			// With index "1" this reads "La récupération de l'état de la note n° 1 a échoué." It
			// depends on Index being assigned on the line above.
			SetDefaultFriendlyErreur("La récupération de l'état de la note n° " + Index + " a échoué.");
			SetDefaultFriendlyException("La récupération de l'état de la note n° " + Index + " a provoqué une erreur.");
			SetDefaultFriendlyErreurConnecteur("La récupération de l'état de la note n° " + Index + " a déclenché une erreur de communication.");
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
