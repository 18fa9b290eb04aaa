/*
 * Extension helpers for reading a property name from a lambda, null-tolerant string formatting,
 * guard clauses that throw ApplicationException, collection conversion, and a separator-free
 * fourteen-digit date-time text form. ThrowIfNull, ThrowIfNullOrEmpty and Throw all go through
 * ThrowIf, which hands the object back so checks can be chained. ToDateTime parses the same
 * yyyyMMddHHmmss layout that ToStringForFox writes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;

namespace ZalsaRen.Common.Extensions
{
    public static class Extensions
    {
        public static string GetPropertyName<T, TProp>(this T source, Expression<Func<T, TProp>> propertySelector)
        {
            var memberExpression = propertySelector.Body as MemberExpression;
            // Only a body that is a property access passes. A value-type property selected as
            // object is wrapped in a conversion (a UnaryExpression) and throws here, and so does a
            // field. For x => x.A.B the name returned is "B".
            if (memberExpression == null || memberExpression.Member.MemberType != System.Reflection.MemberTypes.Property)
            {
                var errorMessage = string.Format("{0} est une propriété invalide.", propertySelector);
                throw new Exception(errorMessage);
            }

            return memberExpression.Member.Name;
        }

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> collection) where T : class
        {
            // Asks only for a first element, so a lazy sequence is not enumerated past one item. A
            // null collection counts as empty.
            return collection == null || !collection.GetEnumerator().MoveNext();
        }

        public static ObservableCollection<TSource> ToObservableCollection<TSource>(this IEnumerable<TSource> source)
        {
            var collection = new ObservableCollection<TSource>();
            // A null source throws when enumerated, unlike AddRange, which ignores a null range.
            foreach (var item in source)
                collection.Add(item);
            return collection;
        }

        public static T ThrowIf<T>(this T refObject, Predicate<T> predicate, string errorMessage) where T : class
        {
            // The predicate receives the object as given, so it must cope with null itself. When
            // the predicate is false, the same reference is returned so calls can be chained.
            if (predicate(refObject)) throw new ApplicationException(errorMessage);

            return refObject;
        }

        public static T ThrowIfNull<T>(this T refObject, string errorMessage) where T : class
        {
            return ThrowIf(refObject, o => o == null, errorMessage);
        }

        public static string ThrowIfNullOrEmpty(this string str, string errorMessage)
        {
            return ThrowIf(str, s => string.IsNullOrEmpty(s), errorMessage);
        }

        public static void Throw<T>(this T refObject, string errorMessage) where T : class
        {
            // The predicate is constantly true, so this always throws.
            ThrowIf(refObject, o => true, errorMessage);
        }

        public static string TruncateIfLengthExceed(this string data, int maxLength)
        {
            // A non-positive maxLength yields empty rather than throwing. For example, ("abcdef",
            // 3) gives "abc" and ("ab", 3) gives "ab".
            if (string.IsNullOrEmpty(data) || maxLength <= 0)
            {
                return string.Empty;
            }
            if (data.Length > maxLength)
            {
                data = data.Substring(0, maxLength);
            }
            return data;
        } 
       
        public static string ToStringAcceptNullUpperTrim(this string data)
        {
            // ToUpper uses the current culture. Trimming runs after uppercasing, so a
            // whitespace-only string comes back empty.
            if (string.IsNullOrEmpty(data))           
                return string.Empty;            

            return data.ToUpper().Trim();
        }

        public static string ToStringAcceptNull(this string data)
        {
            if (string.IsNullOrEmpty(data))
                return string.Empty;
            
            return data;
        }

        public static string ToStringAcceptNull(this DateTime? data)
        {
            if (!data.HasValue)            
                return string.Empty;

            // Uses the current culture's default date-time pattern, not the fourteen-digit form of
            // ToStringForFox.
            return data.ToString();
        }

        public static string ToStringAcceptNull(this bool? data)
        {
            if (!data.HasValue)
                return string.Empty;

            // The labels are fixed French words whatever the culture.
            if (data == true)            
                return "Vrai";            

            return "Faux";
        }

        public static string ToStringAcceptNull(this bool data)
        {
            if (data)
                return "Vrai";

            return "Faux";
        }

        public static void AddRange<T>(this ObservableCollection<T> observableCollection,
                                       IEnumerable<T> rangeList)
        {
            // A null range does nothing. Each item is added separately, so each Add raises its own
            // CollectionChanged notification.
            if (rangeList == null) return;
            foreach (var item in rangeList)
                observableCollection.Add(item);
        }

        public static DateTime ToDateTime(this string str)
        {
            // Only the length is checked. Characters 0-3 are the year, 4-5 the month, 6-7 the day,
            // 8-9 the hour, 10-11 the minute and 12-13 the second. Non-digits make Convert.ToInt32
            // throw, and out-of-range parts make the DateTime constructor throw. Any other length
            // returns DateTime.MinValue.
            if (!string.IsNullOrEmpty(str) && str.Length == 14)
            {
                return new DateTime(Convert.ToInt32(str.Substring(0, 4)),
                                    Convert.ToInt32(str.Substring(4, 2)),
                                    Convert.ToInt32(str.Substring(6, 2)),
                                    Convert.ToInt32(str.Substring(8, 2)),
                                    Convert.ToInt32(str.Substring(10, 2)),
                                    Convert.ToInt32(str.Substring(12, 2)));
            }

            return DateTime.MinValue;
        }

        public static string ToStringForFox(this DateTime date)
        {
            // Hours are on a 24-hour clock with no separators, giving fourteen characters for
            // four-digit years, which is the layout ToDateTime expects.
            return date.ToString("yyyyMMddHHmmss");
        }

        /// <summary>
        /// Extension methode pour contient sans tenir compte de la casse
        /// </summary>
        public static bool ContainsIgnoreCase(this string source, string toCheck)
        {
            // Compares under the invariant culture ignoring case. A null source or a null toCheck
            // throws.
            return source.Contains(toCheck, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Extension du String.Contains pour pouvoir comparer les chaînes selon le mode de comparaison indiqué
        /// </summary>
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            // IndexOf returns 0 for an empty toCheck, so an empty search string always counts as
            // contained.
            return source.IndexOf(toCheck, comp) >= 0;
        }
    }
}
