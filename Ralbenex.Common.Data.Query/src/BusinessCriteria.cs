namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Base class that will represent a criteria that can be send to the database layer in
    /// order to fetch a list of business objects
    /// </summary>
    public abstract class BusinessCriteria
    {

        /// <summary>
        /// Constructs a new instance of the business criteria
        /// </summary>
        /// <remarks>
        /// ReadOnly will be defaulted to true with a FatchOptions of <code>OptimizeForDisplay</code>.
        /// </remarks>
        public BusinessCriteria()
        {
            // These defaults mean a criteria built without touching any property produces a
            // read-only, display-optimised fetch with no row limit.
            ReadOnly = true;
            FetchOptions = CriteriaFetchOptions.OptimizeForDisplay;
        }
        /// <summary>
        /// Builds and return a database criteria
        /// </summary>
        /// <returns>A DatabaseCriteria instance</returns>
        public DatabaseCriteria ToDatabaseCriteria()
        {
            // Each call builds a new criteria from the current property values, so later property
            // changes are not reflected in a previously returned instance.
            return this.BuildCriteria();
        }

        /// <summary>
        /// Implicit operator that converts BusinessCriteria into DatabaseCriteria
        /// </summary>
        /// <param name="f">A BusinessCriteria instance</param>
        /// <returns>A DatabaseCriteria instance</returns>
        public static implicit operator DatabaseCriteria(BusinessCriteria f)
        {
            // The conversion calls BuildCriteria directly, so a null BusinessCriteria throws a
            // NullReferenceException during an implicit conversion rather than yielding a null
            // DatabaseCriteria.
            return f.BuildCriteria();
        }

        /// <summary>
        /// Builds and returns a database criteria
        /// based on the properties of the business criteria
        /// </summary>
        /// <returns></returns>
        protected virtual DatabaseCriteria BuildCriteria()
        {
            // The ReadOnly flag only picks which starting instance is used; the fetch options and
            // row limit set below are applied on top of it, so both paths carry the same
            // FetchOptions and MaximumFetchRows.
            DatabaseCriteria crit = ((this.ReadOnly) ? DatabaseCriteria.ReadOnly : DatabaseCriteria.Default);
            crit.FetchOptions = this.FetchOptions;
            crit.MaximumFetchRows = this.MaximumFetchRows;
            return crit;
        }

        private bool _readOnly;
        private CriteriaFetchOptions _fetchOptions;
        /// <summary>
        /// -1 is the "no maximum" marker; zero is stored as given, and whether it means no rows is
        /// decided by the consumer of DatabaseCriteria.
        /// </summary>
        private int _maximumFetchRows = -1;

        /// <summary>
        /// Gets/Sets whether or not the result will be read only, no record lock
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        /// <summary>
        /// Gets/Sets the fetch options
        /// </summary>
        /// <seealso cref="CriteriaFetchOptions"/>
        public CriteriaFetchOptions FetchOptions
        {
            get { return _fetchOptions; }
            set { _fetchOptions = value; }
        }

        /// <summary>
        /// Gets/Sets the maximum number of rows to be returned
        /// </summary>
        /// <remarks>Default value is -1, which can be interpreted as "no maximum"</remarks>

        public int MaximumFetchRows
        {
            get { return _maximumFetchRows; }
            set { _maximumFetchRows = value; }
        }

    }
}
