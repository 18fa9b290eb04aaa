/*
 * Treats two validation results as equal when their category, key and target match, so hash-based
 * collections can treat such results as duplicates; the hash uses those same three values.
 */
using System.Collections.Generic;

namespace ZalsaRen.Common.Validation
{
    internal class ValidationResultComparer : IEqualityComparer<ValidationResult>
    {
        #region Methods

        public bool Equals(ValidationResult x, ValidationResult y)
        {
            if (ReferenceEquals(x, y)) return true;
            // Two nulls already returned true above, so a single null here means not equal.
            if (x == null || y == null) return false;
            return x.Category == y.Category
                && x.Key == y.Key
                && x.Target == y.Target;
        }

        public int GetHashCode(ValidationResult validationResult)
        {
            if (validationResult == null) return 0;

            var categoryHash = validationResult.Category.GetHashCode();
            var keyHash = validationResult.Key == null ? 0 : validationResult.Key.GetHashCode();
            var targetHash = validationResult.Target == null ? 0 : validationResult.Target.GetHashCode();

            // XOR-combines the three hashes; a null key or target adds 0.
            return categoryHash ^ keyHash ^ targetHash;
        }

        #endregion
    }
}
