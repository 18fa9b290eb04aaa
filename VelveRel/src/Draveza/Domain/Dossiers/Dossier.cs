using VelveRel.Draveza.Configuration;

namespace VelveRel.Draveza.Domain.Dossiers
{
	/// <summary>
	/// A root file (FROT), known by its number.
	/// </summary>
	public class Dossier : DossierBase
	{
		public Dossier() : base(BOProperties.BO.Dossier.DossierRacine_FROT)
		{
		}

		public string NumeroDeDossier { get; set; }
	}
}
