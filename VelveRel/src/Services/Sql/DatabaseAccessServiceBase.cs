/*
 * Gives derived data services one shared SqlConnection and an optional transaction, opened on
 * demand and closed by whichever call opened it. Query helpers get the connection through
 * GetActiveConnection, report whether the caller must later pass it to ReleaseConnection, and
 * route commands through the active transaction when one exists. BeginTransaction needs an open
 * connection, so a query must come first; releasing or disposing rolls back any pending
 * transaction. CacheTranslations fills the static TranslationCache dictionaries once per process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.Data.SqlClient;

using VelveRel.ApiBase;

namespace VelveRel.Services.Sql
{
	public abstract class DatabaseAccessServiceBase : IDisposable
	{
		protected SqlConnection _activeConnection = null;
		protected SqlTransaction _activeTransaction = null;
		protected readonly ILogger LogMgr;
		protected readonly ILoggerFactory LoggerFactory;

		string _sqlConnexionString;

		/// <summary>
		/// Constructor
		/// </summary>
		public DatabaseAccessServiceBase(ILoggerFactory factory, string sqlConnectionString)
		{
			LoggerFactory = factory;
			LogMgr = factory.CreateLogger<DatabaseAccessServiceBase>();
			_sqlConnexionString = sqlConnectionString;
		}

		/// <summary>
		/// Mise en cache des traductions
		/// </summary> 
		public void CacheTranslations()
		{
			bool mustClose;

			// Each cache loads only while still null; a failed load leaves it null, so the next
			// call retries.
			if (TranslationCache.StringTranslationCache == null)
			{
				try
				{
					using (var reader = ExecuteReadQuery("select traForeignId, traValue from tTranslate where traCulture = 'fr' and traForeignId is not null", out var cnx, out mustClose))
					{
						var tbl = new Dictionary<string, string>();
						while (reader.Read())
							if (reader[1] != DBNull.Value)
							{
								try
								{
									// Add throws on a repeated key, so the first value is kept and
									// the duplicate only logged.
									tbl.Add((string)reader[0], (string)reader[1]);
								}
								catch (Exception)
								{
									LogMgr.LogWarning("Traduction en double pour key=" + (string)reader[0] + " value=" + (string)reader[1]);
								}
							}

						TranslationCache.StringTranslationCache = tbl;
					}
				}
				catch (Exception ex)
				{
					LogMgr.LogWarning(ex, "Impossible de remplir le cache string des traductions");
				}
			}

			if (TranslationCache.IntegerTranslationCache == null)
			{
				try
				{
					// The union adds user names under their ids. On an id collision with a
					// translation the first value read is kept.
					using (var reader = ExecuteReadQuery("select traForeignIntId, traValue from tTranslate where traCulture = 'fr' and traForeignIntId is not null union select objId, objNameComplete from tUser where objName is not null", out var cnx, out mustClose))
					{
						var tbl = new Dictionary<int, string>();
						while (reader.Read())
							if (reader[1] != DBNull.Value && !tbl.ContainsKey((int)reader[0]))
								tbl.Add((int)reader[0], (string)reader[1]);

						TranslationCache.IntegerTranslationCache = tbl;
					}
				}
				catch (Exception ex)
				{
					LogMgr.LogWarning(ex, "Impossible de remplir le cache INT des traductions");
				}
			}

			if (TranslationCache.UserTranslationCache == null)
			{
				try
				{
					// A repeated id makes Add throw, and the outer catch then leaves this cache
					// null.
					using (var reader = ExecuteReadQuery("select objId, objNameComplete from tUser", out var cnx, out mustClose))
					{
						var tbl = new Dictionary<int, string>();
						while (reader.Read())
							if (reader[1] != DBNull.Value)
								tbl.Add((int)reader[0], (string)reader[1]);

						TranslationCache.UserTranslationCache = tbl;
					}
				}
				catch (Exception ex)
				{
					LogMgr.LogWarning(ex, "Impossible de remplir le cache INT des traductions");
				}
			}
		}

		/// <summary>
		/// Réupération d'une connexion
		/// </summary>
		internal SqlConnection GetActiveConnection(out bool mustReleaseConnection)
		{
			bool mustOpen = false;
			mustReleaseConnection = false;

			// mustReleaseConnection is true only when this call opened the connection, so nested
			// calls made while it is open leave closing to the outermost caller.
			if (_activeConnection == null)
			{
				_activeConnection = new SqlConnection();
				mustOpen = true;
			}
			else
				mustOpen = (_activeConnection.State == System.Data.ConnectionState.Broken ||
							_activeConnection.State == System.Data.ConnectionState.Closed);

			if (mustOpen)
			{
				SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(_sqlConnexionString);
				// The connection string's timeout is overridden to 20 seconds before every open.
				builder.ConnectTimeout = 20;

				_activeConnection.ConnectionString = builder.ConnectionString;
				_activeConnection.Open();

				mustReleaseConnection = true;
			}

			return _activeConnection;
		}

		/// <summary>
		/// Lecture
		/// </summary>
		internal SqlDataReader ExecuteReadQuery(string query, out SqlConnection cnx, out bool closeConnectionOnFinish)
		{
			SqlDataReader reader = null;
			SqlCommand cmd = null;

			cnx = GetActiveConnection(out closeConnectionOnFinish);

			try
			{ 
				// Inside a transaction the command must carry that transaction and its connection,
				// or SqlClient refuses to execute it.
				if (_activeTransaction == null)
				{
					cmd = new SqlCommand(query, cnx);
				}
				else
				{
					cmd = new SqlCommand(query, _activeTransaction.Connection, _activeTransaction);
				}

				// The caller owns the reader and must dispose it, then hand cnx and the flag to
				// ReleaseConnection.
				reader = cmd.ExecuteReader();
			}
			finally
			{
				cmd.Dispose();
			}

			return reader;
		}

		/// <summary>
		///  Scalaire
		/// </summary>
		internal object ExecuteScalarQuery(string query, out SqlConnection cnx, out bool closeConnectionOnFinish)
		{
			object result = null;
			SqlCommand cmd = null;

			cnx = GetActiveConnection(out closeConnectionOnFinish);

			try
			{
				if (_activeTransaction == null)
				{
					cmd = new SqlCommand(query, cnx);
				}
				else
				{
					cmd = new SqlCommand(query, _activeTransaction.Connection, _activeTransaction);
				}

				// Returns the first column of the first row, or null when the query returns no
				// rows.
				result = cmd.ExecuteScalar();
			}
			finally
			{
				cmd.Dispose();
			}

			return result;
		}

		/// <summary>
		/// Libération de la connexion
		/// </summary>
		internal void ReleaseConnection(SqlConnection cnx, bool closeConnection)
		{
			// Does nothing unless the caller opened the connection; otherwise a pending
			// transaction is rolled back before closing.
			if (closeConnection)
			{
				if (_activeTransaction != null)
				{
					RollbackTransaction();
				}

				if (cnx != null)
				{
					try
					{
						cnx.Close();
						cnx.Dispose();
					}
					catch (Exception ex)
					{
						// Close failures are logged rather than thrown.
						LogMgr.LogError(ex, "SqlConnection Close");
					}
					finally
					{
						// Clears only the parameter; _activeConnection still refers to the closed
						// object, and GetActiveConnection sees its Closed state and takes the
						// reopen path.
						cnx = null;
					}
				}
			}
		}

		internal void BeginTransaction()
		{
			// Throws NullReferenceException if no connection was ever obtained; the transaction
			// lives on the shared connection so later queries join it.
			_activeTransaction = _activeConnection.BeginTransaction();
		}

		internal void CommitTransaction()
		{
			if (_activeTransaction != null)
			{
				try
				{
					_activeTransaction.Commit();
					_activeTransaction = null;
				}
				catch (Exception ex)
				{
					// A failed commit is logged and rethrown, and _activeTransaction stays set, so a later
					// release rolls it back.
					LogMgr.LogError(ex, string.Format("SqlTransaction Commit : {0}", ex));
					throw;
				}
			}

		}

		internal void RollbackTransaction()
		{
			if (_activeTransaction != null)
			{
				try
				{
					_activeTransaction.Rollback();
					_activeTransaction = null;
				}
				catch (Exception ex)
				{
					// A failed rollback is only logged, and _activeTransaction stays set.
					LogMgr.LogError(ex, string.Format("SqlTransaction Rollback : {0}", ex));
				}
			}
		}

		public void Dispose()
		{
			// Passing true forces the close and rolls back any transaction not yet committed.
			this.ReleaseConnection(_activeConnection, true);
		}
	}
}
