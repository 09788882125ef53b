/*
 * Converts non-generic collections into the graph's typed point containers and adds a dictionary
 * lookup that returns default instead of throwing; Hashtable keys are cast to byte and null values
 * stay null.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace CalvaVik.SetupSystem.SS06000.Graph.GraphExtension
{
    public static class GraphContainerExtension
    {
        public static PointValues ToPointValues(this ArrayList self)
        {
            // Cast<decimal?> throws InvalidCastException for any element that is neither a boxed
            // decimal nor null.
            return new PointValues(self.Cast<decimal?>());
        }

        public static Dictionary<byte, PointValues> ToPointValuesDictionary(this Hashtable self)
        {
            return self.Cast<DictionaryEntry>()
                .ToDictionary(
                    entry => (byte)entry.Key,
                    entry => entry.Value != null ? ((ArrayList)entry.Value).ToPointValues() : null);
        }

        public static TValue GetValue<TKey, TValue>(this Dictionary<TKey, TValue> self, TKey key)
        {
            TValue result;
            // A missing key leaves result at default(TValue), for example null for PointValues.
            self.TryGetValue(key, out result);

            return result;
        }
    }
}
