/*
 * Splits a frequency span into points evenly spaced on a log axis, where index x stands for 10^(x
 * / deltaLog) / 10 Hz, and sums a predicted measuring time over those points. The constructor
 * builds a list of bands, each with its own step count per decade and an inclusive index range,
 * and X_MIN and X_MAX cover all of them. In tuning mode the bands come from a fixed table, so
 * their index ranges can have gaps. CalcMeasFrequencyFx maps an index to a frequency, and
 * CalcMeasTime walks every index through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00100;
using System.Diagnostics;

namespace CalvaVik.SetupSystem.SS06300
{
    public class Calculation
    {
        #region private members
        /// <summary>
        /// Each pair is a lower and upper frequency bound. A frequency on a boundary ends up in the
        /// lower band, because each higher band's start is pushed past its lower bound.
        /// </summary>
        private readonly decimal[] DeltaLog3FreqRange = { 0, 1 };
        private readonly decimal[] DeltaLog5FreqRange = { 1, 10 };
        private readonly decimal[] DeltaLog40FreqRange = { 10, decimal.MaxValue };

        private Calculation() { }

        private int deltaLog = 10;
        private Dictionary<decimal[], int> tableDeltaLogForTuning;
        private List<CalculationInfo> calculationInfos;
        /// <summary>
        /// It starts at int.MaxValue, and x_max at 0, so the Math.Min and Math.Max calls in tuning
        /// mode can only widen the range.
        /// </summary>
        private int x_min = int.MaxValue;
        private int x_max;

        private decimal minFreqSetting;
        private decimal maxFreqSetting;
        private SysAna.DeltaLogIndex deltaLogIndex;

        private static readonly decimal UnitConversionToSecond = 1000;
        #endregion

        #region public members
        public Calculation(decimal minF, decimal maxF, SysAna.DeltaLogIndex dlIndex, int dLog)
        {
            // Reversed bounds are only logged, and the values are still stored and used as given.
            if (minF > maxF)
            {
                Debug.WriteLine("Calculation minFreq > maxFreq");
            }

            minFreqSetting = minF;
            maxFreqSetting = maxF;
            deltaLogIndex = dlIndex;
            deltaLog = dLog;

            initializeCalculation(minF, maxF, dlIndex);
        }

        public int X_MIN
        {
            get
            {
                return x_min;
            }
            set
            {
                x_min = value;
            }
        }

        public int X_MAX
        {
            get
            {
                return x_max;
            }
            set
            {
                x_max = value;
            }
        }

        /// <summary>
        /// Bands are scanned in list order and the first one whose X_MAX is at least x is used. An
        /// x in the gap below that band is raised to its X_MIN, and calcX reports the index
        /// actually used. With bands 3..3, 6..10 and 81..92, x = 11 becomes 81, about 10.59 Hz. An
        /// x above every band leaves the result at 0 and calcX unchanged.
        /// </summary>
        public double CalcMeasFrequencyFx(int x, out int calcX)
        {
            if (x > X_MAX || x < X_MIN)
            {
                Debug.WriteLine("over range: " + x);
            }

            calcX = x;
            double calcFreq = 0;

            foreach (CalculationInfo ci in calculationInfos)
            {
                if (calcX <= ci.X_MAX)
                {
                    calcX = Math.Max(calcX, ci.X_MIN);
                    calcFreq = calcMeasFrequency(calcX, ci.DeltaLog);
                    break;
                }
            }
            return calcFreq;
        }

        public int CalcMeasTime(decimal tFreq, decimal n1, decimal n2)
        {
            /*
             * n1 : 1波あたりに必要な時間 f < tFreq
             * n2 : 1波あたりに必要な時間 tFreq <= f
             */ 
            int nextX = 0;
            int x = x_min;
            // This correction is added once per point, divided by 1000 to sit beside the per-point
            // periods in seconds.
            decimal decMeasTime = (decimal)SS00070.ApplicationSettingsManager.Instance.PredictedMeasureTimeCorrectionValue / UnitConversionToSecond;
            decimal outMeasTime = 0;

            while (x <= x_max)
            {
                decimal freq = (decimal)CalcMeasFrequencyFx(x, out nextX);

                // Each point adds one period (1 / freq) times the wave count for its side of
                // tFreq. For example, 2 Hz below tFreq with n1 = 3 adds 1.5 plus the correction.
                if (freq < tFreq)
                    outMeasTime += ((1 / freq) * n1) + decMeasTime;
                else
                    outMeasTime += ((1 / freq) * n2) + decMeasTime;

                // Continuing from the returned index rather than x + 1 makes the loop jump over
                // gaps between bands, so each point counts once. An empty range (x_min > x_max)
                // skips the loop and returns 0.
                x = nextX + 1;
            }
            // The cast drops any fraction toward zero.
            return (int)outMeasTime;
        }
        #endregion

        #region private Methods
        private void initializeCalculation(decimal minF, decimal maxF, SysAna.DeltaLogIndex dlIndex)
        {
            // The band table must be filled first, because tuning mode iterates it while building
            // the infos.
            initializeConditions();
            initializeCalculationInfo(minF, maxF, dlIndex);
        }

        private void initializeConditions()
        {
            // The keys are arrays compared by reference, so the table is only iterated and never
            // looked up.
            tableDeltaLogForTuning = new Dictionary<decimal[], int>();
            tableDeltaLogForTuning.Add(DeltaLog3FreqRange, 3);
            tableDeltaLogForTuning.Add(DeltaLog5FreqRange, 5);
            tableDeltaLogForTuning.Add(DeltaLog40FreqRange, 40);
        }

        private void initializeCalculationInfo(decimal minF, decimal maxF, SysAna.DeltaLogIndex dlIndex)
        {
            calculationInfos = new List<CalculationInfo>();
            // A lower frequency of zero or less has no step on the log axis, so the range stays
            // empty (X_MIN > X_MAX), which callers treat as an invalid range.
            if (minF <= 0)
            {
                return;
            }
            int minX, maxX;
            // Tuning mode takes each band's step count from the table and ignores the
            // constructor's deltaLog. The other mode uses one band with that deltaLog.
            if (dlIndex == SysAna.DeltaLogIndex.DeltaLogForTuning)
            {
                foreach (KeyValuePair<decimal[], int> deltaConduction in tableDeltaLogForTuning)
                {
                    decimal range0 = deltaConduction.Key[0];
                    decimal range1 = deltaConduction.Key[1];

                    // A band that does not overlap minF..maxF is skipped.
                    if (range1 < minF || range0 >= maxF)
                        continue;

                    decimal minFreq = Math.Max(range0, minF);
                    decimal maxFreq = Math.Min(range1, maxF);
                    int delta_Log = deltaConduction.Value;
                    calcXminmax(minFreq, maxFreq, delta_Log, out minX, out maxX);
                    double resFreq = calcMeasFrequency(minX, delta_Log);
                    // This makes a boundary frequency stay out of the higher band. For minF 0.5
                    // and maxF 20 the bands become 3..3 (1 Hz), 6..10 and 81..92, because x 5 in
                    // the 1-10 band is exactly 1 Hz and moves to 6, and x 80 at 10 Hz moves to 81.
                    while (resFreq <= Convert.ToDouble(range0))
                    {
                        minX++;
                        resFreq = calcMeasFrequency(minX, delta_Log);
                    }
                    resFreq = calcMeasFrequency(maxX, delta_Log);
                    // Lowering maxX keeps every point at or below range1.
                    while (resFreq > Convert.ToDouble(range1))
                    {
                        maxX--;
                        resFreq = calcMeasFrequency(maxX, delta_Log);
                    }
                    calculationInfos.Add(new CalculationInfo(delta_Log, minX, maxX));

                    // The overall range spans all bands, including any gaps between them.
                    x_min = Math.Min(x_min, minX);
                    x_max = Math.Max(x_max, maxX);
                }
            }
            else
            {
                calcXminmax(minF, maxF, deltaLog, out minX, out maxX);
                calculationInfos.Add(new CalculationInfo(deltaLog, minX, maxX));
                x_min = minX;
                x_max = maxX;
            }

        }

        private void calcXminmax(decimal minF, decimal maxF, int deltaLog, out int xmin, out int xmax)
        {
            // Multiplying by 10 undoes the division in calcMeasFrequency; for example, minF 2 with
            // deltaLog 10 gives ceil(log10(20) * 10) = ceil(13.01) = 14, about 2.51 Hz. minF is
            // above zero here, since log10(0) = -infinity has no int value.
            xmin = (int)Math.Ceiling(Math.Log10(Convert.ToDouble(minF * 10)) * deltaLog);
            xmax = (int)Math.Floor(Math.Log10(Convert.ToDouble(maxF * 10)) * deltaLog);
        }

        private double calcMeasFrequency(int x, int deltaLog)
        {
            double freq = 0;
            double val = Convert.ToDouble(x);
            // This is the inverse of calcXminmax, so deltaLog steps span one decade. With deltaLog
            // 10, x = 10 gives 10^1 / 10 = 1 Hz and x = 20 gives 10 Hz.
            freq = Math.Pow(10.0, (val / deltaLog)) / 10.0;
            return freq;
        }

        /// <summary>
        /// Holds one band: its step count per decade and its inclusive index range.
        /// </summary>
        private class CalculationInfo
        {
            public CalculationInfo(int deltaLog, int min, int max)
            {
                DeltaLog = deltaLog;
                X_MIN = min;
                X_MAX = max;
            }

            public int DeltaLog { get; set; }
            public int X_MIN { get; set; }
            public int X_MAX { get; set; }
        }
        #endregion
    }
}
