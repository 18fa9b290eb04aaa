/*
 * Maps an object of type T to one row of a SQL Server table, using the column and property lists
 * that DataManager derives from T. Loading builds a SELECT with GetSelectQuery, has DataManager
 * read the rows into fresh T instances, then either copies the first one into this instance
 * (LoadFromCustomFilter) or fills the object straight from a reader or a DataRow (Fill). Save
 * first saves linked objects so their ids can land in this object's columns, then runs an INSERT
 * or an UPDATE chosen by _createdInDb and _isModified, then saves the child lists after stamping
 * them with this object's id. After every load and every row write, _createdInDb, _isModified and
 * the original-value snapshot are reset together, and loaders write properties while
 * DisableChangeTracking is in force. An object built during an Entity Framework loading scope
 * refuses Save and Delete until AllowSave is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Objet stocké : la classe T décrit sa table par [StorageInfo(table, colonne Id, chaîne de connexion...)]
    /// et chacune de ses colonnes par [StorageInfo(colonne)] sur une propriété. L'objet se charge, s'enregistre
    /// (INSERT ou UPDATE selon CreatedInDb) et se supprime par DataManager, dans la transaction donnée s'il y en a une.
    /// Les listes et objets liés marqués [PropertyStorageInfo(true)] sont enregistrés avec lui.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable()]
    public class StoredObject<T> : StoredObjectBase
        where T : StoredObjectBase, new()
    {
        #region Champs
        /// <summary>
        /// Identifier of the row. A null id on insert makes GetInsertCommand either draw a new Guid
        /// or let the database assign the value through SCOPE_IDENTITY.
        /// </summary>
        private object _id;
        /// <summary>
        /// Set by NotifyChange unless tracking is disabled on the thread, and cleared after each
        /// load and each row write. An object that is already in the database gets an UPDATE only
        /// while this is true.
        /// </summary>
        private bool _isModified;
        /// <summary>
        /// Chooses INSERT (false) or UPDATE (true) in Save. It is also checked by LoadProperty,
        /// LoadCollection and CountLinkedCollItems, which skip their queries while it is false.
        /// Delete sets it back to false.
        /// </summary>
        private bool _createdInDb;
        /// <summary>
        /// Filled by Fill from the extra columns: the raw value when one column name is given, or a
        /// Hashtable keyed by column name when there are several.
        /// </summary>
        private object _infosComplementaires;
        /// <summary>
        /// True by default. Fill turns it off for the duration of a load and restores the earlier
        /// value in a finally block.
        /// </summary>
        private bool _raisePropertyChangedEvents = true;
        /// <summary>
        /// Not serialized, so a deserialized copy starts at false. While it is true, LoadCollection
        /// returns an empty list without querying.
        /// </summary>
        [NonSerialized]
        private bool _dontLazyLoad;
        /// <summary>
        /// Set only by the constructor, and no member of this class sets it back.
        /// </summary>
        private bool _loadedFromEF;
        /// <summary>
        /// Save and Delete throw while this is true. Only AllowSave clears it.
        /// </summary>
        private bool _saveUnAuthorized;
        private DateTime _dateCreation;
        private DateTime _dateDerniereModif;
        /// <summary>
        /// Not serialized, so it is null after deserialization, because field initializers do not
        /// run in that path. NotifyChange recreates it before use.
        /// </summary>
        [NonSerialized]
        private List<string> _changedProperties = new List<string>();
        #endregion

        #region Constructeurs
        /// <summary>
        /// EFLoadingScope.LoadingEnabled is read once, at construction, so an object built inside
        /// that scope stays save-blocked after the scope ends.
        /// </summary>
        public StoredObject()
        {
            // Un objet créé pendant un chargement Entity Framework ne s'enregistre qu'après AllowSave.
            if (EFLoadingScope.LoadingEnabled)
            {
                _loadedFromEF = true;
                _saveUnAuthorized = true;
            }
        }
        #endregion

        #region Evénements
        /// <summary>
        /// The event backing fields are not serialized, so handlers do not travel with a serialized
        /// object, and a deserialized copy starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public override event PropertyChangedEventHandler PropertyChanged;
        [field: NonSerialized]
        public override event EventHandler SaveCompleted;
        [field: NonSerialized]
        public override event EventHandler DeleteCompleted;
        #endregion

        #region Accesseurs
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this state property, and the others marked the same way,
        /// out of XML and SOAP serialization.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public override object Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [XmlIgnore, SoapIgnore]
        public override bool IsModified
        {
            get { return _isModified; }
            set { _isModified = value; }
        }

        /// <summary>
        /// The setter is public. Setting it to false on a loaded object makes the next Save emit an
        /// INSERT instead of an UPDATE.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public override bool CreatedInDb
        {
            get { return _createdInDb; }
            set { _createdInDb = value; }
        }

        [XmlIgnore, SoapIgnore]
        public override object InfosComplementaires
        {
            get { return _infosComplementaires; }
            set { _infosComplementaires = value; }
        }

        [XmlIgnore, SoapIgnore]
        public override bool RaisePropertyChangedEvents
        {
            get { return _raisePropertyChangedEvents; }
            set { _raisePropertyChangedEvents = value; }
        }

        [XmlIgnore, SoapIgnore]
        public override bool DontLazyLoad
        {
            get { return _dontLazyLoad; }
            set { _dontLazyLoad = value; }
        }

        /// <summary>
        /// Read-only. AllowSave leaves it true, so it continues to report an Entity Framework
        /// origin after saving has been allowed.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public override bool LoadedFromEF
        {
            get { return _loadedFromEF; }
        }

        [XmlIgnore, SoapIgnore]
        public override bool SaveUnAuthorized
        {
            get { return _saveUnAuthorized; }
        }

        /// <summary>
        /// Date de création de l'enregistrement, posée au premier enregistrement.
        /// </summary>
        public virtual DateTime DateCreation
        {
            // GetSavedValues writes this only on insert, and only when T maps a creation column.
            // Otherwise it keeps its current value, DateTime.MinValue by default.
            get { return _dateCreation; }
            set { _dateCreation = value; }
        }

        /// <summary>
        /// Date de la dernière modification, posée à chaque enregistrement.
        /// </summary>
        public virtual DateTime DateDerniereModif
        {
            // GetSavedValues writes this on every row write, insert or update, when T maps a
            // modification column.
            get { return _dateDerniereModif; }
            set { _dateDerniereModif = value; }
        }
        #endregion

        #region Suivi des modifications
        /// <summary>
        /// Marque l'objet modifié (sauf si le suivi est désactivé sur le thread) et signale le changement.
        /// </summary>
        protected void NotifyChange(string propertyName)
        {
            // A disabled thread only stops the modified flag from being set. The property name is
            // still recorded, the event is still raised, and Observe is still called.
            if (!DisableChangeTracking.IsDisabledForCurrentThread)
                _isModified = true;
            // Covers the null left by deserialization.
            if (_changedProperties == null)
                _changedProperties = new List<string>();
            // Names accumulate across calls, and a property set twice appears twice.
            _changedProperties.Add(propertyName);
            // Raised only when events are enabled for this object and at least one handler is
            // subscribed.
            if (_raisePropertyChangedEvents && PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            // Observe receives the object together with the whole accumulated list of names, not
            // just the latest one.
            Observe(this, _changedProperties);
        }

        /// <summary>
        /// Appelée depuis un accesseur set : la propriété est celle de l'accesseur appelant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void NotifyChange()
        {
            // Frame 1 is the caller, and NoInlining keeps this method as its own frame. Called
            // from set_Nom, the name recorded is "Nom"; called from any method whose name lacks
            // the "set_" prefix, an empty name is recorded.
            string name = new StackFrame(1, false).GetMethod().Name;
            NotifyChange(name.StartsWith("set_") ? name.Substring(4) : string.Empty);
        }

        /// <summary>
        /// Prend les valeurs courantes des colonnes comme valeurs d'origine.
        /// </summary>
        public override void RefreshOriginalValues()
        {
            // When refreshing is disabled, the previous snapshot stays in place unchanged.
            if (RefreshOriginalValuesHelper.IsDisabledRefreshOriginalValues)
                return;
            Dictionary<string, object> values = new Dictionary<string, object>();
            // colNames and properties are parallel: index i of each describes the same column.
            // Fill, LoadProperty and GetSavedValues rely on the same pairing.
            string[] colNames = DataManager.GetColNamesForPropertiesLoadedOnObjectInstanciation(typeof(T));
            List<PropertyInfo> properties = DataManager.GetPropertiesLoadedOnObjectInstanciation(typeof(T));
            // Each value is read through GetPropertyValueCore and keyed by its column name, not by
            // its property name.
            for (int i = 0; i < properties.Count; i++)
                values[colNames[i]] = GetPropertyValueCore(properties[i]);
            // The whole snapshot is replaced; entries are not merged into the old one.
            InternalOriginalValues = values;
        }

        /// <summary>
        /// Recopie l'identifiant de l'objet dans la clé étrangère de ses listes liées.
        /// </summary>
        public override void EnsureChildCollectionsParentId()
        {
            foreach (PropertyInfo pi in DataManager.GetStoredObjectListProperties(typeof(T)))
            {
                IStoredObjectList list;
                // The getter is read inside a DontLazyLoadHelper scope for this object, so the
                // list is taken as it currently stands.
                using (new DontLazyLoadHelper(this))
                    list = pi.GetValue(this, null) as IStoredObjectList;
                // Null lists, and lists that have no foreign key name, are skipped.
                if (list != null && !string.IsNullOrEmpty(list.ForeignKeyName))
                {
                    list.ParentObject = this;
                    // On an unsaved object Id is still null here. Save calls this method again
                    // after the INSERT, so the lists receive the new id before they are saved.
                    list.ParentId = Id;
                }
            }
        }

        public override void AllowSave()
        {
            // Only the save block is lifted; LoadedFromEF remains true.
            _saveUnAuthorized = false;
        }

        internal override void ClearEventSubscriptions()
        {
            // All handlers of the three events are dropped at once.
            PropertyChanged = null;
            SaveCompleted = null;
            DeleteCompleted = null;
        }
        #endregion

        #region Correspondance des colonnes
        private static string IdColName
        {
            // Looked up from DataManager on every access; nothing is cached in this class.
            get { return DataManager.GetIdColName(typeof(T)); }
        }

        /// <summary>
        /// Converts a database value to the property's type. Null and DBNull become null, and the
        /// caller decides what a value type receives. Nullable types are unwrapped first, and a
        /// value that already has the target type is returned as is, so a target of object keeps
        /// any value. Enums are built from their stored number, a Guid is parsed from the value's
        /// text, and anything else goes through Convert.ChangeType with the invariant culture; for
        /// example, a decimal 57 becomes an int 57. A value that cannot be converted throws.
        /// </summary>
        private static object FromDb(object value, Type type)
        {
            if (value == null || value is DBNull)
                return null;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum)
                return Enum.ToObject(target, value);
            if (target == typeof(Guid))
                return new Guid(value.ToString());
            return Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Remplit l'objet depuis un enregistrement : l'identifiant, les colonnes chargées à l'instanciation,
        /// les informations complémentaires. L'objet devient "en base" et non modifié.
        /// </summary>
        private void Fill(Func<string, object> column, Func<string, bool> hasColumn, IList<string> infosComplementairesColName)
        {
            // Tracking is disabled so that setters which call NotifyChange do not mark the object
            // modified while it is being filled.
            using (DisableChangeTracking.DisableForCurrentThread())
            {
                // The previous flag is kept and restored in the finally block, even when a
                // conversion throws.
                bool raise = _raisePropertyChangedEvents;
                _raisePropertyChangedEvents = false;
                try
                {
                    // When the id column is absent from the record, Id keeps its current value.
                    if (hasColumn(IdColName))
                    {
                        Type idType = DataManager.GetIdColType(typeof(T));
                        // When DataManager knows no id type, the raw value is kept as object.
                        Id = FromDb(column(IdColName), idType ?? typeof(object));
                    }
                    string[] colNames = DataManager.GetColNamesForPropertiesLoadedOnObjectInstanciation(typeof(T));
                    List<PropertyInfo> properties = DataManager.GetPropertiesLoadedOnObjectInstanciation(typeof(T));
                    for (int i = 0; i < properties.Count; i++)
                    {
                        // Columns missing from the record, and properties without a setter, are
                        // skipped, so a partial SELECT leaves those properties at their current
                        // values.
                        if (!hasColumn(colNames[i]) || !properties[i].CanWrite)
                            continue;
                        object value = FromDb(column(colNames[i]), properties[i].PropertyType);
                        // A NULL read into a non-nullable value type becomes that type's default;
                        // for example, NULL in an int column gives 0, and in a DateTime column
                        // gives DateTime.MinValue.
                        if (value == null && properties[i].PropertyType.IsValueType && Nullable.GetUnderlyingType(properties[i].PropertyType) == null)
                            value = Activator.CreateInstance(properties[i].PropertyType);
                        SetPropertyValueCore(properties[i], value);
                    }
                    // These values are stored raw, without FromDb, so a NULL stays DBNull. With
                    // several names, missing columns are left out of the Hashtable; with one name,
                    // a missing column gives null.
                    if (infosComplementairesColName != null && infosComplementairesColName.Count > 0)
                    {
                        if (infosComplementairesColName.Count == 1)
                            InfosComplementaires = hasColumn(infosComplementairesColName[0]) ? column(infosComplementairesColName[0]) : null;
                        else
                        {
                            Hashtable infos = new Hashtable();
                            foreach (string col in infosComplementairesColName)
                                if (hasColumn(col))
                                    infos[col] = column(col);
                            InfosComplementaires = infos;
                        }
                    }
                }
                finally
                {
                    _raisePropertyChangedEvents = raise;
                }
            }
            // Set outside the finally block, so a failing conversion leaves the object's earlier
            // state flags as they were.
            _createdInDb = true;
            _isModified = false;
            // The snapshot is taken after the fill, so the original values equal the values just
            // loaded.
            RefreshOriginalValues();
            EnsureChildCollectionsParentId();
        }

        internal override void LoadFromDataReader(SqlDataReader reader, IList<string> infosComplementairesColName, PropertyInfo parent)
        {
            // Works on the reader's current row, so the caller must already have called Read.
            // Names are matched case-insensitively, and for a duplicated name, such as two Id
            // columns from a join, the first column wins.
            Dictionary<string, int> ordinals = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < reader.FieldCount; i++)
                if (!ordinals.ContainsKey(reader.GetName(i)))
                    ordinals[reader.GetName(i)] = i;
            // Both lookups strip brackets and schema prefixes, so a mapped name "[dbo].[Nom]"
            // finds the reader column "Nom".
            Fill(c => reader.GetValue(ordinals[Unbracket(c)]), c => ordinals.ContainsKey(Unbracket(c)), infosComplementairesColName);
        }

        internal override void LoadFromDataRow(DataRow row, IList<string> infosComplementairesColName, PropertyInfo parent)
        {
            // The same Fill path is used, with the row's indexer and the table's column collection
            // in place of the reader.
            Fill(c => row[Unbracket(c)], c => row.Table.Columns.Contains(Unbracket(c)), infosComplementairesColName);
        }

        /// <summary>
        /// Example: " [dbo].[Nom] " is trimmed, cut after its last dot to give "[Nom]", and its
        /// brackets removed to give "Nom". A name without a dot only loses its brackets at both
        /// ends.
        /// </summary>
        private static string Unbracket(string column)
        {
            column = column.Trim();
            int dot = column.LastIndexOf('.');
            if (dot >= 0)
                column = column.Substring(dot + 1);
            return column.Trim('[', ']');
        }

        private static string SelectColumns(string[] colNames)
        {
            // The id column always comes first. With id "Id" and columns {"Nom", "Age"}, the
            // result is "[Id], [Nom], [Age]".
            StringBuilder sb = new StringBuilder("[" + IdColName + "]");
            foreach (string col in colNames)
                sb.Append(", [").Append(col).Append("]");
            return sb.ToString();
        }
        #endregion

        #region Chargement
        internal override void LoadFromId(object id)
        {
            LoadFromId(id, null);
        }

        internal override void LoadFromId(object id, DataTransaction transaction)
        {
            // The boolean result is dropped here. Callers such as LoadLinkedInstanceFromId check
            // CreatedInDb instead, which stays false on a new instance when no row matches.
            LoadFromCustomFilter("[" + IdColName + "] = @id", new string[] { "@id" }, new object[] { id }, transaction);
        }

        internal override bool LoadFromCustomFilter(string whereClause)
        {
            // The where clause is inserted into the SQL text verbatim, with no parameters.
            return LoadFromCustomFilter(whereClause, null);
        }

        internal override bool LoadFromCustomFilter(string whereClause, DataTransaction transaction)
        {
            return LoadFromCustomFilter(whereClause, null, null, transaction);
        }

        private bool LoadFromCustomFilter(string whereClause, string[] paramNames, object[] paramValues, DataTransaction transaction)
        {
            // The paging arguments and the total counter are passed to DataManager exactly as
            // given.
            int total = Int32.MinValue;
            // singleRow is true, so the query selects TOP 1 and at most one row comes back.
            StoredObjectList<T> list = DataManager.LoadCollectionOrSingleObject<T>(GetSelectQuery(whereClause, null, true), false, paramNames, paramValues,
                Int32.MinValue, Int32.MinValue, ref total, (IList<string>)null, true, null, transaction);
            // When no row matches, the method returns false and this object is left untouched.
            if (list == null || list.Count == 0)
                return false;
            // The row is read into a separate T and then copied into this instance, so the
            // instance the caller already holds is the one that ends up with the data.
            T loaded = list[0];
            // Les valeurs lues sont reprises par cet objet.
            using (DisableChangeTracking.DisableForCurrentThread())
            {
                // Only Id and the properties loaded at instantiation are copied. Properties loaded
                // on first access and InfosComplementaires are not copied.
                Id = loaded.Id;
                foreach (PropertyInfo pi in DataManager.GetPropertiesLoadedOnObjectInstanciation(typeof(T)))
                    if (pi.CanWrite)
                        SetPropertyValueCore(pi, GetPropertyValueFrom(loaded, pi));
            }
            _createdInDb = true;
            _isModified = false;
            RefreshOriginalValues();
            EnsureChildCollectionsParentId();
            return true;
        }

        private static object GetPropertyValueFrom(StoredObjectBase source, PropertyInfo pi)
        {
            // Reads the value through the source object's GetPropertyValueCore.
            return source.GetPropertyValueCore(pi);
        }

        /// <summary>
        /// Requête de lecture de T : l'identifiant et les colonnes chargées à l'instanciation.
        /// </summary>
        protected internal static string GetSelectQuery(string where, string orderBy, bool singleRow)
        {
            // Example: where "Age > 3", orderBy "Nom" and singleRow false give "SELECT [Id],
            // [Nom], [Age] FROM <table> WHERE Age > 3 ORDER BY Nom". A null or empty where or
            // orderBy drops that clause.
            string sql = "SELECT " + (singleRow ? "TOP 1 " : "") + SelectColumns(DataManager.GetColNamesForPropertiesLoadedOnObjectInstanciation(typeof(T)))
                + " FROM " + DataManager.GetTableName(typeof(T));
            if (!string.IsNullOrEmpty(where))
                sql += " WHERE " + where;
            if (!string.IsNullOrEmpty(orderBy))
                sql += " ORDER BY " + orderBy;
            return sql;
        }

        /// <summary>
        /// Charge une propriété marquée ON_PROPERTY_ACCESS depuis sa colonne.
        /// </summary>
        protected void LoadProperty(string propertyName)
        {
            // Objects that are not yet in the database, or that have no Id, get no query and keep
            // the property's current value.
            if (!_createdInDb || Id == null)
                return;
            string[] colNames = DataManager.GetColNamesForPropertiesLoadedOnFirstAccess(typeof(T));
            List<PropertyInfo> properties = DataManager.GetPropertiesLoadedOnFirstAccess(typeof(T));
            for (int i = 0; i < properties.Count; i++)
            {
                // Only the property whose name matches is loaded; an unknown name does nothing.
                if (properties[i].Name != propertyName)
                    continue;
                // One query per call, for one column, run on T's connection string with no
                // transaction.
                object value = DataManager.LoadSingleValue("SELECT [" + colNames[i] + "] FROM " + DataManager.GetTableName(typeof(T)) + " WHERE [" + IdColName + "] = @id",
                    false, new string[] { "@id" }, new object[] { Id }, DataManager.GetConnectionString(typeof(T)));
                // The modified flag is saved here and restored after the set, so a lazy load never
                // counts as a change.
                bool modified = _isModified;
                using (DisableChangeTracking.DisableForCurrentThread())
                    SetPropertyValueCore(properties[i], FromDb(value, properties[i].PropertyType));
                _isModified = modified;
                return;
            }
        }

        public static T LoadInstanceFromId(object id)
        {
            return LoadInstanceFromId(id, null);
        }

        /// <summary>
        /// L'instance d'identifiant id (depuis le cache si T est en cache), ou null si elle n'existe pas.
        /// </summary>
        public static T LoadInstanceFromId(object id, DataTransaction transaction)
        {
            return LoadInstanceFromId<T>(id, transaction);
        }

        public static V LoadInstanceFromId<V>(object id, DataTransaction transaction)
            where V : T, new()
        {
            // A null id returns null without a query.
            if (id == null)
                return null;
            // The cache is used only for the exact type T, with no transaction, and when T is
            // cached. A derived V, or any transaction, always reads the database.
            if (typeof(V) == typeof(T) && transaction == null && CacheManager.UseCacheForClass<T>())
                return (V)CacheManager.GetObjectFromCache<T>(id);
            // Like every construction, this goes through the constructor, so inside an Entity
            // Framework loading scope the new instance is save-blocked.
            V instance = new V();
            StoredObject<T> stored = instance as StoredObject<T>;
            // When V is a StoredObject<T>, the boolean result decides between the instance and
            // null. Otherwise the virtual LoadFromId runs and CreatedInDb decides.
            if (stored != null)
                return stored.LoadFromCustomFilter("[" + IdColName + "] = @id", new string[] { "@id" }, new object[] { id }, transaction) ? instance : null;
            instance.LoadFromId(id, transaction);
            return instance.CreatedInDb ? instance : null;
        }

        public static T LoadInstanceFromCustomFilter(string whereClause)
        {
            return LoadInstanceFromCustomFilter(whereClause, null);
        }

        public static T LoadInstanceFromCustomFilter(string whereClause, DataTransaction transaction)
        {
            T instance = new T();
            // A new T is built each time, and the returned value is null when no row matches.
            return instance.LoadFromCustomFilter(whereClause, transaction) ? instance : null;
        }

        /// <summary>
        /// L'instance du filtre donné, ses valeurs passées en paramètres (null devient NULL), ou null.
        /// </summary>
        public static T LoadInstanceFromCustomFilter(string whereClause, string[] paramNames, object[] paramValues)
        {
            T instance = new T();
            StoredObject<T> stored = instance as StoredObject<T>;
            // paramValues must not be null, because Array.ConvertAll throws ArgumentNullException
            // on a null array. When T is not a StoredObject<T>, null is returned without a query.
            return stored != null && stored.LoadFromCustomFilter(whereClause, paramNames, Array.ConvertAll(paramValues, v => v ?? DBNull.Value), null) ? instance : null;
        }

        /// <summary>
        /// L'objet lié d'identifiant id, ou null.
        /// </summary>
        protected V LoadLinkedInstanceFromId<V, W>(W id)
            where V : StoredObject<V, W>, new()
        {
            // default(W) counts as absent: 0 for an int key, Guid.Empty for a Guid key, and null
            // for a reference key. None of these cause a query.
            if (object.Equals(id, default(W)))
                return null;
            return StoredObject<V, W>.LoadInstanceFromId(id);
        }

        public static StoredObjectList<T> LoadAll()
        {
            // Defaults to no transaction, with the cache allowed.
            return LoadAll(null, true);
        }

        public static StoredObjectList<T> LoadAll(DataTransaction transaction)
        {
            return LoadAll(transaction, true);
        }

        public static StoredObjectList<T> LoadAll(DataTransaction transaction, bool useCache)
        {
            return DataManager.LoadAll<T>(transaction, useCache);
        }

        public static StoredObjectList<T> LoadCollection(string where, string orderBy)
        {
            return LoadCollection(where, orderBy, null);
        }

        public static StoredObjectList<T> LoadCollection(string where, string orderBy, DataTransaction transaction)
        {
            // where and orderBy are passed to DataManager as text.
            return DataManager.LoadAll<T>(where, orderBy, transaction);
        }

        /// <summary>
        /// Les objets du filtre donné, ses valeurs passées en paramètres (null devient NULL).
        /// </summary>
        public static StoredObjectList<T> LoadCollection(string where, string orderBy, string[] paramNames, object[] paramValues)
        {
            // The query is built with GetSelectQuery without TOP. As in the single-instance
            // overload, nulls become DBNull, and a null paramValues array throws.
            return DataManager.LoadCollection<T>(GetSelectQuery(where, orderBy, false), false, paramNames, Array.ConvertAll(paramValues, v => v ?? DBNull.Value), (IList<string>)null, null);
        }

        public static StoredObjectList<T> LoadCollection(string query, bool storedProcedure, string[] paramNames, object[] paramValues, string infosComplementairesColName)
        {
            return DataManager.LoadCollection<T>(query, storedProcedure, paramNames, paramValues, infosComplementairesColName);
        }

        public static StoredObjectList<T> LoadCollection(string query, bool storedProcedure, string[] paramNames, object[] paramValues, string infosComplementairesColName, DataTransaction transaction)
        {
            return DataManager.LoadCollection<T>(query, storedProcedure, paramNames, paramValues, infosComplementairesColName, transaction);
        }

        public static StoredObjectList<V> LoadCollection<V>(string query, bool storedProcedure, string[] paramNames, object[] paramValues, IList<string> infosComplementairesColName)
            where V : StoredObjectBase, new()
        {
            // Loads any stored type V, not only T, with the given query and no transaction.
            return DataManager.LoadCollection<V>(query, storedProcedure, paramNames, paramValues, infosComplementairesColName, null);
        }

        public static StoredObjectList<T> LoadCollection(string query, bool storedProcedure, string[] paramNames, object[] paramValues, IList<string> infosComplementairesColName, DataTransaction transaction)
        {
            return DataManager.LoadCollection<T>(query, storedProcedure, paramNames, paramValues, infosComplementairesColName, transaction);
        }

        /// <summary>
        /// Une page de pageSize objets à partir de startIndex ; totalNbOfResults reçoit le nombre total.
        /// </summary>
        public static StoredObjectList<T> LoadCollection(string query, bool storedProcedure, string[] paramNames, object[] paramValues, int startIndex, int pageSize, ref int totalNbOfResults, DataTransaction transaction)
        {
            // startIndex, pageSize and the total counter pass through to DataManager unchanged.
            return DataManager.LoadCollection<T>(query, storedProcedure, paramNames, paramValues, startIndex, pageSize, ref totalNbOfResults, transaction);
        }

        public static V LoadInstanceFromCustomFilter<V>(string whereClause)
            where V : T, new()
        {
            V instance = new V();
            // Uses V's virtual LoadFromCustomFilter and never the cache.
            return instance.LoadFromCustomFilter(whereClause, null) ? instance : null;
        }

        /// <summary>
        /// Chaîne de connexion de la table de T.
        /// </summary>
        protected System.Configuration.ConnectionStringSettings ConnectionString
        {
            // Read from DataManager on every access.
            get { return DataManager.GetConnectionString(typeof(T)); }
        }

        /// <summary>
        /// Exécute une commande (ou une procédure stockée) sur la base de T ; rend la valeur de la première colonne.
        /// </summary>
        public object ExecuteCommand(string sqlCommand, bool storedProcedure, string[] paramNames, IList paramValues)
        {
            // Always runs on T's connection string, without a transaction.
            return DataManager.ExecuteCommand(sqlCommand, storedProcedure, paramNames, paramValues, null, DataManager.GetConnectionString(typeof(T)));
        }

        /// <summary>
        /// ExecuteCommand sur un thread du pool ; une erreur est seulement journalisée.
        /// </summary>
        public void ExecuteCommandAsync(string sqlCommand, bool storedProcedure, string[] paramNames, IList paramValues)
        {
            // Returns at once, and the command's result is dropped. The closure captures
            // paramNames and paramValues by reference, so changes the caller makes to them before
            // the worker runs are seen by the worker.
            System.Threading.ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    ExecuteCommand(sqlCommand, storedProcedure, paramNames, paramValues);
                }
                catch (Exception ex)
                {
                    Log.Write("Ralbenex.Common.Data", ex);
                }
            });
        }

        public StoredObjectList<U> LoadCollection<U>(string foreignKeyName, string where, string orderBy) where U : StoredObjectBase, new()
        {
            // Same as the four-argument overload, with no transaction.
            return LoadCollection<U>(foreignKeyName, where, orderBy, null);
        }

        /// <summary>
        /// L'objet lié d'identifiant id (null, ou une marque d'absence : MinValue, Guid.Empty), ou null.
        /// </summary>
        protected V LoadLinkedInstanceFromId<V>(object id) where V : StoredObjectBase, new()
        {
            // Besides null, the absence markers are Guid.Empty and the MinValue of long, int and
            // short. An int id of 0 is not a marker here, unlike in the default(W) overload, so it
            // still triggers a query.
            if (id == null || (id is Guid && (Guid)id == Guid.Empty) || (id is long && (long)id == long.MinValue)
                || (id is int && (int)id == int.MinValue) || (id is short && (short)id == short.MinValue))
                return null;
            V instance = new V();
            // Calls V's own virtual LoadFromId; CreatedInDb then tells whether a row was found.
            instance.LoadFromId(id);
            return instance.CreatedInDb ? instance : null;
        }

        /// <summary>
        /// Save dans une transaction propre, validée, ou annulée si une erreur survient.
        /// </summary>
        public void SaveInTransaction()
        {
            // Runs the same steps as the parameterless Save.
            DataTransaction transaction = new DataTransaction();
            transaction.BeginTransaction();
            try
            {
                Save(transaction);
                transaction.CommitTransaction();
            }
            catch
            {
                // The rollback undoes only database work. Fields that Save already changed, such
                // as Id, CreatedInDb and the dates, keep their new values, and the original
                // exception is rethrown with its stack trace.
                transaction.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Delete dans une transaction propre, validée, ou annulée si une erreur survient.
        /// </summary>
        public void DeleteInTransaction()
        {
            DataTransaction transaction = new DataTransaction();
            transaction.BeginTransaction();
            try
            {
                // Unlike Delete(), which passes no transaction, this call passes one of its own.
                Delete(transaction);
                transaction.CommitTransaction();
            }
            catch
            {
                transaction.RollbackTransaction();
                throw;
            }
        }

        public static int Count(string where)
        {
            // The where text is passed through to DataManager.
            return DataManager.Count<T>(where);
        }

        public static int Count(string where, DataTransaction transaction)
        {
            return DataManager.Count<T>(where, transaction);
        }

        public static int CountAll()
        {
            return DataManager.CountAll<T>();
        }

        public static void DeleteCollection(string where)
        {
            DeleteCollection(where, null);
        }

        /// <summary>
        /// Supprime en base tous les T qui répondent au filtre.
        /// </summary>
        public static void DeleteCollection(string where, DataTransaction transaction)
        {
            // A null or empty where produces no WHERE clause and so deletes every row of the
            // table. Instances already loaded in memory keep their CreatedInDb flag.
            string query = "DELETE FROM " + DataManager.GetTableName(typeof(T)) + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where);
            DataManager.ExecuteCommand(query, false, null, null, null, DataManager.GetConnectionString(typeof(T)), transaction);
            // The whole cache of T is cleared, not just the matching rows.
            if (CacheManager.UseCacheForClass<T>())
                CacheManager.ClearCache<T>();
        }

        /// <summary>
        /// Les objets U dont la clé étrangère (par défaut la colonne Id de T) vaut l'identifiant de cet objet.
        /// </summary>
        public StoredObjectList<U> LoadCollection<U>() where U : StoredObjectBase, new()
        {
            // T's id column name is used as the foreign key column in U's table: with id
            // "IdClient", the filter becomes WHERE [IdClient] = @parentId.
            return LoadCollection<U>(IdColName);
        }

        public StoredObjectList<U> LoadCollection<U>(string foreignKeyName) where U : StoredObjectBase, new()
        {
            return LoadCollection<U>(foreignKeyName, null, null, null);
        }

        public override StoredObjectList<U> LoadCollection<U>(string foreignKeyName, string where, string orderBy, DataTransaction transaction)
        {
            StoredObjectList<U> list;
            // An unsaved object, a null Id, or DontLazyLoad gives an empty list and no query. The
            // list is still attached to this object.
            if (Id == null || !_createdInDb || _dontLazyLoad)
                list = new StoredObjectList<U>();
            else
            {
                // Selects U's id column plus the columns U loads at instantiation. An extra where
                // is ANDed inside parentheses, so an OR inside it stays within the foreign-key
                // filter; for example, "Actif = 1" gives "... WHERE [IdClient] = @parentId AND
                // (Actif = 1)".
                string query = "SELECT [" + DataManager.GetIdColName(typeof(U)) + "]";
                foreach (string col in DataManager.GetColNamesForPropertiesLoadedOnObjectInstanciation(typeof(U)))
                    query += ", [" + col + "]";
                query += " FROM " + DataManager.GetTableName(typeof(U)) + " WHERE [" + foreignKeyName + "] = @parentId"
                    + (string.IsNullOrEmpty(where) ? "" : " AND (" + where + ")") + (string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY " + orderBy);
                list = DataManager.LoadCollection<U>(query, false, new string[] { "@parentId" }, new object[] { Id }, (IList<string>)null, transaction);
            }
            // The list records its foreign key, parent, parent id and filters.
            return Attach(list, foreignKeyName, where, orderBy);
        }

        public override StoredObjectList<U> CreateCollection<U>(string foreignKeyName)
        {
            // The list is empty and no query runs, whatever the state of this object.
            return Attach(new StoredObjectList<U>(), foreignKeyName, null, null);
        }

        private StoredObjectList<U> Attach<U>(StoredObjectList<U> list, string foreignKeyName, string where, string orderBy) where U : StoredObjectBase, new()
        {
            // The assignments below go through the IStoredObjectList view of the list.
            IStoredObjectList sol = list;
            sol.ForeignKeyName = foreignKeyName;
            sol.ParentObject = this;
            // Null for an unsaved parent; EnsureChildCollectionsParentId fills it in later.
            sol.ParentId = Id;
            sol.WhereClause = where;
            sol.OrderByClause = orderBy;
            return list;
        }

        /// <summary>
        /// Nombre d'objets U liés à cet objet par la colonne Id de T.
        /// </summary>
        protected int CountLinkedCollItems<U>() where U : StoredObjectBase, new()
        {
            // Returns 0 without a query for an object that is not in the database or has no Id.
            if (Id == null || !_createdInDb)
                return 0;
            // Uses T's id column name as the foreign key in U's table, run on U's connection
            // string with no transaction.
            object count = DataManager.LoadSingleValue("SELECT COUNT(*) FROM " + DataManager.GetTableName(typeof(U)) + " WHERE [" + IdColName + "] = @parentId",
                false, new string[] { "@parentId" }, new object[] { Id }, DataManager.GetConnectionString(typeof(U)));
            // A null result counts as 0.
            return count == null ? 0 : Convert.ToInt32(count);
        }
        #endregion

        #region Enregistrement
        public override void Save()
        {
            // Save always runs inside a transaction of its own, which is committed only when the
            // whole graph has been saved.
            DataTransaction transaction = new DataTransaction();
            transaction.BeginTransaction();
            try
            {
                Save(transaction);
                transaction.CommitTransaction();
            }
            catch
            {
                transaction.RollbackTransaction();
                throw;
            }
        }

        public override void SaveAsync()
        {
            // Returns immediately. Completion is signalled only by SaveCompleted, which is raised
            // on the pool thread.
            System.Threading.ThreadPool.QueueUserWorkItem(o => Save());
        }

        /// <summary>
        /// INSERT si l'objet n'est pas en base, UPDATE s'il est modifié ; puis les objets et listes liés
        /// enregistrés avec lui. SaveCompleted est levé à la fin.
        /// </summary>
        public override void Save(DataTransaction transaction)
        {
            // The check runs before any database work.
            if (_saveUnAuthorized)
                throw new Exception("L'objet ne peut être enregistré en base. Vérifier que cet objet n'a pas été chargé par EntityFramework. Si c'est le cas, vous devez appeler la méthode AllowSave au préalable.");
            // With a StorageInfo attribute whose Save is false, this object's row is not written,
            // but linked objects and lists are still saved. With no attribute at all, the row is
            // written.
            StorageInfoAttribute storage = (StorageInfoAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(StorageInfoAttribute), true);
            bool saveRow = storage == null || storage.Save;

            // Les objets liés d'abord : leur identifiant va dans les colonnes de cet objet.
            List<PropertyInfo> linked = DataManager.GetSavedStoredObjectProperties(typeof(T));
            // Parallel to linked: entry i names the property of T that receives the id of linked
            // object i.
            string[] linkedSources = DataManager.GetSourcesForSavedStoredObjectProperties(typeof(T));
            for (int i = 0; i < linked.Count; i++)
            {
                StoredObjectBase child;
                using (new DontLazyLoadHelper(this))
                    child = linked[i].GetValue(this, null) as StoredObjectBase;
                // Null children, and children that are in the database and unmodified, are
                // skipped. A child that is new or modified is saved in the same transaction.
                if (child == null || (!child.IsModified && child.CreatedInDb))
                    continue;
                child.Save(transaction);
                // A missing or empty source name leaves no id to copy.
                PropertyInfo source = string.IsNullOrEmpty(linkedSources[i]) ? null : typeof(T).GetProperty(linkedSources[i]);
                // Written only when the value differs, after conversion to the property's type;
                // for example, a child Id of long 42 becomes 42 in an int property. A setter that
                // calls NotifyChange marks this object modified, which lets the row write below
                // run.
                if (source != null && source.CanWrite && !object.Equals(source.GetValue(this, null), child.Id))
                    source.SetValue(this, FromDb(child.Id, source.PropertyType), null);
            }

            // An unmodified object that is already in the database skips the row write, but its
            // lists are still saved and SaveCompleted is still raised.
            if (saveRow && (!_createdInDb || _isModified))
            {
                DataTransactionEventArgs e = new DataTransactionEventArgs(transaction) { TypeRequete = _createdInDb ? TypeRequete.MiseAJour : TypeRequete.Création };
                OnValidateBeforeSave(e);
                // Cancel returns before the lists are saved and before SaveCompleted. Linked
                // objects already saved stay saved within the transaction.
                if (e.Cancel)
                    return;
                // The SqlCommand is only a carrier: its text and parameters are copied into arrays
                // and executed by DataManager. For a Guid key, GetInsertCommand has already set Id
                // by the time the arguments below are evaluated.
                SqlCommand command = _createdInDb ? GetUpdateCommand() : GetInsertCommand();
                string[] names = new string[command.Parameters.Count];
                object[] values = new object[command.Parameters.Count];
                List<Type> types = new List<Type>();
                for (int i = 0; i < names.Length; i++)
                {
                    names[i] = command.Parameters[i].ParameterName;
                    values[i] = command.Parameters[i].Value;
                    // Parameter() has already turned null into DBNull, so a missing value is
                    // recorded with type object.
                    types.Add(command.Parameters[i].Value == null || command.Parameters[i].Value is DBNull ? typeof(object) : command.Parameters[i].Value.GetType());
                }
                // "@newId" is requested only when inserting with no Id, matching the "SET @newId =
                // SCOPE_IDENTITY()" that GetInsertCommand appends in that case.
                object newId = DataManager.ExecuteCommand(command.CommandText, false, names, new ArrayList(values), types,
                    _createdInDb || Id != null ? null : "@newId", SqlDbType.Variant, DataManager.GetConnectionString(typeof(T)), transaction);
                // SCOPE_IDENTITY returns a decimal. FromDb converts it to the id type, for example
                // 57m becomes 57 for an int key; with no known id type, the decimal is kept.
                if (!_createdInDb && Id == null && newId != null && !(newId is DBNull))
                    Id = FromDb(newId, DataManager.GetIdColType(typeof(T)) ?? typeof(object));
                _createdInDb = true;
                _isModified = false;
                // Taken after GetSavedValues has stamped the dates, so the snapshot includes them.
                RefreshOriginalValues();
                // The cache is updated before the transaction commits.
                if (CacheManager.UseCacheForClass<T>())
                    CacheManager.AddToCache<T>(this as T);
                // Runs inside the transaction, before the child lists are saved.
                OnAfterSave(e);
            }

            // Puis les listes liées, avec l'identifiant de cet objet comme clé étrangère.
            EnsureChildCollectionsParentId();
            // Each list is saved in the same transaction; lists whose getter returns null are
            // skipped.
            foreach (PropertyInfo pi in DataManager.GetSavedStoredObjectListProperties(typeof(T)))
            {
                IStoredObjectList list;
                using (new DontLazyLoadHelper(this))
                    list = pi.GetValue(this, null) as IStoredObjectList;
                if (list != null)
                    list.Save(transaction);
            }

            // Raised whether or not the row was written, but never after a Cancel.
            if (SaveCompleted != null)
                SaveCompleted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Colonnes enregistrées de T avec leur valeur ; les dates de création et de modification sont posées ici.
        /// </summary>
        private List<KeyValuePair<string, object>> GetSavedValues(bool insert)
        {
            // One local timestamp is used for both dates, so on an insert the creation and
            // modification dates are identical.
            DateTime now = DateTime.Now;
            string dateCreationCol = DataManager.GetDateCreationColName(typeof(T));
            string dateModifCol = DataManager.GetDateDerniereModifColName(typeof(T));
            // The creation date is set only on insert; the modification date is set on every
            // write.
            if (insert && dateCreationCol != null)
                _dateCreation = now;
            if (dateModifCol != null)
                _dateDerniereModif = now;

            List<KeyValuePair<string, object>> result = new List<KeyValuePair<string, object>>();
            // This save list is parallel to its column names, just as the load lists are.
            string[] colNames = DataManager.GetColNamesForPropertiesLoadedOnObjectInstanciationForSave(typeof(T));
            List<PropertyInfo> properties = DataManager.GetPropertiesLoadedOnObjectInstanciationForSave(typeof(T));
            for (int i = 0; i < properties.Count; i++)
                result.Add(new KeyValuePair<string, object>(colNames[i], GetPropertyValueCore(properties[i])));
            // The date columns are appended after the regular columns.
            if (dateCreationCol != null && insert)
                result.Add(new KeyValuePair<string, object>(dateCreationCol, _dateCreation));
            if (dateModifCol != null)
                result.Add(new KeyValuePair<string, object>(dateModifCol, _dateDerniereModif));
            return result;
        }

        private static SqlParameter Parameter(string name, object value)
        {
            // A null becomes DBNull.Value, so the column is written as NULL.
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        /// <summary>
        /// INSERT de l'objet. Un identifiant Guid vide est tiré ici ; un identifiant numérique vide
        /// est celui que la base attribue (SCOPE_IDENTITY, rendu dans @newId).
        /// </summary>
        protected SqlCommand GetInsertCommand()
        {
            // A Guid id is drawn here, on the client; an id of any other type stays null and is
            // assigned by the database.
            if (Id == null && DataManager.GetIdColType(typeof(T)) == typeof(Guid))
                Id = Guid.NewGuid();
            SqlCommand command = new SqlCommand();
            List<string> cols = new List<string>();
            List<string> values = new List<string>();
            // The id column is listed only when an Id is known.
            if (Id != null)
            {
                cols.Add("[" + IdColName + "]");
                values.Add("@id");
                command.Parameters.Add(Parameter("@id", Id));
            }
            // Parameters are named @p0, @p1 and so on, in the order of GetSavedValues; for
            // example: INSERT INTO t ([Id], [Nom], [DateCreation]) VALUES (@id, @p0, @p1).
            int n = 0;
            foreach (KeyValuePair<string, object> v in GetSavedValues(true))
            {
                cols.Add("[" + v.Key + "]");
                values.Add("@p" + n);
                command.Parameters.Add(Parameter("@p" + n++, v.Value));
            }
            command.CommandText = "INSERT INTO " + DataManager.GetTableName(typeof(T)) + " (" + string.Join(", ", cols.ToArray()) + ") VALUES (" + string.Join(", ", values.ToArray()) + ")"
                + (Id == null ? "; SET @newId = SCOPE_IDENTITY()" : "");
            return command;
        }

        /// <summary>
        /// UPDATE des colonnes de l'objet sur son identifiant.
        /// </summary>
        protected SqlCommand GetUpdateCommand()
        {
            // Every saved column is written, not only the changed ones, and @id is added last; for
            // example: UPDATE t SET [Nom] = @p0, [DateDerniereModif] = @p1 WHERE [Id] = @id.
            SqlCommand command = new SqlCommand();
            List<string> sets = new List<string>();
            int n = 0;
            foreach (KeyValuePair<string, object> v in GetSavedValues(false))
            {
                sets.Add("[" + v.Key + "] = @p" + n);
                command.Parameters.Add(Parameter("@p" + n++, v.Value));
            }
            command.Parameters.Add(Parameter("@id", Id));
            command.CommandText = "UPDATE " + DataManager.GetTableName(typeof(T)) + " SET " + string.Join(", ", sets.ToArray()) + " WHERE [" + IdColName + "] = @id";
            return command;
        }

        /// <summary>
        /// Avant l'écriture de la ligne : une exception ou Cancel l'empêche.
        /// </summary>
        protected virtual void OnValidateBeforeSave(DataTransactionEventArgs e)
        {
        }

        /// <summary>
        /// Called after the row is written and the cache updated, before the child lists are saved
        /// and before the commit.
        /// </summary>
        protected virtual void OnAfterSave(DataTransactionEventArgs e)
        {
        }

        /// <summary>
        /// Called only for an object that is in the database and has an Id. Cancel skips both the
        /// delete and DeleteCompleted.
        /// </summary>
        protected virtual void OnValidateBeforeDelete(DataTransactionEventArgs e)
        {
        }

        /// <summary>
        /// Called after the row is deleted and removed from the cache.
        /// </summary>
        protected virtual void OnAfterDelete(DataTransactionEventArgs e)
        {
        }
        #endregion

        #region Suppression
        public override void Delete()
        {
            // Runs with no transaction.
            Delete(null);
        }

        /// <summary>
        /// DELETE de l'objet sur son identifiant (rien en base pour un objet qui n'y est pas), puis DeleteCompleted.
        /// </summary>
        public override void Delete(DataTransaction transaction)
        {
            if (_saveUnAuthorized)
                throw new Exception("L'objet ne peut être supprimé en base. Vérifier que cet objet n'a pas été chargé par EntityFramework. Si c'est le cas, vous devez appeler la méthode AllowSave au préalable.");
            // For an object that is not in the database, or has no Id, there is no database call
            // and no hook, but CreatedInDb is still reset and DeleteCompleted is still raised.
            if (_createdInDb && Id != null)
            {
                DataTransactionEventArgs e = new DataTransactionEventArgs(transaction) { TypeRequete = TypeRequete.Suppression };
                OnValidateBeforeDelete(e);
                if (e.Cancel)
                    return;
                // Deletes only this row, by id; the linked lists are not deleted here.
                DataManager.Delete<T>(Id, transaction);
                if (CacheManager.UseCacheForClass<T>())
                    CacheManager.RemoveFromCache<T>(this as T);
                OnAfterDelete(e);
            }
            // Id is kept, so a later Save emits an INSERT that includes that same id.
            _createdInDb = false;
            if (DeleteCompleted != null)
                DeleteCompleted(this, EventArgs.Empty);
        }
        #endregion

        #region Rechargement
        public override void Reload()
        {
            Reload(null);
        }

        public override void Reload(DataTransaction transaction)
        {
            Reload(false, false, transaction);
        }

        public override void Reload(bool clearCollections, bool reloadStoredObjectProperties)
        {
            Reload(clearCollections, reloadStoredObjectProperties, null);
        }

        /// <summary>
        /// Relit les colonnes de l'objet ; les listes et objets liés sont remis à null pour être relus au prochain accès.
        /// </summary>
        public override void Reload(bool clearCollections, bool reloadStoredObjectProperties, DataTransaction transaction)
        {
            // An object without an Id is not reloaded.
            if (Id == null)
                return;
            // When the row no longer exists, the fields and CreatedInDb are left as they were.
            LoadFromId(Id, transaction);
            using (DisableChangeTracking.DisableForCurrentThread())
            {
                // Properties without a setter keep their current value.
                if (clearCollections)
                    foreach (PropertyInfo pi in DataManager.GetStoredObjectListProperties(typeof(T)))
                        if (pi.CanWrite)
                            pi.SetValue(this, null, null);
                if (reloadStoredObjectProperties)
                    foreach (PropertyInfo pi in DataManager.GetStoredObjectProperties(typeof(T)))
                        if (pi.CanWrite)
                            pi.SetValue(this, null, null);
            }
            // The modified flag is cleared even when no row was found.
            _isModified = false;
        }
        #endregion

        #region Clonage
        /// <summary>
        /// Copie de l'objet ; sans l'identifiant, la copie est un nouvel objet à créer en base.
        /// </summary>
        public virtual T Clone(bool clonerIdentifiant, bool clonerEnProfondeur)
        {
            // The two flags are passed to CloneUtil as they are.
            return CloneUtil.Clone<T>(this, clonerIdentifiant, clonerEnProfondeur);
        }
        #endregion
    }
}
