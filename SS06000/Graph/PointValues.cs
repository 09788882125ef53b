/*
 * Gives a list of nullable decimals its own type for one run of graph points; ChannelProperty
 * counts null entries as failed points.
 */
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS06000.Graph
{
    public class PointValues : List<decimal?>
    {
        public PointValues()
        {
        }

        public PointValues(IEnumerable<decimal?> source)
            : base(source)
        {
        }

        public PointValues(int capacity)
            : base(capacity)
        {
        }
    }
}
