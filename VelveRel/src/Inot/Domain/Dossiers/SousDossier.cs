using VelveRel.Inot.Configuration;

namespace VelveRel.Inot.Domain.Dossiers
{
	/// <summary>
	/// A sub-file of a root file (generic file, FOLD).
	/// </summary>
	public class SousDossier : DossierBase
	{
		public SousDossier() : base(BOProperties.BO.Dossier.DossierGenerique_FOLD)
		{
		}

		/// <summary>The root file this sub-file belongs to, as the caller that listed it gave it.</summary>
		public Dossier DossierParent { get; private set; }

		public void SetDossierParent(Dossier dossierParent)
		{
			DossierParent = dossierParent;
		}
	}
}
