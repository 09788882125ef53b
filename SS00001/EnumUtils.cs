/*
 * Generic wrappers over System.Enum for listing, checking and parsing enum values. The struct and
 * interface constraints still let non-enum types such as int through, and for those Enum.GetValues
 * and Enum.IsDefined throw ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalvaVik.SetupSystem.SS00001
{
    public static class EnumUtils
    {
        public static IEnumerable<T> GetValues<T>()
            where T : struct , IComparable, IFormattable, IConvertible
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        public static bool IsDefined<T>(object value)
            where T : struct , IComparable, IFormattable, IConvertible
        {
            return Enum.IsDefined(typeof(T), value);
        }

        public static T? TryParse<T>(string value)
            where T : struct , IComparable, IFormattable, IConvertible
        {
            return TryParse<T>(value, false);
        }

        public static T? TryParse<T>(string value, bool ignoreCase)
            where T : struct , IComparable, IFormattable, IConvertible
        {
            T? result = null;
            try
            {
                // Any failure, including a null or empty string, an unknown name or a non-enum T,
                // yields null. Numeric strings parse even when undefined, so "99" gives (T)99.
                result = (T)Enum.Parse(typeof(T), value, ignoreCase);
            }
            catch (Exception)
            {
                // do nothing
            }

            return result;
        }
    }
}
