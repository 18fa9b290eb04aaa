using System;
using VelveRel.Draveza.Configuration;

namespace VelveRel.Draveza.Domain.Documents
{
	/// <summary>
	/// A mail (MAIL): a formality with a relaunch date.
	/// </summary>
	public class DocumentCourrier : DocumentFormalite
	{
		public DocumentCourrier() : base(BOProperties.BO.Document.COURRIER)
		{
		}

		protected DocumentCourrier(string childBoid) : base(childBoid)
		{
		}

		public DateTime DateRelance { get; set; }
	}
}
