/*
 * Returns one information note as a Base64 string, together with the identifiers of the request.
 * The public constructor records the identifiers and builds the failure messages from them.
 * SetSuccess then calls the base SetSuccess() and stores the note.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Services.DataContracts.Common;
using Ralbenex.GALRONEX.Services.DataContracts.OSF.Interfaces;

namespace Ralbenex.GALRONEX.Services.DataContracts.OSF
{
	[Serializable]
	[DataContract(Name = "GetCopieNoteContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof (IGetCopieNoteContractReponse))]
	[Guid("0D444D32-80D3-4C93-A051-4F127DE073BB")]
	public class GetCopieNoteContractReponse : ContractReponseBase, IGetCopieNoteContractReponse
	{
		/// <summary>
		/// Private, so callers must use the constructor that takes identifiers; this one exists as
		/// the target of its this() chaining.
		/// </summary>
		private GetCopieNoteContractReponse() : base() {}

		public GetCopieNoteContractReponse(string chronoMicen, string index, string chronoOffice) : this()
		{
			ChronoOffice = chronoOffice;
			ChronoMicen = chronoMicen;
			Index = index;
			// Runs after the assignments so the text carries their values. For example, index "2"
			// and act "A7" give "...note d'information n° 2 sur l'acte Micen A7 a échoué." A null
			// identifier concatenates as empty text.
			SetDefaultFriendlyErreur("La récupération de la note d'information n° " + Index + " sur l'acte Micen " + ChronoMicen + " a échoué.");
			SetDefaultFriendlyException("La récupération de la note d'information n° " + Index + " sur l'acte Micen " + ChronoMicen + " a provoqué une erreur.");
			SetDefaultFriendlyErreurConnecteur("La récupération de la note d'information n° " + Index + " sur l'acte Micen " + ChronoMicen + " a déclenché une erreur de communication.");
		}

		[DataMember]
		public string NoteBase64 { get; private set; }

		[DataMember]
		public string ChronoOffice { get; private set; }

		[DataMember]
		public string ChronoMicen { get; private set; }

		[DataMember]
		public string Index { get; private set; }

		public void SetSuccess(string noteBase64)
		{
			SetSuccess();
			NoteBase64 = noteBase64;
		}

	}
}
