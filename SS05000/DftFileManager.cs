/*
 * Reads and writes one vibration analysis result as a comma-separated text file. The file holds a
 * type line, then bracketed sections for file info, axis info, options, data info, cursors, and
 * the source, windowed and PSD point series. A caller opens the file with Open in Read or Write
 * mode, calls Read or Write, then Close or Dispose. Write emits the sections in a fixed order.
 * Read passes each parsed line to the SectionReader chosen by the latest section header, and the
 * readers store values straight into this instance's nullable backing fields. A non-null field
 * marks a key already seen, and the null fields let the getters return defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using Microsoft.VisualBasic.FileIO;

using SS00000 = CalvaVik.SetupSystem.SS00000;
using SS00001 = CalvaVik.SetupSystem.SS00001;
using SS00002 = CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS05000
{
    /// <summary>
    /// 振動解析結果ファイルのアクセス機能を提供する。
    /// </summary>
    public class DftFileManager : IDisposable
    {

        /// <summary>
        /// 振動解析結果ファイルに記録されるファイル種別表現
        /// </summary>
        private const SS00000.SystemConstant.FILE_KBN FileTypeIdentifier = SS00000.SystemConstant.FILE_KBN.DFT;

        /// <summary>
        /// 現バージョンで使用するフォーマットバージョン
        /// </summary>
        private const int FormatVersion = 1;

        // === エラーメッセージ ===

        /// <summary>
        /// ファイルが読み取れなかったときのエラーメッセージのID
        /// </summary>
        private const string MsgID_FileLoadError = "MSG_W030";

        /// <summary>
        /// ファイルに書き込めなかったときのエラーメッセージのID
        /// </summary>
        private const string MsgID_FileSaveError = "MSG_W031";

        /// <summary>
        /// ファイルの内容が正しくないときのエラーメッセージのID
        /// </summary>
        private const string MsgID_IllegalFileContent = "MSG_W701";

        /// <summary>
        /// ファイルが読み取れなかったときのエラーメッセージのID
        /// </summary>
        private const string MsgID_CantRead = "MSG_W702";

        /// <summary>
        /// 解析できない行があるときのエラーメッセージのID
        /// </summary>
        private const string MsgID_IllegalLineFormat_L = "MSG_W703";

        /// <summary>
        /// 同一のキーの値が複数存在するときのエラーメッセージのID
        /// </summary>
        private const string MsgID_DuplicatedKey_L = "MSG_W704";

        /// <summary>
        /// 必須項目に足りないものがあったときのエラーメッセージのID
        /// </summary>
        private const string MsgID_ContentNotEnough = "MSG_W705";

        /// <summary>
        /// フィールドの値が解析できなかったときのエラーメッセージのID
        /// </summary>
        private const string MsgID_IllegalFieldFormat_L = "MSG_W707";

        /// <summary>
        /// 未対応のフォーマットバージョンのときのエラーメッセージのID
        /// </summary>
        private const string MsgID_NotSupport = "MSG_W716";

        /// <summary>
        /// ファイルが書き込み用に開けなかったときのエラーメッセージのID
        /// </summary>
        private const string MsgID_CantOpenForWrite = "MSG_W717";

        // === ファイルヘッダ ===

        /// <summary>
        /// ファイルヘッダ部を表すセクション名
        /// </summary>
        private const string TopLevelSectionHeader = "FILE_KBN:";

        // === ファイル情報 ===

        /// <summary>
        /// ファイル情報のセクションヘッダ
        /// </summary>
        private const string Section_FileInfo = "[FileInfo]";

        /// <summary>
        /// ファイルフォーマットバージョンのキー
        /// </summary>
        private const string Key_FileInfo_Format = "Format";

        /// <summary>
        /// ファイル保存日時のキー
        /// </summary>
        private const string Key_FileInfo_Date = "Data";

        /// <summary>
        /// アプリケーションバージョンのキー
        /// </summary>
        private const string Key_FileInfo_AppVer = "AppVer";

        /// <summary>
        /// データベースバージョンのキー
        /// </summary>
        private const string Key_FileInfo_DatabaseVer = "DBVer";

        /// <summary>
        /// コメントのキー
        /// </summary>
        private const string Key_FileInfo_Comment = "Comment";

        // === 軸情報 ===

        /// <summary>
        /// 軸情報のセクションヘッダ
        /// </summary>
        private const string Section_AxisInfo = "[AxisInfo]";

        /// <summary>
        /// 軸番号のキー
        /// </summary>
        private const string Key_AxisInfo_AxisNo = "AxisNo";

        /// <summary>
        /// 軸名称のキー
        /// </summary>
        private const string Key_AxisInfo_Name = "Name";

        /// <summary>
        /// アンプIDのキー
        /// </summary>
        private const string Key_AxisInfo_AmpID = "AmpID";

        /// <summary>
        /// アンプ形式のキー
        /// </summary>
        private const string Key_AxisInfo_AmpModel = "AmpModel";

        /// <summary>
        /// モータ形式のキー
        /// </summary>
        private const string Key_AxisInfo_MotorModel = "MotorModel";

        // === データ情報 ===

        /// <summary>
        /// データ情報のセクションヘッダ
        /// </summary>
        private const string Section_DataInfo = "[DataInfo]";

        /// <summary>
        /// データ名称のキー
        /// </summary>
        private const string Key_DataInfo_DataName = "DataName";

        /// <summary>
        /// データ単位のキー
        /// </summary>
        private const string Key_DataInfo_DataUnit = "DataUnit";

        /// <summary>
        /// サンプリング周期のキー
        /// </summary>
        private const string Key_DataInfo_SamplingPeriod = "SamplingPeriod";

        /// <summary>
        /// 定常偏差のキー
        /// </summary>
        private const string Key_DataInfo_StationaryValue = "StationaryValue";

        // === 解析オプション ===

        /// <summary>
        /// 解析オプション情報のセクションヘッダ
        /// </summary>
        private const string Section_Options = "[Options]";

        /// <summary>
        /// 窓関数のキー
        /// </summary>
        private const string Key_Options_WindowFunction = "WindowFunction";

        /// <summary>
        /// 前処理記述のキー
        /// </summary>
        private const string Key_Options_PreProcess = "PreProcess";

        /// <summary>
        /// グラフ線色のキー
        /// </summary>
        private const string Key_Options_GraphColor = "GraphColor";

        // === カーソル位置情報 ===

        /// <summary>
        /// カーソル位置情報のセクションヘッダ
        /// </summary>
        private const string Section_Cursor = "[Cursor]";

        /// <summary>
        /// カーソル可視属性のキー
        /// </summary>
        private const string Key_Cursor_Enable = "Enable";

        /// <summary>
        /// H1カーソル位置のキー
        /// </summary>
        private const string Key_Cursor_H1Pos = "H1Pos";

        /// <summary>
        /// H1カーソル色のキー
        /// </summary>
        private const string Key_Cursor_H1Color = "H1Color";

        /// <summary>
        /// H2カーソル位置のキー
        /// </summary>
        private const string Key_Cursor_H2Pos = "H2Pos";

        /// <summary>
        /// H2カーソル色のキー
        /// </summary>
        private const string Key_Cursor_H2Color = "H2Color";


        // === データセクション ===

        /// <summary>
        /// 原波形データセクションのセクションヘッダ
        /// </summary>
        private const string Section_SourceData = "[SourceData]";

        /// <summary>
        /// 窓処理済データセクションのセクションヘッダ
        /// </summary>
        private const string Section_WindowedData = "[WindowedData]";

        /// <summary>
        /// PSDセクションのセクションヘッダ
        /// </summary>
        private const string Section_PSD = "[PSD]";

        // === その他のテキストリテラル ===

        /// <summary>
        /// 16進数のプレフィックスリテラル
        /// </summary>
        private const string HexPrefix = "0x";

        /// <summary>
        /// データフィールド区切り記号
        /// </summary>
        private const string FieldDelimiter = ",";

        /// <summary>
        /// 文字列型フィールド囲み記号
        /// </summary>
        private const string QuoteSymbol = "\"";

        /// <summary>
        /// セクションヘッダ行の開き括弧
        /// </summary>
        private const string SectionHeaderHead = "[";

        /// <summary>
        /// セクションヘッダ行の閉じ括弧
        /// </summary>
        private const string SectionHeaderTail = "]";


        // 軸情報の読み取り完了直後の通知を行うためのイベント
        private EventHandler<InformationReadedEventArgs> informationReaded;

        /// <summary>
        /// Handlers run at most once per Read, when the [AxisInfo] section is left for the next
        /// section header. A handler can stop the read by setting Cancel on the arguments (see
        /// AxisInfoReader.Leave).
        /// </summary>
        public event EventHandler<InformationReadedEventArgs> InformationReaded
        {
            // The accessors wrap a private delegate so the nested AxisInfoReader can invoke the
            // handlers directly.
            add { informationReaded += value; }
            remove { informationReaded -= value; }
        }


        /// <summary>
        /// 空のインスタンスを作成します。
        /// </summary>
        public DftFileManager()
        {
            // The four lists are created before initProperties runs because it calls Clear on each
            // of them; in the other order that call would throw NullReferenceException.
            SourceData = new List<decimal>();
            WindowedData = new List<double>();
            PsdData = new List<double>();
            FreqData = new List<double>();

            // Leaves every nullable backing field null, so each getter reports its default until a
            // value is set or read.
            initProperties();
        }

        // === ファイル情報の属性 ===

        private DateTime? propDate;

        /// <summary>
        /// 保存時刻を取得／設定する。ただし、未設定のときはDateTime.MinValueを返却する。
        /// </summary>
        public DateTime Date
        {
            // An unset date reads as DateTime.MinValue, and Write stores that value. A reloaded
            // file therefore has propDate set to MinValue rather than null.
            get { return propDate ?? DateTime.MinValue; }
            set { propDate = value; }
        }


        /// <summary>
        /// 保存時のアプリケーションバージョンを取得／設定する
        /// </summary>
        public string AppVersion { get; set; }

        /// <summary>
        /// 保存時のアプリケーションデータベースのバージョンを取得／設定する
        /// </summary>
        public string DatabaseVersion { get; set; }

        /// <summary>
        /// コメントを取得／設定する
        /// </summary>
        public string Comment { get; set; }


        // === ファイル／グラフ情報の属性 ===

        private byte? propAxisNo;

        /// <summary>
        /// 軸番号を取得／設定する
        /// </summary>
        public byte AxisNo
        {
            // Casting an empty nullable throws InvalidOperationException, so AxisNo can be read
            // only after it has been assigned or loaded. Write checks propAxisNo before it writes
            // anything.
            get { return (byte)propAxisNo; }
            set { propAxisNo = value; }
        }

        /// <summary>
        /// 軸名称を取得／設定する
        /// </summary>
        public string AxisName { get; set; }


        /// <summary>
        /// アンプIDを取得／設定する
        /// </summary>
        public string AmpID { get; set; }

        /// <summary>
        /// アンプ形式名を取得／設定する
        /// </summary>
        public string AmpModel { get; set; }

        /// <summary>
        /// モータ形式名を取得／設定する
        /// </summary>
        public string MotorModel { get; set; }

        // === データ情報属性 ===

        /// <summary>
        /// データ名称を取得／設定する
        /// </summary>
        public string DataName { get; set; }

        /// <summary>
        /// データの単位を取得／設定する
        /// </summary>
        public string DataUnit { get; set; }

        /// <summary>
        /// Null means the value is not yet set or read. DataInfoReader uses that null both to
        /// detect a repeated SamplingPeriod key and to decide whether [DataInfo] is complete.
        /// </summary>
        private double? propSamplingPeriod;

        /// <summary>
        /// サンプリング周期を秒単位で取得／設定する
        /// </summary>
        public double SamplingPeriod
        {
            // As with AxisNo, reading this before a value exists throws InvalidOperationException
            // from the nullable cast.
            get { return (double)propSamplingPeriod; }
            set { propSamplingPeriod = value; }
        }

        /// <summary>
        /// The file may omit this key. Null falls back to zero in the getter and is also the
        /// duplicate-key marker for DataInfoReader.
        /// </summary>
        private decimal? propStationaryValue;

        /// <summary>
        /// 直近定常偏差を取得／設定する
        /// </summary>
        public decimal StationaryValue
        {
            // A missing StationaryValue line reads as 0 and is written back as 0, so after a save
            // it can no longer be told apart from an explicit zero.
            get { return propStationaryValue ?? 0.0M; }
            set { propStationaryValue = value; }
        }

        // === 解析オプション属性 ===

        /// <summary>
        /// 窓関数設定を取得／設定する
        /// </summary>
        public string WindowFunction { get; set; }

        /// <summary>
        /// 前処理記述を取得／設定する
        /// </summary>
        public string PreProcess { get; set; }

        /// <summary>
        /// Null selects DefaultGraphColor in the getter and also tells OptionsReader that no
        /// GraphColor key has been seen yet.
        /// </summary>
        private Color? propGraphColor;

        /// <summary>
        /// 原波形のグラフ線の色を取得／設定する
        /// </summary>
        public Color GraphColor
        {
            // When no colour was set or read, Write stores the ARGB hex of DefaultGraphColor, so
            // the default becomes an explicit value in the saved file.
            get { return propGraphColor ?? DefaultGraphColor; } set { propGraphColor = value; }
        }


        // === カーソル情報属性 ===

        /// <summary>
        /// （ファイルに存在しない場合のデフォルト値）
        /// </summary>
        private readonly Color DefaultGraphColor = Color.Red;

        /// <summary>
        /// Null means no Enable line was read. The getter then returns false, and CursorReader
        /// treats any non-null value as a repeated key.
        /// </summary>
        private bool? propCursorVisible;

        /// <summary>
        /// カーソルを表示しておくかどうかを取得／設定する
        /// </summary>
        public bool CursorVisible
        {
            get { return propCursorVisible ?? false; }
            set { propCursorVisible = value; }
        }
        
        /// <summary>
        /// （読み取り時に設定されていない場合）
        /// </summary>
        private readonly Color DefaultCrsorColorH1 = Color.Lime;

        /// <summary>
        /// The getter returns -1 while this is unset, and Write stores that -1. A file saved
        /// without cursor positions reloads with the position set to -1 rather than null.
        /// </summary>
        private int? propCursorPosH1 = null;

        /// <summary>
        /// H1カーソルのサンプル化後インデックスを取得／設定する
        /// </summary>
        public int CursorPosH1
        {
            get { return propCursorPosH1 ?? -1; }
            set { propCursorPosH1 = value; }
        }

        /// <summary>
        /// Null selects DefaultCrsorColorH1 in the getter and marks that no H1Color line has been
        /// read yet.
        /// </summary>
        private Color? propCrsorColorH1 = null;

        /// <summary>
        /// H1カーソルの色を取得／設定する
        /// </summary>
        public Color CrsorColorH1
        {
            get { return propCrsorColorH1 ?? DefaultCrsorColorH1; }
            set { propCrsorColorH1 = value; }
        }

        /// <summary>
        /// （読み取り時に設定されていない場合）
        /// </summary>
        private readonly Color DefaultCrsorColorH2 = Color.Yellow;

        /// <summary>
        /// Same rule as the H1 position: -1 while unset, and Write stores that -1.
        /// </summary>
        private int? propCursorPosH2 = null;

        /// <summary>
        /// H2カーソルのサンプル化後インデックスを取得／設定する
        /// </summary>
        public int CursorPosH2
        {
            get { return propCursorPosH2 ?? -1; }
            set { propCursorPosH2 = value; }
        }

        /// <summary>
        /// Null selects DefaultCrsorColorH2 in the getter and marks that no H2Color line has been
        /// read yet.
        /// </summary>
        private Color? propCrsorColorH2 = null;

        /// <summary>
        /// H2カーソルの色を取得／設定する
        /// </summary>
        public Color CrsorColorH2
        {
            get { return propCrsorColorH2 ?? DefaultCrsorColorH2; }
            set { propCrsorColorH2 = value; }
        }

        // === データ属性 ===

        /// <summary>
        /// 原波形データ点列を取得する
        /// </summary>
        public IList<decimal> SourceData
        {
            // The setters are private, so the list instances made in the constructor are kept for
            // the object's lifetime. Read appends to them and initProperties empties them.
            get;
            private set;
        }

        /// <summary>
        /// 窓処理済データ点列を取得する
        /// </summary>
        public IList<double> WindowedData
        {
            get;
            private set;
        }

        /// <summary>
        /// PSD（周波数特性）の信号強度点列を取得する。
        /// </summary>
        public IList<double> PsdData
        {
            // PsdData and FreqData are index-aligned: PsdDataReader adds one entry to each per
            // line, and writeSection_PSD pairs them by index.
            get;
            private set;
        }

        /// <summary>
        /// PSD（周波数特性）の周波数データ点列を取得する。
        /// </summary>
        public IList<double> FreqData
        {
            get;
            private set;
        }



        /******************** アクセスメソッド ********************/

        /// <summary>
        /// ファイルのアクセスモード
        /// </summary>
        public enum AccessMode { Read, Write }

        /// <summary>
        /// Records which mode Open used. A given Open call creates only one of fileWriter and
        /// fileReader.
        /// </summary>
        private AccessMode accessMode;

        /// <summary>
        /// Non-null from Open in Write mode until Close. Write and every writeSection method write
        /// through it.
        /// </summary>
        private System.IO.StreamWriter fileWriter;

        /// <summary>
        /// Non-null from Open in Read mode until Close. Read pulls one parsed line at a time from
        /// it.
        /// </summary>
        private TextFieldParser fileReader;

        /// <summary>
        /// オープンメソッド
        /// </summary>
        /// <param name="filePath">対象ファイルのパス</param>
        /// <param name="appEncoding">文字列処理に使用するエンコード</param>
        /// <param name="openAccessMode">ファイルのオープンモード</param>
        public void Open(string filePath, Encoding appEncoding, AccessMode openAccessMode)
        {
            // In either mode, any failure to create the writer or parser is rethrown as
            // SetupApplicationException. Its text is built from MsgID_CantOpenForWrite and the
            // inner message, and the original exception is kept as the inner exception.
            try
            {
                accessMode = openAccessMode;

                if (accessMode == AccessMode.Write)
                {
                    // Append is false, so an existing file is overwritten from the start.
                    fileWriter = new System.IO.StreamWriter(filePath, false, appEncoding);
                }
                else
                {
                    fileReader = new TextFieldParser(filePath, appEncoding);
                    // Lines split on commas, and double-quoted fields are allowed. A name quoted
                    // by getQuoteString therefore comes back as one field, even if it contains
                    // commas or doubled quotes, with the enclosing quotes removed.
                    fileReader.TextFieldType = FieldType.Delimited;
                    fileReader.Delimiters = new string[] { FieldDelimiter };
                    fileReader.HasFieldsEnclosedInQuotes = true;
                    // Whitespace is kept so quoted names read back exactly; each section reader
                    // trims keys and numeric fields itself.
                    fileReader.TrimWhiteSpace = false;
                }
            }
            catch (Exception ex)
            {
                throw new SS00001.SetupApplicationException(SS00002.MessageManager.GetMessage(MsgID_CantOpenForWrite, ex.Message), ex);
            }
        }
        /// <summary>
        /// クローズメソッド
        /// </summary>
        public void Close()
        {
            // Each stream is closed and its field nulled, so Close can be called repeatedly and
            // Dispose can simply delegate to it.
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
        /// 書き込みモードで開いているときの書き込みメソッド
        /// </summary>
        public void Write()
        {
            // Only these two getters have no fallback value. The check runs before anything is
            // written, so on failure the freshly opened file receives no content.
            if (propAxisNo == null || 
                propSamplingPeriod == null) 
            {
                throw new SS00001.SetupApplicationException(MsgID_FileSaveError);
            }

            // The write order matches what the readers enforce: the type line first, [FileInfo]
            // directly after it, and [AxisInfo] directly after [FileInfo].
            writeFileHeader();

            writeSection_FileInfo();
            writeSection_AxisInfo();
            writeSection_Options();
            // [DataInfo] must be present on reading and must contain SamplingPeriod. Write always
            // emits that key because propSamplingPeriod was checked above.
            writeSection_DataInfo();
            writeSection_Cursor();

            // [SourceData] is written even when SourceData is empty, because Read rejects a file
            // without that header. [WindowedData] and [PSD] are written only when they hold data.
            writeSection_SourceData();
            writeSection_WindowedData();
            // [PSD] goes last because PsdDataReader never marks itself complete, so Read would
            // throw if another section header followed it.
            writeSection_PSD();
        }

        /// <summary>
        /// 読み取りモードで開いているときの読み取りメソッド
        /// </summary>
        public void Read()
        {
            // Only MalformedLineException from the parser is translated here.
            // SetupApplicationException from the readers, and any other exception, pass through
            // unchanged, and the properties read before the failure keep their values.
            try
            {
                //はじめに初期化メソッド
                initProperties();

                // 最初はファイルヘッダ
                 SectionReader currSecReader = new HeaderReader(this);
                 // HeaderReader is the starting reader, so every line before the first bracketed
                 // header is checked as the file type line. Null tells Enter that there is no
                 // earlier section.
                 currSecReader.Enter(null);

                 // These flags record which required sections appeared at least once. [Options],
                 // [Cursor], [WindowedData] and [PSD] may be absent.
                 bool observedFileInfo   = false;
                 bool observedAxisInfo   = false;
                 bool observedDataInfo   = false;
                 bool observedSourceData = false;

                 // Trace for a file made by Write: FILE_KBN:DFT goes to HeaderReader. [FileInfo]
                 // then causes HeaderReader.Leave and FileInfoReader.Enter, and each following key
                 // line goes to FileInfoReader. The same happens at each later header until the
                 // last data line.
                 while (!fileReader.EndOfData)
                 {
                     // LineNumber is taken before ReadFields advances the parser, so it is the
                     // number of the line about to be parsed, which the error messages report.
                     long lineNo = fileReader.LineNumber;
                     // ReadFields throws MalformedLineException for a line it cannot split, such
                     // as one with an unclosed quote; the catch below reports it with that line's
                     // number.
                     string[] lineFields = fileReader.ReadFields();

                     if (lineFields != null)
                     {
                         int fieldLength = lineFields.Length;

                         if (1 <= fieldLength)
                         {
                             // Only the first field is tested, so a line counts as a section
                             // header when its first field is bracketed, whatever fields follow
                             // it.
                             SectionReader sectionReader = asSectionHeader(lineFields[0]); // セクションヘッダ行ならそのセクションの読取処理を得る

                             if (sectionReader == null)
                             {
                                 // セクションヘッダ行でなければ、現在のセクションの行として読み取りを行う
                                 currSecReader.ProcessLine(lineFields, lineNo);
                             }
                             else
                             {
                                 // セクションヘッダ行であれば、別セクションの処理が開始される。
                                 observedFileInfo   = observedFileInfo   || (sectionReader is FileInfoReader);
                                 observedAxisInfo   = observedAxisInfo   || (sectionReader is AxisInfoReader);
                                 observedDataInfo   = observedDataInfo   || (sectionReader is DataInfoReader);
                                 observedSourceData = observedSourceData || (sectionReader is SourceDataReader);

                                 // The outgoing reader's Leave runs before the incoming reader's
                                 // Enter. Leave throws MsgID_ContentNotEnough when the section
                                 // lacked its required key. Either call throws
                                 // MsgID_IllegalFileContent when the order type line, [FileInfo],
                                 // [AxisInfo] is broken.
                                 currSecReader.Leave(sectionReader); // 読み取り終了を知らせ、必要な値設定の最終確認を行わせる
                                 sectionReader.Enter(currSecReader);   // 読み取り開始を知らせる
                                 // The final section of the file is never left, so its Leave
                                 // checks do not run. The presence flags below are the only check
                                 // made at end of file.
                                 currSecReader = sectionReader;          // 次に読むセクションの処理を保存する
                             }
                         }
                     }
                 }

                 // 情報が足りていないかもしれないので、チェック
                 if (!observedFileInfo ||
                     !observedAxisInfo ||
                     !observedDataInfo ||
                     !observedSourceData)
                 {
                     // A file consisting of only the type line, or one that stops after
                     // [AxisInfo], ends here.
                     throw new SS00001.SetupApplicationException(SS00002.MessageManager.GetMessage(MsgID_ContentNotEnough));
                 }
            }
            catch(MalformedLineException ex)
            {
                // The line number comes from the parser's exception, so the message has the same
                // form as the readers' per-line messages.
                throw new SS00001.SetupApplicationException
                    (SS00002.MessageManager.GetMessage(MsgID_IllegalLineFormat_L, ex.LineNumber.ToString()));
            }
        }

        /// <summary>
        /// Only the streams are released; the properties and lists keep the values last written or
        /// read.
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Runs at construction and at the start of each Read, so values from a previous Read or
        /// from the caller are not counted as repeated keys. The backing fields are cleared
        /// directly because the public getters would substitute defaults.
        /// </summary>
        private void initProperties()
        {
            propDate = null;

            AppVersion      = null;
            DatabaseVersion = null;

            Comment = null;

            propAxisNo  = null;
            AxisName    = null;

            AmpID      = null;
            AmpModel   = null;
            MotorModel = null;

            WindowFunction = null;
            PreProcess     = null;
            propGraphColor  = null;

            DataName   = null;
            DataUnit   = null;

            propSamplingPeriod  = null;
            propStationaryValue = null;

            propCursorVisible = null;

            propCursorPosH1 = null;
            propCrsorColorH1 = null;
            propCursorPosH2 = null;
            propCrsorColorH2 = null;

            // The lists are emptied rather than replaced, so references to SourceData and the
            // others taken earlier see the newly read contents.
            SourceData.Clear();
            WindowedData.Clear();
            PsdData.Clear();
            FreqData.Clear();
        }

        /// <summary>
        /// 文字列に囲み記号と囲み記号のエスケープを施した文字列を返却する。
        /// </summary>
        /// <param name="value">対象文字列</param>
        /// <returns>囲み記号で囲まれた文字列</returns>
        private string getQuoteString(string value)
        {
            // Null becomes an empty quoted field. For example, the name A"B is written as "A""B",
            // and TextFieldParser turns the doubled quote back into one on reading.
            string result = value ?? string.Empty;
            result = result.Replace(QuoteSymbol, QuoteSymbol + QuoteSymbol);
            return QuoteSymbol + result + QuoteSymbol;
        }

        // ***************************************************************************
        // 各行の要素をファイルに書き込みを行う
        // ***************************************************************************

        /// <summary>
        /// ファイル先頭を書き込む
        /// </summary>
        private void writeFileHeader()
        {
            // アプリケーションがファイル種別を表現する文字列フィールド。
            string fileHeader = string.Concat
            (
               TopLevelSectionHeader,
               SS00000.SystemConstant.FILE_KBN.DFT.ToString()
            );

            // The line is FILE_KBN: followed by the enum member's name. It contains no comma or
            // bracket, so on reading it reaches HeaderReader as a single non-header field.
            fileWriter.WriteLine(fileHeader);
        }

        /// <summary>
        /// ファイル情報のセクションの各行を書き出す
        /// </summary>
        private void writeSection_FileInfo()
        {
            // ファイル情報
            fileWriter.WriteLine(Section_FileInfo);

            // The stored version is always the constant FormatVersion. FileInfoReader rejects any
            // other number, so changing the constant makes files holding the old number fail to
            // load.
            fileWriter.WriteLine(string.Concat
            (
               Key_FileInfo_Format, FieldDelimiter,
               FormatVersion.ToString
                   (System.Globalization.CultureInfo.InvariantCulture)
            ));

            // Invariant formatting keeps the text independent of the machine culture, so
            // FileInfoReader's invariant DateTime.TryParse can read it back. The invariant general
            // pattern has no fractions of a second, so sub-second parts are not stored.
            fileWriter.WriteLine(string.Concat
            (
               Key_FileInfo_Date, FieldDelimiter,
               Date.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ));

            // AppVersion, DatabaseVersion, AmpID, AmpModel, MotorModel, WindowFunction and
            // PreProcess are written unquoted. A null value gives an empty field, which reads back
            // as an empty string rather than null.
            fileWriter.WriteLine(string.Concat
            (
               Key_FileInfo_AppVer , FieldDelimiter, AppVersion
            ));

            fileWriter.WriteLine(string.Concat
            (
               Key_FileInfo_DatabaseVer, FieldDelimiter, DatabaseVersion
            ));

            // Percent-encoding keeps commas, quotes and line breaks out of the comment, so the
            // line stays one key/value pair. FileInfoReader reverses it with
            // Uri.UnescapeDataString.
            fileWriter.WriteLine(string.Concat
            (
               Key_FileInfo_Comment, FieldDelimiter,
               Uri.EscapeDataString(Comment ?? string.Empty)
            ));
        }

        /// <summary>
        /// 軸情報のセクションの各行を書き出す
        /// </summary>
        private void writeSection_AxisInfo()
        {
            // AxisNo is written as hex digits with no 0x prefix (10 becomes A), which matches the
            // HexNumber parse in AxisInfoReader.
            fileWriter.WriteLine(Section_AxisInfo);

            // 軸情報
            fileWriter.WriteLine(string.Concat
            (
               Key_AxisInfo_AxisNo, FieldDelimiter,
               AxisNo.ToString("X", System.Globalization.CultureInfo.InvariantCulture)
            ));

            // The axis name is quoted because it is free text; AxisInfoReader stores it untrimmed.
            fileWriter.WriteLine(string.Concat
            (
               Key_AxisInfo_Name, FieldDelimiter,
               getQuoteString(AxisName)
            ));

            fileWriter.WriteLine(string.Concat
            (
               Key_AxisInfo_AmpID, FieldDelimiter, AmpID
            ));

            fileWriter.WriteLine(string.Concat
            (
               Key_AxisInfo_AmpModel, FieldDelimiter, AmpModel
            ));

            fileWriter.WriteLine(string.Concat
            (
               Key_AxisInfo_MotorModel, FieldDelimiter, MotorModel
            ));
        }

        /// <summary>
        /// 解析オプション情報のセクションの各行を書き出す
        /// </summary>
        private void writeSection_Options()
        {

            fileWriter.WriteLine(Section_Options);

            // オプション情報
            fileWriter.WriteLine(string.Concat
            (
               Key_Options_WindowFunction, FieldDelimiter, WindowFunction
            ));

            fileWriter.WriteLine(string.Concat
            (
               Key_Options_PreProcess, FieldDelimiter, PreProcess
            ));

            // Colours are stored as the hex of ToArgb. For example, Color.Red has ARGB FFFF0000
            // and ToArgb gives -65536; formatting a negative int with X yields FFFF0000, and
            // int.TryParse with HexNumber turns that text back into -65536.
            fileWriter.WriteLine(string.Concat
            (
               Key_Options_GraphColor, FieldDelimiter, 
               GraphColor.ToArgb().ToString("X", System.Globalization.CultureInfo.InvariantCulture)
            ));
            
        }

        /// <summary>
        /// データ情報のセクションの各行を書き出す
        /// </summary>
        private void writeSection_DataInfo()
        {
            fileWriter.WriteLine(Section_DataInfo);

            // データ情報
            fileWriter.WriteLine(string.Concat
            (
               Key_DataInfo_DataName, FieldDelimiter,
               getQuoteString(DataName)
            ));

            fileWriter.WriteLine(string.Concat
            (
               Key_DataInfo_DataUnit, FieldDelimiter,
               getQuoteString(DataUnit)
            ));

            // The getter would throw if the value were unset, but Write has already checked
            // propSamplingPeriod.
            fileWriter.WriteLine(string.Concat
            (
               Key_DataInfo_SamplingPeriod, FieldDelimiter, 
               SamplingPeriod.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ));

            fileWriter.WriteLine(string.Concat
            (
               Key_DataInfo_StationaryValue, FieldDelimiter, 
               StationaryValue.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ));
        }

        /// <summary>
        /// Writes the cursor flag, both positions and both colours from the public getters. When
        /// nothing was set, the defaults are written: False, -1, Lime and Yellow. CursorReader
        /// parses the same text back.
        /// </summary>
        private void writeSection_Cursor()
        {
            fileWriter.WriteLine(Section_Cursor);

            // カーソル座標
            fileWriter.WriteLine(string.Concat
            (
               Key_Cursor_Enable, FieldDelimiter,
               CursorVisible.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ));

            fileWriter.WriteLine(string.Concat
            (
               Key_Cursor_H1Pos, FieldDelimiter,
               CursorPosH1.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ));

            // Uses the same signed ARGB hex encoding as GraphColor.
            fileWriter.WriteLine(string.Concat
            (
               Key_Cursor_H1Color, FieldDelimiter,
               CrsorColorH1.ToArgb().ToString
                   ("X", System.Globalization.CultureInfo.InvariantCulture)
            ));

            fileWriter.WriteLine(string.Concat
            (
               Key_Cursor_H2Pos, FieldDelimiter,
               CursorPosH2.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ));

            fileWriter.WriteLine(string.Concat
            (
               Key_Cursor_H2Color, FieldDelimiter,
               CrsorColorH2.ToArgb().ToString
                   ("X", System.Globalization.CultureInfo.InvariantCulture)
            ));
        }

        /// <summary>
        /// 原波形データのセクションの各行を書き出す
        /// </summary>
        private void writeSection_SourceData()
        {
            // 原波形データ
            fileWriter.WriteLine(Section_SourceData);

            // One value per line with no key; SourceDataReader reads the first field of each line
            // as a decimal.
            foreach (decimal value in SourceData)
            {
                fileWriter.WriteLine(value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// 窓処理済データのセクションの各行を書き出す
        /// </summary>
        private void writeSection_WindowedData()
        {
            // 窓処理済データ
            if (WindowedData.Count <= 0)
            {
                // The section is omitted entirely, so a reloaded WindowedData is empty as well.
                return;
            }

            fileWriter.WriteLine(Section_WindowedData);

            foreach (double value in WindowedData)
            {
                fileWriter.WriteLine(
                    ((double)value).ToString(System.Globalization.CultureInfo.InvariantCulture)
                );
            }
        }

        /// <summary>
        /// PSDデータのセクションの各行を書き出す
        /// </summary>
        private void writeSection_PSD()
        {
            // Only complete pairs are written. For example, 5 frequencies and 3 PSD values give 3
            // lines; when either list is empty, nothing is written.
            int Count = Math.Min(PsdData.Count, FreqData.Count);

            if (Count <= 0)
            {
                return;
            }

            fileWriter.WriteLine(Section_PSD);

            for (int index = 0; index < Count; index++)
            {
                // Each line holds the frequency first and the PSD value second, the field order
                // PsdDataReader parses.
                fileWriter.WriteLine
                (
                    FreqData[index].ToString
                        (System.Globalization.CultureInfo.InvariantCulture) 
                    + FieldDelimiter
                    + PsdData[index].ToString
                        (System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        // ***************************************************************************
        // 各行の解析
        // ***************************************************************************

        private SectionReader asSectionHeader(string field)
        {
            // Matching is case-sensitive and untrimmed. A field such as " [FileInfo]" with a
            // leading space is therefore data for the current section, while a bracketed unknown
            // name such as [Extra] starts a section that is skipped.
            if (!field.StartsWith(SectionHeaderHead) ||
                !field.EndsWith(SectionHeaderTail))
            {
                return null;
            }

            // '[' && ']'
            SectionReader reader = null;

            // A new reader is built for every header, so per-section state such as
            // FileInfoReader.formatVersion starts fresh each time.
            switch (field)
            {
                case Section_FileInfo:
                    reader = new FileInfoReader(this);
                    break;
                case Section_AxisInfo:
                    reader = new AxisInfoReader(this);
                    break;
                case Section_Options:
                    reader = new OptionsReader(this);
                    break;
                case Section_DataInfo:
                    reader = new DataInfoReader(this);
                    break;
                case Section_Cursor:
                    reader = new CursorReader(this);
                    break;
                case Section_SourceData:
                    reader = new SourceDataReader(this);
                    break;
                case Section_WindowedData:
                    reader = new WindowedDataReader(this);
                    break;
                case Section_PSD:
                    reader = new PsdDataReader(this);
                    break;
                default:
                    // 未知のセクションは読み飛ばす
                    reader = new SkipReader(this);
                    break;
            }

            return reader;
        }


        /// <summary>
        /// セクション読み取り処理の基底クラス
        /// </summary>
        private abstract class SectionReader
        {
            /// <summary>
            /// Each reader keeps Outer so it can write parsed values straight into the manager,
            /// including its private nullable backing fields.
            /// </summary>
            public SectionReader(string sectionName, DftFileManager outer)
            {
                SectionName = sectionName;
                Outer = outer;
            }

            public string SectionName { get; private set; }

            /// <summary>
            /// Does nothing by default. FileInfoReader and AxisInfoReader override it to check
            /// which section came before them.
            /// </summary>
            public virtual void Enter(SectionReader prevSection)
            {                
            }

            /// <summary>
            /// Base rule: a section must have set SectionEnough before the next header appears.
            /// Overrides call this first and then add their own order checks.
            /// </summary>
            public virtual void Leave(SectionReader nextSection)
            {
                if (!SectionEnough)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_ContentNotEnough));
                }
            }

            public abstract void ProcessLine(string[] lineFields, long lineNo);

            protected DftFileManager Outer { get; private set; }

            /// <summary>
            /// False unless a reader sets it. Readers without a required key set it in their
            /// constructors; the others recompute it after each line they process.
            /// </summary>
            protected bool SectionEnough { get; set; }
        }

        /// <summary>
        /// Complete from the start and ignores every line, so an unknown section can sit wherever
        /// the neighbouring readers' order checks allow.
        /// </summary>
        private class SkipReader : SectionReader
        {
            public SkipReader(DftFileManager outer) 
            : base(TopLevelSectionHeader, outer)
            {
                SectionEnough = true;
            }

            public override void ProcessLine(string[] lineFields, long lineNo)
            {
            }
        }

        private class HeaderReader : SectionReader
        {
            public HeaderReader(DftFileManager outer)
            : base(TopLevelSectionHeader, outer)
            {

            }
            
            /// <summary>
            /// base.Leave first rejects a file whose type line never appeared, such as one starting
            /// with [FileInfo]. After that check, [FileInfo] is the only section allowed next.
            /// </summary>
            public override void Leave(DftFileManager.SectionReader nextSection)
            {
                base.Leave(nextSection);

                if (nextSection == null || nextSection.SectionName != Section_FileInfo)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalFileContent));
                }
            }


            /// <summary>
            /// Every line before the first section header comes here. For example, FILE_KBN:DFT
            /// passes, while FILE_KBN:DFT,x has two fields and is rejected.
            /// </summary>
            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                // 解析すべき文字列表現
                string FileTypeDescription   = string.Concat
                (
                   TopLevelSectionHeader,
                   SS00000.SystemConstant.FILE_KBN.DFT.ToString()
                );
                
                if (lineFields.Length != 1)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalFileContent));
                }

                // Surrounding spaces are tolerated on the type line, because the parser itself was
                // set not to trim.
                string firstField = lineFields[0].Trim();

                if (firstField != FileTypeDescription)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalFileContent));
                }

                // ここにきたらファイル種別確認完了
                SectionEnough = true;
            }
        }

        /// <summary>
        /// Must directly follow the type line and be directly followed by [AxisInfo]. The section
        /// is complete once a supported Format line has been read.
        /// </summary>
        private class FileInfoReader : SectionReader
        {
            public FileInfoReader(DftFileManager outer)
            : base(Section_FileInfo, outer)
            {
            }
            
            /// <summary>
            /// Kept on the reader rather than the manager, since it is needed only to judge
            /// completeness and to spot a second Format line.
            /// </summary>
            private int? formatVersion = null;

            public override void Enter(DftFileManager.SectionReader prevSection)
            {
                base.Enter(prevSection);

                // The preceding reader must carry the top-level section name, which HeaderReader
                // uses.
                if (prevSection == null || prevSection.SectionName != TopLevelSectionHeader)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalFileContent));
                }
            }

            public override void Leave(DftFileManager.SectionReader nextSection)
            {
                base.Leave(nextSection);

                // [AxisInfo] is the only section allowed directly after [FileInfo].
                if (nextSection == null || nextSection.SectionName != Section_AxisInfo)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalFileContent));
                }
            }


            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                // Every line here must have a key and a value; fields beyond the second are
                // ignored.
                if (lineFields.Length < 2)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalLineFormat_L, lineNo.ToString()));
                }

                // キーによる判別
                string key   = lineFields[0].Trim();
                // The value is kept raw. Each branch trims it where needed, and the Comment branch
                // unescapes it without trimming.
                string field = lineFields[1];

                bool hasDuplicateKeySection = false;

                // Keys not listed below are ignored without error.
                switch (key)
                {
                    case Key_FileInfo_Format:
                        // Setting the flag and breaking leaves the switch. The check after the
                        // switch then throws MsgID_DuplicatedKey_L with this line's number.
                        if (formatVersion != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        int tempFormatVersion;

                        if (!int.TryParse(field.Trim(),
                            System.Globalization.NumberStyles.Integer, 
                            System.Globalization.CultureInfo.InvariantCulture,
                            out tempFormatVersion))
                        {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                                );
                        }

                        // Accepts exactly FormatVersion; both higher and lower numbers are
                        // rejected as unsupported.
                        if (tempFormatVersion < FormatVersion || FormatVersion < tempFormatVersion)
                        {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_NotSupport, lineNo.ToString())
                                );
                        }

                        formatVersion = tempFormatVersion;
                        break;

                    case Key_FileInfo_Date:
                        // initProperties cleared propDate at the start of Read, so a non-null
                        // value here can only come from an earlier Data line.
                        if (Outer.propDate != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        DateTime tempDate;

                        if (!DateTime.TryParse(field.Trim(),
                            System.Globalization.CultureInfo.InvariantCulture,
                            System.Globalization.DateTimeStyles.None,
                            out tempDate))
                        {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                                );
                        }

                        Outer.propDate = tempDate;
                        break;

                    case Key_FileInfo_AppVer:
                        // An earlier AppVer line with an empty value still counts as a repeat,
                        // because it was stored as an empty string.
                        if (Outer.AppVersion != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        Outer.AppVersion = field.Trim();
                        break;

                    case Key_FileInfo_DatabaseVer:
                        if (Outer.DatabaseVersion != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        Outer.DatabaseVersion = field.Trim();   
                        break;


                    case Key_FileInfo_Comment:
                        if (Outer.Comment != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        try                        
                        {
                            // If unescaping throws, the raw text is kept, so a malformed escape
                            // does not stop the read.
                            field = Uri.UnescapeDataString(field);
                            Outer.Comment = field;
                        }
                        catch
                        {
                            Outer.Comment = field;
                        }
                        break;
                }

                // Only a repeated key reaches this throw; the branches above either stored a value
                // or threw. Completeness is recomputed after every line, so once Format is read
                // the section stays complete.
                if (hasDuplicateKeySection)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage
                            (MsgID_DuplicatedKey_L, lineNo.ToString())
                        );
                }

                // ここにきたらフォーマットバージョン設定完了
                SectionEnough = formatVersion != null;
            }
        }

        /// <summary>
        /// Must directly follow [FileInfo] and is complete once AxisNo has been parsed. Leaving it
        /// raises InformationReaded.
        /// </summary>
        private class AxisInfoReader : SectionReader
        {
            public AxisInfoReader(DftFileManager outer)
            : base(Section_AxisInfo, outer)
            {

            }

            public override void Enter(DftFileManager.SectionReader prevSection)
            {
                base.Enter(prevSection);

                if (prevSection == null || prevSection.SectionName != Section_FileInfo)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalFileContent));
                }
            }

            public override void Leave(DftFileManager.SectionReader nextSection)
            {
                base.Leave(nextSection);

                // Because of the enforced section order, only the type line, [FileInfo] and
                // [AxisInfo] have been read at this point. Handlers therefore see file and axis
                // info before any waveform data is parsed. The sender passed is the reader object,
                // not the manager.
                if (Outer.informationReaded != null)
                {
                    InformationReadedEventArgs args = new InformationReadedEventArgs();
                    Outer.informationReaded(this, args);
                    // A cancel becomes a SetupApplicationException carrying CancelMessage, which
                    // ends the Read.
                    if (args.Cancel)
                    {
                        throw new SS00001.SetupApplicationException(args.CancelMessage);
                    }
                }
            }

            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                if (lineFields.Length < 2)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalLineFormat_L, lineNo.ToString()));
                }

                // キーによる判別
                string key   = lineFields[0].Trim();
                // Left untrimmed for the Name key; the other keys trim it themselves.
                string field = lineFields[1];

                bool hasDuplicateKeySection = false;

                switch (key)
                {
                    case Key_AxisInfo_AxisNo:
                        if (Outer.propAxisNo != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        // プレフィックスが付いていない値のHEX表現として解析する
                        byte tempAxisNo;

                        // HexNumber accepts no 0x prefix, and a value above FF does not fit a
                        // byte. For example, A parses to 10, while 1FF fails with
                        // MsgID_IllegalFieldFormat_L.
                        if (!byte.TryParse(field.Trim(),
                                               (System.Globalization.NumberStyles.HexNumber),
                                               System.Globalization.CultureInfo.InvariantCulture,
                                               out tempAxisNo)) {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                                );
                        }

                        // A value that parses but fails SS00001.CommonUtil.IsValidAxisNo is
                        // reported with MsgID_NotSupport.
                        if (!SS00001.CommonUtil.IsValidAxisNo(tempAxisNo))
                        {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_NotSupport, lineNo.ToString())
                                );
                        }

                        Outer.propAxisNo = tempAxisNo;
                        break;

                    case Key_AxisInfo_Name:
                        if (Outer.AxisName != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        // Kept untrimmed so spaces inside the quotes survive the round trip.
                        Outer.AxisName = field;
                        break;

                    case Key_AxisInfo_AmpID:
                        if (Outer.AmpID != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        Outer.AmpID = field.Trim();
                        break;

                    case Key_AxisInfo_AmpModel:
                        if (Outer.AmpModel != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        Outer.AmpModel = field.Trim();
                        break;

                    case Key_AxisInfo_MotorModel:
                        if (Outer.MotorModel != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        Outer.MotorModel = field.Trim();
                        break;
                }

                if (hasDuplicateKeySection)
                {
                    throw new SS00001.SetupApplicationException(
                        SS00002.MessageManager.GetMessage(
                            MsgID_DuplicatedKey_L, lineNo.ToString()
                        )
                    );
                }

                // ここにきたら軸番号設定完了
                SectionEnough = Outer.propAxisNo != null;
            }
        }

        /// <summary>
        /// No key is required and unknown keys are ignored, so the section may be empty or absent.
        /// </summary>
        private class OptionsReader : SectionReader
        {
            public OptionsReader(DftFileManager outer)
            : base(Section_Options, outer)
            {
                // 必須項目のないセクションのため
                SectionEnough = true;
            }


            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                if (lineFields.Length < 2)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalLineFormat_L, lineNo.ToString()));
                }

                // キーによる判別
                string key   = lineFields[0].Trim();
                // Trimmed once here, so all option values lose their surrounding spaces.
                string field = lineFields[1].Trim();

                bool hasDuplicateKeySection = false;

                switch (key)
                {
                    case Key_Options_WindowFunction:
                        if (Outer.WindowFunction != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        Outer.WindowFunction = field;
                        break;

                    case Key_Options_PreProcess:
                        if (Outer.PreProcess != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        Outer.PreProcess = field;
                        break;

                    case Key_Options_GraphColor:
                        if (Outer.propGraphColor != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        int tempGraphColor;

                        // HexNumber parsing into int reads eight hex digits as a signed value,
                        // which is how the negative ToArgb results written by Write come back.
                        if (!int.TryParse(field,
                               (System.Globalization.NumberStyles.HexNumber), 
                               System.Globalization.CultureInfo.InvariantCulture,
                               out tempGraphColor))
                        {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                                );
                        }

                        // Color.FromArgb(int) takes alpha from the top byte, so the alpha saved by
                        // Write is restored as well.
                        Outer.propGraphColor = Color.FromArgb(tempGraphColor);
                        break;
                }

                if (hasDuplicateKeySection)
                {
                    throw new SS00001.SetupApplicationException(
                        SS00002.MessageManager.GetMessage(
                            MsgID_DuplicatedKey_L, lineNo.ToString()
                        )
                    );
                }
            }
        }

        /// <summary>
        /// SectionEnough starts false and becomes true only after a SamplingPeriod line. Leaving
        /// [DataInfo] for another section without that line therefore throws
        /// MsgID_ContentNotEnough.
        /// </summary>
        private class DataInfoReader : SectionReader
        {
            public DataInfoReader(DftFileManager outer)
            : base(Section_DataInfo, outer)
            {
            }

            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                if (lineFields.Length < 2)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalLineFormat_L, lineNo.ToString()));
                }

                // キーによる判別
                string key   = lineFields[0].Trim();
                string field = lineFields[1];

                bool hasDuplicateKeySection = false;

                switch (key)
                {
                    case Key_DataInfo_DataName:
                        if (Outer.DataName != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        // Stored without trimming; the parser has already removed the enclosing
                        // quotes.
                        Outer.DataName = field;
                        break;

                    case Key_DataInfo_DataUnit:
                        if (Outer.DataUnit != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        Outer.DataUnit = field;
                        break;

                    case Key_DataInfo_SamplingPeriod:
                        if (Outer.propSamplingPeriod != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        double temp;

                        // The field is not trimmed, but NumberStyles.Float allows leading and
                        // trailing white space and an exponent. For example, " 1E-3" parses to
                        // 0.001.
                        if (!double.TryParse(field,
                               (System.Globalization.NumberStyles.Float),
                                System.Globalization.CultureInfo.InvariantCulture,
                               out temp))
                        {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                                );
                        }

                        Outer.propSamplingPeriod = temp;
                        break;

                    case Key_DataInfo_StationaryValue:
                        if (Outer.propStationaryValue != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        decimal tempstationaryValue;

                        // Parsed as decimal with an exponent allowed, so 2.5E-4 parses to 0.00025.
                        if (!decimal.TryParse(field,
                               (System.Globalization.NumberStyles.Float),
                                System.Globalization.CultureInfo.InvariantCulture,
                               out tempstationaryValue
                            ))
                        {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                                );
                        }

                        Outer.propStationaryValue = tempstationaryValue;
                        break;
                }

                if (hasDuplicateKeySection)
                {
                    throw new SS00001.SetupApplicationException(
                        SS00002.MessageManager.GetMessage(
                            MsgID_DuplicatedKey_L, lineNo.ToString()
                        )
                    );
                }

                // ここにきたらサンプリング周期設定完了
                SectionEnough = Outer.propSamplingPeriod != null;
            }
        }

        /// <summary>
        /// No key is required, so [Cursor] may be missing or partial; missing values keep their
        /// getter defaults.
        /// </summary>
        private class CursorReader : SectionReader
        {
            public CursorReader(DftFileManager outer)
            : base(Section_Cursor, outer)
            {
                // 必須項目のないセクションのため
                SectionEnough = true;
            }


            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                if (lineFields.Length < 2)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalLineFormat_L, lineNo.ToString()));
                }

                // キーによる判別
                string key   = lineFields[0].Trim();
                string field = lineFields[1].Trim();

                bool hasDuplicateKeySection = false;

                switch (key)
                {
                    case Key_Cursor_Enable:

                        if (Outer.propCursorVisible != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        bool temCursorVisible;

                        // bool.TryParse accepts True or False in any letter case, matching what
                        // Write emits.
                        if (!bool.TryParse(field, out temCursorVisible))
                        {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                                );
                        }

                        Outer.propCursorVisible = temCursorVisible;
                        break;

                    case Key_Cursor_H1Pos:

                        if (Outer.propCursorPosH1 != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        int temCursorPosH1;

                        // A plain signed decimal integer. The -1 written for an unset position
                        // reads back as -1 and makes propCursorPosH1 non-null.
                        if (!int.TryParse(field, 
                                          System.Globalization.NumberStyles.Integer, 
                                          System.Globalization.CultureInfo.InvariantCulture,
                                          out temCursorPosH1))
                        {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                                );
                        }

                        Outer.propCursorPosH1 = temCursorPosH1;
                        break;

                    case Key_Cursor_H1Color:

                        if (Outer.propCrsorColorH1 != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        int temCrsorColorH1;

                        if (!int.TryParse(field,
                                             (System.Globalization.NumberStyles.HexNumber),
                                             System.Globalization.CultureInfo.InvariantCulture,
                                             out temCrsorColorH1))
                        {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                                );
                        }

                        // Decoded the same way as GraphColor, alpha included.
                        Outer.propCrsorColorH1 = Color.FromArgb(temCrsorColorH1);
                        break;

                    case Key_Cursor_H2Pos:

                        if (Outer.propCursorPosH2 != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        int temCursorPosH2;

                        // Same rule as the H1 position, stored in propCursorPosH2.
                        if (!int.TryParse(field,
                                          System.Globalization.NumberStyles.Integer,
                                          System.Globalization.CultureInfo.InvariantCulture,
                                          out temCursorPosH2))
                        {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                                );
                        }

                        Outer.propCursorPosH2 = temCursorPosH2;
                        break;

                    case Key_Cursor_H2Color:

                        if (Outer.propCrsorColorH2 != null)
                        {
                            hasDuplicateKeySection = true;
                            break;
                        }

                        int temCrsorColorH2;

                        if (!int.TryParse(field,
                                             (System.Globalization.NumberStyles.HexNumber),
                                             System.Globalization.CultureInfo.InvariantCulture,
                                             out temCrsorColorH2))
                        {
                            throw new SS00001.SetupApplicationException
                                (SS00002.MessageManager.GetMessage
                                     (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                                );
                        }

                        // Decoded the same way as GraphColor, alpha included.
                        Outer.propCrsorColorH2 = Color.FromArgb(temCrsorColorH2);
                        break;
                }

                if (hasDuplicateKeySection)
                {
                    throw new SS00001.SetupApplicationException(
                        SS00002.MessageManager.GetMessage(
                            MsgID_DuplicatedKey_L, lineNo.ToString()
                        )
                    );
                }
            }
        }


        /// <summary>
        /// Complete from the start. Each line contributes its first field as one decimal, and a
        /// repeated [SourceData] section appends to the same list.
        /// </summary>
        private class SourceDataReader : SectionReader
        {
            public SourceDataReader(DftFileManager outer)
            : base(Section_SourceData, outer)
            {
                // 必須項目のないセクションのため
                SectionEnough = true;
            }

            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                if(lineFields.Length < 1)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalLineFormat_L, lineNo.ToString()));
                }

                decimal value;
                
                // NumberStyles.Float with invariant culture, so for example 1.5E2 parses to 150
                // and -0.125 is accepted.
                if (!decimal.TryParse(lineFields[0].Trim(),
                                        System.Globalization.NumberStyles.Float,
                                        System.Globalization.CultureInfo.InvariantCulture,
                                        out value))
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage
                         (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                    );
                }

                // 取り込んだ値をバッファに追加
                Outer.SourceData.Add(value);
            }
        }

        /// <summary>
        /// Complete from the start. Each line adds its first field as one double to WindowedData.
        /// </summary>
        private class WindowedDataReader : SectionReader
        {
            public WindowedDataReader(DftFileManager outer)
            :base(Section_SourceData, outer)
            {
                // 必須項目のないセクションのため
                SectionEnough = true;
            }

            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                if (lineFields.Length < 1)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalLineFormat_L, lineNo.ToString()));
                }

                Double temp;

                // Uses the same Float parsing rules as the source data, but yields double rather
                // than decimal.
                if (!double.TryParse(lineFields[0].Trim(),
                                       (System.Globalization.NumberStyles.Float),
                                        System.Globalization.CultureInfo.InvariantCulture,
                                       out temp))
                {

                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage
                            (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                        );

                }

                // 取り込んだ値をバッファに追加
                Outer.WindowedData.Add(temp);
            }
        }

        /// <summary>
        /// SectionEnough is never set, so Leave throws MsgID_ContentNotEnough whenever another
        /// section header follows [PSD]; Write keeps it last.
        /// </summary>
        private class PsdDataReader : SectionReader
        {
            public PsdDataReader(DftFileManager outer)
            : base(Section_PSD, outer)
            {

            }

            public override void ProcessLine(string[] lineFields, long lineNo)
            {
                // Each line needs both a frequency and a PSD value; fields beyond the second are
                // ignored.
                if (lineFields.Length < 2)
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage(MsgID_IllegalLineFormat_L, lineNo.ToString()));
                }

                Double freq;
                
                if (!double.TryParse(lineFields[0].Trim(),
                                       (System.Globalization.NumberStyles.Float),
                                        System.Globalization.CultureInfo.InvariantCulture,
                                       out freq))
                {

                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage
                            (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                        );
                }

                Double ppd;
                
                // Both fields are parsed before either is stored, so a bad second field leaves
                // both lists unchanged and still aligned.
                if (!double.TryParse(lineFields[1].Trim(),
                                       (System.Globalization.NumberStyles.Float),
                                        System.Globalization.CultureInfo.InvariantCulture,
                                       out ppd))
                {
                    throw new SS00001.SetupApplicationException
                        (SS00002.MessageManager.GetMessage
                            (MsgID_IllegalFieldFormat_L, lineNo.ToString())
                        );

                }

                // 取り込んだ値をバッファに追加
                Outer.FreqData.Add(freq);
                // Appended together with the frequency, so index i in FreqData always pairs with
                // index i in PsdData.
                Outer.PsdData.Add(ppd);
            }
        }
    }
}
