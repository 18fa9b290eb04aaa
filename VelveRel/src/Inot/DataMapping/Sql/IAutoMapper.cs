/*
 * Loads BaseBo-derived objects for given object ids over a connection into a long-keyed
 * dictionary; two flags shape loading.
 */
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using VelveRel.Inot.InotConfiguration;

namespace VelveRel.Inot.DataMapping.Sql
{
    public interface IAutoMapper
    {
        IDictionary<long, T> GetObjectById<T>(SqlConnection connection, bool withExtension, bool autoinherit, params long[] objids) where T : BaseBo, new();
    }
}
