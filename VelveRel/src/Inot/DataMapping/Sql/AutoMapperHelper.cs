/*
 * Reads business objects from SQL Server into BaseBo-derived classes and writes them back, driven
 * by InotClassAttribute and InotPropertyAttribute metadata found through reflection. A read runs
 * GetObjectById, then GetSelectQuery, MapObject and GetValueFor; when extensions are requested,
 * MapExtensions and DoMapExtension decode packed strings into wrapper properties. UpdateObject
 * compares a database copy with an edited copy, converts changes with GetDbValueFor and issues
 * per-table UPDATEs, then refreshes name, search index and status in tObject and adds a tLog row.
 * CreateNewObject takes a new id from an identity table, may advance a business counter, and
 * inserts tObject, business and extension rows before reloading and calling UpdateObject. Property
 * metadata is cached per type in static dictionaries shared by every instance.
 */
using VelveRel.Inot.InotConfiguration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using Microsoft.Data.SqlClient;
using VelveRel.Inot.Domain.InotSystem;
using static VelveRel.Inot.InotConfiguration.Values;
using Microsoft.Extensions.Logging;

namespace VelveRel.Inot.DataMapping.Sql
{
    /// <summary>
    /// Every method runs its commands on the SqlConnection the caller passes and opens no
    /// transaction of its own, so grouping the several statements of a create or an update into one
    /// unit is left to the caller.
    /// </summary>
    public class AutoMapperHelper : IAutoMapper
    {
        /// <summary>
        /// Created once from the factory in the constructor; warning level is also used for
        /// ordinary progress messages, not only for failures.
        /// </summary>
        private ILogger Log;

        public AutoMapperHelper(ILoggerFactory factory)
        {
            Log = factory.CreateLogger<AutoMapperHelper>();
        }

        /// <summary>
        /// Built on the first read of CacheType and kept for the life of the process; it maps each
        /// concrete business type's BOID value to that type.
        /// </summary>
        private static Dictionary<string, Type> _cacheType;
        public static Dictionary<string, Type> CacheType
        {
            get
            {
                if (_cacheType == null)
                {
                    var baseBoType = typeof(BaseBo);
                    // Only classes whose direct base is not BaseBo itself but which still derive
                    // from it are kept, so intermediate base classes and BaseBo's immediate
                    // children are left out.
                    _cacheType = typeof(AutoMapperHelper).Assembly.GetTypes().Where(
                        t => t.IsClass && t.BaseType != baseBoType && baseBoType.IsAssignableFrom(t)
                    ).Select(t => {
                       // Reads the public static field BOID of each selected class; a class
                       // without that field makes GetField return null and the whole build throw,
                       // and two classes with the same BOID make ToDictionary throw.
                       return new { boid = (string)t.GetField("BOID").GetValue(null), type = t };
                    }).ToDictionary(k => k.boid, k => k.type);
                }
                return _cacheType;

            }
        }
        /// <summary>
        /// Builds the SELECT for T from its InotClassAttribute, which T must carry or ca is null.
        /// JoinObject joins tObject to the business table on prefix+ObjId; a class stored in
        /// tObject itself filters on objId; any other table filters on its own prefix+ObjId. For
        /// example Table "tFoo", TablePrefix "foo", no join, ids {5,7} gives "select * from tFoo
        /// where fooObjId in (5,7)", and ids {5} gives "... where fooObjId =5".
        /// </summary>
        private string GetSelectQuery<T>(params long[] ids)
        {
            // One id chooses the equality form and several choose IN; GetObjectById never calls
            // this with an empty array, which would otherwise produce "in ()".
            var single = ids.Count() == 1;
            var t = typeof(T);
            var ca = t.GetCustomAttributes<InotClassAttribute>().FirstOrDefault();
            if (ca.JoinObject)
                if (single)
                    return string.Format(@"select * from tObject inner join {0} on {1}ObjId = objId where objId ={2}", ca.Table, ca.TablePrefix, ids.First());
                else
                    return "select * from tObject inner join " + ca.Table + " on " + ca.TablePrefix + "ObjId = objId where objId in (" + string.Join(",", ids) + ")";
            else if (ca.Table == "tObject")
                if (single)
                    return string.Format(@"select * from {0} where objId ={1}", ca.Table, ids.First());
                else
                    return "select * from " + ca.Table + " where objId in (" + string.Join(",", ids) + ")";
            else
                if (single)
                return string.Format(@"select * from {0} where {1}ObjId ={2}", ca.Table, ca.TablePrefix, ids.First());
            else
                return "select * from " + ca.Table + " where " + ca.TablePrefix + "ObjId in (" + string.Join(",", ids) + ")";
        }
        /// <summary>
        /// Fetches every packed extension row of the given objects; MapExtensions later groups
        /// these rows by oexObjId and oexValId.
        /// </summary>
        private string GetExtensionQuery(params long[] ids)
        {
            return "select * from tObjectExtension where oexObjId in (" + string.Join(",", ids) + ")";
        }
        /// <summary>
        /// Same pattern for the link extension table, keyed by lexObjId and taking unsigned ids.
        /// </summary>
        private string GetLinkExtensionQuery(params uint[] ids)
        {
            return "select * from tLinkExtension where lexObjId in (" + string.Join(",", ids) + ")";
        }

        /// <summary>
        /// Returns the loaded objects keyed by ObjectId; a null or empty id array returns an empty
        /// dictionary without touching the database. With autoinherit each row may become the
        /// concrete subtype named in its objBOId column, and with withExtension a second query
        /// fills the extension wrappers. Ids with no matching row are simply absent from the
        /// result, while two rows carrying the same ObjectId make Add throw.
        /// </summary>
        public IDictionary<long, T> GetObjectById<T>(SqlConnection connection, bool withExtension, bool autoinherit, params long[] objids)
            where T : BaseBo, new()
        {

            Dictionary<long, T> bos = new Dictionary<long, T>();

            if (objids == null ||objids.Count()==0) return bos;
            // The first reader is disposed before the extension command executes, which a
            // SqlConnection without multiple active result sets requires.
            using (var command = connection.CreateCommand())
            {
                command.CommandText = GetSelectQuery<T>(objids);
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var result = MapObject<T>(reader, autoinherit);
                        if (result!=null)
                            bos.Add(result.ObjectId, result);
                    }
            }

