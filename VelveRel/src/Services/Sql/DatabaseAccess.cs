/*
 * Generic helper that runs SQL built by query objects through a DatabaseAccessServiceBase and
 * turns the results into objects of T. Reads execute the query, create a new T for each row and
 * let every mapper of the query fill it in list order. Inserts append an identity select and parse
 * the scalar as a uint. Each method gets the connection and a created flag through out parameters
 * and returns both to ReleaseConnection in finally, leaving the service to decide whether to close
 * the connection. Errors are logged with a context message and then rethrown.
 */
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using VelveRel.ApiBase;
using VelveRel.ApiBase.Sql;
using VelveRel.Tools.Sql;

namespace VelveRel.Services.Sql
{
	internal class DatabaseAccess<T>
		where T : IBaseObject, new()
	{
		public DatabaseAccess(ILoggerFactory factory)
		{
			LogMgr = factory.CreateLogger<DatabaseAccess<T>>();
		}
		public T GetObject(DatabaseAccessServiceBase dbs, ISqlSelectQuery query)
		{
			// Stays default(T), which is null for reference types, when the reader is null or has
			// no row; only the first row is mapped, and any further rows are ignored.
			T result = default(T);

			SqlConnection conn = null;
			bool createdConnection = false;
			try
			{
				using (SqlDataReader reader = dbs.ExecuteReadQuery(query.CreateSqlQuery(), out conn, out createdConnection))
				{
					if (reader != null && reader.Read())
					{
						// All mappers run in list order on the same instance, so a later mapper
						// overwrites any field an earlier one already set.
						result = new();
						foreach (var mapper in query.DbMappers)
						{
							mapper.FillFromDB(reader, result);
						}
					}
				}
			}
			catch (Exception mapperErrEx)
			{
				LogMgr.LogError(mapperErrEx, "ExecuteReadQuery > Read > Mapper > Fill");
				throw;
			}
			finally
			{
				// If ExecuteReadQuery throws before assigning its out parameters, conn is still
				// null and createdConnection false when they reach ReleaseConnection.
				dbs.ReleaseConnection(conn, createdConnection);
			}
			return result;
		}

		public List<T> GetListObjects(DatabaseAccessServiceBase dbs, ISqlSelectQuery query)
		{
			List<T> _results = new();
			SqlConnection conn = null;
			bool createdConnection = false;
			try
			{

				using (SqlDataReader reader = dbs.ExecuteReadQuery(query.CreateSqlQuery(), out conn, out createdConnection))
				{
					if (reader != null)
					{
						while (reader.Read())
						{
							// A fresh instance for every row, so the list never shares one object
							// between rows.
							IBaseObject result = (IBaseObject)new T();
							foreach (var mapper in query.DbMappers)
							{
								mapper.FillFromDB(reader, result);
							}
							_results.Add((T)result);
						}
					}
				}
			}
			catch (Exception mapperErrEx)
			{
				// The exception is logged and rethrown, so the caller never receives a partial list.
				LogMgr.LogError(mapperErrEx, "Read List > mapper > fill");
				throw;
			}
			finally
			{
				dbs.ReleaseConnection(conn, createdConnection);
			}

			return _results;


		}

		public uint AddObject(DatabaseAccessServiceBase dbs, ISqlInsertQuery<T> query, T obj)
		{
			// 0 doubles as the result when no id could be read.
			uint newId = 0;
			SqlConnection conn = null;
			bool createdConnection = false;
			try
			{
				// SCOPE_IDENTITY() is the last identity value generated in the current scope.
				// An insert made by a trigger therefore does not change what comes back.
				object result = dbs.ExecuteScalarQuery(query.CreateSqlQuery(obj) + ";SELECT SCOPE_IDENTITY()", out conn, out createdConnection);
				if (result != null)
				{
					// SCOPE_IDENTITY yields a decimal, so 42 prints as "42" and parses to 42; a
					// negative value or one above uint.MaxValue fails TryParse and leaves newId at
					// 0.
					uint.TryParse(result.ToString(), out newId);
				}
			}
			catch (Exception ex)
			{
				// The message embeds obj through its ToString.
				LogMgr.LogError(ex, $"Erreur lors de la création de l'objet {obj} : {ex.Message}");
				throw;
			}
			finally
			{
				dbs.ReleaseConnection(conn, createdConnection);
			}
			return newId;
		}

		#region internal
		private readonly ILogger LogMgr;

		public const string QUERY_SELECT_IDENTITY = "SELECT @@IDENTITY";
		#endregion internal
	}
}
