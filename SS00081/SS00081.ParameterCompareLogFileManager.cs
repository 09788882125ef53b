/*
 * Reads and writes a parameter comparison log: a UTF-16 CSV file that starts with a file-kind
 * marker row, followed by six bracketed sections in a fixed order. Open creates either a
 * TextFieldParser for reading or a StreamWriter for writing, and Close or Dispose releases it.
 * loadParameterCpmpareLog drives a section state machine. Each load_ helper consumes the rows of
 * its section and returns true when it meets the next section header, and chkLoadComplete then
 * checks that the required data was found. saveParameterCompareLog writes the same properties back
 * in the same section order, rebuilding the compare-data rows from the detail table. Both
 * directions switch the thread culture to invariant so dates written by one can be parsed by the
 * other.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using System.Globalization;
using System.Data;
using System.Threading;
using System.IO;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS00081
{
    /// <summary>
    /// パラメータ比較ログファイル管理クラス
    /// </summary>
    public class ParameterCompareLogFileManager
        : IDisposable
    {
        #region [定数定義]

        /// <summary>
        /// Section headers are compared with the whole first field of a row after trimming and
        /// decoding, so a header must sit alone in its cell, bracket characters included.
        /// </summary>
        private const String SEC_FILE_INFO = "[FileInfo]";
        /// <summary>
        /// DATE is used as a key in two sections: [FileInfo], where it has one value, and
        /// [CompareInfo], where it has a left and a right value.
        /// </summary>
        private const String DATE = "Date";
        /// <summary>
        /// Seeing this header while in the FileInfo state moves the loader to the CompareInfo
        /// state.
        /// </summary>
        private const String SEC_COMPARE_INFO = "[CompareInfo]";
        private const String AMP_ID = "AmpID";
        private const String SOFT_VER = "SoftVer";
        private const String MOTOR_MODEL = "MotorModel";
        private const String AMP_MODEL = "AmpModel";
        /// <summary>
        /// The FileName key fills CompareInfo_TargetLabel, not a field named after file names.
        /// </summary>
        private const String FILE_NAME = "FileName";
        /// <summary>
        /// The loader reads only this header from the compare-data section and ignores every row
        /// after it until [SystemInfo].
        /// </summary>
        private const String SEC_COMPARE_DATA = "[CompareData]";
        /// <summary>
        /// Written as the first row of the compare-data section on save. On load it is skipped
        /// along with the rest of that section, so its text has no effect on reading.
        /// </summary>
        private const String COMPARE_DATA_TITLE = "GroupName(1),ParameterID(1),ParameterName(1),SettingValue(1),GroupName(2),ParameterID(2),ParameterName(2),SettingValue(2)";
        private const String SEC_SYSTEM_INFO = "[SystemInfo]";
        private const String SEC_PARAMETER_INFO = "[ParameterInfo]";
        /// <summary>
        /// After this header the loader stays in the detail state until the end of the file, so it
        /// must be the last section.
        /// </summary>
        private const String SEC_DETAIL_DATA = "[DetailData]";
        /// <summary>
        /// Passed to TextFieldParser as its only delimiter. The writer side builds its lines
        /// through CsvUtils.CreateCsvLine instead of this constant.
        /// </summary>
        private const String SEPARATOR = ",";

        #endregion [定数定義]

        #region [ENUM]

        /// <summary>
        /// 比較対象種別
        /// </summary>
        public enum ENUM_COMPARE_TARGET : int
        {
            /// <summary>
            /// These values are used as array indexes for every two-sided property: 0 is the left
            /// side and 1 is the right side.
            /// </summary>
            LEFT = 0,
            RIGHT = 1,
            /// <summary>
            /// MAX is the element count that chkSaveData requires of each two-sided array and of
            /// the outer SystemInfo_KeyValue array.
            /// </summary>
            MAX = 2
        }

        /// <summary>
        /// セクション項目
        /// </summary>
        private enum SECTION_ITEM : int
        {
            /// <summary>
            /// These values are the loader's state. INIT is the state before [FileInfo] has been
            /// seen.
            /// </summary>
            INIT = -1,          // 初期化
            FILEINFO = 0,       // ファイル情報
            COMPAREINFO = 1,    // 比較情報
            COMPAREDATA = 2,    // 比較データ情報
            SYSTEMINFO = 3,     // システム情報
            PARAMETERINFO = 4,  // パラメータ情報
            /// <summary>
            /// DETAILDATA is the only state chkLoadComplete accepts as a finished load.
            /// </summary>
            DETAILDATA = 5,     // 詳細データ
            /// <summary>
            /// MAX (6) is the divisor of the progress step in both load and save, one share per
            /// section.
            /// </summary>
            MAX = 6
        }

        /// <summary>
        /// システム情報項目
        /// </summary>
        public enum SYSTEM_INFO_ITEM : int
        {
            /// <summary>
            /// In load_SystemInfo these values are used as column positions 0 to 3 of a system-info
            /// row: columns 0 and 1 become the left key and value, and columns 2 and 3 become the
            /// right key and value.
            /// </summary>
            ITEM_01 = 0,        // モータ(S1)
            ITEM_02 = 1,        // 制御モード(S1)
            ITEM_03 = 2,        // 減速比(S1)
            ITEM_04 = 3,        // ドリフト補正(S1)
            /// <summary>
            /// ITEM_MAX (4) is the minimum number of left system-info rows chkLoadComplete
            /// requires. It is also the minimum number of rows save_SystemInfo writes.
            /// </summary>
            ITEM_MAX = 4
        }

        #endregion [ENUM]

        #region [メンバ変数]

        /// <summary>
        /// ファイルパス
        /// </summary>
        private String pri_FilePath = null;

        #region [取込情報]

        /// <summary>
        /// 比較情報：出力日時(ファイル)
        /// </summary>
        private DateTime pri_FileInfo_Date = DateTime.MinValue;

        /// <summary>
        /// 比較情報：AMPID
        /// </summary>
        /// <remarks>0:L,1:R</remarks>
        private String[] pri_CompareInfo_AmpID = null;

        /// <summary>
        /// 比較情報：ソフトバージョン
        /// </summary>
        /// <remarks>0:L,1:R</remarks>
        private String[] pri_CompareInfo_SoftVersion = null;

        /// <summary>
        /// 比較情報：モータモデル
        /// </summary>
        /// <remarks>0:L,1:R</remarks>
        private String[] pri_CompareInfo_MotorModel = null;

        /// <summary>
        /// 比較情報：AMPモデル
        /// </summary>
        /// <remarks>0:L,1:R</remarks>
        private String[] pri_CompareInfo_AmpModel = null;

        /// <summary>
        /// 比較情報：対象ラベル
        /// </summary>
        /// <remarks>0:L,1:R</remarks>
        private String[] pri_CompareInfo_TargetLabel = null;

        /// <summary>
        /// 比較情報：日時
        /// </summary>
        /// <remarks>0:L,1:R</remarks>
        private DateTime[] pri_CompareInfo_Date = null;

        /// <summary>
        /// システム情報：キーバリュー(Left,Right)
        /// </summary>
        /// <remarks>0:Left,1:Right</remarks>
        private KeyValuePair<String, String>[][] pri_SystemInfo_KeyValue = null;

        /// <summary>
        /// パラメータ情報：取込パラメータ対象
        /// </summary>
        private List<ParameterCompareLogFileClassInfo> pri_ParameterInfo_ParamInfo = null;

        /// <summary>
        /// 詳細情報
        /// </summary>
        private DSDifferentParameter pri_DetailData_DiffParams = null;

        #region [正常取込検知]

        /// <summary>
        /// 正常取込検知：ファイル情報-出力日時
        /// </summary>
        private bool detected_FileInfo_Date = false;

        /// <summary>
        /// 正常取込検知：比較情報-AMPID
        /// </summary>
        private bool detected_CompareInfo_AmpID = false;

        /// <summary>
        /// 正常取込検知：比較情報-ソフトバージョン
        /// </summary>
        private bool detected_CompareInfo_SoftVersion = false;

        /// <summary>
        /// 正常取込検知：比較情報-モータモデル
        /// </summary>
        private bool detected_CompareInfo_MotorModel = false;

        /// <summary>
        /// 正常取込検知：比較情報-AMPモデル
        /// </summary>
        private bool detected_CompareInfo_AmpModel = false;

        /// <summary>
        /// 正常取込検知：比較情報-対象ラベル
        /// </summary>
        private bool detected_CompareInfo_TargetLabel = false;

        /// <summary>
        /// 正常取込検知：比較情報-日時
        /// </summary>
        private bool detected_CompareInfo_Date = false;

        /// <summary>
        /// 正常取込検知：システム情報
        /// </summary>
        private bool detected_SystemInfo = false;

        /// <summary>
        /// 正常取込検知：パラメータ情報
        /// </summary>
        private bool detected_ParameterInfo_ParamInfo = false;

        /// <summary>
        /// 取込一時用：システム情報 Right
        /// </summary>
        private List<KeyValuePair<String, String>> temp_SystemInfo_R = null;

        /// <summary>
        /// 取込一時用：システム情報 Left
        /// </summary>
        private List<KeyValuePair<String, String>> temp_SystemInfo_L = null;

        #endregion [正常取込検知]

        #endregion [取込情報]

        #region [保存ライター]

        /// <summary>
        /// テキストフィールドパーサー
        /// </summary>
        private TextFieldParser sr = null;

        /// <summary>
        /// テキスト書込ライター
        /// </summary>
        private StreamWriter sw = null;

        #endregion [保存ライター]

        #endregion [メンバ変数]

        #region [プロパティ]

        /// <summary>
        /// ファイルパス
        /// </summary>
        public String FilePath
        {
            // Set by Open. The only check on it in this class is the null test in chkSaveData.
            get { return pri_FilePath; }
            set { pri_FilePath = value; }
        }

        /// <summary>
        /// 比較情報：出力日時(ファイル)
        /// </summary>
        public DateTime FileInfo_Date
        {
            // Holds DateTime.MinValue when the file's Date value could not be parsed.
            get { return pri_FileInfo_Date; }
            set { pri_FileInfo_Date = value; }
        }

        /// <summary>
        /// 比較情報：AMPID
        /// </summary>
        /// <remarks>0:L,1:R</remarks>
        public String[] CompareInfo_AmpID
        {
            // The getter returns the stored array itself. The save code reads elements 0 and 1
            // directly, so a caller preparing a save must supply a two-element array.
            get { return pri_CompareInfo_AmpID; }
            set { pri_CompareInfo_AmpID = value; }
        }

        /// <summary>
        /// 比較情報：ソフトバージョン
        /// </summary>
        /// <remarks>0:L,1:R</remarks>
        public String[] CompareInfo_SoftVersion
        {
            get { return pri_CompareInfo_SoftVersion; }
            set { pri_CompareInfo_SoftVersion = value; }
        }

        /// <summary>
        /// 比較情報：モータモデル
        /// </summary>
        /// <remarks>0:L,1:R</remarks>
        public String[] CompareInfo_MotorModel
        {
            get { return pri_CompareInfo_MotorModel; }
            set { pri_CompareInfo_MotorModel = value; }
        }

        /// <summary>
        /// 比較情報：AMPモデル
        /// </summary>
        /// <remarks>0:L,1:R</remarks>
        public String[] CompareInfo_AmpModel
        {
            get { return pri_CompareInfo_AmpModel; }
            set { pri_CompareInfo_AmpModel = value; }
        }

        /// <summary>
        /// 比較情報：対象ラベル
        /// </summary>
        /// <remarks>0:L,1:R</remarks>
        public String[] CompareInfo_TargetLabel
        {
            get { return pri_CompareInfo_TargetLabel; }
            set { pri_CompareInfo_TargetLabel = value; }
        }

        /// <summary>
        /// 比較情報：日時
        /// </summary>
        /// <remarks>0:L,1:R</remarks>
        public DateTime[] CompareInfo_Date
        {
            // Either element may be DateTime.MinValue when its text failed to parse on load.
            get { return pri_CompareInfo_Date; }
            set { pri_CompareInfo_Date = value; }
        }

        /// <summary>
        /// システム情報：キーバリュー(Left,Right)
        /// </summary>
        /// <remarks>0:Left,1:Right</remarks>
        public KeyValuePair<String, String>[][] SystemInfo_KeyValue
        {
            // The outer array has the left side at index 0 and the right side at index 1. The two
            // inner arrays may differ in length.
            get { return pri_SystemInfo_KeyValue; }
            set { pri_SystemInfo_KeyValue = value; }
        }

        /// <summary>
        /// パラメータ情報：取込パラメータ対象
        /// </summary>
        public List<ParameterCompareLogFileClassInfo> ParameterInfo_ParamInfo
        {
            // Each load replaces this with a new list, so a list obtained before the load is not
            // filled.
            get { return pri_ParameterInfo_ParamInfo; }
            set { pri_ParameterInfo_ParamInfo = value; }
        }

        /// <summary>
        /// 詳細情報
        /// </summary>
        public DSDifferentParameter DetailData_DiffParams
        {
            // Each load replaces this with a new dataset, so a reference taken before the load
            // does not see the loaded rows.
            get { return pri_DetailData_DiffParams; }
            set { pri_DetailData_DiffParams = value; }
        }

        #endregion [プロパティ]

        #region [セーブ、ロード]

        #region [open、close]

        /// <summary>
        /// ファイルオープン
        /// </summary>
        /// <param name="path">インポートファイル名</param>
        /// <param name="isRead">読込可の場合 true 読込不可の場合 false</param>
        public void Open(
            String path,
            Boolean isRead
        )
        {
            // The path is stored in both modes. In write mode it is only read back by the null
            // check in chkSaveData.
            this.FilePath = path;

            // Each call creates only one of the two streams; Close releases whichever one is set.
            if (isRead == true)
            {
                // 読み込み専用
                this.sr = new TextFieldParser(
                    path,
                    System.Text.Encoding.Unicode);
                this.sr.TextFieldType = FieldType.Delimited;
                this.sr.Delimiters = new string[] { SEPARATOR };
                // With quoted fields enabled, a value that contains commas survives as one field
                // as long as it is enclosed in quotes.
                this.sr.HasFieldsEnclosedInQuotes = true;

                // 前後のスペースを取り除く機能を無効にする
                this.sr.TrimWhiteSpace = false;
            }
            else
            {
                // The false argument turns off appending, so an existing file at the path is
                // overwritten from the start.
                this.sw = new StreamWriter(
                    path, false,
                    System.Text.Encoding.Unicode);
            }
        }

        /// <summary>
        /// ファイルクローズ
        /// </summary>
        public void Close()
        {
            // Each stream is closed inside its own try block, so a failure on one does not stop
            // the other from closing. Exceptions are discarded, and the reference is set to null
            // so a second Close or Dispose does nothing.
            try
            {
                if (this.sr != null)
                {
                    this.sr.Close();
                    this.sr = null;
                }
            }
            catch
            {
            }

            try
            {
                if (this.sw != null)
                {
                    this.sw.Close();
                    this.sw = null;
                }
            }
            catch
            {
            }
        }

        #endregion[open、close]

        /// <summary>
        /// CSVロード時の区分チェック処理
        /// </summary>
        public void loadFileKbn()
        {
            // ファイル区分チェックは行単位で
            load_FileKbn(this.sr);
        }

        /// <summary>
        /// パラメータ比較ログ読込メイン
        /// </summary>
        /// <param name="bar">プログレスバーフォーム</param>
        public void loadParameterCpmpareLog(FrmProcessBar bar)
        {
            // The bar's remaining range is split into six steps and rounded up. For example, with
            // Value 0 and MaxValue 100 the step is ceil(100 / 6) = 17. The five section
            // transitions add 85, and the bar is set to 100 at the end.
            Int32 progressStep = (Int32)Math.Ceiling(((Double)(bar.MaxValue - bar.Value)) / ((Double)SECTION_ITEM.MAX));
            // The detection flags are reset so that the duplicate-key checks and the completeness
            // check only reflect this load.
            this.detected_FileInfo_Date = false;
            this.detected_CompareInfo_AmpID = false;
            this.detected_CompareInfo_SoftVersion = false;
            this.detected_CompareInfo_MotorModel = false;
            this.detected_CompareInfo_AmpModel = false;
            this.detected_CompareInfo_TargetLabel = false;
            this.detected_CompareInfo_Date = false;
            this.detected_SystemInfo = false;
            this.detected_ParameterInfo_ParamInfo = false;
            // The temporary lists collect system-info rows until [ParameterInfo] turns them into
            // SystemInfo_KeyValue.
            this.temp_SystemInfo_R = new List<KeyValuePair<string, string>>();
            this.temp_SystemInfo_L = new List<KeyValuePair<string, string>>();

            // These two objects are created before any row is read because load_ParameterInfo and
            // load_DetailData add to them directly.
            this.ParameterInfo_ParamInfo = new List<ParameterCompareLogFileClassInfo>();
            this.DetailData_DiffParams = new DSDifferentParameter();

            // ファイル区分チェックは行単位で
            this.load_FileKbn(this.sr);

            // セクション項目を初期値に
            SECTION_ITEM nowSection = SECTION_ITEM.INIT;
            // The caller's culture is captured so the finally block can restore it even when a
            // load helper throws.
            CultureInfo savedCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The invariant culture makes DateTime.Parse read the format that
                // saveParameterCompareLog writes under the same culture.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                // Reading resumes at the row after the FILE_KBN marker that load_FileKbn consumed.
                while( !this.sr.EndOfData )
                {
                    // The line number is captured before the row is read, so any error raised for
                    // this row reports the line it came from.
                    long line = this.sr.LineNumber;

                    // 区切り文字、＄付きでフィールド区分取得
                    String[] strFields = getTextFieldParserField(this.sr);

                    // A null result (end of data or no fields) is skipped without changing the
                    // state.
                    if (strFields != null
                         && strFields.Length >= 1)
                    {
                        // The state only moves forward: each helper returns true on the header of
                        // the next section, and the state then advances by one. If the file ends
                        // before [DetailData], the state remains at an earlier value and
                        // chkLoadComplete rejects the load.
                        switch (nowSection)
                        {
                            // 最大
                            case SECTION_ITEM.MAX:
                                break;
                            // 初期化
                            case SECTION_ITEM.INIT:
                                // In the INIT state every row other than [FileInfo] is ignored.
                                if (strFields[0].Equals(SEC_FILE_INFO))
                                {
                                    nowSection = SECTION_ITEM.FILEINFO;
                                }
                                break;
                            // ファイル情報
                            case SECTION_ITEM.FILEINFO:
                                // A false return means the row was consumed inside the current
                                // section. Unknown keys throw from within the helper instead of
                                // returning.
                                if (load_FileInfo(strFields, line))
                                {
                                    bar.Value += progressStep;
                                    nowSection = SECTION_ITEM.COMPAREINFO;
                                }
                                break;
                            // 比較情報
                            case SECTION_ITEM.COMPAREINFO:
                                if (load_CompareInfo(strFields, line))
                                {
                                    bar.Value += progressStep;
                                    nowSection = SECTION_ITEM.COMPAREDATA;
                                }
                                break;
                            // 比較データ情報
                            case SECTION_ITEM.COMPAREDATA:
                                // The compare-data helper never throws, so the rows of that
                                // section are dropped whatever they contain.
                                if (this.load_CompareData(strFields, line))
                                {
                                    bar.Value += progressStep;
                                    nowSection = SECTION_ITEM.SYSTEMINFO;
                                }
                                break;
                            // システム情報
                            case SECTION_ITEM.SYSTEMINFO:
                                if (this.load_SystemInfo(strFields, line))
                                {
                                    bar.Value += progressStep;
                                    nowSection = SECTION_ITEM.PARAMETERINFO;
                                }
                                break;
                            // パラメータ情報
                            case SECTION_ITEM.PARAMETERINFO:
                                if (this.load_ParameterInfo(strFields, line))
                                {
                                    bar.Value += progressStep;
                                    nowSection = SECTION_ITEM.DETAILDATA;
                                }
                                break;
                            // 詳細データ
                            case SECTION_ITEM.DETAILDATA:
                                // Every row after [DetailData] is treated as a detail row. A row
                                // with fewer than 24 fields, such as a stray section header, fails
                                // with MSG_W707.
                                this.load_DetailData(strFields, line);
                                break;
                        }
                    }
                }
            }
            finally
            {
                // カルチャを元に戻す
                Thread.CurrentThread.CurrentCulture = savedCulture;
            }

            // ロード完了チェック
            this.chkLoadComplete(nowSection);

            // The bar is forced to its maximum so that rounding in the step size cannot leave it
            // short.
            bar.Value = bar.MaxValue;
        }

        /// <summary>
        /// テキストフィールドパーサーから、区分許可を基に値を取得
        /// </summary>
        /// <param name="sr">テキストフィールドパーサー</param>
        /// <returns>文字列配列</returns>
        private String[] getTextFieldParserField(
            TextFieldParser sr
        )
        {
            // null is the result for both end of data and a row with no fields; callers skip such
            // rows.
            String[] strFields = null;

            if (sr.EndOfData == true)
            {
                return strFields;
            }

            // ReadFields strips the quotes that enclose a field.
            String[] rawFields = sr.ReadFields();
            if (rawFields == null
                || rawFields.Length < 1)
            {
                return strFields;
            }

            List<string> fields = new List<string>();

            // Each field is trimmed and then passed to CsvUtils.DecodeCsvValue. Spaces at either
            // end of a value are therefore lost even though the parser itself was told not to
            // trim.
            foreach (string s in rawFields)
            {
                fields.Add(CsvUtils.DecodeCsvValue(s.Trim()));
            }

            strFields = fields.ToArray();

            return strFields;
        }

        /// <summary>
        /// CSVロード時の区分チェック処理
        /// </summary>
        private void load_FileKbn(
            TextFieldParser sr
        )
        {
            // Blank rows and rows with no fields are skipped. The first row that has a field must
            // carry the marker in its first cell, and any other first row throws MSG_W701. The
            // expected text is "FILE_KBN:" plus the enum member name ParameterCompareResult.
            // loadParameterCpmpareLog runs this check itself, so running loadFileKbn first on the
            // same open parser moves past the marker and the main load's check then reads the
            // following row.
            while (sr.EndOfData == false)
            {
                // 区切り文字、＄付きでフィールド区分取得
                String[] strFields = getTextFieldParserField(sr);

                if (strFields != null
                     && strFields.Length >= 1)
                {
                    if (strFields[0].Equals("FILE_KBN:" + SystemConstant.FILE_KBN.ParameterCompareResult.ToString()))
                    {
                        // 一致だった場合、処理終了
                        return;
                    }
                    else
                    {
                        throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
                    }
                }
            }

            // ファイル区分が見つからなかった場合
            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
        }

        /// <summary>
        /// ファイル情報
        /// </summary>
        /// <param name="strFields">フィールド文字列配列</param>
        /// <param name="line">ラインカウンタ</param>
        private Boolean load_FileInfo(
            String[] strFields,
            Int64 line
        )
        {
            // Returns true only on the [CompareInfo] header. A Date row is stored, and any other
            // first cell throws MSG_W703 with the line number.
            Boolean next = false;
            switch (strFields[0])
            {
                // 比較対象情報
                case SEC_COMPARE_INFO:
                    next = true;
                    break;
                // 出力日時(ファイル)
                case DATE:
                    // The duplicate check runs before the length check, so a repeated Date row
                    // reports MSG_W704 even if it is also short.
                    this.validateDuplication(this.detected_FileInfo_Date, line);
                    // At least two fields are required. Fields beyond the second are ignored.
                    this.chkArrayLenght(strFields, 2, line);

                    // A date that fails to parse is stored as DateTime.MinValue and still counts
                    // as detected, so a bad date never fails the load.
                    try
                    {
                        this.FileInfo_Date = DateTime.Parse(strFields[1]);
                    }
                    catch
                    {
                        this.FileInfo_Date = DateTime.MinValue;
                    }

                    this.detected_FileInfo_Date = true;
                    break;
                // 該当しない場合
                default:
                    throw new SetupApplicationException(
                        MessageManager.GetMessage("MSG_W703", new String[] { line.ToString() }));
            }

            return next;
        }

        /// <summary>
        /// 比較情報
        /// </summary>
        /// <param name="strFields">フィールド文字列配列</param>
        /// <param name="line">ラインカウンタ</param>
        private Boolean load_CompareInfo(
            String[] strFields,
            Int64 line
        )
        {
            // Returns true only on the [CompareData] header. Each known key may appear once, and
            // any other first cell throws MSG_W703.
            Boolean next = false;
            switch (strFields[0])
            {
                // 比較データ情報
                case SEC_COMPARE_DATA:
                    next = true;
                    break;
                // AMPID
                case AMP_ID:
                    // Each two-sided key needs at least three fields: the key, the left value and
                    // the right value.
                    this.validateDuplication(this.detected_CompareInfo_AmpID, line);
                    this.chkArrayLenght(strFields, 3, line);

                    // Index 0 takes the left value and index 1 the right value, matching
                    // ENUM_COMPARE_TARGET.
                    CompareInfo_AmpID = new string[] { strFields[1], strFields[2] };

                    this.detected_CompareInfo_AmpID = true;
                    break;
                // ソフトバージョン
                case SOFT_VER:
                    this.validateDuplication(this.detected_CompareInfo_SoftVersion, line);
                    this.chkArrayLenght(strFields, 3, line);

                    CompareInfo_SoftVersion = new string[] { strFields[1], strFields[2] };

                    this.detected_CompareInfo_SoftVersion = true;
                    break;
                // モータモデル
                case MOTOR_MODEL:
                    this.validateDuplication(this.detected_CompareInfo_MotorModel, line);
                    this.chkArrayLenght(strFields, 3, line);

                    CompareInfo_MotorModel = new string[] { strFields[1], strFields[2] };

                    this.detected_CompareInfo_MotorModel = true;
                    break;
                // AMPモデル
                case AMP_MODEL:
                    this.validateDuplication(this.detected_CompareInfo_AmpModel, line);
                    this.chkArrayLenght(strFields, 3, line);

                    CompareInfo_AmpModel = new string[] { strFields[1], strFields[2] };

                    this.detected_CompareInfo_AmpModel = true;
                    break;
                // 対象ラベル
                case FILE_NAME:
                    this.validateDuplication(this.detected_CompareInfo_TargetLabel, line);
                    this.chkArrayLenght(strFields, 3, line);

                    // The FileName key fills the target-label property, the pairing that
                    // save_CompareInfo writes back.
                    CompareInfo_TargetLabel = new string[] { strFields[1], strFields[2] };

                    this.detected_CompareInfo_TargetLabel = true;
                    break;
                // 日時
                case DATE:
                    this.validateDuplication(this.detected_CompareInfo_Date, line);
                    this.chkArrayLenght(strFields, 3, line);

                    // The two dates are parsed independently, so an unreadable left date becomes
                    // DateTime.MinValue while a valid right date is kept.
                    List<DateTime> l = new List<DateTime>();

                    try
                    {
                        l.Add(DateTime.Parse(strFields[1]));
                    }
                    catch
                    {
                        l.Add(DateTime.MinValue);
                    }

                    try
                    {
                        l.Add(DateTime.Parse(strFields[2]));
                    }
                    catch
                    {
                        l.Add(DateTime.MinValue);
                    }

                    this.CompareInfo_Date = l.ToArray();

                    this.detected_CompareInfo_Date = true;
                    break;
                // 該当しない場合
                default:

                    throw new SetupApplicationException(
                        MessageManager.GetMessage("MSG_W703", new String[] { line.ToString() }));
            }

            return next;
        }

        /// <summary>
        /// 比較データ情報(Coordinator固有)
        /// </summary>
        /// <param name="strFields">フィールド文字列配列</param>
        /// <param name="line">ラインカウンタ</param>
        private Boolean load_CompareData(
            String[] strFields,
            Int64 line
        )
        {
            // Rows in this section are never parsed, because save_CompareData rebuilds them from
            // the detail table.
            Boolean next = false;

            switch (strFields[0])
            {
                // システム情報
                case SEC_SYSTEM_INFO:
                    next = true;
                    break;
                // 該当しない時は無視する
                default:
                    break;
            }

            return next;
        }

        /// <summary>
        /// システム情報
        /// </summary>
        /// <param name="strFields">フィールド文字列配列</param>
        /// <param name="line">ラインカウンタ</param>
        private Boolean load_SystemInfo(
            String[] strFields,
            Int64 line
        )
        {
            // Returns true on the [ParameterInfo] header. Before that, each row adds one left and
            // one right key/value pair to the temporary lists.
            Boolean next = false;

            switch (strFields[0])
            {
                // パラメータ情報
                case SEC_PARAMETER_INFO:
                    // The temporary lists are copied into arrays only here. If the file ends
                    // before [ParameterInfo], SystemInfo_KeyValue is not set by this load, and the
                    // load fails in chkLoadComplete because it never reached the detail state.
                    this.SystemInfo_KeyValue = new KeyValuePair<String, String>[2][] {
                        this.temp_SystemInfo_L.ToArray(),
                        this.temp_SystemInfo_R.ToArray()
                    };
                    next = true;
                    break;
                // それ以外の場合
                default:
                    // Four fields are required. Empty fields still count, so a saved row whose
                    // right side is blank, such as "a,b,,", passes this check and stores empty
                    // strings.
                    this.chkArrayLenght(strFields, 4, line);

                    try
                    {
                        // Left
                        this.temp_SystemInfo_L.Add(
                            new KeyValuePair<String, String>(
                                strFields[(Int32)SYSTEM_INFO_ITEM.ITEM_01],
                                strFields[(Int32)SYSTEM_INFO_ITEM.ITEM_02]));

                        // Right
                        this.temp_SystemInfo_R.Add(
                            new KeyValuePair<String, String>(
                                strFields[(Int32)SYSTEM_INFO_ITEM.ITEM_03],
                                strFields[(Int32)SYSTEM_INFO_ITEM.ITEM_04]));
                        
                        // The flag becomes true once at least one row has been read, but
                        // chkLoadComplete separately requires at least four left rows.
                        this.detected_SystemInfo = true;
                    }
                    catch
                    {
                        throw new SetupApplicationException(
                            MessageManager.GetMessage(
                                "MSG_W707",
                                new String[] { line.ToString() }));
                    }

                    break;
            }

            return next;
        }

        /// <summary>
        /// パラメータ情報
        /// </summary>
        /// <param name="strFields">フィールド文字列配列</param>
        /// <param name="line">ラインカウンタ</param>
        private Boolean load_ParameterInfo(
            String[] strFields,
            Int64 line
        )
        {
            // Returns true on the [DetailData] header. Every other row becomes one parameter-class
            // entry appended in file order.
            Boolean next = false;

            switch (strFields[0])
            {
                // 詳細データ
                case SEC_DETAIL_DATA:
                    next = true;
                    break;
                // それ以外の場合
                default:
                    // Three fields are required: class code, class name and compare flag.
                    this.chkArrayLenght(strFields, 3, line);

                    // 比較フラグ
                    Boolean paramCompare = this.chgNumStringToBool(
                        strFields[2],
                        line);

                    // The code and the name are taken from the first two fields, the order in
                    // which save_ParameterInfo writes ParameterClassCode and ParameterClassName.
                    ParameterCompareLogFileClassInfo classInfo = new ParameterCompareLogFileClassInfo(strFields[0], strFields[1], paramCompare);
                    this.ParameterInfo_ParamInfo.Add(classInfo);

                    this.detected_ParameterInfo_ParamInfo = true;
                    break;
            }

            return next;
        }

        /// <summary>
        /// 詳細データ
        /// </summary>
        /// <param name="strFields">フィールド文字列配列</param>
        /// <param name="line">ラインカウンタ</param>
        private void load_DetailData(
            String[] strFields,
            Int64 line
        )
        {
            // A detail row needs at least 24 fields, read by position in the same order that
            // getCsvStringForParamRow writes them.
            this.chkArrayLenght(strFields, 24, line);

            // The new row is not attached to the table until the final Add, so a row that fails
            // any check leaves the table unchanged.
            DSDifferentParameter.TBL_DifferentParameterRow paramRow =
                        this.DetailData_DiffParams.TBL_DifferentParameter.NewTBL_DifferentParameterRow();

            try
            {
                // The hex address is also stored as an integer for sorting. For example, "1A"
                // gives 26 and an empty field gives 0. A non-hex value throws and is reported as
                // MSG_W707.
                paramRow.CommonAddress = strFields[0].Equals(String.Empty) ? 0
                    : Convert.ToInt32(strFields[0], 16);    //アドレス(10進、ソートが目的、16進文字列をInt32に型変換)
                paramRow.CommonAddressHex = strFields[0];           //アドレス(16進)
                paramRow.CommonName = strFields[1];                 //パラメータ名称
                paramRow.CommonDataType = strFields[2];             //データタイプ
                paramRow.CommonParameterClassName = strFields[3];   //パラメータ分類
                paramRow.CommonDataLen = strFields[4];              //データ長
                paramRow.CommonUnit = strFields[5];                 //単位
                // An empty field gives false. Otherwise only the two accepted flag values pass,
                // and anything else throws MSG_W707.
                paramRow.CommonNonGroup = strFields[6].Equals( String.Empty )
                    ? false                                         //グルーピング除外(空の場合はfalseをセット)
                    : this.chgNumStringToBool(strFields[6], line);   // ｸﾞﾙｰﾋﾟﾝｸﾞ除外 

                paramRow.LeftDispParamID = strFields[7];            //左パラメータ番号
                // Convert.ToByte accepts 0 to 255. A value such as "300" overflows and is reported
                // as MSG_W707, and an empty field gives 0.
                paramRow.LeftGroupID = strFields[8].Equals(String.Empty) ? (Byte)0
                    : Convert.ToByte( strFields[8] );               //左グループID(空の場合は0をセット)
                paramRow.LeftMasterID = strFields[9];               //左機種ID
                // An empty group name is stored as null. On save the null is written back as an
                // empty field, so the round trip keeps the row's text unchanged.
                paramRow.LeftGroupName = this.chgEmptyToNull(strFields[10]);   //左グループ名称
                paramRow.LeftDispGroupName = strFields[11];         //左表示グループ名称
                paramRow.LeftNowValue = strFields[12];              //左標示値(16進)
                paramRow.LeftDispNowValue = strFields[13];          //左表示値(文字列)
                paramRow.LeftPointUnderLen = strFields[14].Equals(String.Empty) ? (Byte)0
                    : Convert.ToByte(strFields[14]);                //小数点以下の桁(空の場合は0をセット)
                paramRow.RightDispParamID = strFields[15];          //右パラメータ番号
                paramRow.RightGroupID = strFields[16].Equals(String.Empty) ? (Byte)0
                    : Convert.ToByte( strFields[16] );              //右グループID(空の場合は0をセット)
                paramRow.RightMasterID = strFields[17];             //右機種ID
                paramRow.RightGroupName = this.chgEmptyToNull(strFields[18]);  //右グループ名称
                paramRow.RightDispGroupName = strFields[19];        //右表示グループ名称
                paramRow.RightNowValue = strFields[20];             //右標示値(16進)
                paramRow.RightDispNowValue = strFields[21];         //右表示値(文字列)
                paramRow.RightPointUnderLen = strFields[22].Equals(String.Empty) ? (Byte)0
                    : Convert.ToByte( strFields[22] );              //小数点以下の桁(空の場合は0をセット)
                paramRow.CommonParameterLevel = this.chgEmptyToNull(strFields[23]);  //パラメータレベル/重要度

                // Loaded rows start with both update flags cleared.
                paramRow.LeftUpdateFlag = false;                    //左更新フラグ
                paramRow.RightUpdateFlag = false;                   //右更新フラグ

                // An empty data length is treated as 0, which then allows only empty now-values. A
                // non-numeric length throws and is reported as MSG_W707.
                int dataLen = 0;
                if (!paramRow.CommonDataLen.Equals(String.Empty))
                {
                    dataLen = int.Parse(paramRow.CommonDataLen, NumberStyles.Integer);
                }
                // Each byte takes two hex characters. With a data length of "4", for example, each
                // now-value may be at most 8 characters long, and a 9-character value throws
                // MSG_W710.
                if (paramRow.LeftNowValue.Length > dataLen * 2
                    || paramRow.RightNowValue.Length > dataLen * 2)
                {
                    throw new SetupApplicationException(
                        MessageManager.GetMessage(
                            "MSG_W710",
                            new String[] { line.ToString() }));
                }
                
                //ログファイルの16進値(左右)が全てデータ長を満たしているか、
                //かつログファイルが書式に応じた値を保持しているか確認する
                if (!paramRow.IsCommonDataTypeNull() && paramRow.CommonDataType.Equals("30"))
                {
                    //厳密にはデータタイプを判定する際にチェックすべきだが
                    //今回はこちらでチェックする
                    DataTypeText dataChecker = new DataTypeText();
                    // The temporary dataset only provides rows in the shape DataTypeText expects.
                    // The rows are filled with the two now-values and are never added to its
                    // table.
                    DSParameter dsParam = new DSParameter();

                    DSParameter.TBL_ParameterInfoRow checkRowL =
                        dsParam.TBL_ParameterInfo.NewTBL_ParameterInfoRow();
                    DSParameter.TBL_ParameterInfoRow checkRowR =
                        dsParam.TBL_ParameterInfo.NewTBL_ParameterInfoRow();
                    
                    checkRowL[dsParam.TBL_ParameterInfo.NowValueColumn] = paramRow.LeftNowValue;
                    checkRowR[dsParam.TBL_ParameterInfo.NowValueColumn] = paramRow.RightNowValue;

                    // Rows whose data type is "30" must have both sides accepted by
                    // DataTypeText.CheckEnableString; otherwise MSG_W713 is thrown.
                    if (!dataChecker.CheckEnableString(checkRowL) || !dataChecker.CheckEnableString(checkRowR))
                    {
                        throw new SetupApplicationException(
                            MessageManager.GetMessage(
                                "MSG_W713",
                                new String[] { line.ToString() }));
                    }
                }

            }
            catch (SetupApplicationException ex)
            {
                // The class's own exceptions are rethrown so that the specific message (W710 or
                // W713) reaches the caller instead of the generic one.
                throw ex;
            }
            catch
            {
                // Any other failure, such as a format error, an overflow or an error from the
                // typed row setters, is reported as MSG_W707 with the line number.
                throw new SetupApplicationException(
                        MessageManager.GetMessage(
                            "MSG_W707",
                            new String[] { line.ToString() }));
            }

            // Only a row that passed every conversion and check is added to the detail table.
            this.DetailData_DiffParams.TBL_DifferentParameter.Rows.Add(paramRow);
        }

        /// <summary>
        /// ロード完了チェック
        /// </summary>
        /// <param name="loadSection"></param>
        private void chkLoadComplete(
            SECTION_ITEM loadSection
        )
        {
            // 詳細データまで取り込んでいない場合
            if (loadSection != SECTION_ITEM.DETAILDATA)
            {
                // Reaching the detail state is the only sign that all six section headers appeared
                // in order. A file that stops earlier throws MSG_W702.
                throw new SetupApplicationException(
                    MessageManager.GetMessage("MSG_W702"));
            }

            // 必須項目検知チェック
            if (this.detected_CompareInfo_MotorModel == false
                 || this.detected_CompareInfo_AmpModel == false
                 || this.detected_CompareInfo_TargetLabel == false
                 || this.detected_SystemInfo == false
                 || this.detected_ParameterInfo_ParamInfo == false)
            {
                // Only motor model, amp model, target label, system info and parameter info are
                // required. The file Date, AmpID, SoftVer and compare Date rows may be absent, and
                // their properties then keep whatever values they held before the load.
                throw new SetupApplicationException(
                    MessageManager.GetMessage("MSG_W705"));
            }

            // システム情報(Left)の件数が不足している場合
            if (this.SystemInfo_KeyValue[(Int32)ENUM_COMPARE_TARGET.LEFT].Length
                 < (Int32)SYSTEM_INFO_ITEM.ITEM_MAX)
            {
                // Only the left side's row count is checked against ITEM_MAX (4); the right side
                // may have fewer rows.
                throw new SetupApplicationException(
                    MessageManager.GetMessage("MSG_W705"));
            }
        }
        #endregion [セーブ、ロード]

        #region [保存処理]

        #region [パラメータメイン]

        /// <summary>
        /// パラメータ比較ログの保存
        /// </summary>
        /// <param name="bar">プログレスバーフォーム</param>
        public void saveParameterCompareLog(
            FrmProcessBar bar
        )
        {
            // The progress step uses the same formula as the load, one share for each of the six
            // sections.
            Int32 progressStep = (Int32)Math.Ceiling(((Double)(bar.MaxValue - bar.Value)) / ((Double)SECTION_ITEM.MAX));

            CultureInfo savedCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The invariant culture fixes the text produced by DateTime.ToString so that the
                // loader, which parses under the same culture, reads it back.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                // The marker row must come first, because load_FileKbn rejects a file whose first
                // non-empty row is anything else.
                this.sw.WriteLine("FILE_KBN:" + SystemConstant.FILE_KBN.ParameterCompareResult.ToString());
                // The sections are written in the exact order the loader's state machine expects.
                // Reordering these calls would make a saved file fail to load.
                this.save_FileInfo();
                bar.Value += progressStep;
                this.save_CompareInfo();
                bar.Value += progressStep;
                this.save_CompareData();
                bar.Value += progressStep;
                this.save_SystemInfo();
                bar.Value += progressStep;
                this.save_ParameterInfo();
                bar.Value += progressStep;
                this.save_DetailData();
                bar.Value = bar.MaxValue;
            }
            finally
            {
                // カルチャを元に戻す
                Thread.CurrentThread.CurrentCulture = savedCulture;
            }
        }

        /// <summary>
        /// 不足のあるデータのチェック
        /// </summary>
        private Boolean chkSaveData()
        {
            // Returns false when a property the save methods dereference is null, or when a
            // two-sided array does not have exactly two elements. The individual elements are not
            // checked.
            if (this.FilePath == null)
            {
                return false;
            }
            if (this.CompareInfo_AmpID == null
                || this.CompareInfo_AmpID.Length != (Int32)ENUM_COMPARE_TARGET.MAX)
            {
                return false;
            }
            if (this.CompareInfo_SoftVersion == null
                || this.CompareInfo_SoftVersion.Length != (Int32)ENUM_COMPARE_TARGET.MAX)
            {
                return false;
            }
            if (this.CompareInfo_MotorModel == null
                || this.CompareInfo_MotorModel.Length != (Int32)ENUM_COMPARE_TARGET.MAX)
            {
                return false;
            }
            if (this.CompareInfo_AmpModel == null
                || this.CompareInfo_AmpModel.Length != (Int32)ENUM_COMPARE_TARGET.MAX)
            {
                return false;
            }
            if (this.CompareInfo_TargetLabel == null
                || this.CompareInfo_TargetLabel.Length != (Int32)ENUM_COMPARE_TARGET.MAX)
            {
                return false;
            }
            if (this.CompareInfo_Date == null
                || this.CompareInfo_Date.Length != (Int32)ENUM_COMPARE_TARGET.MAX)
            {
                return false;
            }
            if (this.SystemInfo_KeyValue == null
                || this.SystemInfo_KeyValue.Length != (Int32)ENUM_COMPARE_TARGET.MAX)
            {
                return false;
            }
            if (this.ParameterInfo_ParamInfo == null)
            {
                return false;
            }
            if (this.DetailData_DiffParams == null)
            {
                return false;
            }

            // true means every property that the save methods read is present with the expected
            // array shape.
            return true;
        }

        #endregion [パラメータメイン]

        #region [ファイル情報]

        /// <summary>
        /// ファイル情報
        /// </summary>
        private void save_FileInfo()
        {
            // Writes the section header and then a single Date row.
            this.sw.WriteLine(SEC_FILE_INFO);

            List<string> l = new List<string>();

            l.Add(DATE);
            // The date text follows the invariant culture set by saveParameterCompareLog, the
            // culture load_FileInfo parses with.
            l.Add(this.FileInfo_Date.ToString());

            this.sw.WriteLine(CsvUtils.CreateCsvLine(true, l.ToArray()));
        }
        #endregion [ファイル情報]

        #region [比較対象情報]

        /// <summary>
        /// 比較対象情報
        /// </summary>
        private void save_CompareInfo()
        {
            // Writes the six key rows in the order AmpID, SoftVer, MotorModel, AmpModel, FileName,
            // Date. Each row has the key followed by the left value and then the right value. Each
            // array must have at least two elements, or the indexing throws.
            this.sw.WriteLine(SEC_COMPARE_INFO);

            List<string> l = new List<string>();

            l.Add(AMP_ID);
            l.Add(CommonUtil.NullEmpty(CompareInfo_AmpID[(int)ENUM_COMPARE_TARGET.LEFT]));
            l.Add(CommonUtil.NullEmpty(CompareInfo_AmpID[(int)ENUM_COMPARE_TARGET.RIGHT]));

            this.sw.WriteLine(CsvUtils.CreateCsvLine(true, l.ToArray()));

            l.Clear();
            l.Add(SOFT_VER);
            l.Add(CommonUtil.NullEmpty(CompareInfo_SoftVersion[(int)ENUM_COMPARE_TARGET.LEFT]));
            l.Add(CommonUtil.NullEmpty(CompareInfo_SoftVersion[(int)ENUM_COMPARE_TARGET.RIGHT]));

            this.sw.WriteLine(CsvUtils.CreateCsvLine(true, l.ToArray()));

            l.Clear();
            l.Add(MOTOR_MODEL);
            l.Add(CommonUtil.NullEmpty(CompareInfo_MotorModel[(int)ENUM_COMPARE_TARGET.LEFT]));
            l.Add(CommonUtil.NullEmpty(CompareInfo_MotorModel[(int)ENUM_COMPARE_TARGET.RIGHT]));

            this.sw.WriteLine(CsvUtils.CreateCsvLine(true, l.ToArray()));

            l.Clear();
            l.Add(AMP_MODEL);
            l.Add(CommonUtil.NullEmpty(CompareInfo_AmpModel[(int)ENUM_COMPARE_TARGET.LEFT]));
            l.Add(CommonUtil.NullEmpty(CompareInfo_AmpModel[(int)ENUM_COMPARE_TARGET.RIGHT]));

            this.sw.WriteLine(CsvUtils.CreateCsvLine(true, l.ToArray()));

            l.Clear();
            l.Add(FILE_NAME);
            l.Add(CommonUtil.NullEmpty(CompareInfo_TargetLabel[(int)ENUM_COMPARE_TARGET.LEFT]));
            l.Add(CommonUtil.NullEmpty(CompareInfo_TargetLabel[(int)ENUM_COMPARE_TARGET.RIGHT]));

            this.sw.WriteLine(CsvUtils.CreateCsvLine(true, l.ToArray()));

            l.Clear();
            l.Add(DATE);
            // Dates are written through DateTime.ToString, so a DateTime.MinValue stored after a
            // failed parse is written as that minimum date.
            l.Add(CompareInfo_Date[(int)ENUM_COMPARE_TARGET.LEFT].ToString());
            l.Add(CompareInfo_Date[(int)ENUM_COMPARE_TARGET.RIGHT].ToString());

            this.sw.WriteLine(CsvUtils.CreateCsvLine(true, l.ToArray()));
        }
        #endregion [比較対象情報]

        #region [比較データ情報（Coordinator固有）]

        /// <summary>
        /// 比較データ情報
        /// </summary>
        private void save_CompareData()
        {
            // This section is rebuilt from the detail table and is never read back. It holds a
            // title row and one line per detail row.
            this.sw.WriteLine(SEC_COMPARE_DATA);
            this.sw.WriteLine(COMPARE_DATA_TITLE);

            // Select() with no arguments returns every row of the table.
            DSDifferentParameter.TBL_DifferentParameterRow[] rows
                = (DSDifferentParameter.TBL_DifferentParameterRow[])( this.DetailData_DiffParams.TBL_DifferentParameter.Select() );
            foreach (DSDifferentParameter.TBL_DifferentParameterRow row in rows)
            {
                List<string> l = new List<string>();

                //L
                l.Add( row.IsLeftDispGroupNameNull() ? String.Empty : row.LeftDispGroupName ); //左グループ名称
                // The parameter name appears on both the left and the right half, so each half
                // matches the four-column layout of COMPARE_DATA_TITLE.
                l.Add( row.IsLeftDispParamIDNull() ? String.Empty : row.LeftDispParamID ); //左表示パラメータ番号
                l.Add( row.IsCommonNameNull() ? String.Empty : row.CommonName ); //パラメータ名称
                l.Add( row.IsLeftDispNowValueNull() ? String.Empty : row.LeftDispNowValue ); //左表示値(文字列)
                //R
                l.Add( row.IsRightDispGroupNameNull() ? String.Empty : row.RightDispGroupName ); //右グループ名称
                l.Add( row.IsRightDispParamIDNull() ? String.Empty : row.RightDispParamID ); //右表示パラメータ番号
                l.Add( row.IsCommonNameNull() ? String.Empty : row.CommonName ); //パラメータ名称
                l.Add( row.IsRightDispNowValueNull() ? String.Empty : row.RightDispNowValue ); //右表示値(文字列)

                //書き込み
                this.sw.WriteLine( CsvUtils.CreateCsvLine( false, l.ToArray() ) );
            }
        }

        #endregion [比較データ情報（Coordinator固有）]

        #region [システム情報]

        /// <summary>
        /// システム情報
        /// </summary>
        private void save_SystemInfo()
        {
            // Writes one row per index, with the left key and value followed by the right key and
            // value, the column layout load_SystemInfo expects.
            this.sw.WriteLine(SEC_SYSTEM_INFO);

            KeyValuePair<String, String>[] l = this.SystemInfo_KeyValue[(Int32)ENUM_COMPARE_TARGET.LEFT];
            KeyValuePair<String, String>[] r = this.SystemInfo_KeyValue[(Int32)ENUM_COMPARE_TARGET.RIGHT];

            // ※もしもの時のため 件数差を吸収してエラー処理を回避
            int max = (l.Length >= r.Length) ? l.Length : r.Length;
            // The row count is the longer side, but at least ITEM_MAX (4). For example, with 4
            // left and 2 right pairs, 4 rows are written and rows 3 and 4 have blank right
            // columns. With 0 and 0 pairs, 4 all-blank rows are written.
            max = max >= (Int32)SYSTEM_INFO_ITEM.ITEM_MAX ? max : (Int32)SYSTEM_INFO_ITEM.ITEM_MAX;

            // Blank padding cells still produce four fields per row, which satisfies the loader's
            // four-field minimum.
            for (int i = 0; i < max; i++)
            {
                String strLabelName = String.Empty;
                String strLabelParam = String.Empty;
                String strLabelNameR = String.Empty;
                String strLabelParamR = String.Empty;

                if (i < l.Length)
                {
                    // L処理
                    strLabelName = CommonUtil.NullEmpty(l[i].Key);
                    strLabelParam = CommonUtil.NullEmpty(l[i].Value);
                }

                if (i < r.Length)
                {
                    // R処理
                    strLabelNameR = CommonUtil.NullEmpty(r[i].Key);
                    strLabelParamR = CommonUtil.NullEmpty(r[i].Value);
                }
                List<string> li = new List<string>();

                li.Add(strLabelName);
                li.Add(strLabelParam);
                li.Add(strLabelNameR);
                li.Add(strLabelParamR);

                this.sw.WriteLine(CsvUtils.CreateCsvLine(false, li.ToArray()));
            }
        }

        #endregion [システム情報]

        #region [パラメータ情報]

        /// <summary>
        /// パラメータ情報
        /// </summary>
        private void save_ParameterInfo()
        {
            // Writes one row per parameter-class entry, in list order, with the code, the name and
            // the compare flag.
            this.sw.WriteLine(SEC_PARAMETER_INFO);

            foreach (ParameterCompareLogFileClassInfo paramInfo in pri_ParameterInfo_ParamInfo)
            {
                List<string> l = new List<string>();

                l.Add(CommonUtil.NullEmpty(paramInfo.ParameterClassCode));
                l.Add(CommonUtil.NullEmpty(paramInfo.ParameterClassName));
                // The flag is written as "1" or "0", the form chgNumStringToBool parses on load.
                l.Add(this.chgBoolToNumString(paramInfo.ParamCompare));

                this.sw.WriteLine(CsvUtils.CreateCsvLine(false, l.ToArray()));
            }
        }
        #endregion [パラメータ情報]

        #region [詳細データ]

        /// <summary>
        /// 詳細データ
        /// </summary>
        private void save_DetailData()
        {
            // Writes one 24-column row per detail row, laid out by getCsvStringForParamRow.
            this.sw.WriteLine(SEC_DETAIL_DATA);
            DSDifferentParameter.TBL_DifferentParameterRow[] rows
                = (DSDifferentParameter.TBL_DifferentParameterRow[])(this.DetailData_DiffParams.TBL_DifferentParameter.Select());
            foreach (DSDifferentParameter.TBL_DifferentParameterRow row in rows)
            {
                // The local name sw_string only holds this row's fields; writing still goes
                // through the sw field.
                String[] sw_string = this.getCsvStringForParamRow( row );

                this.sw.WriteLine( CsvUtils.CreateCsvLine( false, sw_string ) );
            }
        }
        #endregion [詳細データ]
        #endregion [保存処理]

        #region [チェッカー]

        /// <summary>
        /// 重複確認
        /// </summary>
        /// <param name="detected">検知済みの場合 true 未検知の場合 false</param>
        /// <param name="line">ラインカウンタ</param>
        private void validateDuplication(
            Boolean detected,
            Int64 line
        )
        {
            // The caller passes the detection flag before setting it, so a key's first occurrence
            // passes and a repeated occurrence throws MSG_W704 with its line number.
            if (detected == true)
            {
                throw new SetupApplicationException(
                    MessageManager.GetMessage(
                        "MSG_W704",
                        new String[] { line.ToString() }));
            }
        }

        /// <summary>
        /// 配列のレングス確認処理
        /// </summary>
        /// <param name="strFields">フィールド文字列配列</param>
        /// <param name="lenght">配列のレングス（最低値）</param>
        /// <param name="line">ラインカウンタ</param>
        private void chkArrayLenght(
            String[] strFields,
            Int32 lenght,
            Int64 line
        )
        {
            // Only a minimum length is enforced; extra fields are accepted and ignored by every
            // caller.
            if (strFields.Length < lenght)
            {
                throw new SetupApplicationException(
                    MessageManager.GetMessage(
                        "MSG_W707",
                        new String[] { line.ToString() }));
            }
        }

        /// <summary>
        /// 数値("0","1")に対応したbool値へ変換する
        ///  変換時例外発生の場合例外をスローする
        /// </summary>
        /// <param name="val">変換対象値</param>
        /// <param name="line">ラインカウンタ</param>
        /// <returns>変換後の値</returns>
        private Boolean chgNumStringToBool(
           String val,
           Int64 line
        )
        {
            // The text is converted to an integer, and only the SystemConstant.BIT OFF and ON
            // values are accepted.
            Int32 temp = 0;

            try
            {
                // For example, "2" converts but is rejected by the range test. "abc" throws, is
                // mapped to -1 and is rejected the same way, so every bad value ends as MSG_W707.
                temp = Convert.ToInt32(val);
            }
            catch
            {
                temp = -1;
            }

            if (temp != (Int32)SystemConstant.BIT.OFF
                && temp != (Int32)SystemConstant.BIT.ON)
            {
                throw new SetupApplicationException(
                    MessageManager.GetMessage(
                        "MSG_W707",
                        new String[] { line.ToString() }));
            }

            // Convert.ToBoolean maps 0 to false and any nonzero integer to true.
            return Convert.ToBoolean(temp);
        }

        /// <summary>
        /// 空文字をnullに変換
        /// </summary>
        /// <param name="val">変換対象値</param>
        /// <returns>変換後の値</returns>
        private String chgEmptyToNull(
            String val
        )
        {
            // Only the exact empty string is turned into null; whitespace-only text is kept,
            // although the reader's trimming has already reduced it to empty.
            if (val.Equals(String.Empty))
            {
                return null;
            }

            return val;
        }
        #endregion [チェッカー]

        #region [変換]

        /// <summary>
        /// bool値を数値化してから文字列に変換する
        /// </summary>
        /// <param name="val">変換対象値</param>
        /// <returns>変換後の値</returns>
        private String chgBoolToNumString(Boolean val)
        {
            // true becomes "1" and false becomes "0".
            return Convert.ToInt32(val).ToString();
        }

        /// <summary>
        /// パラメータ行の値をCsvのString配列形式として返却
        /// </summary>
        /// <param name="paramRow">パラメータ行</param>
        /// <returns>Csv出力用文字列</returns>
        private String[] getCsvStringForParamRow(DSDifferentParameter.TBL_DifferentParameterRow paramRow)
        {

            // The 24 entries are in the same positional order that load_DetailData reads. The
            // address goes out as its hex text, and the loader recomputes the integer address from
            // it. Null columns are written as empty fields, which the loader maps back to 0, false
            // or null.
            return new List<string>()
            {
                paramRow.IsCommonAddressHexNull() ? String.Empty : paramRow.CommonAddressHex,                //アドレス
                paramRow.IsCommonNameNull() ? String.Empty : paramRow.CommonName,                        //パラメータ名称
                paramRow.IsCommonDataTypeNull() ? String.Empty : paramRow.CommonDataType,                    //データタイプ
                paramRow.IsCommonParameterClassNameNull() ? String.Empty : paramRow.CommonParameterClassName,         //パラメータ分類名
                paramRow.IsCommonDataLenNull() ? String.Empty : paramRow.CommonDataLen,                     //データ長
                paramRow.IsCommonUnitNull() ? String.Empty : paramRow.CommonUnit,                        //単位
                paramRow.IsCommonNonGroupNull() ? String.Empty : this.chgBoolToNumString(paramRow.CommonNonGroup),   //グルーピング除外
                paramRow.IsLeftDispParamIDNull() ? String.Empty : paramRow.LeftDispParamID,                   //左パラメータ番号
                paramRow.IsLeftGroupIDNull() ? String.Empty : paramRow.LeftGroupID.ToString(),                  //左グループID
                paramRow.IsLeftMasterIDNull() ? String.Empty : paramRow.LeftMasterID,                      //左機種ID
                paramRow.IsLeftGroupNameNull() ? String.Empty : paramRow.LeftGroupName,                     //左グループ名称
                paramRow.IsLeftDispGroupNameNull() ? String.Empty : paramRow.LeftDispGroupName,              //左表示グループ名称
                paramRow.IsLeftNowValueNull() ? String.Empty : paramRow.LeftNowValue,                      //左現在値
                paramRow.IsLeftDispNowValueNull() ? String.Empty : paramRow.LeftDispNowValue,                  //左表示値
                paramRow.IsLeftPointUnderLenNull() ? String.Empty : paramRow.LeftPointUnderLen.ToString(),            //左小数点以下の桁

                paramRow.IsRightDispParamIDNull() ? String.Empty : paramRow.RightDispParamID,                  //右パラメータ番号
                paramRow.IsRightGroupIDNull() ? String.Empty : paramRow.RightGroupID.ToString(),                 //右グループID
                paramRow.IsRightMasterIDNull() ? String.Empty : paramRow.RightMasterID,                     //右機種ID
                paramRow.IsRightGroupNameNull() ? String.Empty : paramRow.RightGroupName,                    //右グループ名称
                paramRow.IsRightDispGroupNameNull() ? String.Empty : paramRow.RightDispGroupName,              //右表示グループ名称
                paramRow.IsRightNowValueNull() ? String.Empty : paramRow.RightNowValue,                     //右現在値
                paramRow.IsRightDispNowValueNull() ? String.Empty : paramRow.RightDispNowValue,                 //右表示値
                paramRow.IsRightPointUnderLenNull() ? String.Empty : paramRow.RightPointUnderLen.ToString(),           //右小数点以下の桁
                paramRow.IsCommonParameterLevelNull() ? String.Empty : paramRow.CommonParameterLevel                 //パラメータレベル
            }.ToArray();
        }

        #endregion [変換]

        /// <summary>
        /// デストラクト
        /// </summary>
        public void Dispose()
        {
            //ファイルをクローズする。必要があれば
            this.Close();
        }

    }
}
