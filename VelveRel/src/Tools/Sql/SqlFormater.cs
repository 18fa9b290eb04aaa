namespace VelveRel.Tools.Sql
{
    /// <summary>
    /// Turns .NET values into SQL literal text, and null values into the keyword NULL.
    /// </summary>
    public static class SqlFormater
    {
        public static string Format(string value)
        {
            // An empty string also becomes NULL. Quotes are doubled inside an N'' literal, so
            // O'Brien becomes N'O''Brien'.
            return string.IsNullOrEmpty(value) ? "NULL" : "N'" + value.Replace("'", "''") + "'";
        }

        public static string Format(int value)
        {
            return value.ToString();
        }

        public static string Format(int? nvalue)
        {
            return nvalue.HasValue ? Format(nvalue.Value) : "NULL";
        }

        public static string Format(decimal value)
        {
            // Invariant culture always writes a dot as the decimal separator, so 1.5 never comes
            // out as 1,5.
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string Format(decimal? nvalue)
        {
            return nvalue.HasValue ? Format(nvalue.Value) : "NULL";
        }

        public static string Format(uint value)
        {
            return value.ToString();
        }

        public static string Format(uint? nvalue)
        {
            return nvalue.HasValue ? Format(nvalue.Value) : "NULL";
        }

        public static string Format(System.DateTime value)
        {
            // The "s" pattern gives yyyy-MM-ddTHH:mm:ss without fractional seconds, then quotes it
            // like a string.
            return Format(value.ToString("s"));
        }

        public static string Format(System.DateTime? nvalue)
        {
            return nvalue.HasValue ? Format(nvalue.Value) : "NULL";
        }

        public static string FormatFullTextQuery(string value)
        {
            // Spaces and slashes become asterisks, so "ab c" gives '*ab*c*'. A null value gives
            // '**'.
            return $"'*{value?.Replace("'", "''").Replace(" ", "*").Replace("/", "*")}*'";
        }
    }
}
