namespace Ralbenex.Common.Data {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.ComponentModel;
    using System.Reflection;

    using Ralbenex.Common;

    /// <summary>
    /// Class that allows to perform queries originated on an IQuery interface
    /// </summary>
    /// <remarks>
    /// <para>
    /// The Query solves a SQL only restriction, where one is unable to query for
    /// a sums of conditions and retrieve the object that meet them.
    /// </para>
    /// <para>
    /// The Query with its classes gives a way to the programmer
    /// to concentrate on what is needed and other services will do the rest.
    /// It is basically an offload the job from the shoulder of a programmer
    /// and place it with something that hopefully believe it is able to
    /// to perform the duty is required as swiftly and correctly as possible.
    /// </para>
    /// <para>
    /// The datasource is obtained with the IActiveRecord rather powerful TableOf queries.
    /// There all types of queries are therefore possible and available.
    /// </para>
    /// <para>
    /// There are several possibilities to construct the filter for the query.
    /// You have 'where' and 'sort' methods that contribute towards the stage
    /// of query where the data is queried to the database.
    /// </para>
    /// <para>
    /// The same methods are applicable for post processing of the retrieved datasets.
    /// Methods such as follow provide this functionality:
    /// <list type="bullet">
    ///		<item>where.post_processing</item>
    ///		<item>sort.post_processing</item>
    ///		<item>distinct</item>
    ///		<item>select</item>
    /// </list>
    /// </para>
    /// <para>
    /// The next thing are iterators - all of the results can be obtained as a strongly
    /// typed arrays with <b>toArray()</b>, <b>toList()</b> or <b>toDatabaseCollection()</b>.
    /// You can also request the number of items with <b>count()</b> when you don't need
    /// records themselves.
    /// </para>
    /// <para>
    /// You can supply additional fine tuning through <b>clear()</b> that clears all
    /// the constructs, <b>take()</b> that defines the maximum number of records to be retrieved,
    /// <b>from()</b> that allows you to set a source of data for the query other than the values
    /// figured out for the mapping of the class.
    /// </para>
    /// </remarks>
    public class Query<T> : DatabaseCriteria, IQuery<T>, IOrderableQueryable<T>, IOrderedQueryable<T>
        where T : DatabaseItem, new() {

        /// <summary>
        /// Converts the result of a query into a DataTable, primarily useful in databinding
        /// or other scenarios where you need a DataTable representation of the data.
        /// </summary>
        /// <returns></returns>
        public DataTable ToDataTable() {
            // Runs through ToList, so the post-processing predicates are applied before the rows
            // are copied into the table.
            return ToList().ToDataTable();
        }

        /// <summary>
        /// Returns all the values from available in the table (without any limitations)
        /// </summary>
        /// <returns>database collection with the values</returns>
        public static DatabaseCollection<T> GetAll() {
            // A fresh query is used and All clears it again, so no filter, sort, limit or
            // predicate reaches this result.
            return new Query<T>().All();
        }

        /// <summary>
        /// Returns language of the database we are querying
        /// </summary>
        protected DatabaseLanguage Dialect {
            get {
                // Looked up lazily from a new instance of T, since the connection is reached
                // through an item; the nullable field keeps the answer after the first read.
                if (!_dialect.HasValue)
                    _dialect = Activator.CreateInstance<T>().Connection.DatabaseLanguage;

                return _dialect.Value;
            }
        }
        /// <summary>
        /// Null means the dialect has not been looked up yet.
        /// </summary>
        private DatabaseLanguage? _dialect = null;


        /// <summary>
        /// Internal storage of the post-processing predicates
        /// </summary>
        protected internal List<Predicate<T>> _wherePredicates = new List<Predicate<T>>();

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public Query() : base() {
        }

        /// <summary>
        /// Allows to join to tables with join criteria specified
        /// </summary>
        /// <remarks>
        /// Method that allows to join mapped types together and resolve to an
        /// orderable (thus allowing to sort and to create a single list query). You need to
        /// specify both outer and inner criteria - though outer criteria can be null,
        /// in such case - only the inner selection criteria will be executed.
        /// </remarks>
        /// <typeparam name="TInner">type of the inner type, must be another type mapped to the database</typeparam>
        /// <typeparam name="TKey">common key type by which we join the types</typeparam>
        /// <typeparam name="TResult">result of join is one item per row composed of TOuter and TInner</typeparam>
        /// <param name="inner">inner table we are getting rows from</param>
        /// <param name="outerKeySelector">outer query selecting the outer key</param>
        /// <param name="innerKeySelector">inner query selecting the inner key</param>
        /// <param name="resultSelector">outer and inner query</param>
        /// <returns>orderable query object (so you can sort and do an enumeration)</returns>
        public IOrderableQueryable<TResult> Join<TInner, TKey, TResult>(
            IQuery<TInner> inner, Function<T, TKey> outerKeySelector,
            Function<TInner, TKey> innerKeySelector, Function<T, TInner, TResult> resultSelector)
                where TInner : DatabaseItem, new() {

            // innerRight holds the column named by the outer key selector on T, and outerRight the
            // one named by the inner key selector on TInner; the ON clause below uses them in that
            // order.
            string innerRight = Mapping.GetDelegateBinding(typeof(T), outerKeySelector, true);

            string outerRight = Mapping.GetDelegateBinding(typeof(TInner),
                innerKeySelector, true);

            // DBTable is a non-public instance method of DatabaseItem, so it is reached through
            // reflection; if it is not found, mi is null and the Invoke calls below throw.
            MethodInfo mi = typeof(DatabaseItem).GetMethod("DBTable",
                BindingFlags.Instance | BindingFlags.NonPublic);

            // A new instance of each type is created only to ask it for its table name.
            string outerTable = (string)mi.Invoke(Activator.CreateInstance<T>(),
                    new object[] { DatabaseCriteria.Default });

            string innerTable = (string)mi.Invoke(Activator.CreateInstance<TInner>(),
                    new object[] { DatabaseCriteria.Default });

            // Example: outer table Orders with key CustomerId and inner table Customers with key
            // Id give "Orders INNER JOIN Customers ON Orders.CustomerId = Customers.Id". Names are
            // inserted as returned, without quoting.
            string join = outerTable + " INNER JOIN " + innerTable + " ON " + outerTable + "." +
                innerRight + " = " + innerTable + "." + outerRight;

            // Both queries get the same FROM clause. The joined query runs only the inner one, and
            // its collection reads this text back as its join. If inner is not a DatabaseCriteria,
            // the as cast gives null and the assignment throws.
            CustomFromClause = join;
            (inner as DatabaseCriteria).CustomFromClause = join;

            // Sorting, grouping, limits and options set on the returned object are forwarded to
            // the inner query.
            return new JoinedQuery<TResult, T, TInner>(this, (inner as DatabaseCriteria),
                resultSelector);
        }

        /// <summary>
        /// Get the database field / column name equivalent for the property
        /// </summary>
        /// <param name="keySelector"></param>
        /// <returns></returns>
        public string GetSqlFieldName(Function<T, object> keySelector) {
            return GetSqlFieldName(keySelector, true);
        }

        /// <summary>
        /// Allows to select a projection of a type - for example a property only.
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="selector">function that is producing the result</param>
        /// <returns>query that allows to produce only the items selected</returns>
        public IBasicQueryable<TResult> Select<TResult>(Function<T, TResult> selector) {
            // Columns read by the selector. When it reads none, nothing below changes and every
            // column is still fetched.
            List<string> fields = GetFieldList(selector);

            if (fields.Count > 0) {
                // Columns read by post-processing predicates are added, because the predicates run
                // on the fetched items and would otherwise see values that were never loaded.
                // Duplicates are skipped.
                foreach (Predicate<T> pred in _wherePredicates) {
                    foreach (string f in GetFieldList(pred))
                        if (!fields.Contains(f))
                            fields.Add(f);
                }
                // A narrowed field list always switches the query to read-only.
                OptimizeMode = CriteriaOptimizeMode.Readonly;
                FetchableFields = fields.ToArray();
            }

            // Selecting the item itself needs no projection wrapper, so this query is returned as
            // is.
            if (typeof(TResult) == typeof(T))
                return this as IBasicQueryable<TResult>;

            // This query serves both as the criteria the wrapper forwards limits to and as the
            // source it enumerates.
            return new QuerySelector<TResult, T>(this, this, selector);
        }

        /// <summary>
        /// Method that allows a selection of a sub set of fields
        /// </summary>
        /// <typeparam name="TResult">type of expression</typeparam>
        /// <param name="selector">expression returning result</param>
        /// <returns>orderable queryable</returns>
        public IOrderableQueryable<T> SetFetchableFields<TResult>(Function<T, TResult> selector) {
            // Same field narrowing as Select, but the item type stays T and no projection is made.
            List<string> fields = GetFieldList(selector);

            if (fields.Count > 0) {
                foreach (Predicate<T> pred in _wherePredicates) {
                    foreach (string f in GetFieldList(pred))
                        if (!fields.Contains(f))
                            fields.Add(f);
                }
                OptimizeMode = CriteriaOptimizeMode.Readonly;
                FetchableFields = fields.ToArray();
            }

            return this;
        }

        /// <summary>
        /// Method that allows to order (sort) result of the query
        /// </summary>
        /// <param name="func">accessor to the field to order</param>
        /// <returns></returns>
        public IOrderedQueryable<T> OrderBy(Function<T, object> func) {
            OrderBy(GetSqlFieldName(func), ListSortDirection.Ascending);
            return this;
        }

        /// <summary>
        /// Method that allows to order (sort) result of the query
        /// </summary>
        /// <param name="func">accessor to the field to order</param>
        /// <returns></returns>
        public IOrderedQueryable<T> OrderByDescending(Function<T, object> func) {
            OrderBy(GetSqlFieldName(func), ListSortDirection.Descending);
            return this;
        }

        /// <summary>
        /// Orders the sorting (based on OrderBy or OrderByDescending)
        /// </summary>
        /// <param name="func">accessor to the field to order</param>
        /// <returns></returns>
        IOrderedQueryable<T> IOrderedQueryable<T>.ThenBy(Function<T, object> func) {
            // ThenBy without an earlier OrderBy starts the ordering instead of failing.
            if (_orderBy == null)
                OrderBy(GetSqlFieldName(func), ListSortDirection.Ascending);
            else
                _orderBy.ThenBy(GetSqlFieldName(func), ListSortDirection.Ascending);
            return this;
        }

        /// <summary>
        /// Orders the sorting (based on OrderBy or OrderByDescending) in a descending order
        /// </summary>
        /// <param name="func">accessor to the field to order</param>
        /// <returns></returns>
        IOrderedQueryable<T> IOrderedQueryable<T>.ThenByDescending(Function<T, object> func) {
            // ThenByDescending without an earlier OrderBy starts the ordering instead of failing.
            if (_orderBy == null)
                OrderBy(GetSqlFieldName(func), ListSortDirection.Descending);
            else
                _orderBy.ThenBy(GetSqlFieldName(func), ListSortDirection.Descending);
            return this;
        }

        /// <summary>
        /// Specify where field value accessor must to have a given value
        /// </summary>
        /// <param name="func">callback to property spec. accessor</param>
        /// <param name="value">value to compare with</param>
        /// <param name="mode">compare mode</param>
        /// <returns>query</returns>
        public Query<T> Where(Function<T, object> func, object value, CompareMode mode) {
            Where(new FieldValueCriteria(GetSqlFieldName(func), value, mode));
            return this;
        }

        /// <summary>
        /// Specify where field value accessor must to have a given value
        /// </summary>
        /// <param name="func">callback to property spec. accessor</param>
        /// <param name="value">value to compare with</param>
        /// <returns>query</returns>
        public Query<T> Where(Function<T, object> func, object value) {
            // Equals is the default compare mode.
            Where(new FieldValueCriteria(GetSqlFieldName(func), value, CompareMode.Equals));
            return this;
        }

        /// <summary>
        /// Filters on a predicate. Its IL is turned into SQL when every term maps to a column;
        /// otherwise it runs on each fetched item as a post-processing filter.
        /// </summary>
        public Query<T> Where(Predicate<T> predicate) {
            PredicateDisassembler<T> disassembler = new PredicateDisassembler<T>(predicate, Dialect);
            if (!disassembler.IsComplete)
                return AddPostProcessingFilter(predicate);
            DatabaseCriteria criteria = new DatabaseCriteria();
            disassembler.UpdateCriteria(criteria);
            return AddFilter(criteria._where);
        }

        /// <summary>
        /// Adds a predicate to run after the query - allowing for filtering after items are presented to you.
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public Query<T> AddPostProcessingFilter(Predicate<T> predicate) {
            // Predicates are kept in order and run on each fetched item as it is added. They are
            // not turned into SQL, so they do not narrow what the database returns.
            _wherePredicates.Add(predicate);

            return this;
        }

        /// <summary>
        /// Limit number of returned rows
        /// </summary>
        /// <param name="count">maximum number of rows</param>
        /// <returns></returns>
        public IBasicQueryable<T> Take(int count) {
            // The limit counts fetched rows, while predicates reject items only as they are added,
            // so fewer than count items can come back.
            MaximumFetchRows = count;
            return this;
        }

        /// <summary>
        /// Specify fetch options
        /// </summary>
        /// <param name="options">fetch options</param>
        /// <returns></returns>
        public IBasicQueryable<T> WithFetchOptions(CriteriaFetchOptions options) {
            FetchOptions = options;
            return this;
        }

        /// <summary>
        /// Allows to override the source or a FROM in a query - by replacing the
        /// automatic source by which a query determines the object by a source
        /// of your choosing
        /// </summary>
        /// <param name="from">from to utilize for the construction of query</param>
        /// <returns>query with the specified source</returns>
        public IBasicQueryable<T> From(string from) {
            // Join sets the same property, so calling this after Join replaces the join text.
            CustomFromClause = from;
            return this;
        }

        /// <summary>
        /// Sets the optimize mode on the query to read only - which disconnects the query
        /// from any further updated (meant as an optimization tool in cases when you
        /// do not need to write any data back into the database)
        /// </summary>
        /// <returns>reference to the same criteria</returns>
        public IBasicQueryable<T> AsReadOnly() {
            // Select and SetFetchableFields set the same mode when they narrow the fields.
            OptimizeMode = CriteriaOptimizeMode.Readonly;

            return this;
        }

        #region Overrided Where criterias
        /// <summary>
        /// Specifies 'where' part of the SQL SELECT statement
        /// </summary>
        /// <param name="field">field name - LHO (left hand operand)</param>
        /// <param name="operation">operation (equals, greater, not greater, etc...)</param>
        /// <param name="value">value to compare with (right hand operand)</param>
        /// <returns>reference to criteria (chain ability for several operations on criteria)</returns>
        /// <remarks>
        /// This operation behaves accoring to the rules of SQL 'where' operation.
        /// It allows specification of 'logical' operations with the LHO, which is going
        /// to be the name of the field name, operation (equals, not equals, etc) and
        /// RHO, value as a constant (object).
        /// </remarks>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override DatabaseCriteria Where(string field, object value, CompareMode operation) {
            // Hidden from editors and designers so the typed accessor overloads are the visible
            // ones; behavior is that of the base.
            return base.Where(field, value, operation);
        }

