/*
 * Contract that loads BaseBo-derived objects by id over a supplied connection and returns them
 * keyed by id.
 */
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using VelveRel.Draveza.DravezaConfiguration;

namespace VelveRel.Draveza.DataMapping.Sql
{
	public interface IAutoMapper
	{
		IDictionary<long, T> GetObjectById<T>(SqlConnection conn, bool withExtension, bool autoInherit, params long[] objid) where T : BaseBo, new();
	}
}
