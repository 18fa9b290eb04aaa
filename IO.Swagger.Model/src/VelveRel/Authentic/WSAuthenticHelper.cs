/*
 * Converts between date strings and DateTime. Both parsers try the exact yyyy-MM-dd form first,
 * then fall back to a general invariant-culture parse. They differ only in what they return for
 * null or unparseable text.
 */
using System;
using System.Globalization;

namespace VelveRel.Authentic
{
    public static class WSAuthenticHelper
    {
        /// <summary>
        /// A null input gives null. Text that neither parse accepts also gives null.
        /// </summary>
        public static DateTime? FromAuthenticDtNull(this string tick)
        {
            if(tick == null)
                return null;

            // format Authentic est 2017-11-06
            DateTime dt;

            if(tick.Length == 10 && DateTime.TryParseExact(tick, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                 return dt;

            // On failure, null is returned.
            if(!DateTime.TryParse(tick, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return null;

            return dt;
        }

        public static DateTime FromAuthenticDt(this string tick)
        {
            if(tick == null)
                return default(DateTime);

            // format Authentic est 2017-11-06
            DateTime dt;

            if(tick.Length == 10 && DateTime.TryParseExact(tick, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                 return dt;

            // The result is ignored because on failure dt holds default(DateTime), so text such as
            // "abc" returns the same value as a null input.
            DateTime.TryParse(tick, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);

            return dt;
        }

        public static string ToAuthentic(this DateTime tick)
        {
            // No format provider is passed, so the current culture's calendar sets the digits,
            // while the parsers read with the invariant culture.
            return tick.ToString("yyyy-MM-dd");
        }
    }

}
