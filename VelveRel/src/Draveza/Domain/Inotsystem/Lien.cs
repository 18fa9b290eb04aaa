using System;
using static VelveRel.Draveza.DravezaConfiguration.Values;

namespace VelveRel.Draveza.Domain.Inotsystem
{
  /// <summary>
  /// Représentation d'un lien entre deux objets métier.
  /// </summary>
  public class Lien : VelveRel.ApiBase.IBaseObject
	{
    /// <summary>
    /// Numeric key of the link itself. It is distinct from the parent and child object ids and is
    /// not printed by ToString.
    /// </summary>
    public long Identifiant { get; set; }

		/// <summary>
		/// Identifiant de l'objet d'où le lien à été initié.
		/// </summary>
		public long? RootObjId { get; set; }

		/// <summary>
		/// Identifiant de l'objet maître/parent.
		/// </summary>
		public long ParentObjId { get; set; }

		/// <summary>
		/// Identifiant de l'objet esclave/fils.
		/// </summary>
		public long ChildObjId { get; set; }

    /// <summary>
    /// Identifiant du déail identifiant la relation.
    /// </summary>
    public UInt32 DetailId { get; set; }

		/// <summary>
		/// Date de création du lien
		/// </summary>
		public DateTime DateCreation { get; set; }

		/// <summary>
		/// Identifiant de la propriété étendue agrafée au lien.
		/// </summary>
		public long? PropObjId { get; set; }

		/// <summary>
		/// Rang associé au lien (fils courant parmi les fils de l'objet parent)
		/// </summary>
		public int? Rank { get; set; }

		/// <summary>
		/// Rang associé au lien vu du côté de l'objet fils (parent courant parmi les parents de l'objet fils)
		/// </summary>
		public int? RankChild { get; set; }

		/// <summary>
		/// Commentaire
		/// </summary>
		public string Comment { get; set; }

		/// <summary>
		/// Identifiant d'un conjoint au lien (utilisé pour certaines propriétés étendues)
		/// </summary>
		public long? ConjointId { get; set; }

		/// <summary>
		/// Date de lecture de la demande (notamment dans les portails)
		/// </summary>
		public DateTime? DateRead { get; set; }

		/// <summary>
		/// Date de réponse à la demande (notamment dans les portails)
		/// </summary>
		public DateTime? DateResponse { get; set; }

		/// <summary>
		/// Temps passé (notamment dans les portails)
		/// </summary>
		public int? SpentTime { get; set; }

		/// <summary>
		/// Etat du lien (longueur 4 : 2 lettres + 2 nombres)
		/// </summary>
		public uint? StateValId { get; set; }

		/// <summary>
		/// Only RootObjId, ParentObjId and ChildObjId are printed. The key, DetailId, both ranks
		/// and the dates stay out of the text.
		/// </summary>
		public override string ToString()
		{
			// A null RootObjId formats as an empty string. A link with no root therefore prints
			// "RootObjId= ParentObjId=…" rather than failing. Placeholders {0} to {7} must match
			// the argument order.
			return string.Format("{0} ({1}={2} {3}={4} {5}={6}) : {7}",
				"Lien", "RootObjId", RootObjId, "ParentObjId", ParentObjId, "ChildObjId", ChildObjId, base.ToString());
		}
  }
	
}
