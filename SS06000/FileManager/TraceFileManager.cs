/*
 * Reads and writes a sectioned CSV trace file made of a file-kind line followed by the [FileInfo],
 * [AxisInfo], [TraceConditionInfo], [WindowSettings], [MeasureInfo] and [BufferPointInfo]
 * sections, in that order. Open creates either a reader or a writer. The full ReadFileInfo
 * overload passes that one StreamReader and a shared line counter through one private reader per
 * section. Each reader consumes lines up to and including the header of the next section, so the
 * calls must run in file order. Parsed values go into caller-supplied tables and hashtables, into
 * this object's window, cursor and file-info fields, and into public snapshot fields. Channel
 * selections are then checked against amp tables loaded through SS06000MDBMng and cached per amp
 * ID, while Save writes the same sections back and Close or Dispose releases the open stream.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;
using static CalvaVik.SetupSystem.SS06000.Util.SS06000ConstVal;
using static CalvaVik.SetupSystem.SS00000.SystemConstant;


namespace CalvaVik.SetupSystem.SS06000.FileManager
{
    /// <summary>
    /// Holds one file stream at a time, plus the window, cursor and file-info values parsed from it
    /// or written to it. The file_kbn field, set while reading, decides the channel counts and
    /// which keys are read or written throughout the class.
    /// </summary>
    public class TraceFileManager : IDisposable
    {
        #region 定数

        /// <summary>
        /// Section headers are matched as the first CSV value of a line. Each reader stops once it
        /// meets the header of the section that follows its own, so renaming a header affects both
        /// the writer and the reader of the section before it.
        /// </summary>
        private const string SECTION_FILE_INFO                  = "[FileInfo]";
        private const string KEY_DATE                           = "Date";
        private const string KEY_SETUP_VER                      = "SetupVer";
        private const string KEY_DB_VER                         = "DBVer";

        private const string SECTION_AXIS_INFO                  = "[AxisInfo]";

        private const string SECTION_TRACE_CONDITION_INFO       = "[TraceConditionInfo]";
        private const string KEY_TRACE_MODE                     = "TraceMode";
        private const string KEY_SAMPLING_CYCLE_TIME            = "SamplingCycleTime";
        private const string KEY_TRIGGER_MODE                   = "TriggerMode";
        private const string KEY_TRIGGER_CH                     = "TriggerCH";
        private const string KEY_TRIGGER_SLOPE                  = "TriggerSlope";
        private const string KEY_TRIGGER_INDEX                  = "TriggerIndex";
        private const string KEY_TRIGGER_LEVEL                  = "TriggerLevel";
        private const string KEY_CONTINUOUS_AUTO_MODE           = "ContinuousAutoMode";
        /// <summary>
        /// Channel keys are formatted with a one-based channel number. Readers match only the part
        /// before {0} and take the channel number from a single character, so only channel numbers
        /// 1 to 9 can round-trip.
        /// </summary>
        private const string KEY_Analog_CH                      = "Analog-CH{0}";
        private const string KEY_DIGITAL_CH                     = "Digital-CH{0}";

        private const string SECTION_WINDOW_SETTINGS            = "[WindowSettings]";
        private const string KEY_WINDOW_WIDTH                   = "WindowWidth";
        private const string KEY_WINDOW_HEIGHT                  = "WindowHeight";
        private const string KEY_SCALE_WIDTH                    = "ScaleWidth";
        private const string KEY_GRAPH_LOCATION_X               = "GraphLocationX";
        private const string KEY_GRAPH_LOCATION_Y               = "GraphLocationY";
        private const string KEY_TIME_RANGE                     = "TimeRange";
        private const string KEY_SCALE_CH                       = "ScaleCH";
        private const string KEY_T_CURSOR_ON                    = "tCursorOn";
        private const string KEY_T1_POINT                       = "t1Point";
        private const string KEY_T2_POINT                       = "t2Point";
        private const string KEY_T1_COLOR                       = "t1Color";
        private const string KEY_T2_COLOR                       = "t2Color";
        private const string KEY_V_CURSOR_ON                    = "vCursorOn";
        private const string KEY_V1_POINT                       = "v1Point";
        private const string KEY_V2_POINT                       = "v2Point";
        private const string KEY_V1_COLOR                       = "v1Color";
        private const string KEY_V2_COLOR                       = "v2Color";
        private const string KEY_OVERLAP_WAVEFORM               = "OverlapWaveform";
        private const string KEY_ACTIVE_TRACE                   = "ActiveTrace";
        /// <summary>
        /// Per-channel window keys. ReadWindowSettingsInfo_AnalogCh dispatches analog keys on their
        /// ending (RangeMode, Range, Offset or Visible); the digital key is handled only when it
        /// ends in Visible.
        /// </summary>
        private const string KEY_Analog_RANGE_MODE              = "Analog-CH{0}-RangeMode";
        private const string KEY_Analog_RANGE                   = "Analog-CH{0}-Range";
        private const string KEY_Analog_OFFSET                  = "Analog-CH{0}-Offset";
        private const string KEY_Analog_VISIBLE                 = "Analog-CH{0}-Visible";
        private const string KEY_Digital_VISIBLE                = "Digital-CH{0}-Visible";

        private const string SECTION_MEASURE_INFO               = "[MeasureInfo]";
        /// <summary>
        /// Measurement headers are written with a two-digit index such as No-00. ReadMeasureInfo
        /// expects them in unbroken order starting at No-00, and ReadBufferPointInfo reads the last
        /// two characters back as a number.
        /// </summary>
        private const string KEY_NUMBER_INDEX                   = "No-{0}";

        private const string SECTION_BUFFER_POINT_INFO          = "[BufferPointInfo]";
        /// <summary>
        /// Column headers of the buffer section. The first column holds the point number, and each
        /// channel column ends in its one-based channel digit, which ReadBufferPointInfo reads
        /// back.
        /// </summary>
        private const string HEADER_INDEX                       = "Point";
        private const string HEADER_Analog_CH                   = "A_CH{0}";
        private const string HEADER_DIGITAL_CH                  = "D_CH{0}";

        /// <summary>
        /// Written before hexadecimal values such as axis numbers and channel values, and removed
        /// again with Replace when they are read.
        /// </summary>
        private const string HEX_MARK                           = "0x";
        private const string HEADER_CH                          = "CH";

        private const string DELIMITER                          = ",";
        private const char DELIMITER_CHAR                       = ',';


        #endregion

        #region プロパティ

        /// <summary>
        /// Two cursor pairs per instance, T and V, each with an on flag, two positions and two
        /// colors. Positions start at -1 and colors at Color.Empty until a file or a caller sets
        /// them. The arrays are exposed directly, so callers change their elements in place.
        /// </summary>
        public class CursorInfo
        {
            private bool propTEnable;
            public bool TEnable
            {
                get { return propTEnable; }
                set { propTEnable = value; }
            }

            private bool propVEnable;
            public bool VEnable
            {
                get { return propVEnable; }
                set { propVEnable = value; }
            }

            /// <summary>
            /// Index 0 and index 1 are the first and second cursor of the pair.
            /// </summary>
            private int[] propTPositions = new int[] {-1, -1};
            public int[] TPositions { get { return propTPositions; } }

            private int[] propVPositions = new int[] {-1, -1};
            public int[] VPositions { get { return propVPositions; } }

            private Color[] propTColors = new Color[] {Color.Empty, Color.Empty};
            public Color[] TColors { get { return propTColors; } }

            private Color[] propVColors = new Color[] {Color.Empty, Color.Empty};
            public Color[] VColors { get { return propVColors; } }
        }

        /// <summary>
        /// 年月日
        /// </summary>
        private string strDate = null;
        public string Date
        {
            get { return strDate; }
            set { strDate = value; }
        }

        /// <summary>
        /// Setup Version
        /// </summary>
        private string strSetupVer = null;
        public string SetupVersion
        {
            get { return strSetupVer; }
            set { strSetupVer = value; }
        }

        /// <summary>
        /// DB Version
        /// </summary>
        private string strDBVer = null;
        public string DatabaseVersion
        {
            get { return strDBVer; }
            set { strDBVer = value; }
        }

        /// <summary>
        /// ReadFileKbn sets this from the isTrace flag, and CheckTraceData forces it to trace. It
        /// selects six analog and four digital channels for trace files and three of each
        /// otherwise. It also decides how many values the SamplingCycleTime line must carry.
        /// </summary>
        private FILE_KBN file_kbn = FILE_KBN.OperationTrace;
        /// <summary>
        /// Cache of amp tables keyed by amp ID. Each entry is a Hashtable holding the TBL_500 table
        /// under key 500 and the EXT_TBL_400 table under key 400. The cache lives as long as this
        /// instance, so several channels on the same amp read the tables only once.
        /// </summary>
        private Hashtable hashAmp = new Hashtable();

        /// <summary>
        /// ウィンドウ幅
        /// </summary>
        private int iWindowWidth = -1;
        /// <summary>
        /// Window size and scale width start at -1. ReadWindowSettingsInfo overwrites them only
        /// when their keys appear, so values from an earlier read or set by a caller remain when a
        /// file leaves a key out.
        /// </summary>
        public int WindowWidth
        {
            get { return iWindowWidth; }
            set { iWindowWidth = value; }
        }

        /// <summary>
        /// ウィンドウ高さ
        /// </summary>
        private int iWindowHeight = -1;
        public int WindowHeight
        {
            get { return iWindowHeight; }
            set { iWindowHeight = value; }
        }

        /// <summary>
        /// スケール幅
        /// </summary>
        private int iScaleWidth = -1;
        public int ScaleWidth
        {
            get { return iScaleWidth; }
            set { iScaleWidth = value; }
        }

        /// <summary>
        /// グラフ表示レンジ X軸の左端
        /// </summary>
        private decimal decGraphLocaltionX = -1;
        /// <summary>
        /// Read and written as plain decimals with Convert.ToDecimal and ToString, so the text
        /// follows the current culture's number format on both sides.
        /// </summary>
        public decimal GraphLocaltionX
        {
            get { return decGraphLocaltionX; }
            set { decGraphLocaltionX = value; }
        }

        /// <summary>
        /// グラフ表示レンジ X軸の右端
        /// </summary>
        private decimal decGraphLocaltionY = -1;
        public decimal GraphLocaltionY
        {
            get { return decGraphLocaltionY; }
            set { decGraphLocaltionY = value; }
        }

        /// <summary>
        /// 時間レンジ
        /// </summary>
        private decimal decTimeRange = -1;
        public decimal TimeRange
        {
            get { return decTimeRange; }
            set { decTimeRange = value; }
        }

        /// <summary>
        /// 基準チャネル(Y軸固定用)
        /// </summary>
        private byte bScaleCH = 0;
        /// <summary>
        /// Stored as a byte, so Convert.ToByte throws on a file value outside 0 to 255.
        /// </summary>
        public byte ScaleCH
        {
            get { return bScaleCH; }
            set { bScaleCH = value; }
        }

        /// <summary>
        /// Exactly two cursor sets. The T and V properties below all read and write set 0, while
        /// Save and the suffixed keys in ReadWindowSettingsInfo_CursorInfo reach both sets by
        /// index.
        /// </summary>
        private CursorInfo[] cursorInfos = new CursorInfo[] {new CursorInfo(), new CursorInfo()};

        /// <summary>
        /// T1カーソル
        /// </summary>
        public bool TCursorOn
        {
            // TCursorOn through V2Point act on cursor set 0 only.
            get { return cursorInfos[0].TEnable; }
            set { cursorInfos[0].TEnable = value; }
        }

        /// <summary>
        /// T1ポイント
        /// </summary>
        public int T1Point
        {
            get { return cursorInfos[0].TPositions[0]; }
            set { cursorInfos[0].TPositions[0] = value; }
        }

        /// <summary>
        /// T2ポイント
        /// </summary>
        public int T2Point
        {
            get { return cursorInfos[0].TPositions[1]; }
            set { cursorInfos[0].TPositions[1] = value; }
        }

        /// <summary>
        /// V1カーソル
        /// </summary>
        public bool VCursorOn
        {
            get { return cursorInfos[0].VEnable; }
            set { cursorInfos[0].VEnable = value; }
        }

        /// <summary>
        /// V1ポイント
        /// </summary>
        public int V1Point
        {
            get { return cursorInfos[0].VPositions[0]; }
            set { cursorInfos[0].VPositions[0] = value; }
        }

        /// <summary>
        /// V2ポイント
        /// </summary>
        public int V2Point
        {
            get { return cursorInfos[0].VPositions[1]; }
            set { cursorInfos[0].VPositions[1] = value; }
        }

        /// <summary>
        /// Returns the live array rather than a copy, so changes made through it show up in Save
        /// and in the indexed properties.
        /// </summary>
        public CursorInfo[] Cursors
        {
            get { return cursorInfos; }
        }

        /// <summary>
        /// 波形の重ね合わせ
        /// </summary>
        private bool overlapWaveform = false;
        public bool OverlapWaveform
        {
            get { return overlapWaveform; }
            set { overlapWaveform = value; }
        }

        /// <summary>
        /// Activeトレース番号
        /// </summary>
        private int iActiveTrace = -1;
        /// <summary>
        /// Written only for trace files; it stays -1 until a file or a caller sets it.
        /// </summary>
        public int ActiveTrace
        {
            get { return iActiveTrace; }
            set { iActiveTrace = value; }
        }
        #endregion

        #region メンバ変数

        // ファイル入力用
        private StreamReader sr = null;
        // ファイル出力用
        private StreamWriter sw = null;

        /// <summary>
        /// Snapshot of the last successful read or save. The full ReadFileInfo resets these fields,
        /// fills them when every section parses, and nulls them all again if any step throws. Save
        /// refills them from what it wrote. The tables are copies, so later edits to the caller's
        /// tables do not reach them.
        /// </summary>
        public ClsTraceInfo _clsTraceInfo = null;
        public DSTraceInfo.AxisInfoDataTable _tblAxisInfo = null;
        public DSTraceInfo.ChannelSelectDataTable _tblCHSel = null;
        public DSTraceInfo.ChannelInfoDataTable _tblCHInfo = null;
        public DSTraceInfo.MeasureCommentDataTable _tblMeasureComment = null;
        /// <summary>
        /// Per-channel buffer data kept beside the caller's hashtables. ReadBufferPointInfo builds
        /// these with the same keys and adds the same parsed values to both.
        /// </summary>
        public Hashtable _hashAlg = null;
        public Hashtable _hashDtl = null;

        #endregion


        #region メソッド

        #region ファイル入出力

        /// <summary>
        /// ファイルをオープンする
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="enc">エンコード</param>
        /// <param name="isRead">読み込みの場合、true</param>
        public void Open(string path, Encoding enc, bool isRead)
        {
            // Each call creates only one of the two streams. ReadFileInfo needs an earlier Open
            // with isRead true, and Save needs one with isRead false. The writer overwrites an
            // existing file rather than appending.
            if (isRead)
                sr = new StreamReader(path, enc);
            else
                sw = new StreamWriter(path, false, enc);
        }

        /// <summary>
        /// ファイルをクローズする
        /// </summary>
        public void Close()
        {
            // StreamReaderを閉じる
            try
            {
                // Each stream closes in its own try block, so a failure while closing the reader
                // still lets the writer close. Errors are discarded, and a field stays set when
                // its Close throws.
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
            }
            catch { }

            // StreamWriterを閉じる
            try
            {
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
            }
            catch { }
        }


        /// <summary>
        /// Reads only the file-kind line and the first three sections, stopping once the
        /// [WindowSettings] header is consumed. The trace condition mirror is a fresh ClsTraceInfo
        /// that is dropped afterwards, and the snapshot fields are left untouched.
        /// </summary>
        public void ReadFileInfo(ClsTraceInfo clsTraceInfo, DSTraceInfo.AxisInfoDataTable tblAxisInfo
                , DSTraceInfo.ChannelSelectDataTable tblCHSel, bool isTrace)
        {
            // Counts physical lines, blank ones included, so error messages can report the line
            // where parsing failed. Every section reader advances it through ref.
            int line = 0;

            ReadFileKbn(sr, ref line, isTrace);
            ReadFileInfo(sr, ref line);
            ReadAxisInfo(tblAxisInfo, sr, ref line);
            ReadTraceConditionInfo(clsTraceInfo, tblAxisInfo, tblCHSel, sr, ref line, new ClsTraceInfo());
        }

        /// <summary>
        /// ファイルを読み込む
        /// </summary>
        /// <param name="clsTraceInfo">トレース設定クラス</param>
        /// <param name="tblAxisInfo"></param>
        /// <param name="tblCHSel"></param>
        /// <param name="isTrace">トレース機能の場合、true</param>
        public void ReadFileInfo(ClsTraceInfo clsTraceInfo, DSTraceInfo.AxisInfoDataTable tblAxisInfo
            , DSTraceInfo.ChannelSelectDataTable tblCHSel, DSTraceInfo.ChannelInfoDataTable tblCHInfo
            , DSTraceInfo.MeasureCommentDataTable tblMeasureComment, ref Hashtable hashAnalog
            , ref Hashtable hashDigital, bool isTrace)
        {
            // Runs every section reader in file order on the shared stream, then copies the filled
            // tables into the snapshot fields. ReadTraceConditionInfo writes into both the
            // caller's clsTraceInfo and the new _clsTraceInfo, so the snapshot holds the same
            // condition values.
            int line = 0;
            _clsTraceInfo = new ClsTraceInfo();
            _tblAxisInfo = null;
            _tblCHSel = null;
            _tblCHInfo = null;
            _tblMeasureComment = null;
            _hashAlg = null;
            _hashDtl = null;
            // Any exception, whether application-level or not, clears every snapshot field before
            // it is rethrown, so a failed read leaves no half-filled snapshot. The caller's tables
            // may already hold partial data at that point.
            try
            {
                ReadFileKbn(sr, ref line, isTrace);
                ReadFileInfo(sr, ref line);
                ReadAxisInfo(tblAxisInfo, sr, ref line);
                ReadTraceConditionInfo(clsTraceInfo, tblAxisInfo, tblCHSel, sr, ref line, _clsTraceInfo);

                // ReadWindowSettingsInfo raises this to 1 when any channel Visible key is present.
                // ReadBufferPointInfo then keeps those visibility flags instead of deriving them
                // from which channels have buffer columns.
                byte version = 0;

                ReadWindowSettingsInfo(tblCHInfo, sr, ref line, ref version);
                ReadMeasureInfo(tblMeasureComment, sr, ref line);
                // Upper bound on the point numbers read from the buffer section. It is a fixed
                // scroll count unless the file is a trace file, in which case the trace mode just
                // read decides it. ReadFileKbn has already set file_kbn at this point.
                int iBufferPointLen = SS06000ConstVal.BufferlingPointScroll; // バッファ点の個数
                if (file_kbn == FILE_KBN.OperationTrace)
                    iBufferPointLen = (int)clsTraceInfo.TraceMode.GetBufferingPoints(); // バッファ点の個数
                ReadBufferPointInfo(iBufferPointLen, tblCHInfo, ref hashAnalog, ref hashDigital, sr, ref line, version);

                // The copies are taken only after all sections have parsed. _hashAlg and _hashDtl
                // were already filled inside ReadBufferPointInfo.
                _tblAxisInfo = (DSTraceInfo.AxisInfoDataTable)tblAxisInfo.Copy();
                _tblCHSel = (DSTraceInfo.ChannelSelectDataTable)tblCHSel.Copy();
                _tblCHInfo = (DSTraceInfo.ChannelInfoDataTable)tblCHInfo.Copy();
                _tblMeasureComment = (DSTraceInfo.MeasureCommentDataTable)tblMeasureComment.Copy();
            }
            catch (SetupApplicationException)
            {
                _clsTraceInfo = null;
                _tblAxisInfo = null;
                _tblCHSel = null;
                _tblCHInfo = null;
                _tblMeasureComment = null;
                _hashAlg = null;
                _hashDtl = null;
                throw;
            }
            catch (Exception)
            {
                _clsTraceInfo = null;
                _tblAxisInfo = null;
                _tblCHSel = null;
                _tblCHInfo = null;
                _tblMeasureComment = null;
                _hashAlg = null;
                _hashDtl = null;
                throw;
            }
        }

        /// <summary>
        /// ファイル区分のファイルを読み込む
        /// </summary>
        private void ReadFileKbn(StreamReader sr, ref int line, bool isTrace)
        {
            // Resets file_kbn from isTrace on every read. The expected first value is therefore
            // FILE_KBN:OperationTrace for trace reads and FILE_KBN:OperationScroll otherwise.
            string readLine = string.Empty;
            file_kbn = FILE_KBN.OperationTrace;
            if (!isTrace)
                file_kbn = FILE_KBN.OperationScroll;

            // Skips blank lines. Reaching the end of the stream before any non-blank line throws
            // MSG_W701, and so does a first value that names the other kind, for example a scroll
            // file read with isTrace true.
            while (true)
            {
                // 空行を値とは判断しないが、イテレーターだけは進める
                if (sr.Peek() == -1)
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
                // Every section reader trims each line before use, so indentation and trailing
                // spaces are ignored, and a line that is empty after trimming is only counted.
                readLine = sr.ReadLine().Trim();
                line++;

                if (readLine.Length >= 1)
                {
                    string[] vals = CsvUtils.SplitCsvValue(readLine);
                    if (!vals[0].Equals("FILE_KBN:" + file_kbn.ToString()))
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));

                    break;
                }
            }
        }

        /// <summary>
        /// The first non-blank line must be the [FileInfo] header. Key/value lines follow until the
        /// [AxisInfo] header, which is consumed here.
        /// </summary>
        private void ReadFileInfo(System.IO.StreamReader sr, ref int line)
        {
            // Cleared first so that a repeated key shows up as a non-null value. This also makes
            // keys missing from the file end up as empty strings below instead of keeping values
            // from an earlier read.
            strDate = null;
            strSetupVer = null;
            strDBVer = null;

            string readLine = string.Empty;
            bool isFound = false;
            // FileInfo下の値だけ読み込む
            while (sr.Peek() != -1)
            {
                readLine = sr.ReadLine().Trim();
                line++;
                if (readLine.Length >= 1)
                {
                    string[] vals = CsvUtils.SplitCsvValue(readLine);
                    // Before the header is found, any line other than the header throws MSG_W703.
                    // Once it is found, each line needs a key and a value, and an unknown key also
                    // throws MSG_W703.
                    if (isFound)
                    {
                        if (vals[0].Equals(SECTION_AXIS_INFO))
                            break;
                        else if (vals.Length < 2)
                            throw new SetupApplicationException(
                                MessageManager.GetMessage("MSG_W703", line.ToString()));
                        else
                        {
                            // A repeated key, such as a second Date line, throws MSG_W704 with the
                            // line number, even when both values match.
                            bool twice = false;
                            switch (vals[0])
                            {
                                case KEY_DATE:
                                    if (strDate == null)
                                        strDate = vals[1];
                                    else
                                        twice = true;
                                    break;
                                case KEY_SETUP_VER:
                                    if (strSetupVer == null)
                                        strSetupVer = vals[1];
                                    else
                                        twice = true;
                                    break;
                                case KEY_DB_VER:
                                    if (strDBVer == null)
                                        strDBVer = vals[1];
                                    else
                                        twice = true;
                                    break;
                                default:
                                    throw new SetupApplicationException(
                                        MessageManager.GetMessage("MSG_W703", line.ToString()));
                            }

                            if (twice)
                                throw new SetupApplicationException(
                                    MessageManager.GetMessage("MSG_W704", line.ToString()));
                        }
                    }
                    else if (!vals[0].Equals(SECTION_FILE_INFO))
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", line.ToString()));
                    else
                        isFound = true;
                }
            }

            // 値がnullのやつは、空文字にしておく
            if (strDate == null)
                strDate = string.Empty;
            if (strSetupVer == null)
                strSetupVer = string.Empty;
            if (strDBVer == null)
                strDBVer = string.Empty;
        }

        /// <summary>
        /// Rebuilds the axis table from the [AxisInfo] lines until the [TraceConditionInfo] header,
        /// which is consumed here. An empty first value throws MSG_W705, and an axis number already
        /// found in the table throws MSG_W704.
        /// </summary>
        private void ReadAxisInfo(DSTraceInfo.AxisInfoDataTable tblAxisInfo,
            System.IO.StreamReader sr, ref int line)
        {
            tblAxisInfo.Rows.Clear();

            string readLine;
            // AxisInfo下の値だけ読み込む
            while (sr.Peek() != -1)
            {
                readLine = sr.ReadLine().Trim();
                line++;
                if (readLine.Length >= 1)
                {
                    string[] vals = CsvUtils.SplitCsvValue(readLine);
                    if (vals[0].Equals(SECTION_TRACE_CONDITION_INFO))
                        break;
                    else if (vals[0].Length == 0)
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705"));
                    else if (tblAxisInfo.SelectAxisInfoRow(vals[0]) != null)
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W704", line.ToString()));
                    else
                    {
                        // 8桁に拡張
                        if (vals[2].Length < 8)
                        {
                            // The third value is left-padded with zeros to eight characters, so
                            // 1A2B becomes 00001A2B. It must then be exactly eight hexadecimal
                            // characters, so a longer or non-hex value throws MSG_W707. A line
                            // with fewer than three values fails on this index access instead.
                            vals[2] = vals[2].PadLeft(8, '0');
                        }

                        if (vals[2].Length != 8 || !CommonUtil.IsHexString(vals[2]))
                            throw new SetupApplicationException(
                                MessageManager.GetMessage("MSG_W707", line.ToString()));

                        // Removes the 0x mark that Save writes before the axis number, before the
                        // row is stored.
                        vals[0] = vals[0].Replace(HEX_MARK, string.Empty);

                        // 軸名を復元する
                        try
                        {
                            // Reverses the Uri.EscapeDataString that Save applies, so names
                            // containing commas or other special characters survive the CSV. If
                            // unescaping throws, the raw text is kept.
                            vals[1] = Uri.UnescapeDataString(vals[1]);
                        }
                        catch { }

                        // Pads or cuts the values to the table's column count and turns missing
                        // entries into empty strings, so lines with fewer values than columns
                        // still fit Rows.Add.
                        vals = this.strsResize(vals, tblAxisInfo.Columns.Count);

                        for (var i = 0; i < vals.Length; i++)
                        {
                            vals[i] = vals[i].Trim();

                            // Empty Var1 and Var2 figure values become 0, so these two columns
                            // never receive an empty string. Save writes an empty value when they
                            // are null.
                            if (
                                    tblAxisInfo.Columns[i] == tblAxisInfo.Var1FigureColumn
                                    ||
                                    tblAxisInfo.Columns[i] == tblAxisInfo.Var2FigureColumn
                               )
                                if (vals[i].Length == 0)
                                    vals[i] = "0";
                        }

                        tblAxisInfo.Rows.Add(vals);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the [TraceConditionInfo] key lines into two ClsTraceInfo objects at once: the
        /// caller's and escTraceInfo, which becomes the snapshot in the full read. Channel lines go
        /// into tblCHSel, up to the [WindowSettings] header. The method then adds rows for the
        /// missing channels, validates, and derives the trigger buffer point.
        /// </summary>
        private void ReadTraceConditionInfo(ClsTraceInfo clsTraceInfo, DSTraceInfo.AxisInfoDataTable tblAxisInfo,
            DSTraceInfo.ChannelSelectDataTable tblCHSel, System.IO.StreamReader sr,
            ref int line, ClsTraceInfo escTraceInfo)
        {
            // The sampling values are zeroed so that CheckReadInfo below can tell when the
            // SamplingCycleTime line was missing.
            clsTraceInfo.SamplingCycle = 0;
            clsTraceInfo.SamplingStandard = 0;
            escTraceInfo.SamplingCycle = 0;
            escTraceInfo.SamplingStandard = 0;
            tblCHSel.Clear();

            string readLine = string.Empty;
            while (sr.Peek() != -1)
            {
                readLine = sr.ReadLine().Trim();
                line++;
                if (readLine.Length >= 1)
                {
                    string[] vals = CsvUtils.SplitCsvValue(readLine);
                    if (vals[0].Equals(SECTION_WINDOW_SETTINGS))
                        break;

                    bool err = false;
                    // A line with fewer than two values leaves the reading loop here, before the
                    // error check at the end of the loop body is reached. The remaining lines of
                    // the section are therefore not read by this method.
                    if (vals.Length < 2)
                    {
                        err = true;
                        break;
                    }
                    switch (vals[0])
                    {
                        case KEY_TRACE_MODE:
                            // Hex fields are stored without the 0x mark. The display name that
                            // Save writes after them as a third value is ignored.
                            clsTraceInfo.TraceModeHex = vals[1].Replace(HEX_MARK, string.Empty);
                            escTraceInfo.TraceModeHex = vals[1].Replace(HEX_MARK, string.Empty);
                            break;
                        case KEY_TRIGGER_MODE:
                            clsTraceInfo.TriggerModeHex = vals[1].Replace(HEX_MARK, string.Empty);
                            escTraceInfo.TriggerModeHex = vals[1].Replace(HEX_MARK, string.Empty);
                            break;
                        case KEY_CONTINUOUS_AUTO_MODE:
                            // Flags are written as 0 or 1. int.Parse followed by Convert.ToBoolean
                            // maps any non-zero number to true.
                            clsTraceInfo.ContinuousAutoMode = Convert.ToBoolean(int.Parse(vals[1]));
                            escTraceInfo.ContinuousAutoMode = clsTraceInfo.ContinuousAutoMode;
                            break;
                        case KEY_TRIGGER_CH:
                            clsTraceInfo.TriggerChHex = vals[1].Replace(HEX_MARK, string.Empty);
                            escTraceInfo.TriggerChHex = vals[1].Replace(HEX_MARK, string.Empty);
                            break;
                        case KEY_TRIGGER_LEVEL:
                            // Convert.ToDecimal and Convert.ToInt32 throw on malformed text. Those
                            // exceptions are not SetupApplicationException and reach the caller
                            // through the general catch.
                            clsTraceInfo.TriggerLevel = Convert.ToDecimal(vals[1]);
                            escTraceInfo.TriggerLevel = Convert.ToDecimal(vals[1]);
                            break;
                        case KEY_TRIGGER_SLOPE:
                            clsTraceInfo.TriggerSlopeHex = vals[1].Replace(HEX_MARK, string.Empty);
                            escTraceInfo.TriggerSlopeHex = vals[1].Replace(HEX_MARK, string.Empty);
                            break;
                        case KEY_TRIGGER_INDEX:
                            clsTraceInfo.TriggerIndex = Convert.ToInt32(vals[1]);
                            escTraceInfo.TriggerIndex = Convert.ToInt32(vals[1]);
                            break;
                        case KEY_SAMPLING_CYCLE_TIME:
                            // Trace files carry the cycle and a second value, and SamplingStandard
                            // is that value divided by the cycle. For example,
                            // SamplingCycleTime,4,0.5 gives cycle 4 and standard 0.125, and Save
                            // writes 4 * 0.125 = 0.5 back. Other files carry only the cycle. A
                            // missing value sets err, which throws MSG_W707.
                            if (file_kbn == FILE_KBN.OperationTrace)
                            {
                                if (vals.Length < 3)
                                    err = true;
                                else
                                {
                                    clsTraceInfo.SamplingCycle = Convert.ToUInt16(vals[1]);
                                    // A zero cycle makes this a floating-point division by zero
                                    // rather than an exception. CheckReadInfo then rejects the
                                    // zero cycle.
                                    clsTraceInfo.SamplingStandard = Convert.ToDouble(vals[2]) / clsTraceInfo.SamplingCycle;
                                    escTraceInfo.SamplingCycle = Convert.ToUInt16(vals[1]);
                                    escTraceInfo.SamplingStandard = Convert.ToDouble(vals[2]) / clsTraceInfo.SamplingCycle;
                                }
                            }
                            else
                            {
                                if (vals.Length < 2)
                                    err = true;
                                else
                                {
                                    clsTraceInfo.SamplingCycle = Convert.ToUInt16(vals[1]);
                                    escTraceInfo.SamplingCycle = Convert.ToUInt16(vals[1]);
                                }
                            }
                            break;
                        default:
                            // 読み込んだ値をチャネルに設定する
                            if (vals[0].StartsWith(string.Format(KEY_Analog_CH, string.Empty)))
                            {
                                // Analog lines are padded to seven values: key, axis, value, name,
                                // address, data type and point-under length. The channel id is the
                                // last key character minus one as two hex digits, so Analog-CH3
                                // becomes 02. The name in the fourth value is not read.
                                vals = strsResize(vals, 7);
                                var savedPointUnderLen = 0;
                                // An empty point-under length, which Save writes for channels
                                // whose value is not FF, stays 0.
                                if (0 < vals[6].Length)
                                    savedPointUnderLen = Convert.ToInt32(vals[6]);
                                tblCHSel.AddChannelSelectRow(
                                    (Convert.ToInt32(vals[0].Substring(vals[0].Length - 1)) - 1)
                                        .ToString("X2")
                                    , vals[1].Replace(HEX_MARK, string.Empty).ToUpper()
                                    , vals[2].Replace(HEX_MARK, string.Empty).ToUpper()
                                    , string.Empty // ValueTip
                                    , vals[4].Replace(HEX_MARK, string.Empty)
                                    , vals[5].Replace(HEX_MARK, string.Empty)
                                    , savedPointUnderLen
                          );
                            }
                            else if (vals[0].StartsWith(string.Format(KEY_DIGITAL_CH, string.Empty)))
                            {
                                // Digital lines are padded to six values. The id is the last key
                                // character plus 127 as hex, so Digital-CH1 becomes 80, and the
                                // point-under length is 0.
                                vals = strsResize(vals, 6);
                                tblCHSel.AddChannelSelectRow(
                                    (Convert.ToInt32(vals[0].Substring(vals[0].Length - 1)) + 127)
                                        .ToString("X2")
                                    , vals[1].Replace(HEX_MARK, string.Empty).ToUpper()
                                    , vals[2].Replace(HEX_MARK, string.Empty).ToUpper()
                                    , string.Empty // ValueTip
                                    , vals[4].Replace(HEX_MARK, string.Empty)
                                    , vals[5].Replace(HEX_MARK, string.Empty)
                                    , 0
                  );
                            }
                            else
                                throw new SetupApplicationException(
                                    MessageManager.GetMessage("MSG_W703", line.ToString()));
                            break;
                    }
                    if (err)
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W707", line.ToString()));
                }
            }

            // Channel counts per file kind: six analog and four digital for trace files, three of
            // each otherwise, the same counts used in ReadWindowSettingsInfo and
            // ReadBufferPointInfo. AddChannelSelectRowNoExists receives them after the file's own
            // channel lines are in.
            int iAnalog = 3;
            int iDigital = 3;
            if (file_kbn == FILE_KBN.OperationTrace)
            {
                iAnalog = 6;
                iDigital = 4;
            }
            tblCHSel.AddChannelSelectRowNoExists(iAnalog, iDigital);

            // 未設定のチェック
            CheckReadInfo(clsTraceInfo);
            // サーボの役割分担的チェック
            CheckReadInfo(tblCHSel, tblAxisInfo);

            // TriggerBufferPoint is the zero-based buffer position at the trigger percentage. The
            // product and the division are int arithmetic done before the cast to double. For
            // example, 1000 points at index 25 gives 1000 * 25 / 100 = 250, then 249. Index 0
            // gives -1, which is raised to 0 below.
            int iBufferPoint = (int)clsTraceInfo.TraceMode.GetBufferingPoints();
            int iIndex = (int)Math.Ceiling((double)(iBufferPoint * clsTraceInfo.TriggerIndex / 100)) - 1;
            if (iIndex < 0)
                iIndex = 0;
            clsTraceInfo.TriggerBufferPoint = (ushort)iIndex;
            escTraceInfo.TriggerBufferPoint = clsTraceInfo.TriggerBufferPoint;
        }

        /// <summary>
        /// ウィンドウ設定情報を読み込む
        /// </summary>
        private void ReadWindowSettingsInfo(DSTraceInfo.ChannelInfoDataTable tblCHInfo,
            System.IO.StreamReader sr, ref int line, ref byte version)
        {
            // version starts at 0 on each read and rises to 1 only inside the channel helpers,
            // when a Visible key appears. ClearAddChannelInfoRow receives the channel counts for
            // the file kind.
            version = 0;
            int iAnalog = 3;
            int iDigital = 3;
            if (file_kbn == FILE_KBN.OperationTrace)
            {
                iAnalog = 6;
                iDigital = 4;
            }
            tblCHInfo.ClearAddChannelInfoRow(iAnalog, iDigital);

            string readLine = string.Empty;
            while (sr.Peek() != -1)
            {
                readLine = sr.ReadLine().Trim();
                line++;
                if (readLine.Length >= 1)
                {
                    string[] vals = CsvUtils.SplitCsvValue(readLine);
                    if (vals[0].Equals(SECTION_MEASURE_INFO))
                        break;
                    else if (vals.Length < 2)
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W707", line.ToString()));


                    // Exact key names land in cursor set 0 and the plain fields. Keys that carry a
                    // set index, such as t1Point0, which Save writes, match none of these cases
                    // and go through the default branch instead.
                    switch (vals[0])
                    {
                        case KEY_WINDOW_WIDTH:
                            iWindowWidth = Convert.ToInt32(vals[1]);
                            break;
                        case KEY_WINDOW_HEIGHT:
                            iWindowHeight = Convert.ToInt32(vals[1]);
                            break;
                        case KEY_SCALE_WIDTH:
                            iScaleWidth = Convert.ToInt32(vals[1]);
                            break;
                        case KEY_GRAPH_LOCATION_X:
                            decGraphLocaltionX = Convert.ToDecimal(vals[1]);
                            break;
                        case KEY_GRAPH_LOCATION_Y:
                            decGraphLocaltionY = Convert.ToDecimal(vals[1]);
                            break;
                        case KEY_TIME_RANGE:
                            decTimeRange = Convert.ToDecimal(vals[1]);
                            break;
                        case KEY_SCALE_CH:
                            bScaleCH = Convert.ToByte(vals[1]);
                            break;
                        // Flags here are 0/1 numbers.
                        case KEY_T_CURSOR_ON:
                            cursorInfos[0].TEnable = Convert.ToBoolean(int.Parse(vals[1]));
                            break;
                        case KEY_T1_POINT:
                            cursorInfos[0].TPositions[0] = Convert.ToInt32(vals[1]);
                            break;
                        case KEY_T2_POINT:
                            cursorInfos[0].TPositions[1] = Convert.ToInt32(vals[1]);
                            break;
                        case KEY_T1_COLOR:
                            // Unsuffixed color keys are parsed as decimal ARGB numbers. The
                            // suffixed keys handled in ReadWindowSettingsInfo_CursorInfo are
                            // parsed as hex instead, matching Save's X8 output.
                            cursorInfos[0].TColors[0] = Color.FromArgb(Convert.ToInt32(vals[1]));
                            break;
                        case KEY_T2_COLOR:
                            cursorInfos[0].TColors[1] = Color.FromArgb(Convert.ToInt32(vals[1]));
                            break;
                        case KEY_V_CURSOR_ON:
                            cursorInfos[0].VEnable = Convert.ToBoolean(int.Parse(vals[1]));
                            break;
                        case KEY_V1_POINT:
                            cursorInfos[0].VPositions[0] = Convert.ToInt32(vals[1]);
                            break;
                        case KEY_V2_POINT:
                            cursorInfos[0].VPositions[1] = Convert.ToInt32(vals[1]);
                            break;
                        case KEY_V1_COLOR:
                            cursorInfos[0].VColors[0] = Color.FromArgb(Convert.ToInt32(vals[1]));
                            break;
                        case KEY_V2_COLOR:
                            cursorInfos[0].VColors[1] = Color.FromArgb(Convert.ToInt32(vals[1]));
                            break;
                        case KEY_OVERLAP_WAVEFORM:
                            // Read with Convert.ToBoolean on the text, matching the True or False
                            // that Save writes. A 0/1 value here throws a FormatException.
                            overlapWaveform = Convert.ToBoolean(vals[1]);
                            break;
                        case KEY_ACTIVE_TRACE:
                            iActiveTrace = Convert.ToInt32(vals[1]);
                            break;
                        default:
                            // CH情報
                            bool success = ReadWindowSettingsInfo_AnalogCh(vals[0], vals[1], ref version,
                                tblCHInfo);
                            // The helpers are tried in the order analog, digital, cursor. Each
                            // returns false when its key pattern does not match, and a key that
                            // none of them accept throws MSG_W703.
                            if (!success)
                            {
                                success = ReadWindowSettingsInfo_DigitalCh(vals[0], vals[1], ref version,
                                    tblCHInfo);
                                if (!success)
                                {
                                    // カーソル
                                    success = ReadWindowSettingsInfo_CursorInfo(vals[0], vals[1], ref version);
                                    if (!success)
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage("MSG_W703", line.ToString()));
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles Analog-CHn-... keys. The digit right after the prefix gives the zero-based
        /// channel row, so Analog-CH2-Offset selects row 1 and sets its Offset. A key with the
        /// prefix but an unknown ending returns false.
        /// </summary>
        private bool ReadWindowSettingsInfo_AnalogCh(string key, string value, ref byte version,
            DSTraceInfo.ChannelInfoDataTable tblCHInfo)
        {
            if (key.StartsWith("Analog-CH"))
            {
                int iCh = Convert.ToInt32(key.Replace("Analog-CH", string.Empty)
                    .Substring(0, 1)) - 1;
                DSTraceInfo.ChannelInfoRow tcInfo = tblCHInfo.SelectChannelInfoRow(iCh);
                if (key.EndsWith("RangeMode"))
                {
                    tcInfo.RangeInputMode = Convert.ToInt32(value);
                    return true;
                }
                else if (key.EndsWith("Range"))
                {
                    tcInfo.Range = Convert.ToDecimal(value);
                    return true;
                }
                else if (key.EndsWith("Offset"))
                {
                    tcInfo.Offset = Convert.ToDecimal(value);
                    return true;
                }
                // Any Visible key raises version to 1, which tells ReadBufferPointInfo that
                // visibility came from the file. The value is parsed as a byte, where non-zero
                // means visible and non-numeric text throws.
                if (
                    key.EndsWith("Visible")
                    )
                {
                    if (version < 1)
                        version = 1;

                    tcInfo.ChannelVisible = Convert.ToBoolean(byte.Parse(value));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Handles Digital-CHn-Visible only. The row number is the digit plus 127, so Digital-CH1
        /// selects row 128, the same numbering ReadBufferPointInfo uses with i + 128.
        /// </summary>
        private bool ReadWindowSettingsInfo_DigitalCh(string key, string value, ref byte version,
            DSTraceInfo.ChannelInfoDataTable tblCHInfo)
        {
            if (key.StartsWith("Digital-CH"))
            {
                int iCh = Convert.ToInt32(key.Substring("Digital-CH".Length, 1))
                          + 128 - 1;
                DSTraceInfo.ChannelInfoRow tcInfo = tblCHInfo.SelectChannelInfoRow(iCh);
                if (
                    key.EndsWith("Visible")
                    )
                {
                    if (version < 1)
                        version = 1;

                    tcInfo.ChannelVisible = Convert.ToBoolean(byte.Parse(value));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles cursor keys that carry a set index after the base name, such as v2Color1 for set
        /// 1. Each check parses the index and stores the value into that cursor set, and the first
        /// match wins.
        /// </summary>
        private bool ReadWindowSettingsInfo_CursorInfo(string key, string value, ref byte version)
        {
            if (parseNumSuffixKey(key, KEY_T_CURSOR_ON, (type) =>
                cursorInfos[type].TEnable = Convert.ToBoolean(int.Parse(value)))) return true;

            if (parseNumSuffixKey(key, KEY_T1_POINT, (type) => cursorInfos[type].TPositions[0] = int.Parse(value)))
                return true;

            if (parseNumSuffixKey(key, KEY_T2_POINT, (type) =>
                cursorInfos[type].TPositions[1] = int.Parse(value))) return true;

            // Colors here are hexadecimal ARGB text, so FF0000FF is opaque blue. Color.FromArgb
            // rebuilds the color from the parsed int.
            if (parseNumSuffixKey(key, KEY_T1_COLOR, (type) =>
                cursorInfos[type].TColors[0] = Color.FromArgb(int.Parse (value, System.Globalization.NumberStyles.HexNumber)))) return true;

            if (parseNumSuffixKey(key, KEY_T2_COLOR, (type) =>
                cursorInfos[type].TColors[1] = Color.FromArgb(int.Parse(value, System.Globalization.NumberStyles.HexNumber))))
                    return true;
            if (parseNumSuffixKey(key, KEY_V_CURSOR_ON, (type) =>
                cursorInfos[type].VEnable = Convert.ToBoolean(int.Parse(value)))) return true;

            if (parseNumSuffixKey(key, KEY_V1_POINT, (type) => cursorInfos[type].VPositions[0] = int.Parse(value)))
                return true;

            if (parseNumSuffixKey(key, KEY_V2_POINT, (type) =>
                cursorInfos[type].VPositions[1] = int.Parse(value))) return true;
            if (parseNumSuffixKey(key, KEY_V1_COLOR, (type) =>
                cursorInfos[type].VColors[0] = Color.FromArgb(int.Parse (value, System.Globalization.NumberStyles.HexNumber)))) return true;
            if (parseNumSuffixKey(key, KEY_V2_COLOR, (type) =>
                cursorInfos[type].VColors[1] = Color.FromArgb(int.Parse (value, System.Globalization.NumberStyles.HexNumber)))) return true;
            return false;
        }

        /// <summary>
        /// Returns true once key starts with prefix, after calling storer with the byte parsed from
        /// the rest of the key. Keys reaching here have a suffix, because the switch in
        /// ReadWindowSettingsInfo takes the exact names first. A non-numeric suffix throws from
        /// byte.Parse, and an index of 2 or more fails in storer against the two-element
        /// cursorInfos.
        /// </summary>
        private bool parseNumSuffixKey(string key, string prefix, Action<byte> storer)
        {
            if (key.StartsWith(prefix))
            {
                byte idx = 0;
                if (prefix.Length <= key.Length)
                {
                    string left = key.Substring(prefix.Length);
                    idx = byte.Parse(left);
                }

                storer(idx);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads [MeasureInfo] entries until the [BufferPointInfo] header. Each entry is a header
        /// line of the form No-nn,visible,date followed by comment lines. Entries collect in a
        /// cloned work table and are then imported into tblMeasureComment in descending Index
        /// order.
        /// </summary>
        private void ReadMeasureInfo(DSTraceInfo.MeasureCommentDataTable tblMeasureComment,
            System.IO.StreamReader sr, ref int line)
        {
            tblMeasureComment.Clear();
            DSTraceInfo.MeasureCommentDataTable tblWork = (DSTraceInfo.MeasureCommentDataTable)tblMeasureComment.Clone();

            string readLine = string.Empty;
            // i is the next expected header number. Only a line starting with No- plus i in two
            // digits opens a new entry, so headers must run No-00, No-01 and so on, and any other
            // line counts as comment text.
            int i = 0;
            int iIndex = -1;
            bool IsVisble = false;
            DateTime Date = DateTime.MinValue;
            string Comment = string.Empty;
            bool FirstAdd = true;
            while (sr.Peek() != -1)
            {
                readLine = sr.ReadLine().Trim();
                line++;
                if (readLine.Length >= 1)
                {
                    string[] vals = CsvUtils.SplitCsvValue(readLine);
                    // The pending entry is stored when the buffer header arrives. If the stream
                    // ends before that header, the last entry is not stored.
                    if (vals[0].Equals(SECTION_BUFFER_POINT_INFO))
                    {
                        if (iIndex > -1)
                        {
                            // The collected comment is decoded with SplitCsvValue and only its
                            // first value is kept, reversing the EncodeCsvValue that Save used
                            // when writing it.
                            string[] valsCmt = CsvUtils.SplitCsvValue(Comment);
                            Comment = valsCmt[0];
                            tblWork.AddMeasureCommentRow(IsVisble, iIndex, Date, Comment);
                        }
                        break;
                    }
                    else if (vals[0].StartsWith(string.Format(KEY_NUMBER_INDEX, i.ToString("00"))))
                    {
                        if (iIndex > -1)
                        {
                            string[] valsCmt = CsvUtils.SplitCsvValue(Comment);
                            Comment = valsCmt[0];
                            tblWork.AddMeasureCommentRow(IsVisble, iIndex, Date, Comment);
                        }
                        // Resets the per-entry state. IsVisble defaults to true and Date to
                        // DateTime.MinValue unless the header line supplies them.
                        FirstAdd = true;
                        iIndex = -1;
                        IsVisble = true;
                        Date = DateTime.MinValue;
                        Comment = string.Empty;

                        // The index comes from the last two characters of the first value, so
                        // No-07 gives 7.
                        iIndex = Math.Abs(int.Parse(vals[0].Substring(vals[0].Length - 2)));
                        try
                        {
                            // A date that is absent or fails to parse leaves DateTime.MinValue,
                            // because the exception is swallowed.
                            Date = DateTime.Parse(vals[2]);
                        }
                        catch { }
                        // The visibility flag is read only when a third value exists; it is parsed
                        // as a byte, where non-zero means visible.
                        if (vals.Length > 2)
                            IsVisble = Convert.ToBoolean(byte.Parse(vals[1]));
                        i++;
                    }
                    else if (FirstAdd)
                    {
                        // The first comment line replaces the empty text, and later lines are
                        // joined with Environment.NewLine. Blank lines were skipped earlier, so
                        // they do not survive inside a comment.
                        Comment = readLine;
                        FirstAdd = false;
                    }
                    else
                    {
                        Comment += Environment.NewLine + readLine;
                    }
                }
            }

            // Index順に並べ替え
            DSTraceInfo.MeasureCommentRow[] rows = (DSTraceInfo.MeasureCommentRow[])tblWork.Select(string.Empty, tblWork.IndexColumn.ColumnName + " DESC");
            // Rows are imported in descending Index order, so entries No-00, No-01 and No-02 are
            // stored as 2, 1, 0.
            foreach (DSTraceInfo.MeasureCommentRow row in rows)
            {
                tblMeasureComment.ImportRow(row);
            }
        }

        /// <summary>
        /// バッファ点情報を読み込む
        /// </summary>
        private void ReadBufferPointInfo(int iBufferPointLen, DSTraceInfo.ChannelInfoDataTable tblCHInfo,
            ref Hashtable hashAnalog, ref Hashtable hashDigital, System.IO.StreamReader sr, ref int line
            , byte version)
        {
            // All four hashtables are replaced, so the caller's ref arguments receive fresh
            // instances. Each key is a zero-based channel number within its group. It maps to a
            // Hashtable from measurement number to an ArrayList of point values.
            hashAnalog = new Hashtable();
            hashDigital = new Hashtable();
            _hashAlg = new Hashtable();
            _hashDtl = new Hashtable();

            string readLine = string.Empty;
            int iCmtCount = 0;
            int iRowCount = 0;
            bool[] bAnalogCh = null;
            bool[] bDigitalCh = null;
            // Channel slots per group follow the file kind: six analog and four digital for trace
            // files, three of each otherwise.
            if (file_kbn == FILE_KBN.OperationTrace)
            {
                bAnalogCh = new bool[6];
                bDigitalCh = new bool[4];
            }
            else
            {
                bAnalogCh = new bool[3];
                bDigitalCh = new bool[3];
            }
            int iLineCount = 0;
            while (sr.Peek() != -1)
            {
                readLine = sr.ReadLine().Trim();
                line++;

                if (readLine.Length >= 1)
                {
                    string[] vals = CsvUtils.SplitCsvValue(readLine);
                    // A line with an empty first value is the measurement row that Save writes
                    // above the header. Its last non-empty value sets the measurement count, so
                    // No-02 gives 2 + 1 = 3. This row must come before the Point header, which
                    // allocates one list per measurement.
                    if ((vals[0].Trim().Length == 0))
                    {
                        string tmpComment = string.Empty;
                        for (var loopCnt = vals.Length - 1; loopCnt >= 0; loopCnt--)
                        {
                            if (vals[loopCnt] != string.Empty)
                            {
                                tmpComment = vals[loopCnt];
                                break;
                            }
                        }

                        iCmtCount = int.Parse(tmpComment.Substring(tmpComment.Length - 2)) + 1;
                    }
                    else if (vals[0].Trim().Equals(HEADER_INDEX))
                    {
                        // Scans the header for at most one column per channel slot. Each A_ or D_
                        // column marks its channel, taken from the last digit, as present. The
                        // scan stops at the first repeat, where the next measurement's columns
                        // begin. iLineCount ends as the number of columns per measurement, so
                        // Point,A_CH1,A_CH3,D_CH1,A_CH1,... gives 3.
                        for (int i = 1; i <= bAnalogCh.Length + bDigitalCh.Length; i++)
                        {
                            if (vals.Length <= i)
                                break;

                            // The channel digit must lie within the slot count of its group; A_CH7
                            // in a trace file throws when the array is indexed, and a non-digit
                            // ending throws in int.Parse.
                            int iCh = int.Parse(vals[i].Substring(vals[i].Length - 1));
                            if (vals[i].StartsWith("A"))
                            {
                                if (bAnalogCh[iCh - 1])
                                    break;

                                bAnalogCh[iCh - 1] = true;
                                iLineCount++;
                            }
                            else if (vals[i].StartsWith("D"))
                            {
                                if (bDigitalCh[iCh - 1])
                                    break;

                                bDigitalCh[iCh - 1] = true;
                                iLineCount++;
                            }
                        }

                        for (int i = 0; i < bAnalogCh.Length; i++)
                        {
                            // In files without Visible keys (version 0), each channel's visibility
                            // comes from whether it has a header column. Otherwise the flags read
                            // from [WindowSettings] are kept.
                            if (version < 1)
                            {
                                DSTraceInfo.ChannelInfoRow tblRow = tblCHInfo.SelectChannelInfoRow(i);
                                tblRow.ChannelVisible = bAnalogCh[i];
                            }

                            // Only present channels get an entry. Its inner tables hold one empty
                            // list per measurement, built twice so that _hashAlg has lists of its
                            // own.
                            if (bAnalogCh[i])
                            {
                                // バッファ点情報をCHごとに用意
                                Hashtable tblCurves = new Hashtable();
                                Hashtable tblAlg = new Hashtable();
                                for (int j = 0; j < iCmtCount; j++)
                                {
                                    tblCurves.Add(j, new ArrayList());
                                    tblAlg.Add(j, new ArrayList());
                                }
                                hashAnalog.Add(i, tblCurves);
                                _hashAlg.Add(i, tblAlg);
                            }
                        }
                        for (int i = 0; i < bDigitalCh.Length; i++)
                        {
                            if (version < 1)
                            {
                                DSTraceInfo.ChannelInfoRow tblRow = tblCHInfo.SelectChannelInfoRow(i + 128);
                                tblRow.ChannelVisible = bDigitalCh[i];
                            }

                            if (bDigitalCh[i])
                            {
                                // バッファ点情報をCHごとに用意
                                Hashtable tblCurves = new Hashtable();
                                Hashtable tblAlg = new Hashtable();
                                for (int j = 0; j < iCmtCount; j++)
                                {
                                    tblCurves.Add(j, new ArrayList());
                                    tblAlg.Add(j, new ArrayList());
                                }
                                hashDigital.Add(i, tblCurves);
                                _hashDtl.Add(i, tblAlg);
                            }
                        }
                    }
                    else
                    {
                        // A data row needs the point number plus one value per channel per
                        // measurement, so 3 measurements of 2 channels need 7 values. Fewer values
                        // throw MSG_W703.
                        if ((iCmtCount * iLineCount + 1) > vals.Length)
                            throw new SetupApplicationException(
                                   MessageManager.GetMessage("MSG_W703", line.ToString()));


                        // バッファ点の個数以上は読み込まない
                        int iPointNo = int.Parse(vals[0].Trim());
                        // Reading ends at the first point number at or beyond the buffer length,
                        // and any later lines stay unread.
                        if (iPointNo >= iBufferPointLen)
                            return;

                        iRowCount++;

                        // Values are consumed left to right, measurement by measurement, analog
                        // before digital within each measurement. The column index advances for
                        // every channel slot. Absent channels advance it without reading a value.
                        int iIndex = 1;
                        // 取得した値を設定する
                        for (int i = 0; i < iCmtCount; i++)
                        {
                            for (int j = 0; j < bAnalogCh.Length; j++)
                            {
                                if (!bAnalogCh[j])
                                {
                                    iIndex++;
                                    continue;
                                }

                                string S = vals[iIndex++];
                                object val = null;
                                // An empty cell is stored as null so that gaps keep their
                                // position. A non-empty cell must parse as a decimal.
                                if (S.Trim().Length > 0)
                                {
                                    val = decimal.Parse(S);
                                }

                                ((ArrayList)((Hashtable)hashAnalog[j])[i]).Add(val);
                                ((ArrayList)((Hashtable)this._hashAlg[j])[i]).Add(val);
                            }

                            for (int j = 0; j < bDigitalCh.Length; j++)
                            {
                                if (bDigitalCh[j] == false)
                                {
                                    iIndex++;
                                }
                                else
                                {
                                    string S = vals[iIndex++];
                                    object val = null;
                                    if (S.Trim().Length > 0)
                                    {
                                        val = Convert.ToDecimal(S);
                                    }

                                    ((ArrayList)((Hashtable)hashDigital[j])[i]).Add(val);

                                    ((ArrayList)((Hashtable)this._hashDtl[j])[i]).Add(val);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rejects condition data whose sampling values stayed 0 after reading. Trace files need
        /// both the cycle and the standard, other files only the cycle, and either failure throws
        /// MSG_W705.
        /// </summary>
        private void CheckReadInfo(ClsTraceInfo clsTraceInfo)
        {
            if (file_kbn == FILE_KBN.OperationTrace)
            {
                if (clsTraceInfo.SamplingCycle == 0 || clsTraceInfo.SamplingStandard == 0)
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705"));
            }
            else
            {
                if (clsTraceInfo.SamplingCycle == 0)
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705"));
            }
        }

        /// <summary>
        /// Checks the selected channels against the amp tables in fixed pairs. The first channel of
        /// a pair reports whether its value is eight bytes long. If it is, the second channel must
        /// be unset, and the second may not be eight bytes itself. Trace files pair channels 1-2,
        /// 3-4 and 5-6, while other files pair 1-2 and check channel 3 alone. Digital channels are
        /// only checked for existence, and each channel passes its own code string to the lookup.
        /// </summary>
        private void CheckReadInfo(DSTraceInfo.ChannelSelectDataTable tblCHSel,
            DSTraceInfo.AxisInfoDataTable tblAxisInfo)
        {
            var is8BytesLen = false;
            if (file_kbn == FILE_KBN.OperationTrace)
            {
                is8BytesLen = false;
                is8BytesLen = CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.AnalogChannel_1, "030");
                if (CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.AnalogChannel_2, "031", is8BytesLen))
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
            
                is8BytesLen = false;
                is8BytesLen = CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.AnalogChannel_3, "032");
                if (CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.AnalogChannel_4, "033", is8BytesLen))
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
            
                is8BytesLen = false;
                is8BytesLen = CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.AnalogChannel_5, "034");
                if (CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.AnalogChannel_6, "035", is8BytesLen))
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
            
                CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.DigitalChannel_1, "036");
                CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.DigitalChannel_2, "037");
                CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.DigitalChannel_3, "038");
                CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.DigitalChannel_4, "039");
            }
            else
            {
                is8BytesLen = false;
                is8BytesLen = CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.AnalogChannel_1, "030");
                if (CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.AnalogChannel_2, "031", is8BytesLen))
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
            
                is8BytesLen = false;
                if (CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.AnalogChannel_3, "032", is8BytesLen))
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
            
                CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.DigitalChannel_1, "033");
                CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.DigitalChannel_2, "034");
                CheckReadInfo_Channel(tblCHSel, tblAxisInfo, Channel.DigitalChannel_3, "035");
            }
        }

        /// <summary>
        /// Overload for channels that have no eight-byte flag from a partner channel.
        /// </summary>
        private bool CheckReadInfo_Channel(DSTraceInfo.ChannelSelectDataTable tblCHSel,
            DSTraceInfo.AxisInfoDataTable tblAxisInfo, Channel channel, string code)
        {
            return CheckReadInfo_Channel(tblCHSel, tblAxisInfo, channel, code, false);
        }

        /// <summary>
        /// Validates one channel selection and returns true when its value is eight bytes long. An
        /// unset channel returns false without any checks. A set channel whose partner was eight
        /// bytes throws MSG_W714, as does a value not found in the amp tables. An axis whose AmpID
        /// is null throws MSG_W502.
        /// </summary>
        private bool CheckReadInfo_Channel(DSTraceInfo.ChannelSelectDataTable tblCHSel,
            DSTraceInfo.AxisInfoDataTable tblAxisInfo, Channel channel, string code, bool is8BytesLen)
        {
            DSTraceInfo.ChannelSelectRow tblCHSelRow = tblCHSel.SelectChannelSelectRow(channel);
            if (tblCHSelRow.IsValueNull())
                return false;

            if (is8BytesLen)
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));

            string PackID = null;
            DSTraceInfo.AxisInfoRow tblAxisInfoRow = tblAxisInfo.SelectAxisInfoRow(tblCHSelRow.AxisNo);

            // A value of FF skips the table lookup. The result is true only when the data type,
            // read as hex, is above 05, so data type 06 returns true and 05 returns false.
            PackID = tblAxisInfoRow.AmpID;
            if (PackID == null)
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W502"));

            // FFの場合、終了
            if (tblCHSelRow.Value.Equals("FF"))
            {
                // EXTタイプの場合、Valueには「FF」を設定する。ただし、SettingDataTypeは「05」であることが条件
                if (Convert.ToByte(tblCHSelRow.DataType, 16) > 0x05)
                    return true;
                else
                    return false;
            }

            DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500 = null;
            DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tblEXT400 = null;

            // The division string passed to the address lookup depends on the file kind.
            string division = string.Empty;
            if (file_kbn == FILE_KBN.OperationTrace)
                division = "160";
            else
                division = "170";
            // テーブルを読み込む
            if (hashAmp.ContainsKey(PackID))
            {
                // Tables come from the per-amp cache when present. Otherwise they are read through
                // SS06000MDBMng with this axis's Var figures and units and stored under the amp
                // ID, so later channels on the same amp reuse what the first one loaded.
                Hashtable hash = (Hashtable)hashAmp[PackID];
                tbl500 = (DSAmpInfo.TBL_500_SetupApplicationAddressDataTable)hash[500];
                tblEXT400 = (DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable)hash[400];
            }
            else
            {
                if (file_kbn == FILE_KBN.OperationTrace)
                    SS06000MDBMng.ReadMDB_Table(PackID,
                        ref tbl500, ref tblEXT400,
                        true,
                        tblAxisInfoRow.Var1Figure, tblAxisInfoRow.Var1Unit, tblAxisInfoRow.Var2Figure, tblAxisInfoRow.Var2Unit);
                else
                    SS06000MDBMng.ReadMDB_Table(PackID,
                        ref tbl500, ref tblEXT400,
                        false,
                        tblAxisInfoRow.Var1Figure, tblAxisInfoRow.Var1Unit, tblAxisInfoRow.Var2Figure, tblAxisInfoRow.Var2Unit);

                Hashtable hash = new Hashtable();
                hash[500] = tbl500;
                hash[400] = tblEXT400;

                hashAmp[PackID] = hash;
            }

            is8BytesLen = false;
            bool isAnalog = false;
            // Channel values below 128 are analog, and 128 and above are digital;
            // ReadBufferPointInfo offsets digital ChannelInfo rows by the same 128.
            if ((byte)channel < 128)
                isAnalog = true;
            if (!CheckExists(tbl500, tblEXT400, division, code, tblCHSelRow.Value, ref is8BytesLen, isAnalog))
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));

            return is8BytesLen;
        }

        /// <summary>
        /// Returns whether the value exists for this amp. The address table must yield a row for
        /// the division and code, and the amp item values loaded for its first match must be
        /// non-empty. For analog channels, the channel-select parameter list must also hold the
        /// value parsed as a hex byte. is8BytesLen is set only for analog channels, from that row's
        /// DataLen.
        /// </summary>
        private bool CheckExists(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl500,
            DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tblEXT400,
            string division, string code, string value
            , ref bool is8BytesLen, bool isAnalog)
        {
            DSAmpInfo.TBL_500_SetupApplicationAddressRow[] it_ap500s =
                (DSAmpInfo.TBL_500_SetupApplicationAddressRow[])
                    tbl500.Select(SS06000FilterStr.Create_SetupAppliAddress(division, code));
            if (it_ap500s.Length == 0)
                return false;

            // A fresh DSAmpInfo is loaded on every call, unlike the cached tables in
            // CheckReadInfo_Channel.
            DSAmpInfo ampInfo = new DSAmpInfo();
            ampInfo.LoadTBL_121_AmpTableItemValue
               (it_ap500s[0].AmpMainID, it_ap500s[0].AmpSubID, Int16.Parse(it_ap500s[0].MasterCode));
            if(ampInfo.EXT_TBL_121_AmpTableItemValue.Count < 1)
                return false;

            if (!isAnalog) // Digitalは追加情報不要！
                return true;

            // 値存在チェック
            DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow row 
                = SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(tblEXT400, it_ap500s[0].AmpMainID + it_ap500s[0].AmpSubID, Convert.ToByte(value, 16));
            if (row == null)
                return false;

            // A DataLen of 8 marks the value as eight bytes long, which the pair check in
            // CheckReadInfo relies on.
            is8BytesLen = row.DataLen == 8;

            return true;
        }

        /// <summary>
        /// ファイルに値をセーブする
        /// </summary>
        /// <param name="file_kbn">ファイルの区分</param>
        /// <param name="clsTraceInfo">トレース設定パラメータクラス</param>
        /// <param name="tblAxisInfo">
        ///     列は以下のとおり。
        ///     ・軸番号(0xFFなら未割当を表す)
        ///     ・軸名称
        ///     ・アンプID
        ///     ・アンプ形名(以下、MDBから取得したものを表示)
        ///     ・モータ形名
        ///     ・MDBバージョン(8桁)
        ///     ・ソフトウェアバージョン(4桁)
        /// </param>
        /// <param name="tblCHSel">
        ///     列は以下のとおり。
        ///     ・チャネル番号
        ///     ・軸番号
        ///     ・SettingdataTypeのIndex
        ///     ・SettingDataTypeの名称、未定義の場合は「-」
        ///     ・アドレス
        ///     ・データタイプ
        /// </param>
        /// <param name="tblCHInfo">
        ///     列は以下のとおり。
        ///     ・チャネル番号
        ///     ・レンジ入力切替番号
        ///     ・レンジ
        ///     ・オフセット
        /// </param>
        /// <param name="tblMeasureComment">測定コメント</param>
        /// <param name="hashAnalog"></param>
        /// <param name="hashDigital"></param>
        public void Save(FILE_KBN file_kbn, ClsTraceInfo clsTraceInfo, DSTraceInfo.AxisInfoDataTable tblAxisInfo
            , DSTraceInfo.ChannelSelectDataTable tblCHSel, DSTraceInfo.ChannelInfoDataTable tblCHInfo
            , DSTraceInfo.MeasureCommentDataTable tblMeasureComment
            , Hashtable hashAnalog, Hashtable hashDigital)
        {

            // ファイル区分を書き込む
            sw.WriteLine("FILE_KBN:" + file_kbn.ToString());

            // FileInfoを書き込む
            sw.WriteLine(SECTION_FILE_INFO);

            // Save writes the sections in the order the readers expect. Inside Save, the file_kbn
            // parameter hides the field, so the argument decides which keys are written and the
            // field is not changed. Open must have been called with isRead false.
            string line = string.Empty;
            line = CsvUtils.CreateCsvLine(true, new[] { KEY_DATE, strDate });
            sw.WriteLine(line);
            line = CsvUtils.CreateCsvLine(true, new[] { KEY_SETUP_VER, strSetupVer });
            sw.WriteLine(line);
            line = CsvUtils.CreateCsvLine(true, new[] { KEY_DB_VER, strDBVer });
            sw.WriteLine(line);

            // AxisInfoを書き込む
            sw.WriteLine(SECTION_AXIS_INFO);
            foreach (DSTraceInfo.AxisInfoRow row in tblAxisInfo.Rows)
            {
                List<string> list = new List<string>();

                // Axis lines hold eleven values, in the order ReadAxisInfo passes them to
                // Rows.Add. Null Var fields are written empty, and the figures read back as 0.
                list.Add(HEX_MARK + row.AxisNo);
                // The axis name is percent-escaped so that commas and line breaks cannot split the
                // CSV line. A null name is written as empty.
                list.Add(Uri.EscapeDataString(row.AxisNM ?? string.Empty));
                list.Add(row.AmpID);
                list.Add(row.AmpType);
                list.Add(row.MotorType);
                list.Add(row.SoftVer);
                list.Add(row.ModuleVer);
                if (!row.IsVar1FigureNull())
                    list.Add((row.Var1Figure).ToString());
                else
                    list.Add(string.Empty);
                if (!row.IsVar1UnitNull())
                    list.Add(row.Var1Unit);
                else
                    list.Add(string.Empty);
                if (!row.IsVar2FigureNull())
                    list.Add((row.Var2Figure).ToString());
                else
                    list.Add(string.Empty);
                if (!row.IsVar2UnitNull())
                    list.Add(row.Var2Unit);
                else
                    list.Add(string.Empty);

                line = CsvUtils.CreateCsvLine(list.ToArray());
                sw.WriteLine(line);
            }

            // TraceModeSettingを書き込む
            sw.WriteLine(SECTION_TRACE_CONDITION_INFO);

            // Trace files write mode, trigger and auto settings plus the cycle and its total.
            // Other kinds write only the sampling cycle, which is all ReadTraceConditionInfo
            // requires for them.
            if (file_kbn == FILE_KBN.OperationTrace)
            {
                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_TRACE_MODE
                    , HEX_MARK + clsTraceInfo.TraceModeHex
                    , clsTraceInfo.TraceModeName
                });
                sw.WriteLine(line);

                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_TRIGGER_MODE
                    , HEX_MARK + clsTraceInfo.TriggerModeHex
                    , clsTraceInfo.TriggerModeName
                });
                sw.WriteLine(line);

                var iContinuousAutoMode = Convert.ToInt32(clsTraceInfo.ContinuousAutoMode);
                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_CONTINUOUS_AUTO_MODE
                    , iContinuousAutoMode.ToString()
                });
                sw.WriteLine(line);

                // Trigger channel, level, slope and index are written only when the trigger mode
                // is not Auto. When they are missing from a file, reading leaves those fields of
                // clsTraceInfo as they were.
                if (clsTraceInfo.TriggerMode != TriggerMode.Auto)
                {
                    line = CsvUtils.CreateCsvLine(true, new[]
                    {
                        KEY_TRIGGER_CH
                        , HEX_MARK + clsTraceInfo.TriggerChHex
                        , clsTraceInfo.TriggerChName
                    });
                    sw.WriteLine(line);

                    line = CsvUtils.CreateCsvLine(true, new[]
                    {
                        KEY_TRIGGER_LEVEL
                        , clsTraceInfo.TriggerLevel.ToString()
                    });
                    sw.WriteLine(line);

                    line = CsvUtils.CreateCsvLine(true, new[]
                    {
                        KEY_TRIGGER_SLOPE
                        , HEX_MARK + clsTraceInfo.TriggerSlopeHex
                        , clsTraceInfo.TriggerSlopeName
                    });
                    sw.WriteLine(line);

                    line = CsvUtils.CreateCsvLine(true, new[]
                    {
                        KEY_TRIGGER_INDEX
                        , clsTraceInfo.TriggerIndex.ToString()
                    });
                    sw.WriteLine(line);
                }

                // The second value is the cycle times the standard, for example 4 * 0.125 = 0.5;
                // reading divides it by the cycle again.
                double dec_SamplingCycle = clsTraceInfo.SamplingCycle * clsTraceInfo.SamplingStandard;
                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_SAMPLING_CYCLE_TIME
                    , clsTraceInfo.SamplingCycle.ToString()
                    , dec_SamplingCycle.ToString()
                });
                sw.WriteLine(line);
            }
            else
            {
                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_SAMPLING_CYCLE_TIME
                    , clsTraceInfo.SamplingCycle.ToString()
                });
                sw.WriteLine(line);
            }
            // CH
            foreach (Channel channel in Enum.GetValues(typeof(Channel)))
            {
                // Channels up to AnalogChannel_6 are written as analog lines numbered from 1. The
                // rest are written as digital lines numbered (byte)channel - 127. Channels without
                // a row or a value are skipped.
                if ((byte)channel <= (byte)Channel.AnalogChannel_6)
                {
                    DSTraceInfo.ChannelSelectRow tcRow = tblCHSel.SelectChannelSelectRow(channel);
                    if (tcRow != null && !tcRow.IsValueNull())
                    {
                        List<string> list = new List<string>();

                        list.Add(string.Format(KEY_Analog_CH, (byte)channel + 1));
                        list.Add(HEX_MARK + tcRow.AxisNo);
                        list.Add(HEX_MARK + tcRow.Value);
                        list.Add(tcRow.NM_Value);

                        // FFの場合、追加情報出力
                        if (tcRow.Value.Equals("FF"))
                        {
                            // Only FF values carry the address, the data type and, for analog
                            // channels, the point-under length. Other values write empty
                            // placeholders, so every analog line has seven values and every
                            // digital line six.
                            list.Add(HEX_MARK + tcRow.Address);
                            list.Add(HEX_MARK + tcRow.DataType);
                            list.Add(tcRow.PointUnderLen.ToString());
                        }
                        else
                        {
                            list.Add(string.Empty);
                            list.Add(string.Empty);
                            list.Add(string.Empty);
                        }

                        line = CsvUtils.CreateCsvLine(true, list.ToArray());
                        sw.WriteLine(line);
                    }
                }
                else
                {
                    DSTraceInfo.ChannelSelectRow tcRow = tblCHSel.SelectChannelSelectRow(channel);
                    if (tcRow != null && !tcRow.IsValueNull())
                    {
                        List<string> list = new List<string>();

                        list.Add(string.Format(KEY_DIGITAL_CH, (byte)channel - 127));
                        list.Add(HEX_MARK + tcRow.AxisNo);
                        list.Add(HEX_MARK + tcRow.Value);
                        list.Add(tcRow.NM_Value);

                        // FFの場合、追加情報出力
                        if (tcRow.Value.Equals("FF"))
                        {
                            list.Add(HEX_MARK + tcRow.Address);
                            list.Add(HEX_MARK + tcRow.DataType);
                        }
                        else
                        {
                            list.Add(string.Empty);
                            list.Add(string.Empty);
                        }

                        line = CsvUtils.CreateCsvLine(true, list.ToArray());
                        sw.WriteLine(line);
                    }
                }
            }

            // WindowSettingsを書き込む
            sw.WriteLine(SECTION_WINDOW_SETTINGS);

            line = CsvUtils.CreateCsvLine(true, new[]
            {
                KEY_WINDOW_WIDTH
                , iWindowWidth.ToString()
            });
            sw.WriteLine(line);

            line = CsvUtils.CreateCsvLine(true, new[]
            {
                KEY_WINDOW_HEIGHT
                , iWindowHeight.ToString()
            });
            sw.WriteLine(line);

            line = CsvUtils.CreateCsvLine(true, new[]
            {
                KEY_SCALE_WIDTH
                , iScaleWidth.ToString()
            });
            sw.WriteLine(line);

            line = CsvUtils.CreateCsvLine(true, new[]
            {
                KEY_GRAPH_LOCATION_X
                , decGraphLocaltionX.ToString()
            });
            sw.WriteLine(line);

            line = CsvUtils.CreateCsvLine(true, new[]
            {
                KEY_GRAPH_LOCATION_Y
                , decGraphLocaltionY.ToString()
            });
            sw.WriteLine(line);

            line = CsvUtils.CreateCsvLine(true, new[]
            {
                KEY_TIME_RANGE
                , decTimeRange.ToString()
            });
            sw.WriteLine(line);

            line = CsvUtils.CreateCsvLine(true, new[]
            {
                KEY_SCALE_CH
                , bScaleCH.ToString()
            });
            sw.WriteLine(line);

            // Cursor keys get the set index appended, such as t1Point0 and t1Point1, and flags are
            // written as 0/1. On reading, these suffixed keys go through
            // ReadWindowSettingsInfo_CursorInfo.
            for (var i = 0; i < cursorInfos.Length; i++)
            {
                var bTcursorOn = Convert.ToInt32(cursorInfos[i].TEnable);
                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_T_CURSOR_ON + i,
                    bTcursorOn.ToString()
                });
                sw.WriteLine(line);

                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_T1_POINT + i,
                    cursorInfos[i].TPositions[0].ToString()
                });
                sw.WriteLine(line);

                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_T2_POINT + i,
                    cursorInfos[i].TPositions[1].ToString()
                });
                sw.WriteLine(line);

                // Colors are written as eight hex digits of their ARGB value. Color.Empty has an
                // ARGB of 0, so an unset color is written as 00000000.
                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_T1_COLOR + i,
                    cursorInfos[i].TColors[0].ToArgb().ToString("X8")
                }); 
                sw.WriteLine(line); 

                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_T2_COLOR + i,
                    cursorInfos[i].TColors[1].ToArgb().ToString("X8")
                }
                 ); 
                sw.WriteLine(line); 

                var bVcursorOn = Convert.ToInt32(cursorInfos[i].VEnable);
                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_V_CURSOR_ON + i,
                    bVcursorOn.ToString()
                });
                sw.WriteLine(line);


                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_V1_POINT + i,
                    cursorInfos[i].VPositions[0].ToString()
                });
                sw.WriteLine(line);

                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_V2_POINT + i,
                    cursorInfos[i].VPositions[1].ToString()
                });
                sw.WriteLine(line);

                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_V1_COLOR + i,
                    cursorInfos[i].VColors[0].ToArgb().ToString("X8")
                });
                sw.WriteLine(line);
                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_V2_COLOR+ i,
                    cursorInfos[i].VColors[1].ToArgb().ToString("X8")
                });
                sw.WriteLine(line);
            }

            // OverlapWaveform and ActiveTrace are written only for trace files, the flag as
            // True/False text, as its reader expects.
            if (file_kbn == FILE_KBN.OperationTrace)
            {
                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_OVERLAP_WAVEFORM
                    , overlapWaveform.ToString()
                });
                sw.WriteLine(line);

                line = CsvUtils.CreateCsvLine(true, new[]
                {
                    KEY_ACTIVE_TRACE
                    , iActiveTrace.ToString()
                });
                sw.WriteLine(line);
            }

            // Range and visibility lines are written only for channels that have a selected value,
            // so the visibility of unset channels is not stored.
            foreach (DSTraceInfo.ChannelInfoRow row in tblCHInfo.Rows)
            {
                DSTraceInfo.ChannelSelectRow tbleExRow = tblCHSel.SelectChannelSelectRow(Convert.ToInt32(row.Channel, 16));
                if (!tbleExRow.IsValueNull())
                {
                    // A channel id above 05 in hex is treated as digital. Analog ids are read with
                    // Convert.ToInt32 as decimal text, which gives the same number as hex for 00
                    // to 05, so 02 becomes Analog-CH3.
                    if (Convert.ToByte(row.Channel, 16) > 5)
                    {
                        // The digital number counts from DigitalChannel_1 as 1.
                        var chNo = int.Parse(row.Channel, NumberStyles.HexNumber)
                                   - Convert.ToInt32(Channel.DigitalChannel_1) + 1;
                        var bChannel = Convert.ToInt32(row.ChannelVisible);
                        line = CsvUtils.CreateCsvLine(true,
                            string.Format(KEY_Digital_VISIBLE, chNo), bChannel.ToString()
                        );
                        sw.WriteLine(line);
                    }
                    else
                    {
                        var chNo = Convert.ToInt32(row.Channel) + 1;
                        line = CsvUtils.CreateCsvLine(true,
                            string.Format(KEY_Analog_RANGE_MODE, chNo)
                            , row.RangeInputMode.ToString()
                        );
                        sw.WriteLine(line);

                        line = CsvUtils.CreateCsvLine(true
                            , string.Format(KEY_Analog_RANGE, chNo)
                            , row.Range.ToString()
                        );
                        sw.WriteLine(line);

                        line = CsvUtils.CreateCsvLine(true
                            , string.Format(KEY_Analog_OFFSET, chNo)
                            , row.Offset.ToString()
                        );
                        sw.WriteLine(line);

                        var bChannel = Convert.ToInt32(row.ChannelVisible);
                        line = CsvUtils.CreateCsvLine(true,
                            string.Format(KEY_Analog_VISIBLE, chNo), bChannel.ToString()
                        );
                        sw.WriteLine(line);
                    }
                }
            }

            // 測定コメントを書き込む
            sw.WriteLine(SECTION_MEASURE_INFO);

            // Measurement entries are written in ascending Index order. Each is a header line
            // No-nn with visibility 0/1 and the date, followed by the CSV-encoded comment on its
            // own line.
            DSTraceInfo.MeasureCommentRow[] rows = (DSTraceInfo.MeasureCommentRow[])
                tblMeasureComment.Select(string.Empty, tblMeasureComment.IndexColumn.ColumnName);
            foreach (DSTraceInfo.MeasureCommentRow row in rows)
            {
                List<string> list = new List<string>();

                list.Add(string.Format(KEY_NUMBER_INDEX, row.Index.ToString("00")));

                var bIsVisble = Convert.ToInt32(row.MeasureVisible);
                list.Add(bIsVisble.ToString());

                // The date uses the default DateTime text of the current culture, which
                // DateTime.Parse reads back on loading.
                list.Add(row.MeasureDate.ToString());

                line = CsvUtils.CreateCsvLine(list.ToArray());
                sw.WriteLine(line);

                sw.WriteLine(CsvUtils.EncodeCsvValue(row.Comment));
            }

            // バッファ点情報を書き込む
            int iCntMax = 0;
            // iCntMax is the largest number of measurements held by any channel, and it sets how
            // many column groups the buffer section gets.
            foreach (Hashtable m in hashAnalog.Values)
            {
                if (m.Count > iCntMax)
                    iCntMax = m.Count;
            }
            foreach (Hashtable m in hashDigital.Values)
            {
                if (m.Count > iCntMax)
                    iCntMax = m.Count;
            }

            sw.WriteLine(SECTION_BUFFER_POINT_INFO);

            // 行に意味はないので、列に測定コメントを出力する
            int iRealNum = 0;
            // The first buffer line has an empty first cell, then for each measurement its No-nn
            // label and one empty cell per further channel, so each label sits above its group.
            // ReadBufferPointInfo reads the measurement count from the last label.
            List<string> listTmpLine = new List<string>();
            listTmpLine.Add(string.Empty);

            for (int i = 0; i < iCntMax; i++)
            {
                DSTraceInfo.MeasureCommentRow measureCmtRow
                    = tblMeasureComment.SelectMeasureCommentRow(i);

                listTmpLine.Add(string.Format(KEY_NUMBER_INDEX, iRealNum.ToString("00")));
                iRealNum++;

                int iLen = 0;
                // Analog channels without a selected value are skipped, and every other channel
                // with a ChannelInfo row adds one column to the group.
                foreach (Channel channel in Enum.GetValues(typeof(Channel)))
                {
                    // Analog
                    if (channel <= Channel.AnalogChannel_6)
                    {
                        DSTraceInfo.ChannelSelectRow tcRow = tblCHSel.SelectChannelSelectRow(channel);
                        if (tcRow == null || tcRow.IsValueNull())
                            continue;
                    }

                    DSTraceInfo.ChannelInfoRow chInfoRow = tblCHInfo.SelectChannelInfoRow(channel);
                    if (chInfoRow != null)
                    {
                        if (iLen != 0)
                            listTmpLine.Add(string.Empty);

                        iLen++;
                    }
                }
            }

            // バッファ点情報を書き込む
            line = CsvUtils.CreateCsvLine(listTmpLine.ToArray());
            sw.WriteLine(line);

            // ヘッダを出力
            listTmpLine.Clear();
            // The header line starts with Point. For each measurement it has an A_CHn for each
            // selected analog channel and a D_CHn for each digital channel with a ChannelInfo row.
            // ReadBufferPointInfo stops its channel scan at the first repeated name.
            listTmpLine.Add(HEADER_INDEX);
            for (int i = 0; i < iCntMax; i++)
            {
                DSTraceInfo.MeasureCommentRow measureCmtRow
                    = tblMeasureComment.SelectMeasureCommentRow(i);

                foreach (Channel channel in Enum.GetValues(typeof(Channel)))
                {
                    // Analog
                    if (channel <= Channel.AnalogChannel_6)
                    {
                        DSTraceInfo.ChannelSelectRow tcRow = tblCHSel.SelectChannelSelectRow(channel);
                        if (tcRow == null || tcRow.IsValueNull())
                            continue;

                        listTmpLine.Add(string.Format(HEADER_Analog_CH, ((int)channel + 1)));
                    }
                    else
                    {
                        // Digital
                        DSTraceInfo.ChannelInfoRow chInfoRow = tblCHInfo.SelectChannelInfoRow(channel);
                        if (chInfoRow != null)
                        {
                            listTmpLine.Add(string.Format(HEADER_DIGITAL_CH, ((int)channel - 127)));
                        }
                    }
                }
            }

            line = CsvUtils.CreateCsvLine(true, listTmpLine.ToArray());
            sw.WriteLine(line);

            // バッファ点情報を書き込む
            var iMaxLen = 0;
            // iMaxLen is the longest point list of any channel and measurement, and it sets the
            // number of data rows.
            foreach (Hashtable m in hashAnalog.Values)
            {
                foreach (object[] o in m.Values)
                {
                    if (iMaxLen < o.Length)
                        iMaxLen = o.Length;
                }
            }
            foreach (Hashtable m in hashDigital.Values)
            {
                foreach (object[] o in m.Values)
                {
                    if (iMaxLen < o.Length)
                        iMaxLen = o.Length;
                }
            }

            // Channel entries are sorted with ChannelComparer, so the columns of every data row
            // follow the same channel order.
            var lstAnalogCh = new ArrayList(hashAnalog);
            lstAnalogCh.Sort(new ChannelComparer());
            var lstDigitalCh = new ArrayList(hashDigital);
            lstDigitalCh.Sort(new ChannelComparer());
            // Each data row starts with its zero-based point number, then per measurement the
            // analog values and then the digital ones. A missing measurement or a shorter list
            // writes an empty cell, which reads back as null.
            for (var j = 0; j < iMaxLen; j++)
            {
                var listLine = new List<string> { j.ToString() };
                for (int i = 0; i < iCntMax; i++)
                {
                    DSTraceInfo.MeasureCommentRow measureCmtRow
                        = tblMeasureComment.SelectMeasureCommentRow(i);

                    foreach(DictionaryEntry channel in lstAnalogCh)
                    {
                        DSTraceInfo.ChannelInfoRow chInfoRow
                            = tblCHInfo.SelectChannelInfoRow((int)channel.Key);

                        // バッファ点
                        Hashtable analogCurve = (Hashtable)channel.Value;
                        object[] bufPoints = (object[])analogCurve[i];
                        if (analogCurve[i] == null)
                        {
                            listLine.Add(string.Empty);
                        }
                        else if (bufPoints.Length > j)
                        {
                            listLine.Add(NullEmpty(bufPoints[j]));
                        }
                        else
                        {
                            listLine.Add(string.Empty);
                        }
                    }
                    
                    foreach (DictionaryEntry channel in lstDigitalCh)
                    {
                        DSTraceInfo.ChannelInfoRow chInfoRow
                            = tblCHInfo.SelectChannelInfoRow((int)channel.Key + 128);

                        // バッファ点
                        Hashtable analogCurve = (Hashtable)channel.Value;
                        object[] bufPoints = (object[])analogCurve[i];
                        if (analogCurve[i] == null)
                        {
                            listLine.Add(string.Empty);
                        }
                        else if (bufPoints.Length > j)
                        {
                            listLine.Add(NullEmpty(bufPoints[j]));
                        }
                        else
                        {
                            listLine.Add(string.Empty);
                        }
                    }
                }
              
                line = CsvUtils.CreateCsvLine(listLine.ToArray());
                sw.WriteLine(line);

            }

            // 保存値を記録
            this._clsTraceInfo = new ClsTraceInfo();

            // After writing, the snapshot fields are refilled from what was saved: field by field
            // into a new ClsTraceInfo, and as copies of the tables. _hashAlg and _hashDtl are not
            // touched here.
            _clsTraceInfo.TraceMode = clsTraceInfo.TraceMode;
            _clsTraceInfo.TriggerMode = clsTraceInfo.TriggerMode;
            _clsTraceInfo.TriggerCh = clsTraceInfo.TriggerCh;
            _clsTraceInfo.TriggerSlope = clsTraceInfo.TriggerSlope;
            _clsTraceInfo.TriggerIndex = clsTraceInfo.TriggerIndex;
            _clsTraceInfo.TriggerBufferPoint = clsTraceInfo.TriggerBufferPoint;
            _clsTraceInfo.TriggerLevel = clsTraceInfo.TriggerLevel;
            _clsTraceInfo.SamplingCycle = clsTraceInfo.SamplingCycle;
            _clsTraceInfo.SamplingStandard = clsTraceInfo.SamplingStandard;
            _clsTraceInfo.ContinuousAutoMode = clsTraceInfo.ContinuousAutoMode;

            _tblAxisInfo = (DSTraceInfo.AxisInfoDataTable)tblAxisInfo.Copy();
            _tblCHSel = (DSTraceInfo.ChannelSelectDataTable)tblCHSel.Copy();
            _tblCHInfo = (DSTraceInfo.ChannelInfoDataTable)tblCHInfo.Copy();
            _tblMeasureComment = (DSTraceInfo.MeasureCommentDataTable)tblMeasureComment.Copy();
        }

        /// <summary>
        /// Runs the sampling and channel checks outside a file read, for trace data. It sets
        /// file_kbn to trace, which stays in effect for later calls that read the field.
        /// </summary>
        public void CheckTraceData(ClsTraceInfo clsTraceInfo, DSTraceInfo.ChannelSelectDataTable tblCHSel
            , DSTraceInfo.AxisInfoDataTable tblAxisInfo)
        {
            file_kbn = FILE_KBN.OperationTrace;

            // 未設定のチェック
            CheckReadInfo(clsTraceInfo);
            // サーボの役割分担的チェック
            CheckReadInfo(tblCHSel, tblAxisInfo);
        }

        #endregion

        /// <summary>
        /// Dispose only closes the streams, so the instance can be opened again afterwards.
        /// </summary>
        public void Dispose()
        {
            // ファイルを閉じる
            Close();
        }


        /// <summary>
        /// Turns null into an empty string and anything else into its ToString text; used for point
        /// values and for resized arrays.
        /// </summary>
        private string NullEmpty(object obj)
        {
            if (obj == null)
                return string.Empty;

            return obj.ToString();
        }

        /// <summary>
        /// Returns the array unchanged when its length already matches. Otherwise it resizes the
        /// array into a new one and replaces nulls with empty strings, so padded entries read as
        /// empty.
        /// </summary>
        private string[] strsResize(string[] strs, int enableCnt)
        {
            if (enableCnt != strs.Length)
            {
                System.Array.Resize(ref strs, enableCnt);
                for (var i = 0; i < enableCnt; i++)
                    strs[i] = NullEmpty(strs[i]);
            }

            return strs;
        }

        #endregion
    }
}
