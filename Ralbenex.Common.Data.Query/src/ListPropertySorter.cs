using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace Ralbenex.Common.Data
{
    /// <summary>
    /// Comparer that orders list elements by one named public property, compared
    /// case-insensitively.
    /// </summary>
    public class ListPropertySorter: IComparer {
        /// <summary>
        /// Property name we are sorting on</summary>
        private string propName;
        /// <summary>
        /// Direction of the sort</summary>
        private ListSortDirection direction;
        /// <summary>
        /// Property we are sorting on</summary>
        private PropertyInfo propInfo;
        /// <summary>
        /// Type that defines this property</summary>
        private Type lastType;
        /// <summary>
        /// The default case-insensitive comparer</summary>
        private IComparer comparer = CaseInsensitiveComparer.Default;

        /// <summary>
        /// Constructor</summary>
        /// <param name="aPropName">Name of property to sort on</param>
        /// <param name="aDirection">Ascending or descending</param>
        private ListPropertySorter(string aPropName,
            ListSortDirection aDirection) {
            propName = aPropName;
            direction = aDirection;
        }

        /// <summary>
        /// Gets the property value of the given property on the given object</summary>
        /// <param name="anObject">Object being evaluated</param>
        /// <param name="prop">Name of property</param>
        /// <param name="lastType">Last type used for a successful lookup</param>
        /// <param name="propInfo">PropertyInfo object that we store between calls</param>
        /// <returns>Value of the requested property for the given object</returns>
        private static object GetProperty(object anObject, string prop,
            ref Type lastType, ref PropertyInfo propInfo) {
            // get object info (if we are evaluating a new type)
            Type objType = anObject.GetType();
            // The PropertyInfo is cached per type and looked up again only when an element of
            // another type is met, so mixed-type lists still work.
            if (objType != lastType) {
                propInfo = objType.GetProperty(prop);
                // A name that the element's type lacks fails at the first comparison rather than
                // when the sorter is built.
                if (propInfo == null)
                    throw new Exception(
                        string.Format("{0} is not a valid property for class {1}",
                        prop, objType), null);
                lastType = objType;
            }
            try {
                return propInfo.GetValue(anObject, null);
            } catch (TargetInvocationException e) {
                // Rethrowing this way resets the stack trace of the wrapped exception.
                throw e;    // getters should never throw exceptions!
            }
        }

        /// <summary>
        /// Descending order is obtained by swapping the arguments rather than negating the result.
        /// </summary>
        int IComparer.Compare(object x, object y) {
            // evaluate the properties    
            object xValue = GetProperty(x, propName, ref lastType, ref propInfo);
            object yValue = GetProperty(y, propName, ref lastType, ref propInfo);
            // evaluate the sort direction and default comparer
            if (direction == ListSortDirection.Ascending)
                return comparer.Compare(xValue, yValue);
            else
                return comparer.Compare(yValue, xValue);
        }
        /// <summary>
        /// Sorts any unsorted IList by a given property</summary>
        /// <param name="list">List to be sorted</param>
        /// <param name="property">Property to sort on</param>
        /// <param name="direction">Ascending or descending</param>
        public static void Sort(IList list, string property, ListSortDirection direction) {
            // get the list to sort (any IList works)
            ArrayList arList = ArrayList.Adapter(list);
            // ArrayList.Adapter sorts the given list in place, so the caller's list is reordered.
            arList.Sort(new ListPropertySorter(property, direction));
        }

    }
}
