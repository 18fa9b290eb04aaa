using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// A record mapped to one row of a table. A subclass names its table in DBTable and its columns
    /// in DBExchange, where each DB_* call binds a column to a field; the same DBExchange is run in
    /// every FieldExchangeState to list the columns, read a row, write parameters and keep the
    /// loaded values for change tracking and cancel.
    /// </summary>
    public abstract class DatabaseItem : BusinessObjectBase, ISavableObject, IEditableObject
    {
        private static DatabaseTransaction _transaction;

        private DatabaseConnection _connection;
        private DatabaseCriteria _criteria;
        private bool _isNew = true;
        private bool _isDirty = false;
        private bool _isMarkedForDeletion = false;
        private List<string> _primaryKeys;
        /// <summary>
        /// Values as loaded or last saved (UpdateCache), restored by CancelEdit (RestoreState).
        /// </summary>
        private Dictionary<string, object> _originalValues = new Dictionary<string, object>();
        /// <summary>
        /// Values gathered by the last GetValues pass.
        /// </summary>
        private Dictionary<string, object> _currentValues;
        /// <summary>
        /// Dependent lists or objects whose edit, cancel and save follow this item's.
        /// </summary>
        private List<ISavableObject> _children = new List<ISavableObject>();

        protected DatabaseItem()
        {
        }

        protected DatabaseItem(DatabaseConnection db)
        {
            _connection = db;
        }

        /// <summary>
        /// Takes the connection and criteria of another item.
        /// </summary>
        protected DatabaseItem(DatabaseItem di)
        {
            if (di != null)
            {
                _connection = di._connection;
                _criteria = di._criteria;
            }
        }

        #region mapping

        protected abstract void DBExchange(FieldExchange fex);

        protected abstract string DBTable(DatabaseCriteria criteria);

        /// <summary>
        /// The active transaction: while it is set, every statement runs on its connection.
        /// </summary>
        public static DatabaseTransaction Transaction
        {
            get { return _transaction; }
            set { _transaction = value; }
        }

        public DatabaseConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        public DatabaseCriteria Criteria
        {
            get { return _criteria; }
            set { _criteria = value; }
        }

        protected DatabaseLanguage Language
        {
            get { return _connection != null ? _connection.DatabaseLanguage : DatabaseLanguage.Access; }
        }

        internal FieldExchange Exchange(FieldExchangeState state, IDataReader reader, IDbCommand command)
        {
            FieldExchange fex = new FieldExchange(this, _criteria);
            fex.State = state;
            fex.Reader = reader;
            fex.Command = command;
            DBExchange(fex);
            return fex;
        }

        private IList<string> PrimaryKeys
        {
            get
            {
                if (_primaryKeys == null)
                {
                    _primaryKeys = new List<string>();
                    Exchange(FieldExchangeState.GetPrimaryKeys, null, null);
                }
                return _primaryKeys;
            }
        }

        /// <summary>
        /// A column is written back only when it is a plain name, not an expression or an alias.
        /// </summary>
        private static bool IsWritable(string fieldname)
        {
            return fieldname.IndexOf('(') < 0 && fieldname.IndexOf('.') < 0
                && fieldname.ToUpper().IndexOf(" AS ") < 0;
        }

        /// <summary>
        /// The column a field is written to: the plain name, or COL for "TABLE.COL AS ALIAS" when
        /// TABLE is the item's own table; null for an expression or another table's column.
        /// </summary>
        private string WritableColumn(string fieldname)
        {
            if (IsWritable(fieldname))
                return fieldname;
            if (fieldname.IndexOf('(') >= 0)
                return null;
            string column = fieldname;
            int alias = column.ToUpper().IndexOf(" AS ");
            if (alias >= 0)
                column = column.Substring(0, alias);
            column = column.Trim();
            int dot = column.IndexOf('.');
            if (dot < 0)
                return column.IndexOf(' ') < 0 ? column : null;
            string table = DBTable(_criteria ?? DatabaseCriteria.Default).Trim().Split(' ')[0];
            if (!string.Equals(column.Substring(0, dot), table, StringComparison.OrdinalIgnoreCase))
                return null;
            column = column.Substring(dot + 1);
            return column.IndexOf(' ') < 0 && column.IndexOf('.') < 0 ? column : null;
        }

        private bool IsFetched(FieldExchange fex, string fieldname)
        {
            if (fex.Criteria == null || fex.Criteria.FetchableFields.Count == 0)
                return true;
            return fex.Criteria.FetchableFields.Contains(fieldname) || PrimaryKeys.Contains(fieldname);
        }

        protected void DB_PrimaryKey(FieldExchange fex, string fieldname)
        {
            // A call may name several keys, separated by commas.
            if (fex.State == FieldExchangeState.GetPrimaryKeys && _primaryKeys != null)
                foreach (string part in fieldname.Split(','))
                    if (part.Trim().Length > 0 && !_primaryKeys.Contains(part.Trim()))
                        _primaryKeys.Add(part.Trim());
        }

        /// <summary>
        /// Runs one column through the current step. fromDb turns a non-null database value into
        /// the field's type; toDb gives the value to store (null is written as NULL).
        /// </summary>
        private void Exchange<V>(FieldExchange fex, string fieldname, ref V value, Func<object, V> fromDb, Func<V, object> toDb, V nullValue)
        {
            switch (fex.State)
            {
                case FieldExchangeState.GetNames:
                    if (IsFetched(fex, fieldname))
                        fex.AddName(fieldname);
                    break;
                case FieldExchangeState.SetValues:
                    if (IsFetched(fex, fieldname) && fex.Reader != null)
                    {
                        object o = fex.Read(fieldname);
                        value = (o == null || o is DBNull) ? nullValue : fromDb(o);
                    }
                    break;
                case FieldExchangeState.GetValues:
                    if (_currentValues != null)
                        _currentValues[fieldname] = value;
                    break;
                case FieldExchangeState.UpdateCache:
                    _originalValues[fieldname] = value;
                    break;
                case FieldExchangeState.RestoreState:
                    if (_originalValues.ContainsKey(fieldname))
                        value = (V)_originalValues[fieldname];
                    break;
                case FieldExchangeState.GetSqlInsert:
                case FieldExchangeState.GetSqlUpdate:
                    string column = WritableColumn(fieldname);
                    if (column == null)
                        break;
                    // An update writes only the columns whose value moved since the load.
                    if (fex.State == FieldExchangeState.GetSqlUpdate && _originalValues.ContainsKey(fieldname)
                        && Equals(_originalValues[fieldname], value))
                        break;
                    fex.AddName(column);
                    fex.AddValue(AddParameter(fex.Command, fieldname, toDb(value)));
                    break;
            }
        }

        private string AddParameter(IDbCommand command, string fieldname, object value)
        {
            // A command without parameters (VirtualConnection) gets the value as a literal.
            if (command.Parameters == null)
                return Literal(value);
            string name = SQLGeneration.SqlParameterName(fieldname, Language);
            IDbDataParameter p = command.CreateParameter();
            if (name != "?")
            {
                // The same column can be named twice (SET and WHERE), so the name is made unique.
                name = name + command.Parameters.Count;
                p.ParameterName = name;
            }
            // The ODBC provider sends a decimal or a double as text in the current culture ("4,5" under French), which
            // MariaDB does not read as 4.5: it is given the invariant text.
            if (command is System.Data.Odbc.OdbcCommand && (value is decimal || value is double || value is float))
                value = Convert.ToString(value, CultureInfo.InvariantCulture);
            p.Value = value ?? DBNull.Value;
            command.Parameters.Add(p);
            return name;
        }

        private string Literal(object value)
        {
            DatabaseLanguage lang = Language;
            if (value == null)
                return "NULL";
            if (value is string)
                return "'" + SQLGeneration.SqlString((string)value, lang) + "'";
            if (value is bool)
                return SQLGeneration.SqlBoolean((bool)value, lang);
            if (value is DateTime)
                return SQLGeneration.SqlDate((DateTime)value, lang, true);
            return SQLGeneration.SqlFromObject(lang, value, CompareMode.Equals);
        }

        protected internal void DB_String(FieldExchange fex, string fieldname, ref string value, int maxlength, bool allowdbnull)
        {
            Exchange(fex, fieldname, ref value,
                o => Convert.ToString(o, CultureInfo.InvariantCulture).TrimEnd(),
                v => (v == null && allowdbnull) ? null : (object)SQLGeneration.GetTruncatedString(v, maxlength),
                allowdbnull ? null : string.Empty);
        }

        protected void DB_String(FieldExchange fex, string fieldname, ref string value, int maxlength)
        {
            DB_String(fex, fieldname, ref value, maxlength, false);
        }

        protected void DB_String(FieldExchange fex, string fieldname, ref string value)
        {
            DB_String(fex, fieldname, ref value, 999999, false);
        }

        protected internal void DB_Decimal(FieldExchange fex, string fieldname, ref decimal value)
        {
            Exchange(fex, fieldname, ref value, o => Convert.ToDecimal(o, CultureInfo.InvariantCulture), v => v, 0m);
        }

        protected void DB_Int(FieldExchange fex, string fieldname, ref int value)
        {
            Exchange(fex, fieldname, ref value, o => Convert.ToInt32(o, CultureInfo.InvariantCulture), v => v, 0);
        }

        /// <summary>
        /// Booleans are read from bit, numeric or 'T'/'Y'/'O' text columns.
        /// </summary>
        protected internal void DB_Boolean(FieldExchange fex, string fieldname, ref bool value)
        {
            Exchange(fex, fieldname, ref value, o =>
            {
                if (o is bool) return (bool)o;
                string s = Convert.ToString(o, CultureInfo.InvariantCulture).Trim().ToUpper();
                if (s == "T" || s == "Y" || s == "O" || s == "TRUE" || s == ".T.") return true;
                decimal d;
                return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) && d != 0;
            }, v => v, false);
        }

        /// <summary>
        /// DateTime.MinValue stands for no date and is written as NULL.
        /// </summary>
        protected void DB_DateTime(FieldExchange fex, string fieldname, ref DateTime value)
        {
            Exchange(fex, fieldname, ref value, o => Convert.ToDateTime(o, CultureInfo.InvariantCulture),
                v => v == DateTime.MinValue ? null : (object)v, DateTime.MinValue);
        }

        #endregion

        #region state

        public bool IsNew()
        {
            return _isNew;
        }

        public bool IsMarkedForDeletion
        {
            get { return _isMarkedForDeletion; }
            set { _isMarkedForDeletion = value; }
        }

        public void MarkDirty()
        {
            _isDirty = true;
        }

        /// <summary>
        /// True for a new item, after MarkDirty, or when a mapped field differs from its loaded value.
        /// </summary>
        public bool IsInstanceDirty()
        {
            if (_isNew || _isDirty)
                return true;
            Dictionary<string, object> values = GetValues();
            foreach (KeyValuePair<string, object> v in values)
            {
                object original;
                if (!_originalValues.TryGetValue(v.Key, out original) || !Equals(original, v.Value))
                    return true;
            }
            return false;
        }

        public virtual bool IsDirty()
        {
            if (_isMarkedForDeletion || IsInstanceDirty())
                return true;
            foreach (ISavableObject child in _children)
                if (child.IsDirty())
                    return true;
            return false;
        }

        /// <summary>
        /// A registered child is saved after this item and follows its ApplyEdit and CancelEdit;
        /// a change in a child list is raised as a change of propertyName.
        /// </summary>
        protected void RegisterChild(ISavableObject child, string propertyName)
        {
            if (child == null || _children.Contains(child))
                return;
            _children.Add(child);
            if (child is IBindingList)
                StartListening((IBindingList)child, propertyName);
        }

        protected void RegisterChild(ISavableObject child)
        {
            RegisterChild(child, null);
        }

        protected void UnregisterChild(ISavableObject child)
        {
            if (child == null)
                return;
            _children.Remove(child);
            if (child is IBindingList)
                StopListening((IBindingList)child);
        }

        private Dictionary<string, object> GetValues()
        {
            _currentValues = new Dictionary<string, object>();
            Exchange(FieldExchangeState.GetValues, null, null);
            Dictionary<string, object> values = _currentValues;
            _currentValues = null;
            return values;
        }

        public void ApplyEdit()
        {
            _originalValues.Clear();
            Exchange(FieldExchangeState.UpdateCache, null, null);
            _isDirty = false;
            foreach (ISavableObject child in _children)
                child.ApplyEdit();
        }

        public void CancelEdit()
        {
            OnCancelEdit();
        }

        /// <summary>
        /// An edit needs no snapshot of its own: CancelEdit goes back to the values of the last
        /// load or save.
        /// </summary>
        public void BeginEdit()
        {
        }

        public void EndEdit()
        {
        }

        /// <summary>
        /// Puts back the values of the last load or save and drops any pending deletion.
        /// </summary>
        protected virtual void OnCancelEdit()
        {
            Exchange(FieldExchangeState.RestoreState, null, null);
            _isDirty = false;
            _isMarkedForDeletion = false;
            foreach (ISavableObject child in _children)
                child.CancelEdit();
        }

        protected virtual void OnItemLoaded()
        {
        }

        protected virtual void OnDeletion()
        {
        }

        /// <summary>
        /// Table names that the item is stored in.
        /// </summary>
        protected string GetSourceTables()
        {
            return DBTable(_criteria ?? DatabaseCriteria.Default);
        }

        protected int GetPrimaryKeysCount()
        {
            return PrimaryKeys.Count;
        }

        protected object GetPrimaryKeyValue(int index)
        {
            object value;
            GetValues().TryGetValue(PrimaryKeys[index], out value);
            return value;
        }

        #endregion

        #region database

        /// <summary>
        /// Loads the first row that the criteria selects; false when there is none.
        /// </summary>
        public bool Open(DatabaseCriteria criteria)
        {
            _criteria = criteria ?? DatabaseCriteria.Default;
            bool found = false;
            return Execute(command =>
            {
                command.CommandText = BuildSelect(_criteria, null, null, false, command);
                SQLQueryLogger.WriteLine(command.CommandText);
                using (IDataReader rd = command.ExecuteReader())
                {
                    if (rd.Read())
                    {
                        Read(rd);
                        found = true;
                    }
                }
            }) && found;
        }

        /// <summary>
        /// Loads the row whose primary key has the value; an IList gives the values of the keys in
        /// their declared order.
        /// </summary>
        public bool Open(object primaryKeyValue)
        {
            return Open(primaryKeyValue, null);
        }

        /// <summary>
        /// Loads the row whose primary key has the value, with the other settings of the criteria.
        /// </summary>
        public bool Open(object primaryKeyValue, DatabaseCriteria criteria)
        {
            DatabaseCriteria c = criteria ?? new DatabaseCriteria();
            _criteria = c;
            IList values = primaryKeyValue as IList;
            if (values == null || primaryKeyValue is string)
                values = new object[] { primaryKeyValue };
            List<string> keys = new List<string>();
            foreach (string key in PrimaryKeys)
            {
                int alias = key.ToUpper().IndexOf(" AS ");
                keys.Add((alias >= 0 ? key.Substring(0, alias) : key).Trim());
            }
            for (int i = 0; i < values.Count && i < keys.Count; i++)
                c.AddFilter(keys[i], values[i]);
            return Open(c);
        }

        private static readonly Dictionary<string, bool> _fieldExists = new Dictionary<string, bool>();

        /// <summary>
        /// True when the item's table has the column (older databases lack some); the answer is
        /// kept per connection and table.
        /// </summary>
        protected bool FieldExists(string fieldname)
        {
            string table = DBTable(_criteria ?? DatabaseCriteria.Default);
            string key = (_connection != null ? _connection.ConnectionString : "") + "|" + table + "|" + fieldname.ToUpper();
            lock (_fieldExists)
            {
                bool exists;
                if (_fieldExists.TryGetValue(key, out exists))
                    return exists;
            }
            bool found = false;
            try
            {
                Execute(command =>
                {
                    command.CommandText = "SELECT * FROM " + table + " WHERE 1=0";
                    using (IDataReader rd = command.ExecuteReader())
                        for (int i = 0; i < rd.FieldCount; i++)
                            if (string.Equals(rd.GetName(i), fieldname, StringComparison.OrdinalIgnoreCase))
                                found = true;
                });
            }
            catch (Exception)
            {
                found = false;
            }
            lock (_fieldExists)
                _fieldExists[key] = found;
            return found;
        }

        /// <summary>
        /// Fills the fields from the current row of the reader and takes it as the loaded state.
        /// </summary>
        protected internal void Read(IDataReader rd)
        {
            Exchange(FieldExchangeState.SetValues, rd, null);
            _isNew = false;
            _isMarkedForDeletion = false;
            ApplyEdit();
            OnItemLoaded();
        }

        public virtual bool Save()
        {
            if (_isMarkedForDeletion)
                return Delete();
            if (!IsInstanceDirty())
                return SaveChildren();

            bool done = Execute(command =>
            {
                string table = DBTable(_criteria ?? DatabaseCriteria.Default);
                if (_isNew)
                {
                    FieldExchange fex = Exchange(FieldExchangeState.GetSqlInsert, null, command);
                    command.CommandText = "INSERT INTO " + table + " (" + fex.Names + ") VALUES (" + fex.Values + ")";
                }
                else
                {
                    FieldExchange fex = Exchange(FieldExchangeState.GetSqlUpdate, null, command);
                    if (fex.Names.Length == 0)
                        return;
                    string[] names = fex.Names.Split(',');
                    string[] values = fex.Values.Split(',');
                    StringBuilder set = new StringBuilder();
                    for (int i = 0; i < names.Length; i++)
                        set.Append(i > 0 ? "," : "").Append(names[i]).Append("=").Append(values[i]);
                    // An item without a key (the office's one-row settings) writes the row that its criteria loaded.
                    command.CommandText = "UPDATE " + table + " SET " + set + (PrimaryKeys.Count == 0 ? Filter(_criteria ?? DatabaseCriteria.Default, command) : " WHERE " + KeyCondition(command));
                }
                SQLQueryLogger.WriteLine(command.CommandText);
                command.ExecuteNonQuery();
            });
            if (!done)
                return false;
            _isNew = false;
            return SaveChildren();
        }

        private bool SaveChildren()
        {
            foreach (ISavableObject child in _children)
                if (child.IsDirty() && !child.Save())
                    return false;
            ApplyEdit();
            return true;
        }

        public virtual bool Delete()
        {
            _isMarkedForDeletion = true;
            if (!_isNew)
            {
                bool done = Execute(command =>
                {
                    command.CommandText = "DELETE FROM " + DBTable(_criteria ?? DatabaseCriteria.Default) + " WHERE " + KeyCondition(command);
                    SQLQueryLogger.WriteLine(command.CommandText);
                    command.ExecuteNonQuery();
                });
                if (!done)
                    return false;
                OnDeletion();
            }
            _isNew = true;
            _isMarkedForDeletion = false;
            return true;
        }

        /// <summary>
        /// Key columns compared with their loaded values, as parameters.
        /// </summary>
        private string KeyCondition(IDbCommand command)
        {
            if (PrimaryKeys.Count == 0)
                throw new InvalidOperationException(GetType().Name + " : pas de clé primaire");
            Dictionary<string, object> values = _originalValues.Count > 0 ? _originalValues : GetValues();
            StringBuilder sb = new StringBuilder();
            foreach (string key in PrimaryKeys)
            {
                object value;
                values.TryGetValue(key, out value);
                if (value is DateTime && (DateTime)value == DateTime.MinValue)
                    value = null;
                if (sb.Length > 0)
                    sb.Append(" AND ");
                string column = WritableColumn(key) ?? key;
                sb.Append(SQLGeneration.SqlBrackettedFieldName(Language, column)).Append("=").Append(AddParameter(command, column, value));
            }
            return sb.ToString();
        }

        /// <summary>
        /// SELECT of the mapped columns (or the criteria's fetchable fields) from the item's table,
        /// its custom FROM or the given join, with the criteria's filter, grouping, order and row limit.
        /// </summary>
        internal string BuildSelect(DatabaseCriteria criteria, string join, DatabaseItem linked, bool count, IDbCommand command)
        {
            DatabaseLanguage lang = Language;
            string table = DBTable(criteria);
            string from = !string.IsNullOrEmpty(join) ? join
                : !string.IsNullOrEmpty(criteria.CustomFromClause) ? criteria.CustomFromClause : table;
            if (!string.IsNullOrEmpty(criteria.InnerJoin))
                from += " INNER JOIN " + criteria.InnerJoin;
            bool joined = from.ToUpper().Contains(" JOIN ");

            StringBuilder sql = new StringBuilder("SELECT ");
            if (count)
                sql.Append("COUNT(*)");
            else
            {
                if (criteria.Distinct)
                    sql.Append("DISTINCT ");
                if (criteria.MaximumFetchRows > 0 && lang != DatabaseLanguage.MySql)
                    sql.Append("TOP " + criteria.MaximumFetchRows + " ");
                List<string> names = new List<string>(SelectNames(this, criteria, joined ? table : null));
                if (linked != null)
                {
                    linked.Criteria = criteria;
                    foreach (string n in SelectNames(linked, criteria, joined ? linked.DBTable(criteria) : null))
                        if (!names.Contains(n))
                            names.Add(n);
                }
                sql.Append(string.Join(",", names.ToArray()));
            }
            sql.Append(" FROM ").Append(from).Append(Filter(criteria, command));
            if (!count)
            {
                if (criteria._groupBy != null)
                    sql.Append(" GROUP BY ").Append(((ISqlConvertible)criteria._groupBy).ToSqlString(lang, null));
                if (criteria._orderBy != null)
                    sql.Append(" ORDER BY ").Append(((ISqlConvertible)criteria._orderBy).ToSqlString(lang, null));
                if (criteria.MaximumFetchRows > 0 && lang == DatabaseLanguage.MySql)
                    sql.Append(" LIMIT " + criteria.MaximumFetchRows);
            }
            return sql.ToString();
        }

        /// <summary>
        /// " WHERE " and the criteria's filter, its compared values bound as parameters of the command; empty without a filter.
        /// </summary>
        private string Filter(DatabaseCriteria criteria, IDbCommand command)
        {
            return criteria._where == null ? "" : " WHERE " + Bind(criteria._where, command).ToSqlString(Language, null);
        }

        /// <summary>
        /// The criteria with each field-value comparison written with parameters in place of its literal value(s)
        /// (In lists one per item, LIKE patterns with their %); a null or empty value stays the ISNULL test
        /// the criteria writes, and Between, free SQL and a command without parameters keep their text.
        /// </summary>
        private ICriteria Bind(ICriteria c, IDbCommand command)
        {
            if (c is LogicalCriteria l)
                return new LogicalCriteria(Bind(l.Left, command), Bind(l.Right, command), l.Operation);
            if (c is NotCriteria n)
                return new NotCriteria(Bind(n.Criteria, command));
            FieldValueCriteria f = c as FieldValueCriteria;
            if (f == null || f is BetweenCriteria || command.Parameters == null)
                return c;
            DatabaseLanguage lang = Language;
            object value = f.Value is Enum ? (int)f.Value : f.Value;
            string text = f.ToSqlString(lang, null), literal = SQLGeneration.SqlFromObject(lang, value, f.Operation);
            if (f.Operation == CompareMode.FreeSQL || literal == "" || literal == "''" || literal == "NULL" || !text.EndsWith(" " + literal))
                return c;
            Func<object, CompareMode, string> bind = (v, mode) =>
            {
                if (v is Enum) v = (int)v;
                else if (v is Guid) v = v.ToString();
                else if (v is DateTime && lang != DatabaseLanguage.FoxPro && lang != DatabaseLanguage.Access) v = ((DateTime)v).Date; // the literal holds the day only
                string s = v as string;
                if (s != null && lang == DatabaseLanguage.FoxPro) s = s.Trim().ToUpper();
                if (s != null) v = (mode == CompareMode.Contains || mode == CompareMode.EndsWith ? "%" : "") + s + (mode == CompareMode.Contains || mode == CompareMode.StartsWith ? "%" : "");
                return AddParameter(command, "W", v);
            };
            List<string> names = new List<string>();
            if ((f.Operation == CompareMode.In || f.Operation == CompareMode.NotIn) && value is IEnumerable)
                foreach (object item in (IEnumerable)value)
                    names.Add(bind(item, CompareMode.Equals));
            string sql = names.Count > 0 ? "(" + string.Join(",", names.ToArray()) + ")" : bind(value, f.Operation);
            return Ralbenex.Common.Data.Criteria.SqlQuery(text.Substring(0, text.Length - literal.Length) + sql);
        }

        /// <summary>
        /// In a join, a plain column gets its table as prefix and its own name as alias, so the
        /// reader still finds it by name.
        /// </summary>
        private static IEnumerable<string> SelectNames(DatabaseItem item, DatabaseCriteria criteria, string prefix)
        {
            FieldExchange fex = new FieldExchange(item, criteria);
            fex.State = FieldExchangeState.GetNames;
            item.DBExchange(fex);
            List<string> result = new List<string>();
            if (fex.Names.Length == 0)
                return result;
            // A table given as a join expression ("CLIENT JOIN CLIAACT ON ...") prefixes with its first table.
            if (prefix != null)
                prefix = prefix.Trim().Split(' ')[0];
            foreach (string name in fex.Names.Split(','))
            {
                bool plain = prefix != null && IsWritable(name) && name.IndexOf(' ') < 0 && name.IndexOf('[') < 0;
                result.Add(plain ? prefix + "." + name + " AS " + name : name);
            }
            return result;
        }

        /// <summary>
        /// Runs work on a command of the active transaction, or of a connection opened for it.
        /// An error the connection does not handle is thrown again.
        /// </summary>
        internal bool Execute(Action<IDbCommand> work)
        {
            if (_connection == null)
                throw new InvalidOperationException(GetType().Name + " : pas de connexion");
            DatabaseTransaction transaction = _transaction;
            IDbConnection cn = transaction != null ? transaction.Connection : _connection.GetDBConnection();
            bool opened = false;
            SQLQueryLogger.WriteCallingMethodInfo(GetType());
            try
            {
                if (cn.State != ConnectionState.Open)
                {
                    cn.Open();
                    opened = true;
                }
                using (IDbCommand command = cn.CreateCommand())
                {
                    if (transaction != null)
                        command.Transaction = transaction.Transaction;
                    work(command);
                }
                return true;
            }
            catch (Exception ex)
            {
                if (!_connection.HandleException(ex))
                    throw;
                return false;
            }
            finally
            {
                if (transaction == null)
                {
                    if (opened)
                        cn.Close();
                    cn.Dispose();
                }
            }
        }

        #endregion
    }
}
