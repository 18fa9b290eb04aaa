/*
 * Formality documents pass their BO identifier up to DocumentBase; subclasses such as
 * DocumentCourrier and DocumentNumerise pass their own through the protected constructor.
 */
using System;
using VelveRel.Inot.Configuration;

namespace VelveRel.Inot.Domain.Documents
{
	/// <summary>
	/// A formality (FRML): addressee, request/receipt/validity/expiry dates and the staff in charge.
	/// </summary>
	public class DocumentFormalite : DocumentBase
	{
		public DocumentFormalite() : base(BOProperties.BO.Document.FORMALITE)
		{
		}

		/// <summary>
		/// Lets a subclass replace FORMALITE with its own BO identifier.
		/// </summary>
		protected DocumentFormalite(string childBoid) : base(childBoid)
		{
		}

		public string Destinataire { get; set; }
		/// <summary>
		/// An unset date stays DateTime.MinValue.
		/// </summary>
		public DateTime DateDemande { get; set; }
		public DateTime DatePeremption { get; set; }
		public DateTime DateReception { get; set; }
		public DateTime DateValidite { get; set; }
		public long ClercIdentifiant { get; set; }
		public long NotaireIdentifiant { get; set; }
		public long SecretaireIdentifiant { get; set; }
	}
}
