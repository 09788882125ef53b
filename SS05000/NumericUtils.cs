/*
 * Formats doubles for display, either with an SI prefix (milli down to yocto, kilo up to yotta) or
 * with an exponent in steps of three, and rounds float rectangles to integer ones. The string
 * methods scale the value with GetUnitPrefixedValue or GetExponentValue, then add decimals when
 * the scaled value is still below 1. The integer helpers round the magnitude and then put the sign
 * back.
 */
using System;
using System.Drawing;

namespace CalvaVik.SetupSystem.SS05000
{
    public static class NumericUtils
    {
        /// <summary>
        /// Entry i is the prefix for the (i+1)th factor of 1000, matching one pass of the scaling
        /// loops below.
        /// </summary>
        static readonly string[] SmallerUnitPrefixes
            = { "m", "u", "n", "p", "f", "a", "z", "y" };
        static readonly string[] BiggerUnitPrefixes
            = { "k", "M", "G", "T", "P", "E", "Z", "Y" };
        public static string GetUnitPrefixedString(double value, int decimalPoints)
        {
            string unitPrefix;
            string time = GetUnitPrefixedString(value, decimalPoints, out unitPrefix);
            return time + unitPrefix;
        }
        public static string GetUnitPrefixedString(double value, int decimalPoints, out string unitPrefix)
        {
            double time = value;
            unitPrefix = string.Empty;
            // Only values above double.Epsilon are scaled, so zero and negative values come out
            // unscaled with an empty prefix.
            if (double.Epsilon < value)
            {
                time = GetUnitPrefixedValue(value, out unitPrefix);
                if (time < 1)
                {
                    // A scaled value stays below 1 only when the prefixes run out; e.g. 1e-27
                    // becomes 0.001 with "y", and |log10| = 3 adds three decimals so those digits
                    // still show.
                    decimalPoints += GetNearInt(Math.Abs(Math.Log10(time)));
                }
            }
            return time.ToString("F" + decimalPoints);
        }
        public static double GetUnitPrefixedValue(double value, out string unitPrefix)
        {
            unitPrefix = string.Empty;
            double sign = Math.Sign(value);
            double time = Math.Abs(value);
            // Magnitudes below 1 take this branch and are multiplied each pass until they
            // reach 1 or the prefixes run out.
            if (time < 1)
            {
                for (int i = 0; i < SmallerUnitPrefixes.Length; i++)
                {
                    if (1 <= time)
                    {
                        break;
                    }
                    time *= 1000;
                    unitPrefix = SmallerUnitPrefixes[i];
                }
            }
            else
            {
                // Divides by 1000 once per prefix, e.g. 1,500,000 -> 1500 "k" -> 1.5 "M"; values
                // beyond the last prefix stay at or above 1000.
                for (int i = 0; i < BiggerUnitPrefixes.Length; i++)
                {
                    if (time < 1000)
                    {
                        break;
                    }
                    time /= 1000;
                    unitPrefix = BiggerUnitPrefixes[i];
                }
            }
            time *= sign;
            return time;
        }
        public static string GetExponentedString(double value, int decimalPoints)
        {
            int exponent;
            string time = GetExponentedString(value, decimalPoints, out exponent);
            if (exponent == 0)
            {
                return time;
            }
            else
            {
                return string.Format("{0}*10^{1}", time, exponent);
            }
        }
        public static string GetExponentedString(double value, int decimalPoints, out int exponent)
        {
            double time = value;
            exponent = 0;
            if (double.Epsilon < value)
            {
                time = GetExponentValue(value, out exponent);
                if (time < 1)
                {
                    decimalPoints += GetNearInt(Math.Abs(Math.Log10(time)));
                }
            }
            return time.ToString("F" + decimalPoints);
        }
        public static double GetExponentValue(double value, out int exponent)
        {
            exponent = 0;
            double sign = Math.Sign(value);
            double time = Math.Abs(value);
            // previous lets the loops stop when a step no longer changes the value, as with zero
            // or infinity, which would otherwise loop forever.
            double previous = time;
            if (time < 1)
            {
                // e.g. 0.00042 -> 0.42 (exponent -3) -> 420 (exponent -6); the exponent changes
                // only after a step passes the checks.
                while (time < 1)
                {
                    time *= 1000;
                    if (double.IsInfinity(time) || double.IsNaN(time) || previous == time)
                    {
                        break;
                    }
                    previous = time;
                    exponent -= 3;
                }
            }
            else
            {
                while (1000 <= time)
                {
                    time /= 1000;
                    if (double.IsInfinity(time) || double.IsNaN(time) || previous == time)
                    {
                        break;
                    }
                    previous = time;
                    exponent += 3;
                }
            }
            time *= sign;
            return time;
        }
        public static int GetEnoughInt(double val)
        {
            int sign = Math.Sign(val);
            double valueAbs = Math.Abs(val);
            // Ceiling on the magnitude rounds away from zero, so -2.3 gives -3; the added 0.1
            // keeps the truncating cast on the whole number.
            double enoughAbsInt = Math.Ceiling(valueAbs);
            return (int)(enoughAbsInt + 0.1) * sign;
        }
        public static int GetNearInt(double val)
        {
            int sign = Math.Sign(val);
            double valueAbs = Math.Abs(val);
            // Math.Round uses banker's rounding by default, so 2.5 gives 2 and 3.5 gives 4; the
            // sign is applied after the magnitude is rounded.
            double nearAbsInt = Math.Round(valueAbs);
            return (int)(nearAbsInt + 0.1) * sign;
        }
        public static Rectangle GetNearRect(RectangleF floatRect)
        {
            // The corner is rounded to the nearest pixel but the size is rounded up, so a width of
            // 10.2 becomes 11.
            Rectangle rect = new Rectangle(
                GetNearInt(floatRect.Left),
                GetNearInt(floatRect.Top),
                GetEnoughInt(floatRect.Width),
                GetEnoughInt(floatRect.Height));
            return rect;
        }
    }
}
