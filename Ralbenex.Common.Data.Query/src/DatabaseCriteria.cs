/*
 * Builds a query description: a tree of ICriteria filters joined by AND/OR, an order-by list, a
 * group-by field collection, an optional list of columns to fetch, fetch and optimize flags, and
 * custom SQL fragments. Static helpers read the IL of delegates and getters through
 * MethodBodyReader. They map properties of DatabaseItem types to column bindings through Mapping.
 * ToSqlString renders only the filter tree, while Sort and Grouping render their own parts in the
 * Access dialect. Most mutators return this so calls can be chained; Where replaces the filter,
 * whereas AddFilter and AddOrFilter wrap the existing one.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections.Generic;
using System.Data;
namespace Ralbenex.Common.Data
{
    public class DatabaseCriteria : ISqlConvertible
    {
        #region fields
        /// <summary>
        /// Root of the filter tree; null means no filter and renders as an empty string.
        /// </summary>
        protected internal ICriteria _where;
        /// <summary>
        /// Stays null until SetFetchableProperties collects at least one binding.
        /// </summary>
        ICollection<string> _fetchableFields;
        /// <summary>
        /// Replaced by OrderBy and by the Sort setter; null means no ordering.
        /// </summary>
        protected internal OrderByParameters _orderBy;
        internal FieldCollection _groupBy;
        /// <summary>
        /// These three strings are only stored and returned by CustomData, CustomFromClause and
        /// InnerJoin; ToSqlString here does not use them.
        /// </summary>
        string _customData;
        string _customTables;
        string _customInnerJoin;
        #endregion

        #region methods

        #region static methods

        /// <summary>
        /// Resolves the column binding of the property read by func, with alias removal turned on.
        /// </summary>
        public static string GetSqlFieldName<T>(Function<T,object> func)
        {
            return GetSqlFieldName(func, true);
        }

        internal static string GetPropertyBinding<T>(string propertyName)
        {
            return GetPropertyBinding<T>(propertyName, true);
        }
        /// <summary>
        /// Non-public instance properties are found too, but GetGetMethod() with no argument
        /// returns only a public getter, so a property with a non-public getter yields
        /// string.Empty, as does an unknown name. The binding is looked up on the getter's
        /// declaring type, so an inherited property maps through its base class.
        /// </summary>
        internal static string GetPropertyBinding<T>(string propertyName, bool removeAlias)
        {
            PropertyInfo propertyInfo = typeof(T).GetProperty(
                propertyName,
                BindingFlags.Instance | BindingFlags.Public |
                BindingFlags.NonPublic);

            if (propertyInfo != null)
            {
                MethodInfo miGetter = propertyInfo.GetGetMethod();
                if (miGetter != null)
                    return Mapping.GetMethodBinding(miGetter.DeclaringType, miGetter, removeAlias);
            }

            return string.Empty;
        }

        /// <summary>
        /// Scans the compiled IL of keySelector for the first call to a getter declared on a
        /// DatabaseItem type. For x =&gt; x.Address.City the IL holds get_Address followed by
        /// get_City. The backing fields of both getters are joined as "field1.field2" and looked up
        /// with Mapping.GetFieldBinding. If that gives nothing, mi has already been moved to the
        /// inner getter, so the fallback binds get_City instead of get_Address.
        /// </summary>
        protected internal static string GetSqlFieldName(Delegate keySelector, bool removeAlias)
        {
            MethodBodyReader r = new MethodBodyReader(keySelector.Method);

            // The cap of 8 instructions keeps the selector to a plain property access; a longer
            // lambda throws before any lookup.
            if (r.instructions.Count > 8)
                throw new Exception("Expression trop longue. Ne doit contenir que le nom d'une property.");
            for (int i = 0; i < r.instructions.Count; i++)
            {
                var instruction = r.instructions[i];
                if (instruction.Operand is MethodInfo)
                {
                    MethodInfo mi = (MethodInfo)instruction.Operand;
                    if (typeof(DatabaseItem).IsAssignableFrom(mi.DeclaringType))
                    {
                        //I use the string replace to have code compatible with .NET2
                        string propertyName = mi.Name.Replace("get_", "");
                        // The name only changes when it contains "get_", so setters and ordinary
                        // methods on DatabaseItem are skipped and the scan goes on.
                        if (propertyName != mi.Name)
                        {
                            Type t = mi.DeclaringType;
                            ILInstruction nextinstruction = r.instructions[i + 1];
                            if (nextinstruction.Operand is MethodInfo)
                            { 
                                //handle inner properties mapping
                                FieldInfo fi = GetMethodFieldInfo(mi, mi.DeclaringType);
                                mi = nextinstruction.Operand as MethodInfo;
                                FieldInfo fi2 = GetMethodFieldInfo(mi, mi.DeclaringType);
                                if (fi != null && fi2 != null)
                                {
                                    string fieldName = fi.Name + "." + fi2.Name;
                                    string binding = Mapping.GetFieldBinding(t, fieldName);
                                    if (!string.IsNullOrEmpty(binding))
                                        return binding;
                                }
                            }

                            // Here mi is the original getter when the next instruction is not a
                            // method call, or the inner getter when the nested field lookup
                            // failed.
                            return Mapping.GetMethodBinding(mi.DeclaringType, mi, removeAlias);
                        }
                        
                    }
                }
            }

            // Reached when no DatabaseItem getter appears in the selector.
            throw new Exception("Champ introuvable");
        }

        /// <summary>
        /// Unlike GetSqlFieldName, this has no length cap and collects every method call on a
        /// DatabaseItem type, so x =&gt; new { x.A, x.B } yields the bindings of both. A method may
        /// map to several columns. Duplicates are dropped in first-seen order.
        /// </summary>
        protected internal static List<string> GetFieldList(Delegate selector)
        {
            List<string> result = new List<string>();

            MethodBodyReader r = new MethodBodyReader(selector.Method);

            for (int i = 0; i < r.instructions.Count; i++)
            {
                var instruction = r.instructions[i];
                if (instruction.Operand is MethodInfo)
                {
                    MethodInfo mi = (MethodInfo)instruction.Operand;
                    if (typeof(DatabaseItem).IsAssignableFrom(mi.DeclaringType))
                    {
                        
                        //I use the string replace to have code compatible with .NET2
                        string propertyName = mi.Name.Replace("get_", "");
                        // The name is not checked for "get_" here, so any DatabaseItem method with
                        // no binding, getter or not, makes the next check throw.
                        string[] t = Mapping.GetMethodBindings(mi.DeclaringType, mi);
                        if (t == null || t.Length == 0)
                        {
                            throw new Exception(propertyName + " binding not found");
                        }
                        foreach (string s in t)
                            if (!result.Contains(s))
                                result.Add(s);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first field operand in the getter's IL whose declaring type is exactly t. A
        /// field declared on a base type does not match. The result is null when the getter never
        /// loads such a field.
        /// </summary>
        protected internal static FieldInfo GetMethodFieldInfo(MethodInfo mi, Type t)
        {
            MethodBodyReader mr = new MethodBodyReader(mi);
            foreach (ILInstruction instruction in mr.instructions)
            {
                FieldInfo result = instruction.Operand as FieldInfo;
                if (result != null && result.DeclaringType == t)
                    return result;
            }

            return null;
        }

        /// <summary>
        /// Derives primary-key column names from the IL of a non-public instance method named
        /// DBExchange on t. Each string literal load becomes the pending name, and the next call
        /// whose name starts with DB_PrimaryKey records it. Example: a load of "ID" followed by a
        /// DB_PrimaryKey call yields ["ID"]. Returns an empty array when t has no such method.
        /// </summary>
        protected static string[] GetPrimaryKeyMapping(Type t)
        {
            List<string> result = new List<string>();
            MethodInfo mi = t.GetMethod("DBExchange", BindingFlags.Instance | BindingFlags.NonPublic);
            if (mi != null)
            {

                string fieldName = null;

                MethodBodyReader mr = new MethodBodyReader(mi);

                foreach (var instruction in mr.instructions)
                {
                    // A string operand with FlowControl.Next is a string load; a later load
                    // replaces a pending name that no key call has claimed yet.
                    if (instruction.Code.FlowControl == System.Reflection.Emit.FlowControl.Next
                        && instruction.Operand is string)
                        fieldName = (string)instruction.Operand;
                    else
                      
                        if (!string.IsNullOrEmpty(fieldName))
                    {
                        MethodInfo operandMi = instruction.Operand as MethodInfo;
                        if (operandMi != null)
                        {
                            if (operandMi.Name.IndexOf("DB_PrimaryKey") == 0)
                            {
                                if (!result.Contains(fieldName))
                                    result.Add(fieldName);

                                // Resetting the pending name means one literal is counted for at
                                // most one key call.
                                fieldName = null;
                            }
                        }
                    }
                }
                
            }
            return result.ToArray();
        }

        #endregion

        public DatabaseCriteria SetFetchableProperties(string[] properties, Type t)
        {
            return SetFetchableProperties(properties, t, true);
        }

        /// <summary>
        /// Fills FetchableFields with primary-key columns first, when includePrimaryKeys is set,
        /// then the bindings of each named property, without duplicates. An unknown name or a
        /// missing public getter throws. A property whose getter is declared on a base type of t is
        /// skipped without error. The variable named miSetter holds the getter.
        /// </summary>
        public DatabaseCriteria SetFetchableProperties(string[] properties, Type t, bool includePrimaryKeys)
        {
            List<string> result = new List<string>();

            if (includePrimaryKeys)
            {
                foreach (string s in GetPrimaryKeyMapping(t))
                    result.Add(s);
            }

            foreach (string property in properties)
            {
                PropertyInfo pi = t.GetProperty(property,
                BindingFlags.Instance | BindingFlags.Public |
                BindingFlags.NonPublic);

                if (pi == null)
                    throw new Exception(property + " binding not found");

                MethodInfo miSetter = pi.GetGetMethod();
                if (miSetter == null)
                    throw new Exception(property + " binding not found");

                if (miSetter.DeclaringType == t)
                {
                    string propertyName = miSetter.Name.Replace("get_", "");
                    if (propertyName != miSetter.Name)
                    {
                        string[] fieldBindigs = Mapping.GetMethodBindings(t, miSetter);
                        if (fieldBindigs == null || fieldBindigs.Length == 0)
                        {
                            throw new Exception(propertyName + " binding not found");
                        }

                        foreach (string s in fieldBindigs)
                            if (!result.Contains(s))
                                result.Add(s);
                    }
                }
            }
            // When nothing was collected, neither FetchableFields nor OptimizeMode changes.
            if (result.Count > 0)
            {
                //read-only performance optimization
                OptimizeMode = CriteriaOptimizeMode.Readonly;
                FetchableFields = result.ToArray();
            }

            return this;
        }


        #region construction

        /// <summary>
        /// le filtre renvoyé n'est pas modifiable par la base de données
        /// il ne représente donc pas les modifications apportées par les autres
        /// utilisateurs à la base.
        /// </summary>
        public static DatabaseCriteria Default
        {
            get
            {
                // Each access builds a new instance, so changes to one Default result never reach
                // another.
                return CreateDefaultCriteria(false);
            }
        }

        public static DatabaseCriteria ReadOnly
        {
            get
            {
                return new DatabaseCriteria(CriteriaOptimizeMode.Readonly);
            }
        }

        /// <summary>
        /// Passing true sets OptimizeForDisplay and Readonly; false gives the same state as the
        /// parameterless constructor.
        /// </summary>
        public static DatabaseCriteria CreateDefaultCriteria(bool ReadOnlyOptimizedForDisplay)
        {
            DatabaseCriteria sqlFilter = new DatabaseCriteria();
            if (ReadOnlyOptimizedForDisplay)
            {
                sqlFilter.FetchOptions = CriteriaFetchOptions.OptimizeForDisplay;
                sqlFilter.OptimizeMode = CriteriaOptimizeMode.Readonly;
            }
            return sqlFilter;
        }

        private CriteriaFetchOptions fetchoptions = CriteriaFetchOptions.Normal;
        private CriteriaOptimizeMode optimizeMode = CriteriaOptimizeMode.None;

        private bool distinct = false;

        public DatabaseCriteria()
        {
        }

        public DatabaseCriteria(CriteriaFetchOptions options)
        {
            fetchoptions = options;
        }

        public DatabaseCriteria(CriteriaOptimizeMode optimizemode)
        {
            optimizeMode = optimizemode;
        }

        public DatabaseCriteria(CriteriaOptimizeMode optimizemode, CriteriaFetchOptions options)
        {
            fetchoptions = options;
            optimizeMode = optimizemode;
        }

        public DatabaseCriteria(string filter)
        {
            // The text goes through AddFilter(string) and is wrapped by Criteria.SqlQuery as a raw
            // SQL part.
            AddFilter(filter);
        }

        public DatabaseCriteria(string filter, string sort)
        {
            AddFilter(filter);
            // The sort text is parsed by the Sort setter into an OrderByParameters chain.
            Sort = sort;
        }
        #endregion

        #region méthodes
        public virtual DatabaseCriteria Where(string field, object value)
        {
            return Where(field, value, CompareMode.Equals);
        }

        /// <summary>
        /// Replaces any existing filter rather than combining with it. For NotNullOrEmpty and
        /// NullOrEmpty the value is ignored.
        /// </summary>
        public virtual DatabaseCriteria Where(string field, object value, CompareMode operation)
        {
            if (operation == CompareMode.NotNullOrEmpty)
                _where = Criteria.Not(new NullOrEmptyCriteria(field));
            else if (operation == CompareMode.NullOrEmpty)
                _where = new NullOrEmptyCriteria(field);
            else
            {
                _where = new FieldValueCriteria(field, value, operation);
            }
            return this;
        }

        public virtual DatabaseCriteria Where(ICriteria filter)
        {
            _where = filter;
            return this;
        }

        public DatabaseCriteria AsReadOnly()
        {
            OptimizeMode = CriteriaOptimizeMode.Readonly;
            return this;
        }

        public DatabaseCriteria SetFetchOptions(CriteriaFetchOptions options)
        {
            FetchOptions = options;
            return this;
        }

        /// <summary>
        /// The first call only sets the filter; later calls nest it on the left, so A, B, C gives
        /// ((A AND B) AND C).
        /// </summary>
        public DatabaseCriteria AddFilter(ICriteria filter)
        {
            if (_where == null)
                return Where(filter);
            else
            {
                _where = new LogicalCriteria(_where, filter, LogicalOperation.And);
                return this;
            }
        }


        /// <summary>
        /// Nests the same way as AddFilter, so AddFilter(A), AddOrFilter(B), AddFilter(C) gives ((A
        /// OR B) AND C), applied strictly left to right.
        /// </summary>
        public DatabaseCriteria AddOrFilter(ICriteria filter)
        {
            if (_where == null)
                return Where(filter);
            else
            {
                _where = new LogicalCriteria(_where, filter, LogicalOperation.Or);
                return this;
            }
        }

        #endregion

        #region ISqlConvertible Members

        public string ToSqlString()
        {
            return (this as ISqlConvertible).ToSqlString(DatabaseLanguage.Access, null);
        }

        /// <summary>
        /// Only the filter tree is rendered; ordering, grouping, Distinct, the row limit and the
        /// custom fragments are not part of this string.
        /// </summary>
        public string ToSqlString(DatabaseLanguage dialect, IDbCommand command)
        {
            string result = "";
            if (_where != null)
                result = _where.ToSqlString(dialect, command);

            return result;
        }

        #endregion

        #region properties

        public ICollection<string> FetchableFields
        {
            get
            {
                // With no fields set, each read returns a new empty list that is not stored, so
                // adding to it leaves the criteria unchanged.
                if (_fetchableFields == null)
                    return new List<string>();
                
                return _fetchableFields;
            }
            internal set
            {
                _fetchableFields = value;
            }
        }

        public CriteriaFetchOptions FetchOptions
        {
            get { return fetchoptions; }
            set { fetchoptions = value; }
        }

        public CriteriaOptimizeMode OptimizeMode
        {
            get
            {
                return optimizeMode;
            }
            set
            {
                optimizeMode = value;
            }
        }

        #region Sort

        public OrderByParameters OrderBy(string fieldName)
        {
            // Text holding a comma goes to the Sort setter, and the rebuilt _orderBy is returned;
            // a single name sorts ascending.
            if (fieldName.Contains(","))
            {
                Sort = fieldName;
                return _orderBy;
            }
            else
                return OrderBy(fieldName, System.ComponentModel.ListSortDirection.Ascending);
        }

        public OrderByParameters OrderBy(string fieldName, System.ComponentModel.ListSortDirection direction)
        {
            if (fieldName.Contains(","))
            {
                Sort = fieldName;
                return _orderBy;
            }

            // Each single-field call discards the previous ordering; further keys go through
            // ThenBy on the returned object.
            _orderBy = new OrderByParameters();
            _orderBy.ThenBy(fieldName, direction);
            return _orderBy;
        }


        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), Obsolete]
        public string Sort
        {
            get
            {
                if (_orderBy != null)
                    return (_orderBy as ISqlConvertible).ToSqlString(DatabaseLanguage.Access, null);
                else
                    return string.Empty;
            }
            set
            {
                // The setter compares against the getter's rendered text and skips rebuilding when
                // they match. Otherwise it splits on commas. A piece holding " DESC" keeps only
                // the text before it and sorts descending. Example: "Name, Date DESC" goes through
                // OrderBy("Name") and then ThenBy("Date", Descending).
                if (Sort != value)
                {
                    _orderBy = null;
                    OrderByParameters obp = null;
                    // The first piece goes through OrderBy, which sets _orderBy; later pieces
                    // chain ThenBy on the object it returned.
                    foreach (string s in value.Split(new char[] { ',' }))
                    {
                        if (obp == null)
                        {
                            // The search is case-sensitive and needs the leading space, so "Date
                            // desc" is passed on as a whole name.
                            int index = s.IndexOf(" DESC");
                            if (index >= 0)
                                obp = OrderBy(s.Substring(0, index).Trim(), System.ComponentModel.ListSortDirection.Descending);
                            else
                                obp = OrderBy(s.Trim());
                        }
                        else
                        {
                            int index = s.IndexOf(" DESC");
                            if (index >= 0)
                                obp = obp.ThenBy(s.Substring(0, index).Trim(), System.ComponentModel.ListSortDirection.Descending);
                            else
                                obp = obp.ThenBy(s.Trim());
                        }
                    }
                }
            }
        }
        #endregion

        #region Group By

        public FieldCollection GroupBy(string fieldName)
        {
            // Each call replaces any previous grouping with a one-field collection.
            _groupBy = new FieldCollection();
            _groupBy.ThenBy(fieldName);
            return _groupBy;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), Obsolete]
        public string Grouping
        {
            get
            {
                if (_groupBy != null)
                    return (_groupBy as ISqlConvertible).ToSqlString(DatabaseLanguage.Access, null);
                else
                    return string.Empty;
            }
            set
            {
                // Like the Sort setter, but pieces are only trimmed and chained through ThenBy,
                // with no direction parsing.
                if (Grouping != value) 
                { 
                    _groupBy = null;
                    FieldCollection ga = null;
                    foreach (string s in value.Split(new char[] { ',' }))
                    {
                        if (ga == null)
                            ga = GroupBy(s.Trim());
                        else
                            ga = ga.ThenBy(s.Trim());
                    }
                }
            }
        }

        #endregion
  /// <summary>
        /// returns true if the filter will remove any duplicated row
        /// </summary>
        public bool Distinct
        {
            get { return distinct; }
            set { distinct = value; }
        }
        public string CustomData
        {
            get { return _customData; }
            set { _customData = value; }
        }

        public string CustomFromClause
        {
            get { return _customTables; }
            set { _customTables = value; }
        }
      
        public string InnerJoin
        {
          get { return _customInnerJoin; }
          set { _customInnerJoin = value; }
        }

        /// <summary>
        /// Starts at -1; nothing in this class reads the value.
        /// </summary>
        private int _maximumFetchRows = -1;
        public int MaximumFetchRows
        {
            get { return _maximumFetchRows; }
            set { _maximumFetchRows = value; }
        }
        #endregion

        #region obsolète


        /// <summary>
        /// Ajoute un filtre additionnel en String, AND m_where field value
        /// </summary>
        ///<seealso cref="AddFilter(Ralbenex.Common.Data.ICriteria)"/>
        public DatabaseCriteria AddFilter(string sqlpart)
        {
            // The text is wrapped by Criteria.SqlQuery and ANDed onto the current filter.
            return AddFilter(Criteria.SqlQuery(sqlpart));
        }


        /// <summary>
        /// Ajoute un filtre additionnel en String, AND m_where field value Type chaine
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public DatabaseCriteria AddFilter(string field, object value)
        {
            return AddFilter(Criteria.Equals(field, value));
        }

        /// <summary>
        /// Ajoute un filtre additionnel en String, AND m_where field value Type générique
        /// </summary>
        public DatabaseCriteria AddFilter(string field, object value, CompareMode operation, bool enableStringTransformations)
        {
            return AddFilter(Criteria.Compare(field, value, operation, enableStringTransformations));
        }


        /// <summary>
        /// AddFilter Generic
        /// </summary>
        public DatabaseCriteria AddFilter(string field, object value, CompareMode operation)
        {
            // Same as the four-argument overload with string transformations turned on.
            return AddFilter(Criteria.Compare(field, value, operation, true));
        }

        public DatabaseCriteria AddOrFilter(string field, object value, CompareMode operation)
        {
            // Uses the three-argument Criteria.Compare overload, unlike the AND version, which
            // passes true explicitly.
            return AddOrFilter(Criteria.Compare(field, value, operation));            
        }

        public DatabaseCriteria AddOrFilter(string field, object value)
        {
            return AddOrFilter(Criteria.Equals(field, value));
        }

        /// <summary>
        /// Only the filter is reset; ordering, grouping, fetchable fields, flags and custom
        /// fragments stay.
        /// </summary>
        public void Clear()
        {
            _where = null;
        }


        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string GetFilter(DatabaseLanguage lang)
        {
            if (_where != null)
                return _where.ToSqlString(lang, null);
            return string.Empty;

        }
        #endregion




        /// <summary>
        /// Gives the same Access-dialect filter text as ToSqlString().
        /// </summary>
        public override string ToString()
        {
            return (this as ISqlConvertible).ToSqlString(DatabaseLanguage.Access, null);
        }
        #endregion
    }
}
