/*
 * Pairs a Type with a connection string and supplies a comparer that treats two wrappers as equal
 * only when both parts match. The constructor rejects null for either value. The comparer makes
 * wrappers usable as keys in hash-based collections.
 */
using System;
using System.Collections.Generic;

namespace Ralbenex.Common.Data
{
/// <summary>
/// Simple wrapper to map a connection string with a type
/// </summary>
    public class TypeConnectionWrapper
    {
        public Type Type { get; set; }
        public string ConnectionString { get; set; }

        public TypeConnectionWrapper(Type type, string connectionString)
        {
            if (type == null)
                throw new ArgumentNullException("type");
            // Only the constructor checks for null; the public setters can still assign null
            // later.
            if (connectionString == null)
                throw new ArgumentNullException("connectionString");
            Type = type;
            ConnectionString = connectionString;
        }

        public static IEqualityComparer<TypeConnectionWrapper> TypeConnectionStringComparer
        {
            get { return TypeConnectionStringComparerInstance; }
        }

        private static readonly IEqualityComparer<TypeConnectionWrapper> TypeConnectionStringComparerInstance
            = new TypeConnectionStringEqualityComparer();

    /// <summary>
    /// Comparaison of type and connection string, not just the types
    /// </summary>
        private sealed class TypeConnectionStringEqualityComparer : IEqualityComparer<TypeConnectionWrapper>
        {
            #region IEqualityComparer<TypeConnectionWrapper> Members

            /// <summary>
            /// Checks run in order: same reference gives true, a null on one side gives false,
            /// different runtime types give false, and only then are the two fields compared.
            /// </summary>
            public bool Equals(TypeConnectionWrapper x, TypeConnectionWrapper y)
            {
                if (object.ReferenceEquals(x, y))
                    return true;

                if (object.ReferenceEquals(x, null))
                    return false;

                if (object.ReferenceEquals(y, null))
                    return false;

                // Exact runtime types must match, so an instance of a subclass never equals a base
                // instance with identical fields.
                if (x.GetType() != y.GetType())
                    return false;

                // Types use object.Equals and strings use ordinal, case-sensitive comparison, so
                // connection strings that differ only in letter case or spacing are unequal.
                return Equals(x.Type, y.Type)
                       && string.Equals(x.ConnectionString, y.ConnectionString);
            }

            public int GetHashCode(TypeConnectionWrapper obj)
            {
                // A null member counts as 0; multiplying the Type hash by 397 before XOR keeps
                // swapped contributions from cancelling into the same value as often.
                return ((obj.Type != null) ? obj.Type.GetHashCode() : 0) * 397
                       ^ ((obj.ConnectionString != null) ? obj.ConnectionString.GetHashCode() : 0);
            }
            #endregion
        }
    }
}
