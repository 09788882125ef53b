using System;

namespace CalvaVik.SetupSystem.SS00001
{
    /// <summary>
    /// 자료형 처리 클래스
    /// </summary>
    public static class TypeUtills
    {
        /// <summary>
        /// Boolean 데이터 형의 이상인 문자열을 파싱할 경우 지정한 기본값을 반환하는 메서드 포함 정적 클래스
        /// </summary>
        public static class Boolean
        {
            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static bool TryParseOrDefault(string str, bool defValue)
            {
                bool value;
                if (!bool.TryParse(str, out value))
                {
                    value = defValue;
                }
                return value;
            }

        }

        /// <summary>
        /// 숫자형 데이터 형의 이상인 문자열을 파싱할 경우 지정한 기본값을 반환하는 메서드 포함 정적 클래스 - Byte
        /// </summary>
        public static class Byte
        {
            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static byte TryParseOrDefault(string str, byte defValue)
            {
                // Integer style allows whitespace and a leading sign, but no thousands separators
                // or hex. Out-of-range, null and empty input give defValue.
                return TryParseOrDefault(str, System.Globalization.NumberStyles.Integer, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일에 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static byte TryParseOrDefault(string str, System.Globalization.NumberStyles style, byte defValue)
            {
                return TryParseOrDefault(str, style, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일 및 언어별 서식에 기초하여 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="provider">LCID(나 NumberFormatInfo)와 같이 숫자 형식을 설명하는 표준 서식 지정 규칙이 들어 있는 개체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static byte TryParseOrDefault(string str, System.Globalization.NumberStyles style, IFormatProvider provider, byte defValue)
            {
                byte value;
                if (!byte.TryParse(str, style, provider, out value))
                {
                    value = defValue;
                }
                return value;
            }
        }

        /// <summary>
        /// 숫자형 데이터 형의 이상인 문자열을 파싱할 경우 지정한 기본값을 반환하는 메서드 포함 정적 클래스 - SByte
        /// </summary>
        public static class SByte
        {
            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static sbyte TryParseOrDefault(string str, sbyte defValue)
            {
                // Integer style is used. Values outside -128..127 give defValue instead of
                // wrapping.
                return TryParseOrDefault(str, System.Globalization.NumberStyles.Integer, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일에 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static sbyte TryParseOrDefault(string str, System.Globalization.NumberStyles style, sbyte defValue)
            {
                return TryParseOrDefault(str, style, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일 및 언어별 서식에 기초하여 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="provider">LCID(나 NumberFormatInfo)와 같이 숫자 형식을 설명하는 표준 서식 지정 규칙이 들어 있는 개체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static sbyte TryParseOrDefault(string str, System.Globalization.NumberStyles style, IFormatProvider provider, sbyte defValue)
            {
                sbyte value;
                if (!sbyte.TryParse(str, style, provider, out value))
                {
                    value = defValue;
                }
                return value;
            }
        }

        /// <summary>
        /// 숫자형 데이터 형의 이상인 문자열을 파싱할 경우 지정한 기본값을 반환하는 메서드 포함 정적 클래스 - Int16
        /// </summary>
        public static class Int16
        {
            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static short TryParseOrDefault(string str, short defValue)
            {
                // Integer style. Values outside the short range give defValue.
                return TryParseOrDefault(str, System.Globalization.NumberStyles.Integer, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일에 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static short TryParseOrDefault(string str, System.Globalization.NumberStyles style, short defValue)
            {
                return TryParseOrDefault(str, style, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일 및 언어별 서식에 기초하여 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="provider">LCID(나 NumberFormatInfo)와 같이 숫자 형식을 설명하는 표준 서식 지정 규칙이 들어 있는 개체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static short TryParseOrDefault(string str, System.Globalization.NumberStyles style, IFormatProvider provider, short defValue)
            {
                short value;
                if (!short.TryParse(str, style, provider, out value))
                {
                    value = defValue;
                }
                return value;
            }
        }
        
        /// <summary>
        /// 숫자형 데이터 형의 이상인 문자열을 파싱할 경우 지정한 기본값을 반환하는 메서드 포함 정적 클래스 - UInt16
        /// </summary>
        public static class UInt16
        {
            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static ushort TryParseOrDefault(string str, ushort defValue)
            {
                // Integer style. Negative or out-of-range values give defValue.
                return TryParseOrDefault(str, System.Globalization.NumberStyles.Integer, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일에 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static ushort TryParseOrDefault(string str, System.Globalization.NumberStyles style, ushort defValue)
            {
                return TryParseOrDefault(str, style, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일 및 언어별 서식에 기초하여 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="provider">LCID(나 NumberFormatInfo)와 같이 숫자 형식을 설명하는 표준 서식 지정 규칙이 들어 있는 개체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static ushort TryParseOrDefault(string str, System.Globalization.NumberStyles style, IFormatProvider provider, ushort defValue)
            {
                ushort value;
                if (!ushort.TryParse(str, style, provider, out value))
                {
                    value = defValue;
                }
                return value;
            }
        }

        /// <summary>
        /// 숫자형 데이터 형의 이상인 문자열을 파싱할 경우 지정한 기본값을 반환하는 메서드 포함 정적 클래스 - Int32
        /// </summary>
        public static class Int32
        {
            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static int TryParseOrDefault(string str, int defValue)
            {
                // Integer style. Values outside the int range give defValue.
                return TryParseOrDefault(str, System.Globalization.NumberStyles.Integer, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일에 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static int TryParseOrDefault(string str, System.Globalization.NumberStyles style, int defValue)
            {
                return TryParseOrDefault(str, style, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일 및 언어별 서식에 기초하여 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="provider">LCID(나 NumberFormatInfo)와 같이 숫자 형식을 설명하는 표준 서식 지정 규칙이 들어 있는 개체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static int TryParseOrDefault(string str, System.Globalization.NumberStyles style, IFormatProvider provider, int defValue)
            {
                int value;
                if (!int.TryParse(str, style, provider, out value))
                {
                    value = defValue;
                }
                return value;
            }
        }

        /// <summary>
        /// 숫자형 데이터 형의 이상인 문자열을 파싱할 경우 지정한 기본값을 반환하는 메서드 포함 정적 클래스 - UInt32
        /// </summary>
        public static class UInt32
        {
            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static uint TryParseOrDefault(string str, uint defValue)
            {
                // Integer style. Negative values give defValue.
                return TryParseOrDefault(str, System.Globalization.NumberStyles.Integer, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일에 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static uint TryParseOrDefault(string str, System.Globalization.NumberStyles style, uint defValue)
            {
                return TryParseOrDefault(str, style, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일 및 언어별 서식에 기초하여 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="provider">LCID(나 NumberFormatInfo)와 같이 숫자 형식을 설명하는 표준 서식 지정 규칙이 들어 있는 개체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static uint TryParseOrDefault(string str, System.Globalization.NumberStyles style, IFormatProvider provider, uint defValue)
            {
                uint value;
                if (!uint.TryParse(str, style, provider, out value))
                {
                    value = defValue;
                }
                return value;
            }
        }

        /// <summary>
        /// 숫자형 데이터 형의 이상인 문자열을 파싱할 경우 지정한 기본값을 반환하는 메서드 포함 정적 클래스 - Int64
        /// </summary>
        public static class Int64
        {
            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static long TryParseOrDefault(string str, long defValue)
            {
                // Integer style. Values outside the long range give defValue.
                return TryParseOrDefault(str, System.Globalization.NumberStyles.Integer, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일에 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static long TryParseOrDefault(string str, System.Globalization.NumberStyles style, long defValue)
            {
                return TryParseOrDefault(str, style, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일 및 언어별 서식에 기초하여 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="provider">LCID(나 NumberFormatInfo)와 같이 숫자 형식을 설명하는 표준 서식 지정 규칙이 들어 있는 개체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static long TryParseOrDefault(string str, System.Globalization.NumberStyles style, IFormatProvider provider, long defValue)
            {
                long value;
                if (!long.TryParse(str, style, provider, out value))
                {
                    value = defValue;
                }
                return value;
            }
        }

        /// <summary>
        /// 숫자형 데이터 형의 이상인 문자열을 파싱할 경우 지정한 기본값을 반환하는 메서드 포함 정적 클래스 - UInt64
        /// </summary>
        public static class UInt64
        {
            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static ulong TryParseOrDefault(string str, ulong defValue)
            {
                // Integer style. Negative values give defValue.
                return TryParseOrDefault(str, System.Globalization.NumberStyles.Integer, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일에 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static ulong TryParseOrDefault(string str, System.Globalization.NumberStyles style, ulong defValue)
            {
                return TryParseOrDefault(str, style, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일 및 언어별 서식에 기초하여 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="provider">LCID(나 NumberFormatInfo)와 같이 숫자 형식을 설명하는 표준 서식 지정 규칙이 들어 있는 개체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static ulong TryParseOrDefault(string str, System.Globalization.NumberStyles style, IFormatProvider provider, ulong defValue)
            {
                ulong value;
                if (!ulong.TryParse(str, style, provider, out value))
                {
                    value = defValue;
                }
                return value;
            }
        }

        /// <summary>
        /// 숫자형 데이터 형의 이상인 문자열을 파싱할 경우 지정한 기본값을 반환하는 메서드 포함 정적 클래스 - Single(float)
        /// </summary>
        public static class Single
        {
            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static float TryParseOrDefault(string str, float defValue)
            {
                // Number style allows a decimal point and thousands separators but not an
                // exponent, so "1e3" gives defValue. The separators follow the current culture.
                return TryParseOrDefault(str, System.Globalization.NumberStyles.Number, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일에 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static float TryParseOrDefault(string str, System.Globalization.NumberStyles style, float defValue)
            {
                return TryParseOrDefault(str, style, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일 및 언어별 서식에 기초하여 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="provider">LCID(나 NumberFormatInfo)와 같이 숫자 형식을 설명하는 표준 서식 지정 규칙이 들어 있는 개체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static float TryParseOrDefault(string str, System.Globalization.NumberStyles style, IFormatProvider provider, float defValue)
            {
                float value;
                if (!float.TryParse(str, style, provider, out value))
                {
                    value = defValue;
                }
                return value;
            }
        }
        
        /// <summary>
        /// 숫자형 데이터 형의 이상인 문자열을 파싱할 경우 지정한 기본값을 반환하는 메서드 포함 정적 클래스 - Double
        /// </summary>
        public static class Double
        {
            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static double TryParseOrDefault(string str, double defValue)
            {
                // Number style, as with Single: no exponent is accepted, and the decimal point
                // follows the current culture.
                return TryParseOrDefault(str, System.Globalization.NumberStyles.Number, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일에 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static double TryParseOrDefault(string str, System.Globalization.NumberStyles style, double defValue)
            {
                return TryParseOrDefault(str, style, null, defValue);
            }

            /// <summary>
            /// 지정된 문자열의 숫자 형식의 등가 값을 지정된 스타일 및 언어별 서식에 기초하여 지정된 형식으로 변환합니다.
            /// </summary>
            /// <param name="str">숫자로 변환하는 문자열</param>
            /// <param name="style">숫자 형식을 나타내는 구조체</param>
            /// <param name="provider">LCID(나 NumberFormatInfo)와 같이 숫자 형식을 설명하는 표준 서식 지정 규칙이 들어 있는 개체</param>
            /// <param name="defValue">변환이 실패 했을경우 사용할 때 기본값</param>
            /// <returns></returns>
            public static double TryParseOrDefault(string str, System.Globalization.NumberStyles style, IFormatProvider provider, double defValue)
            {
                double value;
                if (!double.TryParse(str, style, provider, out value))
                {
                    value = defValue;
                }
                return value;
            }
        }
    }
}
