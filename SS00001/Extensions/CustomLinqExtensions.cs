/*
 * LINQ-style helpers: IndexOf finds the first position matching a predicate, Split cuts a sequence
 * into chunks of a given size, and WhereSelect filters and projects while passing each element's
 * source position. Split and WhereSelect are iterators, so nothing runs until they are enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalvaVik.SetupSystem.SS00001.Extensions
{
    public static class CustomLinqExtensions
    {
        public static int IndexOf<TSource>(
                this IEnumerable<TSource> source, Func<TSource, bool> predicate)
        {
            // Stops at the first match; -1 means no element matched, including for an empty
            // source.
            int index = 0;

            foreach (TSource item in source)
            {
                if (predicate(item))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        /// <summary>
        /// コレクション要素を指定個数ごとに区切って返却する
        /// </summary>
        /// <typeparam name="TSource">要素の型</typeparam>
        /// <param name="source">ソースコレクション</param>
        /// <param name="count">区切る要素数</param>
        /// <returns>区切ったコレクション群</returns>
        public static IEnumerable<IEnumerable<TSource>> Split<TSource>(
            this IEnumerable<TSource> source, int count)
        {
            // Because this is an iterator, a negative count throws ArgumentOutOfRangeException
            // only when enumeration starts, and a count of 0 behaves like 1. Example: five items
            // with count 2 yield [a,b], [c,d], then the partial [e].
            List<TSource> results = new List<TSource>(count);

            foreach (var item in source)
            {
                results.Add(item);
                if (results.Count < count)
                {
                    continue;
                }
                //返却するリストは同じインスタンスを使い回すため、次の MoveNext で Clear される。
                //区切ったコレクションは、次の要素に進む前に使い切ること。
                yield return results; // return items selected from query
                results.Clear();
            }

            if (0 < results.Count)
            {
                yield return results; // return items selected from query
            }
        }

        #region シンプルな実装
        public static IEnumerable<TResult> WhereSelect<TSource, TResult>(this IEnumerable<TSource> source,
    Func<TSource, int, bool> predicate, Func<TSource, int, TResult> selector)
        {
            // idx counts every source element, not only the kept ones: for [a,b,c] keeping b and
            // c, selector gets indexes 1 and 2.
            int idx = 0;
            foreach (TSource elem in source)
            {
                if (predicate(elem, idx))
                    yield return selector(elem, idx);
                idx++;
            }
        }

        public static IEnumerable<TResult> WhereSelect<TSource, TResult>(this IEnumerable<TSource> source,
    Func<TSource, bool> predicate, Func<TSource, int, TResult> selector)
        {
            int idx = 0;
            foreach (TSource elem in source)
            {
                if (predicate(elem))
                    yield return selector(elem, idx);
                idx++;
            }
        }
        #endregion
    }
}
