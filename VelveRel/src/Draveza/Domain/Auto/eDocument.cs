/*
 * Maps the document business object onto columns of tDocument with prefix doc. Most properties
 * inherited from Courrier are overridden so each one carries its column name and mapping kind. The
 * constructor stamps the object with the BO id EDOC and the entity id D.
 */
using System;
using System.Collections.Generic;

using VelveRel.Draveza.DravezaConfiguration;
using VelveRel.Draveza.SOAP;
using VelveRel.Draveza.WS.Generic;
using VelveRel.Draveza.DataMapping.Sql;
using Microsoft.Extensions.Logging;
using System.Linq.Expressions;

namespace VelveRel.Draveza.Domain.Auto
{
	[DravezaClass("tDocument", "doc", true)]
	public class eDocument : Courrier
	{
		/// <summary>
		/// The new modifier hides the BOID of the base type, so code that reads BOID through
		/// Courrier still gets that type's value, not EDOC.
		/// </summary>
		public new const string BOID = "EDOC";

		/// <summary>
		/// The numeric values are the codes the Etat property maps through IntTraduction with 3700.
		/// Unmanaged, at -1, has no code in that range.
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

		[DravezaProperty("tDocument", "docTITL", MapperHelperEnum.None)]
		override public string Intitule {get;set;}
		/// <summary>
		/// Starts as an empty wrapper, so a new document never has a null Relances_Liste.
		/// </summary>
		[DravezaProperty("tDocument", "docXREL", MapperHelperEnum.ExtendedArrayBo, 30369)]
		override public DravezaConfiguration.ArrayExtendedBo<Relances_Liste> Relances_Liste {get;set;} = new ArrayExtendedBo<Relances_Liste>();

		[DravezaProperty("tDocument", "docFSTP", MapperHelperEnum.Boolean)]
		virtual public bool? Force_standard_path {get;set;}
		[DravezaProperty("tDocument", "docFINA", MapperHelperEnum.None)]
		override public string Nom_du_fichier {get;set;}
		[DravezaProperty("tDocument", "docXDRe", MapperHelperEnum.None)]
		override public string RelaunchDate {get;set;}
		[DravezaProperty("tDocument", "docXDRa", MapperHelperEnum.None)]
		override public string ToRelaunchDate {get;set;}
		/// <summary>
		/// Nullable because 0 is not a member of Etat_STADEnum, so null is the only way to hold no
		/// state.
		/// </summary>
		[DravezaProperty("tDocument", "docSTAD", MapperHelperEnum.IntTraduction, 3700)]
		public Etat_STADEnum? Etat {get;set;}
		[DravezaProperty("tDocument", "docDDEM", MapperHelperEnum.Date)]
		override public DateTime? Demande {get;set;}
		[DravezaProperty("tDocument", "docDREC", MapperHelperEnum.Date)]
		override public DateTime? Reception {get;set;}
		[DravezaProperty("tDocument", "docDVAL", MapperHelperEnum.Date)]
		override public DateTime? Validite {get;set;}
		[DravezaProperty("tDocument", "docDPER", MapperHelperEnum.Date)]
		override public DateTime? Peremption {get;set;}
		[DravezaProperty("tDocument", "docDNOT", MapperHelperEnum.User, 45001)]
		override public KeyValuePair<int, string>? Notaire {get;set;}
		[DravezaProperty("tDocument", "docDCLE", MapperHelperEnum.User, 45000)]
		override public KeyValuePair<int, string>? Clerc {get;set;}
		[DravezaProperty("tDocument", "docDSEC", MapperHelperEnum.User, 45002)]
		override public KeyValuePair<int, string>? Secretaire {get;set;}
		[DravezaProperty("tDocument", "docDDES", MapperHelperEnum.None)]
		override public string Destinataire {get;set;}

	}
}
