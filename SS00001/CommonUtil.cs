/*
 * Static, stateless helpers shared across the setup system: culture and resource lookup,
 * byte-buffer assembly, number formatting and range checks, database value reading, data type code
 * checks, file dialog filter strings, and name lookup through expression trees and the call stack.
 * The methods do not depend on one another. SetCulture and GetResourceValue both read
 * SystemConstant.ApplicationCulture, so resource text comes out in that culture whatever the
 * calling thread's culture is.
 */
namespace CalvaVik.SetupSystem.SS00001
{
    using System;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using System.Collections.Generic;
    using System.Text;
    using CalvaVik.SetupSystem.SS00000;

    public static class CommonUtil
    {
        /// <summary>
        /// ToStringPow uses FORMAT_POW for values above 10000 and FORMAT_POW_DEC for positive
        /// values below 0.0001. In both formats {0} is the scaled value and {1} the exponent.
        /// </summary>
        private const string FORMAT_POW = "{0}*10^{1}";
        private const string FORMAT_POW_DEC = "{0}*-10^{1}";

        /// <summary>
        /// システムで使用するカルチャを設定する
        /// </summary>
        /// <param name="th"></param>
        public static void SetCulture(Thread th)
        {
            // Sets both the formatting culture, which d.ToString() in ToStringPow uses on this
            // thread, and the UI culture used for resource lookups; th must not be null.
            th.CurrentCulture = CalvaVik.SetupSystem.SS00000.SystemConstant.ApplicationCulture;
            th.CurrentUICulture = CalvaVik.SetupSystem.SS00000.SystemConstant.ApplicationCulture;
        }

        public static string GetResourceValue(string key, ResourceManager rm)
        {
            // Any exception from GetString is swallowed, and a missing key yields null. Either way
            // the caller gets a string, empty on failure, and the thread's own culture has no
            // effect on the lookup.
            string rs = string.Empty;
            try
            {
                rs = rm.GetString(key, CalvaVik.SetupSystem.SS00000.SystemConstant.ApplicationCulture);
            }
            catch { }

            if (rs == null)
            {
                rs = string.Empty;
            }
            return rs;
        }

        /// <summary>
        /// サービスデータにデータを連結する
        /// </summary>
        /// <param name="bytTarget"></param>
        /// <param name="bytData"></param>
        /// <param name="index"></param>
        public static void SetServiceData(byte[] bytTarget, byte[] bytData, ref int index)
        {
            // Copies bytData into bytTarget from index onward and leaves index just past the last
            // byte, so successive calls append back to back. Example: index 4 and a 3-byte bytData
            // fill positions 4 to 6 and leave index at 7. A target that is too short throws
            // IndexOutOfRangeException once the bytes that fit have been written.
            foreach (byte value in bytData)
            {
                bytTarget[index++] = value;
            }
        }

        public static bool HasDecimal(decimal d)
        {
            // 2.5 truncates to 2 and differs from it, giving true; -3.0 truncates to -3 and is
            // equal, giving false.
            return (d != decimal.Truncate(d));
        }

        public static string ToStringPow(double d, int max)
        {
            // Some values keep the plain ToString text: zero or negative values, values from
            // 0.0001 to 10000 inclusive, and any value when max is below 3 so the loops never run.
            string ret = d.ToString();
            if (d > 1.0d)
            {
                if (d > 10000)
                {
                    // The exponent steps in threes up to max. The first i with d below 10^(i+4) is
                    // chosen, and d is divided by 10^i. With max 6, 123456 is below 10^7 at i = 3
                    // and gives 123.456 with exponent 3; 5e8 gives 500 with exponent 6.
                    for (int i = 3; i <= max; i += 3)
                    {
                        if (d < (10.0d * Math.Pow(10.0d, (double)(i + 3))))
                        {
                            ret = String.Format(FORMAT_POW, d / Math.Pow(10.0d, (double)i), i);
                            break;
                        }
                        else if (d >= (10.0d * Math.Pow(10.0d, (double)(max + 3))))
                        {
                            ret = String.Format(FORMAT_POW, d / Math.Pow(10.0d, (double)max), max);
                            break;
                        }
                    }
                }
            }
            else if ((d > 0d) && (d < 0.0001d))
            {
                // This loop mirrors the large-value case: the first i with d at least 10^-(i+3)
                // wins, and d is multiplied by 10^i. 0.00005 passes at i = 3 and becomes 0.05 with
                // exponent 3.
                for (int i = 3; i <= max; i += 3)
                {
                    if (d >= 1.0d / Math.Pow(10.0d, (double)(i + 3)))
                    {
                        ret = String.Format(FORMAT_POW_DEC, d * Math.Pow(10.0d, (double)i), i);
                        break;
                    }
                    else if (d < 1.0d / Math.Pow(10.0d, (double)(max + 3)))
                    {
                        ret = String.Format(FORMAT_POW_DEC, d * Math.Pow(10.0d, (double)max), max);
                        break;
                    }
                }
            }
            return ret;
        }
        public static bool IsValidAxisNo(byte axisNo)
        {
            int axisMinimum = 1;
            // Accepts axis numbers 1 through 15 inclusive; 0, and anything 16 or above, returns
            // false.
            int axisMaximum = axisMinimum + 15 - 1;

            return (axisMinimum <= axisNo && axisNo <= axisMaximum);
        }

