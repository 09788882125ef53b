/*
 * Times a delegate run a given number of times with one Stopwatch and formats the total,
 * optionally writing it after a caption to Debug or Trace output. Shorter totals get a smaller
 * unit so they keep their precision.
 */
using System;
using System.Diagnostics;

namespace CalvaVik.SetupSystem.SS00001.Debug
{
    public class BenchMark
    {
        public static string Measure(int count, Action proc)
        {
            Stopwatch sw = Stopwatch.StartNew();
            for (int i = 0; i < count; i++)
            {
                proc();
            }
            sw.Stop();
            // Under 1 ms the total is shown in microseconds from raw ticks, under 10 ms in
            // milliseconds with three decimals, otherwise as whole milliseconds. Example: 5000
            // ticks at a Frequency of 10,000,000 gives 500.000 μs. It is the total over all runs,
            // not a per-run average.
            if (sw.ElapsedMilliseconds == 0)
            {
                return ((double)sw.ElapsedTicks * 1000000 / Stopwatch.Frequency).ToString("F3") + " μs";
            }
            else if (sw.ElapsedMilliseconds < 10)
            {
                return ((double)sw.ElapsedTicks * 1000 / Stopwatch.Frequency).ToString("F3") + " ms";
            }
            else
            {
                return sw.ElapsedMilliseconds.ToString() + " ms";
            }
        }

        public static string Measure(Action proc)
        {
            return Measure(1, proc);
        }

        public static void MeasureDebugPrint(string caption, int count, Action proc)
        {
            string t = Measure(count, proc);
            // The caption is joined to the time with no separator, so it should end with its own.
            System.Diagnostics.Debug.WriteLine(caption + t);
        }

        public static void MeasureDebugPrint(string caption, Action proc)
        {
            MeasureDebugPrint(caption, 1, proc);
        }

        public static void MeasureTracePrint(string caption, int count, Action proc)
        {
            string t = Measure(count, proc);
            Trace.WriteLine(caption + t);
        }

        public static void MeasureTracePrint(string caption, Action proc)
        {
            MeasureTracePrint(caption, 1, proc);
        }
    }

}
