/*
 * Numeric type descriptors for the eight integer DataType values. CreateNumericClass maps a
 * DataType to a subclass that knows its range, byte size and fixed-width hex form. Parse accepts
 * decimal text, or hex text ending in the 'h' suffix. It hands the hex case to
 * ConvertUtil.ToNumber together with a point argument and the signedness taken from MinValue.
 */
using System;
using System.Globalization;
using CalvaVik.SetupSystem.SS00001;

namespace CalvaVik.SetupSystem.SS00020 {

    /// <summary>
    /// 数値データのクラス。<br />
    /// 文字列入力などの際はこのクラスを使用してはならない。<br />
    /// なお、DataType と <see cref="NumericClassBase" /> は 1:1 である。<br />
    /// DataType に新しい項目を追加する場合は、<br />
    /// このクラスのを継承したクラスを作り、<br />
    /// <see cref="NumericClassBase.CreateNumericClass" /> を適切な戻り値にする。(キャッシュ推奨)<br />
    /// さらに <see cref="StringConvertExtension" /> 等で StringToDataType, DataTypeToString <br />
    /// を適切な戻り値にする必要がある。<br />
    /// </summary>
    public abstract class NumericClassBase {
        public const string HEXA_STRING = "h";
        /// <summary>
        /// Switches on the enum's integer value and builds a new instance per call; any DataType
        /// without a case returns null rather than throwing.
        /// </summary>
        public static NumericClassBase CreateNumericClass(DataType type) {
            switch ((int)type) {
            case (int)DataType.SByte :
                return new NumericSByteClass();
            case (int)DataType.Byte:
                return new NumericByteClass();
            case (int)DataType.Short:
                return new NumericShortClass();
            case (int)DataType.UShort:
                return new NumericUShortClass();
            case (int)DataType.Int:
                return new NumericIntClass();
            case (int)DataType.UInt:
                return new NumericUIntClass();
            case (int)DataType.Long:
                return new NumericLongClass();
            case (int)DataType.ULong:
                return new NumericULongClass();
            default:
                return null;
            }
        }
        /// <summary>
        /// Only a lowercase trailing 'h' selects the hex path, which passes on everything before
        /// the last 'h', e.g. "1Fh" becomes "1F". Other text goes to Decimal.Parse with the current
        /// culture and ignores point, so "1FH" throws FormatException.
        /// </summary>
        public decimal Parse(string s, byte point) {
            if (s.EndsWith(HEXA_STRING)) {
                return ConvertUtil.ToNumber(s.Substring(0, s.LastIndexOf(HEXA_STRING)), point, IsSigh);
            } else {
                return Decimal.Parse(s);
            }
        }
        /// <summary>
        /// Subclasses parse with NumberStyles.HexNumber, which reads signed types as two's
        /// complement, so "FF" gives -1 for sbyte and 255 for byte. Text wider than the type throws
        /// OverflowException.
        /// </summary>
        public abstract decimal ParseFromHexa(string s);
        /// <summary>
        /// Subclasses cast to the integer type, dropping any fraction, and format with two digits
        /// per byte. Negative values come out as two's complement, e.g. -1 as sbyte gives "FF",
        /// while values outside the type's range throw OverflowException.
        /// </summary>
        public abstract string ToHexa(decimal dec);
        /// <summary>
        /// True for the four signed types, whose MinValue is negative.
        /// </summary>
        public bool IsSigh { get { return this.MinValue < 0; } }
        /// <summary>
        /// Equals twice ByteSize because of the fixed-width formats: 2 for byte and sbyte, 4 for
        /// the shorts, 8 for the ints, 16 for the longs.
        /// </summary>
        public int HexaMaxLength { get { return this.ToHexa(this.MaxValue).Length; } }

        public abstract decimal MaxValue { get; }
        public abstract decimal MinValue { get; }
        public abstract byte ByteSize { get; }
    }

