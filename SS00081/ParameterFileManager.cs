/*
 * Reads and writes a parameter file: a file-kind line, a [FileInfo] block of Name=Value header
 * lines, a [KeyParameter] section and a [Parameter] section, each data line holding
 * comma-separated hex address, length and value plus descriptive fields. Callers open a reader or
 * writer with Open or OpenUTF8, then either call LoadFileInfo followed by LoadParameter, or set
 * the header properties and call Save, and finish with Close or Dispose. Both sections are matched
 * in ascending address order against rows of a DSParameter table, except for models flagged as
 * special, where new rows are added. A running line counter is passed by reference through every
 * reader, so each error message carries the file line that caused it. Safety-module models add a
 * timestamp and a version field to every data line.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS00081
{
    /// <summary>
    /// パラメータファイルの入出力を行います。
    /// </summary>
    public class ParameterFileManager : IDisposable
    {

        /// <summary>
        /// ファイルの型式
        /// </summary>
        public class AmpInfo
        {
            /// <summary>
            /// 特別Amp判定
            /// </summary>
            public bool IsSpecialAmp { get; set; }
            /// <summary>
            /// 安全Module判定
            /// </summary>
            public bool IsSafetyModule { get; set; }
        }

        #region 定数 ---------------------------------------------------------------

        /// <summary>
        /// Timestamp that WriteData writes when a row has no TimeStamp value; it is formatted as
        /// sixteen hex digits, so it appears in the file as 0x followed by sixteen zeros.
        /// </summary>
        public const ulong Default_Timestamp = 0;

        /// <summary>
        /// Version text that WriteData writes in the last field when a row has no SetupVersion
        /// value.
        /// </summary>
        public const string Default_SetupVersion = "---";

        /// <summary>[FileInfo]</summary>
        private const string FILE_INFO = "[FileInfo]";
        /// <summary>Axis</summary>
        private const string AXIS = "Axis";
        /// <summary>Name</summary>
        private const string NAME = "Name";
        /// <summary>Date</summary>
        private const string DATE = "Date";
        /// <summary>AmpID</summary>
        private const string AMP_ID = "AmpID";
        /// <summary>AmpType</summary>
        private const string AMP_TYPE = "AmpType";
        /// <summary>MotorType</summary>
        private const string MOTOR_TYPE = "MotorType";
        /// <summary>SoftVer</summary>
        private const string SOFT_VER = "SoftVer";
        /// <summary>ModuleVer</summary>
        private const string MODULE_VER = "ModuleVer";
        /// <summary>SetupVer</summary>
        private const string SETUP_VER = "SetupVer";
        /// <summary>DBVer</summary>
        private const string DB_VER = "DBVer";
        /// <summary>Var1Figure</summary>
        private const string VAR1_FIGURE = "Var1Figure";
        /// <summary>Var1Unit</summary>
        private const string VAR1_UNIT = "Var1Unit";
        /// <summary>Var2Figure</summary>
        private const string VAR2_FIGURE = "Var2Figure";
        /// <summary>Var2Unit</summary>
        private const string VAR2_UNIT = "Var2Unit";
        /// <summary>[KeyParameter]</summary>
        private const string KEYPARAMETER = "[KeyParameter]";
        /// <summary>[Parameter]</summary>
        private const string PARAMETER = "[Parameter]";
        /// <summary>0x</summary>
        private const string HEX_MARK = "0x";

        #endregion

        #region 変数 ---------------------------------------------------------------

        /// <summary>
        /// Header values from the [FileInfo] block. ReadFileInfo clears and refills them, and Save
        /// writes them back in the same key order, except for the axis, which Save takes from its
        /// argument.
        /// </summary>
        private string strAxis;
        private string strName;
        private DateTime dtDate = DateTime.MinValue;
        private string strAmpID;
        private string strAmpType;
        private string strMotorType;
        private string strSoftVer;
        private string strModuleVer;
        private string strSetupVer;
        private string strDBVer;
        private Byte bVar1Figure;
        private string strVar1Unit;
        private Byte bVar2Figure;
        private string strVar2Unit;

        /// <summary>
        /// Path given to the last Open or OpenUTF8 call, exposed only through FilePath.
        /// </summary>
        private string strFilePath;

        /// <summary>読込ストリーム</summary>
        private StreamReader sr;
        /// <summary>書込ストリーム</summary>
        private StreamWriter sw;

        #endregion

        #region プロパティ ---------------------------------------------------------

        /// <summary>
        /// ファイルのパスを取得します。
        /// </summary>
        public string FilePath
        {
            get
            {
                return this.strFilePath;
            }
        }

        /// <summary>
        /// 軸名を設定または取得します。
        /// </summary>
        public string Axis
        {
            // Save does not write this value; it writes the axis passed to it, so setting this
            // property alone does not change the saved file.
            get
            {
                return this.strAxis;
            }
            set
            {
                this.strAxis = value;
            }
        }
        /// <summary>
        /// パラメータファイル名を設定または取得します。
        /// </summary>
        public string Name
        {
            get
            {
                return this.strName;
            }
            set
            {
                this.strName = value;
            }
        }
        /// <summary>
        /// 保存日時を設定または取得します。
        /// </summary>
        public DateTime Date
        {
            // DateTime.MinValue means the date has not been read yet; ReadFileInfo relies on it to
            // detect a second Date line. Save writes it with ToString and ReadFileInfo reads it
            // with DateTime.Parse, both in the current culture.
            get
            {
                return this.dtDate;
            }
            set
            {
                this.dtDate = value;
            }
        }
        /// <summary>
        /// アンプIDを設定または取得します。
        /// </summary>
        public string AmpID
        {
            // The LoadParameter and Save overloads that take no AmpInfo look up the model flags by
            // this value, so it has to be set, by LoadFileInfo or by this setter, before they are
            // called.
            get
            {
                return this.strAmpID;
            }
            set
            {
                this.strAmpID = value;
            }
        }
        /// <summary>
        /// アンプ形式を設定または取得します。
        /// </summary>
        public string AmpType
        {
            get
            {
                return this.strAmpType;
            }
            set
            {
                this.strAmpType = value;
            }
        }
        /// <summary>
        /// モータ形式名を設定または取得します。
        /// </summary>
        public string MotorType
        {
            get
            {
                return this.strMotorType;
            }
            set
            {
                this.strMotorType = value;
            }
        }
        /// <summary>
        /// ソフトバージョンを設定または取得します。
        /// </summary>
        public string SoftVersion
        {
            get
            {
                return this.strSoftVer;
            }
            set
            {
                this.strSoftVer = value;
            }
        }
        /// <summary>
        /// モジュールバージョンを設定または取得します。
        /// </summary>
        public string ModuleVersion
        {
            get
            {
                return this.strModuleVer;
            }
            set
            {
                this.strModuleVer = value;
            }
        }
        /// <summary>
        /// セットアップアプリバージョンを設定または取得します。
        /// </summary>
        public string SetupVersion
        {
            get
            {
                return this.strSetupVer;
            }
            set
            {
                this.strSetupVer = value;
            }
        }
        /// <summary>
        /// データベースバージョンを設定または取得します。
        /// </summary>
        public string DatabaseVersion
        {
            get
            {
                return this.strDBVer;
            }
            set
            {
                this.strDBVer = value;
            }
        }
        /// <summary>
        /// バリアブル小数１の小数点位置を設定または取得します。
        /// </summary>
        public byte VariableDecimal1Point
        {
            // Filled only when the file has a Var1Figure line, parsed with byte.Parse, so the file
            // value must be a decimal from 0 to 255. Save writes it back as a decimal number.
            get
            {
                try
                {
                    return this.bVar1Figure;
                }
                catch { }
                return 0;
            }
            set
            {
                this.bVar1Figure = value;
            }
        }
        /// <summary>
        /// バリアブル小数１の単位を設定または取得します。
        /// </summary>
        public string VariableDecimal1Unit
        {
            get
            {
                return this.strVar1Unit;
            }
            set
            {
                this.strVar1Unit = value;
            }
        }
        /// <summary>
        /// バリアブル小数２の小数点位置を設定または取得します。
        /// </summary>
        public byte VariableDecimal2Point
        {
            // Filled only when the file has a Var2Figure line, parsed with byte.Parse, so the file
            // value must be a decimal from 0 to 255.
            get
            {
                try
                {
                    return this.bVar2Figure;
                }
                catch { }
                return 0;
            }
            set
            {
                this.bVar2Figure = value;
            }
        }
        /// <summary>
        /// バリアブル小数２の単位を設定または取得します。
        /// </summary>
        public string VariableDecimal2Unit
        {
            get
            {
                return this.strVar2Unit;
            }
            set
            {
                this.strVar2Unit = value;
            }
        }

        #endregion

        #region パブリックメソッド -------------------------------------------------

        /// <summary>
        /// ファイルをオープンします。
        /// </summary>
        /// <param name="path">ファイルフルパス</param>
        /// <param name="isRead">trueなら読込。falseなら書込</param>
        public void Open(string path, bool isRead)
        {
            // Only one of the two streams is created per call; Close releases whichever is open.
            this.strFilePath = path;
            if (isRead)
            {
                // Encoding.Unicode is UTF-16 little-endian. This StreamReader constructor also
                // honours a byte order mark, so a file with a different BOM is read in that
                // encoding.
                this.sr = new StreamReader(path, Encoding.Unicode);
            }
            else
            {
                // The append flag is false, so an existing file at the path is overwritten from
                // the start.
                this.sw = new StreamWriter(path, false, Encoding.Unicode);
            }
        }
        /// <summary>
        /// ファイルをUTF-8でオープンします。
        /// </summary>
        /// <param name="path">ファイルフルパス</param>
        /// <param name="isRead">trueなら読込。falseなら書込</param>
        public void OpenUTF8(string path, bool isRead)
        {
            // Same as Open but with UTF-8, so read and write must use the same pair of methods for
            // the text to decode correctly.
            this.strFilePath = path;
            if (isRead)
            {
                this.sr = new StreamReader(path, Encoding.UTF8);
            }
            else
            {
                // UTF8Encoding(false) writes no byte order mark at the start of the file.
                UTF8Encoding noBOM_UTF8 = new UTF8Encoding(false);
                this.sw = new StreamWriter(path, false, noBOM_UTF8);
            }
        }
        /// <summary>
        /// ファイルをクローズします。
        /// </summary>
        public void Close()
        {
            // Each stream is closed in its own try block so a failure closing the reader still
            // lets the writer be closed; any exception is swallowed.
            try
            {
                if (this.sr != null)
                {
                    this.sr.Close();
                    // Clearing the field makes a second Close or Dispose call do nothing for this
                    // stream.
                    this.sr = null;
                }
            }
            catch { }
            try
            {
                if (this.sw != null)
                {
                    this.sw.Close();
                    this.sw = null;
                }
            }
            catch { }
        }
        /// <summary>
        /// ファイルの行数を取得します。
        /// </summary>
        /// <returns>ファイル行数</returns>
        public int GetFileLineCount()
        {
            // Needs a reader opened by Open or OpenUTF8 with isRead true; otherwise sr is null and
            // Peek throws NullReferenceException.
            int lineCount = 0;
            // The reader is consumed to the end and not rewound, so after this call LoadFileInfo
            // and LoadParameter see no more lines unless the file is opened again.
            while (this.sr.Peek() != -1)
            {
                this.sr.ReadLine();
                // Blank lines are counted too, so the result is the physical line count.
                lineCount++;
            }
            return lineCount;
        }

        /// <summary>
        /// ファイル情報を読み込みます。
        /// </summary>
        /// <returns>行数</returns>
        public int LoadFileInfo()
        {
            // Counts every line read, blank ones included, so the value returned is the number of
            // the [KeyParameter] line, or of the last line if that marker is missing.
            int line = 0;
            // The file-kind line must come first; ReadFileKbn throws before any header field is
            // touched if it does not match.
            ReadFileKbn(this.sr, ref line);
            // Stops right after the [KeyParameter] line, leaving the reader positioned at the
            // first key data line for LoadParameter.
            ReadFileInfo(this.sr, ref line);
            return line;
        }

        /// <summary>
        /// パラメータデータ、パラメータファイルを読み込みます。
        /// </summary>
        /// <param name="bar">進行度バー</param>
        /// <param name="barvalue">全体進行度</param>
        /// <param name="ds">パラメータDataSet</param>
        /// <param name="line">行数</param>
        /// <returns></returns>
        public void LoadParameter(FrmProcessBar bar, Int32 barvalue, DSParameter ds, int line)
        {
            // Model flags come from the AmpID read by LoadFileInfo, so this overload must run
            // after it; a lookup failure surfaces as MSG_W702.
            var ampInfo = createAmpInfoFromDb(this.AmpID);
            LoadParameter(bar, barvalue, ds, ampInfo, line);
        }
        /// <summary>
        /// パラメータデータ、パラメータファイルを読み込みます。
        /// </summary>
        /// <param name="bar">進行度バー</param>
        /// <param name="barvalue">全体進行度</param>
        /// <param name="ds">パラメータDataSet</param>
        /// <param name="ampInfo">型式情報</param>
        /// <param name="line">行数</param>
        /// <returns></returns>
        public void LoadParameter(FrmProcessBar bar, Int32 barvalue, DSParameter ds, AmpInfo ampInfo, int line)
        {
            // Without model flags the two readers cannot choose between matching existing rows and
            // adding new ones, so the load stops here with MSG_W702.
            if (ampInfo == null)
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W702"));

            // Target bar value: the current value plus this load's share. For bar at 40 and
            // barvalue 10 the bar ends at 50 or more, even if ReadValue stepped it fewer times or
            // an exception ended the load early.
            int bv = bar.Value + barvalue;
            try
            {
                // Key section first: ReadKeyValue returns right after reading the [Parameter]
                // line, so ReadValue starts at the first parameter data line. The same line
                // counter flows through both.
                ReadKeyValue(this.sr, ds, ampInfo, ref line);
                ReadValue(this.sr, bar, barvalue, ds, ampInfo, ref line);
            }
            finally
            {
                // Only raises the bar, never lowers it, so steps ReadValue already made past the
                // target are kept.
                if (bv > bar.Value) bar.Value = bv;
            }
        }

        /// <summary>
        /// ファイル区分行を読み込みます。
        /// </summary>
        /// <param name="sr">読込ストリーム</param>
        /// <param name="line">行数</param>
        private void ReadFileKbn(StreamReader sr, ref int line)
        {
            // Leading lines of length zero are skipped; a line of only spaces is not skipped and
            // then fails the comparison after Trim.
            string lineString = string.Empty;
            while (sr.Peek() != -1)
            {
                lineString = sr.ReadLine();
                line++;
                if (lineString.Length >= 1)
                {
                    // The first non-empty line, trimmed, must equal FILE_KBN: followed by the enum
                    // member name, exactly as Save writes it; anything else throws MSG_W701.
                    if (!lineString.Trim().Equals("FILE_KBN:" + SystemConstant.FILE_KBN.Parameter.ToString()))
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
                    return;
                }
            }
            // Reached when the file has no non-empty line at all.
            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
        }

        /// <summary>
        /// ファイル情報を読み込みます。
        /// </summary>
        /// <param name="sr">読込ストリーム</param>
        /// <param name="line">行数</param>
        private void ReadFileInfo(StreamReader sr, ref int line)
        {
            // All header fields are reset so values from an earlier load cannot be mistaken for
            // duplicates or carried into this file.
            this.strAxis = null;
            this.strName = null;
            this.dtDate = DateTime.MinValue;
            this.strAmpID = null;
            this.strAmpType = null;
            this.strMotorType = null;
            this.strSoftVer = null;
            this.strModuleVer = null;
            this.strSetupVer = null;
            this.strDBVer = null;
            this.strVar1Unit = null;
            this.strVar2Unit = null;
            // Figure values are kept as text while scanning so null can mark them as not seen yet;
            // they are parsed to bytes only after the loop.
            string tmpVar1Figure = null;
            string tmpVar2Figure = null;
            string lineString = string.Empty;
            
            // False until the [FileInfo] line has been read; the first non-empty line must be that
            // marker, every later one a Name=Value line or [KeyParameter].
            bool readDataFlag = false;   // 読込データ見出し読込済みフラグ

            // Ends at [KeyParameter] or at end of file; in both cases the checks below still run.
            while (sr.Peek() != -1)
            {
                lineString = sr.ReadLine();
                line++;
                if (lineString.Length >= 1)
                {
                    if (readDataFlag)
                    {
                        // データ部を読込ずみの場合
                        if (lineString.Trim().Equals(KEYPARAMETER))
                        {
                            // キーパラメータ区分行
                            break;
                        }
                        else
                        {
                            // 以下、情報データ読込
                            if (lineString.IndexOf("=") < 1)
                                throw new SetupApplicationException(MessageManager.GetMessage(
                                    "MSG_W703", line.ToString()));
                            // IndexOf less than 1 above rejects lines with no '=' or starting with
                            // '=', so fields[1] always exists here. Split with a count of 2 keeps
                            // later '=' characters in the value: Name=a=b gives the name a=b.
                            string[] fields = lineString.Split(new char[] { '=' }, 2);
                            bool dataDuplicationFlag = false;
                            // Keys are compared exactly, with no trimming and case-sensitively, so
                            // a line such as Axis =X gives the key "Axis " and throws MSG_W703
                            // from the default branch.
                            switch (fields[0])
                            {
                                case AXIS:
                                    // A non-null field means the key already appeared in this
                                    // block; the flag makes the check after the switch throw
                                    // MSG_W704 with this line number.
                                    if (this.strAxis != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    this.strAxis = fields[1];
                                    break;
                                case NAME:
                                    if (this.strName != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    this.strName = fields[1];
                                    break;
                                case DATE:
                                    if (this.dtDate != DateTime.MinValue)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    // DateTime.Parse throws FormatException on text it cannot
                                    // read; that exception is not turned into a message code here.
                                    this.dtDate = DateTime.Parse(fields[1]);
                                    break;
                                case AMP_ID:
                                    if (this.strAmpID != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    this.strAmpID = fields[1];
                                    break;
                                case AMP_TYPE:
                                    if (this.strAmpType != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    this.strAmpType = fields[1];
                                    break;
                                case MOTOR_TYPE:
                                    if (this.strMotorType != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    this.strMotorType = fields[1];
                                    break;
                                case SOFT_VER:
                                    if (this.strSoftVer != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    this.strSoftVer = fields[1];
                                    break;
                                case MODULE_VER:
                                    if (this.strModuleVer != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    this.strModuleVer = fields[1];
                                    break;
                                case SETUP_VER:
                                    if (this.strSetupVer != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    this.strSetupVer = fields[1];
                                    break;
                                case DB_VER:
                                    if (this.strDBVer != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    this.strDBVer = fields[1];
                                    break;
                                case VAR1_FIGURE:
                                    if (tmpVar1Figure != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    tmpVar1Figure = (fields[1]);
                                    break;
                                case VAR1_UNIT:
                                    if (this.strVar1Unit != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    this.strVar1Unit = fields[1];
                                    break;
                                case VAR2_FIGURE:
                                    if (tmpVar2Figure != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    tmpVar2Figure = (fields[1]);
                                    break;
                                case VAR2_UNIT:
                                    if (this.strVar2Unit != null)
                                    {
                                        dataDuplicationFlag = true;
                                        break;
                                    }
                                    this.strVar2Unit = fields[1];
                                    break;
                                default:
                                    throw new SetupApplicationException(MessageManager.GetMessage(
                                        "MSG_W703", line.ToString()));
                            }
                            // Every key case shares this one duplicate check; the inner break only
                            // leaves the switch, so this flag is the way out.
                            if (dataDuplicationFlag)
                                throw new SetupApplicationException(MessageManager.GetMessage(
                                    "MSG_W704", line.ToString()));
                        } // end if
                    }
                    else
                    {
                        // 情報区分行未読込の場合
                        if (!lineString.Trim().Equals(FILE_INFO))
                            throw new SetupApplicationException(MessageManager.GetMessage(
                                "MSG_W702", line.ToString()));
                        // The marker is accepted only once; a second [FileInfo] line afterwards is
                        // treated as data and has no '=', so it throws MSG_W703.
                        readDataFlag = true;
                    } // end if
                }
            }

            // 各種チェック
            if (this.strAmpID == null)
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705"));
            // AmpID is the only required header value and must be exactly eight characters; for
            // example a seven-character ID throws MSG_W706.
            if (this.strAmpID.Length != 8)
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W706"));
            // Missing optional text fields become empty strings, so properties are non-null after
            // a successful read and Save writes "Key=" for them.
            if (this.strAxis == null)
                this.strAxis = string.Empty;
            if (this.strName == null)
                this.strName = string.Empty;
            if (this.strAmpType == null)
                this.strAmpType = string.Empty;
            if (this.strMotorType == null)
                this.strMotorType = string.Empty;
            if (this.strSoftVer == null)
                this.strSoftVer = string.Empty;
            if (this.strModuleVer == null)
                this.strModuleVer = string.Empty;
            if (this.strSetupVer == null)
                this.strSetupVer = string.Empty;
            if (this.strDBVer == null)
                this.strDBVer = string.Empty;
            // byte.Parse accepts only 0 to 255 in decimal; 256 or text throws OverflowException or
            // FormatException straight out of this method.
            if (tmpVar1Figure != null)
                this.bVar1Figure = byte.Parse(tmpVar1Figure);
            if (this.strVar1Unit == null)
                this.strVar1Unit = string.Empty;
            if (tmpVar2Figure != null)
                this.bVar2Figure = byte.Parse(tmpVar2Figure);
            if (this.strVar2Unit == null)
                this.strVar2Unit = string.Empty;

            return;
        }

        /// <summary>
        /// キーパラメータのデータを読み込みます。
        /// </summary>
        /// <param name="sr">読込ストリーム</param>
        /// <param name="dsParam">パラメータを保持するDS</param>
        /// <param name="ampInfo">型式情報</param>
        /// <param name="line">行数</param>
        private void ReadKeyValue(StreamReader sr, DSParameter dsParam, AmpInfo ampInfo, ref int line)
        {
            string lineString = "";
            int dsCount = 0;
            // Key rows are those with area 2 or 3 and a dummy address, sorted by address; this is
            // the same filter Save uses for the key section, so a file saved from a table reads
            // back against the same rows in the same order.
            DSParameter.TBL_ParameterInfoRow[] rows =
                dsParam.TBL_ParameterInfo.Select(
                    "(" + dsParam.TBL_ParameterInfo.AreaKbnColumn.ColumnName + " In (2,3)" +
                    " And " + dsParam.TBL_ParameterInfo.DummyAddressColumn.ColumnName + " IS NOT NULL)",
                    dsParam.TBL_ParameterInfo.AddressColumn.ColumnName) as DSParameter.TBL_ParameterInfoRow[];

            // Used only for the extra check on rows whose data type code is "30".
            DataTypeText dataType = new DataTypeText();
            // Lines are matched to rows strictly in order; dsCount is the index of the next row
            // the file must describe.
            while (sr.Peek() != -1)
            {
                lineString = sr.ReadLine();
                line++;
                if (lineString.Length > 0)
                {
                    // The [Parameter] marker ends the key section; reaching end of file without it
                    // simply leaves nothing for ReadValue to read.
                    if (lineString.Trim().Equals(PARAMETER))
                    {
                        // パラメータ区分行
                        return;
                    }
                    else
                    {
                        // キーパラメータデータ
                        string[] fields = lineString.Split(new char[] { ',' });

                        // Safety-module files need at least ten fields, the last two being
                        // timestamp and version; other files need exactly three fields or the
                        // eight that WriteData writes.
                        var enableSafetyData = ampInfo.IsSafetyModule;
                        if (enableSafetyData)
                        {
                            if (!(10 <= fields.Length))
                                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                        }
                        else
                        {
                            if (!(fields.Length == 3 || fields.Length == 8))
                                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                        }
                        
                        // The first three fields must carry the 0x prefix after trimming, else
                        // MSG_W711.
                        if (!fields[0].Trim().StartsWith(HEX_MARK) ||
                            !fields[1].Trim().StartsWith(HEX_MARK) ||
                            !fields[2].Trim().StartsWith(HEX_MARK))
                        {
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W711", line.ToString()));
                        }
                        try
                        {
                            // Address and length are hex without the 0x prefix: 0x000100 gives
                            // address 256 and 0x02 gives length 2 bytes.
                            int add = Int32.Parse(fields[0].Substring(2), System.Globalization.NumberStyles.HexNumber);
                            int len = Int32.Parse(fields[1].Substring(2), System.Globalization.NumberStyles.HexNumber);
                            // The value stays a hex string. Its length may not exceed two digits
                            // per byte: with length 0x02 up to four digits pass, and 0x12345
                            // throws MSG_W710.
                            string val = fields[2].Substring(2);
                            // データ長チェック
                            if (val.Length > len * 2)
                                throw new SetupApplicationException(
                                    MessageManager.GetMessage("MSG_W710", line.ToString()));
                            // データ形式チェック
                            char[] val_ch = val.ToUpper().ToCharArray();
                            // Every character, upper-cased first so a to f are accepted, must be a
                            // hex digit; anything else throws MSG_W707 with this line number.
                            for (int jp = 0; jp < val_ch.Length; jp++)
                            {
                                switch (val_ch[jp])
                                {
                                    case 'A':
                                    case 'B':
                                    case 'C':
                                    case 'D':
                                    case 'E':
                                    case 'F':
                                    case '0':
                                    case '1':
                                    case '2':
                                    case '3':
                                    case '4':
                                    case '5':
                                    case '6':
                                    case '7':
                                    case '8':
                                    case '9':
                                        break;
                                    default:
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage("MSG_W707", line.ToString()));
                                }
                            }

                            // For special models the file defines the rows itself: a new row is
                            // built from the line instead of being matched against an existing
                            // row.
                            if (ampInfo.IsSpecialAmp)
                            {
                                // 特殊AMPならそのまま格納
                                DSParameter.TBL_ParameterInfoRow dsrow =
                                    dsParam.TBL_ParameterInfo.NewTBL_ParameterInfoRow();
                                dsrow[dsParam.TBL_ParameterInfo.AddressColumn] = add;
                                dsrow[dsParam.TBL_ParameterInfo.DataLenColumn] = len.ToString();
                                // Short values are left-padded with zeros to the full byte length:
                                // length 2 and value 1A are stored as 001A.
                                dsrow[dsParam.TBL_ParameterInfo.NowValueColumn] = val.PadLeft(len * 2, '0');
                                // Special-amp key rows are created with area 2 and a dummy address,
                                // which matches the key-parameter filter used by Save.
                                dsrow[dsParam.TBL_ParameterInfo.AreaKbnColumn] = 2;
                                dsrow[dsParam.TBL_ParameterInfo.DummyAddressColumn] = add;
                                // The timestamp and version are only read when the safety-module
                                // check above already required ten or more fields.
                                if (enableSafetyData)
                                    storeTimeAndVersion(dsrow, fields, line);
                                dsParam.TBL_ParameterInfo.Rows.Add(dsrow);
                            }
                            else
                            {
                                // Reading past the last key row, or an address different from the
                                // expected row's, throws MSG_W708; the file may neither skip nor
                                // add key rows.
                                if (rows.Length <= dsCount
                                    || (Int32)rows[dsCount][dsParam.TBL_ParameterInfo.AddressColumn] != add)
                                {
                                    throw new SetupApplicationException(
                                        MessageManager.GetMessage("MSG_W708", line.ToString()));
                                }
                                else if (len != byte.Parse((string)rows[dsCount][dsParam.TBL_ParameterInfo.DataLenColumn]))
                                {
                                    throw new SetupApplicationException(
                                        MessageManager.GetMessage("MSG_W709", line.ToString()));
                                }
                                else
                                {
                                    // The value goes into the row only after both checks pass, so
                                    // a mismatched line leaves the row unchanged.
                                    rows[dsCount][dsParam.TBL_ParameterInfo.NowValueColumn] =
                                        val.PadLeft(len * 2, '0');

                                    // Rows that have a parameter code and data type code "30" are
                                    // stored first and then passed to CheckEnableString; a false
                                    // result throws MSG_W713.
                                    if (rows[dsCount][dsParam.TBL_ParameterInfo.ParameterCodeColumn] != DBNull.Value
                                        && ((string)rows[dsCount][dsParam.TBL_ParameterInfo.DataTypeCodeColumn]).Equals("30")
                                        && !dataType.CheckEnableString(rows[dsCount]))
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage("MSG_W713", line.ToString()));
                                    }
                                    if (enableSafetyData)
                                        storeTimeAndVersion(rows[dsCount], fields, line);
                                }
                                add += len;
                                // The address of the row just filled, used to find following rows
                                // that share it.
                                int getadd = (int)rows[dsCount][dsParam.TBL_ParameterInfo.AddressColumn];
                                dsCount++;
                                // 続くアドレスデータに同一データをコピー（ファイルを運目的とする場合、内部DSに同データが存在する必要有り）
                                for (; dsCount < rows.Length && getadd.Equals(rows[dsCount][dsParam.TBL_ParameterInfo.AddressColumn]); dsCount++)
                                {
                                    rows[dsCount][dsParam.TBL_ParameterInfo.NowValueColumn] =
                                        rows[dsCount - 1][dsParam.TBL_ParameterInfo.NowValueColumn];
                                    rows[dsCount][dsParam.TBL_ParameterInfo.NowValueDisplayStringColumn] =
                                        rows[dsCount - 1][dsParam.TBL_ParameterInfo.NowValueDisplayStringColumn];
                                }
                            }
                        }
                        catch (SetupApplicationException ex)
                        {
                            // Message-coded errors are logged at debug level and rethrown
                            // unchanged.
                            LogManager.WriteDebugLog(ex);
                            throw;
                        }
                        catch (Exception ex)
                        {
                            // Any other failure, such as a hex parse error, an overflow or a cast
                            // from an unexpected column value, is logged as an error and reported
                            // as MSG_W707 with the current line number.
                            LogManager.WriteErrorLog(ex);
                            throw new SetupApplicationException(
                                MessageManager.GetMessage("MSG_W707", line.ToString()));
                        }
                    } // end if
                }
            }
            return;
        }

        /// <summary>
        /// パラメータデータを読み込みます。
        /// </summary>
        /// <param name="sr">読込ストリーム</param>
        /// <param name="bar">進行度バー</param>
        /// <param name="barvalue">全体進行度の増加値</param>
        /// <param name="dsParam">パラメータを保持するDS</param>
        /// <param name="ampInfo">型式情報</param>
        /// <param name="line">行数</param>
        private void ReadValue(StreamReader sr, FrmProcessBar bar, Int32 barvalue, DSParameter dsParam, AmpInfo ampInfo, ref int line)
        {
            string lineString = "";
            int dsCount = 0;
            // Parameter rows are those with area 1 or with a group ID, ordered by address; Save
            // writes this section with the same filter and address order.
            DSParameter.TBL_ParameterInfoRow[] rows =
                dsParam.TBL_ParameterInfo.Select(
                    dsParam.TBL_ParameterInfo.AreaKbnColumn.ColumnName + "=1 Or (" + dsParam.TBL_ParameterInfo.GroupIDColumn + " not is null)",
                    dsParam.TBL_ParameterInfo.AddressColumn.ColumnName) as DSParameter.TBL_ParameterInfoRow[];
            
            DataTypeText dataType = new DataTypeText();
            int barup = 0;
            // With no matching rows the step size is Int32.MaxValue, so the bar is never stepped
            // inside the loop and LoadParameter's final raise does all the progress.
            if (rows.Length < 1)
            {
                barup = Int32.MaxValue;
            }
            else
            {
                // Lines per bar step: 200 rows and a share of 10 give 20, so the bar rises by one
                // after every 20 data lines.
                barup = rows.Length / barvalue;
            }
            Int32 count = 0;
            // Address where the next special-model line must start; -1 until the first such line
            // has been read.
            int specialLastAdd = -1;
            // Unlike the key section there is no end marker: every remaining non-empty line is a
            // parameter line.
            while (sr.Peek() != -1)
            {
                lineString = sr.ReadLine();
                line++;
                if (lineString.Length > 0)
                {
                    // パラメータデータ
                    string[] fields = lineString.Split(new char[] { ',' });

                    // Same field-count rule as the key section: ten or more fields for
                    // safety-module models, otherwise exactly three or eight.
                    var enableSafetyData = ampInfo.IsSafetyModule;
                    if (enableSafetyData)
                    {
                        if (!(10 <= fields.Length))
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                    }
                    else
                    {
                        if (!(fields.Length == 3 || fields.Length == 8))
                            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W707", line.ToString()));
                    }

                    if (!fields[0].Trim().StartsWith(HEX_MARK) ||
                        !fields[1].Trim().StartsWith(HEX_MARK) ||
                        !fields[2].Trim().StartsWith(HEX_MARK))
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W711", line.ToString()));
                    }
                    try
                    {
                        // Parsed the same way as key lines: hex address and byte length without
                        // the 0x prefix.
                        int add = Int32.Parse(fields[0].Substring(2), System.Globalization.NumberStyles.HexNumber);
                        int len = Int32.Parse(fields[1].Substring(2), System.Globalization.NumberStyles.HexNumber);
                        string val = fields[2].Substring(2);
                        // データ長チェック
                        if (val.Length > len * 2)
                            throw new SetupApplicationException(
                                MessageManager.GetMessage("MSG_W710", line.ToString()));
                        // データ形式チェック
                        char[] val_ch = val.ToUpper().ToCharArray();
                        for (int jp = 0; jp < val_ch.Length; jp++)
                        {
                            switch (val_ch[jp])
                            {
                                case 'A':
                                case 'B':
                                case 'C':
                                case 'D':
                                case 'E':
                                case 'F':
                                case '0':
                                case '1':
                                case '2':
                                case '3':
                                case '4':
                                case '5':
                                case '6':
                                case '7':
                                case '8':
                                case '9':
                                    break;
                                default:
                                    // A plain Exception is thrown so the general catch below logs
                                    // it as an error and reports it as MSG_W707.
                                    throw new Exception("値の形式不正");
                            }
                        }

                        if (ampInfo.IsSpecialAmp)
                        {
                            // Special-model lines must be contiguous: after 0x000010 with length
                            // 0x02 the next line must start at 0x000012, else MSG_W712. The first
                            // line may start anywhere.
                            if (specialLastAdd >= 0 && specialLastAdd != add)
                                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W712", line.ToString()));
                            // 特殊AMPならそのまま格納
                            DSParameter.TBL_ParameterInfoRow dsrow =
                                dsParam.TBL_ParameterInfo.NewTBL_ParameterInfoRow();
                            dsrow[dsParam.TBL_ParameterInfo.AddressColumn] = add;
                            dsrow[dsParam.TBL_ParameterInfo.DataLenColumn] = len.ToString();
                            dsrow[dsParam.TBL_ParameterInfo.NowValueColumn] = val.PadLeft(len * 2, '0');
                            // New special-model rows get area 1, which puts them under the filter
                            // Save uses for the parameter section.
                            dsrow[dsParam.TBL_ParameterInfo.AreaKbnColumn] = 1;
                            if (enableSafetyData)
                                storeTimeAndVersion(dsrow, fields, line);
                            dsParam.TBL_ParameterInfo.Rows.Add(dsrow);
                            // Next expected address is this line's address plus its byte length.
                            specialLastAdd = add + len;
                        }
                        else
                        {
                            // Same strict in-order match as the key section: missing, extra or
                            // out-of-order addresses throw MSG_W708 and a length mismatch throws
                            // MSG_W709.
                            if (rows.Length <= dsCount
                                || (Int32)rows[dsCount][dsParam.TBL_ParameterInfo.AddressColumn] != add)
                            {
                                throw new SetupApplicationException(
                                    MessageManager.GetMessage("MSG_W708", line.ToString()));
                            }
                            else if (len != byte.Parse((string)rows[dsCount][dsParam.TBL_ParameterInfo.DataLenColumn]))
                            {
                                throw new SetupApplicationException(
                                    MessageManager.GetMessage("MSG_W709", line.ToString()));
                            }
                            else
                            {
                                rows[dsCount][dsParam.TBL_ParameterInfo.NowValueColumn] = val.PadLeft(len * 2, '0');

                                if (rows[dsCount][dsParam.TBL_ParameterInfo.ParameterCodeColumn] != DBNull.Value
                                    && ((string)rows[dsCount][dsParam.TBL_ParameterInfo.DataTypeCodeColumn]).Equals("30")
                                    && !dataType.CheckEnableString(rows[dsCount]))
                                {
                                    throw new SetupApplicationException(
                                        MessageManager.GetMessage("MSG_W713", line.ToString()));
                                }
                                if (enableSafetyData)
                                    storeTimeAndVersion(rows[dsCount], fields, line);
                            }
                            add += len;
                            int getadd = (int)rows[dsCount][dsParam.TBL_ParameterInfo.AddressColumn];
                            dsCount++;
                            // 続くアドレスデータに同一データをコピー（ファイルを運目的とする場合、内部DSに同データが存在する必要有り）
                            for (; dsCount < rows.Length && getadd.Equals(rows[dsCount][dsParam.TBL_ParameterInfo.AddressColumn]); dsCount++)
                            {
                                rows[dsCount][dsParam.TBL_ParameterInfo.NowValueColumn] =
                                    rows[dsCount - 1][dsParam.TBL_ParameterInfo.NowValueColumn];
                            }
                        }
                        // Every parameter line counts toward the next bar step, special-model
                        // lines included.
                        count++;
                        if (count >= barup)
                        {
                            bar.Value += 1;
                            count = 0;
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
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W707", line.ToString()));
                    }
                } // end if
            }
            return;
        }

        /// <summary>タイムスタンプ、更新時バージョン記録</summary>
        /// <param name="row">格納先行</param>
        /// <param name="fields">読込データ</param>
        private void storeTimeAndVersion(DSParameter.TBL_ParameterInfoRow row, string[] fields, int line)
        {
            // Returns only when there are at least ten fields; fewer throw MSG_W703 with the line
            // number.
            if (fields.Length < 9 || fields.Length < 10)
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", line.ToString()));

            var stampHexString = fields[8];
            // The timestamp field is checked without trimming, so a leading space fails the 0x
            // check and throws MSG_W711.
            if (!stampHexString.StartsWith(HEX_MARK))
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W711", line.ToString()));

            // Hex digits after the prefix; more than sixteen overflow UInt64 and the exception
            // reaches the caller's general catch, which reports MSG_W707.
            var timestamp = UInt64.Parse(stampHexString.Substring(HEX_MARK.Length), System.Globalization.NumberStyles.HexNumber);
            row.TimeStamp = timestamp;
            // The version text is stored exactly as read, including any surrounding spaces.
            row.SetupVersion = fields[9];
        }
        

        /// <summary>
        /// ファイルを保存します。
        /// </summary>
        /// <param name="bar">進行度バー</param>
        /// <param name="barupcount">進行度バーの増分</param>
        /// <param name="ds">パラメータデータセット</param>
        /// <param name="axis">軸名</param>
        public void Save(FrmProcessBar bar, Int32 barupcount, DSParameter ds, string axis)
        {
            // Model flags come from the current AmpID, so it must be set, by LoadFileInfo or the
            // property, before this call.
            var ampInfo = createAmpInfoFromDb(this.AmpID);
            Save(bar, barupcount, ds, axis, ampInfo);
        }
        /// <summary>
        /// ファイルを保存します。
        /// </summary>
        /// <param name="bar">進行度バー</param>
        /// <param name="barupcount">進行度バーの増分</param>
        /// <param name="ds">パラメータデータセット</param>
        /// <param name="axis">軸名</param>
        /// <param name="ampInfo">型式情報</param>
        public void Save(FrmProcessBar bar, Int32 barupcount, DSParameter ds, string axis, AmpInfo ampInfo)
        {
            // Checked before anything is written, so a missing model leaves the output file empty.
            if (ampInfo == null)
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W702"));

            // ヘッダを出力
            this.sw.WriteLine("FILE_KBN:" + SystemConstant.FILE_KBN.Parameter.ToString());

            // ファイル情報を出力
            this.sw.WriteLine(FILE_INFO);
            // The axis comes from the argument, not from the Axis property.
            this.sw.WriteLine("Axis=" + axis);
            this.sw.WriteLine("Name=" + this.strName);
            // Written with the current culture, matching the DateTime.Parse used when reading.
            this.sw.WriteLine("Date=" + this.dtDate.ToString());
            this.sw.WriteLine("AmpID=" + this.strAmpID);
            this.sw.WriteLine("AmpType=" + this.strAmpType);
            this.sw.WriteLine("MotorType=" + this.strMotorType);
            this.sw.WriteLine("SoftVer=" + this.strSoftVer);
            this.sw.WriteLine("ModuleVer=" + this.strModuleVer);
            this.sw.WriteLine("SetupVer=" + this.strSetupVer);
            this.sw.WriteLine("DBVer=" + this.strDBVer);
            this.sw.WriteLine("Var1Figure=" + this.bVar1Figure);
            this.sw.WriteLine("Var1Unit=" + this.strVar1Unit);
            this.sw.WriteLine("Var2Figure=" + this.bVar2Figure);
            this.sw.WriteLine("Var2Unit=" + this.strVar2Unit);

            // キーパラメータ区分行
            this.sw.WriteLine(KEYPARAMETER);
            // キーパラメータデータ
            DataRow[] rows =
                ds.TBL_ParameterInfo.Select(
                    "(" + ds.TBL_ParameterInfo.AreaKbnColumn.ColumnName + " In (2,3)" +
                    " And " + ds.TBL_ParameterInfo.DummyAddressColumn.ColumnName + " IS NOT NULL)",
                    ds.TBL_ParameterInfo.AddressColumn.ColumnName + " ASC");
            // Holds the six-digit hex address last written. Rows are sorted by address, so rows
            // sharing an address are adjacent and only the first of them is written; the loader
            // copies that value back to the others.
            string prevadd = "";
            for (int jp = 0; jp < rows.Length; jp++)
            {
                DSParameter.TBL_ParameterInfoRow curRow = (DSParameter.TBL_ParameterInfoRow)rows[jp];
                if (!prevadd.Equals(curRow.Address.ToString("X6")))
                {
                    prevadd = curRow.Address.ToString("X6");
                    WriteData(curRow, ds, ampInfo.IsSafetyModule);
                }
            }

            // パラメータ区分行
            this.sw.WriteLine(PARAMETER);
            // Same filter as ReadValue, ordered by address and then group ID, so within a shared
            // address the row with the lowest group ID is written.
            rows =
                ds.TBL_ParameterInfo.Select(
                    ds.TBL_ParameterInfo.AreaKbnColumn.ColumnName + "=1 Or (" + ds.TBL_ParameterInfo.GroupIDColumn + " not is null)",
                    ds.TBL_ParameterInfo.AddressColumn.ColumnName + " ASC," + ds.TBL_ParameterInfo.GroupIDColumn.ColumnName + " ASC");
            // Ceiling division: 25 rows and 10 bar steps give 2 remainder 5, so one step per 3
            // written lines.
            Int32 barup = rows.Length / barupcount;
            if (rows.Length % barupcount != 0) barup++;
            Int32 count = 0;
            for (int i = 0; i < rows.Length; i++)
            {
                DSParameter.TBL_ParameterInfoRow curRow = (DSParameter.TBL_ParameterInfoRow)rows[i];
                if (!prevadd.Equals(curRow.Address.ToString("X6")))
                {
                    prevadd = curRow.Address.ToString("X6");
                    WriteData(curRow, ds, ampInfo.IsSafetyModule);
                    count++;
                    if (count >= barup)
                    {
                        bar.Value += 1;
                        // Tracks the steps still owed. The rounded-up step size means at most
                        // barupcount steps happen in the loop.
                        barupcount--;
                        count = 0;
                    }
                }
            }
            // Adds the steps not yet made, so the bar rises by exactly the barupcount passed in;
            // with 25 written rows and 10 steps, 8 steps happen in the loop and 2 are added here.
            bar.Value += barupcount;
        }

        #endregion

        #region プライベートメソッド -----------------------------------------------

        /// <summary>
        /// ファイルにデータを出力します。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="ds">出力するフロントデータをマージするために使用します。</param>
        /// <param name="withTimes">タイムスタンプ書き込みフラグ</param>
        private void WriteData(DSParameter.TBL_ParameterInfoRow row, DSParameter ds, bool withTimes)
        {
            // Writes the fields in the order the readers check them: address as six hex digits,
            // then length as two.
            sw.Write(HEX_MARK + row.Address.ToString("X6") + ",");
            // DataLen is stored as a decimal string; "2" is written as 0x02.
            sw.Write(HEX_MARK + Byte.Parse(row.DataLen).ToString("X2") + ",");
            // A value entered by the user, when present, takes precedence over the current value,
            // so pending edits are saved without being applied to NowValue first.
            if (IsEmpty(row[ds.TBL_ParameterInfo.InputValueColumn.ColumnName]))
            {
                sw.Write(HEX_MARK + row.NowValue);
            }
            else
            {
                sw.Write(HEX_MARK + row.InputValue);
            }
            sw.Write(",");
            // Rows without a parameter code are written as RESERVE DATA, with 0x0000 for both
            // level and code.
            if (row.IsParameterCodeNull())
            {
                sw.Write("RESERVE DATA");
            }
            else
            {
                sw.Write(row.Symbol);
            }
            sw.Write(",");
            sw.Write(HEX_MARK + row.DataTypeCode);
            sw.Write(",");
            if (row.IsParameterCodeNull())
            {
                sw.Write("0x0000");
            }
            else
            {
                if (!row.IsParameterLevelNull())
                {
                    // Level text is left-padded with zeros to four characters behind the prefix.
                    sw.Write(HEX_MARK + row.ParameterLevel.PadLeft(4, '0'));
                }
            }
            sw.Write(",");
            if (row.IsParameterCodeNull())
            {
                sw.Write("0x0000");
            }
            else
            {
                // The code is parsed as Int16 and written as four hex digits: "300" gives 0x012C.
                sw.Write(HEX_MARK
                    + Int16.Parse(row.ParameterCode).ToString("X4"));
            }
            sw.Write(",");
            if (row.IsCheckPropertyNull())
            {
                // With no check property the field is written as 0, so every line without times
                // has exactly the eight fields the readers accept.
                sw.Write("0");
            }
            else
            {
                sw.Write((int)row.CheckProperty);
            }

            // Safety-module models add timestamp and version as fields nine and ten, read back by
            // storeTimeAndVersion; missing values fall back to the defaults above.
            if (withTimes)
            {
                UInt64 stamp = row.IsTimeStampNull() ? Default_Timestamp : row.TimeStamp;
                sw.Write("," + HEX_MARK + stamp.ToString("X16"));
                var version = row.IsSetupVersionNull() ? Default_SetupVersion : row.SetupVersion;
                sw.Write("," + version);
            }

            sw.WriteLine();
        }

        /// <summary>
        /// 引数の値が未入力かどうか判定します。
        /// </summary>
        /// <param name="obj">値</param>
        /// <returns>判定結果</returns>
        private bool IsEmpty(object obj)
        {
            // Null, DBNull and a zero-length string count as not entered; any other value is cast
            // to string, so a column of another type makes this throw InvalidCastException.
            if (obj == null || obj == DBNull.Value || ((string)obj).Length < 1)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region IDispose

        /// <summary>
        /// 使用しているリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // ストリームを閉じる
            Close();
        }

        #endregion

        #region プライベートメソッド -----------------------------------------------
        /// <summary>
        /// 型式IDから型式情報を取得する。
        /// </summary>
        /// <param name="ampId">8桁AMPID</param>
        /// <exception cref="SetupApplicationException">エラー時</exception>
        /// <returns>型式情報</returns>
        private AmpInfo createAmpInfoFromDb(string ampId)
        {
            // Any exception from either lookup is wrapped as MSG_W702 with the original as its
            // inner exception.
            try
            {
                return new AmpInfo()
                {
                    IsSpecialAmp = ApplicationSettingsManager.Instance.IsExtraAmpList(ampId),
                    IsSafetyModule = SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressDataTable.InstantLoad_IsSupportSafetyModule(ampId),
                };
            }
            catch (Exception e)
            {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W702"), e);
            }
        }

        #endregion
    }
}
