using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZalsaRen.Common
{
    /// <summary>
    /// This class contains extension methods for any class or
    /// structure that implements IEnumerable.
    /// </summary>
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Concatenates a list together, separating each item in the list
        /// with the delimiter string, and calling the toString function to
        /// retrieve the string for each item.
        /// </summary>
        /// <typeparam name="T">Any type.</typeparam>
        /// <param name="list"></param>
        /// <param name="delimiter">The string delimiter between each item.</param>
        /// <param name="toString">A toString wrapper that converts a type T object to a string.</param>
        /// <returns>A concatenated string.</returns>
        public static string ToConcatenatedString<T>(this IEnumerable<T> list, string delimiter, Func<T, string> toString)
        {
            // A null or empty list gives string.Empty. Count, First and Skip each enumerate the
            // source, so a lazily computed sequence is evaluated several times.
            if (list == null || list.Count() == 0)
                return string.Empty;

            // Seeding with the first item puts the delimiter only between items, so {1, 2, 3} with
            // ", " gives "1, 2, 3".
            StringBuilder sb = new StringBuilder( toString( list.First() ) );

            foreach( T item in list.Skip( 1 ) )
                sb.Append(delimiter).Append( toString( item ) );

            return sb.ToString();
        }

        /// <summary>
        /// Concatenates a list together, separating each item in the list
        /// with the delimiter string, and calling toString on each item to
        /// retrieve the string.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="delimiter"></param>
        /// <returns></returns>
        public static string ToConcatenatedString<T>(this IEnumerable<T> list, string delimiter)
        {
            // A null item of a reference type makes this ToString call throw
            // NullReferenceException.
            Func<T, string> toString = ( item ) => item.ToString();

            return list.ToConcatenatedString( delimiter, toString );
        }

        /// <summary>
        /// Concatenates a list together, separating each item in the list
        /// by calling toString on each item to retrieve the string.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static string ToConcatenatedString<T>(this IEnumerable<T> list)
        {
            Func<T, string> toString = (item) => item.ToString();

            // The default delimiter is a comma and a space.
            return list.ToConcatenatedString(", ", toString);
        }

        /// <summary>
        /// This method performs simple content based equality comparisons of two IEnumerable
        /// structures whereby it counts the number of objects in both, and verifies that they
        /// both contain all of the same items.  After comparing the counts, the code checks
        /// that neither list contains an item that is missing from the other.
        /// 
        /// The IEqualityComparer argument allows you to define a custom comparer to use for the comparisons;
        /// if null, the default comparer will be used.  When comparing strings, which this method was
        /// primarily made for, you should always wish to supply a IEqualityComparer that ignores case, because
        /// in IL generic methods are singular per argument type, and the string type always MUST use an ignore
        /// case comparer.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list1"></param>
        /// <param name="list2"></param>
        /// <returns></returns>
        public static bool EqualsItems<T>(this IEnumerable<T> list1, IEnumerable<T> list2, IEqualityComparer<T> comparer)
        {
            if (list1 == null && list2 == null)
                return true;

            // After the both-null check above, this holds only when exactly one side is null.
            if (list1 != null && list2 == null || (list1 == null && list2 != null))
                return false;

            // Equal counts are required because the Except checks below cannot see extra items
            // that equal ones already present.
            if (list1.Count() != list2.Count())
                return false;

            // Except works on distinct items, so duplicate counts are not compared. {a, a, b} and
            // {a, b, b} both have 3 items and return true.
            return list1.Except(list2, comparer).Count() == 0 && list2.Except(list1, comparer).Count() == 0;
        }

        /// <summary>
        /// This method overload will use an InvariantIgnoreCase comparer if T is determined to be a string at
        /// compile time, otherwise the general method will be used.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list1"></param>
        /// <param name="list2"></param>
        /// <returns></returns>
        public static bool EqualsItems<T>(this IEnumerable<T> list1, IEnumerable<T> list2)
        {
            // The "as" cast gives null unless T is string, and a null comparer makes Except use
            // EqualityComparer<T>.Default. Calls typed as IEnumerable<string> bind to the
            // non-generic overload instead.
            return EqualsItems<T>(list1, list2, StringComparer.InvariantCultureIgnoreCase as IEqualityComparer<T>);
        }

        /// <summary>
        /// This string overload compares the two string lists using an
        /// InvariantCultureIgnoreCase comparer.
        /// </summary>
        /// <param name="list1"></param>
        /// <param name="list2"></param>
        /// <returns></returns>
        public static bool EqualsItems(this IEnumerable<string> list1, IEnumerable<string> list2)
        {
            return EqualsItems<string>(list1, list2, StringComparer.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Returns the first item in the enumerable collection that passes the 
        /// supplied predicate.  Returns null if not match is found, or the 
        /// enumerable collection is null, or the predicate is null.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="items"></param>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public static T Find<T>(this IEnumerable<T> items, Predicate<T> predicate)
        {
            // A null predicate or null items returns default(T). For a value type that is 0 or
            // false, which looks the same as a matching default item.
            if (predicate != null && items != null)
            {
                foreach (T item in items)
                    if (predicate(item))
                        return item;
            }

            return default(T);
        }

        /// <summary>
        /// This method takes a delegate Action<T> and runs
        /// the action for each object in the enumerable 
        /// collection.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            // This runs at once rather than lazily like LINQ. A null source throws, and the
            // returned source is the same sequence, so chaining enumerates it again.
            foreach (T item in source)
            {
                action(item);
            }
            return source;
        }

        /// <summary>
        /// Move items to top of the same list, with the same order. The result will contain all items
        /// of the original list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public static IEnumerable<T> MoveToTop<T>(this IEnumerable<T> list, Func<T, bool> func)
        {
            // The result is lazy and enumerates the list twice, calling func twice per item. Order
            // within each group is kept, so [1, 2, 3, 4] with "is even" gives [2, 4, 1, 3].
            return list.Where( func ).Concat( list.Where( item => !func( item ) ) );
        }

        /// <summary>
        /// Move items to end of the same list, with the same order. The result will contain all items
        /// of the original list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        public static IEnumerable<T> MoveToEnd<T>(this IEnumerable<T> list, Func<T, bool> func)
        {
            // Same as MoveToTop with the groups swapped: [1, 2, 3, 4] with "is even" gives [1, 3,
            // 2, 4].
            return list.Where( item => !func( item ) ).Concat( list.Where( item => func( item ) ) );
        }
    }
}
