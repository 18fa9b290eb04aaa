/*
 * Maps the tDocument columns shared by electronic documents on top of Courrier, mostly by
 * overriding inherited properties with new InotProperty attributes. The constructor sets
 * ObjectBoid to EDOC after Courrier's constructor has run. Subclasses such as Copie_acte_Organise
 * repeat the pattern and overwrite it in turn.
 */
using System;
using System.Collections.Generic;

using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.SOAP;
using VelveRel.Inot.WS.Generic;
using VelveRel.Inot.DataMapping.Sql;
using Microsoft.Extensions.Logging;
using System.Linq.Expressions;

namespace VelveRel.Inot.Domain.Auto
{
	[InotClass("tDocument", "doc", true)]
	public class eDocument : Courrier
	{
		public new const string BOID = "EDOC";

		/// <summary>
		/// Only four states, 3700 to 3703; Copie_acte_Organise hides this enum with a superset of
		/// it.
		/// </summary>
		public enum Etat_STADEnum {
			Unmanaged = -1,
			Non_classe_3700=3700,
			Manuel_3701=3701,
			Automatique_3702=3702,
			Vise_3703=3703,
		}

		public eDocument()
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}

		[InotProperty("tDocument", "docTITL", MapperHelperEnum.None)]
		override public string Intitule {get;set;}
		[InotProperty("tDocument", "docXREL", MapperHelperEnum.ExtendedArrayBo, 30369)]
		override public InotConfiguration.ArrayExtendedBo<Relances_Liste> Relances_Liste {get;set;} = new ArrayExtendedBo<Relances_Liste>();

		[InotProperty("tDocument", "docFSTP", MapperHelperEnum.Boolean)]
		virtual public bool? Force_standard_path {get;set;}
		[InotProperty("tDocument", "docFINA", MapperHelperEnum.None)]
		override public string Nom_du_fichier {get;set;}
		/// <summary>
		/// Both relaunch dates are strings with no helper, unlike the Date-mapped fields below, so
		/// no date conversion happens for them here.
		/// </summary>
		[InotProperty("tDocument", "docXDRe", MapperHelperEnum.None)]
		override public string RelaunchDate {get;set;}
		[InotProperty("tDocument", "docXDRa", MapperHelperEnum.None)]
		override public string ToRelaunchDate {get;set;}
		/// <summary>
		/// Not virtual, so a subclass cannot override it and must hide it, as Copie_acte_Organise
		/// does, leaving two separate values. The 3700 argument equals Non_classe_3700.
		/// </summary>
		[InotProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 3700)]
		public Etat_STADEnum? Etat {get;set;}
		[InotProperty("tDocument", "docDDEM", MapperHelperEnum.Date)]
		override public DateTime? Demande {get;set;}
		[InotProperty("tDocument", "docDREC", MapperHelperEnum.Date)]
		override public DateTime? Reception {get;set;}
		[InotProperty("tDocument", "docDVAL", MapperHelperEnum.Date)]
		override public DateTime? Validite {get;set;}
		[InotProperty("tDocument", "docDPER", MapperHelperEnum.Date)]
		override public DateTime? Peremption {get;set;}
		[InotProperty("tDocument", "docDNOT", MapperHelperEnum.User, 45001)]
		override public KeyValuePair<int, string>? Notaire {get;set;}
		[InotProperty("tDocument", "docDCLE", MapperHelperEnum.User, 45000)]
		override public KeyValuePair<int, string>? Clerc {get;set;}
		[InotProperty("tDocument", "docDSEC", MapperHelperEnum.User, 45002)]
		override public KeyValuePair<int, string>? Secretaire {get;set;}
		[InotProperty("tDocument", "docDDES", MapperHelperEnum.None)]
		override public string Destinataire {get;set;}

	}
}
