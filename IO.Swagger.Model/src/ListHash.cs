using System.Collections.Generic;

namespace IO.Swagger.Model
{
    /// <summary>
    /// The hash of a list by its items in order (a null item counts as 0), for the GetHashCode of the models
    /// whose Equals compares their lists item by item.
    /// </summary>
    internal static class ListHash
    {
        internal static int Of<T>(IEnumerable<T> items)
        {
            unchecked
            {
                int hash = 17;
                foreach (var item in items)
                    hash = hash * 31 + (item == null ? 0 : item.GetHashCode());
                return hash;
            }
        }
    }
}
