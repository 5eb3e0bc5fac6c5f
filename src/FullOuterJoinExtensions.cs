using System;
using System.Collections.Generic;
using System.Linq;

namespace SaleManagement
{
    public static class FullOuterJoinExtensions
    {
        /// <summary>
        /// Pairs the items of both sequences by key, each key once, in the order first seen in a
        /// then in b. A side that lacks the key gives its type's default.
        /// </summary>
        public static IEnumerable<TResult> FullOuterJoin<TA, TB, TKey, TResult>(
            this IEnumerable<TA> a,
            IEnumerable<TB> b,
            Func<TA, TKey> selectKeyA,
            Func<TB, TKey> selectKeyB,
            Func<TA, TB, TKey, TResult> projection)
        {
            var lookupA = a.ToLookup(selectKeyA);
            var lookupB = b.ToLookup(selectKeyB);
            var keys = lookupA.Select(x => x.Key).Union(lookupB.Select(x => x.Key));
            return keys.SelectMany(key =>
                from itemA in lookupA[key].DefaultIfEmpty()
                from itemB in lookupB[key].DefaultIfEmpty()
                select projection(itemA, itemB, key)).ToList();
        }
    }
}
