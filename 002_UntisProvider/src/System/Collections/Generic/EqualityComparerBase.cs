/*
 * Base for comparers whose subclasses list per-member equality checks and hash components. Equals
 * needs every check to be true and stops at the first false one, and null hashes to 0. Hash
 * components must draw only on compared members, or equal objects could hash differently.
 */
using System.Diagnostics.CodeAnalysis;

namespace System.Collections.Generic
{
    public abstract class EqualityComparerBase<T> : IEqualityComparer<T> where T : class?
    {
        public bool Equals(T? x, T? y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x is null) return false;
            if (y is null) return false;

            return EqualityChecks(x, y).All(isEqual => isEqual);
        }

        public int GetHashCode(T? obj)
        {
            if (obj is null) return 0;

            var hash = new HashCode();

            foreach (var hashCodeComponent in HashCodeObjects(obj))
            {
                hash.Add(hashCodeComponent);
            }

            return hash.ToHashCode();
        }

        protected abstract IEnumerable<bool> EqualityChecks([NotNull] T x, [NotNull] T y);

        protected abstract IEnumerable<object?> HashCodeObjects([NotNull] T obj);
    }
}
