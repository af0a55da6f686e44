/*
 * Null-tolerant helpers for sequences and objects: emptiness and index checks, an indexed mapping
 * that also flags the final element, bounds-checked lookup with a fallback, and two evaluators
 * that skip the call when the input is null or an empty sequence. IsAvailableIndex and the private
 * IsNull both rely on IsNullOrEmpty, so null and empty are treated alike throughout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Common.Extensions
{
    public static class EnumerableExtensions
    {
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> coll)
        {
            // Count() enumerates a non-collection source in full just to test for emptiness.
            return coll == null || coll.Count() == 0;
        }
        public static IEnumerable<TRes> Select<TSource, TRes>(this IList<TSource> items, Func<TSource, int, bool, TRes> map)
        {
            if (items.IsNullOrEmpty())
            {
                yield break;
            }

            int lastIndex = items.Count - 1;
            for (int i = 0; i < items.Count; i++)
            {
                yield return map(items[i], i, i == lastIndex);
            }
        }

        public static bool IsAvailableIndex<T>(this IEnumerable<T> items, int index)
        {
            if (items.IsNullOrEmpty())
            {
                return false;
            }

            return index >= 0 && index < items.Count();
        }
        public static T GetSafe<T>(this IList<T> items, int index, T def)
        {
            if (!items.IsAvailableIndex(index))
            {
                return def;
            }
            return items[index];
        }

        public static TRes With<T, TRes>(this T o, Func<T, TRes> evaluator)
        {
            return IsNull<T>(o) ? default(TRes) : evaluator(o);
        }

        public static TResult Return<TInput, TResult>(this TInput o, Func<TInput, TResult> evaluator, TResult failureValue)
            where TInput : class
        {
            return IsNull<TInput>(o) ? failureValue : evaluator(o);
        }
        /// <summary>
        /// Only sequences whose elements are reference types match IEnumerable&lt;object&gt;, so an
        /// empty List&lt;int&gt; is judged by the plain null test instead.
        /// </summary>
        static bool IsNull<T>(T o)
        {
            var items = o as IEnumerable<object>;
            if (items != null)
                return items.IsNullOrEmpty();
            return o == null;
        }
    }
}
