/*
 * Reports the state of a remote signing session. The constructor records the office number and the
 * session identifier and builds messages naming both. SetSuccess calls the base SetSuccess() and
 * then stores the state. Unlike the other responses, its properties have public setters, so any
 * holder can change them.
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
	[DataContract(Name = "GetEtatSeanceADistanceContractReponse", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Services.DataContracts.OSF")]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(IGetEtatSeanceADistanceContractReponse))]
	[Guid("1018CF1D-08E5-4FD8-AA00-21E4AE560E86")]
	public class GetEtatSeanceADistanceContractReponse : ContractReponseBase, IGetEtatSeanceADistanceContractReponse
	{
		private GetEtatSeanceADistanceContractReponse() : base() {}
		public GetEtatSeanceADistanceContractReponse(string chronoOffice, string seanceId) : this()
		{
			SeanceId = seanceId;
			ChronoOffice = chronoOffice;
			// Example: session "S9" on act "B3" gives "...séance de signatures à distance n° S9 de
			// l'acte B3 a échoué." A null value leaves an empty gap in the text.
			SetDefaultFriendlyErreur("La récupération de l'état de la séance de signatures à distance n° " + SeanceId + " de l'acte " + ChronoOffice + " a échoué.");
			SetDefaultFriendlyException("La récupération de l'état de la séance de signatures à distance n° " + SeanceId + " de l'acte " + ChronoOffice + " a provoqué une erreur.");
			SetDefaultFriendlyErreurConnecteur("La récupération de l'état de la séance de signatures à distance n° " + SeanceId + " de l'acte " + ChronoOffice + " a déclenché une erreur de communication.");
		}

		[DataMember]
		public string SeanceId { get; set; }
		
		[DataMember]
		public string ChronoOffice { get; set; }

		/// <summary>
		/// The constructor does not set this, so until SetSuccess runs it holds the enum's default
		/// value.
		/// </summary>
		[DataMember]
		public EtatSeanceSignatureADistance Etat { get; set; }

		public void SetSuccess(EtatSeanceSignatureADistance etat)
		{
			SetSuccess();
			Etat = etat;
		}

	}
}