        /// <summary>
        /// Specifies 'where' part of the SQL SELECT statement
        /// </summary>
        /// <param name="field">field name - LHO (left hand operand)</param>
        /// <param name="value">value to compare with (right hand operand)</param>
        /// <returns>reference to criteria (chain ability for several operations on criteria)</returns>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override DatabaseCriteria Where(string field, object value) {
            return base.Where(field, value);
        }

        /// <summary>
        /// Specifies 'where' part of the SQL SELECT statement
        /// </summary>
        /// <param name="filter">parameter as a criteria</param>
        /// <returns>reference to criteria (chain ability for several operations on criteria)</returns>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public override DatabaseCriteria Where(ICriteria filter) {
            return base.Where(filter);
        }

        #endregion

        /// <summary>
        /// Adds a filter to criteria
        /// </summary>
        /// <param name="func">callback to property spec. accessor</param>
        /// <param name="value">value</param>
        /// <returns>query</returns>
        public Query<T> AddFilter(Function<T, object> func, object value) {
            AddFilter(new FieldValueCriteria(GetSqlFieldName(func), value, CompareMode.Equals));
            return this;
        }

        /// <summary>
        /// Adds a filter to criteria
        /// </summary>
        /// <param name="func">callback to property spec. accessor</param>
        /// <param name="value">value</param>
        /// <param name="mode">compare mode</param>
        /// <returns>query</returns>
        public Query<T> AddFilter(Function<T, object> func, object value, CompareMode mode) {
            // The two null-or-empty modes build their own criteria and ignore value.
            if (mode == CompareMode.NotNullOrEmpty) {
                // Not-null-or-empty is the negation of the null-or-empty test.
                AddFilter(Criteria.Not(new NullOrEmptyCriteria(GetSqlFieldName(func))));
            } else if (mode == CompareMode.NullOrEmpty) {
                AddFilter(new NullOrEmptyCriteria(GetSqlFieldName(func)));
            } else {
                AddFilter(new FieldValueCriteria(GetSqlFieldName(func), value, mode));
            }
            return this;
        }

        /// <summary>
        /// Adds a filter to criteria
        /// </summary>
        /// <param name="func">callback to property spec. accessor</param>
        /// <param name="value">value</param>
        /// <returns>query</returns>
        public Query<T> AddOrFilter(Function<T, object> func, object value) {
            AddOrFilter(new FieldValueCriteria(GetSqlFieldName(func), value, CompareMode.Equals));
            return this;
        }

        /// <summary>
        /// Adds a filter to criteria
        /// </summary>
        /// <param name="func">callback to property spec. accessor</param>
        /// <param name="value">value</param>
        /// <param name="mode">compare mode</param>
        /// <returns>query</returns>
        public Query<T> AddOrFilter(Function<T, object> func, object value, CompareMode mode) {
            AddOrFilter(new FieldValueCriteria(GetSqlFieldName(func), value, mode));
            return this;
        }

        /// <summary>
        /// Allows to manually construct an AND operation on the existing
        /// criteria and a given criteria
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public Query<T> AddFilter(ICriteria filter) {
            // The first filter becomes the whole where clause. The cast succeeds only if Where
            // hands back this query.
            if (_where == null)
                return (Query<T>)Where(filter);

            // Later filters wrap what is already there: a, then b, then c give ((a AND b) AND c).
            _where = new LogicalCriteria(_where, filter, LogicalOperation.And);
            return this;
        }

        /// <summary>
        /// Selects unique records
        /// </summary>
        /// <returns>queryable object</returns>
        public IBasicQueryable<T> Distinct() {
            // base. is required because the Distinct method of this class hides the inherited
            // Distinct member name.
            base.Distinct = true;
            return this;
        }

        #region Iterators

        /// <summary>
        /// Converts criteria into an database collection
        /// </summary>
        /// <returns>database collection</returns>
        public DatabaseCollection<T> ToList() {
            // Each call runs the query again. Null comes back when the collection cannot be
            // opened.
            return DBC.GetDBC(this);
        }

        /// <summary>
        /// Converts criteria into an database collection of a specified type
        /// </summary>
        /// <typeparam name="TResult">type of the resulting collection</typeparam>
        /// <returns>new collection of type TResult</returns>
        public TResult ToDatabaseCollection<TResult>() where TResult : DatabaseCollection<T> {
            // The true flag lets a non-public parameterless constructor of TResult be used.
            TResult result = (TResult)(Activator.CreateInstance(typeof(TResult), true));
            if (result != null) {
                // A failed open yields null, not an empty collection.
                if (!result.Open(this))
                    return default(TResult);
            }
            return result;
        }

        /// <summary>
        /// Transforms a query into a collection of items
        /// </summary>
        /// <returns>database collection</returns>
        public DatabaseCollection<T> All() {
            // Clear resets this query's criteria before running, so earlier filters do not apply
            // and the query stays reset afterwards.
            Clear();
            return ToList();
        }

        /// <summary>
        /// Converts 'mapped' query into an array of mapped objects,
        /// converting all the limits and 'synthetized' fields into limited
        /// SQL 'where' constructs.
        /// </summary>
        /// <returns>array of mapped objects</returns>
        public T[] ToArray() {
            // Copies the loaded rows into a plain array.
            List<T> list = new List<T>();
            foreach (T obj in ToList()) {
                list.Add(obj);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns the first result of a query (where the query only returns one result)
        /// </summary>
        /// <returns>database object</returns>
        public T Single() {
            // Single behaves like First: one row is fetched, so a second match is neither read nor
            // reported. The limit of one stays on this query for later calls.
            MaximumFetchRows = 1;
            IList<T> list = this.ToList();
            if (list != null && list.Count > 0)
                return list[0];
            return null;
        }

        /// <summary>
        /// Returns the first result of a query (so even if there are more results, you will only get the first)
        /// </summary>
        /// <returns>database object</returns>
        public T First() {
            // The limit of one stays set on this query, so a later ToList on it also returns at
            // most one item.
            MaximumFetchRows = 1;
            IList<T> list = this.ToList();
            if (list != null && list.Count > 0)
                return list[0];
            return null;
        }

        /// <summary>
        /// Supplies whether or not the execution of the query produces any results.
        /// </summary>
        /// <returns></returns>
        public bool Any() {
            // Uses the count query, so no items are loaded.
            return Count() > 0;
        }

        /// <summary>
        /// The number of database objects with specification as a set
        /// </summary>
        /// <returns>number of records in the set, 0 or more</returns>
        public int Count() {
            return DBC.CountDBC(this);
        }

        #endregion

        /// <summary>
        /// Internal method called when the enumeration starts to obtain the
        /// result of the query
        /// </summary>
        /// <returns></returns>
        public IEnumerator<T> GetEnumerator() {
            // Every enumeration runs the whole query and walks the loaded list.
            return ToList().GetEnumerator();
        }

        /// <summary>
        /// Supplied as part of the IEnumerator implementation
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        /// <summary>
        /// Fetches all of the records and returns a list.
        /// </summary>
        /// <returns>list of records</returns>
        IList<T> IBasicQueryable<T>.ToList() {
            return ToList();
        }

        /// <summary>
        /// Performs a group by operation where the result is a bunch of items that
        /// share the common said function.
        /// </summary>
        /// <param name="func">callback to property spec. accessor</param>
        /// <returns>queryable object</returns>
        public ISelectableQueryable<T> GroupBy(Function<T, object> func) {
            // The field name resolved from the accessor goes to the base GroupBy.
            GroupBy(GetSqlFieldName(func));
            return this;
        }

        #region DatabaseCollection class

        /// <summary>
        /// Helper class that allows us to perform the actual eval and post-processing on
        /// a provided list of items.
        /// </summary>
        private class DBC : DatabaseCollection<T> {
            private Query<T> _criteria;

            /// <summary>
            /// Executed prior to adding an item to the collection, providing a way to stop the add operation.
            /// </summary>
            protected override bool OnAddingItem(T obj) {
                // A collection without criteria applies no predicates.
                if (_criteria != null) {
                    // Every predicate must accept the item. The first one returning false stops
                    // the add, and later ones are not called.
                    foreach (Predicate<T> pred in _criteria._wherePredicates) {
                        if (!pred(obj))
                            return false;
                    }
                }
                // Only items that pass all predicates reach the base check.
                return base.OnAddingItem(obj);
            }

            /// <summary>
            /// Constructor that prepares and populates the DBC and does post processing after having
            /// fetched the initial list.
            /// </summary>
            /// <param name="criteria">criteria object</param>
            public static DBC GetDBC(Query<T> criteria) {
                DBC dbc = new DBC();
                // Must be set before Open, because OnAddingItem reads the predicates from it while
                // items are added.
                dbc._criteria = criteria;

                // A failed open gives null instead of an empty collection, and ToList passes that
                // null on.
                if (!dbc.Open(criteria))
                    return null;

                return dbc;
            }

            /// <summary>
            /// Executes the query and returns the count.
            /// </summary>
            /// <param name="criteria">criteria object</param>
            public static int CountDBC(Query<T> criteria) {
                DBC dbc = new DBC();
                dbc._criteria = criteria;
                return dbc.SelectCount(criteria);
            }
        }

        #endregion
    }

    #region Joined queries implementation

    /// <summary>
    /// Class that allows for joins
    /// </summary>
    /// <remarks>
    /// This class allows a proper type joins between many mapped types allowing for
    /// type safe queries with the ActiveRecord SQL-like QL.
    /// </remarks>
    /// <typeparam name="T">type of result, type of the constructed "pair" f.e. struct with two fields, one being outer and other being inner type</typeparam>
    /// <typeparam name="TOuter">outer type we are joining to, must be mapped to the database</typeparam>
    /// <typeparam name="TInner">inner type we are joining, must be one mapped to the database</typeparam>
    internal class JoinedQuery<T, TOuter, TInner> : IOrderableQueryable<T>, IOrderedQueryable<T>
        where TOuter : DatabaseItem, new()
        where TInner : DatabaseItem, new() {

        /// <summary>
        /// Both criteria share the join text built by Query.Join; only the inner one is executed,
        /// and every setting below is forwarded to it.
        /// </summary>
        private DatabaseCriteria _outer = null;
        private DatabaseCriteria _inner = null;
        private Function<TOuter, TInner, T> _resultSelector;
        private Predicate<T> _wherePredicate;

        //
        // other methods
        internal JoinedQuery(DatabaseCriteria outer, DatabaseCriteria inner,
            Function<TOuter, TInner, T> resultSelector) {
            _outer = outer;
            _inner = inner;
            _resultSelector = resultSelector;
        }

        /// <summary>
        /// Converts a joined query into a list of records
        /// </summary>
        /// <returns>list of records as a result of query</returns>
        public IList<T> ToList() {
            // Pairs are collected into a new list on every call, so each enumeration runs the
            // query again.
            List<T> list = new List<T>();

            // execute the query - specifying inner type as the type to be "mapped"
            LDBC items = LDBC.GetDBC(_inner);

            // for each item in the collection
            foreach (TOuter outer in items) {
                // get a linked TInner type from the same query
                TInner inner = items.GetLink(outer);

                // construct new type from outer and inner elements
                T pair = _resultSelector(outer, inner);

                // optionally filter after having built a collection
                if (_wherePredicate != null) {
                    if (_wherePredicate(pair))
                        list.Add(pair);
                } else {
                    list.Add(pair);
                }
            }

            return list;
        }


        /// <summary>
        /// Same lazy lookup as in Query, taken from a new instance of the outer type.
        /// </summary>
        private DatabaseLanguage? _dialect = null;

        /// <summary>
        /// Returns language of the database we are querying
        /// </summary>
        protected DatabaseLanguage Dialect {
            get {
                if (!_dialect.HasValue)
                    _dialect = Activator.CreateInstance<TOuter>().Connection.DatabaseLanguage;

                return _dialect.Value;
            }
        }

        /// <summary>
        /// Called when enumeration is started
        /// </summary>
        /// <returns>enumerator</returns>
        public IEnumerator<T> GetEnumerator() {
            return ToList().GetEnumerator();
        }

        /// <summary>
        /// Interface IEnumerable requires this member
        /// </summary>
        /// <returns>new enumerator</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }

        //
        // ICriteriaQueryable related interface methods

        /// <summary>
        /// Select operation
        /// </summary>
        /// <typeparam name="TResult">type result is a subtype of</typeparam>
        /// <param name="selector">selector callback</param>
        /// <returns>ICriteriaQueryable</returns>
        public IBasicQueryable<TResult> Select<TResult>(Function<T, TResult> selector) {
            // Fields are narrowed only when the inner criteria is a Query<TInner>; any other
            // criteria still fetches every column.
            Query<TInner> localInner = _inner as Query<TInner>;

            if (localInner != null) {
                List<string> fields = DatabaseCriteria.GetFieldList(selector);

                if (fields.Count > 0) {
                    if (_wherePredicate != null) {
                        foreach (string f in DatabaseCriteria.GetFieldList(_wherePredicate))
                            if (!fields.Contains(f))
                                fields.Add(f);
                    }
                    localInner.OptimizeMode = CriteriaOptimizeMode.Readonly;
                    localInner.FetchableFields = fields.ToArray();
                }
            }
            // The wrapper forwards limits to the inner criteria and enumerates this joined query
            // as its source.
            return new QuerySelector<TResult, T>(_inner, this, selector);
        }

        /// <summary>
        /// Selects a subset of fields out of a single query
        /// </summary>
        /// <typeparam name="TResult">type of result</typeparam>
        /// <param name="selector">selector of the subset</param>
        /// <returns>orderable queryable</returns>
        public IOrderableQueryable<T> SetFetchableFields<TResult>(Function<T, TResult> selector) {
            Query<TInner> localInner = _inner as Query<TInner>;

            if (localInner != null) {
                List<string> fields = DatabaseCriteria.GetFieldList(selector);

                if (fields.Count > 0) {
                    if (_wherePredicate != null) {
                        foreach (string f in DatabaseCriteria.GetFieldList(_wherePredicate))
                            if (!fields.Contains(f))
                                fields.Add(f);
                    }
                    localInner.OptimizeMode = CriteriaOptimizeMode.Readonly;
                    localInner.FetchableFields = fields.ToArray();
                }
            }

            return this;
        }

        /// <summary>
        /// First result of the query
        /// </summary>
        /// <returns>first result</returns>
        public T First() {
            // The limit is set only for a Query<TInner>. Any other inner criteria fetches the
            // whole join, and the first pair is then taken. The limit stays set afterwards.
            Query<TInner> localInner = _inner as Query<TInner>;
            if (localInner != null)
                localInner.MaximumFetchRows = 1;
            IList<T> list = this.ToList();
            if (list != null && list.Count > 0)
                return list[0];
            return default(T);
        }

        /// <summary>
        /// Overriden from lower criteria (we need to make sure the value goes to the right query)
        /// </summary>
        /// <param name="from"></param>
        /// <returns></returns>
        public IBasicQueryable<T> From(string from) {
            // Only the inner query gets the clause. Since LDBC reads it back as its join, this
            // replaces the join built by Query.Join.
            this._inner.CustomFromClause = from;
            return this;
        }


        /// <summary>
        /// Returns whether or not query returns something
        /// </summary>
        /// <returns></returns>
        public bool Any() {
            // Checks the number of pairs, so at most one row is fetched when the limit can be set.
            Query<TInner> localInner = _inner as Query<TInner>;
            if (localInner != null)
                localInner.MaximumFetchRows = 1;
            return (ToList().Count > 0);
        }

        /// <summary>
        /// First result of the query
        /// </summary>
        /// <returns>first result</returns>
        public T Single() {
            return First();
        }

        /// <summary>
        /// Returns SQL statement of the underlying (inner) query
        /// </summary>
        /// <returns></returns>
        public string ToSqlString() {
            Query<TInner> localInner = _inner as Query<TInner>;

            if (localInner != null)
                return localInner.ToSqlString();

            // An empty string is returned when the inner criteria is not a Query<TInner>.
            return "";
        }

        /// <summary>
        /// Returns an array of joined values
        /// </summary>
        /// <returns></returns>
        public T[] ToArray() {
            // The cast holds because ToList always builds a List<T>.
            return ((List<T>)ToList()).ToArray();
        }

        /// <summary>
        /// Distinct is to be overriden
        /// </summary>
        /// <returns></returns>
        public IBasicQueryable<T> Distinct() {
            _inner.Distinct = true;
            return this;
        }

        /// <summary>
        /// Specifies fetch options
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        public IBasicQueryable<T> WithFetchOptions(CriteriaFetchOptions options) {
            _inner.FetchOptions = options;
            return this;
        }

        /// <summary>
        /// Sets the query as read only - optimizes the amount of resources is used up for manipulations
        /// still allows read only processing of the queries and data that is returned.
        /// </summary>
        /// <returns></returns>
        public IBasicQueryable<T> AsReadOnly() {
            _inner.OptimizeMode = CriteriaOptimizeMode.Readonly;
            return this;
        }

        /// <summary>
        /// Takes the first amount of records from the query
        /// </summary>
        /// <param name="count">number of rows to take</param>
        /// <returns></returns>
        public IBasicQueryable<T> Take(int count) {
            _inner.MaximumFetchRows = count;

            return this;
        }

        /// <summary>
        /// Groups
        /// </summary>
        /// <param name="func">group by entity</param>
        /// <returns>qeuery that can execute</returns>
        public ISelectableQueryable<T> GroupBy(Function<T, object> func) {
            // Field names are resolved from an accessor on the result type T. An empty name skips
            // the call without error.
            string fieldName = DatabaseCriteria.GetSqlFieldName(func, true);
            if (!string.IsNullOrEmpty(fieldName))
                _inner.GroupBy(fieldName);

            return this;
        }

        /// <summary>
        /// Allows sorts ascending
        /// </summary>
        /// <param name="func">order by entity</param>
        /// <returns>query that can execute</returns>
        public IOrderedQueryable<T> OrderBy(Function<T, object> func) {
            string fieldName = DatabaseCriteria.GetSqlFieldName(func, true);
            if (!string.IsNullOrEmpty(fieldName))
                _inner.OrderBy(fieldName, ListSortDirection.Ascending);

            return this;
        }

        /// <summary>
        /// Allows sorts descending
        /// </summary>
        /// <param name="func">order by entity</param>
        /// <returns>query that can execute</returns>
        public IOrderedQueryable<T> OrderByDescending(Function<T, object> func) {
            string fieldName = DatabaseCriteria.GetSqlFieldName(func, true);
            if (!string.IsNullOrEmpty(fieldName))
                _inner.OrderBy(fieldName, ListSortDirection.Descending);

            return this;
        }

        /// <summary>
        /// Orders the sorting (based on OrderBy or OrderByDescending)
        /// </summary>
        /// <param name="func">accessor to the field to order</param>
        /// <returns></returns>
        IOrderedQueryable<T> IOrderedQueryable<T>.ThenBy(Function<T, object> func) {
            string fieldName = DatabaseCriteria.GetSqlFieldName(func, true);
            if (!string.IsNullOrEmpty(fieldName)) {
                // Without an earlier OrderBy the secondary key is not applied; Query.ThenBy starts
                // the ordering in that case instead.
                if (_inner._orderBy != null)
                    _inner._orderBy.ThenBy(fieldName);
            }
            return this;
        }

        /// <summary>
        /// Orders the sorting (based on OrderBy or OrderByDescending)
        /// </summary>
        /// <param name="func">accessor to the field to order</param>
        /// <returns></returns>
        IOrderedQueryable<T> IOrderedQueryable<T>.ThenByDescending(Function<T, object> func) {
            string fieldName = DatabaseCriteria.GetSqlFieldName(func, true);
            if (!string.IsNullOrEmpty(fieldName)) {
                if (_inner._orderBy != null)
                    _inner._orderBy.ThenBy(fieldName, ListSortDirection.Descending);
            }
            return this;
        }

        #region JoinedDatabaseCollection class
        /// <summary>
        /// The real internal machinery responsible for obtaining the requested result
        /// </summary>
        private class LDBC : LinkedDatabaseCollection<TOuter, TInner> {
            private DatabaseCriteria _criteria;

            /// <summary>
            /// PrepareJoinedItem is not supported in this case
            /// </summary>
            protected override void PrepareJoinedItem(TOuter item, TInner link) {
                // Joined rows are read through GetLink in JoinedQuery.ToList, so any base path
                // that calls this throws.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Overriden to provide the join construct created earlier on
            /// </summary>
            /// <returns>DBJoin definition</returns>
            protected override string DBJoin() {
                // The join text is the criteria's FROM clause, set by Query.Join or replaced by
                // From.
                return _criteria.CustomFromClause;
            }

            /// <summary>
            /// Executor of the queries
            /// </summary>
            /// <param name="criteria">query</param>
            /// <returns>LDBC or null if nothing was retrieved</returns>
            public static LDBC GetDBC(DatabaseCriteria criteria) {
                LDBC dbc = new LDBC();
                // DBJoin reads _criteria, so it has to be set before Open.
                dbc._criteria = criteria;

                // A failed open gives null rather than an empty collection.
                if (!dbc.Open(criteria))
                    return null;

                return dbc;
            }
        }
        #endregion

    }

    /// <summary>
    /// Internal class that hansles the 'query selector' situation
    /// </summary>
    /// <remarks>
    /// The <i>QuerySelector</i> class is rather peculiar. Since we want to support
    /// the 'Select' (projection operations in LINQ) with our queries, we needed a way
    /// to return a queryable object after having invoked the 'select' without actually
    /// changing anything in the original query. The <i>QuerySelector</i> class is
    /// constructed just for that.
    /// </remarks>
    /// <typeparam name="T">projection type</typeparam>
    /// <typeparam name="TResult">TResult type of projection query</typeparam>
    internal class QuerySelector<T, TResult> : IBasicQueryable<T> {

        //
        // members
        DatabaseCriteria _dbc = null;
        /// <summary>
        /// T is the projected type and TResult the element type of the source; the selector maps
        /// each source element to T.
        /// </summary>
        Function<TResult, T> _selector = null;
        /// <summary>
        /// Enumerating the source runs the underlying query. The criteria is held separately so
        /// limits and options can be set on it.
        /// </summary>
        IEnumerable<TResult> _source = null;

        //
        // methods
        internal QuerySelector(DatabaseCriteria dbc, IEnumerable<TResult> source, Function<TResult, T> selector) {
            _selector = selector;
            _source = source;
            _dbc = dbc;
        }

        /// <summary>
        /// Creates an SQL statement from the criteria based on the
        /// selection.
        /// </summary>
        /// <returns></returns>
        public string ToSqlString() {
            // With a custom FROM, the result is that clause alone or the clause plus " WHERE " and
            // the criteria's SQL. Example: join text J and criteria SQL "X = 1" give "J WHERE X =
            // 1".
            if (!string.IsNullOrEmpty(_dbc.CustomFromClause)) {
                if (string.IsNullOrEmpty(_dbc.ToSqlString()))
                    return _dbc.CustomFromClause;
                else
                    return _dbc.CustomFromClause + " WHERE " + _dbc.ToSqlString();
            } else
                return _dbc.ToSqlString();
        }

        /// <summary>
        /// Each new query provides us the ability to construct a list
        /// </summary>
        /// <returns>list constructed by the type selector</returns>
        public IList<T> ToList() {
            List<T> result = new List<T>();
            // Every call enumerates the source again, which runs the query again.
            foreach (TResult current in _source) {
                // The double cast converts the element to its own type, so the value passes
                // through unchanged.
                result.Add(_selector((TResult)((object)current)));
            }
            return result;
        }

        #region Interfaces implementation

        public IEnumerator<T> GetEnumerator() {
            return ToList().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        /// <summary>
        /// First result of the fetch
        /// </summary>
        /// <returns>database type T</returns>
        public T First() {
            // The limit is set on the shared criteria, so it also applies to later use of the
            // original query.
            _dbc.MaximumFetchRows = 1;
            IList<T> list = ToList();
            if (list != null && list.Count > 0)
                return list[0];
            return default(T);
        }

        /// <summary>
        /// Overriden from lower criteria (we need to make sure the value goes to the right query)
        /// </summary>
        /// <param name="from"></param>
        /// <returns></returns>
        public IBasicQueryable<T> From(string from) {
            this._dbc.CustomFromClause = from;
            return this;
        }

        /// <summary>
        /// Returns whether or not query returns something
        /// </summary>
        /// <returns></returns>
        public bool Any() {
            // At most one row is fetched to decide. The limit stays on the shared criteria.
            _dbc.MaximumFetchRows = 1;

            return (ToList().Count > 0);
        }

        /// <summary>
        /// First result of the query
        /// </summary>
        /// <returns>first result</returns>
        public T Single() {
            return First();
        }

        /// <summary>
        /// Returns an array of joined values
        /// </summary>
        /// <returns></returns>
        public T[] ToArray() {
            return new List<T>((IEnumerable<T>)ToList()).ToArray();
        }

        /// <summary>
        /// Distinct is to be overriden
        /// </summary>
        /// <returns></returns>
        public IBasicQueryable<T> Distinct() {
            _dbc.Distinct = true;

            return this;
        }

        /// <summary>
        /// Specifies fetch options
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        public IBasicQueryable<T> WithFetchOptions(CriteriaFetchOptions options) {
            _dbc.FetchOptions = options;
            return this;
        }

        /// <summary>
        /// Sets the query as read only - optimizes the amount of resources is used up for manipulations
        /// still allows read only processing of the queries and data that is returned.
        /// </summary>
        /// <returns></returns>
        public IBasicQueryable<T> AsReadOnly() {
            _dbc.OptimizeMode = CriteriaOptimizeMode.Readonly;
            return this;
        }

        /// <summary>
        /// Takes the first amount of records from the query
        /// </summary>
        /// <param name="count">number of rows to take</param>
        /// <returns></returns>
        public IBasicQueryable<T> Take(int count) {
            _dbc.MaximumFetchRows = count;

            return this;
        }
        #endregion
    }
    #endregion
}
