/*
 * Reads a CSV result file into a list of PTuningAdjustResult, one per line after a skipped header
 * line. Each line is split by CsvUtils.SplitCsvValue and read left to right: six fixed fields,
 * then numAdjParam decimal adjustment values, then one text value per MeasureData entry, then any
 * remaining fields as doubles. The parse helpers signal bad text by throwing, the line converter
 * logs the error and returns null, and Load then returns null for the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS01062.Data;

namespace CalvaVik.SetupSystem.SS01062.File
{
    /// <summary>外乱周波数特定試験検出結果情報を保持するファイルの読込クラス</summary>
    public class PTuningAdjustResultFile
    {    
        #region constパラメータの定義

        // double.Parseが正常に変換できない文字列文字
        /// <summary>double.Parseが正常に変換できない文字列文字：非数</summary>
        private const string NotANumber = "NaN";

        /// <summary>double.Parseが正常に変換できない文字列文字: 無限大</summary>
        private const string Infinity = "Inf";
        #endregion


        /// <summary>ファイル読込(外乱周波数特定試験検出結果ファイル)</summary>
        /// <param name="path">ファイルのパス</param>
        /// <param name="numAdjParam">調整パラメータ数</param>
        /// <returns>検出結果情報</returns>
        public static List<PTuningAdjustResult> Load(string path, int numAdjParam)
        {
            List<PTuningAdjustResult> res = new List<PTuningAdjustResult>();
            // The text encoding comes from the shared application settings instance, not from the
            // file.
            using (StreamReader file = new StreamReader(path, ApplicationSettingsManager.Instance.ApplicationEncoding))
            {
                bool isFirst = true;

                // Peek returns -1 at end of stream, so the loop reads until every line is
                // consumed.
                while (file.Peek() != -1)
                {
                    string line = file.ReadLine();

                    // 先頭行の凡例の情報を読み込まない
                    if (isFirst)
                    {
                        // The first line is always skipped as a header. An empty or header-only
                        // file therefore yields an empty list, not null.
                        isFirst = false;
                        continue;
                    }

                    // 外乱周波数特定試験検出結果情報に変換
                    PTuningAdjustResult prRes = convertLineDataToResultData(line, numAdjParam);

                    // 変換できなかった場合はエラー扱いとしすぐに返す
                    if (prRes == null)
                    {
                        // A single bad line discards every line already read and returns null.
                        return null;
                    }

                    // 振動情報を格納
                    res.Add(prRes);
                }
            }
            
            return res;
        }

        /// <summary>データ１行を外乱周波数特定試験検出結果情報に変換します</summary>
        /// <param name="line">データ行</param>
        /// <param name="numAdjParam">調整パラメータ数</param>
        /// <returns>外乱周波数特定試験検出結果情報(データ変換に失敗した場合はnullを返す)</returns>
        private static PTuningAdjustResult convertLineDataToResultData(string line, int numAdjParam)
        {
            PTuningAdjustResult ptd = new PTuningAdjustResult();

            try
            {
                int fieldIndex = 0;
                string[] fields = CsvUtils.SplitCsvValue(line);

                // fieldIndex advances once per read. A line with too few fields throws
                // IndexOutOfRangeException, which is logged and gives null.
                ptd.NumberOfMeasurements = parseInt(fields[fieldIndex++]);         // 実行回数
                ptd.NextStep = parseInt(fields[fieldIndex++]);                     // 次の状態
                ptd.NextExecutionCount = parseInt(fields[fieldIndex++]);           // 次の実行回数
                ptd.CompletionFlag = parseStatusCompletionFlag(fields[fieldIndex++]);    // 完了フラグ
                ptd.ErrorFlag = parseInt(fields[fieldIndex++]);                    // エラーフラグ
                ptd.IsFinalData = parseBool(fields[fieldIndex++]);  // 最終データか

                // 調整パラメータ数ループ：外乱周波数
                for (int i = 0; i < numAdjParam; i++)
                {
                    // Reads exactly numAdjParam decimal fields; for example, with 3 the adjustment
                    // values are fields 6, 7 and 8.
                    ptd.AdjustParameter.Add(parseDecimal(fields[fieldIndex++]));
                }

                // 計測数分ループ：計測値
                foreach (PTuningAdjustResult.MeasureValueInfo measure in ptd.MeasureData)
                {
                    // Reads as many text fields as ptd.MeasureData already holds after
                    // construction, stored without parsing.
                    measure.ValueString = fields[fieldIndex++];
                }
                                
                // 残り項目の値が格納されていた場合は其れを読み出し
                for (int i = fieldIndex, endi = fields.Length; i < endi; i++)
                {
                    // double.Parseが正常に変換できない文字列文字の場合は０を与える
                    if (fields[i].CompareTo(NotANumber) == 0 || fields[i].CompareTo(Infinity) == 0)
                    {
                        // A field of exactly "NaN" or "Inf" is stored as 0; for example, a tail of
                        // "1.5,NaN" gives OtherData values 1.5 and 0.
                        ptd.OtherData.Add(0);
                    }
                    else
                    {
                        ptd.OtherData.Add(parseDouble(fields[i]));
                    }                    
                    fieldIndex++;
                }
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog(e);
                return null;
            }
            return ptd;
        }

        /// <summary>文字列をステータス完了フラグに変換する</summary>
        /// <param name="str">文字列</param>
        /// <returns>ステータス完了フラグ</returns>
        private static PTuningAdjustResult.StatusCompletionFlag parseStatusCompletionFlag(string str)
        {
            // This initial value is always overwritten below.
            PTuningAdjustResult.StatusCompletionFlag ret = PTuningAdjustResult.StatusCompletionFlag.Completed;

            bool flg = parseBool(str);

            // A true value maps to enum value 1 and false to 0.
            ret = (PTuningAdjustResult.StatusCompletionFlag)(flg ? 1 : 0);

            return ret;
        }

        /// <summary>文字列をブール型に変換する</summary>
        /// <param name="str">文字列</param>
        /// <returns>ブール型に変換された情報</returns>
        private static bool parseBool(string str)
        {
            bool ret = true;
            
            // Accepts "true" or "false" in any letter case first, then any integer, where nonzero
            // is true. For example, "2" gives true, "0" gives false, and "yes" throws.
            if (bool.TryParse(str,out ret))
            {
                return ret;
            }

            int num = 0;
            if (int.TryParse(str, out num))
            {
                ret = num == 0 ? false : true;
                return ret;
            }

            throw new SetupApplicationException("文字列形式異常");
        }

        /// <summary>文字列を整数型に変換する</summary>
        /// <param name="str">文字列</param>
        /// <returns>整数型に変換された情報</returns>
        private static int parseInt(string str)
        {
            // Uses the current culture's number format and throws instead of returning 0 on bad
            // text.
            int ret = 0;
            if (int.TryParse(str, out ret))
            {
                return ret;
            }
            throw new SetupApplicationException("文字列形式異常");
        }

        /// <summary>文字列を10進数型に変換する</summary>
        /// <param name="str">文字列</param>
        /// <returns>10進数型に変換された情報</returns>
        private static decimal parseDecimal(string str)
        {
            // Throws on bad text, so a malformed adjustment value fails the whole line.
            decimal ret = 0;
            if (decimal.TryParse(str, out ret))
            {
                return ret;
            }
            throw new SetupApplicationException("文字列形式異常");
        }

        /// <summary>文字列を浮動小数型に変換する</summary>
        /// <param name="str">文字列</param>
        /// <returns>浮動小数型に変換された情報</returns>
        private static double parseDouble(string str)
        {
            double ret = 0;
            // Fields reaching this method have already been filtered for "NaN" and "Inf". Any
            // other text that fails to parse throws.
            if (double.TryParse(str, out ret))
            {
                return ret;
            }
            throw new SetupApplicationException("文字列形式異常");
        }
    }
}
