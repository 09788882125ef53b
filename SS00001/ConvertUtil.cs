using System;
using System.Text;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00001
{
    /// <summary>
    /// 자료형을 변환하는 메서드를 모아 놓은 클래스
    /// </summary>
    public static class ConvertUtil
    {
        /// <summary>
        /// 16진수의 문자열을 실수형 숫자로 변환한다.
        /// </summary>
        /// <param name="hex">16진수가 문자열 형태로 표현된 값</param>
        /// <param name="point">소수자리수</param>
        /// <param name="sign">부호 여부</param>
        /// <returns>변환된 10진수 실수</returns>
        public static decimal ToNumber(string hex, byte point, bool sign)
        {
            // The hex length selects the integer width, and sign selects the signed or unsigned
            // parse. Example: "FF38", point 2, signed gives -200 / 100 = -2.00. Any length other
            // than 2, 4, 8 or 16 throws.
            switch (hex.Length)
            {
                case 2: return sign ? Convert.ToSByte(hex, 16) / (decimal)Math.Pow(10, point) : Convert.ToByte(hex, 16) / (decimal)Math.Pow(10, point);
                case 4: return sign ? Convert.ToInt16(hex, 16) / (decimal)Math.Pow(10, point) : Convert.ToUInt16(hex, 16) / (decimal)Math.Pow(10, point);
                case 8: return sign ? Convert.ToInt32(hex, 16) / (decimal)Math.Pow(10, point) : Convert.ToUInt32(hex, 16) / (decimal)Math.Pow(10, point);
                case 16: return sign ? Convert.ToInt64(hex, 16) / (decimal)Math.Pow(10, point) : Convert.ToUInt64(hex, 16) / (decimal)Math.Pow(10, point);
                default: throw new ArgumentException("Invalid Parameter", "hex");
            }
        }

        /// <summary>
        /// 바이트 배열을 실수형 숫자로 변환한다.
        /// </summary>
        /// <param name="value">바이트 배열</param>
        /// <param name="point">소수자리수</param>
        /// <param name="sign">부호 여부</param>
        /// <returns>변환된 10진수 실수</returns>
        public static decimal ToNumber(byte[] value, byte point, bool sign)
        {
            return ToNumber(ToHex(value), point, sign);
        }

        /// <summary>
        /// 16진수의 문자열을 분수로 변환한다.
        /// </summary>
        /// <param name="hex">16진수가 문자열 형태로 표현된 값</param>
        /// <returns></returns>
        public static Fraction ToFraction(string hex)
        {
            // The first four hex digits are the denominator and the last four are the numerator.
            // Example: "00030001" gives 1/3.
            if (hex.Length != 8)
            {
                throw new ArgumentException("Invalid Parameter", "hex");
            }
            return new Fraction()
            {
                Numerator = Convert.ToUInt16(hex.Substring(4, 4), 16),
                Denominator = Convert.ToUInt16(hex.Substring(0, 4), 16)
            };
        }

        /// <summary>
        /// 분수를 16진수로 변환한다.
        /// </summary>
        /// <param name="fraction">분수 클래스</param>
        /// <returns></returns>
        public static string FractionToHex(Fraction fraction)
        {
            return FractionToHex(fraction.Numerator, fraction.Denominator);
        }

        /// <summary>
        /// 분수(분자/분모)를 16진수로 변환한다.
        /// </summary>
        /// <param name="numerator">분자</param>
        /// <param name="denominator">분모</param>
        /// <returns></returns>
        public static string FractionToHex(UInt16 numerator, UInt16 denominator)
        {
            string retVal = denominator.ToString("X4") + numerator.ToString("X4");
            return retVal;
        }

        /// <summary>
        /// 16진수의 문자열을 ASCII 문자열로 변환한다.
        /// </summary>
        /// <param name="hex">16진수가 문자열 형태로 표현된 값</param>
        /// <returns></returns>
        public static string ToAscii(string hex)
        {
            // Two hex digits per byte, so an odd length is rejected.
            if (hex.Length % 2 != 0)
            {
                throw new ArgumentException("Invalid Parameter", "hex");
            }

            byte[] arrByte = new byte[hex.Length / 2];
            for (int i = 0; i < arrByte.Length; ++i)
            {
                arrByte[i] = byte.Parse(hex.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);

                // Null(0x00), CR(0x0D), LF(0x0A)의 경우 ASCII 라는 텍스트 파일에 출력하면
                // 데이터 포멧이 맞지 않아 Parsing 장애가 발생할 수 있으므로, 0x3F('?')로 강제 셋팅함.
                if (arrByte[i] == 0x00 || arrByte[i] == 0x0A || arrByte[i] == 0x0D)
                {
                    arrByte[i] = 0x3F;
                }
            }
            // Bytes above 0x7F do not map to ASCII and are decoded as '?'.
            return Encoding.ASCII.GetString(arrByte);
        }

        /// <summary>
        /// 바이트 배열을 ASCII 문자열로 변환한다.
        /// </summary>
        /// <param name="value">바이트 배열</param>
        /// <returns></returns>
        public static string ToAscii(byte[] value)
        {
            return ToAscii(ToHex(value));
        }

        /// <summary>
        /// ASCII 문자열을 16진수 문자열로 변환한다.
        /// </summary>
        /// <param name="ascii">ASCII 형태의 문자열</param>
        /// <returns></returns>
        public static string ToHex(string ascii)
        {
            byte[] asciiBytes = Encoding.ASCII.GetBytes(ascii);
            string byteHexValue = string.Empty;

            foreach (byte hexValue in asciiBytes)
            {
                // Each character becomes two upper-case hex digits. Characters outside ASCII are
                // encoded as '?' (3F) by Encoding.ASCII.
                byteHexValue += hexValue.ToString("X2");
            }
            return byteHexValue;
        }

        /// <summary>
        /// 바이트 배열을 16진수 문자열로 변환한다.
        /// </summary>
        /// <param name="value">바이트 배열</param>
        /// <returns></returns>
        public static string ToHex(byte[] value)
        {
            // Decodes the bytes as ASCII text, so the result is the text the bytes spell, for
            // example bytes of "0096" give "0096".
            return Encoding.ASCII.GetString(value);
        }

        /// <summary>
        /// 실수를 16진수 값으로 변환한다.
        /// </summary>
        /// <param name="value">실수</param>
        /// <param name="size">크기(byte 단위)</param>
        /// <param name="sign">부호 여부</param>
        /// <param name="decimalPlace">소수점자리수</param>
        /// <returns></returns>
        public static string ToHex(decimal value, byte size, bool sign, byte decimalPlace)
        {
            return ToHex(ToBytes(value, size, sign, decimalPlace));
        }

        /// <summary>
        /// 16진수 문자열을 2진수 문자열로 변환한다.
        /// </summary>
        /// <param name="hex">16진수 문자열</param>
        /// <returns></returns>
        public static string ToBinary(string hex)
        {
            string retVal = string.Empty;
            UInt64 bits = UInt64.Parse(hex, System.Globalization.NumberStyles.HexNumber);
            UInt64 bit  = 0;

            // The top bit is chosen from the hex length, so the output is padded to 8, 16, 32 or
            // 64 digits. Example: "0A" gives "00001010". A 3-digit input is padded to 16 bits.
            if (hex.Length <= 2)
            {
                bit = 0x80;
            }
            else if (hex.Length <= 4)
            {
                bit = 0x8000;
            }
            else if (hex.Length <= 8)
            {
                bit = 0x80000000;
            }
            else
            {
                bit = 0x8000000000000000;
            }

            do
            {
                if ((bits & bit) == bit)
                {
                    retVal += "1";
                }
                else
                {
                    retVal += "0";
                }
                bit = bit >> 1;
            } while (bit > 0);

            return retVal;
        }

        /// <summary>
        /// 2진수 문자열을 16진수 문자열로 변환한다.
        /// </summary>
        /// <param name="binary">2진수 문자열</param>
        /// <returns></returns>
        public static string ToHexFromBinaly(string binary)
        {
            string format = string.Empty;
            if (binary.Length <= 8)
            {
                format = "X2";
            }
            else if (binary.Length <= 16)
            {
                format = "X4";
            }
            else if (binary.Length <= 32)
            {
                format = "X8";
            }
            else
            {
                format = "X16";
            }
            return Convert.ToUInt64(binary, 2).ToString(format);
        }

        /// <summary>
        /// 실수를 바이트 배열로 변환한다.
        /// </summary>
        /// <param name="value">실수</param>
        /// <param name="size">크기(byte 단위)</param>
        /// <param name="sign">부호 여부</param>
        /// <param name="decimalPlace">소수점자리수</param>
        /// <returns></returns>
        public static byte[] ToBytes(decimal value, byte size, bool sign, byte decimalPlace)
        {
            // Scales by 10^decimalPlace, then the integer cast truncates the fraction. A value
            // outside the target type's range throws OverflowException. Any size other than 1, 2
            // or 4 is treated as 8 bytes.
            decimal scaledValue = decimal.Multiply(value, (decimal)Math.Pow(10, decimalPlace));
            if (sign)
            {
                switch (size)
                {
                    // Signed negatives use two's complement hex at full width, for example -1 in
                    // size 2 gives "FFFF". The result is the ASCII bytes of the hex text.
                    case 1: return ToBytes(((sbyte)scaledValue).ToString("X" + size * 2));
                    case 2: return ToBytes(((Int16)scaledValue).ToString("X" + size * 2));
                    case 4: return ToBytes(((Int32)scaledValue).ToString("X" + size * 2));
                    default: return ToBytes(((Int64)scaledValue).ToString("X" + size * 2));
                }
            }
            else
            {
                switch (size)
                {
                    case 1: return ToBytes(((byte)scaledValue).ToString("X" + size * 2));
                    case 2: return ToBytes(((UInt16)scaledValue).ToString("X" + size * 2));
                    case 4: return ToBytes(((UInt32)scaledValue).ToString("X" + size * 2));
                    default: return ToBytes(((UInt64)scaledValue).ToString("X" + size * 2));
                }
            }
        }

        /// <summary>
        /// 문자열을 ASCII 바이트 배열로 변환한다.
        /// </summary>
        /// <param name="value">문자열</param>
        /// <returns></returns>
        public static byte[] ToBytes(string value)
        {
            return Encoding.ASCII.GetBytes(value);
        }

        /// <summary>
        /// 16진수 문자열을 숫자로 변환한다.
        /// </summary>
        /// <param name="hex">16진수 문자열</param>
        /// <returns></returns>
        public static decimal ToFloatingValue(string hex)
        {
            decimal retVal = new decimal();

            switch (hex.Length)
            {
                case 8:
                    int singleBits = Int32.Parse(hex, System.Globalization.NumberStyles.AllowHexSpecifier);
                    byte[] fourByte = BitConverter.GetBytes(singleBits);
                    float single = BitConverter.ToSingle(fourByte, 0);
                    try
                    {
                        retVal = Convert.ToDecimal(single);
                    }
                    catch (OverflowException)
                    {
                        throw new ArgumentException("Overflow Parameter", "float");
                    }
                    return retVal;
                case 16:
                    long doubleBits = Int64.Parse(hex, System.Globalization.NumberStyles.AllowHexSpecifier);
                    double dbl = BitConverter.Int64BitsToDouble(doubleBits);
                    try
                    {
                        retVal = Convert.ToDecimal(dbl);
                    }
                    catch (OverflowException)
                    {
                        throw new ArgumentException("Overflow Parameter", "double");
                    }
                    return retVal;
                default:
                    throw new ArgumentException("Invalid Parameter", "hex");
            }
        }

        /// <summary>
        /// 분수값을 처리하기 위한 클래스
        /// </summary>
        public class Fraction
        {
            /// <summary>
            /// 분수 생성자
            /// </summary>
            public Fraction()
            {
            }

            /// <summary>
            /// 분자
            /// </summary>
            public UInt16 Numerator
            {
                get;
                set;
            }

            /// <summary>
            /// 분모
            /// </summary>
            public UInt16 Denominator
            {
                get;
                set;
            }
        } // end of class Fraction
    } // end of class ConvertUtil
}
