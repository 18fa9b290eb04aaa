using VelveRel.Inot.Configuration;

namespace VelveRel.Inot.Domain.Documents
{
	/// <summary>
	/// A scanned (electronic) document, EDOC: a mail whose file may be kept in the file's folder rather than
	/// the GED (ForceCheminStandard).
	/// </summary>
	public class DocumentNumerise : DocumentCourrier
	{
		public DocumentNumerise() : base(BOProperties.BO.Document.EDOC)
		{
		}

		public string ForceCheminStandard { get; set; }
	}
}
