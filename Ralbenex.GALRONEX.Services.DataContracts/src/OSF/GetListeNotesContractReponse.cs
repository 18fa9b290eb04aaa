/*
 * Returns the list of information notes for an act. The constructor records both chrono numbers
 * and builds messages naming the Micen act. SetSuccess calls the base SetSuccess() and then stores
 * the list it is given.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.Internal.Notes;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
	[Serializable]
	[DataContract(Name = "GetListeNotesContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IGetListeNotesContractReponse))]
	[Guid("5DAE670D-6C82-4BA9-931D-91519A4EBD81")]
	public class GetListeNotesContractReponse : ContractReponseBase, IGetListeNotesContractReponse
	{
		/// <summary>
		/// Private, so instances must be created through the constructor that supplies identifiers.
		/// </summary>
		private GetListeNotesContractReponse() : base() {}
		public GetListeNotesContractReponse(string chronoMicen, string chronoOffice): this()
		{
			ChronoMicen = chronoMicen;
			ChronoOffice = chronoOffice;
			// With act "A7", the failure text ends "...sur l'acte Micen A7 a échoué." The office
			// number is kept but does not appear in the text.
			SetDefaultFriendlyErreur("La récupération de la liste des notes d'information sur l'acte Micen " + ChronoMicen + " a échoué.");
			SetDefaultFriendlyException("La récupération de la liste des notes d'information sur l'acte Micen " + ChronoMicen + " a provoqué une erreur.");
			SetDefaultFriendlyErreurConnecteur("La récupération de la liste des notes d'information sur l'acte Micen " + ChronoMicen + " a déclenché une erreur de communication.");
		}

		/// <summary>
		/// Stays null until SetSuccess runs, and SetSuccess stores the given reference as it is,
		/// including null.
		/// </summary>
		[DataMember]
		public ListeNotes Liste { get; private set; }

		[DataMember]
		public string ChronoMicen { get; private set; }
		
		[DataMember]
		public string ChronoOffice { get; private set; }

		public void SetSuccess(ListeNotes listeNotes)
		{
			SetSuccess();
			Liste = listeNotes;
		}
	}
}
