// A stand-in for Dapper.Contrib, which no registry serves here: the entity attributes and the
// Get / GetAll / Insert extensions that the callers use, doing the work over the served Dapper.
// The table is the [Table] name, else the class name plus "s"; the key is the [Key] (identity) or
// [ExplicitKey] property, else the property named Id. [Write(false)] and [Computed] properties
// are not written.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Dapper.Contrib.Extensions
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string tableName) { Name = tableName; }
        public string Name { get; set; }
    }

    /// <summary>A key that the database generates (identity).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KeyAttribute : Attribute { }

    /// <summary>A key that the caller gives.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ExplicitKeyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class WriteAttribute : Attribute
    {
        public WriteAttribute(bool write) { Write = write; }
        public bool Write { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ComputedAttribute : Attribute { }

    public static class SqlMapperExtensions
    {
        private sealed class Map
        {
            public string Table;
            public PropertyInfo Key;
            public bool KeyIsIdentity;
            public List<PropertyInfo> Written;
        }

        private static readonly ConcurrentDictionary<Type, Map> Maps = new ConcurrentDictionary<Type, Map>();

        private static Map MapOf(Type type) => Maps.GetOrAdd(type, t =>
        {
            var properties = t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).ToList();
            var key = properties.FirstOrDefault(p => p.IsDefined(typeof(KeyAttribute), true));
            var identity = key != null;
            key = key ?? properties.FirstOrDefault(p => p.IsDefined(typeof(ExplicitKeyAttribute), true))
                      ?? properties.FirstOrDefault(p => string.Equals(p.Name, "id", StringComparison.OrdinalIgnoreCase));
            if (key != null && !identity && !key.IsDefined(typeof(ExplicitKeyAttribute), true))
                identity = true;
            return new Map
            {
                Table = t.GetCustomAttribute<TableAttribute>(true)?.Name ?? t.Name + "s",
                Key = key,
                KeyIsIdentity = identity,
                Written = properties.Where(p => p.CanWrite && !p.IsDefined(typeof(ComputedAttribute), true)
                    && p.GetCustomAttribute<WriteAttribute>(true)?.Write != false && !(identity && p == key)).ToList(),
            };
        });

        /// <summary>The row of that key, or null.</summary>
        public static T Get<T>(this IDbConnection connection, dynamic id, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            var map = MapOf(typeof(T));
            if (map.Key == null)
                throw new DataException("Get<T> only supports an entity with a [Key] or an [ExplicitKey] property");
            var parameters = new DynamicParameters();
            parameters.Add("id", (object)id);
            return connection.Query<T>($"select * from {map.Table} where {map.Key.Name} = @id", parameters, transaction, commandTimeout: commandTimeout).FirstOrDefault();
        }

        public static IEnumerable<T> GetAll<T>(this IDbConnection connection, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            return connection.Query<T>($"select * from {MapOf(typeof(T)).Table}", null, transaction, commandTimeout: commandTimeout);
        }

        /// <summary>Inserts the entity; returns the identity the database gave it (also set on its key), else the rows inserted.</summary>
        public static long Insert<T>(this IDbConnection connection, T entityToInsert, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            var map = MapOf(typeof(T));
            var sql = $"insert into {map.Table} ({string.Join(", ", map.Written.Select(p => p.Name))}) values ({string.Join(", ", map.Written.Select(p => "@" + p.Name))})";
            if (!map.KeyIsIdentity || map.Key == null)
                return connection.Execute(sql, entityToInsert, transaction, commandTimeout);
            var name = connection.GetType().Name.ToLowerInvariant();
            var identity = name.Contains("sqlite") ? "select last_insert_rowid()" : name.Contains("mysql") ? "select LAST_INSERT_ID()" : name.Contains("npgsql") ? "select lastval()" : "select SCOPE_IDENTITY()";
            var id = connection.ExecuteScalar<object>(sql + "; " + identity, entityToInsert, transaction, commandTimeout);
            var value = Convert.ToInt64(id);
            map.Key.SetValue(entityToInsert, Convert.ChangeType(value, Nullable.GetUnderlyingType(map.Key.PropertyType) ?? map.Key.PropertyType));
            return value;
        }
    }
}
