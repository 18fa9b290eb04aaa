/*
 * Declares the mail-level document type. It maps nullable dates, plain text fields, three user
 * references and a list of Relances_Liste items onto tDocument columns. Its constructor stamps the
 * type's own identifiers into the inherited ObjectBoid and ObjectBoEntId.
 */
using System;
using System.Collections.Generic;
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.DataMapping.Sql;

namespace VelveRel.Inot.Domain.Auto
{
	/// <summary>
	/// Courrier / MAIL: the mail document that eDocument, Piece_electronique and Copie_acte_Organise narrow; it
	/// declares the tDocument columns they override.
	/// </summary>
	[InotClass("tDocument", "doc", true)]
	public class Courrier : Document
	{
		/// <summary>
		/// Hides Document.BOID with "MAIL"; which value a caller sees depends on the class name
		/// used to reach the constant.
		/// </summary>
		public new const string BOID = "MAIL";

		/// <summary>
		/// Runs after the Document constructor, so its "MAIL" overwrites the "DOCU" that Document
		/// stored in ObjectBoid.
		/// </summary>
		public Courrier()
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}

		[InotProperty("tDocument", "docXREL", MapperHelperEnum.ExtendedArrayBo, 30369)]
		public virtual ArrayExtendedBo<Relances_Liste> Relances_Liste { get; set; } = new ArrayExtendedBo<Relances_Liste>();
		/// <summary>
		/// Both relaunch fields are plain strings with the None mapper, so no date conversion
		/// happens on them, unlike the DateTime? fields below that go through the Date mapper.
		/// </summary>
		[InotProperty("tDocument", "docXDRe", MapperHelperEnum.None)]
		public virtual string RelaunchDate { get; set; }
		[InotProperty("tDocument", "docXDRa", MapperHelperEnum.None)]
		public virtual string ToRelaunchDate { get; set; }
		[InotProperty("tDocument", "docDDEM", MapperHelperEnum.Date)]
		public virtual DateTime? Demande { get; set; }
		[InotProperty("tDocument", "docDREC", MapperHelperEnum.Date)]
		public virtual DateTime? Reception { get; set; }
		[InotProperty("tDocument", "docDVAL", MapperHelperEnum.Date)]
		public virtual DateTime? Validite { get; set; }
		[InotProperty("tDocument", "docDPER", MapperHelperEnum.Date)]
		public virtual DateTime? Peremption { get; set; }
		[InotProperty("tDocument", "docDNOT", MapperHelperEnum.User, 45001)]
		public virtual KeyValuePair<int, string>? Notaire { get; set; }
		[InotProperty("tDocument", "docDCLE", MapperHelperEnum.User, 45000)]
		public virtual KeyValuePair<int, string>? Clerc { get; set; }
		[InotProperty("tDocument", "docDSEC", MapperHelperEnum.User, 45002)]
		public virtual KeyValuePair<int, string>? Secretaire { get; set; }
		[InotProperty("tDocument", "docDDES", MapperHelperEnum.None)]
		public virtual string Destinataire { get; set; }
	}
}
