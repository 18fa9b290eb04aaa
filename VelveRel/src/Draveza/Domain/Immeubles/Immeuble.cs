using static VelveRel.Draveza.Configuration.BOProperties.BO;
using VelveRel.Draveza.DataMapping.Generic;
using VelveRel.Draveza.DataMapping.Sql;
using VelveRel.Draveza.Domain.Configuration.BOProperties.BO;

namespace VelveRel.Draveza.Domain.Immeubles
{
	/// <summary>
	/// Immeuble est la BO métier représentant un document d'urbanisme (avec bien souvent inscription au cadastre des 'espèces' surfaciques concernées).
	/// </summary>
	public class Immeuble : DravezaBo<VelveRel.Draveza.Configuration.BOProperties.BO.Immeuble>
	{
		/// <summary>
		/// Retourne la valeur associée à la clef Immeuble.Numero
		/// </summary>
		/// <remarks>
		/// Numéro initial du docuement d'urbanisme. 
		///  Attention au document urbanisme 'borgne' en cours de construction, ne disposant pas encore de numéro.
		/// </remarks>
		[DravezaProperty("tImmeuble", "NECI", MapperHelperEnum.Count)]
		public string Numero { get; set; }

		/// <summary>
		/// Retourne la valeur associée à la clef Immeuble.Nature
		/// </summary>
		/// <remarks>
		/// La nature est un champ libre par défaut, mais peut ermettre de discerner un PPR (plan de prévention d'un risque) par exemple.
		///  Plus généralement il permet au métier de différencier les documents d'urbanismes en y associant par exemple le suffixe enventellement associé au numéro.
		///  Parfois est mis là l'immatriculation au registre des copropriétés ou une clef artificielle que l'on veut associer au document.
		///  Parfois est mis là le numéro du gestionnaire de la copropriété venant compléter le numéro.
		///  Attention à son utilisation !
		/// </remarks>
		public string Nature { get; set; }

		/// <summary>
		/// Référence cadatrale associée à l'immeuble.
		/// </summary>
		/// <remarks>
		/// indicateur à destination du métier mais qui n'a aucun rôle dans le géoréférencement!
		///  Attention la ligne peut être laissée vide.
		/// </remarks>
		public string ReferenceCadastrale { get; set; }

		/// <summary>
		/// Mot clef associé à l'immeuble, on peut par exemple y mettre le gestionnaire ou le syndic de copropriété.
		/// </summary>
		public string MotsClefs { get; set; }

		/// <summary>
		/// Date d'acquisition associée à l'immeuble
		/// </summary>
		public System.DateTime? DateAcquisition { get; set; }

		/// <summary>
		/// Valeur de l'immeuble
		/// </summary>
		public decimal? Valeur { get; set; }

		/// <summary>
		/// Numero de la Voie
		/// </summary>
		public string NumeroVoie { get; set; }

		/// <summary>
		/// Type de Voie
		/// </summary>
		public string TypeVoie { get; set; }

		/// <summary>
		/// Adresse 1
		/// </summary>
		public string Adresse1 { get; set; }

		/// <summary>
		/// Adresse 2
		/// </summary>
		public string Adresse2 { get; set; }

		/// <summary>
		/// Adresse 3
		/// </summary>
		public string Adresse3 { get; set; }

		/// <summary>
		/// BPF
		/// </summary>
		public string BureauPubliciteFonciere { get; set; }
	}
	
}