    public class NumericByteClass : NumericClassBase {
        public override decimal ParseFromHexa(string s) {
            return Byte.Parse(s, NumberStyles.HexNumber);
        }
        public override string ToHexa(decimal dec) {
            return ((byte)dec).ToString("X2");
        }
        public override decimal MaxValue { get { return (decimal)byte.MaxValue; } }
        public override decimal MinValue { get { return (decimal)byte.MinValue; } }
        public override byte ByteSize { get { return 1; } }
    }

    public class NumericSByteClass : NumericClassBase {
        public override decimal ParseFromHexa(string s) {
            return SByte.Parse(s, NumberStyles.HexNumber);
        }
        public override string ToHexa(decimal dec) {
            return ((sbyte)dec).ToString("X2");
        }
        public override decimal MaxValue { get { return (decimal)sbyte.MaxValue; } }
        public override decimal MinValue { get { return (decimal)sbyte.MinValue; } }
        public override byte ByteSize { get { return 1; } }
    }

    public class NumericUShortClass : NumericClassBase {
        public override decimal ParseFromHexa(string s) {
            return ushort.Parse(s, NumberStyles.HexNumber);
        }
        public override string ToHexa(decimal dec) {
            return ((ushort)dec).ToString("X4");
        }
        public override decimal MaxValue { get { return (decimal)ushort.MaxValue; } }
        public override decimal MinValue { get { return (decimal)ushort.MinValue; } }
        public override byte ByteSize { get { return 2; } }
    }

    public class NumericShortClass : NumericClassBase {
        public override decimal ParseFromHexa(string s) {
            return short.Parse(s, NumberStyles.HexNumber);
        }
        public override string ToHexa(decimal dec) {
            return ((short)dec).ToString("X4");
        }
        public override decimal MaxValue { get { return (decimal)short.MaxValue; } }
        public override decimal MinValue { get { return (decimal)short.MinValue; } }
        public override byte ByteSize { get { return 2; } }
    }

    public class NumericIntClass : NumericClassBase {
        public override decimal ParseFromHexa(string s) {
            return int.Parse(s, NumberStyles.HexNumber);
        }
        public override string ToHexa(decimal dec) {
            return ((int)dec).ToString("X8");
        }
        public override decimal MaxValue { get { return (decimal)int.MaxValue; } }
        public override decimal MinValue { get { return (decimal)int.MinValue; } }
        public override byte ByteSize { get { return 4; } }
    }

    public class NumericUIntClass : NumericClassBase {
        public override decimal ParseFromHexa(string s) {
            return uint.Parse(s, NumberStyles.HexNumber);
        }
        public override string ToHexa(decimal dec) {
            return ((uint)dec).ToString("X8");
        }
        public override decimal MaxValue { get { return (decimal)uint.MaxValue; } }
        public override decimal MinValue { get { return (decimal)uint.MinValue; } }
        public override byte ByteSize { get { return 4; } }
    }

    public class NumericLongClass : NumericClassBase {
        public override decimal ParseFromHexa(string s) {
            return long.Parse(s, NumberStyles.HexNumber);
        }
        public override string ToHexa(decimal dec) {
            return ((long)dec).ToString("X16");
        }
        public override decimal MaxValue { get { return (decimal)long.MaxValue; } }
        public override decimal MinValue { get { return (decimal)long.MinValue; } }
        public override byte ByteSize { get { return 8; } }
    }

    public class NumericULongClass : NumericClassBase {
        public override decimal ParseFromHexa(string s) {
            return ulong.Parse(s, NumberStyles.HexNumber);
        }
        public override string ToHexa(decimal dec) {
            return ((ulong)dec).ToString("X16");
        }
        public override decimal MaxValue { get { return (decimal)ulong.MaxValue; } }
        /// <summary>
        /// MinValue 0 makes IsSigh false, and decimal holds all 20 digits of ulong.MaxValue
        /// exactly.
        /// </summary>
        public override decimal MinValue { get { return (decimal)ulong.MinValue; } }
        public override byte ByteSize { get { return 8; } }
    }
}
