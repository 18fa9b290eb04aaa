/*
 * Declares the MAIL document type mapped onto tDocument. The constructor stamps the type code and
 * entity code. Each virtual property binds one doc-prefixed column with a mapping kind: Date,
 * User, ExtendedArrayBo or None. Because the properties are virtual, narrower document types can
 * redeclare them on the same columns.
 */
using System;
using System.Collections.Generic;
using VelveRel.Draveza.DravezaConfiguration;
using VelveRel.Draveza.DataMapping.Sql;

namespace VelveRel.Draveza.Domain.Auto
{
	/// <summary>
	/// Courrier / MAIL: the mail document that eDocument, Piece_electronique and Copie_acte_Organise narrow; it
	/// declares the tDocument columns they override.
	/// </summary>
	[DravezaClass("tDocument", "doc", true)]
	public class Courrier : Document
	{
		public new const string BOID = "MAIL";

		public Courrier()
		{
			// Base constructors run first, so this assignment replaces whatever Document set;
			// inside this class BOID resolves to the hiding constant, giving "MAIL".
			ObjectBoid = BOID;
			// "D" equals BaseBoD.BOENTID and is the entity code every tDocument type shown here
			// sets.
			ObjectBoEntId = "D";
		}

		/// <summary>
		/// Elements are Relances_Liste objects carrying the oexXDRA and oexXDRE dates; the
		/// initializer means a new Courrier never starts with null here.
		/// </summary>
		[DravezaProperty("tDocument", "docXREL", MapperHelperEnum.ExtendedArrayBo, 30369)]
		public virtual ArrayExtendedBo<Relances_Liste> Relances_Liste { get; set; } = new ArrayExtendedBo<Relances_Liste>();
		[DravezaProperty("tDocument", "docXDRe", MapperHelperEnum.None)]
		public virtual string RelaunchDate { get; set; }
		[DravezaProperty("tDocument", "docXDRa", MapperHelperEnum.None)]
		public virtual string ToRelaunchDate { get; set; }
		[DravezaProperty("tDocument", "docDDEM", MapperHelperEnum.Date)]
		public virtual DateTime? Demande { get; set; }
		[DravezaProperty("tDocument", "docDREC", MapperHelperEnum.Date)]
		public virtual DateTime? Reception { get; set; }
		[DravezaProperty("tDocument", "docDVAL", MapperHelperEnum.Date)]
		public virtual DateTime? Validite { get; set; }
		[DravezaProperty("tDocument", "docDPER", MapperHelperEnum.Date)]
		public virtual DateTime? Peremption { get; set; }
		[DravezaProperty("tDocument", "docDNOT", MapperHelperEnum.User, 45001)]
		public virtual KeyValuePair<int, string>? Notaire { get; set; }
		[DravezaProperty("tDocument", "docDCLE", MapperHelperEnum.User, 45000)]
		public virtual KeyValuePair<int, string>? Clerc { get; set; }
		[DravezaProperty("tDocument", "docDSEC", MapperHelperEnum.User, 45002)]
		public virtual KeyValuePair<int, string>? Secretaire { get; set; }
		[DravezaProperty("tDocument", "docDDES", MapperHelperEnum.None)]
		public virtual string Destinataire { get; set; }
	}
}
