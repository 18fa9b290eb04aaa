/*
 * Represents an ODBC data source whose driver has no dedicated subclass, reporting whatever driver
 * name it was constructed with.
 */
namespace Ralbenex.Common.Data
{
    public class UnknownOdbcDSN : OdbcDSN
    {
        private string _driver;
        public UnknownOdbcDSN(string dsn, string driver)
            : base(dsn)
        {
            _driver = driver;
        }
        public override string Driver
        {
            get
            {
                return _driver;
            }
        }
    }
}
