/*
 * Provides the shared base for mappers that copy SqlDataReader columns into objects of type T and
 * turn objects into a field/value set. FillFromDB is the untyped entry point: it casts to T and
 * forwards to the derived InternalFillFromDb, whose implementations use the SqlTo helpers to map
 * DBNull to defaults. The translation helpers read TranslationCache, whose three static
 * dictionaries are shared by every mapper and stay null until something assigns them.
 */
using System;
using System.Collections.Generic;

using Microsoft.Data.SqlClient;
using VelveRel.Tools.Sql;

using VelveRel.ApiBase.Sql;

namespace VelveRel.ApiBase
{
	public abstract class DatabaseMapperBase<T> : IDatabaseMapperBase, IDatabaseMapper<T> where T : IBaseObject
	{
		public abstract void InternalFillFromDb(SqlDataReader source, T baseObject);

		public void FillFromDB(SqlDataReader source, IBaseObject baseObject)
		{
			// The cast throws InvalidCastException when the object is not a T, so each mapper must
			// receive its own object type.
			InternalFillFromDb(source, (T)baseObject);
		}

		public virtual FieldsSqlValuesDictionnary GetSqlFieldsNamesAndValues(T baseObject)
		{
			// Returns an empty set; derived mappers call base and add their own columns, as
			// DocumentNumeriseDatabaseMapper does.
			return new FieldsSqlValuesDictionnary();
		}

		public string SqlToString(object sqlValue, string defaultValue = null)
		{
			return (sqlValue == DBNull.Value) ? defaultValue : System.Convert.ToString(sqlValue);
		}

		public string SqlToStringTranslation(object sqlValue)
		{
			// Returns null both for DBNull and for a key absent from the cache, not the raw column
			// value.
			return (sqlValue == DBNull.Value) ? null : TranslationCache.Get(System.Convert.ToString(sqlValue));
		}

		public string SqlToIntegerTranslation(object sqlValue)
		{
			return (sqlValue == DBNull.Value) ? null : TranslationCache.Get(System.Convert.ToInt32(sqlValue));
		}

		public int SqlToInt32(object sqlValue, int defaultValue = 0)
		{
			return (sqlValue == DBNull.Value) ? defaultValue : System.Convert.ToInt32(sqlValue);
		}

		public uint SqlToUInt32(object sqlValue, uint defaultValue = 0)
		{
			return (sqlValue == DBNull.Value) ? defaultValue : System.Convert.ToUInt32(sqlValue);
		}

		public DateTime SqlToDateTime(object sqlValue)
		{
			return (sqlValue == DBNull.Value) ? DateTime.MinValue : System.Convert.ToDateTime(sqlValue);
		}

		public DateTime SqlToDateTime(object sqlValue, DateTime defaultValue)
		{
			return (sqlValue == DBNull.Value) ? defaultValue : System.Convert.ToDateTime(sqlValue);
		}


	}

	public static class TranslationCache
	{
		static public IDictionary<int, string> UserTranslationCache { get; set; }
		static public IDictionary<int, string> IntegerTranslationCache { get; set; }
		static public IDictionary<string, string> StringTranslationCache { get; set; }

		static public string Get(string id)
		{
			if (StringTranslationCache != null &&
				StringTranslationCache.ContainsKey(id))
				return StringTranslationCache[id];
			return null;
		}

		static public string Get(int id)
		{
			if (IntegerTranslationCache != null &&
				IntegerTranslationCache.ContainsKey(id))
				return IntegerTranslationCache[id];
			return null;
		}

		static public string UserGet(int id)
		{
			if (UserTranslationCache != null &&
				UserTranslationCache.ContainsKey(id))
				return UserTranslationCache[id];
			return null;
		}
	}
}
