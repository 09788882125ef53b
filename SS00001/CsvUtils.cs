/*
 * Encodes values for CSV export and splits one CSV line back into decoded values. Encoding first
 * doubles embedded double quotes, then always wraps the value in single quotes, and finally wraps
 * it in double quotes when the unencoded text needs CSV quoting. Decoding relies on
 * TextFieldParser to undo the double-quote layer and then strips the single-quote pair.
 * CreateCsvLine joins values with commas, encoding each unless the first is a key, and
 * SplitCsvValue reverses that layering, so the two must change together to keep round trips
 * working.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace CalvaVik.SetupSystem.SS00001
{
    public static class CsvUtils
    {
        const char DoubleQuotion = '"';
        const char SingleQuotion = '\'';
        const char Comma = ',';
        const char LineFeet = '\n';
        const char CarriageReturn = '\r';
        const string Tab = "\t";
        const string Space = " ";
        const string EscapeCode = "\"\"";

        /// <summary>
        /// CSVでエクスポートする値をエンコードする
        /// </summary>
        /// <param name="text">CSVでエクスポートする値</param>
        /// <returns>CSVエクスポート用にエンコードされた値</returns>
        public static string EncodeCsvValue(string text)
        {
            // Order matters: quotes are doubled before any wrapping so the added quotes are never
            // doubled, and the double-quote test looks at the original text. Example: a"b becomes
            // a""b, then 'a""b', then "'a""b'" because the original contains a quote; plain x
            // becomes just 'x'.
            string result = text;
            result = Add_EscapeCode(result);
            result = Add_SingleQuote(result);
            result = Add_DoubleQuote(result, text);
            return result;
        }

        /// <summary>
        /// CSVの1行分の文字列を作成する。<br/>
        /// isKey が true のとき、1番目の値はキーとして扱い、エンコード処理は行わない。
        /// </summary>
        /// <param name="isKey">1番目の値をキーとして扱うかどうか</param>
        /// <param name="parts">CSV行を構成する値。1個以上。</param>
        /// <returns>DQとSQでエンコードされたCSV1行。</returns>
        public static string CreateCsvLine(bool isKey, params string[] parts)
        {
            // parts must hold at least one value; an empty array throws IndexOutOfRangeException
            // here, and a null value throws NullReferenceException when it is encoded. Example:
            // (true, "K1", "a,b") gives K1,"'a,b'".
            string result = parts[0];
            if (isKey == false)
            {
                result = EncodeCsvValue(result);
            }
            for (int i = 1; i < parts.Length; i++)
            {
                result += Comma + EncodeCsvValue(parts[i]);
            }
            return result;
        }

        /// <summary>
        /// CSVの1行分の文字列を作成する。<br/>
        /// 1番目の値もエンコードする。
        /// </summary>
        /// <param name="parts">CSV行を構成する値。1個以上。</param>
        /// <returns>DQとSQでエンコードされたCSV1行。</returns>
        public static string CreateCsvLine(string[] parts)
        {
            // Passes the array on as the params argument, so every value including the first is
            // encoded.
            return CsvUtils.CreateCsvLine(false, parts);
        }

        /// <summary>
        /// CSVから読み込んだ値をデコードする
        /// </summary>
        /// <param name="text">CSVから読み込んだ値</param>
        /// <returns>CSV読み込み用にデコードされた値</returns>
        public static string DecodeCsvValue(string text)
        {
            // Only the single-quote layer is removed here; doubled double quotes are undone
            // earlier by the parser in SplitCsvValue, so calling this on raw line text leaves them
            // doubled.
            string result = text;
            result = Delete_SingleQuote(result);
            return result;
        }

        /// <summary>
        /// CSV文字列を値に分割する
        /// </summary>
        /// <param name="text">分割するCSV文字列</param>
        /// <returns>値の配列</returns>
        /// <remarks>"'でエンコードされたCSV文字列をデコードして値に分割する</remarks>
        public static string[] SplitCsvValue(string text)
        {
            //リソースを使うのでusing構文を使用すること
            using (Stream stream = new MemoryStream(Encoding.Default.GetBytes(text)))
            using (Microsoft.VisualBasic.FileIO.TextFieldParser tfp =
                new Microsoft.VisualBasic.FileIO.TextFieldParser(stream, Encoding.Default))
            {
                // ReadFields reads a single record, so text with several lines yields only the
                // first unless a line break sits inside a quoted field.
                tfp.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                tfp.SetDelimiters(Comma.ToString());

                string[] rowParts;
                try
                {
                    // ReadFields returns null when the stream holds no record, as for an empty
                    // string; the fallback then splits the raw text, so "" yields one empty value.
                    rowParts = tfp.ReadFields();
                    //rowPartsがnullの時の対策
                    if (rowParts == null) { rowParts = text.Split(Comma); }

                    for (int i = 0; i < rowParts.Length; i++)
                    {
                        // Trim removes padding around unquoted fields; spaces that belong to a
                        // value survive because encoding put them inside the single quotes, which
                        // are removed only after trimming. Example: the field "' x'" is read as '
                        // x', is untouched by Trim, and decodes to a value with a leading space.
                        rowParts[i] = DecodeCsvValue(rowParts[i].Trim());
                    }
                }
                catch (Exception)
                {
                    // Any parse failure, such as a MalformedLineException from unbalanced quotes,
                    // returns the whole text as one undecoded value instead of throwing.
                    rowParts = new string[] { text };
                }
                return rowParts;
            }
        }

        /// <summary>
        /// テキストの前後に「'」を付加します。
        /// </summary>
        /// <param name="csvtext"></param>
        /// <returns></returns>
        static string Add_SingleQuote(string csvtext)
        {
            // Wraps even empty text: "" becomes '' which Delete_SingleQuote turns back into an
            // empty string.
            return SingleQuotion + csvtext + SingleQuotion;
        }

        /// <summary>
        /// 元のテキストに「"」、「,」、改行、前後の空白やタブがあるとき、テキストの前後に「"」を付加します。
        /// </summary>
        /// <param name="csvtext"></param>
        /// <returns></returns>
        static string Add_DoubleQuote(string csvtext, string originaltext)
        {
            string result = csvtext;

            // The checks read originaltext, not csvtext, because after single-quote wrapping any
            // leading or trailing spaces and tabs are no longer at the ends. Any one hit sets
            // needsQuotes and later checks never clear it.
            bool needsQuotes = false;
            needsQuotes = originaltext.Contains(DoubleQuotion) ? true : needsQuotes;
            needsQuotes = originaltext.Contains(Comma) ? true : needsQuotes;
            needsQuotes = originaltext.StartsWith(Tab) || originaltext.EndsWith(Tab) ? true : needsQuotes;
            needsQuotes = originaltext.StartsWith(Space) || originaltext.EndsWith(Space) ? true : needsQuotes;
            needsQuotes = (originaltext.Contains(LineFeet) || originaltext.Contains(CarriageReturn)) ? true : needsQuotes;

            if (needsQuotes)
            {
                result = DoubleQuotion + result + DoubleQuotion;
            }
            return result;
        }

        /// <summary>
        /// テキスト内に「"」があるとき、「"」を「""」に置き換えます。
        /// </summary>
        /// <param name="csvtext"></param>
        /// <returns></returns>
        static string Add_EscapeCode(string csvtext)
        {
            return csvtext.Replace(DoubleQuotion.ToString(), EscapeCode);
        }

        /// <summary>
        /// テキストの頭と後ろに「'」があるとき、「'」をテキスト内から削除します。
        /// </summary>
        /// <param name="csvtext"></param>
        /// <returns></returns>
        static string Delete_SingleQuote(string csvtext)
        {
            string result = csvtext;
            // The length check keeps a lone ' from counting as both opening and closing quote, so
            // ' stays as is while '' becomes empty. Only one pair is removed: ''x'' becomes 'x'.
            if (result.Length >= 2 && result.StartsWith(SingleQuotion.ToString())
                    && result.EndsWith(SingleQuotion.ToString()))
            {
                result = result.Substring(1, result.Length - 2);
            }
            return result;
        }
    }
}
