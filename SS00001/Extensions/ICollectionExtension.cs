using System;
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS00001.Extensions
{
    public static class ICollectionExtension
    {
        /// <summary>
        /// ICollection に IEnumrable を追加する拡張メソッド
        /// </summary>
        /// <param name="self"></param>
        /// <param name="sequence"></param>
        public static void AddSequence<T>(this ICollection<T> self, IEnumerable<T> sequence)
        {
            // Items are added in enumeration order; if an Add throws, those already added stay.
            foreach (var item in sequence)
            {
                self.Add(item);
            }
            return;
        }

        /// <summary>
        /// IList から predicate 述語で該当するものを削除
        /// </summary>
        /// <param name="self"></param>
        /// <param name="predicator"></param>
        public static void RemoveWhere<T>(this IList<T> self, Predicate<T> predicator)
        {
            // Walking from the end keeps unvisited indexes stable after RemoveAt. Walking forward
            // over [a, b, b] to remove b would skip the second b.
            for (int i = self.Count - 1; 0 <= i; i--)
            {
                if (predicator(self[i]))
                {
                    self.RemoveAt(i);
                }
            }
            return;
        }
    }
}
