using System;
using System.Collections.Generic;
using System.Linq;

namespace Normevex.Core.Extensions
{
    /// <summary>
    /// Helpers for lists and sequences.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Adds the items to the list and returns the same list, so that calls can be chained.
        /// </summary>
        public static List<T> Append<T>(this List<T> list, IEnumerable<T> items)
        {
            list.AddRange(items);
            return list;
        }

        /// <summary>
        /// The sequence followed by the items.
        /// </summary>
        public static IEnumerable<T> Append<T>(this IEnumerable<T> sequence, IEnumerable<T> items)
        {
            return sequence.Concat(items);
        }

        /// <summary>
        /// The sequence followed by the item when the condition holds, else the sequence alone.
        /// </summary>
        public static IEnumerable<T> AppendIf<T>(this IEnumerable<T> sequence, bool condition, T item)
        {
            return condition ? sequence.Concat(new[] { item }) : sequence;
        }

        /// <summary>
        /// Runs the action on each item, on a copy of the sequence so that the action may change
        /// the source.
        /// </summary>
        public static void Each<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            foreach (var item in sequence.ToList())
            {
                action(item);
            }
        }

        /// <summary>
        /// Adds the item to the list and returns the same list, so that calls can be chained.
        /// </summary>
        public static IList<T> Append<T>(this IList<T> list, T item)
        {
            list.Add(item);
            return list;
        }

        /// <summary>
        /// Adds the items (none when null) to the list and returns the same list.
        /// </summary>
        public static IList<T> Append<T>(this IList<T> list, IEnumerable<T> items)
        {
            if (items != null)
            {
                foreach (var item in items.ToList())
                {
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
