/*
 * Reads and writes a tuning-condition text file. The file starts with an identifier line, followed
 * by bracketed section headers, each followed by comma-separated key,value lines. Save writes the
 * header and the FileInfo, AxisInfo, TuningParam and TuningCondition sections in that fixed order,
 * under the invariant culture. Load parses the file with TextFieldParser under the same culture,
 * then hands each line to whichever SectionReader belongs to the most recent "[name]" header. Each
 * reader uses a FieldLoadManager to map keys to loader delegates, mark required keys and reject
 * repeated keys, and its loaders write straight into the FileInfo, AxisInfo and TuningCondition
 * objects this manager exposes. Leaving a section checks that its required keys appeared, and at
 * end of file all four known sections must have appeared; format errors raised inside a line are
 * rethrown as SetupApplicationException carrying the line number.
 */
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Microsoft.VisualBasic.FileIO;

namespace CalvaVik.SetupSystem.SS01050.Data
{
    /// <summary>
    /// Owns the three data objects that Save serialises and Load fills, plus the private reader
    /// machinery that parses each section.
    /// </summary>
    public class TuningConditionFileManager
    {
        /// <summary>
        /// Passed to SystemConstant.GetDataFileIdentifier to produce the first line of a saved
        /// file; HeaderReader compares against the identifier for the same FILE_KBN value.
        /// </summary>
        private const SystemConstant.FILE_KBN FileTypeIdentifier = SystemConstant.FILE_KBN.TuningCondition;

        /// <summary>
        /// Written as the Format value; on load, any Format other than exactly this value is
        /// rejected with the not-supported message.
        /// </summary>
        private const int FormatVersion = 1;

        /// <summary>
        /// Message ids passed to MessageManager.GetMessage; this one receives the exception text,
        /// while the ids ending in _L receive the line number as a string.
        /// </summary>
        private const string MsgID_CantOpenFile = "MSG_W033";
        private const string MsgID_IllegalFileContent = "MSG_W701";
        private const string MsgID_IllegalLineFormat_L = "MSG_W703";
        private const string MsgID_DuplicatedKey_L = "MSG_W704";
        private const string MsgID_ContentNotEnough = "MSG_W705";
        private const string MsgID_IllegalFieldFormat_L = "MSG_W707";
        private const string MsgID_NotSupport = "MSG_W716";

        private const string Section_FileInfo = "FileInfo";
        private const string Key_FileInfo_Format = "Format";
        private const string Key_FileInfo_Date = "Date";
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
        private const string Section_TuningParam = "TuningParam";
        private const string Key_TuningParam_PosCtrl = "PosCtrl";
        private const string Key_TuningParam_TuningMode = "TuningMode";
        private const string Key_TuningParam_TuningFeature = "TuningFeature";
        private const string Key_TuningParam_TuningResp = "TuningResp";
        private const string Section_TuningCondition = "TuningCondition";
        private const string Key_TuningCondition_MechControl = "MechControl";
        private const string Key_TuningCondition_MechOffsetLoad = "MechOffsetLoad";
        private const string Key_TuningCondition_MechRigidity = "MechRigidity";
        private const string Key_TuningCondition_MechInPositionWidth = "MechInPositionWidth";
        private const string Key_TuningCondition_SpecLoadInatial = "SpecLoadInatial";
        /// <summary>
        /// Followed by a zero-based list index to form one key per resonance entry, e.g.
        /// "SpecMechResonance0", "SpecMechResonance1".
        /// </summary>
        private const string Key_TuningCondition_SpecMechResonance_Prefix = "SpecMechResonance";
        private const string Key_TuningCondition_SpecModelAntiresonance = "SpecModelAntiresonance";
        private const string Key_TuningCondition_SpecModelResonance = "SpecModelResonance";

        /// <summary>
        /// Only GetHexContent requires this prefix; AxisNo is written and parsed as bare hex digits
        /// without it.
        /// </summary>
        private const string HexPrefix = "0x";

        private const string FieldDelimiter = ",";
        /// <summary>
        /// Inside a quoted field this symbol is doubled, which TextFieldParser undoes on load
        /// because HasFieldsEnclosedInQuotes is set.
        /// </summary>
        private const string QuoteSymbol = "\"";
        private const string SectionHeaderHead = "[";
        private const string SectionHeaderTail = "]";

        /// <summary>
        /// The only two spellings ParseBoolean accepts, compared after trimming.
        /// </summary>
        private const string FieldValueBooleanFalse = "0";
        private const string FieldValueBooleanTrue = "1";

        #region プロパティ
        /// <summary>
        /// Created once in the constructor and only Reset afterwards, so a reference a caller holds
        /// stays the object that Load fills.
        /// </summary>
        public TuningConditionFileManager.FileInfoSection FileInfo { get; private set; }
        public TuningConditionFileManager.AxisInfoSection AxisInfo { get; private set; }
        /// <summary>
        /// Save reads this object's members directly, so it must be non-null before Save; Load
        /// creates one when it is null.
        /// </summary>
        public TuningCommonInfo TuningCondition { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// インスタンスを構築します.
        /// </summary>
        public TuningConditionFileManager()
        {
            // initProperties must run first because resetProperties calls Reset on the objects it
            // creates.
            initProperties();
            resetProperties();
        }
        #endregion

        #region インターフェイス
        /// <summary>
        /// Overwrites the file at filePath (append is false) with the header and the four sections,
        /// using the given encoding.
        /// </summary>
        public void Save(string filePath, Encoding encoding)
        {
            StreamWriter streamWriter = null;
            // Only opening the file is wrapped here, so an open failure becomes the can't-open
            // message with the system text; an error during writing propagates as is.
            try
            {
                streamWriter = new StreamWriter(filePath, false, encoding);
            }
            catch (Exception ex)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_CantOpenFile, ex.Message), ex);
            }

