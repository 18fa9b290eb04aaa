using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace Ralbenex.Common.Data
{
	/// <summary>
	/// Provides all the static methods needed to construct criteria in an non-ambiguous fashion
	/// </summary>
	public static class Criteria
	{
		/// <summary>
		/// Creates an <c>And</c> clause between two criterias
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static ICriteria And( ICriteria left, ICriteria right )
		{
			// No null check is made here; a null side fails only when the criteria is rendered.
			return new LogicalCriteria( left, right, LogicalOperation.And );
		}

        /// <summary>
        /// Returns the SQL name of the field used in the supplied delegate
        /// </summary>
        /// <typeparam name="T">The type of object that the delegate will get/set a value for</typeparam>
        /// <param name="keySelector">A delegate used to get/set the value of a certain field</param>
        /// <returns></returns>
		public static string GetSqlFieldName<T>( Function<T, object> keySelector )
		{
			return DatabaseCriteria.GetSqlFieldName( keySelector );
		}

        /// <summary>
        /// Returns the appropriate fieldname and a FieldValueCriteria when invoked using a lambda expression
        /// </summary>
        /// <typeparam name="T">The type of object that the delegate will get/set a value for</typeparam>
        /// <param name="keySelector">A delegate used to get/set the value of a certain field</param>
        /// <param name="value">The value will be used to compare the record with</param>
        /// <param name="mode">Specifies of the operation that will be used in the search</param>
        /// <returns>An <c>ICriteria</c> containing of the fieldname comparison</returns>
		public static ICriteria Evaluate<T>( Function<T, object> keySelector, object value, CompareMode mode )
		{
			string fieldname = DatabaseCriteria.GetSqlFieldName( keySelector );
			return new FieldValueCriteria( fieldname, value, mode );
		}

        /// <summary>
        /// Builds an ICriteria that checks the field used in the supplied delegate for equality with the value
        /// </summary>
        /// <typeparam name="T">The type of object that the delegate will get/set a value for</typeparam>
        /// <param name="keySelector">A delegate used to get/set the value of a certain field</param>
        /// <param name="value">The value will be used to compare the record with</param>
        /// <returns></returns>
		public static ICriteria Evaluate<T>(Function<T, object> keySelector, object value)
		{
			string fieldname = DatabaseCriteria.GetSqlFieldName(keySelector);
			return new FieldValueCriteria(fieldname, value, CompareMode.Equals);
		}

		/// <summary>
		/// Gets the fieldname holding a certain property for a given type
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="property"></param>
		/// <returns></returns>
		public static string GetPropertyBinding<T>( string property )
		{
			return DatabaseCriteria.GetPropertyBinding<T>( property, true );
		}

		/// <summary>
		/// Gets the fieldname holding a certain property for a given type
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="property"></param>
		/// <param name="removeAlias"></param>
		/// <returns></returns>
		public static string GetPropertyBinding<T>( string property, bool removeAlias )
		{
			return DatabaseCriteria.GetPropertyBinding<T>( property, removeAlias );
		}

		/// <summary>
		/// Creates an <c>Or</c> clause between two criterias
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static ICriteria Or( ICriteria left, ICriteria right )
		{
			return new LogicalCriteria( left, right, LogicalOperation.Or );
		}

		/// <summary>
		/// Creates a criteria which will match records of which the given field contains the value
		/// </summary>
		/// <param name="fieldname"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static FieldValueCriteria Contains( string fieldname, String value )
		{
			return new FieldValueCriteria( fieldname, value, CompareMode.Contains );
		}

		/// <summary>
		/// Creates a criteria which will match records of which the given field starts with the value
		/// </summary>
		/// <param name="fieldname"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static FieldValueCriteria StartsWith( string fieldname, string value )
		{
			return new FieldValueCriteria( fieldname, value, CompareMode.StartsWith );
		}

		/// <summary>
		/// Creates a criteria which will match records of which the given field ends with the value
		/// </summary>
		/// <param name="fieldname"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static FieldValueCriteria EndsWith( string fieldname, string value )
		{
			return new FieldValueCriteria( fieldname, value, CompareMode.EndsWith );
		}

		/// <summary>
		/// Creates a criteria which will match records of which the given field is equal to the value
		/// </summary>
		/// <param name="fieldname"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static FieldValueCriteria Equals( string fieldname, object value )
		{
			return new FieldValueCriteria( fieldname, value, CompareMode.Equals );
		}

		/// <summary>
		/// Creates a criteria which will perform the given comparison between the field and the value
		/// </summary>
		/// <param name="fieldname"></param>
		/// <param name="value"></param>
		/// <param name="mode"></param>
		/// <returns></returns>
		public static FieldValueCriteria Compare( string fieldname, object value, CompareMode mode )
		{
			return new FieldValueCriteria( fieldname, value, mode );
		}

		/// <summary>
		/// Creates a criteria which will perform the given comparison between the field and the value,
		/// it also enables or disables the String transformations (e.g. ToLower, LikeEscape) as applicable based on the supplied DataMode.
		/// </summary>
		/// <param name="fieldname"></param>
		/// <param name="value"></param>
		/// <param name="mode"></param>
		/// <param name="enableStringTransformations"></param>
		/// <returns></returns>
		public static FieldValueCriteria Compare( string fieldname, object value, CompareMode mode, bool enableStringTransformations )
		{
			return new FieldValueCriteria( fieldname, value, mode, enableStringTransformations );
		}

		/// <summary>
		/// Creates a criteria which will evaluate the passed string as an SQL expression
		/// </summary>
		/// <param name="sqlquery"></param>
		/// <returns></returns>
		public static ICriteria SqlQuery( string sqlquery )
		{
			// The SQL text is placed in the field slot with a null value, so ToSqlString returns
			// it as written with no escaping or bracketing.
			return new FieldValueCriteria( sqlquery, null, CompareMode.FreeSQL );
		}

		/// <summary>
		/// Creates a criteria which will match records of which the given field's valued is between the minumum and maxmimum value
		/// </summary>
		/// <param name="fieldname"></param>
		/// <param name="min"></param>
		/// <param name="max"></param>
		/// <returns></returns>
		public static BetweenCriteria Between( string fieldname, Object min, Object max )
		{
			return new BetweenCriteria( fieldname, min, max );
		}

		/// <summary>
		/// Creates a criteria which represents a negative relationship from the appied criteria
		/// </summary>
		/// <param name="crit"></param>
		/// <returns></returns>
		public static ICriteria Not( ICriteria crit )
		{
			return new NotCriteria( crit );
		}

		/// <summary>
		/// Creates a criteria which expresses whether or not the fields value is null or empty ("" or '')
		/// </summary>
		/// <remarks>
		/// <para>This type of criteria is useful for representing null or not entered fields in a standard <c>CharField</c>. </para>
		/// </remarks>
		/// <param name="fieldname"></param>
		/// <returns></returns>
		public static ICriteria NullOrEmpty( String fieldname )
		{
			return new NullOrEmptyCriteria( fieldname );
		}

	}

	/// <summary>
	/// Implemeents a DB independent and convertible NOT crtieria model
	/// </summary>
	public class NotCriteria : ICriteria, ISqlConvertible
	{
		/// <summary>
		/// Constructs a new instance
		/// </summary>
		/// <param name="criteria"></param>
		public NotCriteria( ICriteria criteria )
		{
			this.criteria = criteria;
		}

		/// <summary>
		/// The criteria that is beeing negated
		/// </summary>
		/// <value></value>
		public ICriteria Criteria
		{
			get { return criteria; }
		}

		/// <summary>
		/// Represents the object as a string
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// ToString renders with the Access dialect and no command, giving a readable preview
			// that may differ from the SQL produced for other dialects.
			return this.ToSqlString( DatabaseLanguage.Access, null );
		}

		/// <summary>
		/// Represents the object as an SQL string
		/// </summary>
		/// <param name="dialect"></param>
		/// <param name="command"></param>
		/// <returns></returns>
		public virtual string ToSqlString( DatabaseLanguage dialect, IDbCommand command )
		{
			// The inner criteria is always wrapped in parentheses so NOT applies to the whole
			// expression, including AND/OR chains.
			return "NOT (" + criteria.ToSqlString( dialect, command ) + ")";
		}

		protected ICriteria criteria;
	}

	/// <summary>
	/// Implemeents a DB independent and convertible BETWEEN criteria model
	/// </summary>
	public class BetweenCriteria : FieldValueCriteria
	{
		/// <summary>
		/// Constructs a new BETWEEN criteria
		/// </summary>
		/// <param name="field"></param>
		/// <param name="minvalue"></param>
		/// <param name="maxvalue"></param>
		public BetweenCriteria( string field, Object minvalue, Object maxvalue )
			: base( field, minvalue, CompareMode.In )
		{
			this._topValue = maxvalue;
		}

		/// <summary>
		/// Represents the object as a string
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return this.ToSqlString( DatabaseLanguage.Access, null );
		}

		/// <summary>
		/// Represents the object as an SQL string
		/// </summary>
		/// <param name="dialect"></param>
		/// <param name="command"></param>
		/// <returns></returns>
		public override string ToSqlString( DatabaseLanguage dialect, IDbCommand command )
		{
			// Mirrors the base class so a Between whose Operation is later set to FreeSQL returns
			// the field text verbatim.
			if ( _compareMode == CompareMode.FreeSQL )
				return _field;
			else
			{
				// The range is inclusive at both ends: field >= min AND field <= max, each
				// rendered as its own condition with the same string-transformation setting. The
				// result is parenthesised so it stays grouped when combined in a LogicalCriteria.
				string greaterthan = SQLGeneration.SqlSingleCondition( dialect, _field, _valeur, CompareMode.GreaterOrEqual, this._enableStringTransformations );
				string lessthan = SQLGeneration.SqlSingleCondition( dialect, _field, _topValue, CompareMode.LessOrEqual, this._enableStringTransformations );
				return "(" + greaterthan + " AND " + lessthan + ")";
			}
		}

		protected object _topValue;
	}

	/// <summary>
	/// Implemeents a DB independent and convertible OR & AND criteria model
	/// </summary>
	public class LogicalCriteria : ICriteria, ISqlConvertible
	{
		/// <summary>
		/// Constructs a new instance
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <param name="operation"></param>
		public LogicalCriteria( ICriteria left, ICriteria right, LogicalOperation operation )
		{
			this._left = left;
			this._right = right;
			this._operation = operation;
		}

		/// <summary>
		/// The left side of the logical operation
		/// </summary>
		/// <value></value>
		public ICriteria Left
		{
			get { return _left; }
			set { _left = value; }
		}

		/// <summary>
		/// The right side of the logical operation
		/// </summary>
		/// <value></value>
		public ICriteria Right
		{
			get { return _right; }
			set { _right = value; }
		}

		/// <summary>
		/// The operation to be performed between the left and right side of the criteria
		/// </summary>
		/// <value></value>
		public LogicalOperation Operation
		{
			get { return _operation; }
			set { _operation = value; }
		}

		/// <summary>
		/// Represents the object as a string
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return this.ToSqlString( DatabaseLanguage.Access, null );
		}

		/// <summary>
		/// Represents the object as an SQL string
		/// </summary>
		/// <param name="dialect"></param>
		/// <param name="command"></param>
		/// <returns></returns>
		public virtual string ToSqlString( DatabaseLanguage dialect, IDbCommand command )
		{
			// Both sides are rendered before any parenthesising, so a null Left or Right throws
			// here; non-logical children such as NotCriteria or BetweenCriteria already wrap
			// themselves.
			string left = _left.ToSqlString( dialect, command );
			string right = _right.ToSqlString( dialect, command );

			// A child is wrapped in parentheses only when its operator differs from this one;
			// without this, (A OR B) AND C would render as A OR B AND C and bind differently under
			// SQL precedence. Same-operator chains such as A AND B AND C stay flat because
			// grouping does not change their meaning.
			if ( _left is LogicalCriteria && ( ( LogicalCriteria ) _left )._operation != _operation )
				left = "(" + left + ")";
			if ( _right is LogicalCriteria && ( ( LogicalCriteria ) _right )._operation != _operation )
				right = "(" + right + ")";

			// Any operation other than Or falls through to AND.
			if ( _operation == LogicalOperation.Or )
				return left + " OR " + right;

			return left + " AND " + right;
		}

		private ICriteria _left;
		private ICriteria _right;
		private LogicalOperation _operation;
	}


	/// <summary>
	/// Implemeents a DB independent and convertible IS NULL OR IS EMPTY criteria model
	/// </summary>
	public class NullOrEmptyCriteria : ICriteria, ISqlConvertible
	{
		/// <summary>
		/// Constructs a new instance
		/// </summary>
		/// <param name="field"></param>
		public NullOrEmptyCriteria( string field )
		{
			this._field = field;
		}
		#region ISqlConvertible Members

		/// <summary>
		/// Represents the object as an SQL string
		/// </summary>
		/// <param name="lang"></param>
		/// <param name="command"></param>
		/// <returns></returns>
		public string ToSqlString( DatabaseLanguage lang, IDbCommand command )
		{
			// FoxPro gets its EMPTY() function; every other dialect gets an explicit
			// null-or-empty-string test. The field name is inserted as given, without bracketing.
			if ( lang == DatabaseLanguage.FoxPro )
				return "EMPTY(" + _field + ")";
			else
				return "(ISNULL(" + _field + ") OR " + _field + " = '')";
		}
		#endregion

		protected string _field;
	}

	/// <summary>
	/// Implemeents a DB independent and convertible single comparison criteria model
	/// </summary>
	public class FieldValueCriteria : ICriteria, ISqlConvertible
	{

		/// <summary>
		/// Constructs a new instance
		/// </summary>
		/// <param name="field"></param>
		/// <param name="value"></param>
		/// <param name="operation"></param>
		public FieldValueCriteria( string field, Object value, CompareMode operation )
			: this( field, value, operation, true )
		{
		}
		/// <summary>
		/// String transformations default to true through the three-argument constructor; pass
		/// false to compare the value as supplied.
		/// </summary>
		public FieldValueCriteria( string field, Object value, CompareMode operation, bool enableStringTransformations )
		{
			_field = field;
			_valeur = value;
			_compareMode = operation;
			this._enableStringTransformations = enableStringTransformations;
		}

		/// <summary>
		/// Represents the object as an SQL string
		/// </summary>
		/// <param name="dialect"></param>
		/// <param name="command"></param>
		/// <returns></returns>
		public virtual string ToSqlString( DatabaseLanguage dialect, IDbCommand command )
		{
			// For FreeSQL the field slot holds the whole SQL expression and the value is ignored;
			// the text is emitted unchanged.
			if ( _compareMode == CompareMode.FreeSQL )
				return _field;
			else
				return SQLGeneration.SqlSingleCondition( dialect, _field, _valeur, _compareMode, this._enableStringTransformations );
		}

		/// <summary>
		/// Represents the object as a string
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return this.ToSqlString( DatabaseLanguage.Access, null );
		}


		/// <summary>
		/// The name of the field being compared
		/// </summary>
		/// <value></value>
		public string Field
		{
			get { return _field; }
			set { _field = value; }
		}

		/// <summary>
		/// The value that the field is being compared with
		/// </summary>
		/// <value></value>
		public object Value
		{
			get { return _valeur; }
			set { _valeur = value; }
		}

		/// <summary>
		/// The operation to be performed between the field and the value
		/// </summary>
		/// <value></value>
		public CompareMode Operation
		{
			get { return _compareMode; }
			set { _compareMode = value; }
		}

		/// <summary>
		/// Specifies whether or not to enable the string transformations (e.g. ToLower, LikeEscape) based on the applicable DataMode.
		/// </summary>
		public bool EnableStringTransformations
		{
			get { return this._enableStringTransformations; }
			set { this._enableStringTransformations = value; }
		}

		protected string _field;
		protected object _valeur;
		protected CompareMode _compareMode;
		protected bool _enableStringTransformations;
	}

	/// <summary>
	/// Encapsulates a field name
	/// </summary>
	internal class Field : ISqlConvertible
	{
		internal Field( string fieldName )
		{
			FieldName = fieldName;
		}

		public string FieldName
		{
			get;
			set;
		}

		public override string ToString()
		{
			return FieldName;
		}

		public virtual string ToSqlString( DatabaseLanguage dialect, IDbCommand command )
		{
			return SQLGeneration.SqlBrackettedFieldName( dialect, FieldName );
		}
	}

	/// <summary>
	/// Encapsulates a list of fields
	/// </summary>
	public class FieldCollection : ISqlConvertible
	{
		/// <summary>
		/// The internal constructor means instances are created only inside this assembly; callers
		/// build the list through chained ThenBy calls.
		/// </summary>
		internal FieldCollection()
		{
		}

		private List<Field> _params = new List<Field>();
		public FieldCollection ThenBy( string fieldName )
		{
			_params.Add( new Field( fieldName ) );
			return this;
		}

		/// <summary>
		/// Implemented explicitly, so callers must cast to ISqlConvertible to get bracketed SQL
		/// names; plain ToString gives the raw names.
		/// </summary>
		string ISqlConvertible.ToSqlString( DatabaseLanguage dialect, IDbCommand command )
		{
			StringBuilder sb = new StringBuilder();
			foreach ( Field parameter in _params )
			{
				// A comma is inserted before every entry except the first; an empty list renders
				// as an empty string.
				if ( sb.Length > 0 )
					sb.Append( "," );

				sb.Append( parameter.ToSqlString( dialect, command ) );
			}
			return sb.ToString();
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach ( Field parameter in _params )
			{
				if ( sb.Length > 0 )
					sb.Append( "," );

				sb.Append( parameter.FieldName );
			}
			return sb.ToString();
		}
	}

	/// <summary>
	/// Encapsulates the SQL parameter string and its direction
	/// </summary>
	internal class OrderByParameter : Field
	{
		internal OrderByParameter( string fieldName, System.ComponentModel.ListSortDirection direction )
			: base( fieldName )
		{
			Direction = direction;
		}

		public System.ComponentModel.ListSortDirection Direction
		{
			get;
			set;
		}

		public override string ToSqlString( DatabaseLanguage dialect, IDbCommand command )
		{
			string sqlFieldName = SQLGeneration.SqlBrackettedFieldName( dialect, FieldName );
			StringBuilder sb = new StringBuilder();
			sb.Append( sqlFieldName );
			// Ascending is the SQL default, so only Descending adds a suffix.
			if ( Direction == System.ComponentModel.ListSortDirection.Descending )
			{
				sb.Append( " " );
				sb.Append( "DESC" );
			}
			return sb.ToString();
		}
	}

	/// <summary>
	/// Encapsulates a list of order by field and it's sort direction
	/// </summary>
	public class OrderByParameters : ISqlConvertible
	{
		internal OrderByParameters()
		{
		}

		/// <summary>
		/// Entries are kept in insertion order, which is their sort priority; adding the same field
		/// twice is not prevented.
		/// </summary>
		private List<OrderByParameter> _params = new List<OrderByParameter>();

		public OrderByParameters ThenBy( string fieldName )
		{
			// A field added without a direction sorts ascending.
			ThenBy( fieldName, System.ComponentModel.ListSortDirection.Ascending );
			return this;
		}

		public OrderByParameters ThenBy( string fieldName, System.ComponentModel.ListSortDirection direction )
		{
			_params.Add( new OrderByParameter( fieldName, direction ) );
			return this;
		}

		string ISqlConvertible.ToSqlString( DatabaseLanguage dialect, IDbCommand command )
		{
			StringBuilder sb = new StringBuilder();
			foreach ( OrderByParameter parameter in _params )
			{
				if ( sb.Length > 0 )
					sb.Append( "," );

				sb.Append( parameter.ToSqlString( dialect, command ) );
			}
			return sb.ToString();
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach ( OrderByParameter parameter in _params )
			{
				if ( sb.Length > 0 )
					sb.Append( "," );

				sb.Append( parameter.FieldName );
				if ( parameter.Direction == System.ComponentModel.ListSortDirection.Descending )
					sb.Append( " DESC" );
			}
			return sb.ToString();
		}
	}


}
