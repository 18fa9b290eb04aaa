using VelveRel.Draveza.Configuration;

namespace VelveRel.Draveza.Domain.Dossiers
{
	/// <summary>
	/// The columns files and sub-files share (tFolder, prefix "fol"), as DossierBaseDatabaseMapper reads them.
	/// </summary>
	public class DossierBase : DravezaBo<BOProperties.BO.Dossier>
	{
		public DossierBase()
		{
		}

		protected DossierBase(string childBoid) : base(childBoid)
		{
		}

		public string Nature { get; set; }
		public string Intitule { get; set; }
		public uint NotaireIdentifiant { get; set; }
		public uint ClercIdentifiant { get; set; }
		public uint ClercSecondaireIdentifiant { get; set; }
		public uint SecretaireIdentifiant { get; set; }
	}
}
