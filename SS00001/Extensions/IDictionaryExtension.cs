/*
 * Looks up a key and returns default(TValue), such as null or 0, when the key is absent, instead
 * of throwing.
 */
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS00001.Extensions
{
    public static class IDictionaryExtension
    {
        public static TValue GetValue<TKey, TValue>(this IDictionary<TKey, TValue> self, TKey key)
        {
            TValue result;
            self.TryGetValue(key, out result);
            return result;
        }
    }
}
