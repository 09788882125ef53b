/*
 * Reads an old-format Shift_JIS parameter text file and writes its values onto the rows of a
 * DSParameter table. After Open, LoadFileInfo must run first. It reads the AMP-CODE header into
 * the amp ID, looks that ID up to get the EEPROM address range, then reads AMP-TYPE and PARAM-CNT
 * and checks the count against that range. LoadParameter then continues on the same reader: it
 * collects the PARAMETER lines into a byte array and maps those bytes onto the parameter rows of
 * the address range, moving a progress bar as it goes. The line count returned by the first call
 * is passed into the second, so line numbers in messages continue across both.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS00081
{
    /// <summary>
    /// 旧形式パラメータファイル管理
    /// </summary>
    /// 機能説明
    /// 選択したファイルのパスを取得し、内容を配列にして戻す
    /// 更新履歴
    /// V1.00   2008.11.07  初版作成
    /// V1.01   2016.03.31  多重読み込みタイミングをFrmProcessBarのValueが進んだタイミングで行っていた経緯で
    ///                     自身だけでなく別画面の進捗バーの更新を取り込んで速度低下していたバグを修正
    /// V1.02   2016.05.07  旧形式と新形式の区別を明確化するための処理を組み込み
    /// <remarks>
    public class OldTypeParameterFileMngr : IDisposable
    {
        #region 旧形式パラメータファイルの形式

        /// <summary>
        /// AMP情報の区切り
        /// </summary>
        private enum AmpInfo
        {
            /// <summary>
            /// タイトル
            /// </summary>
            Title = 0,

            /// <summary>
            /// 値
            /// </summary>
            Value = 1,

            /// <summary>
            /// 項目数
            /// </summary>
            Count = 2,
        }

        /// <summary>
        /// パラメータ情報の区切り
        /// </summary>
        private enum ParamInfo
        {
            /// <summary>
            /// タイトル
            /// </summary>
            Title = 0,

            /// <summary>
            /// 順番
            /// </summary>
            Order = 1,

            /// <summary>
            /// 値
            /// </summary>
            Value = 2,

            /// <summary>
            /// 項目数
            /// </summary>
            Count = 3,
        }

        #endregion

        /// <summary>
        /// AMP-CODE情報
        /// </summary>
        private const string AMP_CODE = "AMP-CODE";

        /// <summary>
        /// AMP-TYPE情報
        /// </summary>
        private const string AMP_TYPE = "AMP-TYPE";

        /// <summary>
        /// モジュールバージョン情報
        /// </summary>
        private const string CPU_VER = "CPU-VER";

        /// <summary>
        /// セットアップソフトバージョン情報
        /// </summary>
        private const string QSP_VER = "QSP-VER";

        /// <summary>
        /// ﾊﾟﾗﾒｰﾀ数情報
        /// </summary>
        private const string PARAM_COUNT = "PARAM-CNT";

        /// <summary>
        /// 各ﾊﾟﾗﾒｰﾀ情報
        /// </summary>
        private const string PARAMETER = "PARAMETER";

        /// <summary>
        /// 16進数標示
        /// </summary>
        private const string HEX_MARK = "0x";

        /// <summary>
        /// AMP-COD の頭文字 
        /// </summary>
        private const string AMP_HEAD = "FF";

        /// <summary>
        /// アンプID長さ
        /// </summary>
        private const int AMP_CODE_LENGTH = 8;

        /// <summary>
        /// 0x 以降の値の長さ
        /// </summary>
        private const int FILE_VALUE_LENGTH = 4;

        /// <summary>
        /// データ長さ
        /// </summary>
        private const int DATA_LENGTH = 2;

        /// <summary>
        /// アンプID
        /// </summary>
        private string strAmpID;

        /// <summary>
        /// ｱﾝﾌﾟ型式
        /// </summary>
        private string strAmpType;

        /// <summary>
        /// ﾓｼﾞｭｰﾙﾊﾞｰｼﾞｮﾝ
        /// </summary>
        private string strModuleVer;

        /// <summary>
        /// セットアップソフトのバージョン 
        /// </summary>
        private string strSetupVer;

        /// <summary>
        /// ファイルのパス
        /// </summary>
        private string strFilePath;

        /// <summary>
        /// パラメータ開始アドレス
        /// </summary>
        private int iAddressFrom;

        /// <summary>
        /// パラメータ終了アドレス
        /// </summary>
        private int iAddressTo;

        /// <summary>
        /// Qパラメータ数
        /// </summary>
        private int iParamCount;

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        private StreamReader sr;

        /// <summary>
        /// ファイルのパス
        /// </summary>
        public string FilePath
        {
            get
            {
                // Holds the path given to the last Open call and is null before Open.
                return strFilePath;
            }
        }

        /// <summary>
        /// アンプID
        /// </summary>
        public string AmpID
        {
            get
            {
                return strAmpID;
            }
            set
            {
                strAmpID = value;
            }
        }

        /// <summary>
        /// ｱﾝﾌﾟ型式
        /// </summary>
        public string AmpType
        {
            get
            {
                return strAmpType;
            }
            // ReadAmpType also sets this, from the AMP-TYPE line with spaces and double quotes
            // removed.
            set
            {
                strAmpType = value;
            }
        }

        /// <summary>
        /// ﾓｼﾞｭｰﾙﾊﾞｰｼﾞｮﾝ
        /// </summary>
        public string ModuleVersion
        {
            get
            {
                return strModuleVer;
            }
            set
            {
                strModuleVer = value;
            }
        }

        /// <summary>
        /// セットアップソフトのバージョン 
        /// </summary>
        public string SetupVersion
        {
            get
            {
                return strSetupVer;
            }
            set
            {
                strSetupVer = value;
            }
        }

        /// <summary>
        /// パラメータ開始アドレス
        /// </summary>
        public int AddressFrom
        {
            get
            {
                return iAddressFrom;
            }
            // Writes the same field that GetAmpAddress fills, so a value set after LoadFileInfo
            // changes the range that LoadParameter selects and checks.
            set
            {
                iAddressFrom = value;
            }
        }

        /// <summary>
        /// パラメータ終了アドレス
        /// </summary>
        public int AddressTo
        {
            get
            {
                return iAddressTo;
            }
            set
            {
                iAddressTo = value;
            }
        }

        /// <summary>
        /// ファイルのオープン
        /// </summary>
        /// 機能説明
        /// ファイルをオープンする
        /// <param name="path">ファイルのパス</param>
        public void Open(string path)
        {
            // The path is kept only for FilePath, and all reading goes through sr.
            strFilePath = path;
            // Every later read method uses this reader, so Open must come before GetFileLineCount,
            // LoadFileInfo and LoadParameter.
            sr = new StreamReader(path, Encoding.GetEncoding("shift_jis"));
        }

        /// <summary>
        /// ファイルのCLOSE
        /// </summary>
        /// 機能説明
        /// ファイルをCLOSEする
        public void Close()
        {
            // Errors while closing are swallowed, and sr is set to null so a second Close or
            // Dispose does nothing.
            try
            {
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// ファイルの行数取得
        /// </summary>
        /// 機能説明
        /// ファイルの行を数える
        public int GetFileLineCount()
        {
            int line = 0;
            // Peek returns -1 at end of stream, and every line, empty ones included, is counted.
            while (sr.Peek() != -1)
            {
                sr.ReadLine();
                line++;
            }
            // The reader is left at the end and not rewound, so LoadFileInfo on the same reader
            // would find no lines; the file has to be opened again before loading.
            return line;
        }

        /// <summary>
        /// ファイルの情報を読み出す
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// 機能説明
        /// ファイルの情報を読み出す
        /// </remarks>
        public int LoadFileInfo()
        {
            // Counts lines from the start of the file; the readers add to it through ref, so
            // messages and the returned value use absolute line numbers.
            int line = 0;
            // Order matters: GetAmpAddress needs strAmpID from ReadAmpCode, and ReadParamCnt needs
            // the address range from GetAmpAddress.
            ReadAmpCode(sr, ref line);
            try
            {
                GetAmpAddress();
            }
            catch (SetupApplicationException ex)
            {
                // Exceptions that already carry a message are logged at debug level and rethrown
                // unchanged; any other failure, such as bad hex in the address columns, is logged
                // as an error and replaced by MSG_W714.
                LogManager.WriteDebugLog(ex);
                throw;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex);
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
            }
            // ﾓﾃﾞﾙ
            ReadAmpType(sr, ref line);
            // パラメータ数
            ReadParamCnt(sr, ref line);
            // Returned so the caller can pass it into LoadParameter, whose reads continue from
            // this point in the same stream.
            return line;
        }

        /// <summary>
        /// パラメータを読み出す
        /// </summary>
        public void LoadParameter(FrmProcessBar bar, int barvalue, DSParameter ds, int line)
        {
            //最後にフォーム操作（プログレスバーの更新）をしたタイミングを覚えておく
            int lastValue = (bar.Value + barvalue);

            // Depends on LoadFileInfo having run on the same reader, because iParamCount sizes the
            // byte array and iAddressFrom and iAddressTo select the rows.
            try
            {
                // 書き込みデータ
                string[] stData = ReadByteValue(sr, ref line);
                ReadValue(stData, bar, barvalue, ds);
            }
            finally
            {
                //自身の処理中にバーの値が更新されていたら戻す（気にしない）
                if (lastValue > bar.Value)
                {
                    // Runs even when reading fails, so the bar ends at least barvalue steps past
                    // its start; with 5 rows and barvalue 10, ReadValue's step size is 0, it
                    // advances once per row, and the 5 missing steps are added here.
                    bar.Value = lastValue;
                }
            }
        }

        /// <summary>
        /// AMP-CODEを読み出す
        /// </summary>
        /// <remarks>
        /// 機能説明
        /// AMP-CODE行を読み出してアンプIDを取得する
        /// </remarks>
        private void ReadAmpCode(StreamReader sr, ref int line)
        {
            // Cleared first so that a failed read never leaves an ID from an earlier file.
            strAmpID = null;
            string strValue = string.Empty;
            // Only the first non-empty line is examined; blank lines before it are skipped, and
            // any other content there throws.
            while (sr.Peek() != -1)
            {
                strValue = sr.ReadLine();
                line++;
                // 空行ならスキップ
                if (strValue.Length >= 1)
                {
                    // Splitting at most once keeps any further commas inside the value part.
                    string[] datas = strValue.Split(new char[] { ',' }, 2);
                    // 「,」で2つに分けたデータが正しくなかったら
                    if (datas.Length != 2)
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
                    }
                    // The title is compared after trimming, so spaces around AMP-CODE are
                    // accepted.
                    if (!datas[(int)AmpInfo.Title].Trim().Equals(AMP_CODE))
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
                    }
                    // The 0x check uses the trimmed value, and a failure reports MSG_W711 with the
                    // line number.
                    if (!datas[(int)AmpInfo.Value].Trim().StartsWith(HEX_MARK))
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W711", line.ToString()));
                    }
                    // The length test uses the untrimmed value and counts the 0x prefix, so only
                    // the two marker characters plus six more pass; any surrounding space makes it
                    // fail.
                    if (datas[(int)AmpInfo.Value].Length != AMP_CODE_LENGTH)
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W706"));
                    }
                    // The 0x prefix is replaced by FF, so a value 0x12A0B3 yields the ID FF12A0B3.
                    strAmpID = AMP_HEAD + datas[(int)AmpInfo.Value].Substring(AMP_HEAD.Length);
                    return;
                }
            }
            // Reached when the file is empty or holds only blank lines.
            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
        }

        /// <summary>
        /// AMPアドレス情報取得する
        /// </summary>
        private void GetAmpAddress()
        {
            DSAmpInfo dsAmpInfo = new DSAmpInfo();
            // Padding with zeros makes sure both four-character halves exist; FF12A0B3 is looked
            // up as FF12 and A0B3.
            string sAmpInfo = strAmpID.PadRight(AMP_CODE_LENGTH, '0');
            dsAmpInfo.LoadTBL_010_Amp(sAmpInfo.Substring(0, 4), sAmpInfo.Substring(4, 4));
            // 正しいアンプかチェック
            if (dsAmpInfo.TBL_010_Amp.Count <= 0)
            {
                // No matching amp row means the ID is not in the table, reported as MSG_W501.
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W501"));
            }
            // Only the first matching row is used.
            DataRow dataRow = dsAmpInfo.TBL_010_Amp[0];
            // Both columns hold hexadecimal text, so 03F4 and 05DB give 1012 and 1499, the
            // inclusive range used by ReadParamCnt and ReadValue.
            iAddressFrom = int.Parse((string)dataRow[dsAmpInfo.TBL_010_Amp.EEPROMFromColumn], System.Globalization.NumberStyles.HexNumber);
            iAddressTo = int.Parse((string)dataRow[dsAmpInfo.TBL_010_Amp.EEPROMToColumn], System.Globalization.NumberStyles.HexNumber);           
        }

        /// <summary>
        /// ﾓﾃﾞﾙファイルを読み出す
        /// </summary>
        /// 機能説明
        /// ﾓﾃﾞﾙファイルを読み出す
        /// 
        private void ReadAmpType(StreamReader sr, ref int line)
        {
            string strValue = string.Empty;
            // Lines before the AMP-TYPE line are skipped without checks. If no such line exists,
            // the method returns silently with the reader at end, and the following ReadParamCnt
            // throws MSG_W701.
            while (sr.Peek() != -1)
            {
                strValue = sr.ReadLine();
                line++;
                // StartsWith on the trimmed line also matches titles that only begin with
                // AMP-TYPE.
                if (strValue.Length > 0 && strValue.Trim().StartsWith(AMP_TYPE))
                {
                    string[] datas = strValue.Split(new char[] { ',' }, 2);
                    // 「,」で2つに分けたデータが正しくなかったら
                    if (datas.Length != 2)
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                    }
                    // 値を取得する
                    string strInfo = datas[(int)AmpInfo.Value].Trim();
                    // Spaces are trimmed before the double quotes, so a quoted value loses its
                    // quotes.
                    this.AmpType = strInfo.Trim('\"');
                    return;
                }
            }
        }

        /// <summary>
        /// パラメータ数を読み出す
        /// </summary>
        private void ReadParamCnt(StreamReader sr, ref int line)
        {
            string strValue = string.Empty;
            while (sr.Peek() != -1)
            {
                strValue = sr.ReadLine();
                line++;
                // Lines between AMP-TYPE and PARAM-CNT are skipped.
                if (strValue.Length > 0 && strValue.Trim().StartsWith(PARAM_COUNT))
                {
                    string[] datas = strValue.Split(new char[] { ',' }, 2);
                    // 「,」で2つに分けたデータが正しくなかったら
                    if (datas.Length != 2)
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                    }
                    try
                    {
                        // int.Parse accepts surrounding spaces; non-numeric text raises
                        // FormatException, which is logged and becomes MSG_W707 with the line
                        // number.
                        iParamCount = int.Parse(datas[(int)AmpInfo.Value]);
                        int iLenght = iAddressTo - iAddressFrom + 1;
                        // Every parameter takes two bytes of the address range: 1012 to 1499 is
                        // 488 bytes, so PARAM-CNT must be 244.
                        if (iLenght != iParamCount * 2)
                        {
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                        }
                    }
                    catch (SetupApplicationException ex)
                    {
                        LogManager.WriteDebugLog(ex);
                        throw;
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog(ex);
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                    }
                    return;
                }
            }
            // Reached when the file ends before any PARAM-CNT line.
            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701", line.ToString()));
        }

        /// <summary>
        /// 書き込みデータを読み出す
        /// </summary>
        private string[] ReadByteValue(StreamReader sr, ref int line)
        {
            string strValue = string.Empty;
            // Holds two entries per parameter, one per byte, each a two-character hex string.
            string[] stData = new string[iParamCount * 2];
            int count = 0;
            while (sr.Peek() != -1)
            {
                strValue = sr.ReadLine();
                line++;
                // 空行ならスキップ
                if (strValue.Length > 0)
                {
                    // Lines beyond what PARAM-CNT allows are rejected before they are parsed.
                    if (count >= stData.Length)
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                    }
                    // Splits into at most three parts: title, order number and value.
                    string[] datas = strValue.Split(new char[] { ',' }, 3);
                    // 「,」で3つに分けたデータが正しくなかったら
                    if (datas.Length != (int)ParamInfo.Count)
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                    }
                    // The title is compared exactly, without trimming, unlike the AMP-CODE title.
                    if (datas[(int)ParamInfo.Title] != PARAMETER)
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                    }
                    if (!datas[(int)ParamInfo.Value].Trim().StartsWith(HEX_MARK))
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W711", line.ToString()));
                    }
                    try
                    {
                        int index = int.Parse(datas[(int)ParamInfo.Order]);
                        string strParam = datas[(int)ParamInfo.Value].Substring(HEX_MARK.Length);
                        // Order numbers must start at 0 and rise by one per line, because count
                        // grows by 2 per line; when count is 4, the line must carry order 2.
                        if (index >= iParamCount || index * 2 != count)
                        {
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                        }
                        // Exactly four hex characters must follow 0x, which is two bytes.
                        if (strParam.Length != FILE_VALUE_LENGTH)
                        {
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                        }
                        // 値はint範囲をチェック
                        try
                        {
                            // Parsed only to confirm the text is hexadecimal; the result is
                            // discarded and the characters are stored as text.
                            ushort.Parse(strParam, System.Globalization.NumberStyles.HexNumber);
                        }
                        catch
                        {
                            // This plain exception is caught by the outer catch below and becomes
                            // MSG_W707 with the line number.
                            throw new Exception("値の形式不正");
                        }
                        // 例 d9aa が 8ビットの値に分割する → aa + d9
                        stData[count] = strParam.Substring(DATA_LENGTH, DATA_LENGTH);
                        stData[count + 1] = strParam.Substring(0, DATA_LENGTH);
                        // 読出カウント数は2倍
                        count += 2;
                    }
                    catch (SetupApplicationException ex)
                    {
                        LogManager.WriteDebugLog(ex);
                        throw;
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteErrorLog(ex);
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                    }
                }
            }
            // Fewer PARAMETER lines than PARAM-CNT gives MSG_W705, while blank lines at the end
            // are ignored.
            if (count != stData.Length)
            {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705", line.ToString()));
            }
            return stData;
        }

        /// <summary>
        /// 値を読み出す
        /// </summary>
        /// <param name="fileData">値</param>
        private void ReadValue(string[] fileData, FrmProcessBar bar, int barvalue, DSParameter dsParam)
        {
            int index = 0;
            //Address GreaterThanOrEqual 1012 And Address LessThanOrEqual 1499
            string filter = dsParam.TBL_ParameterInfo.AddressColumn.ColumnName + " >= " + iAddressFrom
                + " And " + dsParam.TBL_ParameterInfo.AddressColumn.ColumnName + " <= " + iAddressTo;
            // Rows are sorted by address so they can be matched in order against the byte array.
            DataRow[] dataRows = dsParam.TBL_ParameterInfo.Select(filter, dsParam.TBL_ParameterInfo.AddressColumn.ColumnName);
            if (dataRows.Length < 1)
            {
                // No parameter rows in the range gives MSG_E000.
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_E000"));
            }
            DataTypeText inp_DataType = new DataTypeText();
            // 合計除下回数
            int div = dataRows.Length / barvalue;
            // 除下カウント数
            int divCount = 0;
            // div is the number of rows per progress step, computed by integer division. A
            // barvalue of 0 throws DivideByZeroException above, outside the try blocks, and fewer
            // rows than barvalue gives div 0, so the bar moves on every row.
            foreach (DataRow dataRow in dataRows)
            {
                DSParameter.TBL_ParameterInfoRow row = (DSParameter.TBL_ParameterInfoRow)dataRow;
                // Each row must start at the byte right after the previous row's data, so rows
                // must cover the range with no gap; a 2-byte row at 1012 means the next row must
                // be at 1014.
                int address = iAddressFrom + index;
                string param = string.Empty;
                // Stops when rows need more bytes than PARAM-CNT supplied; a row whose length runs
                // past the end instead hits IndexOutOfRangeException, which is reported below as
                // MSG_W714.
                if (index >= (iParamCount * 2))
                {
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
                }
                try
                {
                    // DataLen is text giving the row length in bytes, and non-numeric text also
                    // ends as MSG_W714.
                    int iLenght = int.Parse(row.DataLen);
                    // アドレスが不一致は警告する
                    if (row.Address != address)
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
                    }
                    // データ長の部分から該当値を読出
                    for (int i = 0; i < iLenght; i++)
                    {
                        // Prepending reverses the stored low-byte-first order, so bytes aa and d9
                        // give d9aa, the value as written in the file; the result is then
                        // left-padded with zeros to DataLen times 2 characters.
                        param = fileData[index] + param;
                        // 読出カウント数は1つ
                        index++;
                    }
                    // 読出して値をセット
                    row.NowValue = param.PadLeft(iLenght * 2, '0');
                    // 有効文字列マスタがあれば値を判断する
                    if (!row.IsParameterCodeNull() && row.DataTypeCode.Equals("30") && !inp_DataType.CheckEnableString(row))
                    {
                        // Rows with a parameter code and data type code 30 are also checked by
                        // DataTypeText.CheckEnableString, and a failed check is MSG_W714.
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
                    }
                    // 合計除下回数よる除下
                    divCount++;
                    // bar.Value advances by one after every div rows, for about barvalue steps in
                    // total; LoadParameter adds any steps still missing.
                    if (divCount >= div)
                    {
                        bar.Value += 1;
                        divCount = 0;
                    }
                }
                catch (SetupApplicationException ex)
                {
                    // Message exceptions pass through unchanged, and any other exception is logged
                    // and mapped to MSG_W714; rows updated before the failure keep their new
                    // NowValue.
                    LogManager.WriteDebugLog(ex);
                    throw;
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
                }
            }
        }

        /// <summary>
        /// 使用したネティブリソースを全部解放
        /// </summary>
        public void Dispose()
        {
            // Dispose only closes the reader, so calling it after Close does nothing more.
            Close();
        }
    }
}
