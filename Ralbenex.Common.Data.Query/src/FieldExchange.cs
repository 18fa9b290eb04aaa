/*
 * Carries one database item's field values between its typed DB_ calls and the database. The
 * DB_String, DB_Boolean and DB_Decimal wrappers pass this exchange to the item. The item can then
 * pull values from the current reader through Read. It can also append bracketed column names and
 * value strings through AddName and AddValue, which Names and Values join. Criteria is never null
 * after construction, and State starts at GetNames.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Ralbenex.Common.Data
{
    public class FieldExchange
    {
        /// <summary>
        /// Snapshot of the current row's values; the first Read after Reader is set fills it, and
        /// assigning Reader clears it.
        /// </summary>
        private object[] _columns;

        internal DatabaseItem _item;
        private IDbCommand _command;
        private DatabaseCriteria _criteria;
        /// <summary>
        /// Maps each field name to its column position; it is not cleared when Reader changes, so a
        /// later reader must put the same aliased columns at the same positions.
        /// </summary>
        private Dictionary<string, int> _ordinals = new Dictionary<string, int>();
        private List<string> _anames = new List<string>();
        private List<string> _avalues = new List<string>();
        private FieldExchangeState _state = FieldExchangeState.GetNames;

        private IDataReader _reader = null;

        public FieldExchange(DatabaseItem item, DatabaseCriteria criteria)
        {
            _item = item;
            this.Criteria = criteria;
            if (this.Criteria == null) this.Criteria = new DatabaseCriteria();
        }

        public DatabaseCriteria Criteria
        {
            get { return _criteria; }
            internal set { _criteria = value; }
        }

        public FieldExchangeState State
        {
            get { return _state; }
            internal set { _state = value; }
        }

        internal IDataReader Reader
        {
            get { return _reader; }
            set { _reader = value; _columns = null; }
        }

        internal object Read(string fieldname)
        {
            if (_reader == null) return null;
            // The snapshot holds whichever row is current at the first Read after Reader was
            // assigned.
            if (_columns == null)
            {
                _columns = new Object[_reader.FieldCount];
                try { _reader.GetValues(_columns); }
                catch
                {
                    // If GetValues throws, each column is fetched on its own; a column that still
                    // throws stays null rather than failing the whole row.
                    for (int f = 0; f < _reader.FieldCount; f++)
                    {
                        try { _columns[f] = _reader.GetValue(f); }
                        catch { }
                    }
                }
            }
            if (!_ordinals.ContainsKey(fieldname))
                _ordinals[fieldname] = _reader.GetOrdinal(SQLGeneration.SqlFieldAlias(fieldname));
            return _columns[_ordinals[fieldname]];
        }

        internal IDbCommand Command
        {
            get { return _command; }
            set { _command = value; }
        }

        internal string Names
        {
            get 
            {
                // Entries are joined with bare commas, e.g. names a and b give a,b, with no spaces
                // or parentheses added.
                return String.Join(",", _anames.ToArray());
            }
        }

        internal string Values
        {
            get 
            {
                return String.Join(",", _avalues.ToArray());
            }
        }

        internal void AddName(string fieldname)
        {
            // With no item or no connection, the name is bracketed using Access rules.
            if (_item != null && _item.Connection != null)
                fieldname = SQLGeneration.SqlBrackettedFieldName(_item.Connection.DatabaseLanguage, fieldname);
            else fieldname = SQLGeneration.SqlBrackettedFieldName(DatabaseLanguage.Access, fieldname);
            _anames.Add(fieldname);
        }

        internal void AddValue(string value)
        {
            _avalues.Add(value);
        }

        public void DB_String(string fieldname, ref string value)
        {
            // 999999 serves as the default length limit, and null is not allowed.
            _item.DB_String(this, fieldname, ref value, 999999, false);
        }

        public void DB_String(string fieldname, ref string value, int maxlength)
        {
            _item.DB_String(this, fieldname, ref value, maxlength, false);
        }

        public void DB_String(string fieldname, ref string value, int maxlength, bool allowdbnull)
        {
            _item.DB_String(this, fieldname, ref value, maxlength, allowdbnull);
        }

        public void DB_Boolean(string fieldname, ref bool value)
        {
            _item.DB_Boolean(this, fieldname, ref value);
        }

        public void DB_Decimal(string fieldname, ref decimal value)
        {
            _item.DB_Decimal(this, fieldname, ref value);
        }
    }
}
