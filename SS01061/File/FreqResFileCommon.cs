/*
 * Reads and writes the plain-text settings files used around the frequency analysis, always in the
 * application's configured encoding. SaveFreqTuningSetting writes one code,value line per tuning
 * condition, followed by two device counter lines. The two readers expect a fixed number of lines
 * in a fixed order, one value per line, and map them into classes of Decimal fields. Each public
 * method catches its own exceptions, logs them and reports failure as false or null instead of
 * throwing.
 */
using System;
using System.Text;
using System.IO;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS01061.Data;
using CalvaVik.SetupSystem.SS00070;


namespace CalvaVik.SetupSystem.SS01061.File
{
    /// <summary>
    /// 共通ファイル管理クラス
    /// ファイル操作の共通部分
    /// </summary>
    public static class FreqResFileCommon
    {
        /// <summary>
        /// The values are numbered explicitly so they stay fixed if the members are reordered.
        /// </summary>
        public enum CompleteType
        {
            Incomplete = 0,
            Complete = 1
        }

        /// <summary>
        /// 厳密チューニング条件設定保存
        /// </summary>
        /// <param name="path">ファイル保存パス</param>
        /// <param name="info">情報設定クラス</param>
        public static bool SaveFreqTuningSetting(string path, TuningCommonInfo info)
        {
            //一連のファイル処理で使用
            string code = string.Empty;
            string value = string.Empty;

            // Any failure while opening or writing is logged and reported as false, and no
            // exception reaches the caller.
            try
            {
                //ファイル保存
                using (StreamWriter sw = OpenWriter(path, ApplicationSettingsManager.Instance.ApplicationEncoding))
                {
                    //既存項目
                    foreach (TuningCommonInfo.DataInfo strInfo in info.mConditions)
                    {
                        // Conditions are written in list order, one line each. For example, a
                        // condition with code A and value 3 becomes the line A,3, and an empty
                        // list leaves only the two device counter lines.
                        code = strInfo.code;
                        value = strInfo.value.ToString();
                        sw.WriteLine(code + "," + value);
                    }

                    //デバイスカウンタ異常値開始押下時点(歪)
                    code = info.mDevCounterOverflow.code;
                    // The two device counter entries are written after all conditions, overflow
                    // first and warning level last, so the file ends with these two lines.
                    value = info.mDevCounterOverflow.value.ToString();
                    sw.WriteLine(code + "," + value);

                    //デバイスカウンタ異常判定指標
                    code = info.mDevWarningLevel.code;
                    value = info.mDevWarningLevel.value.ToString();
                    sw.WriteLine(code + "," + value);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                return false;
            }
          
            return true;
        }

        /// <summary>
        /// 通常設定クラス
        /// </summary>
        public class sysanaNormalsetting
        {
            /// <summary>
            /// The fields are filled in file order, one per line with Complete first, and hold the
            /// Decimal values as read, with no range check.
            /// </summary>
            public Decimal Complete;            //Complete完了
            public Decimal FrequencyRange;      //FrequencyRange：最小分解能
            public Decimal LimitLowerFrequency; //LimitLowerFrequency：ゲイン算出範囲下限
            public Decimal LimitUpperFrequency; //LimitUpperFrequency：ゲイン算出範囲上限
            public Decimal DeltaLogIndex;       //DeltaLogIndex：刻み幅
            public Decimal MisalignmentPrevention; //脱調発生防止
        }

        /// <summary>
        /// 減衰パラメータ指定設定クラス
        /// </summary>
        public class SysanaHighprecisionSetting
        {
            /// <summary>
            /// Same layout as the last four lines of the normal file, without Complete and
            /// FrequencyRange.
            /// </summary>
            public Decimal LimitLowerFrequency; //LimitLowerFrequency：ゲイン算出範囲下限
            public Decimal LimitUpperFrequency; //LimitUpperFrequency：ゲイン算出範囲上限
            public Decimal DeltaLogIndex;       //DeltaLogIndex：刻み幅
            public Decimal MisalignmentPrevention; //脱調発生防止
        }

        /// <summary>
        /// sysanaNormalsetting 読み込み SysanaNormalsetting.exe
        /// </summary>
        /// <param name="path">ファイル保存パス</param>
        /// <returns>ファイル読み込み成功：放置設定クラスが返る		ファイル読み込み失敗：null</returns>
        public static sysanaNormalsetting ReadSysanaNormalSettingFile(string path)
        {
            // The object is returned only when all six lines parse; an early return or exception
            // discards the partly filled one.
            sysanaNormalsetting data = new sysanaNormalsetting();
            string strLine = string.Empty;
            string[] strSplit;

            try
            {
                using (StreamReader sr = OpenReader(path, ApplicationSettingsManager.Instance.ApplicationEncoding))
                {
                    //Complete（データが１項目しかないため配列が必要ない）
                    strLine = sr.ReadLine().Trim();
                    // ReadLine returns null past the end of the file, so a file with fewer than
                    // six lines throws on Trim, and the catch turns that into a logged null
                    // result.
                    strSplit = CsvUtils.SplitCsvValue(strLine);
                    // Each line must split into exactly one field, otherwise null is returned
                    // without logging.
                    if (strSplit.Length != 1) return null;
                    data.Complete = Convert.ToDecimal(strSplit[0]);

                    //FrequencyRange（データが１項目しかないため配列が必要ない）
                    strLine = sr.ReadLine().Trim();
                    strSplit = CsvUtils.SplitCsvValue(strLine);
                    if (strSplit.Length != 1) return null;
                    data.FrequencyRange = Convert.ToDecimal(strSplit[0]);

                    //LimitLowerFrequency（データが１項目しかないため配列が必要ない）
                    strLine = sr.ReadLine().Trim();
                    strSplit = CsvUtils.SplitCsvValue(strLine);
                    if (strSplit.Length != 1) return null;
                    data.LimitLowerFrequency = Convert.ToDecimal(strSplit[0]);

                    //LimitUpperFrequency（データが１項目しかないため配列が必要ない）
                    strLine = sr.ReadLine().Trim();
                    strSplit = CsvUtils.SplitCsvValue(strLine);
                    if (strSplit.Length != 1) return null;
                    data.LimitUpperFrequency = Convert.ToDecimal(strSplit[0]);

                    //DeltaLogIndex（データが１項目しかないため配列が必要ない）
                    strLine = sr.ReadLine().Trim();
                    strSplit = CsvUtils.SplitCsvValue(strLine);
                    if (strSplit.Length != 1) return null;
                    data.DeltaLogIndex = Convert.ToDecimal(strSplit[0]);

                    //MisalignmentPrevention（データが１項目しかないため配列が必要ない）
                    strLine = sr.ReadLine().Trim();
                    strSplit = CsvUtils.SplitCsvValue(strLine);
                    if (strSplit.Length != 1) return null;
                    // Lines after the sixth are never read.
                    data.MisalignmentPrevention = Convert.ToDecimal(strSplit[0]);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                return null;
            }

            return data;
        }

        /// <summary>
        /// sysanaHighprecisionsetting 読み込み SysanaHighprecisionSetting.exe
        /// </summary>
        /// <param name="path">ファイル保存パス</param>
        /// <returns>ファイル読み込み成功：放置設定クラスが返る		ファイル読み込み失敗：null</returns>
        public static SysanaHighprecisionSetting ReadSysanaHighprecisionSettingFile(string path)
        {
            // Works like ReadSysanaNormalSettingFile but expects four lines: LimitLowerFrequency,
            // LimitUpperFrequency, DeltaLogIndex and MisalignmentPrevention.
            SysanaHighprecisionSetting data = new SysanaHighprecisionSetting();
            string strLine = string.Empty;
            string[] strSplit;

            try
            {
                using (StreamReader sr = OpenReader(path, ApplicationSettingsManager.Instance.ApplicationEncoding))
                {
                    //LimitLowerFrequency（データが１項目しかないため配列が必要ない）
                    strLine = sr.ReadLine().Trim();
                    strSplit = CsvUtils.SplitCsvValue(strLine);
                    // As in the normal reader, a line with other than one field returns null
                    // unlogged, while a missing line or non-numeric text is logged and returns
                    // null.
                    if (strSplit.Length != 1) return null;
                    data.LimitLowerFrequency = Convert.ToDecimal(strSplit[0]);

                    //LimitUpperFrequency（データが１項目しかないため配列が必要ない）
                    strLine = sr.ReadLine().Trim();
                    strSplit = CsvUtils.SplitCsvValue(strLine);
                    if (strSplit.Length != 1) return null;
                    data.LimitUpperFrequency = Convert.ToDecimal(strSplit[0]);

                    //DeltaLogIndex（データが１項目しかないため配列が必要ない）
                    strLine = sr.ReadLine().Trim();
                    strSplit = CsvUtils.SplitCsvValue(strLine);
                    if (strSplit.Length != 1) return null;
                    data.DeltaLogIndex = Convert.ToDecimal(strSplit[0]);

                    //MisalignmentPrevention（データが１項目しかないため配列が必要ない）
                    strLine = sr.ReadLine().Trim();
                    strSplit = CsvUtils.SplitCsvValue(strLine);
                    if (strSplit.Length != 1) return null;
                    // Lines after the fourth are ignored.
                    data.MisalignmentPrevention = Convert.ToDecimal(strSplit[0]);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                return null;
            }

            return data;
        }


        /// <summary>
        /// 指定されたファイルパスから、文字コードを指定して、ストリームを開く
        /// </summary>
        /// <param name="path">書き込みファイルパス</param>
        /// <param name="enc">文字コード</param>
        /// <returns>StreamWriter</returns>
        private static StreamWriter OpenWriter(String path, Encoding enc)
        {
            // Passing false for append creates the file or truncates an existing one, so each save
            // replaces the whole file.
            return new StreamWriter(path, false, enc);
        }

        /// <summary>
        /// テキストファイルを文字コードを指定して開く
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="enc">文字コード</param>
        private static StreamReader OpenReader(String path, Encoding enc)
        {
            // This StreamReader constructor also honours a byte order mark at the start of the
            // file, which then overrides the given encoding.
            return new StreamReader(path, enc);
        }
    }
}
