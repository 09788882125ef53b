/*
 * Extension methods for reading required and optional values from configuration XML with LINQ to
 * XML. Necessary lookups throw ConfigMissingNecessaryException with the path of a missing child or
 * attribute; ParseValue trims the text, rejects blanks and converts it, turning any failure into
 * ConfigInvalidValueException for that node's path. ElementValue and AttributeValue chain the two,
 * while the IfExist variants skip missing or blank nodes and call proc only with a converted
 * value.
 */
using System;
using System.Xml.Linq;
using System.Xml.XPath;
using CalvaVik.SetupSystem.SS00001.Exceptions;

namespace CalvaVik.SetupSystem.SS00001.Extensions
{
    public static class ConfigXmlExtension
    {
        /// <summary> 指定した XName に一致する子 XElement を取得します。なければ例外。 </summary>
        /// <param name="name"> 一致する XElement の XName 。 </param>
        /// <returns> 最初に一致した子 XElement。 </returns>
        public static XElement NecessaryElement(this XElement self, XName name)
        {
            var result = self.Element(name);
            if (result == null)
            {
                throw new ConfigMissingNecessaryException(self.ToChildXPath(name));
            }
            return result;
        }

        /// <summary> 指定した XName に一致する属性のうち最初の属性を返します。なければ例外。 </summary>
        /// <param name="name"> 一致する属性の XName 。 </param>
        /// <returns> 最初に一致した XAttribute。 </returns>
        public static XAttribute NecessaryAttribute(this XElement self, XName name)
        {
            var result = self.Attribute(name);
            if (result == null)
            {
                throw new ConfigMissingNecessaryException(self.ToAttributeXPath(name));
            }
            return result;
        }

        /// <summary> 文字列を型 T の値に変換します。値が無ければ指定したノードを対象とした例外。 </summary>
        /// <typeparam name="T"> 戻り値の型。 </typeparam>
        /// <returns> 変換した結果を返す。 </returns>
        public static T ParseValue<T>(this XElement self)
        {
            try
            {
                string value = self == null || self.Value == null ? null : self.Value.Trim();
                if (string.IsNullOrEmpty(value))
                {
                    throw new ConfigInvalidValueException(self.ToXPath());
                }
                else
                {
                    // Calls the private string overload with the trimmed text.
                    return ParseValue<T>(value);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the blank-value exception thrown just above, ends up
                // here and leaves as a ConfigInvalidValueException for the same path wrapping the
                // original, so callers see one exception type.
                throw new ConfigInvalidValueException(self.ToXPath(), ex);
            }
        }

        /// <summary> 文字列を型 T の値に変換します。値が無ければ指定したノードを対象とした例外。 </summary>
        /// <typeparam name="T"> 戻り値の型。 </typeparam>
        /// <returns> 変換した結果を返す。 </returns>
        public static T ElementValue<T>(this XElement self, XName name)
        {
            // A missing child throws ConfigMissingNecessaryException; a present but blank or
            // unconvertible one throws ConfigInvalidValueException.
            return NecessaryElement(self, name).ParseValue<T>();
        }

        /// <summary>
        /// 指定した XName に一致する最初の要素に値があれば、型 T に変換して proc に渡します。
        /// </summary>
        public static void ElementValueIfExist<T>(this XElement self, XName name, Action<T> proc)
        {
            XElement el = self.Element(name);
            if (el == null)
            {
                return;
            }
            // Missing or blank elements are skipped silently, but a non-blank value that fails to
            // convert still throws and proc is not called.
            string value = el == null || el.Value == null ? null : el.Value.Trim();
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            T result = ParseValue<T>(el);
            proc(result);
        }

        /// <summary>
        /// 文字列を型 T の値に変換します。値が無ければ指定したノードを対象とした例外。
        /// </summary>
        public static T ParseValue<T>(this XAttribute self)
        {
            try
            {
                string value = self == null || self.Value == null ? null : self.Value.Trim();
                if (string.IsNullOrEmpty(value))
                {
                    throw new ConfigInvalidValueException(self.ToXPath());
                }
                else
                {
                    return ParseValue<T>(value);
                }
            }
            catch (Exception ex)
            {
                throw new ConfigInvalidValueException(self.ToXPath(), ex);
            }
        }

        /// <summary>
        /// 指定した XName に一致する属性の値を型 T に変換します。
        /// </summary>
        public static T AttributeValue<T>(this XElement self, XName name)
        {
            return NecessaryAttribute(self, name).ParseValue<T>();
        }

        /// <summary>
        /// 指定した XName に一致する属性に値があれば、型 T に変換して proc に渡します。
        /// </summary>
        public static void AttributeValueIfExist<T>(this XElement self, XName name, Action<T> proc)
        {
            XAttribute attr = self.Attribute(name);
            if (attr == null)
            {
                return;
            }
            // As with elements, only a non-blank attribute reaches proc; conversion failures still
            // throw.
            string value = attr == null || attr.Value == null ? null : attr.Value.Trim();
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            T result = ParseValue<T>(attr);
            proc(result);
        }



        #region private

        /// <summary>
        /// 子要素のXPathを文字列に変換する。
        /// </summary>
        public static string ToChildXPath(this XElement self, XName childName)
        {
            // XName converts to its local name, or {namespace}local when it has a namespace.
            // Example: a path P and child port give P/port, and ToAttributeXPath gives P/@port.
            return self.ToXPath() + "/" + childName;
        }
        public static string ToAttributeXPath(this XElement self, XName attrName)
        {
            return self.ToXPath() + "/@" + attrName;
        }

        private static T ParseValue<T>(string srcValue)
        {
            var type = typeof(T);
            var result = default(T);

            // Enum.Parse matches names case-sensitively and also accepts numeric text and
            // comma-separated flag names.
            if (type.IsEnum)
            {
                result = (T)Enum.Parse(type, srcValue);
            }
            else if (type == typeof(bool))
            {
                // 数値の 0 / 1 は false / true として扱い、それ以外の数値は例外とする
                int i = 0;
                // Example: "1" becomes True and "0" False, while "2" throws; non-numeric text goes
                // to Convert.ChangeType, which accepts true or false in any letter case.
                if (int.TryParse(srcValue, out i))
                {
                    switch (i)
                    {
                    case 0:
                        srcValue = bool.FalseString;
                        break;
                    case 1:
                        srcValue = bool.TrueString;
                        break;
                    default:
                        throw new Exception();
                    }
                }
                result = (T)Convert.ChangeType(srcValue, type);
            }
            else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                // Convert.ChangeType cannot target Nullable<> directly, so the underlying type is
                // converted and boxed back. Blank text leaves the default, which is null, though
                // the public callers reject blanks before reaching here.
                var value = srcValue == null ? null : srcValue.Trim();
                if (!string.IsNullOrEmpty(value))
                {
                    var srcType = type.GetGenericArguments()[0];
                    if (srcType.IsEnum)
                    {
                        result = (T)Enum.Parse(srcType, value);
                    }
                    else if (srcType == typeof(bool))
                    {
                        // ParseValue<bool> with a string argument resolves to this same method, so
                        // nullable booleans get the 0/1 rule too.
                        result = (T)(object)ParseValue<bool>(value);
                    }
                    else
                    {
                        result = (T)Convert.ChangeType(value, srcType);
                    }
                }
            }
            else
            {
                // Convert.ChangeType uses the current culture, so text like 1.5 for a double
                // depends on the machine's decimal separator; target types a string cannot convert
                // to throw InvalidCastException.
                result = (T)Convert.ChangeType(srcValue, type);
            }
            return result;
        }

        #endregion
    }
}
