/*
 * Adds four doc-prefixed column mappings on top of Preparation_ecriture_comptable_base; its
 * constructor runs after the base one and replaces ObjectBoid ECEN with ECHY.
 */
using VelveRel.Inot.InotConfiguration;
using VelveRel.Inot.SOAP;
using VelveRel.Inot.WS.Generic;
using VelveRel.Inot.DataMapping.Sql;
using Microsoft.Extensions.Logging;
using System.Linq.Expressions;

namespace VelveRel.Inot.Domain.Auto
{
	[InotClass("tDocument", "doc", true)]
	public class Preparation_ecriture_comptable : Preparation_ecriture_comptable_base
	{
		public new const string BOID = "ECHY";

		public Preparation_ecriture_comptable()
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}

		/// <summary>
		/// Starts as a ZipEntry built from null rather than a null reference, so the property holds
		/// an object before any load.
		/// </summary>
		[InotProperty("tDocument", "docBURH", MapperHelperEnum.ZipCity, 0)]
		virtual public InotConfiguration.ZipEntry Service_de_la_publicite_fonciere {get;set;} = new ZipEntry(null);
		[InotProperty("tDocument", "docNCPS", MapperHelperEnum.None)]
		virtual public string N_cpte_secondaire {get;set;}
		[InotProperty("tDocument", "docNDOS1", MapperHelperEnum.None)]
		virtual public string Numero_de_dossier1 {get;set;}
		[InotProperty("tDocument", "docMNTV", MapperHelperEnum.None)]
		virtual public string Dont_TVA_PLUS_Plus_Value {get;set;}

	}
}
