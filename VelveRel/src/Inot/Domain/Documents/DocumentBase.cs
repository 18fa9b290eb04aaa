/*
 * Holds the fields every document shares as plain settable properties, with no checks; derived
 * document types call the protected constructor with their own type code.
 */
using VelveRel.Inot.Configuration;
using static VelveRel.Inot.InotConfiguration.Values;

namespace VelveRel.Inot.Domain.Documents
{
	/// <summary>
	/// The columns every document shares (tDocument, prefix "doc"), as DocumentBaseDatabaseMapper reads them.
	/// </summary>
	public class DocumentBase : InotBo<BOProperties.BO.Document>
	{
		public DocumentBase()
		{
		}

		/// <summary>
		/// Subclasses such as DocumentCourrier and DocumentNumerise pass their own type code here,
		/// which goes on to InotBo.
		/// </summary>
		protected DocumentBase(string childBoid) : base(childBoid)
		{
		}

		public string NomBible { get; set; }
		public string NomModeleBible { get; set; }
		public string ArborescenceAffichageDossier { get; set; }
		public string CodeTrame { get; set; }
		public string NomFichier { get; set; }
		public string Intitule { get; set; }
		/// <summary>
		/// EtatObjet comes from the statically imported InotConfiguration.Values.
		/// </summary>
		public EtatObjet Etat { get; set; }
		public string Commentaire { get; set; }
	}
}
