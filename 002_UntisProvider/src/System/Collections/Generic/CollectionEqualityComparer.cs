/*
 * Compares sequences as multisets: the same elements with the same number of occurrences, in any
 * order, using an element comparer that defaults to EqualityComparer<T>.Default. Equals counts the
 * occurrences on both sides in dictionaries keyed by that comparer. GetHashCode hashes sorted
 * element hashes, so both methods ignore order and equal sequences hash alike.
 */
namespace System.Collections.Generic
{
    public static class CollectionEqualityComparer
    {
        /// <summary>
        /// Returns the comparer typed over IEnumerable&lt;T&gt;, built on the given element
        /// comparer.
        /// </summary>
        public static IEqualityComparer<IEnumerable<T>> Of<T>(IEqualityComparer<T> comparer)
        {
            return new CollectionEqualityComparer<T>(comparer);
        }
    }

    public class CollectionEqualityComparer<T> : IEqualityComparer<IEnumerable<T?>>
    {
        private readonly IEqualityComparer<T?> _comparer;
        private readonly int _maxHashCodeElements;

        public CollectionEqualityComparer() : this(null)
        {
        }

        /// <summary>
        /// By default, at most 8 element hashes feed GetHashCode.
        /// </summary>
        public CollectionEqualityComparer(IEqualityComparer<T?>? comparer) : this(comparer, maxHashCodeElements: 8)
        {
        }

        public CollectionEqualityComparer(int maxHashCodeElements) : this(null, maxHashCodeElements)
        {
        }

        public CollectionEqualityComparer(int maxHashCodeElements, IEqualityComparer<T?>? comparer) : this(comparer, maxHashCodeElements)
        {
        }

        public CollectionEqualityComparer(IEqualityComparer<T?>? comparer, int maxHashCodeElements)
        {
            _comparer = comparer ?? EqualityComparer<T?>.Default;
            _maxHashCodeElements = maxHashCodeElements;
        }

        public bool Equals(IEnumerable<T?>? first, IEnumerable<T?>? second)
        {
            if (ReferenceEquals(first, second)) return true;
            if (first is null) return false;
            if (second is null) return false;

            // Counts are compared up front only when both sides are ICollection; otherwise the
            // full counting below decides.
            if (first is ICollection<T?> firstCollection && second is ICollection<T?> secondCollection)
            {
                if (firstCollection.Count != secondCollection.Count) return false;
                if (firstCollection.Count == 0) return true;
            }

            return !HaveMismatchedElement(first, second);
        }

        public int GetHashCode(IEnumerable<T?> enumerable)
        {
            if (enumerable is null) throw new ArgumentNullException(nameof(enumerable));

            var hash = new HashCode();

            // Every sequence, collection or not, counts only the hashed elements. The hashes of all
            // non-null elements are sorted first and only the smallest _maxHashCodeElements are
            // hashed, so the order of the elements does not change the result.
            var count = 0;
            foreach (var val in enumerable
                .Where(item => item is not null)
                .Select(item => _comparer.GetHashCode(item))
                .OrderBy(x => x)
                .Take(_maxHashCodeElements))
            {
                count++;
                hash.Add(val);
            }

            // The count is capped at _maxHashCodeElements, so 10 elements with the default of 8
            // add 8.
            hash.Add(count);

            return hash.ToHashCode();
        }

        private Dictionary<T, int> GetElementCounts(IEnumerable<T?> enumerable, out int nullCount)
        {
            // Null elements are tallied in nullCount because a Dictionary cannot hold a null key.
            var dictionary = new Dictionary<T, int>(_comparer);
            nullCount = 0;

            foreach (T? element in enumerable)
            {
                if (element is null)
                {
                    nullCount++;
                }
                else
                {
                    // A missing key leaves num at 0, so the first occurrence stores 1.
                    dictionary.TryGetValue(element, out var num);
                    num++;
                    dictionary[element] = num;
                }
            }

            return dictionary;
        }

        private bool HaveMismatchedElement(IEnumerable<T?> first, IEnumerable<T?> second)
        {
            var firstElementCounts = GetElementCounts(first, out var firstNullCount);
            var secondElementCounts = GetElementCounts(second, out var secondNullCount);

            // The multisets match when the null counts are equal, the numbers of distinct keys are
            // equal and every key of the first side has the same count on the second; for example
            // [a, a, b] and [a, b, b] both have two keys, but a counts 2 against 1.
            if (firstNullCount != secondNullCount ||
                firstElementCounts.Count != secondElementCounts.Count)
            {
                return true;
            }

            foreach (var pair in firstElementCounts)
            {
                var firstCount = pair.Value;
                secondElementCounts.TryGetValue(pair.Key, out var secondCount);
                if (firstCount != secondCount) return true;
            }

            return false;
        }
    }
}
