/*
 * Reads and writes a drive recorder file: comma-separated text starting with a FILE_KBN line, then
 * bracketed sections for file, axis and measure-condition info and, per record number, condition,
 * measure info, display settings and sample rows. Save writes the in-memory section objects
 * through one StreamWriter in a fixed order. Load hands each parsed line to the current
 * SectionReader and, at each [name] line, calls Leave on the old reader before Enter on the new
 * one, so readers can check completeness and section order. Open with the matching AccessMode must
 * come before Save or Load; LoadAxisInfo opens its own instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Extensions;
using Microsoft.VisualBasic.FileIO;

namespace CalvaVik.SetupSystem.SS06400
{
    /// <summary>
    /// Holds the whole content of one file in public section objects and in dictionaries keyed by
    /// record number, and owns the StreamWriter or TextFieldParser created by Open, which Dispose
    /// closes.
    /// </summary>
    public class DriveRecordFileManager : IDisposable
    {
        #region 列挙型、定数

        /// <summary>
        /// Chosen in Open: Write creates the StreamWriter that Save uses, Read creates the
        /// TextFieldParser that Load uses; the field for the other mode is left as it was.
        /// </summary>
        public enum AccessMode
        {
            Read,
            Write,
        }

        /// <summary>
        /// Record numbers run from RecordNoMin to RecordNoMax inclusive, so RecordNoMax = 1 +
        /// RecordMaxCount - 1 = RecordMaxCount. Every numbered section test treats a number outside
        /// this range as an unknown section, which is then skipped, and EnableRecordNumbers only
        /// looks inside it.
        /// </summary>
        public static readonly int RecordMaxCount = DriveRecordAddressInfo.MaxHistoryCount;
        public static readonly int RecordNoMin = 1;
        public static readonly int RecordNoMax = RecordNoMin + RecordMaxCount - 1;


        /// <summary>
        /// Its enum name, after "FILE_KBN:", forms the first line that saveFileHeader writes and
        /// that HeaderReader insists on when loading.
        /// </summary>
        private const SystemConstant.FILE_KBN FileTypeIdentifier = SystemConstant.FILE_KBN.DriveRecorder;
        /// <summary>
        /// The only format number FileInfoReader accepts; any other Format value stops loading with
        /// the not-supported message.
        /// </summary>
        private const int FormatVersion = 1;

        // メッセージID
        private const string MsgID_CantOpenFile = "MSG_W033";
        /// <summary>
        /// Message IDs resolved through MessageManager. The IDs ending in _L, and MsgID_NotSupport,
        /// are given the line number of the offending line as their argument, while the can't-open
        /// message gets the text of the underlying exception.
        /// </summary>
        private const string MsgID_IllegalFileContent = "MSG_W701";
        private const string MsgID_IllegalLineFormat_L = "MSG_W703";
        private const string MsgID_DuplicatedKey_L = "MSG_W704";
        private const string MsgID_ContentNotEnough = "MSG_W705";
        private const string MsgID_IllegalFieldFormat_L = "MSG_W707";
        private const string MsgID_NotSupport = "MSG_W716";

        // キー名
        private const string Section_FileInfo = "FileInfo";
        /// <summary>
        /// Key and section names are written verbatim by the save methods and compared verbatim,
        /// after Trim, by the readers, so files written with an old string no longer match the key
        /// once it is changed here.
        /// </summary>
        private const string Key_FileInfo_Format = "Format";
        private const string Key_FileInfo_Date = "Data";
        private const string Key_FileInfo_AppVer = "AppVer";
        private const string Key_FileInfo_DatabaseVer = "DBVer";
        private const string Section_AxisInfo = "AxisInfo";
        private const string Key_AxisInfo_AxisNo = "AxisNo";
        private const string Key_AxisInfo_AxisName = "AxisName";
        private const string Key_AxisInfo_AmpID = "AmpID";
        private const string Key_AxisInfo_AmpModel = "AmpModel";
        private const string Key_AxisInfo_MotorModel = "MotorModel";
        private const string Key_AxisInfo_VariableDecimalPlaces1 = "VariableDecimalPlaces1";
        private const string Key_AxisInfo_VariableUnit1 = "VariableUnit1";
        private const string Key_AxisInfo_VariableDecimalPlaces2 = "VariableDecimalPlaces2";
        private const string Key_AxisInfo_VariableUnit2 = "VariableUnit2";
        private const string Section_MeasureCondition = "MeasureCondition";
        private const string Key_Condition_BaseSampling = "BaseSampling";
        private const string Key_Condition_SamplingCycle = "SamplingCycle";
        private const string Key_Condition_RecordMode = "RecordMode";
        private const string Key_Condition_TriggerCh = "TriggerCh";
        private const string Key_Condition_TriggerLevel = "TriggerLevel";
        private const string Key_Condition_TriggerSlope = "TriggerSlope";
        private const string Key_Condition_TriggerPercent = "TriggerPercent";
        private const string Key_Condition_TriggerIndex = "TriggerIndex";
        /// <summary>
        /// Channel line keys are built as prefix plus the channel number from
        /// ChannelExtensions.GetNo, and read back with the AnalogCh(\d+) and DigitalCh(\d+)
        /// patterns.
        /// </summary>
        private const string Key_Condition_AnalogCh_Prefix = "AnalogCh";
        private const string Key_Condition_DigitalCh_Prefix = "DigitalCh";
        /// <summary>
        /// Numbered section names are built as prefix plus the record number; for example
        /// "DisplaySettings" and 2 give the header [DisplaySettings2].
        /// </summary>
        private const string Section_DisplaySettings_Prefix = "DisplaySettings";
        private const string Key_DisplaySettings_WindowWidth = "WindowWidth";
        private const string Key_DisplaySettings_WindowHeight = "WindowHeight";
        private const string Key_DisplaySettings_InfoAreaVisible = "InfoAreaVisible";
        private const string Key_DisplaySettings_InfoAreaWidth = "InfoAreaWidth";
        private const string Key_DisplaySettings_ScaleWidth = "ScaleWidth";
        private const string Key_DisplaySettings_GraphLocationX = "GraphLocationX";
        private const string Key_DisplaySettings_GraphLocationY = "GraphLocationY";
        private const string Key_DisplaySettings_TimeRange = "TimeRange";
        private const string Key_DisplaySettings_ScaleCH = "ScaleCH";
        private const string Key_DisplaySettings_AnalogCh_Prefix = "AnalogCh";
        private const string Key_DisplaySettings_DigitalCh_Prefix = "DigitalCh";
        /// <summary>
        /// Cursor keys append the integer value of a MeasureCursorForm.CursorType member, so there
        /// is one TCursor line and one VCursor line per enum member.
        /// </summary>
        private const string Key_DisplaySettings_TCursor_Prefix = "TCursor";
        private const string Key_DisplaySettings_VCursor_Prefix = "VCursor";
        private const string Section_Condition_Prefix = "Condition";
        private const string Section_MeasureInfo_Prefix = "MeasureInfo";
        private const string Key_MeasureInfo_Time = "Time";
        private const string Key_MeasureInfo_Comment = "Comment";
        private const string Key_MeasureInfo_AlarmCode = "AlarmCode";
        private const string Key_MeasureInfo_AlarmSubCode = "AlarmSubCode";
        private const string Section_Record_Prefix = "Record";

        /// <summary>
        /// Marks hexadecimal fields; GetHexContent requires it at the very start of a field and
        /// strips it before parsing. AxisNo is the exception, written and parsed as bare hex.
        /// </summary>
        private const string HexPrefix = "0x";
        private const string FieldDelimiter = ",";
        private const string QuoteSymbol = "\"";
        private const string SectionHeaderHead = "[";
        private const string SectionHeaderTail = "]";
        /// <summary>
        /// Booleans are stored as "0" and "1" only; ParseBoolean rejects any other text after
        /// trimming.
        /// </summary>
        private const string FieldValueBooleanFalse = "0";
        private const string FieldValueBooleanTrue = "1";
        #endregion

        #region インスタンス変数

        private AccessMode accessMode;
        /// <summary>
        /// Set by Open in Write mode and used by every save method; Close disposes it and sets it
        /// back to null.
        /// </summary>
        private StreamWriter fileWriter;
        /// <summary>
        /// Set by Open in Read mode and driven by Load; LoadAxisInfo reads through the field of its
        /// own private instance.
        /// </summary>
        private TextFieldParser fileReader;
        /// <summary>
        /// Set by asSectionHeader, or its AxisInfo-only variant, the first time the section
        /// appears, so a second [FileInfo], [AxisInfo] or [MeasureCondition] raises
        /// KeyDuplicationException. isDetectedNecessarySections reads the first two, and
        /// resetProperties clears all three.
        /// </summary>
        private bool detectedFileInfoSection = false;
        public bool detectedAxisInfoSection = false;
        public bool detectedMeasureConditionSection = false;

        #endregion

        #region アクセッサ
        /// <summary>
        /// initProperties must run first because resetProperties calls Reset and Clear on the
        /// objects it creates.
        /// </summary>
        public DriveRecordFileManager()
        {
            initProperties();
            resetProperties();
        }
        public FileInfoSection FileInfo { get; private set; }
        public AxisInfoSection AxisInfo { get; private set; }
        public RecordCondition MeasureCondition { get; private set; }
        public IDictionary<int, RecordWaveformDisplayState> DisplaySettings { get; private set; }
        public IDictionary<int, RecordCondition> Conditions { get; private set; }
        public IDictionary<int, MeasureInfoSection> MeasureInfos { get; private set; }
        /// <summary>
        /// Unlike the other collections this one has a public setter, so a caller can swap in
        /// another dictionary; resetProperties then clears whichever instance is current.
        /// </summary>
        public IDictionary<int, RecordSection> Records { get; set; }
        /// <summary>
        /// A record number counts as usable only when a Condition, a MeasureInfo and a Record
        /// section all exist for it; DisplaySettings are not required. For example with Condition3,
        /// MeasureInfo3, Record3 and only Condition5, the result is just 3. It is recomputed on
        /// every enumeration and comes out in ascending order.
        /// </summary>
        public IEnumerable<int> EnableRecordNumbers
        {
            get
            {
                return Enumerable.Range(RecordNoMin, RecordMaxCount)
                    .Where(no => Conditions.ContainsKey(no) && MeasureInfos.ContainsKey(no) && Records.ContainsKey(no));
            }
        }
        /// <summary>
        /// アラームコードフォーマットかどうかを判定する。
        /// </summary>
        public bool IsAlarmCodeFormat { get; set; }

        /// <summary>
        /// ファイル情報を管理するクラス。
        /// </summary>
        public class FileInfoSection
        {
            /// <summary>
            /// Null means never set; the Date getter then reports DateTime.MinValue, the same value
            /// FileInfoReader stores when the date text cannot be parsed.
            /// </summary>
            private DateTime? propDate = null;
            public DateTime Date
            {
                get { return (propDate ?? DateTime.MinValue); }
                set { propDate = value; }
            }
            public string AppVersion { get; set; }
            public string DatabaseVersion { get; set; }


            /// <summary>
            /// Returns the section to its unset state before a load, because FileInfoReader only
            /// assigns the keys that appear in the file.
            /// </summary>
            public void Reset()
            {
                propDate = default(DateTime?);
                AppVersion = null;
                DatabaseVersion = null;
            }
        }

        /// <summary>
        /// アンプ情報を管理するクラス。
        /// </summary>
        public class AxisInfoSection
        {
            /// <summary>
            /// Null until assigned; reading AxisNo before any assignment throws
            /// InvalidOperationException from Nullable.Value, so saveSection_AxisInfo needs it set.
            /// </summary>
            private Byte? propAxisNo = null;
            public Byte AxisNo
            {
                get { return propAxisNo.Value; }
                set { propAxisNo = value; }
            }
            public string AxisName { get; set; }
            public string AmpID { get; set; }
            public string AmpModel { get; set; }
            public string MotorModel { get; set; }
            public byte VariableDecimalPlaces1 { get; set; }
            public string VariableUnit1 { get; set; }
            public byte VariableDecimalPlaces2 { get; set; }
            public string VariableUnit2 { get; set; }


            /// <summary>
            /// Clears every field so nothing from an earlier load survives; AxisNo returns to unset
            /// until AxisInfoReader assigns it.
            /// </summary>
            public void Reset()
            {
                propAxisNo = default(Byte?);
                AxisName = null;
                AmpID = null;
                AmpModel = null;
                MotorModel = null;
                VariableDecimalPlaces1 = 0;
                VariableUnit1 = null;
                VariableDecimalPlaces2 = 0;
                VariableUnit2 = null;
            }
        }

        /// <summary>
        /// 計測時の情報を管理するクラス。
        /// </summary>
        public class MeasureInfoSection
        {
            public ulong Time { get; set; }  // 計測時の時刻
            public string Comment { get; set; }  // コメントを記憶する。
            /// <summary>
            /// Null when the AlarmCode line is absent or could not be parsed; checkAlarmCodeFormat
            /// then turns IsAlarmCodeFormat off, and saveSection_MeasureInfo reads .Value only
            /// while IsAlarmCodeFormat is true.
            /// </summary>
            public byte? AlarmCode { get; set; }
            public byte? AlarmSubCode { get; set; }
        }

        /// <summary>
        /// Sample data of one record: a PointValues list per channel with one entry per data row,
        /// null standing for an empty field.
        /// </summary>
        public class RecordSection
        {
            public RecordSection()
            {
                // Starts empty; RecordReader clears it and adds one list per recordable channel
                // before it reads any rows.
                Values = new Dictionary<Channel, CalvaVik.SetupSystem.SS06000.Graph.PointValues>();
            }

            public Dictionary<Channel, CalvaVik.SetupSystem.SS06000.Graph.PointValues> Values { get; private set; }

        }

        #endregion

        #region パブリックメソッド
        /// <summary>
        /// ファイルを開く。
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="encoding"></param>
        /// <param name="openAccessMode"></param>
        public void Open(string filePath, Encoding encoding, AccessMode openAccessMode)
        {
            // Any failure while opening, such as a missing path or a file in use, is reported as
            // one SetupApplicationException with the can't-open message and the original exception
            // as inner exception.
            try
            {
                this.accessMode = openAccessMode;
                if (this.accessMode == AccessMode.Write) // 書込み
                {
                    // append is false, so an existing file is overwritten from the start.
                    fileWriter = new StreamWriter(filePath, false, encoding);
                }
                else  // 読込み
                {
                    // Fields are comma-separated, may be quoted, and keep surrounding spaces; each
                    // reader trims where it needs to, while AxisName and the measurement comment
                    // keep their spaces.
                    fileReader = new TextFieldParser(filePath, encoding);    // 文字フィールドを扱う
                    fileReader.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                    fileReader.Delimiters = new String[] { FieldDelimiter }; // デリミタはカンマ
                    fileReader.HasFieldsEnclosedInQuotes = true;
                    fileReader.TrimWhiteSpace = false;  // 空白はトリミングしない
                }
            }
            catch (Exception e)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_CantOpenFile, new[] { e.Message }), e);
            }
        }

        /// <summary>
        /// ファイルを閉じる。
        /// </summary>
        public void Close()
        {
            // Each handle is closed and set to null, so a second call, or Dispose after Close,
            // finds nothing left to close.
            if (fileWriter != null)
            {
                fileWriter.Close();
                fileWriter = null;
            }
            if (fileReader != null)
            {
                fileReader.Close();
                fileReader = null;
            }
        }

        /// <summary>
        /// 保存する。
        /// </summary>
        public void Save()
        {
            // CSV形式はdouble,decimalも小数数字の区切りは.のため、
            // CurrentCultureを固定する。
            // 固定しない場合でも、.で区切られていれば正しく読み込まれるが、
            // 象、朝鮮語のように現行カルチャでは,で区切られている国Culture情報で
            // 保存すると正しく読み込めない。
            CultureInfo current = Thread.CurrentThread.CurrentCulture;
            // Writes the whole file in one pass under the invariant culture so decimals, doubles
            // and dates use the format that Load parses back; the caller's culture is restored in
            // finally even when a write throws.
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                // The order of the first two is required: the header line must come first and
                // [FileInfo] must follow it directly, because HeaderReader.Leave and
                // FileInfoReader.Enter reject any other sequence on load. The later sections are
                // accepted by Load in any order.
                saveFileHeader();
                saveSection_FileInfo();
                saveSection_AxisInfo();
                saveSection_MeasureCondition();
                saveSection_RecordCondition();
                saveSection_MeasureInfo();
                saveSection_DisplaySettings();
                saveSection_Record();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = current;
            }
        }

        /// <summary>
        /// ファイルから読み込む。
        /// </summary>
        public void Load()
        {
            // CSV形式はdouble,decimalも小数数字の区切りは.のため、
            // CurrentCultureを固定する。
            // 固定しない場合でも、.で区切られていれば正しく読み込まれるが、
            // 象、朝鮮語のように現行カルチャでは,で区切られている国Culture情報で読み込むと正しく読み込めない。
            CultureInfo current = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                // Clears everything left from a previous load so absent keys fall back to reset
                // values and the duplicate checks start fresh.
                resetProperties();

                // Lines before the first [section] go to a HeaderReader, which checks the FILE_KBN
                // line; Enter(null) marks it as the first reader.
                SectionReader currentSection = new DriveRecordFileManager.HeaderReader();
                currentSection.Enter(null);
                while (fileReader.EndOfData == false)
                {
                    // Taken before ReadFields, so it is the number of the line about to be parsed,
                    // which the error messages then report.
                    long lineNo = fileReader.LineNumber;
                    string[] lineFields = fileReader.ReadFields();
                    if (lineFields == null)                             // 空白 or 行なしは切り捨てる。
                        continue;
                    if (lineFields.Length < 1)                          // カンマのみは切り捨てる。
                        continue;

                    // フィールドの最後に改行 or 空白がある場合には削除してセルの値として取得
                    // コメントをテキストファイルの1行入力、という条件下で以下の挙動。
                    // 例えば"Comment = abc"は、
                    // lineFields[0] = "Comment", lineFields[0] = "abc"という二つのフィールドを取得。
                    // また"Comment = abc,def"は、
                    // lineFields[0] = "Comment", lineFields[0] = "abc", lineFields[3] = "def"という三つのフィールドを取得。
                    for (int i = 0; i < lineFields.Length; i++)
                    {
                        // Every field passes through CsvUtils.DecodeCsvValue before any header
                        // test or reader sees it.
                        lineFields[i] = CsvUtils.DecodeCsvValue(lineFields[i]);
                    }

                    // セクション開始
                    SectionReader reader = asSectionHeader(lineFields[0]);
                    // A [name] in the first field starts a new section: the old reader's Leave
                    // runs first and throws if its section is incomplete or out of order, then the
                    // new reader's Enter receives the old one and can check what came before.
                    // Other fields on a header line are ignored.
                    if (reader != null)
                    {
                        // セクション終了
                        currentSection.Leave(reader);
                        // セクション開始
                        reader.Enter(currentSection);
                        // 代入
                        currentSection = reader;
                    }
                    else
                    {
                        // Only exceptions from ProcessLine are translated here.
                        // throwConvertedException throws a SetupApplicationException carrying the
                        // line number for the types it knows and returns for any other type, so
                        // the bare throw rethrows that exception unchanged with its stack trace.
                        try
                        {
                            currentSection.ProcessLine(lineFields, lineNo);
                        }
                        catch (Exception ex)
                        {
                            throwConvertedException(ex, lineNo);
                            throw;
                        }
                    }
                }
                // The last section gets Leave(null) so its completeness check still runs; a file
                // that never left the header is rejected by HeaderReader.Leave as illegal content.
                currentSection.Leave(null);
                // Even when each section passed its own check, the file is rejected unless
                // FileInfo, AxisInfo and at least one full record set were found.
                if (!isDetectedNecessarySections())
                {
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_ContentNotEnough));
                }
                // Runs only after a successful load, so IsAlarmCodeFormat describes the
                // MeasureInfos just read.
                checkAlarmCodeFormat();
            }
            catch(MalformedLineException ex)
            {
                // Raised by TextFieldParser for a line it cannot split, such as an unclosed quote;
                // its own LineNumber goes into the message.
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalLineFormat_L, new[] { ex.LineNumber.ToString() }));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = current;
            }
        }

        /// <summary>
        /// ファイルからドライブ情報のみを読み込み、外部に公開する。
        /// </summary>
        public static AxisInfoSection LoadAxisInfo(string filePath, Encoding encoding)
        {
            // Stays null on every failure path: any exception, from a missing file to a malformed
            // section, is swallowed by the catch below.
            AxisInfoSection result = null;

            CultureInfo current = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                // A private instance opened for reading; using closes its parser even after the
                // break or an exception.
                using (DriveRecordFileManager fileAccessor = new DriveRecordFileManager())
                {
                    fileAccessor.Open(filePath, encoding, AccessMode.Read);

                    // Same header-then-sections walk as Load, but only FileInfo and AxisInfo get
                    // real readers; every other section is skipped.
                    SectionReader currentSection = new DriveRecordFileManager.HeaderReader();
                    currentSection.Enter(null);
                    while (fileAccessor.fileReader.EndOfData == false)
                    {
                        long lineNo = fileAccessor.fileReader.LineNumber;
                        string[] lineFields = fileAccessor.fileReader.ReadFields();
                        if (lineFields == null)                             // 空白 or 行なしは切り捨てる。
                            continue;
                        if (lineFields.Length < 1)                          // カンマのみは切り捨てる。
                            continue;

                        // フィールドの最後に改行 or 空白がある場合には削除してセルの値として取得
                        // コメントをテキストファイルの1行入力、という条件下で以下の挙動。
                        // 例えば"Comment = abc"は、
                        // lineFields[0] = "Comment", lineFields[0] = "abc"という二つのフィールドを取得。
                        // また"Comment = abc,def"は、
                        // lineFields[0] = "Comment", lineFields[0] = "abc", lineFields[3] = "def"という三つのフィールドを取得。
                        for (int i = 0; i < lineFields.Length; i++)
                        {
                            lineFields[i] = CsvUtils.DecodeCsvValue(lineFields[i]);
                        }

                        // セクション開始
                        SectionReader beforeSection = fileAccessor.asSectionHeader_for_AxisInfo(lineFields[0]);
                        // Not a header line, so the current reader consumes it.
                        if (beforeSection == null)
                        {
                            currentSection.ProcessLine(lineFields, lineNo);
                        }
                        else
                        {
                            // Reaching any header while inside AxisInfo ends the scan early, since
                            // nothing after it is needed. If AxisInfo is the last section of the
                            // file, the loop ends without passing here and result stays null.
                            if (currentSection.SectionName == Section_AxisInfo)
                            {
                                result = fileAccessor.AxisInfo;
                                // The Leave(null) after the loop still runs on the AxisInfo
                                // reader, so a section lacking AxisNo or AmpID throws there and
                                // the catch sets the result back to null.
                                break;
                            }
                            // セクション終了
                            currentSection.Leave(beforeSection);
                            // セクション開始
                            beforeSection.Enter(currentSection);
                            // 代入
                            currentSection = beforeSection;
                        }
                    }
                    currentSection.Leave(null);
                }
            }
            catch
            {
                result = null;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = current;
            }
            return result;
        }

        /// <summary>
        /// ファイルを閉じる。
        /// </summary>
        public void Dispose()
        {
            // Lets using blocks close the file; it only calls Close.
            Close();
        }

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// Creates the containers once; later loads reuse these instances through resetProperties,
        /// so a caller holding FileInfo, AxisInfo or one of the dictionaries sees the newly loaded
        /// content.
        /// </summary>
        private void initProperties()
        {
            FileInfo = new FileInfoSection();
            AxisInfo = new AxisInfoSection();
            MeasureCondition = new RecordCondition();
            Conditions = new Dictionary<int, RecordCondition>();
            MeasureInfos = new Dictionary<int, MeasureInfoSection>();
            DisplaySettings = new Dictionary<int, RecordWaveformDisplayState>();
            Records = new Dictionary<int, RecordSection>();
        }

        private void resetProperties()
        {
            FileInfo.Reset();
            AxisInfo.Reset();
            // MeasureCondition keeps its identity: a fresh RecordCondition is passed to
            // CopyRecordCondition together with it instead of replacing the property, and
            // asSectionHeader later builds its ConditionReader on this same instance.
            DriveRecordUtils.CopyRecordCondition(new RecordCondition(), MeasureCondition);
            Conditions.Clear();
            MeasureInfos.Clear();
            DisplaySettings.Clear();
            Records.Clear();

            detectedFileInfoSection = false;
            detectedAxisInfoSection = false;
            detectedMeasureConditionSection = false;
        }

        /// <summary>
        /// nullを空文字に変換して文字列を返す。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private string NullEmpty(object obj)
        {
            // Turns null into an empty string and anything else into its ToString text.
            if (obj == null) return string.Empty;
            else return obj.ToString();
        }

        /// <summary>
        /// boolean型で判定し文字列に変換する。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string makeBooleanString(bool value)
        {
            // Produces the "0" or "1" text that ParseBoolean reads back.
            if (value == false) return FieldValueBooleanFalse;
            else return FieldValueBooleanTrue;
        }

        /// <summary>
        /// 　セクションヘッダーの設定
        /// </summary>
        /// <param name="sectionName"></param>
        /// <returns></returns>
        private string makeSectionHeader(string sectionName)
        {
            // For example "Record" plus 4 becomes "[Record4]", which extractSectionName takes
            // apart again on load.
            return SectionHeaderHead + sectionName + SectionHeaderTail;
        }

        /// <summary>
        /// 空行を保存する。
        /// </summary>
        private void saveEmptyLine()
        {
            fileWriter.WriteLine();
        }

        /// <summary>
        /// ファイルのフォーマットIDを保存する。
        /// </summary>
        private void saveFileHeader()
        {
            // Written as a raw line without CSV encoding; HeaderReader compares the trimmed first
            // field against exactly this text.
            string line = "FILE_KBN:" + FileTypeIdentifier.ToString();
            fileWriter.WriteLine(line);
        }

        /// <summary>
        /// FileInfoセクションを保存する
        /// </summary>
        private void saveSection_FileInfo()
        {
            string line;

            fileWriter.WriteLine(makeSectionHeader(Section_FileInfo));
            // データフォーマット
            line = CsvUtils.CreateCsvLine(true, Key_FileInfo_Format, 1.ToString());
            // The literal 1 is written, matching the single version FileInfoReader accepts.
            fileWriter.WriteLine(line);
            // 日時
            line = CsvUtils.CreateCsvLine(true, Key_FileInfo_Date, FileInfo.Date.ToString());
            fileWriter.WriteLine(line);
            // 計測したソフトウェアのバージョン
            line = CsvUtils.CreateCsvLine(true, Key_FileInfo_AppVer, FileInfo.AppVersion);
            fileWriter.WriteLine(line);
            // データベースのバージョン
            line = CsvUtils.CreateCsvLine(true, Key_FileInfo_DatabaseVer, FileInfo.DatabaseVersion);
            fileWriter.WriteLine(line);

        }

        /// <summary>
        /// AxisInfoセクションを保存する。
        /// </summary>
        private void saveSection_AxisInfo()
        {
            string line;

            fileWriter.WriteLine(makeSectionHeader(Section_AxisInfo));
            // AxisNo is written as bare uppercase hex without 0x, e.g. 31 becomes "1F", matching
            // the HexNumber parse in AxisInfoReader; this throws if AxisNo was never set.
            line = CsvUtils.CreateCsvLine(true, Key_AxisInfo_AxisNo, AxisInfo.AxisNo.ToString("X"));
            fileWriter.WriteLine(line);
            line = CsvUtils.CreateCsvLine(true, Key_AxisInfo_AxisName, NullEmpty(AxisInfo.AxisName));
            fileWriter.WriteLine(line);
            // AmpID, AmpModel and MotorModel are written as stored; on load AmpID must be at most
            // eight hex digits, left-padded with zeros.
            line = CsvUtils.CreateCsvLine(true, Key_AxisInfo_AmpID, AxisInfo.AmpID);
            fileWriter.WriteLine(line);
            line = CsvUtils.CreateCsvLine(true, Key_AxisInfo_AmpModel, AxisInfo.AmpModel);
            fileWriter.WriteLine(line);
            line = CsvUtils.CreateCsvLine(true, Key_AxisInfo_MotorModel, AxisInfo.MotorModel);
            fileWriter.WriteLine(line);
            // Decimal places are plain decimal bytes read back with byte.Parse, so only 0 to 255
            // can round-trip.
            line = CsvUtils.CreateCsvLine(true, Key_AxisInfo_VariableDecimalPlaces1, AxisInfo.VariableDecimalPlaces1.ToString());
            fileWriter.WriteLine(line);
            line = CsvUtils.CreateCsvLine(true, Key_AxisInfo_VariableUnit1, NullEmpty(AxisInfo.VariableUnit1));
            fileWriter.WriteLine(line);
            line = CsvUtils.CreateCsvLine(true, Key_AxisInfo_VariableDecimalPlaces2, AxisInfo.VariableDecimalPlaces2.ToString());
            fileWriter.WriteLine(line);
            line = CsvUtils.CreateCsvLine(true, Key_AxisInfo_VariableUnit2, NullEmpty(AxisInfo.VariableUnit2));
            fileWriter.WriteLine(line);
        }

        /// <summary>
        /// 指定したセクションに条件を保存する。
        /// </summary>
        private void saveSection_Condition(string sectionHeader, RecordCondition condition)
        {
            string line;

            // Shared by the [MeasureCondition] and [ConditionN] writers; it writes every line
            // ConditionReader.Leave requires, so a section written here passes its completeness
            // check when read back.
            fileWriter.WriteLine(sectionHeader);
            // A null trigger level is written as 0x0; every other scalar goes through .Value and
            // must be set before saving.
            ulong tmpTriggerlevel = condition.TriggerLevel ?? 0;
            line = CsvUtils.CreateCsvLine(true, Key_Condition_BaseSampling, condition.BaseSampling.Value.ToString());
            fileWriter.WriteLine(line);
            line = CsvUtils.CreateCsvLine(true, Key_Condition_SamplingCycle, condition.SamplingCycle.Value.ToString());
            fileWriter.WriteLine(line);
            // Enum-like values go out as 0x plus their ToHex text and come back through FromHex
            // after GetHexContent strips the prefix; the reader then rejects any value whose
            // IsValid is false.
            line = CsvUtils.CreateCsvLine(true, Key_Condition_RecordMode, HexPrefix + condition.RecordMode.Value.ToHex());
            fileWriter.WriteLine(line);
            line = CsvUtils.CreateCsvLine(true, Key_Condition_TriggerCh, HexPrefix + condition.TriggerCh.Value.ToHex());
            fileWriter.WriteLine(line);
            line = CsvUtils.CreateCsvLine(true, Key_Condition_TriggerLevel, HexPrefix + tmpTriggerlevel.ToString("X"));
            fileWriter.WriteLine(line);
            line = CsvUtils.CreateCsvLine(true, Key_Condition_TriggerSlope, HexPrefix + condition.TriggerSlope.Value.ToHex());
            fileWriter.WriteLine(line);

            // Exactly one of TriggerPercent or TriggerIndex is written; ConditionReader counts
            // either as the trigger position and treats a second one as a duplicate.
            if (condition.IsTriggerPositionPercent)
            {
                line = CsvUtils.CreateCsvLine(true, Key_Condition_TriggerPercent, condition.TriggerPercent.Value.ToString());
                fileWriter.WriteLine(line);
            }
            else
            {
                line = CsvUtils.CreateCsvLine(true, Key_Condition_TriggerIndex, condition.TriggerIndex.Value.ToString());
                fileWriter.WriteLine(line);
            }

            // One line per recordable analog channel with five fields: key, 0x plus ParamID in
            // hex, 0x plus the stored address text, 0x plus the data type hex, and decimal places.
            // ChConditions must hold an entry for each of these channels.
            foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
            {
                var chCond = condition.ChConditions[ch];
                string key = Key_Condition_AnalogCh_Prefix + ChannelExtensions.GetNo(ch);
                List<string> values = new List<string>();
                values.Add(key);
                // For example ParamID 26 is written as "0x1A".
                values.Add(HexPrefix + chCond.ParamID.ToString("X"));
                values.Add(HexPrefix + chCond.Address);
                values.Add(HexPrefix + chCond.DataType.ToHex());
                values.Add(chCond.DecimalPlaces.ToString());
                line = CsvUtils.CreateCsvLine(true, values.ToArray());
                fileWriter.WriteLine(line);
            }
            // Digital channel lines have four fields, with the bit position as a plain number in
            // place of data type and decimal places.
            foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
            {
                var chCond = condition.ChConditions[ch];
                string key = Key_Condition_DigitalCh_Prefix + ChannelExtensions.GetNo(ch);
                List<string> values = new List<string>();
                values.Add(key);
                values.Add(HexPrefix + chCond.ParamID.ToString("X"));
                values.Add(HexPrefix + chCond.Address);
                values.Add(chCond.BitPos.ToString());
                line = CsvUtils.CreateCsvLine(true, values.ToArray());
                fileWriter.WriteLine(line);
            }
        }

        /// <summary>
        /// MeasureConditionセクションを保存する。
        /// </summary>
        private void saveSection_MeasureCondition()
        {
            // A MeasureCondition flagged with unknown values is left out entirely; Load does not
            // require this section, so such a file still loads, with MeasureCondition at its reset
            // state.
            if(MeasureCondition.HasUnknownValue)
            {
                return; // MeasureConditionの読込みでエラーがあり、フォーマットの保証ができない場合はセクションを保存しない
            }
            string sectionHeader = makeSectionHeader(Section_MeasureCondition);
            this.saveSection_Condition(sectionHeader, this.MeasureCondition);
        }

        /// <summary>
        /// RecordConditionセクションを保存する。
        /// </summary>
        private void saveSection_RecordCondition()
        {
            // Writes one [ConditionN] per dictionary entry in the dictionary's enumeration order;
            // the reader accepts numbered sections in any order.
            foreach (KeyValuePair<int, RecordCondition> entry in Conditions)
            {
                int no = entry.Key;
                var recCond = entry.Value;
                string sectionHeader = makeSectionHeader(Section_Condition_Prefix + no);
                this.saveSection_Condition(sectionHeader, recCond);
            }
        }

        /// <summary>
        /// MeasureInfoを保存する。
        /// </summary>
        private void saveSection_MeasureInfo()
        {
            string line;
            foreach (KeyValuePair<int, MeasureInfoSection> entry in MeasureInfos)
            {
                int no = entry.Key;
                var measInfo = entry.Value;
                fileWriter.WriteLine(makeSectionHeader(Section_MeasureInfo_Prefix + no));
                line = CsvUtils.CreateCsvLine(true, Key_MeasureInfo_Time, measInfo.Time.ToString());
                fileWriter.WriteLine(line);
                string comment = measInfo.Comment ?? string.Empty;
                // The comment is percent-encoded with Uri.EscapeDataString so commas, quotes and
                // line breaks cannot split the CSV line; for example "a,b c" becomes "a%2Cb%20c",
                // and MeasureInfoReader decodes it with Uri.UnescapeDataString.
                line = CsvUtils.CreateCsvLine(true, Key_MeasureInfo_Comment, Uri.EscapeDataString(comment));
                fileWriter.WriteLine(line);
                // Alarm lines are written only in alarm-code format, and then every entry must
                // have both codes since .Value is read. X2 pads to two digits, so 5 becomes
                // "0x05".
                if (IsAlarmCodeFormat)
                {
                    line = CsvUtils.CreateCsvLine(true, Key_MeasureInfo_AlarmCode, HexPrefix + measInfo.AlarmCode.Value.ToString("X2"));
                    fileWriter.WriteLine(line);
                    line = CsvUtils.CreateCsvLine(true, Key_MeasureInfo_AlarmSubCode, HexPrefix + measInfo.AlarmSubCode.Value.ToString("X2"));
                    fileWriter.WriteLine(line);
                }

            }
        }

        /// <summary>
        /// 表示内容を保存する。
        /// </summary>
        private void saveSection_DisplaySettings()
        {
            string line = string.Empty;
            // Each numbered display state is written with its scalar keys first, then channel
            // lines, then two cursor lines per cursor type; DisplaySettingsReader accepts any
            // subset of these and keeps defaults for the rest.
            foreach (KeyValuePair<int, RecordWaveformDisplayState> entry in DisplaySettings)
            {
                int no = entry.Key;
                var dispSettings = entry.Value;

                fileWriter.WriteLine(makeSectionHeader(Section_DisplaySettings_Prefix + no));
                line = CsvUtils.CreateCsvLine(true, Key_DisplaySettings_WindowWidth, dispSettings.WindowWith.ToString());
                fileWriter.WriteLine(line);
                line = CsvUtils.CreateCsvLine(true, Key_DisplaySettings_WindowHeight, dispSettings.WindowHeight.ToString());
                fileWriter.WriteLine(line);
                line = CsvUtils.CreateCsvLine(true, Key_DisplaySettings_InfoAreaVisible, makeBooleanString(dispSettings.InfoAreaVisible));
                fileWriter.WriteLine(line);
                line = CsvUtils.CreateCsvLine(true, Key_DisplaySettings_InfoAreaWidth, dispSettings.InfoAreaWidth.ToString());
                fileWriter.WriteLine(line);
                line = CsvUtils.CreateCsvLine(true, Key_DisplaySettings_ScaleWidth, dispSettings.ScaleWidth.ToString());
                fileWriter.WriteLine(line);
                line = CsvUtils.CreateCsvLine(true, Key_DisplaySettings_GraphLocationX, dispSettings.GraphLocationX.ToString());
                fileWriter.WriteLine(line);
                line = CsvUtils.CreateCsvLine(true, Key_DisplaySettings_GraphLocationY, dispSettings.GraphLocationY.ToString());
                fileWriter.WriteLine(line);
                line = CsvUtils.CreateCsvLine(true, Key_DisplaySettings_TimeRange, dispSettings.TimeRange.ToString());
                fileWriter.WriteLine(line);
                // The scale channel goes out as 0x plus its hex code and must pass IsValid when
                // read back.
                line = CsvUtils.CreateCsvLine(true, Key_DisplaySettings_ScaleCH, HexPrefix + dispSettings.ScaleCh.ToHex());
                fileWriter.WriteLine(line);

                // Analog display lines carry seven fields: key, visible, auto range, range mode,
                // range, offset and colour.
                foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
                {
                    var chDisp = dispSettings.ChDisp[ch];
                    string key = Key_DisplaySettings_AnalogCh_Prefix + ChannelExtensions.GetNo(ch);
                    List<string> values = new List<string>();
                    values.Add(key);
                    values.Add(makeBooleanString(chDisp.Visible));
                    values.Add(makeBooleanString(chDisp.AutoRange));
                    values.Add(chDisp.RangeMode.ToString());
                    values.Add(chDisp.Range.ToString());
                    values.Add(chDisp.Offset.ToString());
                    // Colours are stored as the ARGB int in hex, so opaque red with ToArgb -65536
                    // is written "0xFFFF0000"; ParseColor reads that with HexNumber back into the
                    // same negative int.
                    values.Add(HexPrefix + chDisp.Color.ToArgb().ToString("X"));
                    line = CsvUtils.CreateCsvLine(true, values.ToArray());
                    fileWriter.WriteLine(line);
                }
                foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
                {
                    var chDisp = dispSettings.ChDisp[ch];
                    string key = Key_DisplaySettings_DigitalCh_Prefix + ChannelExtensions.GetNo(ch);
                    List<string> values = new List<string>();
                    values.Add(key);
                    values.Add(makeBooleanString(chDisp.Visible));
                    values.Add(HexPrefix + chDisp.Color.ToArgb().ToString("X"));
                    line = CsvUtils.CreateCsvLine(true, values.ToArray());
                    fileWriter.WriteLine(line);
                }

                // Cursor lines are written for every CursorType member, so CursorsInfo must
                // contain all of them; each type yields a TCursor line and a VCursor line of six
                // fields.
                var validCases = Enum.GetValues(typeof(MeasureCursorForm.CursorType)).Cast<MeasureCursorForm.CursorType>();
                foreach (MeasureCursorForm.CursorType cursorType in validCases)
                {
                    var cursorInfo = dispSettings.CursorsInfo[cursorType];
                    string key = Key_DisplaySettings_TCursor_Prefix + (int)(cursorType);
                    List<string> values = new List<string>();
                    values.Add(key);
                    values.Add(makeBooleanString(cursorInfo.TEnabled));
                    values.Add(cursorInfo.T1Index.ToString());
                    values.Add(cursorInfo.T2Index.ToString());
                    values.Add(HexPrefix + cursorInfo.T1Color.ToArgb().ToString("X"));
                    values.Add(HexPrefix + cursorInfo.T2Color.ToArgb().ToString("X"));
                    line = CsvUtils.CreateCsvLine(true, values.ToArray());
                    fileWriter.WriteLine(line);

                    key = Key_DisplaySettings_VCursor_Prefix + (int)(cursorType);
                    values = new List<string>();
                    values.Add(key);
                    values.Add(makeBooleanString(cursorInfo.VEnabled));
                    values.Add(cursorInfo.V1Index.ToString());
                    values.Add(cursorInfo.V2Index.ToString());
                    values.Add(HexPrefix + cursorInfo.V1Color.ToArgb().ToString("X"));
                    values.Add(HexPrefix + cursorInfo.V2Color.ToArgb().ToString("X"));
                    line = CsvUtils.CreateCsvLine(true, values.ToArray());
                    fileWriter.WriteLine(line);
                }
            }
        }

        /// <summary>
        /// Recordセクションを保存する。
        /// </summary>
        private void saveSection_Record()
        {
            // Column order is the order of RecordableAnyChannels; RecordReader maps fields back to
            // channels by the same order, so both sides depend on that list staying the same.
            var supportChannels = ChannelExtensions.RecordableAnyChannels.ToArray();

            foreach (KeyValuePair<int, RecordSection> entry in Records)
            {
                int no = entry.Key;
                var record = entry.Value;
                fileWriter.WriteLine(makeSectionHeader(Section_Record_Prefix + no));
                // The row count is the longest channel list, a null list counting as 0. For
                // example lists of 3, 2 and 0 entries give three rows, the second channel empty in
                // the third row and the third channel empty throughout. Max throws if Values has
                // no entries at all.
                int validLength = record.Values.Max(chEntry => (chEntry.Value == null) ? 0 : chEntry.Value.Count);
                for (int i = 0; i < validLength; i++)
                {
                    List<string> values = new List<string>();
                    foreach (Channel ch in supportChannels)
                    {
                        string val = string.Empty;
                        // Channels missing from Values, rows past the end of a channel's list and
                        // null samples all become an empty field, which RecordReader reads back as
                        // null.
                        if (record.Values.ContainsKey(ch) && i < record.Values[ch].Count)
                        {
                            decimal? tmpVal = record.Values[ch][i];
                            if (tmpVal != null)
                            {
                                val = record.Values[ch][i].Value.ToString();
                            }
                        }
                        values.Add(val);
                    }
                    // Data rows use the CreateCsvLine overload without the leading flag, unlike
                    // the key lines above.
                    string line = CsvUtils.CreateCsvLine(values.ToArray());
                    fileWriter.WriteLine(line);
                }
            }
        }

        /// <summary>
        /// "[" と "]" で囲まれたフィールドからセクション名を取り出す。該当しなければnullを返す。
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private string extractSectionName(string field)
        {
            string sectionName = null;
            // For example "[Record2]" gives "Record2" and "[]" gives an empty name, which no
            // reader claims so a SkipReader ignores its lines; a field without both brackets
            // returns null and the line is treated as data.
            if (field.StartsWith(SectionHeaderHead) && field.EndsWith(SectionHeaderTail))
            {
                int contentLen = field.Length - SectionHeaderHead.Length - SectionHeaderTail.Length;
                sectionName = field.Substring(SectionHeaderHead.Length, contentLen);
            }
            return sectionName;
        }

        private SectionReader asSectionHeader(string field)
        {
            string sectionName = this.extractSectionName(field);
            if (sectionName == null)
            {
                return null;
            }
            SectionReader result = null;
            var no = 0;
            // Tests run in a fixed order and the first match wins. Each recognised numbered
            // section is stored in its dictionary before any of its lines are read, so the reader
            // fills the stored object directly.
            if (FileInfoReader.IsSectionHeader(sectionName))
            {
                if (detectedFileInfoSection)
                {
                    throw new KeyDuplicationException();
                }
                detectedFileInfoSection = true;
                result = new FileInfoReader(this.FileInfo);
            }
            else if (AxisInfoReader.IsSectionHeader(sectionName))
            {
                if (detectedAxisInfoSection)
                {
                    throw new KeyDuplicationException();
                }
                detectedAxisInfoSection = true;
                result = new AxisInfoReader(this.AxisInfo);
            }
            else if (ConditionReader.IsMeasureConditionSectionHeader(sectionName))
            {
                if (detectedMeasureConditionSection)
                {
                    throw new KeyDuplicationException();
                }
                detectedMeasureConditionSection = true;
                result = new ConditionReader(this.MeasureCondition);
            }
            else if (ConditionReader.IsRecordConditionSectionHeader(sectionName, out no))
            {
                // A number already present for the same section kind throws
                // KeyDuplicationException.
                if (this.Conditions.ContainsKey(no))
                {
                    throw new KeyDuplicationException();
                }
                var entry = new RecordCondition();
                this.Conditions[no] = entry;
                result = new ConditionReader(entry, no);
            }
            else if (MeasureInfoReader.IsSectionHeader(sectionName, out no))
            {
                if (MeasureInfos.ContainsKey(no))
                {
                    throw new KeyDuplicationException();
                }
                var entry = new MeasureInfoSection();
                MeasureInfos[no] = entry;
                result = new MeasureInfoReader(entry, no);
            }
            else if (DisplaySettingsReader.IsSectionHeader(sectionName, out no))
            {
                if (DisplaySettings.ContainsKey(no))
                {
                    throw new KeyDuplicationException();
                }
                // Display settings start from defaults, so keys missing from the file keep their
                // default values.
                var entry = DriveRecordUtils.CreateDefaultDisplaySettings();
                DisplaySettings[no] = entry;
                result = new DisplaySettingsReader(entry, no);
            }
            else if (RecordReader.IsSectionHeader(sectionName, out no))
            {
                if (Records.ContainsKey(no))
                {
                    throw new KeyDuplicationException();
                }
                var entry = new RecordSection();
                Records[no] = entry;
                result = new RecordReader(entry, no);
            }
            else
            {  // 該当しなければ空セクションを返す。
                // Unknown names, and numbered names whose number lies outside
                // RecordNoMin..RecordNoMax, get a SkipReader, so their lines are ignored without
                // error.
                result = new SkipReader(sectionName);
            }
            return result;
        }


        // ドライブ情報取得専用
        private SectionReader asSectionHeader_for_AxisInfo(string field)
        {
            string sectionName = this.extractSectionName(field);
            if (sectionName == null)
            {
                return null;
            }

            // Recordfileに固有の読み込み処理は捨てる。
            // そのため、Recordfileであれば最終的に、SkipReaderが返される。
            SectionReader result = null;
            // Only FileInfo and AxisInfo are recognised, with the same duplicate checks as
            // asSectionHeader; every other section, including all numbered ones, becomes a
            // SkipReader and its content is never parsed.
            if (FileInfoReader.IsSectionHeader(sectionName))
            {
                if (detectedFileInfoSection)
                {
                    throw new KeyDuplicationException();
                }
                detectedFileInfoSection = true;
                result = new FileInfoReader(this.FileInfo);
            }
            else if (AxisInfoReader.IsSectionHeader(sectionName))
            {
                if (detectedAxisInfoSection)
                {
                    throw new KeyDuplicationException();
                }
                detectedAxisInfoSection = true;
                result = new AxisInfoReader(this.AxisInfo);
            }
            else
            {  // 該当しなければ空セクションを返す。
                result = new SkipReader(sectionName);
            }
            return result;
        }



        /// <summary>
        /// Run by Load after the last section: FileInfo and AxisInfo must each have appeared, and
        /// EnableRecordNumbers must yield at least one number.
        /// </summary>
        public bool isDetectedNecessarySections()
        {
            if (!detectedFileInfoSection || !detectedAxisInfoSection)
            {
                return false;
            }
            if (this.EnableRecordNumbers.Count() <= 0)
            {
                return false;  // 有効な記録なしの場合には、不十分なファイルとみなす。
            }
            return true;
        }


        private void checkAlarmCodeFormat()
        {
            // Starts true and turns false at the first MeasureInfo lacking either code. With no
            // MeasureInfos it stays true, but Load only gets here with at least one usable record,
            // which includes a MeasureInfo.
            var isAlarmCodeFormat = true;
            foreach (var entry in this.MeasureInfos)
            {
                var record = entry.Value;
                if (record.AlarmCode != null && record.AlarmSubCode != null)
                {
                    continue;
                }
                isAlarmCodeFormat = false;
                break;
            }
            this.IsAlarmCodeFormat = isAlarmCodeFormat;
        }
        private void throwConvertedException(Exception ex, long lineNo)
        {
            string strLineNo = lineNo.ToString();

            // Maps reader exceptions to user messages with the line number: parse errors,
            // overflows and out-of-range values give the field-format message, duplicates the
            // duplicate-key message, and short lines the line-format message. Any other type,
            // including a SetupApplicationException a reader built itself, falls through so Load
            // rethrows it as is.
            if (ex is FormatException)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFieldFormat_L, new[] { strLineNo }), ex);
            }
            else if (ex is OverflowException)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFieldFormat_L, new[] { strLineNo }), ex);
            }
            else if (ex is KeyDuplicationException)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_DuplicatedKey_L, new[] { strLineNo }), ex);
            }
            else if (ex is OutOfRangeException)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFieldFormat_L, new[] { strLineNo }), ex);
            }
            else if (ex is FieldNotEnoughException)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalLineFormat_L, new[] { strLineNo }), ex);
            }
        }

        /// <summary>
        /// Private marker types thrown by the readers and recognised by throwConvertedException.
        /// </summary>
        private class FieldNotEnoughException : Exception { }
        private class KeyDuplicationException : Exception { }
        private class OutOfRangeException : Exception { }


        #endregion
        #region プライベートクラス

        /// <summary>
        /// Base of the per-section parsers. Load calls Enter once when the section starts,
        /// ProcessLine for each later non-header line, and Leave when the next header or the end of
        /// file arrives; SectionEnough starts false and a subclass must set it true for Leave to
        /// pass.
        /// </summary>
        private abstract class SectionReader
        {
            public SectionReader(string sectionName)
            {
                this.SectionName = sectionName;
            }
            /// <summary>
            /// Subclasses pass their exact section name, which the Enter and Leave checks of
            /// neighbouring readers compare against.
            /// </summary>
            public string SectionName { private set; get; }
            public virtual void Enter(SectionReader prevSection) { }
            /// <summary>
            /// Throws the content-not-enough message when required keys were missing; subclasses
            /// that decide SectionEnough at Leave set it before calling this.
            /// </summary>
            public virtual void Leave(SectionReader nextSection)
            {
                if (!this.SectionEnough)
                {
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_ContentNotEnough));
                }
            }

            protected bool SectionEnough { get; set; }
            // 重複定義時保証
            protected void ValidateDuplication(bool detected)
            {
                // Throws KeyDuplicationException when the caller's detected flag is already set;
                // callers set the flag only after their value has been stored.
                if (detected)
                    throw new KeyDuplicationException();
            }

            /// <summary>
            /// 表記から真偽値に変換する。
            /// </summary>
            /// <param name="field"></param>
            /// <returns></returns>
            protected bool ParseBoolean(string field)
            {
                // Trims first, so " 1" is true; anything other than "0" or "1", such as "true",
                // throws FormatException.
                string value = field.Trim();
                if (value == FieldValueBooleanFalse)
                {
                    return false;
                }
                else if (value == FieldValueBooleanTrue)
                {
                    return true;
                }
                throw new FormatException("Illegal boolean value");
            }

            /// <summary>
            /// 色指定時の展開処理。
            /// </summary>
            /// <param name="field"></param>
            /// <returns></returns>
            protected Color ParseColor(string field)
            {
                // Requires the 0x prefix and then parses an int in hex, so "0xFF0000FF" becomes
                // the ARGB int of opaque blue.
                string numString = GetHexContent(field);
                int argb = int.Parse(numString, System.Globalization.NumberStyles.HexNumber);
                return Color.FromArgb(argb);
            }

            /// <summary>
            /// 16進数表記の展開処理。
            /// </summary>
            /// <param name="field"></param>
            /// <returns></returns>
            protected string GetHexContent(string field)
            {
                // The prefix must sit at the very start, with no leading space and a lowercase x;
                // the rest is returned unparsed and each caller picks the numeric type.
                if (!field.StartsWith(HexPrefix))
                {
                    throw new FormatException("Need hex value");
                }
                string result = field.Substring(HexPrefix.Length);
                return result;
            }
            public abstract void ProcessLine(string[] lineFields, long lineNo);
        }

        /// <summary>
        /// Used for sections this loader does not handle; it counts as complete at once and ignores
        /// every line.
        /// </summary>
        private class SkipReader : SectionReader
        {
            public SkipReader(string sectionName)
                : base(sectionName)
            {
                this.SectionEnough = true;
            }

            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                return; // スキップ
            }
        }
        /// <summary>
        /// Reader for the lines before the first section. Its name "FILE_KBN:" is what
        /// FileInfoReader.Enter checks to be sure FileInfo comes directly after the header.
        /// </summary>
        private class HeaderReader : SectionReader
        {
            public HeaderReader()
                : base("FILE_KBN:")
            {
            }
            /// <summary>
            /// After the base completeness check, the next section must be [FileInfo]; ending the
            /// file here, where next is null, or opening any other section is illegal content.
            /// </summary>
            public override void Leave(SectionReader nextSection)
            {
                base.Leave(nextSection);
                if (nextSection == null || nextSection.SectionName != DriveRecordFileManager.Section_FileInfo)
                {
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileContent));
                }
            }
            /// <summary>
            /// Each line before the first section must carry the expected FILE_KBN text as its
            /// first field; one matching line sets SectionEnough, and with none Leave reports
            /// missing content.
            /// </summary>
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                string expected = "FILE_KBN:" + DriveRecordFileManager.FileTypeIdentifier.ToString();
                if (lineFields.Length <= 0)
                {
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileContent));
                }
                string header = lineFields[0].Trim();
                if (header != expected)
                {
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileContent));
                }
                SectionEnough = true;
            }
        }
        /// <summary>
        /// Parses [FileInfo]; keys it does not know are ignored, and only Format is required.
        /// </summary>
        private class FileInfoReader : SectionReader
        {
            private FileInfoSection storeInfo;
            private bool detectedFormat = false;
            private bool detectedDate = false;
            private bool detectedAppVer = false;
            private bool detectedDatabaseVer = false;

            public FileInfoReader(FileInfoSection fileInfo)
                : base(DriveRecordFileManager.Section_FileInfo)
            {
                this.storeInfo = fileInfo;
            }

            public static bool IsSectionHeader(string sectionName)
            {
                return (sectionName == DriveRecordFileManager.Section_FileInfo);
            }
            /// <summary>
            /// FileInfo must follow the header directly, which Save guarantees by writing it
            /// second.
            /// </summary>
            public override void Enter(SectionReader prevSection)
            {
                base.Enter(prevSection);
                if ((prevSection == null) || (prevSection.SectionName != "FILE_KBN:"))
                {
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileContent));
                }
            }
            /// <summary>
            /// SectionEnough is decided here, from the Format key alone.
            /// </summary>
            public override void Leave(SectionReader nextSection)
            {
                this.SectionEnough = detectedFormat;
                base.Leave(nextSection);
            }
            /// <summary>
            /// Every line needs a key and a value; a shorter line throws FieldNotEnoughException,
            /// which Load reports with the line-format message.
            /// </summary>
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                // 項目１が列がない行
                if (lineFields.Length < 2)
                {
                    throw new FieldNotEnoughException();
                }

                string key = lineFields[0].Trim();
                string value = lineFields[1].Trim();
                switch (key)
                {
                    case DriveRecordFileManager.Key_FileInfo_Format:
                        ValidateDuplication(detectedFormat);
                        // The version must equal FormatVersion exactly: with FormatVersion 1, "2"
                        // or "0" gives the not-supported message for this line, while non-numeric
                        // text throws FormatException from int.Parse.
                        int no = int.Parse(value);
                        if (no < DriveRecordFileManager.FormatVersion || DriveRecordFileManager.FormatVersion < no)
                        {
                            throw new SetupApplicationException(MessageManager.GetMessage(MsgID_NotSupport, new[] { lineNo.ToString() }));
                        }
                        detectedFormat = true;
                        break;
                    case DriveRecordFileManager.Key_FileInfo_Date:
                        ValidateDuplication(detectedDate);
                        // A bad date does not fail the load; the date becomes DateTime.MinValue,
                        // the same value the getter shows when unset.
                        try
                        {
                            storeInfo.Date = DateTime.Parse(value);
                        }
                        catch
                        {
                            storeInfo.Date = DateTime.MinValue;
                        }
                        detectedDate = true;
                        break;
                    case DriveRecordFileManager.Key_FileInfo_AppVer:
                        ValidateDuplication(detectedAppVer);
                        storeInfo.AppVersion = value;
                        detectedAppVer = true;
                        break;
                    case DriveRecordFileManager.Key_FileInfo_DatabaseVer:
                        ValidateDuplication(detectedDatabaseVer);
                        storeInfo.DatabaseVersion = value;
                        detectedDatabaseVer = true;
                        break;
                }
            }
        }
        /// <summary>
        /// アンプ情報読み込み用クラス。
        /// 読み込む値に該当する変数に値を記録するのが仕事。
        /// </summary>
        private class AxisInfoReader : SectionReader
        {
            /// <summary>
            /// The manager's own AxisInfoSection; values are stored as each line is parsed, so a
            /// line that throws leaves earlier lines already applied.
            /// </summary>
            private AxisInfoSection storeInfo;
            private bool detectedAxisNo = false;
            private bool detectedAxisName = false;
            private bool detectedAmpID = false;
            private bool detectedAmpModel = false;
            private bool detectedMotorModel = false;
            private bool detectedVariableDecimalPlaces1 = false;
            private bool detectedVariableUnit1 = false;
            private bool detectedVariableDecimalPlaces2 = false;
            private bool detectedVariableUnit2 = false;

            public AxisInfoReader(AxisInfoSection axisInfo)
                : base(DriveRecordFileManager.Section_AxisInfo)
            {
                this.storeInfo = axisInfo;
            }

            public static bool IsSectionHeader(string sectionName)
            {
                return (sectionName == DriveRecordFileManager.Section_AxisInfo);
            }
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                if (lineFields.Length < 2)
                {
                    throw new FieldNotEnoughException();
                }
                string key = lineFields[0].Trim();
                // Left untrimmed because AxisName keeps its spaces; the other keys trim before
                // use.
                string value = lineFields[1];

                switch (key)
                {
                    case DriveRecordFileManager.Key_AxisInfo_AxisNo:
                        ValidateDuplication(detectedAxisNo);
                        // Bare hex without 0x, e.g. "1F" gives 31; a value above FF overflows
                        // byte, and a number rejected by CommonUtil.IsValidAxisNo throws
                        // OutOfRangeException, both reported as a field-format error.
                        storeInfo.AxisNo = byte.Parse(value.Trim(), System.Globalization.NumberStyles.HexNumber);
                        if (!CommonUtil.IsValidAxisNo(storeInfo.AxisNo))
                        {
                            throw new OutOfRangeException();
                        }
                        detectedAxisNo = true;
                        break;

                    case DriveRecordFileManager.Key_AxisInfo_AxisName:
                        ValidateDuplication(detectedAxisName);
                        storeInfo.AxisName = value;
                        detectedAxisName = true;
                        break;

                    case DriveRecordFileManager.Key_AxisInfo_AmpID:
                        ValidateDuplication(detectedAmpID);
                        // Short IDs are left-padded with zeros, so "1A2B" becomes "00001A2B"; more
                        // than eight characters or any non-hex character stops loading with the
                        // field-format message for this line.
                        string ampid = value.Trim();
                        if (ampid.Length < 8)
                        {
                            ampid = ampid.PadLeft(8, '0');
                        }
                        if (ampid.Length != 8 || !CommonUtil.IsHexString(ampid))
                        {
                            throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFieldFormat_L, new[] { lineNo.ToString() }));
                        }
                        storeInfo.AmpID = ampid;
                        detectedAmpID = true;
                        break;
                    case DriveRecordFileManager.Key_AxisInfo_AmpModel:
                        ValidateDuplication(detectedAmpModel);
                        storeInfo.AmpModel = value.Trim();
                        detectedAmpModel = true;
                        break;
                    case DriveRecordFileManager.Key_AxisInfo_MotorModel:
                        ValidateDuplication(detectedMotorModel);
                        storeInfo.MotorModel = value.Trim();
                        detectedMotorModel = true;
                        break;
                    case DriveRecordFileManager.Key_AxisInfo_VariableDecimalPlaces1:
                        ValidateDuplication(detectedVariableDecimalPlaces1);
                        storeInfo.VariableDecimalPlaces1 = byte.Parse(value.Trim());
                        detectedVariableDecimalPlaces1 = true;
                        break;
                    case DriveRecordFileManager.Key_AxisInfo_VariableUnit1:
                        ValidateDuplication(detectedVariableUnit1);
                        storeInfo.VariableUnit1 = value.Trim();
                        detectedVariableUnit1 = true;
                        break;
                    case DriveRecordFileManager.Key_AxisInfo_VariableDecimalPlaces2:
                        ValidateDuplication(detectedVariableDecimalPlaces2);
                        storeInfo.VariableDecimalPlaces2 = byte.Parse(value.Trim());
                        detectedVariableDecimalPlaces2 = true;
                        break;
                    case DriveRecordFileManager.Key_AxisInfo_VariableUnit2:
                        ValidateDuplication(detectedVariableUnit2);
                        storeInfo.VariableUnit2 = value.Trim();
                        detectedVariableUnit2 = true;
                        break;
                }

                // Recomputed after every line, so the section is complete as soon as both AxisNo
                // and AmpID have been read, whatever follows.
                this.SectionEnough = detectedAxisNo && detectedAmpID;
            }
        }

        /// <summary>
        /// Parses both [MeasureCondition] and [ConditionN] into a RecordCondition; Leave requires
        /// every scalar key plus a channel line for every recordable channel.
        /// </summary>
        private class ConditionReader : SectionReader
        {
            private RecordCondition storeInfo;
            private bool detectedBaseSampling = false;
            private bool detectedSamplingCycle = false;
            private bool detectedRecordMode = false;
            private bool detectedTriggerCh = false;
            private bool detectedTriggerLevel = false;
            private bool detectedTriggerSlope = false;
            private bool detectedTriggerPosition = false;
            /// <summary>
            /// Channels whose line has been read; Leave checks it against RecordableAnyChannels,
            /// and it rejects a second line for the same channel.
            /// </summary>
            private HashSet<Channel> detectedCh = new HashSet<Channel>();

            public ConditionReader(RecordCondition condition)
                : base(DriveRecordFileManager.Section_MeasureCondition)
            {
                this.storeInfo = condition;
            }
            /// <summary>
            /// The numbered form names the reader "Condition" plus the record number, for example
            /// Condition3.
            /// </summary>
            public ConditionReader(RecordCondition condition, int no)
                : base(DriveRecordFileManager.Section_Condition_Prefix + no)
            {
                this.storeInfo = condition;
            }
            public static bool IsMeasureConditionSectionHeader(string sectionName)
            {
                return (sectionName == DriveRecordFileManager.Section_MeasureCondition);
            }
            private static readonly Regex headerPattern = new Regex(@"Condition(\d+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            /// <summary>
            /// \d+ can hold more digits than an int, so TryParse guards the conversion and
            /// "Condition99999999999" returns false; a number outside RecordNoMin..RecordNoMax also
            /// returns false, leaving the section to a SkipReader.
            /// </summary>
            public static bool IsRecordConditionSectionHeader(string sectionName, out int no)
            {
                no = 0;
                Match mach = headerPattern.Match(sectionName);
                if (!mach.Success)
                {
                    return false;
                }
                if (!int.TryParse(mach.Groups[1].Value, out no))
                {
                    return false;
                }

                if (no < DriveRecordFileManager.RecordNoMin || DriveRecordFileManager.RecordNoMax < no)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// All flags must be set and every recordable channel must have its line; a missing
            /// TriggerLevel or a single missing AnalogCh line is enough to fail with the
            /// content-not-enough message.
            /// </summary>
            public override void Leave(SectionReader nextSection)
            {
                this.SectionEnough = detectedBaseSampling &&
                                     detectedSamplingCycle &&
                                     detectedRecordMode &&
                                     detectedTriggerCh &&
                                     detectedTriggerLevel &&
                                     detectedTriggerSlope &&
                                     detectedTriggerPosition &&
                                     ChannelExtensions.RecordableAnyChannels.All(ch => detectedCh.Contains(ch));
                base.Leave(nextSection);
            }
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                if (lineFields.Length < 2)
                {
                    throw new FieldNotEnoughException();
                }
                string key = lineFields[0].Trim();
                string value = lineFields[1].Trim();
                switch (key)
                {
                    case DriveRecordFileManager.Key_Condition_BaseSampling:
                        ValidateDuplication(detectedBaseSampling);
                        // Parsed under the invariant culture that Load set, so "0.5" reads as one
                        // half whatever the user's locale.
                        storeInfo.BaseSampling = double.Parse(value);
                        detectedBaseSampling = true;
                        break;
                    case DriveRecordFileManager.Key_Condition_SamplingCycle:
                        ValidateDuplication(detectedSamplingCycle);
                        // ushort, so a value above 65535 throws OverflowException, reported as a
                        // field-format error.
                        storeInfo.SamplingCycle = ushort.Parse(value);
                        detectedSamplingCycle = true;
                        break;
                    case DriveRecordFileManager.Key_Condition_RecordMode:
                        ValidateDuplication(detectedRecordMode);
                        // The value must carry 0x; the parsed mode is stored first and then
                        // rejected with OutOfRangeException if IsValid is false.
                        storeInfo.RecordMode = TraceModeExtensions.FromHex(GetHexContent(value));
                        if (!storeInfo.RecordMode.Value.IsValid())
                        {
                            throw new OutOfRangeException();
                        }
                        detectedRecordMode = true;
                        break;
                    case DriveRecordFileManager.Key_Condition_TriggerCh:
                        ValidateDuplication(detectedTriggerCh);
                        storeInfo.TriggerCh = ChannelExtensions.FromHex(GetHexContent(value));
                        if (!storeInfo.TriggerCh.Value.IsValid())
                        {
                            throw new OutOfRangeException();
                        }
                        detectedTriggerCh = true;
                        break;
                    case DriveRecordFileManager.Key_Condition_TriggerLevel:
                        ValidateDuplication(detectedTriggerLevel);
                        // Any 64-bit hex value after 0x is accepted, e.g. "0x100" gives 256.
                        storeInfo.TriggerLevel = ulong.Parse(GetHexContent(value), System.Globalization.NumberStyles.HexNumber);
                        detectedTriggerLevel = true;
                        break;
                    case DriveRecordFileManager.Key_Condition_TriggerSlope:
                        ValidateDuplication(detectedTriggerSlope);
                        storeInfo.TriggerSlope = TriggerSlopeExtensions.FromHex(GetHexContent(value));
                        if (!storeInfo.TriggerSlope.Value.IsValid())
                        {
                            throw new OutOfRangeException();
                        }
                        detectedTriggerSlope = true;
                        break;
                    case DriveRecordFileManager.Key_Condition_TriggerPercent:
                        // Percent and index share detectedTriggerPosition, so a section may
                        // contain one of them but not both.
                        ValidateDuplication(detectedTriggerPosition);
                        storeInfo.TriggerPercent = ushort.Parse(value);
                        detectedTriggerPosition = true;
                        break;
                    case DriveRecordFileManager.Key_Condition_TriggerIndex:
                        ValidateDuplication(detectedTriggerPosition);
                        storeInfo.TriggerIndex = ushort.Parse(value);
                        detectedTriggerPosition = true;
                        break;
                    // Any other key is tried as a channel line; keys matching no pattern there are
                    // ignored.
                    default:
                        this.processCompositeKeyLine(lineFields, lineNo);
                        break;
                }
            }


            private static readonly Regex analogChKeyPattern = new Regex(@"AnalogCh(\d+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            private static readonly Regex digitalChKeyPattern = new Regex(@"DigitalCh(\d+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            /// <summary>
            /// Handles AnalogChN and DigitalChN lines. A number too large for int or one that maps
            /// to no valid channel is ignored, while a valid channel seen twice or a line with too
            /// few fields throws.
            /// </summary>
            private void processCompositeKeyLine(string[] lineFields, long lineNo)
            {
                string key = lineFields[0].Trim();

                Match analogChNo = analogChKeyPattern.Match(key);
                if (analogChNo.Success)
                {
                    int no;
                    if (!int.TryParse(analogChNo.Groups[1].Value, out no))
                    {
                        return;
                    }
                    var ch = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.FromAnalogChNo(no);
                    if (!CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.IsValid(ch))
                    {
                        return;
                    }
                    // The duplicate check comes before the field count check, so a repeated
                    // channel is reported as a duplicate even when the second line is short.
                    ValidateDuplication(this.detectedCh.Contains(ch));
                    if (lineFields.Length < 5)
                    {
                        throw new FieldNotEnoughException();
                    }
                    // Fields 1 to 3 go to GetHexContent untrimmed, so each needs 0x at its very
                    // start; the address keeps its text after the prefix as a string, and DataType
                    // is validated only after all four values are stored.
                    storeInfo.ChConditions[ch].ParamID = byte.Parse(GetHexContent(lineFields[1]), System.Globalization.NumberStyles.HexNumber);
                    storeInfo.ChConditions[ch].Address = GetHexContent(lineFields[2]);
                    storeInfo.ChConditions[ch].DataType = BytesLengthExtensions.FromHex(GetHexContent(lineFields[3]));
                    storeInfo.ChConditions[ch].DecimalPlaces = int.Parse(lineFields[4]);
                    if (!storeInfo.ChConditions[ch].DataType.IsValid())
                    {
                        throw new OutOfRangeException();
                    }
                    this.detectedCh.Add(ch);
                    return;
                }

                Match digitalChNo = digitalChKeyPattern.Match(key);
                if (digitalChNo.Success)
                {
                    int no;
                    if (!int.TryParse(digitalChNo.Groups[1].Value, out no))
                    {
                        return;
                    }
                    var ch = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.FromDigitalChNo(no);
                    if (!CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.IsValid(ch))
                    {
                        return;
                    }
                    ValidateDuplication(this.detectedCh.Contains(ch));
                    if (lineFields.Length < 4)
                    {
                        throw new FieldNotEnoughException();
                    }
                    storeInfo.ChConditions[ch].ParamID = byte.Parse(GetHexContent(lineFields[1]), System.Globalization.NumberStyles.HexNumber);
                    storeInfo.ChConditions[ch].Address = GetHexContent(lineFields[2]);
                    // The bit position is a plain decimal byte; the channel counts as read only
                    // once all three parses have succeeded.
                    storeInfo.ChConditions[ch].BitPos = byte.Parse(lineFields[3]);
                    this.detectedCh.Add(ch);
                }
            }
        }


        /// <summary>
        /// 取得したトレースデータの情報を読み込むクラス。
        /// 読み込む値に該当する変数に値を記録するのが仕事。
        /// </summary>
        private class MeasureInfoReader : SectionReader
        {
            private MeasureInfoSection storeInfo;
            private bool detectedTime = false;
            private bool detectedComment = false;
            private bool detectedAlarmCode = false;
            private bool detectedAlarmSubCode = false;

            public MeasureInfoReader(MeasureInfoSection measInfo, int no)
                : base(DriveRecordFileManager.Section_MeasureInfo_Prefix + no)
            {
                this.storeInfo = measInfo;
                // No key is required, so the section is complete from the start and an empty
                // [MeasureInfoN] is accepted.
                this.SectionEnough = true;
            }

            private static readonly Regex headerPattern = new Regex(@"MeasureInfo(\d+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            /// <summary>
            /// Same numbering rule as the other numbered sections: the digits after MeasureInfo
            /// must fit an int and lie within RecordNoMin..RecordNoMax.
            /// </summary>
            public static bool IsSectionHeader(string sectionName, out int no)
            {
                no = 0;
                Match mach = headerPattern.Match(sectionName);
                if (!mach.Success)
                {
                    return false;
                }
                if (!int.TryParse(mach.Groups[1].Value, out no))
                {
                    return false;
                }

                if (no < DriveRecordFileManager.RecordNoMin || DriveRecordFileManager.RecordNoMax < no)
                {
                    return false;
                }
                return true;
            }
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                if (lineFields.Length < 2)
                {
                    throw new FieldNotEnoughException();
                }
                string key = lineFields[0].Trim();
                // Kept untrimmed so the comment's spaces survive; the Time key trims on its own.
                string value = lineFields[1];
                switch (key)
                {
                    case DriveRecordFileManager.Key_MeasureInfo_Time:
                        ValidateDuplication(detectedTime);
                        this.storeInfo.Time = ulong.Parse(value.Trim());
                        detectedTime = true;
                        break;
                    case DriveRecordFileManager.Key_MeasureInfo_Comment:
                        ValidateDuplication(detectedComment);
                        // Reverses the percent-encoding that saveSection_MeasureInfo applied, so
                        // "a%2Cb" becomes "a,b".
                        this.storeInfo.Comment = Uri.UnescapeDataString(value);
                        detectedComment = true;
                        break;
                    case DriveRecordFileManager.Key_MeasureInfo_AlarmCode:
                        {
                            ValidateDuplication(detectedAlarmCode);
                            // An alarm code that is not 0x plus a hex byte is dropped without
                            // error and stays null, which later turns IsAlarmCodeFormat off. The
                            // detected flag is set only on success, so a later AlarmCode line in
                            // the same section is still accepted.
                            try
                            {
                                this.storeInfo.AlarmCode = byte.Parse(GetHexContent(value), System.Globalization.NumberStyles.HexNumber);
                                detectedAlarmCode = true;
                            }
                            catch { }
                        }
                        break;
                    case DriveRecordFileManager.Key_MeasureInfo_AlarmSubCode:
                        {
                            ValidateDuplication(detectedAlarmSubCode);
                            try
                            {
                                this.storeInfo.AlarmSubCode = byte.Parse(GetHexContent(value), System.Globalization.NumberStyles.HexNumber);
                                detectedAlarmSubCode = true;
                            }
                            catch { }
                        }
                        break;
                }
            }

        }


        /// <summary>
        /// Parses [DisplaySettingsN] into a state created by
        /// DriveRecordUtils.CreateDefaultDisplaySettings; every key is optional, and only
        /// duplicates, bad values and short lines fail.
        /// </summary>
        private class DisplaySettingsReader : SectionReader
        {
            private RecordWaveformDisplayState storeInfo;
            private bool detectedWindowWidth = false;
            private bool detectedWindowHeight = false;
            private bool detectedInfoAreaVisible = false;
            private bool detectedInfoAreaWidth = false;
            private bool detectedScaleWidth = false;
            private bool detectedGraphLocationX = false;
            private bool detectedGraphLocationY = false;
            private bool detectedTimeRange = false;
            private bool detectedScaleCh = false;
            /// <summary>
            /// Channels and cursor types already read, used only to reject a second line for the
            /// same one.
            /// </summary>
            private HashSet<Channel> detectedChDisp = new HashSet<Channel>();
            private HashSet<MeasureCursorForm.CursorType> detectedTCursor = new HashSet<MeasureCursorForm.CursorType>();
            private HashSet<MeasureCursorForm.CursorType> detectedVCursor = new HashSet<MeasureCursorForm.CursorType>();

            public DisplaySettingsReader(RecordWaveformDisplayState dispInfo, int no)
                : base(DriveRecordFileManager.Section_DisplaySettings_Prefix + no)
            {
                this.storeInfo = dispInfo;
                // Every key is optional, so the section is complete from the start.
                this.SectionEnough = true;
            }

            private static readonly Regex headerPattern = new Regex(@"DisplaySettings(\d+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            public static bool IsSectionHeader(string sectionName, out int no)
            {
                no = 0;
                Match mach = headerPattern.Match(sectionName);
                if (!mach.Success)
                {
                    return false;
                }
                if (!int.TryParse(mach.Groups[1].Value, out no))
                {
                    return false;
                }

                if (no < DriveRecordFileManager.RecordNoMin || DriveRecordFileManager.RecordNoMax < no)
                {
                    return false;
                }
                return true;
            }
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                if (lineFields.Length < 2)
                {
                    throw new FieldNotEnoughException();
                }
                string key = lineFields[0].Trim();
                string value = lineFields[1].Trim();
                switch (key)
                {
                    case DriveRecordFileManager.Key_DisplaySettings_WindowWidth:
                        ValidateDuplication(detectedWindowWidth);
                        this.storeInfo.WindowWith = int.Parse(value);
                        detectedWindowWidth = true;
                        break;
                    case DriveRecordFileManager.Key_DisplaySettings_WindowHeight:
                        ValidateDuplication(detectedWindowHeight);
                        this.storeInfo.WindowHeight = int.Parse(value);
                        detectedWindowHeight = true;
                        break;
                    case DriveRecordFileManager.Key_DisplaySettings_InfoAreaVisible:
                        ValidateDuplication(detectedInfoAreaVisible);
                        this.storeInfo.InfoAreaVisible = this.ParseBoolean(value);
                        detectedInfoAreaVisible = true;
                        break;
                    case DriveRecordFileManager.Key_DisplaySettings_InfoAreaWidth:
                        ValidateDuplication(detectedInfoAreaWidth);
                        this.storeInfo.InfoAreaWidth = int.Parse(value);
                        detectedInfoAreaWidth = true;
                        break;
                    case DriveRecordFileManager.Key_DisplaySettings_ScaleWidth:
                        ValidateDuplication(detectedScaleWidth);
                        this.storeInfo.ScaleWidth = int.Parse(value);
                        detectedScaleWidth = true;
                        break;
                    case DriveRecordFileManager.Key_DisplaySettings_GraphLocationX:
                        ValidateDuplication(detectedGraphLocationX);
                        this.storeInfo.GraphLocationX = decimal.Parse(value);
                        detectedGraphLocationX = true;
                        break;
                    case DriveRecordFileManager.Key_DisplaySettings_GraphLocationY:
                        ValidateDuplication(detectedGraphLocationY);
                        this.storeInfo.GraphLocationY = decimal.Parse(value);
                        detectedGraphLocationY = true;
                        break;
                    case DriveRecordFileManager.Key_DisplaySettings_TimeRange:
                        ValidateDuplication(detectedTimeRange);
                        this.storeInfo.TimeRange = decimal.Parse(value);
                        detectedTimeRange = true;
                        break;
                    case DriveRecordFileManager.Key_DisplaySettings_ScaleCH:
                        ValidateDuplication(detectedScaleCh);
                        // ScaleCH must be 0x hex naming a channel whose IsValid is true, otherwise
                        // OutOfRangeException.
                        this.storeInfo.ScaleCh = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.FromHex(GetHexContent(value));
                        if (!this.storeInfo.ScaleCh.IsValid())
                        {
                            throw new OutOfRangeException();
                        }
                        detectedScaleCh = true;
                        break;
                    default:
                        this.processCompositeKeyLine(lineFields, lineNo);
                        break;
                }
            }

            private static readonly Regex analogChKeyPattern = new Regex(@"AnalogCh(\d+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            private static readonly Regex digitalChKeyPattern = new Regex(@"DigitalCh(\d+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            private static readonly Regex tCursorKeyPattern = new Regex(@"TCursor(\d+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            private static readonly Regex vCursorKeyPattern = new Regex(@"VCursor(\d+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            /// <summary>
            /// Tries AnalogChN, DigitalChN, TCursorN and VCursorN in that order; unmatched keys,
            /// numbers too large for int, invalid channels and numbers that are no CursorType value
            /// are ignored.
            /// </summary>
            private void processCompositeKeyLine(string[] lineFields, long lineNo)
            {
                string key = lineFields[0].Trim();
                Match analogChNo = analogChKeyPattern.Match(key);
                if (analogChNo.Success)
                {
                    int no;
                    if (!int.TryParse(analogChNo.Groups[1].Value, out no))
                    {
                        return;
                    }
                    var ch = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.FromAnalogChNo(no);
                    if (!CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.IsValid(ch))
                    {
                        return;
                    }
                    ValidateDuplication(this.detectedChDisp.Contains(ch));
                    // Analog lines need the seven fields saveSection_DisplaySettings writes;
                    // values are stored one by one, so a parse failure midway leaves the earlier
                    // fields of this channel already changed.
                    if (lineFields.Length < 7)
                    {
                        throw new FieldNotEnoughException();
                    }
                    storeInfo.ChDisp[ch].Visible = this.ParseBoolean(lineFields[1]);
                    storeInfo.ChDisp[ch].AutoRange = this.ParseBoolean(lineFields[2]);
                    storeInfo.ChDisp[ch].RangeMode = int.Parse(lineFields[3]);
                    storeInfo.ChDisp[ch].Range = decimal.Parse(lineFields[4]);
                    storeInfo.ChDisp[ch].Offset = decimal.Parse(lineFields[5]);
                    storeInfo.ChDisp[ch].Color = ParseColor(lineFields[6]);
                    this.detectedChDisp.Add(ch);
                    return;
                }

                Match digitalChNo = digitalChKeyPattern.Match(key);
                if (digitalChNo.Success)
                {
                    int no;
                    if (!int.TryParse(digitalChNo.Groups[1].Value, out no))
                    {
                        return;
                    }
                    CalvaVik.SetupSystem.SS06000.Channel ch = CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.FromDigitalChNo(no);
                    if (!ch.IsValid())
                    {
                        return;
                    }
                    ValidateDuplication(this.detectedChDisp.Contains(ch));
                    // Digital lines need three fields: key, visibility and colour.
                    if (lineFields.Length < 3)
                    {
                        throw new FieldNotEnoughException();
                    }
                    storeInfo.ChDisp[ch].Visible = this.ParseBoolean(lineFields[1]);
                    storeInfo.ChDisp[ch].Color = this.ParseColor(lineFields[2]);
                    detectedChDisp.Add(ch);
                    return;
                }

                Match tCursorKeyNo = tCursorKeyPattern.Match(key);
                if (tCursorKeyNo.Success)
                {
                    int no;
                    if (!int.TryParse(tCursorKeyNo.Groups[1].Value, out no))
                    {
                        return;
                    }
                    // Accepts only numbers equal to the integer value of a CursorType member; any
                    // other number skips the line without error.
                    bool hasValidCase = Enum.GetValues(typeof(MeasureCursorForm.CursorType)).Cast<int>().Contains(no);
                    if (!hasValidCase)
                    {
                        return;
                    }
                    var cursorType = (MeasureCursorForm.CursorType)no;
                    ValidateDuplication(this.detectedTCursor.Contains(cursorType));
                    // Both cursor kinds use six fields: key, enabled flag, two indexes and two
                    // colours.
                    if (lineFields.Length < 6)
                    {
                        throw new FieldNotEnoughException();
                    }
                    storeInfo.CursorsInfo[cursorType].TEnabled = this.ParseBoolean(lineFields[1]);
                    storeInfo.CursorsInfo[cursorType].T1Index = int.Parse(lineFields[2]);
                    storeInfo.CursorsInfo[cursorType].T2Index = int.Parse(lineFields[3]);
                    storeInfo.CursorsInfo[cursorType].T1Color = this.ParseColor(lineFields[4]);
                    storeInfo.CursorsInfo[cursorType].T2Color = this.ParseColor(lineFields[5]);
                    detectedTCursor.Add(cursorType);
                    return;
                }

                Match vCursorKeyNo = vCursorKeyPattern.Match(key);
                if (vCursorKeyNo.Success)
                {
                    int no;
                    if (!int.TryParse(vCursorKeyNo.Groups[1].Value, out no))
                    {
                        return;
                    }
                    bool hasValidCase = Enum.GetValues(typeof(MeasureCursorForm.CursorType)).Cast<int>().Contains(no);
                    if (!hasValidCase)
                    {
                        return;
                    }
                    var cursorType = (MeasureCursorForm.CursorType)no;
                    ValidateDuplication(this.detectedVCursor.Contains(cursorType));
                    if (lineFields.Length < 6)
                    {
                        throw new FieldNotEnoughException();
                    }
                    storeInfo.CursorsInfo[cursorType].VEnabled = this.ParseBoolean(lineFields[1]);
                    storeInfo.CursorsInfo[cursorType].V1Index = int.Parse(lineFields[2]);
                    storeInfo.CursorsInfo[cursorType].V2Index = int.Parse(lineFields[3]);
                    storeInfo.CursorsInfo[cursorType].V1Color = this.ParseColor(lineFields[4]);
                    storeInfo.CursorsInfo[cursorType].V2Color = this.ParseColor(lineFields[5]);
                    detectedVCursor.Add(cursorType);
                }

            }
        }

        /// <summary>
        /// Parses [RecordN] rows, each holding one sample per recordable channel in the column
        /// order saveSection_Record writes.
        /// </summary>
        private class RecordReader : SectionReader
        {
            private RecordSection storeInfo;

            private static readonly Regex headerPattern = new Regex(@"Record(\d+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);
            /// <summary>
            /// Column-to-channel map taken from the same RecordableAnyChannels order
            /// saveSection_Record uses.
            /// </summary>
            private static readonly Channel[] supportChannels = ChannelExtensions.RecordableAnyChannels.ToArray();

            public RecordReader(RecordSection record, int no)
                : base(DriveRecordFileManager.Section_Record_Prefix + no)
            {
                this.storeInfo = record;
                // Resets the stored record to one empty PointValues per recordable channel, so
                // rows are appended from index 0.
                this.storeInfo.Values.Clear();
                foreach (Channel ch in ChannelExtensions.RecordableAnyChannels)
                {
                    this.storeInfo.Values[ch] = new CalvaVik.SetupSystem.SS06000.Graph.PointValues();
                }
                // An empty [RecordN] section is accepted and still counts toward
                // EnableRecordNumbers.
                this.SectionEnough = true;
            }

            public static bool IsSectionHeader(string sectionName, out int no)
            {
                no = 0;
                Match mach = headerPattern.Match(sectionName);
                if (!mach.Success)
                {
                    return false;
                }
                if (!int.TryParse(mach.Groups[1].Value, out no))
                {
                    return false;
                }

                if (no < DriveRecordFileManager.RecordNoMin || DriveRecordFileManager.RecordNoMax < no)
                {
                    return false;
                }
                return true;
            }
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                // Each row needs at least one field per channel; extra fields at the end are
                // ignored.
                if (lineFields.Length < ChannelExtensions.RecordableAnyChannels.Count())
                {
                    throw new FieldNotEnoughException();
                }
                for (int i = 0; i < supportChannels.Length; i++)
                {
                    var ch = supportChannels[i];
                    // Empty or blank text becomes a null sample; anything else must parse as
                    // decimal under the invariant culture. For example, with three channels the
                    // row "1.5,,-2" appends 1.5, null and -2.
                    string textVal = lineFields[i].Trim();
                    decimal? val = null;
                    if (!string.IsNullOrEmpty(textVal))
                    {
                        val = decimal.Parse(textVal);
                    }
                    this.storeInfo.Values[ch].Add(val);
                }
            }
        }
        #endregion
    }
}
