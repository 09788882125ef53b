/*
 * Writes a status history data file: the caller fills the FileInfo and StatusHistory property
 * objects, opens a path in Write mode, calls Save, and then calls Close or Dispose. Save writes an
 * identifier line, then a bracketed FileInfo section of key/value CSV lines, then a bracketed
 * StatusHistory section whose rows are padded into aligned columns. Column widths are computed
 * from the header names and all data rows just before any row is written, so the header and the
 * data line up. Both property objects are created once in the constructor and reset to defaults,
 * and the writer field links Open, Save and Close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS03040
{
    /// <summary>
    /// ステータス履歴情報データファイルの入出力クラス
    /// </summary>
    internal class StatusHistoryFileManager : IDisposable
    {
        // セクションタイトル
        private const String SectionHeaderHead = "[";
        private const String SectionHeaderTail = "]";

        // ファイル情報セクションのキー
        private const String Section_FileInfo = "FileInfo";
        /// <summary>
        /// Keys written, in this order, as the first field of each FileInfo line by
        /// saveSection_FileInfo.
        /// </summary>
        private const String Key_FileInfo_AxisNo = "AxisNo";
        private const String Key_FileInfo_Date = "Date";
        private const String Key_FileInfo_AmpID = "AmpID";
        private const String Key_FileInfo_AmpModel = "AmpModel";
        private const String Key_FileInfo_MotorModel = "MotorModel";
        private const String Key_FileInfo_SetupVer = "SetupVer";
        private const String Key_FileInfo_DBVer = "DBVer";
        private const String Key_FileInfo_CPUVer = "CPUVer";

        // 設定セクションのキー
        private const String Section_StatusHistory  = "StatusHistory";

        /// <summary>
        /// ファイルアクセスモードを表します
        /// </summary>
        public enum AccessMode
        {
            /// <summary>
            /// 読み込み専用モード
            /// </summary>
            Read,

            /// <summary>
            /// 書き込み専用モード
            /// </summary>
            Write
        }

        /// <summary>
        /// ファイル情報セクションのプロパティ
        /// </summary>
        public class FileInfoSection
        {
            /// <summary>
            /// Nullable backing fields let Reset mark axis number and date as unset, and the two
            /// getters below treat the unset state differently.
            /// </summary>
            private Nullable<byte>     propAxisNo;
            private Nullable<DateTime> propDate;

            /// <summary>
            /// 軸数
            /// </summary>
            public byte AxisNo
            {
                // Casting the nullable back to byte throws InvalidOperationException while it is
                // unset, so AxisNo must be assigned after Reset and before Save reads it.
                get { return (byte)propAxisNo; }
                set { propAxisNo = value; }
            }
            /// <summary>
            /// 日付
            /// </summary>
            public DateTime Date
            {
                // An unset date reads as DateTime.MinValue instead of throwing, so Save still
                // writes a date line.
                get { return (Nullable<DateTime>)propDate ?? DateTime.MinValue; }
                set { propDate = value; }
            }
            /// <summary>
            /// アンプID
            /// </summary>
            public String AmpID { get; set; }
            /// <summary>
            /// アンプ形名
            /// </summary>
            public String AmpModel { get; set; }
            /// <summary>
            /// モータ形名
            /// </summary>
            public String MotorModel { get; set; }
            /// <summary>
            /// SetupVer
            /// </summary>
            public String SetupVer { get; set; }
            /// <summary>
            /// DBVer
            /// </summary>
            public String DBVer { get; set; }
            /// <summary>
            /// CPUVer
            /// </summary>
            public String CPUVer { get; set; }


            /// <summary>
            /// プロパティの値をリセットします
            /// </summary>
            public void Reset()
            {
                // AxisNo becomes unreadable until it is set again, while the string properties
                // become empty rather than null.
                propAxisNo       = null;
                propDate         = null;
                AmpID            = String.Empty;
                AmpModel         = String.Empty;
                MotorModel       = String.Empty;
                SetupVer         = String.Empty;
                DBVer            = String.Empty;
                CPUVer           = String.Empty;
            }
        }
        
        /// <summary>
        /// 設定セクションのプロパティ
        /// </summary>
        public class StatusHistorySection
        {
            /// <summary>
            /// Default first-column header restored by Reset; the other header names start empty
            /// and are set by the caller.
            /// </summary>
            private const String defaultHeaderNameNo = "NO.";

            /// <summary>
            /// フォーマット用項目数
            /// </summary>
            public int AreaLengthNo;
            /// <summary>
            /// Column widths in characters are filled by infoUpdate and used as PadRight lengths by
            /// writeStatusHistoryLine; they stay zero until infoUpdate runs.
            /// </summary>
            public int AreaLengthDispData1;
            public int AreaLengthDispData2;
            public int AreaLengthDispData3_DEC;
            public int AreaLengthDispData3_HEX;

            public String HeaderNameNo { get; set; }                   // 「NO.」
            public String HeaderNameDispData1 { get; set; }            // 「時刻」
            public String HeaderNameDispData2 { get; set; }            // 「内容」
            public String HeaderNameDispData3_DEC { get; set; }        // 「10進ビット」
            public String HeaderNameDispData3_HEX { get; set; }        // 「16進ビット」
            /// <summary>
            /// Rows written after the header row; every field of each element must be non-null,
            /// because infoUpdate reads its Length and writeStatusHistoryLine pads it.
            /// </summary>
            public List<StatusHistoryData> Data { get; set; }

            /// <summary>
            /// プロパティの値をリセットします
            /// </summary>
            public void Reset()
            {
                this.HeaderNameNo             = defaultHeaderNameNo;
                this.HeaderNameDispData1      = String.Empty;
                this.HeaderNameDispData2      = String.Empty;
                this.HeaderNameDispData3_DEC  = String.Empty;
                this.HeaderNameDispData3_HEX  = String.Empty;
                // A new list is assigned rather than the old one cleared, so a list reference a
                // caller still holds keeps its contents.
                this.Data                     = new List<StatusHistoryData>();

                this.AreaLengthNo             = 0;
                this.AreaLengthDispData1      = 0;
                this.AreaLengthDispData2      = 0;
                this.AreaLengthDispData3_DEC  = 0;
                this.AreaLengthDispData3_HEX  = 0;
            }

            /// <summary>
            /// フォーマット用情報更新
            /// </summary>
            public void infoUpdate()
            {
                // Each width starts at its header name's length and grows to the longest matching
                // field across all rows; a header of length 2 with a row value of length 8 gives
                // width 8. Lengths are counted in UTF-16 code units, not on-screen columns.
                this.AreaLengthNo            = this.HeaderNameNo.Length;             // NO.
                this.AreaLengthDispData1     = this.HeaderNameDispData1.Length;      // 時刻
                this.AreaLengthDispData2     = this.HeaderNameDispData2.Length;      // 内容
                this.AreaLengthDispData3_DEC = this.HeaderNameDispData3_DEC.Length;  // 10進ビット
                this.AreaLengthDispData3_HEX = this.HeaderNameDispData3_HEX.Length;  // 16進ビット

                // With an empty Data list every width stays at its header's length.
                foreach (StatusHistoryData data in this.Data)
                {
                    if (this.AreaLengthNo < data.DispNo.Length)
                    {
                        this.AreaLengthNo = data.DispNo.Length;
                    }
                    if (this.AreaLengthDispData1 < data.DispData1.Length)
                    {
                        this.AreaLengthDispData1 = data.DispData1.Length;
                    }
                    if (this.AreaLengthDispData2 < data.DispData2.Length)
                    {
                        this.AreaLengthDispData2 = data.DispData2.Length;
                    }
                    if (this.AreaLengthDispData3_DEC < data.DispData3_DEC.Length)
                    {
                        this.AreaLengthDispData3_DEC = data.DispData3_DEC.Length;
                    }
                    if (this.AreaLengthDispData3_HEX < data.DispData3_HEX.Length)
                    {
                        this.AreaLengthDispData3_HEX = data.DispData3_HEX.Length;
                    }
                }
            }
        }

        /// <summary>
        /// ステータス履歴データ記入構造体
        /// </summary>
        public struct StatusHistoryData
        {
            /// <summary>
            /// Display strings for one row; saveSection_StatusHistory uses the same struct for the
            /// header names. A default instance has all fields null.
            /// </summary>
            public string DispNo;
            public string DispData1;
            public string DispData2;
            public string DispData3_DEC;
            public string DispData3_HEX;
        }

        
        /// <summary>
        /// アクセスモード
        /// </summary>
        private AccessMode accessMode;

        /// <summary>
        /// 出力ファイル
        /// </summary>
        private System.IO.StreamWriter fileWriter;



        /// <summary>
        /// ファイル情報のプロパティ
        /// </summary>
        public FileInfoSection FileInfo { get; private set; }

        /// <summary>
        /// 設定のプロパティ
        /// </summary>
        public StatusHistorySection StatusHistory { get; private set; }

        /// <summary>
        /// StatusHistoryFileManagerクラスのコンストラクタ
        /// </summary>
        public StatusHistoryFileManager()
        {
            // initProperties must run first, because resetProperties calls Reset on the objects it
            // creates.
            this.initProperties();
            this.resetProperties();
        }

        public void Dispose()
        {
            // Close does nothing when no writer is open, so Dispose is harmless after Close or
            // after a Read-mode Open.
            this.Close();
        }

        /// <summary>
        /// ファイルをオープンし、以降のアクセスを可能にします
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="openAccessMode">アクセスモード</param>
        public void Open(String filePath, AccessMode openAccessMode)
        {
            // The mode is stored for both values, but only Write creates a writer here, so Save
            // needs a Write-mode Open first.
            this.accessMode = openAccessMode;

            if (this.accessMode == AccessMode.Write)
            {
                // 書き込み専用モード
                try
                {
                    // Passing false for append overwrites any existing file, and Encoding.Unicode
                    // writes UTF-16 little-endian text with a byte-order mark.
                    this.fileWriter = new StreamWriter(filePath, false, System.Text.Encoding.Unicode);
                }
                catch (System.Exception e)
                {
                    // Any failure creating the writer, such as a bad path or denied access, is
                    // rethrown as SetupApplicationException with a message looked up by key and
                    // the original exception kept as the inner exception.
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_W717", e.Message), e);
                }
            }
        }

        /// <summary>
        /// ファイルをクローズし、アクセスを終了します
        /// </summary>
        public void Close()
        {
            if (this.fileWriter != null)
            {
                this.fileWriter.Close();
                // Clearing the field makes a second Close or Dispose a no-op.
                this.fileWriter = null;
            }
        }

        /// <summary>
        /// プロパティの値をファイルに保存します
        /// </summary>
        public void Save()
        {
            // The caller's culture is kept so the finally block can restore it even when a write
            // throws.
            System.Globalization.CultureInfo currentCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // The invariant culture makes the Date line's formatting independent of the
                // machine's regional settings.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

                // This order fixes the file layout: identifier line, FileInfo section,
                // StatusHistory section. Save does not flush, so buffered text reaches the file
                // when Close runs.
                this.saveFileHeader();
                this.saveSection_FileInfo();
                this.saveSection_StatusHistory();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = currentCultureInfo;
            }
        }

        /// <summary>
        /// 内部プロパティの初期化
        /// </summary>
        private void initProperties()
        {
            this.FileInfo = new FileInfoSection();
            this.StatusHistory = new StatusHistorySection();
        }

        /// <summary>
        /// 内部プロパティの値をリセットします
        /// </summary>
        private void resetProperties()
        {
            this.FileInfo.Reset();
            this.StatusHistory.Reset();
        }

        /// <summary>
        /// ヘッダを作成します
        /// </summary>
        /// <param name="sectionName">セクションヘッダー</param>
        private String makeSectionHeader(String sectionName)
        {
            // For example, FileInfo becomes [FileInfo].
            return SectionHeaderHead + sectionName + SectionHeaderTail;
        }

        /// <summary>
        /// 先頭ヘッダを書き込みます
        /// </summary>
        private void saveFileHeader()
        {
            // Identifier text for the status history file kind comes from SystemConstant and forms
            // the file's first line.
            var identifierText = SystemConstant.GetDataFileIdentifier(SystemConstant.FILE_KBN.StatusHistory);
            this.fileWriter.WriteLine(identifierText);
        }

        /// <summary>
        /// ファイル情報セクションをファイルに保存します
        /// </summary>
        private void saveSection_FileInfo()
        {
            this.fileWriter.WriteLine(this.makeSectionHeader(Section_FileInfo));
            // The axis number is written as uppercase hexadecimal, so 10 becomes A and 16 becomes
            // 10; reading AxisNo here throws if it was never set.
            String csvLine = CsvUtils.CreateCsvLine(true, Key_FileInfo_AxisNo, this.FileInfo.AxisNo.ToString("X"));
            
            this.fileWriter.WriteLine(csvLine);
            // Formatted with the invariant culture's general date and time pattern set by Save; an
            // unset date writes DateTime.MinValue.
            csvLine = CsvUtils.CreateCsvLine(true, Key_FileInfo_Date, this.FileInfo.Date.ToString());
            this.fileWriter.WriteLine(csvLine);
            csvLine = CsvUtils.CreateCsvLine(true, Key_FileInfo_AmpID, this.FileInfo.AmpID);
            this.fileWriter.WriteLine(csvLine);
            csvLine = CsvUtils.CreateCsvLine(true, Key_FileInfo_AmpModel, this.FileInfo.AmpModel);
            this.fileWriter.WriteLine(csvLine);
            csvLine = CsvUtils.CreateCsvLine(true, Key_FileInfo_MotorModel, this.FileInfo.MotorModel);
            this.fileWriter.WriteLine(csvLine);
            csvLine = CsvUtils.CreateCsvLine(true, Key_FileInfo_SetupVer, this.FileInfo.SetupVer);
            this.fileWriter.WriteLine(csvLine);
            csvLine = CsvUtils.CreateCsvLine(true, Key_FileInfo_DBVer, this.FileInfo.DBVer);
            this.fileWriter.WriteLine(csvLine);
            csvLine = CsvUtils.CreateCsvLine(true, Key_FileInfo_CPUVer, this.FileInfo.CPUVer);
            this.fileWriter.WriteLine(csvLine);
        }

        /// <summary>
        /// ステータス履歴セクションをファイルに保存します
        /// </summary>
        private void saveSection_StatusHistory()
        {
            // Widths are recomputed before any row is written, so the header line and the data
            // lines share the same column widths.
            this.StatusHistory.infoUpdate();

            this.fileWriter.WriteLine(this.makeSectionHeader(Section_StatusHistory));

            // ヘッダ作成
            StatusHistoryData header = new StatusHistoryData();
            // Header names go through the same struct and writer as data rows, so they get the
            // same padding.
            header.DispNo        = this.StatusHistory.HeaderNameNo;          // No
            header.DispData1     = this.StatusHistory.HeaderNameDispData1;   // データ1（"時刻"）
            header.DispData2     = this.StatusHistory.HeaderNameDispData2;   // データ2（"内容"）
            header.DispData3_DEC = this.StatusHistory.HeaderNameDispData3_DEC; // データ3（"10進ビット"）
            header.DispData3_HEX = this.StatusHistory.HeaderNameDispData3_HEX; // データ3（"16進ビット"）

            // The header row comes first, followed by the data rows in list order.
            this.writeStatusHistoryLine(header);
            foreach(StatusHistoryData data in this.StatusHistory.Data)
            {
                this.writeStatusHistoryLine(data);
            }
        }

        private void writeStatusHistoryLine(StatusHistoryData data)
        {
            List<string> sb = new List<string>();

            // Each field gets one leading space and is right-padded to its column width, so DispNo
            // 7 with width 3 becomes a space, 7 and two more spaces.
            sb.Add(" " + data.DispNo.PadRight(this.StatusHistory.AreaLengthNo));
            sb.Add(" " + data.DispData1.PadRight(this.StatusHistory.AreaLengthDispData1));
            sb.Add(" " + data.DispData2.PadRight(this.StatusHistory.AreaLengthDispData2));
            sb.Add(" " + data.DispData3_DEC.PadRight(this.StatusHistory.AreaLengthDispData3_DEC));
            sb.Add(" " + data.DispData3_HEX.PadRight(this.StatusHistory.AreaLengthDispData3_HEX));

            // Commas go only between the five fields, so there is no trailing comma, and each line
            // has the same length when all widths come from infoUpdate.
            String headerLine = String.Join(",", sb.ToArray());
            this.fileWriter.WriteLine(headerLine);
        }
    }
}
