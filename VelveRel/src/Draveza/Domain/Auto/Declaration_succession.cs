/*
 * Maps a tDocument row for a succession declaration: the deceased's names, several dates, a clerk
 * and an address. The constructor tags each instance with the DLSU code and entity id "D".
 */
using VelveRel.Draveza.DataMapping.Sql;
using VelveRel.Draveza.DravezaConfiguration;
using System;
using System.Collections.Generic;

namespace VelveRel.Draveza.Domain.Auto
{
	[DravezaClass("tDocument", "doc", true)]
	public class Declaration_succession : BaseBoD
	{        

        
		public const string BOID = "DLSU";

		public Declaration_succession() 
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}


		/// <summary>
		/// Created with an empty ExtendedBo, so callers can read Adresse on a new object without a
		/// null check.
		/// </summary>
		[DravezaProperty("tDocument", "docXADR", MapperHelperEnum.ExtendedBo, 20006)]
		public virtual ExtendedBo<Adresse> Adresse { get; set; } = new ExtendedBo<Adresse>();

		/// <summary>
		/// Mapped with the Count helper, yet typed as string.
		/// </summary>
		[DravezaProperty("tDocument", "docNUMT", MapperHelperEnum.Count)]
		public virtual string Numero { get; set; }

		[DravezaProperty("tDocument", "docDNAM", MapperHelperEnum.None)]
		public virtual string Nom_du_Defunt { get; set; }

		[DravezaProperty("tDocument", "docDFNA", MapperHelperEnum.None)]
		public virtual string Prenom_du_Defunt { get; set; }

		[DravezaProperty("tDocument", "docDDDE", MapperHelperEnum.Date)]
		public virtual DateTime? Deces { get; set; }

		/// <summary>
		/// A nullable pair of int and string, so an absent clerk is null rather than a default
		/// pair.
		/// </summary>
		[DravezaProperty("tDocument", "docDCLE", MapperHelperEnum.User, 45000)]
		public virtual KeyValuePair<int, string>? Clerc { get; set; }

		[DravezaProperty("tDocument", "docDDDR", MapperHelperEnum.Date)]
		public virtual DateTime? Depot_de_recette { get; set; }

		[DravezaProperty("tDocument", "docDNUA", MapperHelperEnum.None)]
		public virtual string NArchivage { get; set; }

		[DravezaProperty("tDocument", "docDCLA", MapperHelperEnum.Date)]
		public virtual DateTime? Declaration { get; set; }
	}
}