            // Disposing the writer flushes and closes the file even when writing throws;
            // saveTuningFile receives the same writer instance.
            using (StreamWriter fileWriter = streamWriter)
            {
                // Decimal and DateTime values are formatted under the invariant culture so that
                // Load, which also parses under the invariant culture, reads them back regardless
                // of the user's regional settings.
                CultureInfo prevCulture = Thread.CurrentThread.CurrentCulture;
                try
                {
                    // 文字列処理をInvariantCultureに切り替えてから文字列化.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    saveTuningFile(streamWriter);
                }
                finally
                {
                    // The culture is per-thread, so it is restored even on failure to avoid
                    // leaking invariant formatting to the caller's thread.
                    Thread.CurrentThread.CurrentCulture = prevCulture;
                }
            }
        }

        /// <summary>
        /// Replaces FileInfo and AxisInfo contents and fills TuningCondition from the file. There
        /// is no rollback: if a later line fails, values from earlier lines remain in these
        /// objects.
        /// </summary>
        public void Load(string filePath, Encoding encoding)
        {
            TextFieldParser fileReader = null;
            try
            {
                // Constructing the parser opens the file, so a missing or locked file is reported
                // with the can't-open message.
                fileReader = new TextFieldParser(filePath, encoding);
            }
            catch (Exception ex)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_CantOpenFile, ex.Message), ex);
            }

            using (TextFieldParser textFieldParser = fileReader)
            {
                // デリミタ設定
                textFieldParser.TextFieldType = FieldType.Delimited;
                // Fields are split on commas; with quoting enabled, a quoted field may contain
                // commas and doubled quotes.
                textFieldParser.Delimiters = new string[] { FieldDelimiter };
                textFieldParser.HasFieldsEnclosedInQuotes = true;
                // Whitespace is kept so each reader decides what to trim; AxisName is the one
                // value stored untrimmed.
                textFieldParser.TrimWhiteSpace = false;

                // Clears values left from a previous Load; afterwards AxisInfo.AxisNo has no value
                // until an AxisNo line is read.
                resetProperties();
                // An existing TuningCondition is reused; its resonance list is replaced by the
                // loaded entries.
                if (TuningCondition == null)
                {
                    TuningCondition = new TuningCommonInfo();
                }

                CultureInfo prevCulture = Thread.CurrentThread.CurrentCulture;
                try
                {
                    // 文字列処理をInvariantCultureに切り替えてから文字列化.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    // Both the parser and the culture switch must be in place before this call,
                    // because the readers parse numbers and dates under the current culture.
                    loadTuningFile(fileReader);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = prevCulture;
                }
            }
        }
        #endregion

        #region ファイル全体処理
        /// <summary>
        /// Creates the section objects that the readers are later bound to.
        /// </summary>
        private void initProperties()
        {
            FileInfo = new FileInfoSection();
            AxisInfo = new AxisInfoSection();
        }

        private void resetProperties()
        {
            FileInfo.Reset();
            AxisInfo.Reset();
        }
        #endregion

        #region セーブ処理メソッド
        /// <summary>
        /// Wraps a name in brackets, e.g. "FileInfo" becomes "[FileInfo]", the form
        /// extractSectionName recognises on load.
        /// </summary>
        private string makeSectionHeader(string sectionName)
        {
            return SectionHeaderHead + sectionName + SectionHeaderTail;
        }

        /// <summary>
        /// Produces a CSV-quoted field: null becomes "" (two quote marks), and a"b becomes "a""b".
        /// After a round trip, a null value comes back as an empty string.
        /// </summary>
        private string makeQuoteString(string value)
        {
            string str = value ?? string.Empty;
            str = str.Replace(QuoteSymbol, QuoteSymbol + QuoteSymbol);
            return QuoteSymbol + str + QuoteSymbol;
        }
        #endregion

        #region ロード処理メソッド
        /// <summary>
        /// Returns the text between the brackets when the whole field is bracketed, e.g.
        /// "[AxisInfo]" gives "AxisInfo" and "[]" gives an empty name; otherwise null. Because the
        /// field is not trimmed, " [AxisInfo]" is treated as an ordinary line.
        /// </summary>
        private string extractSectionName(string field)
        {
            string sectionName = null;
            if (field.StartsWith(SectionHeaderHead) && field.EndsWith(SectionHeaderTail))
            {
                int sectonNameLength = field.Length - SectionHeaderHead.Length - SectionHeaderTail.Length;
                sectionName = field.Substring(SectionHeaderHead.Length, sectonNameLength);
            }
            return sectionName;
        }
        #endregion

        #region セーブ詳細
        /// <summary>
        /// Load matches sections by name, so their order here is not required for reading, but the
        /// header line must come first.
        /// </summary>
        private void saveTuningFile(StreamWriter fileWriter)
        {
            saveFileHeader(fileWriter);
            saveSection_FileInfo(fileWriter);
            saveSection_AxisInfo(fileWriter);
            saveSection_TuningParam(fileWriter);
            saveSection_TuningCondition(fileWriter);
        }

        /// <summary>
        /// Must be the first line: on load, every line before the first section header goes to
        /// HeaderReader, which accepts only this identifier.
        /// </summary>
        private void saveFileHeader(TextWriter fileWriter)
        {
            // チューニングファイルのヘッダーを出力
            fileWriter.WriteLine(SystemConstant.GetDataFileIdentifier(FileTypeIdentifier));
        }

        private void saveSection_FileInfo(TextWriter fileWriter)
        {
            fileWriter.WriteLine(makeSectionHeader(Section_FileInfo));
            // Always writes the current FormatVersion, not a value read from a loaded file.
            fileWriter.WriteLine(Key_FileInfo_Format + FieldDelimiter + FormatVersion.ToString());
            // When no date was set after a reset, the getter yields DateTime.MinValue, so a date
            // is always written; under the invariant culture DateTime.Parse can read this text
            // back.
            fileWriter.WriteLine(Key_FileInfo_Date + FieldDelimiter + FileInfo.Date.ToString());
            // Written unquoted; a null version is written as an empty field.
            fileWriter.WriteLine(Key_FileInfo_AppVer + FieldDelimiter + FileInfo.AppVersion);
            fileWriter.WriteLine(Key_FileInfo_DatabaseVer + FieldDelimiter + FileInfo.DatabaseVersion);
        }

        private void saveSection_AxisInfo(TextWriter fileWriter)
        {
            fileWriter.WriteLine(makeSectionHeader(Section_AxisInfo));

            // 軸No(0x)
            fileWriter.WriteLine(Key_AxisInfo_AxisNo + FieldDelimiter + AxisInfo.AxisNo.ToString("X"));

            // 軸名
            fileWriter.WriteLine(Key_AxisInfo_AxisName + FieldDelimiter + makeQuoteString(AxisInfo.AxisName));

            // アンプID
            fileWriter.WriteLine(Key_AxisInfo_AmpID + FieldDelimiter + AxisInfo.AmpID);

            // アンプモデル名
            fileWriter.WriteLine(Key_AxisInfo_AmpModel + FieldDelimiter + AxisInfo.AmpModel);

            // モータモデル名
            fileWriter.WriteLine(Key_AxisInfo_MotorModel + FieldDelimiter + AxisInfo.MotorModel);

            // 可変単位小数点桁数1
            fileWriter.WriteLine(Key_AxisInfo_VariableDecimalPlaces1 + FieldDelimiter + AxisInfo.VariableDecimalPlaces1);

            // 可変単位入力文字列1
            fileWriter.WriteLine(Key_AxisInfo_VariableUnit1 + FieldDelimiter + makeQuoteString(AxisInfo.VariableUnit1));

            // 可変単位小数点桁数2
            fileWriter.WriteLine(Key_AxisInfo_VariableDecimalPlaces2 + FieldDelimiter + AxisInfo.VariableDecimalPlaces2);

            // 可変単位入力文字列2
            fileWriter.WriteLine(Key_AxisInfo_VariableUnit2 + FieldDelimiter + makeQuoteString(AxisInfo.VariableUnit2));
        }

        /// <summary>
        /// Each value is written in decimal and read back with byte.Parse, so all four must lie in
        /// 0 to 255 to load again.
        /// </summary>
        private void saveSection_TuningParam(StreamWriter fileWriter)
        {
            fileWriter.WriteLine(makeSectionHeader(Section_TuningParam));

            //フィードフォワード速度
            fileWriter.WriteLine(Key_TuningParam_PosCtrl + FieldDelimiter + TuningCondition.TuneParamPosCtrl);

            //チューニングモード
            fileWriter.WriteLine(Key_TuningParam_TuningMode + FieldDelimiter + TuningCondition.TuneParamMode);

            //チューニングメカ特性
            fileWriter.WriteLine(Key_TuningParam_TuningFeature + FieldDelimiter + TuningCondition.TuneParamFeature);

            //チューニング応答性
            fileWriter.WriteLine(Key_TuningParam_TuningResp + FieldDelimiter + TuningCondition.TuneParamResp);

        }
        private void saveSection_TuningCondition(StreamWriter fileWriter)
        {
            fileWriter.WriteLine(makeSectionHeader(Section_TuningCondition));

            // 制御方式
            fileWriter.WriteLine(Key_TuningCondition_MechControl + FieldDelimiter + ((byte)TuningCondition.MechControl));

            // ねじれ要因
            fileWriter.WriteLine(Key_TuningCondition_MechOffsetLoad + FieldDelimiter + ((byte)TuningCondition.MechOffsetLoad));

            // 機械剛性
            fileWriter.WriteLine(Key_TuningCondition_MechRigidity + FieldDelimiter + ((byte)TuningCondition.MechRigidity));

            // 位置決め幅
            fileWriter.WriteLine(Key_TuningCondition_MechInPositionWidth + FieldDelimiter + TuningCondition.MechInPositionWidth);

            // 慣性モーメント
            fileWriter.WriteLine(Key_TuningCondition_SpecLoadInatial + FieldDelimiter + TuningCondition.SpecLoadInatia);

            // ローパス・ノッチフィルタ
            for (int i = 0; i < TuningCondition.SpecMechResonance.Count; i++)
            {
                TuningCommonInfo.ResonanceParam resoParam = TuningCondition.SpecMechResonance[i];
                string keyName = Key_TuningCondition_SpecMechResonance_Prefix + i;
                fileWriter.WriteLine(keyName + FieldDelimiter + resoParam.FilterValue + FieldDelimiter + resoParam.AdjustValue);
            }

            // 反共振周波数
            fileWriter.WriteLine(Key_TuningCondition_SpecModelAntiresonance + FieldDelimiter + TuningCondition.SpecModelAntiresonance);

            // 共振周波数
            fileWriter.WriteLine(Key_TuningCondition_SpecModelResonance + FieldDelimiter + TuningCondition.SpecModelResonance);
        }
        #endregion

        #region ロード詳細
        /// <summary>
        /// Runs a simple state machine: currentSection receives each non-header line, and a header
        /// line ends the current reader (Leave) and starts the matching one (Enter).
        /// </summary>
        private void loadTuningFile(TextFieldParser fileReader)
        {
            // Lines before any section header belong to HeaderReader; its Enter does nothing, so
            // passing null is harmless.
            SectionReader currentSection = new HeaderReader();
            currentSection.Enter(null);

            // Each reader is bound to the objects Load must fill; TuningParamReader and
            // TuningConditionReader write into the same TuningCommonInfo. The array's index order
            // is also the index order of sectionDetected.
            SectionReader[] knownSections = new SectionReader[]
            {
                new FileInfoReader( FileInfo ),
                new AxisInfoReader( AxisInfo ),
                new TuningParamReader( TuningCondition ),
                new TuningConditionReader( TuningCondition ),
            };
            // Tracks which known section headers have appeared, so a section seen twice and a
            // section never seen can both be detected.
            bool[] sectionDetected = new bool[knownSections.Length];

            // 各行処理
            while (!fileReader.EndOfData)
            {
                // Captured before ReadFields so that a conversion error reports the line this read
                // started on.
                long lineNo = fileReader.LineNumber;
                try
                {
                    string[] fields = fileReader.ReadFields();

                    // null はファイル終端
                    if (fields == null)
                    {
                        continue;
                    }

                    // 空行はスルー
                    if (fields.Length < 1)
                    {
                        continue;
                    }

                    // 先頭のフィールドが []で囲まれているかで分岐
                    string sectionName = extractSectionName(fields[0]);
                    // Only the first field decides: a line such as "[FileInfo],x" counts as a
                    // header, and its extra fields are ignored.
                    if (sectionName == null)
                    {
                        // 今回読込んだ行はセクション内の行
                        currentSection.ProcessLine(fields, lineNo);
                    }
                    else
                    {
                        // 今回読み込んだ行はセクションヘッダ

                        // セクションヘッダからセクションを決定.
                        SectionReader newSection = null;
                        // Names are compared exactly and case-sensitively; HeaderReader is not in
                        // this list, so its name is never matched.
                        for (int i = 0; i < knownSections.Length; i++)
                        {
                            if (knownSections[i].SectionName == sectionName)
                            {
                                // 既知のセクションの場合
                                if (sectionDetected[i])
                                {
                                    // A second header for a known section is reported as a
                                    // duplicated key at this line.
                                    throw new KeyDuplicationException();
                                }
                                else
                                {
                                    newSection = knownSections[i];
                                    sectionDetected[i] = true;
                                }
                                break;
                            }
                        }

                        // 見つからなかった場合は未知のセクションという扱いでスキップ処理を行う
                        if (newSection == null)
                        {
                            // An unknown section gets a fresh SkipReader. It discards the
                            // section's lines and is always complete, so unknown sections, even
                            // repeated ones, never fail the load.
                            newSection = new SkipReader();
                        }

                        // セクションの切り替え
                        currentSection.Leave(newSection);
                        newSection.Enter(currentSection);
                        currentSection = newSection;
                    }
                }
                catch (Exception ex)
                {
                    // 行番号付きの例外に変換して投げ直す
                    throwConvertedException(ex, lineNo);
                    // throwConvertedException throws for each of the six mapped exception types.
                    // For any other type, such as a SetupApplicationException from a reader or an
                    // incomplete-section check, it returns, and the original exception is rethrown
                    // here without a line number.
                    throw;
                }
            }

            // すべてのセクションが認識されたかをチェック
            currentSection.Leave(null);
            // E.g. a file with no [TuningParam] header leaves one entry false and is rejected as
            // content not enough.
            bool allDetected = sectionDetected.All(detected => detected);
            if (!allDetected)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_ContentNotEnough));
            }
        }

        /// <summary>
        /// Maps the load-time exception types to messages that include lineNo. Number parse errors,
        /// overflow, out-of-range values and wrong field counts each have their message; malformed
        /// quoting and repeated keys or sections get theirs too.
        /// </summary>
        private void throwConvertedException(Exception ex, long lineNo)
        {
            string lineNoStr = lineNo.ToString();

            // System.FormatException: invalid number
            if (ex is FormatException)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFieldFormat_L, lineNoStr), ex);
            }
            // System.OverflowException: 値が取りうる領域からはみ出ている
            else if (ex is OverflowException)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFieldFormat_L, lineNoStr), ex);
            }
            // Microsoft.VisualBasic.FileIO.MalformedLineException: 読み込んだ行がフォーマット通りではない
            else if (ex is MalformedLineException)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalLineFormat_L, lineNoStr));
            }
            // KeyDuplicationException: 一意であるべきキーが重複して出現した
            else if (ex is KeyDuplicationException)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_DuplicatedKey_L, lineNoStr), ex);
            }
            // OutOfRangeException: 値域外
            else if (ex is OutOfRangeException)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFieldFormat_L, lineNoStr), ex);
            }
            // FieldNotEnoughException: フィールド値の個数不正
            else if (ex is FieldNotEnoughException)
            {
                throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalLineFormat_L, lineNoStr), ex);
            }
        }
        #endregion

        /// <summary>
        /// Holds the informational values read from or written to the FileInfo section.
        /// </summary>
        public class FileInfoSection
        {
            public DateTime Date
            {
                get
                {
                    // The nullable backing field lets a reset represent "no date"; callers see
                    // DateTime.MinValue in that case.
                    return propDate ?? DateTime.MinValue;
                }
                set
                {
                    propDate = value;
                }
            }
            private DateTime? propDate;

            public string AppVersion { get; set; }
            public string DatabaseVersion { get; set; }

            public void Reset()
            {
                propDate = null;
                AppVersion = null;
                DatabaseVersion = null;
            }
        }

        /// <summary>
        /// Holds the axis description; AxisNo is the only member without a usable default after
        /// Reset.
        /// </summary>
        public class AxisInfoSection
        {
            /// <summary>
            /// Reading AxisNo while the backing field is null throws InvalidOperationException from
            /// Nullable.Value; this happens after Reset until a value is assigned.
            /// </summary>
            public byte AxisNo { get { return propAxisNo.Value; } set { propAxisNo = value; } }
            private byte? propAxisNo;
            public string AxisName { get; set; }
            public string AmpID { get; set; }
            public string AmpModel { get; set; }
            public string MotorModel { get; set; }
            public byte VariableDecimalPlaces1 { get; set; }
            public string VariableUnit1 { get; set; }
            public byte VariableDecimalPlaces2 { get; set; }
            public string VariableUnit2 { get; set; }

            public void Reset()
            {
                propAxisNo = null;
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

        #region 例外クラス
        /// <summary>
        /// Private marker exceptions thrown by the readers and translated by
        /// throwConvertedException into line-numbered messages.
        /// </summary>
        private class KeyDuplicationException: Exception
        {
            public KeyDuplicationException() { }
        }

        private class OutOfRangeException : Exception
        {
            public OutOfRangeException() { }
        }

        private class FieldNotEnoughException : Exception
        {
            public FieldNotEnoughException() { }
        }
        #endregion

        /// <summary>
        /// Maps each section key to a FieldInfo that holds the key's loader delegate, whether the
        /// key is required, and whether it has been seen.
        /// </summary>
        private class FieldLoadManager
        {
            /// <summary>
            /// Keys are matched exactly and case-sensitively; adding the same key twice makes
            /// Dictionary.Add throw ArgumentException.
            /// </summary>
            private Dictionary<string, FieldInfo> loaderInfos = new Dictionary<string, FieldInfo>();

            #region プロパティ
            public bool IsCompleted
            {
                // Only required keys count; with no required keys this is true even when nothing
                // was loaded.
                get { return loaderInfos.Values.Where(info => info.Necessary).All(info => info.Loaded); }
            }
            #endregion

            #region コンストラクタ
            public FieldLoadManager() { }
            #endregion

            #region インターフェイス
            /// <summary>
            /// Keys registered through this overload are optional.
            /// </summary>
            public void Add(string keyName, FieldInfo.FieldLoadAction fieldLoader)
            {
                Add(new FieldInfo(keyName, false, fieldLoader));
            }

            public void Add(string keyName, bool necessary, FieldInfo.FieldLoadAction fieldLoader)
            {
                Add(new FieldInfo(keyName, necessary, fieldLoader));
            }

            public void Add(FieldInfo fieldInfo)
            {
                loaderInfos.Add(fieldInfo.KeyName, fieldInfo);
            }

            public void Add(IEnumerable<FieldInfo> fieldInfos)
            {
                foreach (FieldInfo fieldInfo in fieldInfos)
                {
                    Add(fieldInfo);
                }
            }

            /// <summary>
            /// Runs the matching loader and returns true, or returns false for an unknown key
            /// without error. FileInfoReader, AxisInfoReader and TuningParamReader therefore ignore
            /// unknown keys, while TuningConditionReader uses false to try the resonance key form.
            /// </summary>
            public bool Load(string key, string content)
            {
                FieldInfo info = null;
                bool found = loaderInfos.TryGetValue(key, out info);
                if (found)
                {
                    info.Load(content);
                }
                return found;
            }
            #endregion

            #region 入れ子クラス
            public class FieldInfo
            {
                #region プロパティ
                public string KeyName { get; private set; }
                public bool Necessary { get; private set; }
                public bool Loaded { get; private set; }
                #endregion

                private FieldLoadAction fieldLoader;

                #region コンストラクタ
                public FieldInfo(string keyName, FieldLoadAction fieldLoader)
                    : this(keyName, false, fieldLoader)
                {
                }

                public FieldInfo(string keyName, bool necessary, FieldLoadAction fieldLoader)
                {
                    KeyName = keyName;
                    Necessary = necessary;
                    this.fieldLoader = fieldLoader;
                }
                #endregion

                #region インターフェイス
                /// <summary>
                /// Loaded becomes true only after the loader returns, so a loader that throws
                /// leaves the key unmarked. A second line with the same key throws
                /// KeyDuplicationException.
                /// </summary>
                public void Load(string content)
                {
                    if (Loaded)
                    {
                        throw new KeyDuplicationException();
                    }
                    fieldLoader(content);
                    Loaded = true;
                }
                #endregion

                #region デリゲート定義
                public delegate void FieldLoadAction(string fieldContent);
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Base for the per-section readers. loadTuningFile calls Enter when a reader becomes
        /// current, ProcessLine for each line, and Leave when another header or end of file
        /// arrives. Leave throws the content-not-enough message unless Completed is true.
        /// </summary>
        private abstract class SectionReader
        {
            /// <summary>
            /// The base property is never assigned, so it returns null unless a subclass overrides
            /// it, as every reader that is matched by name does.
            /// </summary>
            public virtual string SectionName { get; private set; }
            public abstract void ProcessLine(string[] lineFields, long lineNo);

            public virtual void Enter(SectionReader prevSection)
            {
            }

            public virtual void Leave(SectionReader nextSection)
            {
                if (!Completed)
                {
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_ContentNotEnough));
                }
            }

            /// <summary>
            /// Defaults to false, so a subclass that does not override it fails every Leave.
            /// </summary>
            protected virtual bool Completed
            {
                get { return false; }
            }

            protected void ValidateDuplication(bool detected)
            {
                if (detected)
                {
                    throw new KeyDuplicationException();
                }
            }

            /// <summary>
            /// Accepts only "0" or "1" after trimming; anything else, e.g. "true", throws
            /// FormatException, which the load loop reports as an illegal field.
            /// </summary>
            protected bool ParseBoolean(string field)
            {
                string content = field.Trim();
                if (content == FieldValueBooleanFalse)
                {
                    return false;
                }
                else if (content == FieldValueBooleanTrue)
                {
                    return true;
                }
                else
                {
                    // そうでなければ例外
                    throw new FormatException("Illegal boolean value");
                }
            }

            /// <summary>
            /// E.g. "0xFF0000FF": the prefix is removed, "FF0000FF" is parsed as a hex int, and
            /// Color.FromArgb splits it into alpha FF, red 00, green 00 and blue FF.
            /// </summary>
            protected Color ParseColor(string field)
            {
                string content = GetHexContent(field);
                int value = int.Parse(content, NumberStyles.HexNumber);
                return Color.FromArgb(value);
            }

            /// <summary>
            /// The prefix check is case-sensitive, so "0X1F" is rejected with FormatException.
            /// </summary>
            protected string GetHexContent(string field)
            {
                if (!field.StartsWith(HexPrefix))
                {
                    throw new FormatException("Need hex value");
                }
                return field.Substring(HexPrefix.Length);
            }
        }

        /// <summary>
        /// ファイルから読み込んだ内容を無視するSectionReader
        /// </summary>
        private class SkipReader : SectionReader
        {
            /// <summary>
            /// Ignores the content of unknown sections, including lines with any number of fields.
            /// </summary>
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
            }

            protected override bool Completed
            {
                get { return true; }
            }
        }

        /// <summary>
        /// ヘッダ部分を読み取るSectionReader
        /// </summary>
        private class HeaderReader : SectionReader
        {
            /// <summary>
            /// Not present in knownSections, so a header with this name is never matched.
            /// </summary>
            public override string SectionName
            {
                get { return "FILE_KBN:"; }
            }

            /// <summary>
            /// Every line before the first section header must be a single field equal to the file
            /// identifier after trimming. Anything else fails with the illegal-content message,
            /// raised directly and therefore without a line number.
            /// </summary>
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                if (lineFields.Length != 1)
                {
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileContent));
                }

                // 内部表記を本体表記に変換し、設計どおりの表記のものと比較
                string expectedField = SystemConstant.GetDataFileIdentifier(SystemConstant.FILE_KBN.TuningCondition);
                string keyName = lineFields[0].Trim();
                if (keyName != expectedField)
                {
                    throw new SetupApplicationException(MessageManager.GetMessage(MsgID_IllegalFileContent));
                }

                detectedHeader = true;
            }

            #region プロパティ
            /// <summary>
            /// Becomes true only after an identifier line, so leaving the header area without one
            /// rejects the file.
            /// </summary>
            protected override bool Completed
            {
                get { return detectedHeader; }
            }

            private bool detectedHeader = false;
            #endregion
        }

        private class FileInfoReader : SectionReader
        {
            #region プロパティ
            public override string SectionName
            {
                get { return Section_FileInfo; }
            }

            protected override bool Completed
            {
                get { return loadManager.IsCompleted; }
            }
            #endregion

            #region フィールド
            private FieldLoadManager loadManager;
            #endregion

            #region コンストラクタ
            public FileInfoReader(FileInfoSection fileInfo)
            {
                initFieldLoader(fileInfo);
            }
            #endregion

            #region SectionReaderオーバーライド
            /// <summary>
            /// Keys and values are trimmed before lookup, and fields beyond the second are ignored.
            /// </summary>
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                // データの不足を検出する場合は例外を投げる
                if (lineFields.Length < 2)
                {
                    throw new FieldNotEnoughException();
                }

                string keyName = lineFields[0].Trim();
                string content = lineFields[1].Trim();

                loadManager.Load(keyName, content);
            }
            #endregion

            #region フィールド初期化
            private void initFieldLoader(FileInfoSection fileInfo)
            {
                loadManager = new FieldLoadManager();
                // Format is the only required FileInfo key; any value other than FormatVersion,
                // e.g. "2", is reported as not supported, and a non-number such as "abc" as an
                // illegal field.
                loadManager.Add(Key_FileInfo_Format, true, (string content) =>
                {
                    int format = int.Parse(content);
                    if (format < FormatVersion || FormatVersion < format)
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage(MsgID_NotSupport));
                    }
                });
                loadManager.Add(Key_FileInfo_Date, (string content) =>
                {
                    // Parsed under the invariant culture set by Load, matching how Save formats
                    // the date.
                    fileInfo.Date = DateTime.Parse(content);
                });
                loadManager.Add(Key_FileInfo_AppVer, (string content) =>
                {
                    fileInfo.AppVersion = content;
                });
                loadManager.Add(Key_FileInfo_DatabaseVer, (string content) =>
                {
                    fileInfo.DatabaseVersion = content;
                });
            }
            #endregion
        }

        private class AxisInfoReader : SectionReader
        {
            #region プロパティ
            public override string SectionName
            {
                get { return Section_AxisInfo; }
            }

            protected override bool Completed
            {
                get { return loadManager.IsCompleted; }
            }
            #endregion

            #region フィールド
            private FieldLoadManager loadManager;
            #endregion

            #region コンストラクタ
            public AxisInfoReader(AxisInfoSection axisInfo)
            {
                initFieldLoader(axisInfo);
            }
            #endregion

            #region SectionReaderオーバーライド
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                // データの不足を検出する場合は例外を投げる
                if (lineFields.Length < 2)
                {
                    throw new FieldNotEnoughException();
                }

                string keyName = lineFields[0].Trim();
                // Left untrimmed so AxisName keeps leading and trailing spaces; the other loaders
                // trim their own content.
                string content = lineFields[1];

                loadManager.Load(keyName, content);
            }
            #endregion

            #region フィールド初期化
            private void initFieldLoader(AxisInfoSection axisInfo)
            {
                loadManager = new FieldLoadManager();
                // Required key, parsed as bare hex: "1A" gives 26, and "100" overflows a byte and
                // is reported as an illegal field. A value that CommonUtil.IsValidAxisNo rejects
                // throws OutOfRangeException.
                loadManager.Add(Key_AxisInfo_AxisNo, true, (string content) =>
                {
                    axisInfo.AxisNo = byte.Parse(content.Trim(), NumberStyles.HexNumber);
                    if (!CommonUtil.IsValidAxisNo(axisInfo.AxisNo))
                    {
                        throw new OutOfRangeException();
                    }
                });
                loadManager.Add(Key_AxisInfo_AxisName, (string content) =>
                {
                    axisInfo.AxisName = content;
                });
                // AmpID is the only other required AxisInfo key.
                loadManager.Add(Key_AxisInfo_AmpID, true, (string content) =>
                {
                    axisInfo.AmpID = content.Trim();
                });
                loadManager.Add(Key_AxisInfo_AmpModel, (string content) =>
                {
                    axisInfo.AmpModel = content.Trim();
                });
                loadManager.Add(Key_AxisInfo_MotorModel, (string content) =>
                {
                    axisInfo.MotorModel = content.Trim();
                });
                loadManager.Add(Key_AxisInfo_VariableDecimalPlaces1, (string content) =>
                {
                    // Parsed as a decimal byte, so values outside 0 to 255 are reported as illegal
                    // fields.
                    axisInfo.VariableDecimalPlaces1 = byte.Parse(content.Trim());
                });
                loadManager.Add(Key_AxisInfo_VariableUnit1, (string content) =>
                {
                    axisInfo.VariableUnit1 = content.Trim();
                });
                loadManager.Add(Key_AxisInfo_VariableDecimalPlaces2, (string content) =>
                {
                    axisInfo.VariableDecimalPlaces2 = byte.Parse(content.Trim());
                });
                loadManager.Add(Key_AxisInfo_VariableUnit2, (string content) =>
                {
                    axisInfo.VariableUnit2 = content.Trim();
                });
            }
            #endregion
        }

        private class TuningParamReader : SectionReader
        {
            #region プロパティ
            public override string SectionName
            {
                get { return Section_TuningParam; }
            }

            protected override bool Completed
            {
                get { return loadManager.IsCompleted; }
            }
            #endregion

            #region フィールド
            private FieldLoadManager loadManager;
            #endregion

            #region コンストラクタ
            public TuningParamReader(TuningCommonInfo tuningInfo)
            {
                initFieldLoader(tuningInfo);
            }
            #endregion

            #region SectionReaderオーバーライド
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                // データの不足を検出する場合は例外を投げる
                if (lineFields.Length < 2)
                {
                    throw new FieldNotEnoughException();
                }

                string keyName = lineFields[0].Trim();
                string content = lineFields[1].Trim();

                loadManager.Load(keyName, content);
            }
            #endregion

            #region フィールド初期化
            private void initFieldLoader(TuningCommonInfo tuningInfo)
            {
                loadManager = new FieldLoadManager();
                // All four TuningParam keys are required, and each must be a decimal number from 0
                // to 255.
                loadManager.Add(Key_TuningParam_PosCtrl, true, (string content) =>
                {
                    tuningInfo.TuneParamPosCtrl = byte.Parse(content);
                });
                loadManager.Add(Key_TuningParam_TuningMode, true, (string content) =>
                {
                    tuningInfo.TuneParamMode = byte.Parse(content);
                });
                loadManager.Add(Key_TuningParam_TuningFeature, true, (string content) =>
                {
                    tuningInfo.TuneParamFeature = byte.Parse(content);
                });
                loadManager.Add(Key_TuningParam_TuningResp, true, (string content) =>
                {
                    tuningInfo.TuneParamResp = byte.Parse(content);
                });
            }
            #endregion
        }

        private class TuningConditionReader : SectionReader
        {
            #region フィールド
            /// <summary>
            /// Kept so Leave can write the collected resonance entries into the shared
            /// TuningCommonInfo.
            /// </summary>
            private TuningCommonInfo storeInfo;
            private FieldLoadManager loadManager;
            /// <summary>
            /// Sorted by index, so the list order follows the numbers in the keys, not file order.
            /// E.g. indexes 2, 0 and 5 give entries in the order 0, 2, 5, which a later Save writes
            /// back as 0, 1, 2.
            /// </summary>
            private SortedDictionary<int, TuningCommonInfo.ResonanceParam> loadResoParams =
                new SortedDictionary<int, TuningCommonInfo.ResonanceParam>();
            #endregion

            #region プロパティ
            public override string SectionName
            {
                get { return Section_TuningCondition; }
            }

            protected override bool Completed
            {
                get
                {
                    // Requires at least one resonance entry besides all seven required keys; a
                    // section with only the required keys is treated as incomplete.
                    return 0 < loadResoParams.Count && loadManager.IsCompleted;
                }
            }
            #endregion

            #region コンストラクタ
            public TuningConditionReader(TuningCommonInfo tuningInfo)
            {
                storeInfo = tuningInfo;
                initFieldLoader(tuningInfo);
            }
            #endregion

            #region SectionReaderオーバーライド
            public override void Leave(SectionReader nextSection)
            {
                // The base check runs first, so an incomplete section throws before the existing
                // resonance list is touched.
                base.Leave(nextSection);
                // The entries replace whatever the list already holds.
                storeInfo.SpecMechResonance.Clear();
                storeInfo.SpecMechResonance.AddRange(loadResoParams.Values);
            }

            /// <summary>
            /// Named keys go through loadManager first. Only a key it does not know is tried as a
            /// resonance entry, and unknown keys of any other form are ignored.
            /// </summary>
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                if (lineFields.Length < 2)
                {
                    throw new FieldNotEnoughException();
                }

                string keyName = lineFields[0].Trim();
                string content = lineFields[1].Trim();

                bool found = loadManager.Load(keyName, content);
                if (!found)
                {
                    // ローパス・ノッチフィルタが該当.
                    if (keyName.StartsWith(Key_TuningCondition_SpecMechResonance_Prefix))
                    {
                        int index = 0;
                        string indexStr = keyName.Substring(Key_TuningCondition_SpecMechResonance_Prefix.Length);
                        // A key whose suffix is not an integer, such as "SpecMechResonanceX", is
                        // ignored like any other unknown key.
                        if (!string.IsNullOrEmpty(indexStr) && int.TryParse(indexStr, out index))
                        {
                            // Resonance lines need a third field for the adjust value; a two-field
                            // resonance line is reported as a wrong field count.
                            if (lineFields.Length < 3)
                            {
                                throw new FieldNotEnoughException();
                            }
                            string adjustValueStr = lineFields[2].Trim();

                            TuningCommonInfo.ResonanceParam resoParam = new TuningCommonInfo.ResonanceParam();
                            // Both values are parsed as decimals under the invariant culture, e.g.
                            // "SpecMechResonance1,120.5,3" gives filter 120.5 and adjust 3 at
                            // index 1.
                            resoParam.FilterValue = decimal.Parse(content);
                            resoParam.AdjustValue = decimal.Parse(adjustValueStr);
                            loadResoParams.Add(index, resoParam);
                        }
                    }
                }
            }
            #endregion

            #region フィールド初期化
            private void initFieldLoader(TuningCommonInfo tuningInfo)
            {
                loadManager = new FieldLoadManager();
                // Every named TuningCondition key is required; the three enum values are read as
                // decimal bytes and cast to their kinds.
                loadManager.Add(Key_TuningCondition_MechControl, true, (string content) =>
                {
                    tuningInfo.MechControl = (TuningCommonInfo.MechControlKind)byte.Parse(content);
                });
                loadManager.Add(Key_TuningCondition_MechOffsetLoad, true, (string content) =>
                {
                    tuningInfo.MechOffsetLoad = (TuningCommonInfo.MechOffsetLoadKind)byte.Parse(content);
                });
                loadManager.Add(Key_TuningCondition_MechRigidity, true, (string content) =>
                {
                    tuningInfo.MechRigidity = (TuningCommonInfo.MechRigidityKind)byte.Parse(content);
                });
                loadManager.Add(Key_TuningCondition_MechInPositionWidth, true, (string content) =>
                {
                    // Decimal values use a dot separator here because Load switched the thread to
                    // the invariant culture.
                    tuningInfo.MechInPositionWidth = decimal.Parse(content);
                });
                loadManager.Add(Key_TuningCondition_SpecLoadInatial, true, (string content) =>
                {
                    tuningInfo.SpecLoadInatia = decimal.Parse(content);
                });
                loadManager.Add(Key_TuningCondition_SpecModelAntiresonance, true, (string content) =>
                {
                    tuningInfo.SpecModelAntiresonance = decimal.Parse(content);
                });
                loadManager.Add(Key_TuningCondition_SpecModelResonance, true, (string content) =>
                {
                    tuningInfo.SpecModelResonance = decimal.Parse(content);
                });
            }
            #endregion
        }
    }
}
