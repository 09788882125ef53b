/*
 * Attaches fixed properties to each BytesLength value: signedness, integer range as decimal,
 * floating range as double, byte width, the SS00020.DataType it maps to, and whether it is
 * floating point. A static constructor fills one lookup table and throws if any defined enum
 * member has no entry. All public getters read through getExtensionValue, so their fallback
 * defaults apply only to values outside the enum, such as those produced by the cast in FromHex.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;

namespace CalvaVik.SetupSystem.SS06000.Extensions {
    public static class BytesLengthExtensions {

        /// <summary>
        /// Keyed by enum value; written only in the static constructor and only read afterwards.
        /// </summary>
        private static readonly Dictionary<BytesLength, BytesLengthInfo> ExtensionInfo = new Dictionary<BytesLength, BytesLengthInfo>();
        /// <summary>
        /// If the check at the end throws, the type initializer fails and every later use of this
        /// class throws TypeInitializationException.
        /// </summary>
        static BytesLengthExtensions() {
            ExtensionInfo.Add(BytesLength.Byte1_OffSign, new BytesLengthInfo {
                IsSigned = false, MaxValue = 0xff, MinValue = 0, DataLength = 1,
                AppDataType = SS00020.DataType.Byte, IsFloatingPoint = false, DMaxValue = 0, DMinValue = 0,
            });
            ExtensionInfo.Add(BytesLength.Byte1_OnSign, new BytesLengthInfo {
                IsSigned = true, MaxValue = 0x7f, MinValue = -0x80, DataLength = 1,
                AppDataType = SS00020.DataType.SByte, IsFloatingPoint = false, DMaxValue = 0, DMinValue = 0,
            });
            ExtensionInfo.Add(BytesLength.Byte2_OffSign, new BytesLengthInfo {
                IsSigned = false, MaxValue = 0xffff, MinValue = 0, DataLength = 2,
                AppDataType = SS00020.DataType.UShort, IsFloatingPoint = false, DMaxValue = 0, DMinValue = 0,
            });
            ExtensionInfo.Add(BytesLength.Byte2_OnSign, new BytesLengthInfo {
                IsSigned = true, MaxValue = 0x7fff, MinValue = -0x8000, DataLength = 2,
                AppDataType = SS00020.DataType.Short, IsFloatingPoint = false, DMaxValue = 0, DMinValue = 0,
            });
            ExtensionInfo.Add(BytesLength.Byte4_OffSign, new BytesLengthInfo {
                IsSigned = false, MaxValue = 0xffffffff, MinValue = 0, DataLength = 4,
                AppDataType = SS00020.DataType.UInt, IsFloatingPoint = false, DMaxValue = 0, DMinValue = 0,
            });
            ExtensionInfo.Add(BytesLength.Byte4_OnSign, new BytesLengthInfo {
                IsSigned = true, MaxValue = 0x7fffffff, MinValue = -0x80000000, DataLength = 4,
                AppDataType = SS00020.DataType.Int, IsFloatingPoint = false, DMaxValue = 0, DMinValue = 0,
            });
            ExtensionInfo.Add(BytesLength.Byte8_OffSign, new BytesLengthInfo {
                IsSigned = false, MaxValue = 0xffffffffffffffff, MinValue = 0, DataLength = 8,
                AppDataType = SS00020.DataType.ULong, IsFloatingPoint = false, DMaxValue = 0, DMinValue = 0,
            });
            ExtensionInfo.Add(BytesLength.Byte8_OnSign, new BytesLengthInfo {
                IsSigned = true, MaxValue = 0x7fffffffffffffff, MinValue = long.MinValue, DataLength = 8,
                AppDataType = SS00020.DataType.Long, IsFloatingPoint = false, DMaxValue = 0, DMinValue = 0,
            });
            // Floating entries leave MaxValue and MinValue at 0 and carry their range in DMaxValue
            // and DMinValue instead, so callers check IsFloatingPoint to know which pair applies.
            ExtensionInfo.Add(BytesLength.Byte4_Float, new BytesLengthInfo {
                IsSigned = true, MaxValue = 0, MinValue = 0, DataLength = 4,
                AppDataType = SS00020.DataType.Int, IsFloatingPoint = true, DMaxValue = float.MaxValue, DMinValue = float.MinValue,
            });
            ExtensionInfo.Add(BytesLength.Byte8_Double, new BytesLengthInfo {
                IsSigned = true, MaxValue = 0, MinValue = 0, DataLength = 8,
                AppDataType = SS00020.DataType.Long, IsFloatingPoint = true, DMaxValue = double.MaxValue, DMinValue = double.MinValue,
            });

            // Makes a member added to the enum without a table entry fail at first use, rather
            // than silently reading getter defaults.
            foreach (BytesLength enumValue in Enum.GetValues(typeof(BytesLength))) {
                if (!ExtensionInfo.ContainsKey(enumValue)) {
                    throw new SetupApplicationException("付加情報を関連付けていないBytesLength列挙が存在する");
                }
            }
        }

        class BytesLengthInfo {
            public bool IsSigned;
            public decimal MaxValue, MinValue;
            public byte DataLength;
            public SS00020.DataType AppDataType;
            public double DMaxValue, DMinValue;
            public bool IsFloatingPoint;
        }
        /// <summary>
        /// Shared lookup for every getter: returns the field chosen by getter from the entry, or
        /// defaultValue when the value has no entry.
        /// </summary>
        static T getExtensionValue<T>(this BytesLength self, Func<BytesLengthInfo, T> getter, T defaultValue) {
            var ret = defaultValue;
            BytesLengthInfo info = null;
            if (ExtensionInfo.TryGetValue(self, out info)) {
                ret = getter(info);
            }
            return ret;
        }

        /// <summary>
        /// Linear search over the table for an entry with the given width and sign. More than one
        /// entry can match: length 4 with sign true fits both Byte4_OnSign and Byte4_Float, and the
        /// first one the dictionary enumerates is returned. If nothing matches, for example length
        /// 3, FirstOrDefault yields a default pair whose Key is the enum value 0.
        /// </summary>
        public static BytesLength FromLength(int length, bool sign) {
            var pair = ExtensionInfo.FirstOrDefault(entry => entry.Value.DataLength == length && entry.Value.IsSigned == sign);
            return pair.Key;
        }

        /// <summary>
        /// Parses hex text, so "08" gives 8, then casts without checking that the result is a
        /// defined member; IsValid can test it afterwards. Non-hex text throws FormatException and
        /// anything above FF throws OverflowException.
        /// </summary>
        public static BytesLength FromHex(string value) {
            var no = Byte.Parse(value, System.Globalization.NumberStyles.HexNumber);
            return (BytesLength)no;
        }

        public static bool IsValid(this BytesLength self) {
            return ExtensionInfo.ContainsKey(self);
        }

        /// <summary>
        /// Inverse of FromHex: always two uppercase digits, so a value of 10 gives "0A".
        /// </summary>
        public static string ToHex(this BytesLength self) {
            return ((byte)self).ToString("X2");
        }

        public static SS00020.DataType GetAppDataType(this BytesLength self) {
            return self.getExtensionValue(info => info.AppDataType, SS00020.DataType.Byte);
        }

        public static bool IsSigned(this BytesLength self) {
            return self.getExtensionValue(info => info.IsSigned, false);
        }

        /// <summary>
        /// The decimal range is meaningful only for integer entries; floating entries return 0
        /// here, and an unlisted value returns the default 0xff.
        /// </summary>
        public static decimal GetMaxValue(this BytesLength self) {
            return self.getExtensionValue(info => info.MaxValue, 0xff);
        }

        public static double GetDMaxValue(this BytesLength self) {
            return self.getExtensionValue(info => info.DMaxValue, double.MaxValue);
        }

        public static decimal GetMinValue(this BytesLength self) {
            return self.getExtensionValue(info => info.MinValue, 0);
        }

        public static double GetDMinValue(this BytesLength self) {
            return self.getExtensionValue(info => info.DMinValue, double.MinValue);
        }

        /// <summary>
        /// No table entry has width 0, so 0 marks a value that is not in the table.
        /// </summary>
        public static byte GetDataLength(this BytesLength self) {
            return self.getExtensionValue(info => info.DataLength, (byte)0);
        }

        public static bool IsFloatingPoint(this BytesLength self) {
            return self.getExtensionValue(info => info.IsFloatingPoint, false);
        }
    }
}
