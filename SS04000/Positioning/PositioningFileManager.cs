/*
 * Reads and writes a comma-separated positioning file made of a fixed header line followed by the
 * sections [FileInfo], [AxisInfo], [Condition], [Options] and [Positioning]. Parsed values live in
 * this class's properties, and Write emits the same properties. Callers call Open, then Read or
 * Write, then Close or Dispose. Read passes each record to the processor held in
 * fileLineProcessor. Each processor checks its own section and, when it meets the next expected
 * section name, moves the delegate forward, so sections must appear in that order. Failures
 * surface as SetupApplicationException with a message ID, usually together with the record number.
 */
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace CalvaVik.SetupSystem.SS04000.Positioning
{
    /// <summary>
    /// 位置決め登録支援ファイルデータを管理するクラスです。
    /// </summary>
    public class PositioningFileManager : IDisposable
    {


        // ファイルセクションキー[FileInfo]
        private const string Section_FileInfo = "[FileInfo]";
        /// <summary>
        /// Keys are compared with the trimmed first field of a key,value line in
        /// readSection_FileInfo, and writeSection_FileInfo writes the same keys, so changing a key
        /// here changes the file format for both reading and writing.
        /// </summary>
        private const string Key_FileInfo_Format = "Format";
        private const string Key_FileInfo_Date = "Data";
        private const string Key_FileInfo_AppVer = "AppVer";
        private const string Key_FileInfo_DatabaseVer = "DBVer";

        // ファイルセクションキー[AxisInfo]
        private const string Section_AxisInfo = "[AxisInfo]";
        /// <summary>
        /// Of these keys only AmpID must be present for a read to succeed; the others may be left
        /// out of the file.
        /// </summary>
        private const string Key_AxisInfo_AxisNo = "AxisNo";
        private const string Key_AxisInfo_Name = "Name";
        private const string Key_AxisInfo_AmpID = "AmpID";
        private const string Key_AxisInfo_AmpModel = "AmpModel";
        private const string Key_AxisInfo_MotorModel = "MotorModel";
        private const string Key_AxisInfo_SoftVer = "SoftVer";
        private const string Key_AxisInfo_ModuleVer = "ModuleVer";
        // ファイルセクションキー[Condition]
        private const string Section_Condition = "[Condition]";
        // ファイルセクションキー[Options]
        private const string Section_Options = "[Options]";
        /// <summary>
        /// All three option keys are optional when reading; a key that is absent leaves its
        /// property at the getter default.
        /// </summary>
        private const string Key_Options_LoopSequence = "LoopSequence";
        private const string Key_Options_LoopCount = "LoopCount";
        private const string Key_Options_AlwaysStartFromTop = "AlwaysStartFromTop";
        // ファイルセクションキー[Positioning]
        private const string Section_Positioning = "[Positioning]";

        /// <summary>
        /// Condition addresses must begin with this prefix when read, and writeSection_Conditions
        /// always writes it.
        /// </summary>
        private const string HexPrefix = "0x";

        /// <summary>
        /// The writer joins fields with this delimiter, and Open gives the parser this as its only
        /// delimiter, so both sides split lines the same way.
        /// </summary>
        private const string FieldDelimiter = ",";
        /// <summary>
        /// Wraps the axis name and is doubled inside it, matching the quoted-field handling that
        /// Open turns on for the parser.
        /// </summary>
        private const string QuoteSymbol = "\"";

        /// <summary>ファイル読込完了直前のイベント。</summary>
        public event EventHandler<InformationReadedEventArgs> InformationReaded = null;

        /// <summary>このライブラリのフォーマットバージョン</summary>
        private int FormatVersion = 1;

        // ヘッダ情報
        /// <summary>情報の取得日。</summary>
        private DateTime? propDate = null;

        /// <summary>情報の取得日。</summary>
        public DateTime Date
        {
            // A null backing field means the key has not been read yet. The readers use this to
            // detect duplicates, while the getter returns DateTime.MinValue instead, which is also
            // what Write emits when no date was set.
            get { return this.propDate ?? DateTime.MinValue; }
            set { this.propDate = value; }
        }

        /// <summary>アプリケーションバージョン。</summary>
        public String AppVersion { get; set; }

        /// <summary>データベースバージョン。</summary>
        public String DatabaseVersion { get; set; }

        /// <summary>軸番号。</summary>
        private byte? propAxisNo = null;

        /// <summary>軸番号を設定・取得するプロパティ。</summary>
        public byte AxisNo
        {
            // An unset value reads as 0. The nullable backing field lets readSection_AxisInfo tell
            // a second AxisNo line from the first one.
            get { return this.propAxisNo ?? 0; }
            set { this.propAxisNo = value; }
        }

        /// <summary>軸名称。</summary>
        public string AxisName { get; set; }

        /// <summary>アンプID。</summary>
        public String AmpID { get; set; }

        /// <summary>アンプモデル名称。</summary>
        public String AmpModel { get; set; }

        /// <summary>モータモデル名称。</summary>
        public String MotorModel { get; set; }

        /// <summary>アンプソフトバージョン。</summary>
        public String SoftVer { get; set; }

        /// <summary>モジュールバージョン。</summary>
        public String ModuleVer { get; set; }

        /// <summary>
        /// One entry of the [Condition] section: an address written as 0x plus hex digits, and a
        /// free-text symbol.
        /// </summary>
        public class ConditionInfo
        {
            public int Address { get; set; }
            public String Symbol { get; set; }
        }

        /// <summary>
        /// An optional range check for the matching condition column of each [Positioning] row.
        /// Entries start with Validation false, so no range is enforced until a caller sets them.
        /// </summary>
        public class ConditionValidateInfo
        {
            public bool Validation { get; set; }
            /// <summary>
            /// Minimum and Maximum are inclusive bounds: with Minimum 0 and Maximum 100, the value
            /// 100 passes and 100.01 is rejected with MSG_W715.
            /// </summary>
            public decimal Maximum { get; set; }
            public decimal Minimum { get; set; }
        }

        /// <summary>条件</summary>
        public ConditionInfo[] Conditions { get; private set; }

        /// <summary>条件の妥当性</summary>
        public ConditionValidateInfo[] ConditionValidate { get; private set; }

        // オプション情報
        /// <summary>ループシーケンス。</summary>
        private bool? propLoopSequence = null;

        /// <summary>ループシーケンス。</summary>
        public bool LoopSequence
        {
            // An unset value reads as false, so writing it emits False.
            get { return this.propLoopSequence ?? false; }
            set { this.propLoopSequence = value; }
        }

        /// <summary>ループ回数。</summary>
        private int? propLoopCount = null;

        /// <summary>ループ回数。</summary>
        public int LoopCount
        {
            // An unset value reads as 0, which Write emits when no LoopCount was read or assigned.
            get { return this.propLoopCount ?? 0; }
            set { this.propLoopCount = value; }
        }

        /// <summary>常にトップから開始フラグ。</summary>
        private bool? propAlwaysStartFromTop = null;

        /// <summary>常にトップから開始フラグ。</summary>
        public bool AlwaysStartFromTop
        {
            // Unlike the other option flag, an unset value reads as true, so a file without this
            // key behaves as if it said True.
            get { return this.propAlwaysStartFromTop ?? true; }
            set { this.propAlwaysStartFromTop = value; }
        }

        // 位置決め単位情報
        public IList<PositioningInfo> Positioning { get; private set; }

        // ファイルアクセス
        public enum AccessMode
        {
            /// <summary> 読み込み。</summary>
            Read,
            /// <summary> 書き込み。</summary>
            Write
        }
        /// <summary>
        /// Set by Open. Each Open call creates only one of fileWriter and fileReader, and Read or
        /// Write uses whichever one matches.
        /// </summary>
        private AccessMode accessMode;
        private StreamWriter fileWriter;
        /// <summary>
        /// Open configures it to split comma-delimited, quote-aware lines without trimming; the
        /// processors trim fields themselves where needed.
        /// </summary>
        private TextFieldParser fileReader;

        /// <summary>現在の行を処理するメソッド。</summary>
        private FileLineProcessor fileLineProcessor;

        /// <summary>
        /// 1 行分のフィールドを処理するメソッドを表します。
        /// </summary>
        /// <param name="lineFields"> 現在の行を区切り文字で分割した配列。</param>
        /// <param name="readInfo">読み順序を記録した情報。</param>
        /// <param name="lineNo">現在処理が進行中の行番号。</param>
        private delegate void FileLineProcessor(string[] lineFields, ReadInfo readInfo, int lineNo);

        /// <summary>
        /// 読み込みの進行状況を記録するクラスです。
        /// </summary>
        private class ReadInfo
        {
            /// <summary>ファイルヘッダを検出した。</summary>
            public bool DetectedFileHeader;
            /// <summary>[FileInfo] セクションを検出した。</summary>
            public bool DetectedFileInfoSection;
            /// <summary>[AxisInfo] セクションを検出した。</summary>
            public bool DetectedAxisInfoSection;
            /// <summary>[Condition] セクションを検出した。</summary>
            public bool DetectedConditionsSection;
            /// <summary>[Options] セクションを検出した。</summary>
            public bool DetectedOptionsSection;
            /// <summary>[Positioning] セクションを検出した。</summary>
            public bool DetectedPositioningSection;
            /// <summary>[FileInfo] セクションの必須項目がそろっている。</summary>
            public bool EnoughFileInfoSection;
            /// <summary>[AxisInfo] セクションの必須項目がそろっている。</summary>
            public bool EnoughAxisInfoSection;
            /// <summary>ファイルのフォーマットバージョン。</summary>
            public int? FormatVersion;
            /// <summary>読み込んだ条件の数。</summary>
            public int ReadedConditionCount;
        }

        /// <summary>　ファイルの読み込み・書き込みをする際に使用する属性のクラスの新しいインスタンスを初期化します。 </summary>
        public PositioningFileManager()
        {
            // Fixed at four entries, matching PositioningInfo.ConditionsNum and the count
            // readSection_Condition requires. The array is created once, and reading changes its
            // items in place.
            this.Conditions = new ConditionInfo[4];
            for (int i = 0; i < Conditions.Length; i++)
            {
                Conditions[i] = new ConditionInfo();
            }
            // Parallel to Conditions by index: ConditionValidate[i] checks field i+1 of every
            // [Positioning] row.
            this.ConditionValidate = new ConditionValidateInfo[4];
            for (int i = 0; i < ConditionValidate.Length; i++)
            {
                ConditionValidate[i] = new ConditionValidateInfo();
            }
            // Read appends to this list, so rows from an earlier read stay in it unless the list
            // is cleared.
            this.Positioning = new List<PositioningInfo>();
        }

        #region ファイル間のデータの移動
        #region 共通処理
        /// <summary>
        /// 指定された FilePath プロパティ値のファイルにアクセスするための Stream オブジェクトを初期化します。
        /// </summary>
        /// <param name="filePath">ファイル名</param>
        /// <param name="openAccessMode">読込み／書き込み</param>
        public void Open(string filePath, Encoding appEncoding,
                         AccessMode openAccessMode)
        {
            try
            {
                this.accessMode = openAccessMode;
                // Write mode passes append false to StreamWriter, so an existing file is truncated
                // and overwritten.
                if (this.accessMode == AccessMode.Write)
                {
                    //上書き
                    this.fileWriter = new System.IO.StreamWriter(filePath, false, appEncoding);
                }
                else
                {
                    // Read mode builds a TextFieldParser over the file with the given encoding;
                    // the settings below decide how each line is split into fields.
                    this.fileReader = new TextFieldParser(filePath, appEncoding);
                    this.fileReader.TextFieldType = FieldType.Delimited;
                    this.fileReader.Delimiters = new string[] { FieldDelimiter };
                    // Quoted fields let the axis name hold commas or quotes, and a doubled quote
                    // inside a quoted field comes back as a single one.
                    this.fileReader.HasFieldsEnclosedInQuotes = true;
                    // Whitespace is kept so the axis name keeps its spaces; the processors trim
                    // the other values themselves.
                    this.fileReader.TrimWhiteSpace = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening, such as a missing path or denied access, is wrapped
                // in a SetupApplicationException carrying MSG_W717 and the original message.
                throw new SetupApplicationException(
                          MessageManager.GetMessage("MSG_W717", ex.Message), ex);
            }
        }

        /// <summary>
        /// 開いている <see cref="PositioningFileManager"/> を閉じ、読み書きデータを解放します。
        /// </summary>
        public void Close()
        {
            // Each stream is closed and cleared on its own, so Close can be called more than once
            // and after either mode.
            if (this.fileWriter != null)
            {
                this.fileWriter.Close();
                this.fileWriter = null;
            }

            if (this.fileReader != null)
            {
                this.fileReader.Close();
                this.fileReader = null;
            }
        }

        /// <summary>
        /// 現在開いているファイルの <see cref="Positioning"/> に、書式に従って
        /// 位置決め単位と情報を書き込みます。
        /// </summary>
        public void Write()
        {
            // Writes the current Positioning list. The overload that takes a sequence can write
            // other rows without touching this list.
            this.Write(this.Positioning);
        }

        /// <summary>
        /// 現在開いているファイルに、書式に従って
        /// 位置決め単位と情報を書き込みます。
        /// </summary>
        /// <param name="positioningSequence">書き込む位置決め単位と情報。</param>
        public void Write(IEnumerable<PositioningInfo> positioningSequence)
        {
            // AmpID は書き込み時必須
            if (this.AmpID == null)
            {
                // The check runs before anything is written, so a null AmpID leaves the opened
                // file with nothing from this call. After the check, the header and sections are
                // written in the one order that Read's processors accept.
                throw new SetupApplicationException("MSG_W031");
            }

            //  ファイルヘッダ：　必ず 1 行目に書き込む。※編集しないこと
            this.writeFileHeader();

            //  [FileInfo] ファイル情報セクション  
            this.writeSection_FileInfo();

            //  [AxisInfo] 軸情報セクション  
            this.writeSection_AxisInfo();

            //  [Condition] 条件セクション  
            this.writeSection_Conditions();

            //  [Options] オプションセクション  
            this.writeSection_Options();

            //  [Positioning] 位置決めセクション  
            this.writeSection_Positioning(positioningSequence);
        }

        /// <summary>
        /// 読み込んだファイルに書式に従って記述された区切りの部分を読み飛ばし、位置決め登録支援ファイル
        /// から記述された位置決め情報を読み取ります。
        /// </summary>
        public void Read()
        {
            try
            {
                // Parser errors such as an unclosed quote raise MalformedLineException, which is
                // rethrown as MSG_W703 with the parser's own line number.
                try
                {
                    // Reading starts in the header state. Each processor replaces this delegate
                    // when it sees the next section name, giving the chain readFileHeader,
                    // readSection_FileInfo, readSection_AxisInfo, readSection_Condition,
                    // readSection_Options, readSection_Positioning.
                    this.fileLineProcessor = this.readFileHeader;
                    // lineNo counts only records passed to a processor. It is the number shown in
                    // messages and can differ from the physical line number when the parser skips
                    // blank lines.
                    int lineNo = 1;

                    ReadInfo readInfo = new ReadInfo();

                    while (true)
                    {
                        // 1 行読み込んで各カラムに分割する
                        String[] lineFields = fileReader.ReadFields();
                        // ReadFields returns null at the end of input, which is the only normal
                        // way out of the loop; processors leave it only by throwing.
                        if (lineFields == null)
                        {
                            // ファイルの最後の場合Nothingを返却する。
                            break;
                        }

                        // 1 行に何もない状態の場合はスキップさせる
                        if (lineFields.Length >= 1)
                        {
                            this.fileLineProcessor(lineFields, readInfo, lineNo);
                            lineNo++;
                        }
                    }

                    // These checks catch files that end early. For example, a file that stops
                    // after [AxisInfo] never sets DetectedConditionsSection. [Options] needs no
                    // flag of its own, because [Positioning] can only be reached from
                    // readSection_Options.
                    if (!readInfo.DetectedFileHeader
                        || !readInfo.EnoughFileInfoSection
                        || !readInfo.EnoughAxisInfoSection
                        || !readInfo.DetectedConditionsSection
                        || !readInfo.DetectedPositioningSection)
                    {
                        // ファイルヘッダが未記載か、
                        // ファイル情報セクションがない
                        // 軸情報セクションが不十分か
                        // [Condition]セクションがない
                        // [Positioning]セクションがないときエラー
                        throw new SetupApplicationException(
                                  MessageManager.GetMessage("MSG_W705"));
                    }
                }
                catch (Microsoft.VisualBasic.FileIO.MalformedLineException mlEx)
                {
                    // フィールドを解析できなかったときエラー
                    throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W703", mlEx.LineNumber.ToString()));
                }
            }
            finally
            {
                // Clearing the delegate whether Read succeeds or throws means no processor from a
                // half-read file stays attached to the instance.
                this.fileLineProcessor = null;
            }
        }
        #endregion

        #region IDisposable 実装

        /// <summary>
        /// アンマネージ リソースの解放またはリセットに関連付けられているアプリケーション定義のタスクを実行します。
        /// </summary>
        public void Dispose()
        {
            // Dispose only closes the open streams; the values already read stay available
            // afterwards.
            this.Close();
        }
        #endregion
        #endregion

        #region プロパティ初期化処理
        /// <summary>
        /// 各プロパティを「未定義」にします。
        /// </summary>
        private void initProperties()
        {
            // ヘッダ情報
            this.propDate = null;               // 情報の取得日
            // Setting the nullable backing fields back to null makes the getters return their
            // defaults again and lets the readers treat every key as unread. ConditionValidate is
            // left as it was set.
            this.AppVersion = null;            // アプリケーションバージョン
            this.DatabaseVersion = null;       // データベースバージョン

            this.propAxisNo = null;             // 軸番号
            this.AxisName = null;              // 軸名称
            this.AmpID = null;                 // アンプID
            this.AmpModel = null;              // アンプモデル名称
            this.MotorModel = null;            // モータモデル名称
            this.SoftVer = null;               // アンプソフトバージョン
            this.ModuleVer = null;             // モジュールバージョン

            // Conditions keeps its four objects; only their contents are reset.
            foreach (var condition in this.Conditions)
            {
                condition.Address = 0;
                condition.Symbol = null;
            }

            // オプション情報
            this.propLoopSequence = null;       // ループシーケンス
            this.propLoopCount = null;          // ループ回数
            this.propAlwaysStartFromTop = null; // 常にトップから開始フラグ

            // 位置決め単位情報
            this.Positioning.Clear();
        }
        #endregion

        #region 書き込み処理
        /// <summary>
        /// ファイルヘッダを書き込みます。ファイルの末尾に書き込むならば、必ず 1 行目に相当する
        /// 箇所を選択して呼び出してください。
        /// </summary>
        private void writeFileHeader()
        {
            // ※ 編集しないこと
            string fileID = "FILE_KBN:" + SystemConstant.FILE_KBN.PositioningOperation.ToString();

            // readFileHeader builds the same string and requires it as the only field of the first
            // record, so this must be the first line written.
            this.fileWriter.WriteLine(fileID);
        }

        /// <summary>
        /// [FileInfo] セクションを書き込みます。
        /// </summary>
        private void writeSection_FileInfo()
        {
            this.fileWriter.WriteLine(Section_FileInfo);
            // Each key line has the form key,value; for example, FormatVersion 1 gives Format,1.
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_FileInfo_Format,
                this.FormatVersion.ToString(CultureInfo.InvariantCulture)
                ));
            // The date is written with the invariant culture, and readSection_FileInfo parses it
            // with the same culture, so the round trip does not depend on the machine's regional
            // settings.
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_FileInfo_Date,
                this.Date.ToString(CultureInfo.InvariantCulture)
                ));
            // A null AppVersion is joined as an empty value, giving AppVer, with nothing after the
            // comma, which reads back as an empty string rather than null.
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_FileInfo_AppVer,
                this.AppVersion
                ));
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_FileInfo_DatabaseVer,
                this.DatabaseVersion
                ));
        }

        /// <summary>
        /// [AxisInfo] セクションを書き込みます。
        /// </summary>
        private void writeSection_AxisInfo()
        {
            // Quotes in the name are doubled before the name is wrapped: A"B becomes "A""B", which
            // the quote-aware parser turns back into A"B. A null name is written as an empty
            // quoted field.
            String escapedAxisName = (this.AxisName ?? String.Empty).Replace(QuoteSymbol, QuoteSymbol + QuoteSymbol);

            this.fileWriter.WriteLine(Section_AxisInfo);
            // AxisNo is written as uppercase hex without a prefix, for example 10 as A, and is
            // read back with NumberStyles.HexNumber.
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_AxisInfo_AxisNo,
                this.AxisNo.ToString("X", CultureInfo.InvariantCulture)
                ));
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_AxisInfo_Name,
                QuoteSymbol + escapedAxisName + QuoteSymbol
                ));
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_AxisInfo_AmpID,
                this.AmpID
                ));
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_AxisInfo_AmpModel,
                this.AmpModel
                ));
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_AxisInfo_MotorModel,
                this.MotorModel
                ));
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_AxisInfo_SoftVer,
                this.SoftVer
                ));
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_AxisInfo_ModuleVer,
                this.ModuleVer
                ));
        }

        /// <summary>
        /// [Condition] セクションを書き込みます。
        /// </summary>
        private void writeSection_Conditions()
        {
            this.fileWriter.WriteLine(Section_Condition);

            foreach (var condition in this.Conditions)
            {
                // Addresses get the 0x prefix and at least six hex digits: 6699 is written as
                // 0x001A2B.
                this.fileWriter.Write(HexPrefix + condition.Address.ToString("X6", CultureInfo.InvariantCulture));
                this.fileWriter.Write(FieldDelimiter);
                // The symbol is written without quotes, and a null symbol leaves the second field
                // empty.
                this.fileWriter.Write(condition.Symbol);
                this.fileWriter.WriteLine();
            }
        }
        /// <summary>
        /// [Options] セクションを書き込みます。
        /// </summary>
        private void writeSection_Options()
        {
            this.fileWriter.WriteLine(Section_Options);
            // Booleans are written as True or False, which bool.TryParse in readSection_Options
            // accepts.
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_Options_LoopSequence,
                this.LoopSequence.ToString(CultureInfo.InvariantCulture)
                ));
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_Options_LoopCount,
                this.LoopCount.ToString(CultureInfo.InvariantCulture)
                ));
            this.fileWriter.WriteLine(String.Join(FieldDelimiter,
                Key_Options_AlwaysStartFromTop,
                this.AlwaysStartFromTop.ToString(CultureInfo.InvariantCulture)
                ));
        }

        /// <summary>
        /// [Positioning] セクションを書き込みます。
        /// </summary>
        /// <param name="positioningSequence">書き込む位置決め情報。</param>
        private void writeSection_Positioning(IEnumerable<PositioningInfo> positioningSequence)
        {
            this.fileWriter.WriteLine(Section_Positioning);
            foreach (var p in positioningSequence)
            {
                // Direction is written as its numeric value, which is 0 or 1 for the defined
                // members.
                this.fileWriter.Write(((int)p.Direction).ToString(CultureInfo.InvariantCulture));
                this.fileWriter.Write(FieldDelimiter);

                // Each of the four conditions is followed by a delimiter, so every row has six
                // fields: Negative, conditions 10, 20.5, 0 and 3, and rest time 100 give
                // 1,10,20.5,0,3,100.
                foreach (var condition in p.Conditions)
                {
                    this.fileWriter.Write(condition.ToString(CultureInfo.InvariantCulture));
                    this.fileWriter.Write(FieldDelimiter);
                }
                // The rest time is the last field, and readSection_Positioning reads it from the
                // end of the row.
                this.fileWriter.Write(p.RestTime.ToString(CultureInfo.InvariantCulture));
                this.fileWriter.WriteLine();
            }
        }
        #endregion

        #region 読み込み処理
        /// <summary>
        /// 各セクションの読み込み処理をする前に、ファイルヘッダの読み込みをします。
        /// </summary>
        /// <param name="lineFields"> 現在の行を区切り文字で分割した配列。</param>
        /// <param name="readInfo">読み順序を記録した情報。</param>
        /// <param name="lineNo">現在処理が進行中の行番号。</param>
        private void readFileHeader(string[] lineFields, ReadInfo readInfo, int lineNo)
        {
            // Must equal the string that writeFileHeader writes; the first record passed in is
            // compared with it.
            String fileKeyStr = "FILE_KBN:" + SystemConstant.FILE_KBN.PositioningOperation.ToString();

            // 行不正は例外とする
            if (lineFields.Length != 1)
            {
                throw new SetupApplicationException(
                          MessageManager.GetMessage("MSG_W701"));
            }

            // ファイルヘッダ確認
            String fileKey = lineFields[0].Trim();
            // A first record that has more than one field or holds other text fails with MSG_W701,
            // so the header must be the first record the parser returns.
            if (fileKey != fileKeyStr)
            {
                throw new SetupApplicationException(
                          MessageManager.GetMessage("MSG_W701"));
            }

            // DetectedFileHeader is one of the flags Read checks after the loop.
            readInfo.DetectedFileHeader = true;

            // 次に、ファイル情報セクションの入力をする。
            this.fileLineProcessor = readSection_FileInfo;
        }

        /// <summary>
        /// [FileInfo] セクションを読み込みます。
        /// </summary>
        /// <param name="lineFields"> 現在の行を区切り文字で分割した配列。</param>
        /// <param name="readInfo">読み順序を記録した情報。</param>
        /// <param name="lineNo">現在処理が進行中の行番号。</param>
        private void readSection_FileInfo(string[] lineFields, ReadInfo readInfo, int lineNo)
        {
            // Until [FileInfo] is seen, every record is skipped whatever its field count, so stray
            // lines between the header and [FileInfo] are accepted.
            if (!readInfo.DetectedFileInfoSection)
            {
                // [FileInfo] アイテム前の行は、すべて無視

                // セクションを 1 行読み込んで[FileInfo] アイテムと確認できたら、処理続行。
                String sectionKey = lineFields[0].Trim();

                // Only the trimmed first field is compared, so a line such as [FileInfo],x also
                // opens the section.
                if (sectionKey == Section_FileInfo)
                {
                    // [FileInfo] アイテム検出
                    readInfo.DetectedFileInfoSection = true;
                }
            }

            else if (lineFields.Length == 1)
            {
                // 1 列だけの行は、新しいセクションと判断する。
                String newSectionKey = lineFields[0].Trim();

                // The only section accepted after [FileInfo] is [AxisInfo], and only once Format
                // has been read. Otherwise a missing Format gives MSG_W705, and any other
                // one-field line gives MSG_W703.
                if (newSectionKey == Section_AxisInfo)
                {
                    // [AxisInfo] セクションを検出して、基本ファイルの情報を格納できているかをチェック
                    if (!readInfo.EnoughFileInfoSection)
                    {
                        //基本ファイル情報が不十分か
                        throw new SetupApplicationException(
                                  MessageManager.GetMessage("MSG_W705"));
                    }

                    // [AxisInfo] アイテム検出
                    readInfo.DetectedAxisInfoSection = true;

                    //次に、軸情報セクションの入力をする。
                    this.fileLineProcessor = readSection_AxisInfo;
                }

                else
                {
                    // 不正な行（[AxisInfo]以外のセクションがある）
                    throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W703", lineNo.ToString()));
                }
            }

            else if (lineFields.Length >= 2)
            {
                // 項目行（キー, 値）
                String keyStr = lineFields[0].Trim();
                // Fields after the second are ignored. Keys are matched exactly after trimming,
                // and an unknown key matches no case and is skipped without an error.
                String dataStr = lineFields[1].Trim();
                bool alreadySavedKey = false;

                switch (keyStr)
                {
                    case Key_FileInfo_Format:
                        // The format version read from the file is kept in readInfo, not in a
                        // property, so the class-level FormatVersion used for writing is never
                        // overwritten by a read.
                        if (readInfo.FormatVersion != null)
                        {
                            alreadySavedKey = true;
                        }
                        else
                        {
                            //　フォーマットバージョン（ファイル情報）
                            int intTmp;
                            if (!Int32.TryParse(dataStr, NumberStyles.Integer, CultureInfo.InvariantCulture, out intTmp))
                            {
                                // フィールドを解析できなかったときエラー
                                throw new SetupApplicationException(
                                          MessageManager.GetMessage("MSG_W707", lineNo.ToString()));
                            }
                            else
                            {
                                // Only versions from 1 to FormatVersion are accepted: with
                                // FormatVersion 1, both Format,2 and Format,0 raise MSG_W716,
                                // while text such as Format,x raises MSG_W707 above.
                                if (intTmp < 1 || FormatVersion < intTmp)
                                {
                                    // サポート外のフォーマットバージョンのとき
                                    throw new SetupApplicationException(
                                              MessageManager.GetMessage("MSG_W716", lineNo.ToString()));
                                }
                                readInfo.FormatVersion = intTmp;
                            }
                        }
                        break;

                    case Key_FileInfo_Date:
                        // Duplicate detection looks at the stored property, so a key repeated
                        // within the section raises MSG_W704.
                        if (this.propDate != null)
                        {
                            alreadySavedKey = true;
                        }
                        else
                        {
                            // 情報の取得日（ファイル情報）
                            DateTime dtTmp;
                            // Date text is parsed with the invariant culture, the same culture
                            // writeSection_FileInfo formats it with.
                            if (!DateTime.TryParse(dataStr, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtTmp))
                            {
                                // フィールドを解析できなかったときエラー
                                throw new SetupApplicationException(
                                          MessageManager.GetMessage("MSG_W707", lineNo.ToString()));
                            }
                            else
                            {
                                this.propDate = dtTmp;
                            }
                        }
                        break;

                    case Key_FileInfo_AppVer:
                        //　「アプリケーションバージョン（ファイル情報）
                        if (this.AppVersion != null)
                        {
                            alreadySavedKey = true;
                        }
                        else
                        {
                            this.AppVersion = dataStr;
                        }
                        break;

                    case Key_FileInfo_DatabaseVer:
                        // DBバージョン（ファイル情報）
                        if (this.DatabaseVersion != null)
                        {
                            alreadySavedKey = true;
                        }
                        else
                        {
                            this.DatabaseVersion = dataStr;
                        }
                        break;
                }

                // After any accepted key line, the section counts as complete once Format has been
                // read, because Format is the only required key.
                if (alreadySavedKey)
                {
                    throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W704", lineNo.ToString()));
                }
                else
                {
                    //全ての必須項目が設定されているか
                    readInfo.EnoughFileInfoSection = readInfo.FormatVersion != null;
                }
            }
        }

        /// <summary>
        /// [AxisInfo] セクションを読み込みます。
        /// </summary>
        /// <param name="lineFields"> 現在の行を区切り文字で分割した配列。</param>
        /// <param name="readInfo">読み順序を記録した情報。</param>
        /// <param name="lineNo">現在処理が進行中の行番号。</param>
        private void readSection_AxisInfo(string[] lineFields, ReadInfo readInfo, int lineNo)
        {
            // After [AxisInfo], a one-field line must be [Condition]; any other one-field line
            // raises MSG_W703.
            if (lineFields.Length == 1)
            {
                // 1 列だけの行は、新しいセクションと判断する。
                String newSectionKey = lineFields[0].Trim();

                if (newSectionKey == Section_Condition)
                {
                    // [Condition] セクションを検出して、軸情報を格納できているかをチェック
                    if (!readInfo.EnoughAxisInfoSection)
                    {
                        //軸情報が不十分か
                        throw new SetupApplicationException(
                                  MessageManager.GetMessage("MSG_W705"));
                    }

                    // The event fires after all [AxisInfo] values are stored and before any
                    // condition is read. A handler can inspect AxisNo, AmpID and the model names
                    // and set Cancel to stop the read, and the exception then carries the
                    // handler's CancelMessage.
                    if (this.InformationReaded != null)
                    {
                        InformationReadedEventArgs args = new InformationReadedEventArgs();
                        this.InformationReaded(this, args);
                        if (args.Cancel)
                        {
                            throw new SetupApplicationException(args.CancelMessage);
                        }
                    }

                    // [Condition] アイテム検出
                    readInfo.DetectedConditionsSection = true;

                    //次に、条件ファイル情報を入力する。
                    this.fileLineProcessor = readSection_Condition;
                }
                else
                {
                    // 不正な行（[Condition]以外のセクションがある）
                    throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W703", lineNo.ToString()));
                }
            }

            else if (2 <= lineFields.Length)
            {
                // 項目行（キー, 値）
                String keyStr = lineFields[0].Trim();
                // The raw field is kept untrimmed so the axis name keeps its spaces; the other
                // keys trim it themselves.
                String dataStr = lineFields[1];
                bool alreadySavedKey = false;

                switch (keyStr)
                {
                    case Key_AxisInfo_AxisNo:
                        if (this.propAxisNo != null)
                        {
                            // 二重記述のため、例外
                            alreadySavedKey = true;
                        }
                        else
                        {
                            // 軸番号（軸情報）
                            // 軸番号は16進数で記載されていたら継続し、数値に変換する
                            byte bTmp;
                            // The axis number is plain hex without a prefix, for example A for 10.
                            // Values above FF fail the byte parse and raise MSG_W707, and parsed
                            // values that CommonUtil.IsValidAxisNo rejects raise MSG_W716.
                            if (!byte.TryParse(dataStr.Trim(),
                                               NumberStyles.HexNumber,
                                               CultureInfo.InvariantCulture,
                                               out bTmp))
                            {
                                // フィールドを解析できなかったときエラー
                                throw new SetupApplicationException(
                                          MessageManager.GetMessage("MSG_W707", lineNo.ToString()));
                            }
                            else
                            {
                                if (!CommonUtil.IsValidAxisNo(bTmp))
                                {
                                    //軸番が不正
                                    throw new SetupApplicationException(
                                              MessageManager.GetMessage("MSG_W716", lineNo.ToString()));
                                }
                                this.propAxisNo = bTmp;
                            }
                        }
                        break;
                    case Key_AxisInfo_Name:
                        // A Name line, even an empty one, sets AxisName to a non-null value, so a
                        // second Name line counts as a duplicate.
                        if (this.AxisName != null)
                        {
                            // 二重記述のため、例外
                            alreadySavedKey = true;
                        }
                        else
                        {
                            // 軸名称（軸情報）
                            this.AxisName = dataStr;
                        }
                        break;

                    case Key_AxisInfo_AmpID:
                        if (this.AmpID != null)
                        {
                            alreadySavedKey = true;
                        }
                        else
                        {
                            // アンプID（軸情報）
                            this.AmpID = dataStr.Trim();
                        }
                        break;

                    case Key_AxisInfo_AmpModel:
                        if (this.AmpModel != null)
                        {
                            alreadySavedKey = true;
                        }
                        else
                        {
                            // アンプモデル名称（軸情報）
                            this.AmpModel = dataStr.Trim();
                        }
                        break;

                    case Key_AxisInfo_MotorModel:
                        if (this.MotorModel != null)
                        {
                            alreadySavedKey = true;
                        }
                        else
                        {
                            // モータモデル名称（軸情報）
                            this.MotorModel = dataStr.Trim();
                        }
                        break;

                    case Key_AxisInfo_SoftVer:
                        if (this.SoftVer != null)
                        {
                            alreadySavedKey = true;
                        }
                        else
                        {
                            // アンプソフトバージョン（軸情報）
                            this.SoftVer = dataStr.Trim();
                        }
                        break;

                    case Key_AxisInfo_ModuleVer:
                        if (this.ModuleVer != null)
                        {
                            alreadySavedKey = true;
                        }
                        else
                        {
                            // モジュールバージョン（軸情報）
                            this.ModuleVer = dataStr.Trim();
                        }
                        break;
                }

                // AmpID is the only required key here, so EnoughAxisInfoSection becomes true on
                // the first line that stores it, even when the stored value is empty.
                if (alreadySavedKey)
                {
                    //二重記述があった場合
                    throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W704", lineNo.ToString()));
                }
                else
                {
                    //全ての必須項目（AmpID のみ）が設定されているか
                    readInfo.EnoughAxisInfoSection = this.AmpID != null;
                }
            }
        }

        /// <summary>
        /// [Condition] セクションを読み込みします。
        /// </summary>
        /// <param name="lineFields"> 現在の行を区切り文字で分割した配列。</param>
        /// <param name="readInfo">読み順序を記録した情報。</param>
        /// <param name="lineNo">現在処理が進行中の行番号。</param>
        private void readSection_Condition(string[] lineFields, ReadInfo readInfo, int lineNo)
        {
            // Exactly four condition lines must come before [Options]. With three, [Options] gives
            // MSG_W705; a fifth condition line gives MSG_W703 before it is stored.
            if (lineFields.Length == 1)
            {
                // 1 列だけの行は、新しいセクションと判断する。
                String newSectionKey = lineFields[0].Trim();

                if (newSectionKey == Section_Options)
                {
                    // [Options] セクションを検出して、条件をすべて格納できているかをチェック
                    if (readInfo.ReadedConditionCount != 4)
                    {
                        //必要数に満たない場合
                        throw new SetupApplicationException(
                                  MessageManager.GetMessage("MSG_W705"));
                    }

                    // [Options] アイテム検出
                    readInfo.DetectedOptionsSection = true;

                    //次に、オプション情報を入力する。
                    this.fileLineProcessor = readSection_Options;
                }
                else
                {
                    // 不正な行（[Options]以外のセクションがある）
                    throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W703", lineNo.ToString()));
                }
            }

            else if (2 <= lineFields.Length)
            {
                // 項目行（アドレス, シンボル）
                String address = lineFields[0].Trim();
                // Only the first two fields are used, and both are trimmed.
                String symbol = lineFields[1].Trim();

                // すでに読み込まれているのであれば、エラー
                int index = readInfo.ReadedConditionCount;
                // ReadedConditionCount also serves as the next free slot in Conditions, so lines
                // fill indexes 0 to 3 in file order.
                if (4 <= index)
                {
                    throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W703", lineNo.ToString()));
                }

                // 条件アドレスには接頭詞が存在することが必須
                if (!address.StartsWith(PositioningFileManager.HexPrefix))
                {
                    throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W707", lineNo.ToString()));
                }

                // アドレス部分確認
                address = address.Substring(HexPrefix.Length);

                // 条件アドレス（条件ファイル情報）
                // 条件アドレスは16進数で記載されていたら継続し、数値に変換する
                int address2;
                // The prefix check is case-sensitive, and the rest is then parsed as hex: 0x001A2B
                // gives 6699, while 001A2B without the prefix raises MSG_W707.
                if (!int.TryParse(address, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out address2))
                {
                    // 16進数に変換出来なかったため不正扱い
                    throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W707", lineNo.ToString()));
                }

                // The existing ConditionInfo objects are overwritten in place, not replaced.
                Conditions[index].Address = address2;
                Conditions[index].Symbol = symbol;
                readInfo.ReadedConditionCount++;
            }
        }

        /// <summary>
        /// [Options] セクションを読み込みします。
        /// </summary>
        /// <param name="lineFields"> 現在の行を区切り文字で分割した配列。</param>
        /// <param name="readInfo">読み順序を記録した情報。</param>
        /// <param name="lineNo">現在処理が進行中の行番号。</param>
        private void readSection_Options(string[] lineFields, ReadInfo readInfo, int lineNo)
        {
            // [Positioning] is the last section; once it is seen, every later record is treated as
            // a positioning row.
            if (lineFields.Length == 1)
            {
                // 1 列だけの行は、新しいセクションと判断する。
                String newSectionKey = lineFields[0].Trim();

                if (newSectionKey == Section_Positioning)
                {
                    // [Positioning] アイテム検出
                    readInfo.DetectedPositioningSection = true;
                    // From here on every record, including one-field lines, goes to
                    // readSection_Positioning, which rejects anything shorter than six fields.
                    this.fileLineProcessor = readSection_Positioning;
                }
                else
                {
                    // 不正な行（[Positioning]以外のセクションがある）
                    throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W703", lineNo.ToString()));
                }
            }

            else if (2 <= lineFields.Length)
            {
                // 項目行（キー, 値）
                String keyStr = lineFields[0].Trim();
                // Every option value is trimmed before parsing, and unknown keys are skipped.
                String dataStr = lineFields[1];
                bool alreadySavedKey = false;

                switch (keyStr)
                {
                    case Key_Options_LoopSequence:
                        if (this.propLoopSequence != null)
                        {
                            alreadySavedKey = true;
                        }
                        else
                        {
                            // ループシーケンス（オプション情報）
                            bool boolTmp;
                            // bool.TryParse accepts true or false in any letter case, so True,
                            // TRUE and false all work.
                            if (!bool.TryParse(dataStr.Trim(), out boolTmp))
                            {
                                // フィールドを解析できなかったときエラー
                                throw new SetupApplicationException(
                                          MessageManager.GetMessage("MSG_W707", lineNo.ToString()));
                            }
                            else
                            {
                                this.propLoopSequence = boolTmp;
                            }
                        }
                        break;

                    case Key_Options_LoopCount:
                        if (this.propLoopCount != null)
                        {
                            alreadySavedKey = true;
                        }
                        else
                        {
                            // ループ回数（オプション情報）
                            int intTmp;
                            if (!Int32.TryParse(dataStr.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out intTmp))
                            {
                                // フィールドを解析できなかったときエラー
                                throw new SetupApplicationException(
                                          MessageManager.GetMessage("MSG_W707", lineNo.ToString()));
                            }
                            else
                            {
                                // Zero is allowed and negative counts raise MSG_W715; text such as
                                // 1.5 fails the integer parse and raises MSG_W707.
                                if (intTmp < 0)
                                {
                                    // ループ回数不正
                                    throw new SetupApplicationException(
                                              MessageManager.GetMessage("MSG_W715", lineNo.ToString()));
                                }
                                this.propLoopCount = intTmp;
                            }
                        }
                        break;

                    case Key_Options_AlwaysStartFromTop:
                        if (this.propAlwaysStartFromTop != null)
                        {
                            alreadySavedKey = true;
                        }
                        else
                        {
                            // 常にトップから開始フラグ（オプション情報）
                            bool boolTmp;
                            if (!Boolean.TryParse(dataStr.Trim(), out boolTmp))
                            {
                                // フィールドを解析できなかったときエラー
                                throw new SetupApplicationException(
                                          MessageManager.GetMessage("MSG_W707", lineNo.ToString()));
                            }
                            else
                            {
                                this.propAlwaysStartFromTop = boolTmp;
                            }
                        }
                        break;
                }

                // No completeness flag is kept for [Options]: missing keys leave the getter
                // defaults.
                if (alreadySavedKey)
                {
                    throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W704", lineNo.ToString()));
                }
            }
        }

        /// <summary>
        /// [Positioning] セクションを読み込みします。
        /// </summary>
        /// <param name="lineFields"> 現在の行を区切り文字で分割した配列。</param>
        /// <param name="readInfo">読み順序を記録した情報。</param>
        /// <param name="lineNo">現在処理が進行中の行番号。</param>
        private void readSection_Positioning(string[] lineFields, ReadInfo readInfo, int lineNo)
        {
            // A row needs a direction, four conditions and a rest time; fewer than six fields
            // raise MSG_W703.
            int requiredColumnCount = 6;
            if (lineFields.Length < requiredColumnCount)
            {
                // [Positioning]セクションには必要な列数を記入すること。不足はエラー
                throw new SetupApplicationException(
                          MessageManager.GetMessage("MSG_W703", lineNo.ToString()));
            }

            PositioningInfo positioning = new PositioningInfo();

            // 方向から読み込む
            byte dirValue;
            // Direction must fit in a byte: 2 parses but is not a defined member and raises
            // MSG_W715, while x or 300 fail the parse and raise MSG_W707.
            if (!byte.TryParse(lineFields[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out dirValue))
            {
                // エラーがあったら、エラー
                throw new SetupApplicationException(
                          MessageManager.GetMessage("MSG_W707", lineNo.ToString()));
            }

            var direction = (PositioningInfo.DirectionType)dirValue;
            // Checking against Enum.GetValues rejects any value the cast accepted but
            // DirectionType does not define.
            var allDirections = (PositioningInfo.DirectionType[])Enum.GetValues(typeof(PositioningInfo.DirectionType));
            if (!allDirections.Contains(direction))
            {
                // 定義済み以外の値を受け取ったらエラー
                throw new SetupApplicationException(
                          MessageManager.GetMessage("MSG_W715", lineNo.ToString()));
            }

            // 問題なければ格納する
            positioning.Direction = direction;

            // 条件を読み込んで妥当性確認する
            for (int i = 0; i < 4; i++)
            {
                int lineFieldIndex = 1 + i;

                decimal value;
                // NumberStyles.Float allows a sign, a decimal point, an exponent and surrounding
                // spaces: 1.5e2 is read as 150.
                if (!decimal.TryParse(lineFields[lineFieldIndex], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    // フィールドを解析できなかったときエラー
                    throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W707", lineNo.ToString()));
                }

                // 条件の妥当性確認
                var condValid = this.ConditionValidate[i];
                if (condValid.Validation)
                {
                    // Bounds are inclusive and are checked only where the matching
                    // ConditionValidate entry has Validation set.
                    if (value < condValid.Minimum || condValid.Maximum < value)
                    {
                        // 条件が範囲外だったらエラー
                        throw new SetupApplicationException(
                              MessageManager.GetMessage("MSG_W715", lineNo.ToString()));
                    }
                }
                // Conditions returns the row's own array, so this stores the value directly into
                // the new PositioningInfo.
                positioning.Conditions[i] = value;
            }

            // 残り時間
            String restTimeStr = lineFields[lineFields.Length - 1];
            int restTime;
            // Rest time is taken from the last field, so when a row has more than six fields, the
            // fields between the fourth condition and the last are not read.
            if (!int.TryParse(restTimeStr, NumberStyles.Integer, CultureInfo.InvariantCulture, out restTime))
            {
                // フィールドを解析できなかったときエラー
                throw new SetupApplicationException(
                          MessageManager.GetMessage("MSG_W707", lineNo.ToString()));
            }
            // Rows are appended in file order; if a later row fails, Read stops with the earlier
            // rows already in Positioning.
            positioning.RestTime = restTime;

            // 問題なければ位置決め情報リストに格納する
            this.Positioning.Add(positioning);
        }
        #endregion
    }

    /// <summary>
    /// Passed to InformationReaded handlers; setting Cancel makes readSection_AxisInfo throw with
    /// CancelMessage as the exception message.
    /// </summary>
    public class InformationReadedEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
        public String CancelMessage { get; set; }
    }

    /// <summary>
    /// 使用者による処理キャンセルが発生したときに呼ばれる例外。
    /// </summary>
    public class ReadCanceledException : SetupApplicationException
    {
        /// <summary>
        /// Passes the message straight to SetupApplicationException.
        /// </summary>
        public ReadCanceledException(String message) : base(message) { }
    }
}
