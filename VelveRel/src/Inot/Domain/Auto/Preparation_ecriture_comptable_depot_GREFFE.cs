/*
 * Accounting-entry preparation variant that adds no columns; it inherits every base mapping and
 * only replaces ObjectBoid ECEN with ECGF after the base constructor runs.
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
	public class Preparation_ecriture_comptable_depot_GREFFE : Preparation_ecriture_comptable_base
	{
		public new const string BOID = "ECGF";

		public Preparation_ecriture_comptable_depot_GREFFE()
		{
			ObjectBoid = BOID;
			ObjectBoEntId = "D";
		}


	}
}