        /// <summary>
        /// DB値読込
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string NullEmpty(object obj)
        {
            // Both null and DBNull count as no value. Any other object must be a string, or the
            // cast throws InvalidCastException.
            if ((obj == null) || (obj == DBNull.Value))
            {
                return string.Empty;
            }
            else
            {
                return (string)obj;
            }
        }

        /// <summary>
        /// DB値文字サイズ判定
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>true:サイズあり false:サイズなし</returns>
        public static bool HasSize(object obj)
        {
            // Same null and DBNull handling as NullEmpty, but it returns whether the string is
            // non-empty.
            if ((obj == null) || (obj == DBNull.Value))
            {
                return false;
            }
            else
            {
                return (((string)obj).Length > 0);
            }
        }

        /// <summary>
        /// データ型が符号ありかを判定する
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns>true:符合 false:符合無</returns>
        public static bool IsDataTypeSigned(string dataType)
        {
            bool isSigned = false;
            // Exact, case-sensitive match; null or any other code returns false. "03" is also
            // hexadecimal in IsDataTypeHex.
            switch (dataType)
            {
                case "01":
                case "03":
                case "80":
                case "81":
                    isSigned = true;
                    break;
            }
            return isSigned;
        }
        public static bool IsDataTypeHex(string dataType)
        {
            bool isHex = false;
            switch (dataType)
            {
                case "03":
                case "04":
                case "10":
                    isHex = true;
                    break;
            }
            return isHex;
        }

        /// <summary>
        /// ファイル種別よりファイルのフィルタリングを行う。
        /// </summary>
        /// <param name="fileTypes"></param>
        /// <returns>フィルター条件文字列</returns>
        public static string MakeFileFilter(SystemConstant.FILE_KBN[] fileTypes)
        {
            string delim = string.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string strPropName;
            string strPropExt;
            // Each enum value indexes the parallel FILE_NAME and FILE_EXT arrays. Two types give
            // "Name1(*.ext1)|*.ext1|Name2(*.ext2)|*.ext2"; an empty array gives an empty string.
            foreach (SystemConstant.FILE_KBN type in fileTypes)
            {
                strPropName = SystemConstant.FILE_NAME[(int)type];
                strPropExt = SystemConstant.FILE_EXT[(int)type];

                sb.Append(delim);
                sb.Append(strPropName).Append("(*.").Append(strPropExt).Append(")");
                sb.Append("|");
                sb.AppendFormat("*.").Append(strPropExt);

                delim = "|"; // ループの2回目以降は"|"で繋ぐ。
            }
            return sb.ToString();
        }
        public static string MakeFileFilter(System.Collections.Generic.Dictionary<string, string> filterList)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string delim = string.Empty;
            // Each entry writes its Value as display text and its Key as the pattern, in
            // enumeration order. Entries {"*.txt", "Text"} and {"*.csv", "CSV"} give
            // "Text|*.txt|CSV|*.csv".
            foreach (System.Collections.Generic.KeyValuePair<string, string> item in filterList)
            {
                sb.Append(delim);
                delim = "|";
                sb.Append(item.Value);
                sb.Append(delim);
                sb.Append(item.Key);
            }

            return sb.ToString();
        }



        /// <summary>
        /// プロパティの名前を取得するメソッド
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="accessor"></param>
        /// <returns></returns>
        public static string GetPropertyName<T>(Expression<Func<T, object>> accessor)
        {
            // For a value-type property the body is a Convert-to-object node wrapping the member
            // access, so one UnaryExpression is unwrapped. Other body shapes make the cast throw
            // InvalidCastException.
            UnaryExpression expression = accessor.Body as UnaryExpression;
            if (expression != null)
            {
                return ((MemberExpression)expression.Operand).Member.Name;
            }
            else
            {
                return ((MemberExpression)(accessor.Body)).Member.Name;
            }
        }
        public static string GetPropertyName(Expression<Func<object>> accessor)
        {
            // 値型のボックス化や呼び出し側のキャスト（() => (T)x.Value）で変換ノードが重なるので、すべて外してからメンバを取る
            Expression body = accessor.Body;
            while (body is UnaryExpression)
            {
                body = ((UnaryExpression)body).Operand;
            }
            return ((MemberExpression)body).Member.Name;
        }
        public static Func<Expression<Func<T, object>>, string> CreatePropertyNameGetter<T>()
        {
            // The returned delegate is fixed to T, so lambdas can be passed to it without
            // restating the type argument.
            return f => GetPropertyName<T>(f);
        }

        public static string GetCallerName()
        {
            // Frame 0 is this method and frame 1 its caller, so frame 2 is the caller's caller.
            // The result is its declaring type's full name, a dot, and the method name; with fewer
            // than three frames it is empty.
            StackTrace st = new StackTrace(true);
            if (st.FrameCount < 3)
            {
                return string.Empty;
            }

            StackFrame sf = st.GetFrame(2);
            MethodBase mb = sf.GetMethod();
            string classname = mb.DeclaringType.FullName;
            return classname + "." + mb.Name;
        }
        /// <summary>
        /// 16進文字の判別
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsHexString(string str)
        {
            // Null or empty returns false. Otherwise every character must be 0-9, a-f or A-F, so
            // "1aF" is true and "0x1F" false.
            if (String.IsNullOrEmpty(str))
            {
                return false;
            }
            foreach (char c in str)
            {
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 値と表示文字列の組を生成する
        /// </summary>
        public static ValueDispPair<TValue, TDisp> Gen<TValue, TDisp>(TValue value, TDisp disp)
        {
            return new ValueDispPair<TValue, TDisp>(value, disp);
        }
    }
}