            // The extension query uses the requested ids rather than only the ids found, so rows
            // of missing objects are collected but never matched to a business object.
            if (withExtension)
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = GetExtensionQuery(objids);
                    using (var reader = command.ExecuteReader())
                    {
                        MapExtensions(reader, bos);
                    }
                }
            }
            return bos;
        }

        /// <summary>
        /// Creates one object from the current reader row. With autoinherit the objBOId column
        /// selects the type through CacheType; if the column is missing or the lookup throws, a
        /// warning is logged and T is used. The type found must be T or derive from it, or the
        /// final cast throws.
        /// </summary>
        private T MapObject<T>(SqlDataReader reader, bool autoinherit) where T : BaseBo, new()
        {
            var targetDestinationType = typeof(T);
            if (autoinherit)
                try
                {
                    var boid = reader["objBOId"].ToString();
                    if (CacheType.ContainsKey(boid))
                        targetDestinationType = CacheType[boid];
                }
                catch (Exception exceptio)
                {
                    Log.LogWarning(exceptio, $"Impossible d'initialiser via le type réel, le type parent sera retourné : {targetDestinationType}");
                }



            // The chosen type needs a public parameterless constructor for
            // Activator.CreateInstance.
            var result = (BaseBo)Activator.CreateInstance(targetDestinationType);
            // l'ordre des propriété doit garder la propriété primaire devant son alias
            var properties = GetPropertyCache(targetDestinationType).Where(p => p.Key.CanWrite).Reverse().ToList();
            // Each property is set on its own: a missing column or a failed conversion is logged
            // and leaves that property at its default while the rest of the row is still mapped.
            properties.ForEach(p =>
            {
                try
                {
                    p.Key.SetValue(result, GetValueFor(p.Value, reader[p.Value.Field], p.Key.PropertyType, result, null));
                }
                catch (Exception e)
                {
                    Log.LogWarning(e, $"Affectation d'une valeur échouée pour la propriété {p.Value.Field} du bo, valeur {reader[p.Value.Field]}, type {p.Key.PropertyType}");
                }
            });

            return (T)result;
        }

        /// <summary>
        /// Turns a raw value, either a column value or a string decoded from an extension, into the
        /// value of the target property, chosen by attr.Source. parent is set when mapping a main
        /// row and parentExtendedBo when mapping inside an extension, so ExtendedBo works only with
        /// a non-null parent.
        /// </summary>
        private object GetValueFor(InotPropertyAttribute attr, object v, Type targetType, BaseBo parent, IBaseExtendedBoOrLink parentExtendedBo)
        {
            // A database NULL yields null, except for ZipCity, which always receives a ZipEntry so
            // the property is never null.
            if (v == DBNull.Value)
                if (attr.Source == MapperHelperEnum.ZipCity)
                    return new ZipEntry(null);
                else
                    return null;
            // Extension values arrive as strings, so an empty string from the packed format is
            // handled exactly like a database NULL.
            if (String.IsNullOrEmpty(v.ToString()))
                if (attr.Source == MapperHelperEnum.ZipCity)
                    return new ZipEntry(null);
                else
                    return null;
            switch (attr.Source)
            {
                case MapperHelperEnum.None:
                    return v;
                // The Convert calls accept both typed column values and decoded strings, for
                // example "42" under Integer becomes 42L.
                case MapperHelperEnum.UInteger:
                    return Convert.ToUInt32(v);
                case MapperHelperEnum.Integer:
                    return Convert.ToInt64(v);
                case MapperHelperEnum.Money:
                    return Convert.ToDecimal(v);
                case MapperHelperEnum.Date:
                    return Convert.ToDateTime(v);
                case MapperHelperEnum.DateNaissance:
                    DateTime d;
                    // The value must be a string of eight digits such as "19800215", read as 15
                    // February 1980 with local kind; any other text gives null, and a non-string
                    // value throws the cast, which the caller logs.
                    if (DateTime.TryParseExact((string)v, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out d))
                        return d;
                    return null;
                case MapperHelperEnum.Boolean:
                    // Stored as text, so only exactly "1" is true; "0", "true" or " 1" all give
                    // false, and a non-string value throws the cast.
                    return (string)v == "1";
                case MapperHelperEnum.SystemStatus:
                    // The integer is cast to StatusObjet without checking that it names a defined
                    // member.
                    return (StatusObjet)Convert.ToInt32(v);
                case MapperHelperEnum.User:
                    // An id with no entry in the user cache gives null, so the property stays
                    // empty instead of holding an id without a label.
                    var t = VelveRel.ApiBase.TranslationCache.UserGet(Convert.ToInt32(v));
                    if (t == null)
                        return null;
                    else
                        return new KeyValuePair<int, string>(Convert.ToInt32(v), t);
                case MapperHelperEnum.IntTraduction:
                    // The result depends on the property type: a KeyValuePair<int,string>
                    // (nullable or not) receives the id with its translated label, a nullable enum
                    // receives the enum member, and anything else receives the plain int.
                    if (targetType == typeof(KeyValuePair<int, string>) || targetType == typeof(KeyValuePair<int, string>?))
                        return new KeyValuePair<int, string>(Convert.ToInt32(v), VelveRel.ApiBase.TranslationCache.Get(Convert.ToInt32(v)));
                    var underlyingtype = Nullable.GetUnderlyingType(targetType);
                    if (underlyingtype != null)
                    {
                        // An id that names no enum member is replaced by -1, for example 999
                        // becomes the enum value -1; GetDbValueFor treats a negative enum as no
                        // value, so such an id is not written back.
                        if (!Enum.IsDefined(underlyingtype, Convert.ToInt32(v)))
                            v = -1;
                        return Enum.ToObject(underlyingtype, Convert.ToInt32(v));
                    }
                    return Convert.ToInt32(v);
                case MapperHelperEnum.AccessKey:
                    // en lecture vide
                    return v;
                case MapperHelperEnum.ExtendedBo:
                    // The wrapper type must have a constructor taking the parent's ObjectId, an
                    // unsigned zero and the column value as an int; parent must be non-null, so
                    // this source only works on a main row.
                    return Activator.CreateInstance(targetType, parent.ObjectId, 0u, Convert.ToInt32(v));
                case MapperHelperEnum.ExtendedArrayBo:
                    // Inside an extension the ids come from the enclosing extended object; on a
                    // main row they fall back to the parent's ObjectId and 0.
                    return Activator.CreateInstance(targetType, parentExtendedBo != null ? parentExtendedBo.ObjectExtensionObjId : parent.ObjectId, parentExtendedBo != null ? parentExtendedBo.ObjectExtensionId : 0, Convert.ToInt32(v));
                case MapperHelperEnum.ZipCity:
                    // A value that is not a string produces a ZipEntry built from null.
                    return new ZipEntry(v as string);
                // Unlisted sources pass the value through unchanged, the same as None.
                default:
                    return v;
            }
        }

        /// <summary>
        /// soit directement avec des form::::, soit avec les extensions volantes
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="reader"></param>
        /// <param name="bos"></param>
        public void MapExtensions<T>(SqlDataReader reader, IDictionary<long, T> bos)
            where T : BaseBo, new()
        {
            // Collects the extension rows as oexObjId, then oexValId, then the pair of row id and
            // packed value; rows with a null value or a null oexObjId are skipped. Each wrapper
            // property of each object is then looked up by its OexObjId and OexValId, and a match
            // is decoded by DoMapExtension; wrappers with no matching row keep what their
            // constructor gave them. A second row with the same oexObjId and oexValId makes Add
            // throw.
            var tuplesOfBo = new Dictionary<long, Dictionary<int, KeyValuePair<uint, string>>>();
            while (reader.Read())
                if (reader["oexValue"] == DBNull.Value)
                    continue;
                else if (reader["oexObjId"] == DBNull.Value)
                    continue;
                else
                {
                    string v = (string)reader["oexValue"];
                    // The direct (int) unboxing needs the column to be exactly an int; any other
                    // numeric type throws InvalidCastException.
                    int valId = (int)reader["oexValId"];
                    uint oexObjId = Convert.ToUInt32(reader["oexObjId"]);
                    // Column 0 is read as the extension row's own id, so this depends on the
                    // table's column order under "select *".
                    var oexId = Convert.ToUInt32(reader[0]);
                    if (!tuplesOfBo.ContainsKey(oexObjId))
                        tuplesOfBo.Add(oexObjId, new Dictionary<int, KeyValuePair<uint, string>>());
                    tuplesOfBo[oexObjId].Add(valId, new KeyValuePair<uint, string>(oexId, v));
                }

            foreach (var bo in bos)
            {
                // Properties are read from the runtime type, so subtypes created through
                // autoinherit contribute their own wrappers.
                var ps = bo.Value.GetType().GetProperties().Where(t => typeof(IExtendedWrapper).IsAssignableFrom(t.PropertyType));
                ps.ToList().ForEach(p =>
                {
                    var prop = (IExtendedWrapper)p.GetValue(bo.Value);
                    if (prop != null)
                        if (tuplesOfBo.ContainsKey(prop.OexObjId))
                        {
                            var cache = tuplesOfBo[prop.OexObjId];
                            if (cache.ContainsKey(prop.OexValId))
                            {
                                var extension = cache[prop.OexValId];
                                DoMapExtension(prop, extension.Key, extension.Value, bo.Value.ObjectId);
                            }
                        }
                });
            }
        }

        /// <summary>
        /// Stamps the wrapper with its row id and the owning object id, then decodes the packed
        /// string into its Value. A single value is a list of pairs split by '|', each pair being a
        /// one-character key followed by its text, so "|Aabc|B12|" gives {A:"abc", B:"12"}; a list
        /// value separates items with '§', so "|A1|§|A2|§" gives two items. Empty pieces are
        /// dropped, and a key repeated inside one item makes ToDictionary throw.
        /// </summary>
        public void DoMapExtension(IExtendedWrapper prop, uint pk, string valeur, long objId)
        {
            prop.OexId = pk;
            prop.OexObjId = objId;

            // The wrapper type must expose a property named Value; its declared type decides
            // between the list path and the single path.
            var propvalue = prop.GetType().GetProperty("Value");

            // hack pour la recognation des listes
            if (propvalue.PropertyType.GetInterface("IList") != null)
            {
                var allitems = valeur.Split(new char[] { '§' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(ligne => ligne.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(c => new KeyValuePair<char, string>(c.First(), c.Substring(1)))
                        .ToDictionary(k => k.Key, v => v.Value)
                    ).ToList();

                // The list must already exist on the wrapper; items are appended to it, so
                // decoding the same wrapper twice doubles its items.
                var targetList = propvalue.GetValue(prop);
                var addMethod = targetList.GetType().GetMethod("Add");
                foreach (var dico in allitems)
                {
                    var item = (BaseExtendedBo)Activator.CreateInstance(propvalue.PropertyType.GenericTypeArguments.First());

                    InternalMapExtension(dico, item, objId);
                    addMethod.Invoke(targetList, new BaseExtendedBo[] { item });
                }
            }
            else
            {
                var dico = valeur.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(c => new KeyValuePair<char, string>(c.First(), c.Substring(1)))
                    .ToDictionary(k => k.Key, v => v.Value);

                // The single path decodes only when ValueAccessor is an IBaseExtendedBoOrLink; any
                // other accessor leaves the packed string unused.
                if (prop.ValueAccessor is IBaseExtendedBoOrLink)
                    InternalMapExtension(dico, (IBaseExtendedBoOrLink)prop.ValueAccessor, objId);
            }
        }
        /// <summary>
        /// Fills every writable property that has an ExtensionIndex from the decoded pairs and
        /// records the owning object id. A key missing from the string is added to the caller's
        /// dictionary with DefaultValId as text when positive, else "", so for index 'C' with
        /// DefaultValId 12 the property receives the conversion of "12", while "" becomes null (or
        /// an empty ZipEntry).
        /// </summary>
        private void InternalMapExtension(Dictionary<char, string> dico, IBaseExtendedBoOrLink bo, long parentObjId)
        {
            bo.ObjectExtensionObjId = parentObjId;
            var properties = GetPropertyCache(bo.GetType()).Where(p => p.Key.CanWrite).ToList();

            properties.ForEach(p =>
            {
                if (!p.Value.ExtensionIndex.HasValue) return;
                try
                {
                    if (!dico.ContainsKey(p.Value.ExtensionIndex.Value))
                        dico.Add(p.Value.ExtensionIndex.Value, p.Value.DefaultValId > 0 ? p.Value.DefaultValId.ToString() : "");
                    // parent is passed as null and the extended object itself as parentExtendedBo,
                    // so nested ExtendedArrayBo values take their ids from this object.
                    p.Key.SetValue(bo, GetValueFor(p.Value, dico[p.Value.ExtensionIndex.Value], p.Key.PropertyType, null, bo));
                }
                catch (Exception e)
                {
                    Log.LogWarning(e, $"Affectation d'une valeur échouée pour la propriété étendue {p.Value.ExtensionIndex.Value} du bo, valeur {dico[p.Value.ExtensionIndex.Value]}, type {p.Key.PropertyType}");
                }
            });

        }
        /// <summary>
        /// The reverse of InternalMapExtension: yields one key/text pair per indexed writable
        /// property in property-cache order, converted with propertyOfBoEtendu set so dates become
        /// "yyyy-MM-dd"; a null or empty value keeps its key with a null text. A property whose
        /// conversion throws is logged and left out.
        /// </summary>
        private List<KeyValuePair<char, string>> InternalReverseMapExtension(IBaseExtendedBoOrLink bo)
        {
            var dico = new List<KeyValuePair<char, string>>();

            var properties = GetPropertyCache(bo.GetType()).Where(p => p.Key.CanWrite).ToList();
            properties.ForEach(p =>
            {
                if (!p.Value.ExtensionIndex.HasValue) return;
                try
                {
                    var dbvalue = GetDbValueFor(p.Value.Source, p.Key.GetValue(bo), p.Key.PropertyType, true);
                    dico.Add(new KeyValuePair<char, string>(
                        p.Value.ExtensionIndex.Value,
                       dbvalue != null ? dbvalue.ToString() : null
                        ));
                }
                catch (Exception e)
                {
                    Log.LogWarning(e, $"Affectation d'une valeur échouée pour la propriété étendue {p.Value.ExtensionIndex.Value} du bo, valeur {dico[p.Value.ExtensionIndex.Value]}, type {p.Key.PropertyType}");
                }
            });
            return dico;

        }

        /// <summary>
        /// Written to tLog.logAction as their integer values, so existing numbers must stay as they
        /// are.
        /// </summary>
        private enum LogAction
        {
            Read =0,
            Create=1,
            Update=2,
            Link = 5
        }


        /// <summary>
        /// Compares every writable mapped property of the class's own table between the database
        /// copy and the edited copy. Plain changes go into one UPDATE of that table; extension
        /// changes go to tObjectExtension or tLinkExtension, keyed by the database wrapper's OexId.
        /// If anything was written, the edited entity is reindexed, its name, search index and
        /// status are saved to tObject and a tLog Update row is added.
        /// </summary>
        public void UpdateObject(SqlConnection conn, BaseBo currentDbEntity, BaseBo updatedEntity, bool updateWithExtensions, SystemUser user)
        {
            Dictionary<string, object> fieldsToUpdateInMainTable = new Dictionary<string, object>();
            Dictionary<uint, string> objectExtensionsToUpdate = new Dictionary<uint, string>();
            Dictionary<uint, string> linkExtensionsToUpdate = new Dictionary<uint, string>();

            // The property list comes from the database copy's type but is also read from
            // updatedEntity, so both objects must be of the same type.
            List<KeyValuePair<PropertyInfo, InotPropertyAttribute>> properties = GetPropertyCache(currentDbEntity.GetType()).Where(p => p.Key.CanWrite).Reverse().ToList();
            InotClassAttribute classAttribute = updatedEntity.GetType().GetCustomAttribute<InotClassAttribute>();
            if (classAttribute == null)
                throw new ArgumentException($"La classe fournie {updatedEntity.GetType()} n'a pas d'attribut de classe iNot");
            properties.ForEach(p =>
            {
                // Columns mapped to another table, such as tObject columns on a joined class, are
                // skipped here; tObject is refreshed separately below.
                if (p.Value.Table != classAttribute.Table)
                    return;
                //propriété à comparer et mettre à jour
                var currentDbValue = p.Key.GetValue(currentDbEntity);
                var newValue = p.Key.GetValue(updatedEntity);

                if (p.Value.Source == MapperHelperEnum.ExtendedArrayBo || p.Value.Source == MapperHelperEnum.ExtendedBo)
                {
                    // Extensions are compared through their encoded strings, so any difference in
                    // any indexed property rewrites the whole packed value. Both copies must hold
                    // a non-null wrapper, since this branch has no try block, and two wrappers
                    // sharing one OexId make Add throw.
                    if (updateWithExtensions)
                    {
                        //bo extended
                        var dbExtended = (IExtendedWrapper)currentDbValue;
                        var currentDbValueString = ExtendedBoToString(dbExtended);
                        var newValueString = ExtendedBoToString((IExtendedWrapper)newValue);
                        if (currentDbValueString != newValueString)
                        {
                            //update

                            if (dbExtended.DbTable == ExtensionTable.Object)
                                objectExtensionsToUpdate.Add(dbExtended.OexId, newValueString);
                            else if (dbExtended.DbTable == ExtensionTable.Link)
                                linkExtensionsToUpdate.Add(dbExtended.OexId, newValueString);
                        }
                    }
                }
                else
                {

                    try
                    {
                        // A null new value is read as nothing to change, so this method cannot
                        // clear a column to NULL.
                        if (newValue == null) //rien à modifier
                        {
                            return;
                        }
                        // Values are compared through ToString, so 5 and 5L count as equal and a
                        // date differs only if its text differs.
                        if (newValue.ToString() == (currentDbValue == null ? null : currentDbValue.ToString()))
                        {
                            return;  //rien à modifier
                        }
                        // Sources that GetDbValueFor turns into null, such as Count, SystemStatus,
                        // AccessKey or a minimum date, are never written.
                        var value = GetDbValueFor(p.Value.Source, newValue, p.Key.PropertyType, false);
                        if (value != null)
                            fieldsToUpdateInMainTable.Add(p.Value.Field, value);
                    }
                    catch (Exception e)
                    {
                        Log.LogWarning(e, $"Affectation d'une valeur échouée pour la propriété {p.Value.Field} du bo,type {p.Value.Source}, valeur {currentDbValue}=>{newValue}, type {p.Key.PropertyType}");
                    }

                }
            });
            bool needReindex = false;
            if (!fieldsToUpdateInMainTable.Any())
            {
                Log.LogWarning($"Aucun champ à mettre à jour dans la table {classAttribute.Table} pour l'objet {currentDbEntity.ObjectId}");
            }
            else
            {
                Log.LogWarning("Les champs suivants vont être mis à jour : " + string.Join(", ", fieldsToUpdateInMainTable.Select(k => k.Key + "=>" + k.Value?.ToString())));


                // Each column is bound to a parameter named after it, for example {"fooName":"X"}
                // gives "fooName=@fooName" with value X.
                var updateFields = string.Join(", ", fieldsToUpdateInMainTable.Select(k => k.Key + "=@" + k.Key));

                var query = $"update {classAttribute.Table} set {updateFields} where {classAttribute.TablePrefix}ObjId={currentDbEntity.ObjectId}";
                Log.LogTrace(query);
                using (var command = conn.CreateCommand())
                {

                    command.CommandText = query;

                    fieldsToUpdateInMainTable.ToList().ForEach(f => command.Parameters.AddWithValue("@" + f.Key, f.Value));
                    command.ExecuteNonQuery();
                }
                needReindex = true;
            }
            foreach (var kv in objectExtensionsToUpdate)
            {
                Log.LogWarning($"Les champs suivants du bo étendu {kv.Key} vont être mis à jour : {kv.Value}");
                // Each changed extension row is rewritten by its primary key, with the packed text
                // passed as a parameter.
                var query = $"update tObjectExtension set oexValue=@value where oexId={kv.Key}";
                Log.LogWarning("La requête suivante va être effectuée : " + query);
                using (SqlCommand commandId = conn.CreateCommand())
                {
                    commandId.CommandText = query;
                    commandId.Parameters.AddWithValue("@value", kv.Value);
                    commandId.ExecuteNonQuery();
                }
                needReindex = true;
            }

            foreach (var kv in linkExtensionsToUpdate)
            {
                Log.LogWarning($"Les champs suivants du bo étendu {kv.Key} vont être mis à jour : {kv.Value}");
                var query = $"update tLinkExtension set lexValue=@value where lexId={kv.Key}";
                Log.LogWarning("La requête suivante va être effectuée : " + query);
                using (SqlCommand commandId = conn.CreateCommand())
                {
                    commandId.CommandText = query;
                    commandId.Parameters.AddWithValue("@value", kv.Value);
                    commandId.ExecuteNonQuery();
                }
                needReindex = true;
            }

            // Reached only after at least one statement ran; ReindexerObjet recomputes name, index
            // and status on updatedEntity before they are saved, and the modification date comes
            // from the server clock.
            if (needReindex)
            {

                ReindexerObjet(updatedEntity);
                var query = $"update tObject set objName = @name, objUppercaseSearchingName = @index, objStateValId = @status, objDatModified = GETDATE() where objId = {currentDbEntity.ObjectId}";
                Log.LogWarning("La requête tObject suivante va être effectuée : " + query);
                using (SqlCommand commandId = conn.CreateCommand())
                {
                    commandId.CommandText = query;
                    commandId.Parameters.AddWithValue("@name", updatedEntity.ObjectName);
                    commandId.Parameters.AddWithValue("@index", updatedEntity.ObjectIndex);
                    commandId.Parameters.AddWithValue("@status", updatedEntity.ObjectBusinessStatus.Key);
                    commandId.ExecuteNonQuery();
                }
                // The audit row is built from currentDbEntity, so its text carries the name and
                // counter as they were read before this update.
                query = LogEntityAccess(currentDbEntity, user, conn, LogAction.Update);
            }
        }

        /// <summary>
        /// Inserts one tLog row with logResult 1 whose comment joins the entity name, its counter
        /// between '#' marks and the user's short and full names; for name "Foo" and counter "123"
        /// it starts "Foo#123# : ". Returns the SQL text.
        /// </summary>
        private string LogEntityAccess<T>(T currentDbEntity, SystemUser user, SqlConnection connection, LogAction logAction) where T:BaseBo
        {
            var counterValue = GetCounterValueFor(currentDbEntity);

            var query = "INSERT INTO tLog(logObjId, logDat, logAction, logWhoObjId, logResult, logComent, logType) VALUES(@objid, GETDATE(), @logAction, @userId, 1, @title, @boid) ";
            Log.LogWarning("La requête d'audit suivante va être effectuée : " + query);
            using (var command = connection.CreateCommand())
            {
                command.CommandText = query;
                command.Parameters.AddWithValue("@objid", currentDbEntity.ObjectId);
                command.Parameters.AddWithValue("@logAction", (int)logAction);
                command.Parameters.AddWithValue("@userId", user.Identifiant);
                command.Parameters.AddWithValue("@title", currentDbEntity.ObjectName + "#" + counterValue + "# : Mise à jour INTEROP par " + user.ShortName + " - " + user.FullName);
                command.Parameters.AddWithValue("@boid", currentDbEntity.ObjectBoid);
                command.ExecuteNonQuery();
            }

            return query;
        }

        /// <summary>
        /// Recomputes ObjectName, ObjectIndex and, for some types, ObjectBusinessStatus from
        /// business fields, chosen first by ObjectBoEntId ("P", "F" or "D") and then by runtime
        /// type; types matching none are left unchanged. A counter value, when passed, replaces
        /// Numero before the index is built so the new number is searchable.
        /// </summary>
        private void ReindexerObjet<T>(T updatedEntity, long? newCounterValue = null) where T : BaseBo
        {
            if (updatedEntity.ObjectBoEntId == "P")
            {
                var p = updatedEntity as Domain.Auto.Personne_physique;
                if (p != null)
                {
                    if (newCounterValue.HasValue)
                        p.Numero = newCounterValue.ToString();
                    if (p.Etat_marital.HasValue)
                        updatedEntity.ObjectBusinessStatus = new KeyValuePair<int, string>((int)p.Etat_marital.Value, VelveRel.ApiBase.TranslationCache.Get((int)p.Etat_marital.Value));
                    updatedEntity.ObjectName = p.Nom + " " + p.Prenom;
                    // Null parts become empty strings in the concatenation, which leaves doubled
                    // spaces in the index text.
                    updatedEntity.ObjectIndex = p.Nom + " " + p.Prenom + " " + p.Mots_cles + " " + p.Nom_etat_civil + " " + p.Numero + " " + p.N_interne;
                }
                else
                {
                    var pm = updatedEntity as Domain.Auto.Personne_morale;
                    if (pm != null)
                    {
                        if (newCounterValue.HasValue)
                            pm.Numero = newCounterValue.ToString();
                        // A null Nom gives an empty name, while the index still concatenates with
                        // empty parts.
                        updatedEntity.ObjectName = pm.Nom ?? "";
                        updatedEntity.ObjectIndex = pm.Nom + " " + pm.Numero + " " + pm.N_interne;
                    }
                }
            }
            else if (updatedEntity.ObjectBoEntId == "F")
            {
                var dossier = updatedEntity as Domain.Auto.Dossier;
                if (dossier != null)
                {
                    if (newCounterValue.HasValue)
                        dossier.Numero = newCounterValue.ToString();
                    if (dossier.Etat.HasValue)
                        updatedEntity.ObjectBusinessStatus = new KeyValuePair<int, string>((int)dossier.Etat.Value, VelveRel.ApiBase.TranslationCache.Get((int)dossier.Etat.Value));
                    updatedEntity.ObjectName = dossier.Nature + " " + dossier.Intitule;
                    updatedEntity.ObjectIndex = dossier.Nature + " " + dossier.Intitule + " " + dossier.N_Archi + " " + dossier.Numero;
                }
                else
                {
                    var sd = updatedEntity as Domain.Auto.Sous_Dossier;
                    if (sd != null)
                    {

                        updatedEntity.ObjectName = sd.Nature ?? "";
                        updatedEntity.ObjectIndex = sd.Nature + " " + sd.Intitule + " " + sd.Nature;
                    }
                }
            }
            else if (updatedEntity.ObjectBoEntId == "D")
            {
                var document= updatedEntity as Domain.Auto.Document;
                if (document != null)
                {
                    // Etat must have a value here; otherwise .Value throws and the exception
                    // reaches the caller, since no try surrounds reindexing.
                    updatedEntity.ObjectBusinessStatus = new KeyValuePair<int, string>((int)document.Etat.Value, VelveRel.ApiBase.TranslationCache.Get((int)document.Etat.Value));
                }
            }
        }

        /// <summary>
        /// string encodé pour le stockage en extensions
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string ExtendedBoToString(IExtendedWrapper value)
        {
            // Encodes a wrapper in the packed format that DoMapExtension reads. For a single
            // object each pair is written as "|{key}{value}|" and joined with "|", so A=1, B=2
            // gives "|A1||B2|", which the replacements reduce to "|A1|B2|"; a null value leaves
            // "|A|". A list encodes each item the same way followed by "§", so two items give
            // "|A1|§|A2|§" and an empty list gives "". A value containing '|' or '§' would be
            // split differently when read back. Other accessor types throw NotSupportedException.
            string stringValue;
            if (value.ValueAccessor is IBaseExtendedBoOrLink)
            {
                var dico = InternalReverseMapExtension((IBaseExtendedBoOrLink)value.ValueAccessor);
                stringValue = string.Join("|", dico.Select(k => $"|{k.Key}{k.Value}|")).Replace("||", "|").Replace("||", "|");
            } else if (value.ValueAccessor is System.Collections.IEnumerable)
            {
                StringBuilder sb = new StringBuilder();
                foreach (object o in (System.Collections.IEnumerable)value.ValueAccessor)
                {
                    var dico = InternalReverseMapExtension((BaseExtendedBo)o);
                    sb.Append(string.Join("|", dico.Select(k => $"|{k.Key}{k.Value}|")).Replace("||", "|")).Replace("||", "|");
                    sb.Append("§");
                }
                stringValue = sb.ToString();
            } else
            {
                throw new NotSupportedException();
            }
            return stringValue;
        } 
        /// <summary>
        /// Converts a property value to what is stored: null, DBNull and empty text all give null,
        /// which callers read as nothing to write.
        /// </summary>
        private object GetDbValueFor(MapperHelperEnum source, object newValue, Type propertyType, bool propertyOfBoEtendu)
        {
            if (newValue == DBNull.Value)
                return null;
            if (newValue == null)
                return null;
            if (String.IsNullOrEmpty(newValue.ToString()))
                return null;
            switch (source)
            {
                // Counter, status, access key and extension properties always give null, so
                // UpdateObject never writes them to the main table.
                case MapperHelperEnum.Count:
                    return null;
                case MapperHelperEnum.None:
                case MapperHelperEnum.UInteger:
                case MapperHelperEnum.Integer:
                case MapperHelperEnum.Money:
                    return newValue;
                case MapperHelperEnum.Date:
                    // Inside extensions dates are stored as "yyyy-MM-dd" text; in the main table
                    // DateTime.MinValue gives null, so an unset date is not written.
                    if (propertyOfBoEtendu)
                        return ((DateTime)newValue).ToString("yyyy-MM-dd");
                    else if ((DateTime)newValue == DateTime.MinValue)
                        return null;
                    else
                        return (DateTime)newValue;
                case MapperHelperEnum.DateNaissance:
                    // Written back as eight digits, for example 15 February 1980 becomes
                    // "19800215", the format GetValueFor parses.
                    return ((DateTime)newValue).ToString("yyyyMMdd");
                case MapperHelperEnum.Boolean:
                    // Stored as the text "1" or "0", matching the read side, where only "1" is
                    // true.
                    return ((bool)newValue) ? "1" : "0";
                case MapperHelperEnum.SystemStatus:
                    return null;
                case MapperHelperEnum.User:
                case MapperHelperEnum.IntTraduction:
                    // Nullable types are unwrapped first so a nullable enum goes through the enum
                    // branch.
                    if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>) )
                    {
                        propertyType = propertyType.GenericTypeArguments.First();
                    }
                    if (propertyType.IsEnum) {
                        // A negative enum, such as the -1 substituted for an undefined id on read,
                        // is not written back.
                        if ((int)newValue < 0) return null;
                        return (int)newValue;
                    }
                    // A KeyValuePair property stores only its id, and its label is dropped.
                    if (newValue is KeyValuePair<int, string>) {
                        var kv =(KeyValuePair<int, string>)newValue;
                        return kv.Key;
                    }
                    return null;
                case MapperHelperEnum.AccessKey:
                    // jamais modifiable
                    return null;
                case MapperHelperEnum.ExtendedBo:
                    return null;
                case MapperHelperEnum.ExtendedArrayBo:
                    return null;
                case MapperHelperEnum.ZipCity:
                    // The cast requires a ZipEntry; ToInotValue gives the stored form.
                    var zip = (ZipEntry)newValue;
                    return zip.ToInotValue();
                default:
                    return newValue.ToString();
            }
        }

        /// <summary>
        /// Returns the value of the first property whose source is Count, which must be a string
        /// property, or null when the type has none; used for the audit text.
        /// </summary>
        private string GetCounterValueFor(BaseBo entity)
        {
            var prop = GetPropertyCache(entity.GetType()).Where(k => k.Value.Source ==MapperHelperEnum.Count);

            if (!prop.Any())
                return null;
            return (string)prop.First().Key.GetValue(entity);
        }

        /// <summary>
        /// Returns the column name of the counter property, or null; the counter helpers use it
        /// without its first three characters as the tCounter key, so "abcNum" becomes "Num".
        /// </summary>
        private string GetCounterPropertyFor(BaseBo entity)
        {
            var prop = GetPropertyCache(entity.GetType()).Where(k => k.Value.Source == MapperHelperEnum.Count);

            if (!prop.Any())
                return null;
            return prop.First().Value.Field;
        }


        /// <summary>
        /// A utiliser avec circonspection
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="id"></param>
        public bool DeleteObject(SqlConnection connection, long id)
        {
            // Removes only the tObject row for this id; true when at least one row was deleted.
            // Business table and extension rows are not named in this statement.
            var query = "delete from tObject where objId = @id";

            using (var command = connection.CreateCommand())
            {
                command.CommandText = query;
                command.Parameters.AddWithValue("@id", id);
                int result = command.ExecuteNonQuery();
                Log.LogWarning($"supression de l'objet {id}");
                return (result > 0);
            }
        }

        /// <summary>
        /// The order of steps matters: the new id is drawn first, the counter is read under UPDLOCK
        /// and written back, reindexing sets name and index before tObject is inserted, then the
        /// business row holding only defaults and the counter, the extensions and a Create audit
        /// row follow. The new object is then reloaded and UpdateObject writes every business field
        /// that differs from those defaults, adding an Update audit row. Returns the new object id.
        /// </summary>
        public long CreateNewObject<T>(SqlConnection connection, T entity, SystemUser user) where T : BaseBo, new()
        {
            // lecture auto
            string countprop = GetCounterPropertyFor(entity);
            if (countprop == null)
                Log.LogWarning("pas de compteur métier détecté pour l'entité " + entity.ObjectBoid);

            long newObjectId;
            long newCounterValue = -1;
            // Drawn from the identity table, so it is independent of the business counter.
            newObjectId = InternalIncrementObjId(connection);

            if (countprop != null)
            {
                newCounterValue = InternalGetCurrentCounter(countprop, connection);
                InternalIncrementCount(countprop, newCounterValue, connection);
            }

            ReindexerObjet(entity, newCounterValue);
            InternalCreateDbObject(entity, user, newObjectId, connection);
            InternalCreateDbEmptyBusinessObject(entity, newObjectId, countprop, newCounterValue, connection);
            InternalCreateDbExtensions(entity, newObjectId, connection);
            LogEntityAccess(entity, user, connection, LogAction.Create);

            //reprise modification pour l'historique et le reindexage
            var all = GetObjectById<T>(connection, true, true, newObjectId);
            // The reload must find the row just inserted, or First throws; for a JoinObject class
            // both the tObject and business rows must already exist.
            UpdateObject(connection, all.First().Value, entity, true, user);

            return newObjectId;
        }
        /// <summary>
        /// Creates a link as a tObject row with fixed type "W" and fixed placeholder values, plus
        /// one tLinkExtension row holding the encoded entity; no counter and no audit row are
        /// involved.
        /// </summary>
        public long CreateNewLinkObject<T>(SqlConnection connection, LinkExtendedBo<T> entity, SystemUser user) where T : BaseExtendedLink, new()
        {
            long newObjectId = InternalIncrementObjId(connection);
            InternalCreateDbLinkObject(entity, user, newObjectId, connection);
            InternalCreateDbLinkExtensions(entity, newObjectId, connection);
            return newObjectId;
        }

        /// <summary>
        /// Per type, each property carrying InotPropertyAttribute paired with that attribute, in
        /// GetProperties order; filled on first request and shared by all instances.
        /// </summary>
        private static Dictionary<Type, List<KeyValuePair<PropertyInfo, InotPropertyAttribute>>> _cache = new Dictionary<Type, List<KeyValuePair<PropertyInfo, InotPropertyAttribute>>>();
        /// <summary>
        /// Same as _cache but with a single property kept per name, so a name declared at more than
        /// one level of the hierarchy appears once.
        /// </summary>
        private static Dictionary<Type, List<KeyValuePair<PropertyInfo, InotPropertyAttribute>>> _cacheWithHiddenParents = new Dictionary<Type, List<KeyValuePair<PropertyInfo, InotPropertyAttribute>>>();
        /// <summary>
        /// hideParent selects the one-per-name list, which the business-row insert needs to avoid
        /// naming a column twice.
        /// </summary>
        private List<KeyValuePair<PropertyInfo, InotPropertyAttribute>> GetPropertyCache(Type type, bool hideParent = false)
        {
            if (hideParent)
            {
                if (!_cacheWithHiddenParents.ContainsKey(type))
                {
                    List<KeyValuePair<PropertyInfo, InotPropertyAttribute>> properties = new List<KeyValuePair<PropertyInfo, InotPropertyAttribute>>();
                    var groups = type.GetProperties().GroupBy(p => p.Name);
                    // Properties are grouped by name and the first of each group is kept before
                    // pairing with its attribute.
                    properties = groups.Select(p => p.Count() == 1 ? p.First() : p.First()).Select(k => new KeyValuePair<PropertyInfo, InotPropertyAttribute>(k, k.GetCustomAttribute<InotPropertyAttribute>()))
                  .Where(k => k.Value != null).ToList();
                    _cacheWithHiddenParents.Add(type, properties);
                }
                return _cacheWithHiddenParents[type];
            }
            else
            {
                if (!_cache.ContainsKey(type))
                    _cache.Add(type, type.GetProperties().Select(k => new KeyValuePair<PropertyInfo, InotPropertyAttribute>(k, k.GetCustomAttribute<InotPropertyAttribute>()))
                        .Where(k => k.Value != null).ToList());

                return _cache[type];
            }
        }
        /// <summary>
        /// Inserts one tObjectExtension row for each extension property whose DefaultValId is not
        /// zero, storing the encoded wrapper, DefaultValId as oexValId and the wrapper's OexProId;
        /// properties with DefaultValId 0 get no row. Each such wrapper must be non-null.
        /// </summary>
        private void InternalCreateDbExtensions<T>(T entity, long newObjectId, SqlConnection connection) where T : BaseBo
        {
            var extensions = GetPropertyCache(entity.GetType()).Where(p => p.Value.Source == MapperHelperEnum.ExtendedBo || p.Value.Source == MapperHelperEnum.ExtendedArrayBo);
            foreach (var ext in extensions)
            {
                if (ext.Value.DefaultValId == 0) continue;
                var value = (IExtendedWrapper)ext.Key.GetValue(entity);
                var fieldValue = ExtendedBoToString(value);

                var query = "INSERT INTO tObjectExtension " +
                                        " (oexObjId, oexProId, oexValId, oexValue) " +
                                        " VALUES " +
                                        " (@id, @proId, @valId, @value)";
                Log.LogTrace(query);
                using (var command = connection.CreateCommand())
                {

                    command.CommandText = query;
                    command.Parameters.Add(new SqlParameter("@id", newObjectId));
                    command.Parameters.Add(new SqlParameter("@valId", ext.Value.DefaultValId));
                    command.Parameters.Add(new SqlParameter("@proId", value.OexProId));
                    command.Parameters.Add(new SqlParameter("@value", fieldValue));
                    command.ExecuteNonQuery();
                    Log.LogWarning($"L'insertion de l'extension {ext.Value.Field} a été réalisé");
                }

            }
        }

        /// <summary>
        /// Encodes the whole link wrapper into a single tLinkExtension row for the new object id.
        /// </summary>
        private void InternalCreateDbLinkExtensions<T>(LinkExtendedBo<T> entity, long newObjectId, SqlConnection connection) where T : BaseExtendedLink, new()
        {
            var value = entity;
            var fieldValue =ExtendedBoToString(value);

            var query = "INSERT INTO tLinkExtension " +
                                    " (lexObjId, lexValue) " +
                                    " VALUES " +
                                    " (@id, @value)";

            Log.LogTrace(query);
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = query;
                command.Parameters.Add(new SqlParameter("@id", newObjectId));
                command.Parameters.Add(new SqlParameter("@value", fieldValue));
                command.ExecuteNonQuery();
                Log.LogWarning($"L'insertion de l'extension {entity.OexObjId} a été réalisé");
            }

        }

        private void InternalCreateDbEmptyBusinessObject<T>(T entity, long newObjectId, string countprop, long newCounterValue, SqlConnection connection) where T : BaseBo
        {
            InotClassAttribute t = entity.GetType().GetCustomAttribute<InotClassAttribute>();

            //prise en compte des champs liés à des valeurs par défaut depuis la dernière proprité
            var properties = GetPropertyCache(entity.GetType(), true).Where(p => p.Value.DefaultValId > 0);
            // fields and values iterate the same sequence, so each column stays aligned with its
            // DefaultValId. With Table "tFoo", TablePrefix "foo", counter column "fooNum" at 124
            // and one default column "fooKind" with id 7, the statement is INSERT INTO tFoo
            // (fooObjId, fooBOId, fooNum, fooKind) VALUES (N, @boid, 124, 7); other columns keep
            // their database defaults until the later UpdateObject.
            var fields = String.Join(", ", properties.Select(p => p.Value.Field));
            var values = String.Join(", ", properties.Select(p => p.Value.DefaultValId));

            // Columns that have a default value id are filled with that id, and the counter column
            // is added only when one exists. With no such column, fields is empty and no
            // default values are listed.
            var query = "INSERT INTO " + t.Table + " (" + t.TablePrefix + "ObjId, " + t.TablePrefix + "BOId" + (countprop == null ? "" : ", " + countprop) + (fields.Length == 0 ? "" : ", " + fields) + ") " +
                        $"VALUES  ({newObjectId}, @boid{(countprop == null ? "" : ", " + newCounterValue.ToString())}{(values.Length == 0 ? "" : ", " + values)}) ";
            Log.LogTrace(query);
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = query;
                // A null BOID is stored as an empty string.
                command.Parameters.AddWithValue("@boid", entity.ObjectBoid ?? "");
                int objidval = command.ExecuteNonQuery();
                Log.LogWarning($"L'insertion dans la table {t.Table} a été réalisé");
            }

        }

        /// <summary>
        /// Writes the tObject row with status 1, export status 0, the creator as owner and
        /// server-time creation and modification dates; name, index and status come from the
        /// entity, so ReindexerObjet must run before this.
        /// </summary>
        private void InternalCreateDbObject<T>(T entity, SystemUser user, long newObjectId, SqlConnection connection) where T : BaseBo
        {
            var query = "INSERT INTO tObject " +
                            " (objCreatorObjId, objStatus, objStateValId, objName, objId, objBOEntId, objUppercaseSearchingName, objDatCreation, objOwnerObjId, objExportStatus, objBOId, objDatModified) " +
                            "VALUES " +
                            " (@objCreatorObjId, 1, @objStateValId, @objName, @objId, @objBOEntId, @objUppercaseSearchingName, GETDATE(), @objCreatorObjId, 0, @objBOId, GETDATE()) ";
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = query;
                command.Parameters.AddWithValue("@objId", newObjectId);
                command.Parameters.AddWithValue("@objCreatorObjId", user.Identifiant);
                command.Parameters.AddWithValue("@objBOEntId", entity.ObjectBoEntId);
                command.Parameters.AddWithValue("@objBOId", entity.ObjectBoid);
                command.Parameters.AddWithValue("@objStateValId", entity.ObjectBusinessStatus.Key);
                command.Parameters.AddWithValue("@objName", entity.ObjectName);
                command.Parameters.AddWithValue("@objUppercaseSearchingName", entity.ObjectIndex);
                int objidval = command.ExecuteNonQuery();
                Log.LogWarning($"Le tObject {newObjectId} a été créé");
            }
        }
        /// <summary>
        /// Link objects get fixed literals for type, status, name and index, and take their BOId
        /// from the link value's ObjectExtensionProId.
        /// </summary>
        private void InternalCreateDbLinkObject<T>(LinkExtendedBo<T> entity, SystemUser user, long newObjectId, SqlConnection connection) where T : BaseExtendedLink, new()
        {
            var query = "INSERT INTO tObject " +
                            " (objCreatorObjId, objStatus, objStateValId, objName, objId, objBOEntId, objUppercaseSearchingName, objDatCreation, objOwnerObjId, objExportStatus, objBOId, objDatModified) " +
                            "VALUES " +
                            " (@objCreatorObjId, 1, @objStateValId, @objName, @objId, @objBOEntId, @objUppercaseSearchingName, GETDATE(), @objCreatorObjId, 0, @objBOId, GETDATE()) ";
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = query;
                command.Parameters.AddWithValue("@objId", newObjectId);
                command.Parameters.AddWithValue("@objCreatorObjId", user.Identifiant);
                command.Parameters.AddWithValue("@objBOEntId", "W");
                command.Parameters.AddWithValue("@objBOId", entity.Value.ObjectExtensionProId);
                command.Parameters.AddWithValue("@objStateValId", 0);
                command.Parameters.AddWithValue("@objName", "???");
                command.Parameters.AddWithValue("@objUppercaseSearchingName", "??? ???");
                int objidval = command.ExecuteNonQuery();
                Log.LogWarning($"Le tObject {newObjectId} a été créé");
            }
        }
        /// <summary>
        /// Stores the new counter value as text under the counter column name minus its first three
        /// characters; it must follow InternalGetCurrentCounter on the same connection so the row
        /// stays locked between read and write.
        /// </summary>
        private void InternalIncrementCount(string prop, long newCounterValue, SqlConnection connection)
        {
            var query = "update tCounter set couValue = @val where couProId = @prop";
            using (SqlCommand commandId = connection.CreateCommand())
            {
                commandId.CommandText = query;
                commandId.Parameters.AddWithValue("@val", newCounterValue.ToString());
                commandId.Parameters.AddWithValue("@prop", prop.Substring(3));
                int lckobjid = commandId.ExecuteNonQuery();
                Log.LogWarning($"Le compteur {prop} a été incrémenté à {newCounterValue}");
            }
        }
        /// <summary>
        /// Reads the counter text under UPDLOCK, so other readers using UPDLOCK wait until the
        /// caller's transaction ends, and returns it plus one without writing it; "41" gives 42. A
        /// missing row or non-numeric text throws InvalidOperationException.
        /// </summary>
        private long InternalGetCurrentCounter(string prop, SqlConnection connection)
        {
            long newCounterValue;
            var query = "select couValue from tCounter WITH(UPDLOCK) where couProId = @prop";
            using (SqlCommand commandId = connection.CreateCommand())
            {
                commandId.CommandText = query;
                commandId.Parameters.AddWithValue("@prop", prop.Substring(3));
                string countervalue = (string)commandId.ExecuteScalar();
                Log.LogWarning($"Le compteur {prop} a été lu à {countervalue}");
                if (!long.TryParse(countervalue, out newCounterValue))
                    throw new InvalidOperationException("Impossible d'incrémenter le compteur");
                newCounterValue++;
            }
            return newCounterValue;
        }
        private long InternalIncrementObjId(SqlConnection connection)
        {
            // The delete empties the identity table, the insert draws the next identity value, and
            // SCOPE_IDENTITY() returns it as the new objId. Ids therefore come from the table's identity
            // seed, not from the row count, which stays at zero or one.
            var query = "DELETE FROM tCounter_NUMC_CUST; INSERT INTO tCounter_NUMC_CUST DEFAULT VALUES; SELECT SCOPE_IDENTITY();";

            using (SqlCommand commandId = connection.CreateCommand())
            {
                commandId.CommandText = query;
                // SCOPE_IDENTITY comes back as a decimal, so it is passed through text to become a
                // long, for example 1234.
                string lckobjid = commandId.ExecuteScalar().ToString();
                Log.LogWarning($"Le compteur pour le prochain ID a été lu et incrémenté à {lckobjid}");
                return Convert.ToInt64(lckobjid);
            }
        }


    }
}
