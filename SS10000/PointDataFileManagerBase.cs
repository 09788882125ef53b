/*
 * Holds the state and helpers shared by the two point-data readers: the key names of both formats,
 * the four public collections a read fills, and the StreamReader that readPointDataFile consumes.
 * Only Open sets that reader, so a file must be opened before an override of readPointDataFile
 * runs, and Close releases it afterwards. After a read, the collections hold header values,
 * parameters, the declared count and the rows as string arrays. The probes
 * IsOldFormatPointDataFile and getFileKindPointData open the file themselves, scan it for a format
 * marker and close it in a finally block. The stream must therefore be opened again before
 * reading.
 */
using System;
using System.IO;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS10000
{
    /// <summary>
    /// 位置決めデータファイル読込み・書込みインターフェース(基底)
    /// </summary>
    public class PointDataFileManagerBase
    {
        /// <summary>
        /// 新位置決めデータファイル項目[ファイル情報]キー値
        /// </summary>
        protected const string SECTION_FILEINFO = "[FileInfo]";
        /// <summary>
        /// [ファイル情報]："対象ドライブ作成日"キー値
        /// </summary>
        protected const string FILEINFO_DATE = "Date";
        /// <summary>
        /// [ファイル情報]："Set-Upソフトバージョン番号"キー値
        /// </summary>
        protected const string FILEINFO_SOFTVER = "SetupVer";
        /// <summary>
        /// [ファイル情報]："DBバージョン番号"キー値
        /// </summary>
        protected const string FILEINFO_DBVER = "DBVer";
        /// <summary>
        /// [ファイル情報]："MECHATROLINK軸番号"キー値
        /// </summary>
        protected const string FILEINFO_AXISNO = "AxisNo";
        /// <summary>
        /// [ファイル情報]："AMPモデル指定ID(0xXXXXXXXX)"キー値
        /// </summary>
        protected const string FILEINFO_AMPID = "AmpID";
        /// <summary>
        /// [ファイル情報]："AMPモデル番号"キー値
        /// </summary>
        protected const string FILEINFO_AMPMODEL = "AmpModel";
        /// <summary>
        /// [ファイル情報]："モータモデル番号"キー値
        /// </summary>
        protected const string FILEINFO_MOTMODEL = "MotorModel";
        /// <summary>
        /// [ファイル情報]："ファイル名"キー値
        /// </summary>
        protected const string FILEINFO_FILENAME = "FileName";
        /// <summary>
        /// [ファイル情報]："CPUモジュールバージョン"キー値
        /// </summary>
        protected const string FILEINFO_CPUVER = "CPUVer";
        /// <summary>
        /// 新位置決めデータファイル項目[固定パラメータ]キー値
        /// </summary>
        protected const string SECTION_PARAMETER = "[Parameter]";
        /// <summary>
        /// [固定パラメータ]："回転方向の設定"キー値
        /// </summary>
        protected const string PARAMETER_DIRECTION = "Direction";
        /// <summary>
        /// [固定パラメータ]："小数点以下桁"キー値
        /// </summary>
        protected const string PARAMETER_DECIMALPOINT = "DecimalPoint";
        /// <summary>
        /// [固定パラメータ]："単位"キー値
        /// </summary>
        protected const string PARAMETER_UNIT = "Unit";
        /// <summary>
        /// [固定パラメータ]："使用中のシステム割増トルク"キー値
        /// </summary>
        protected const string PARAMETER_SYSTEMDIV = "NumOfSystemDiv";
        /// <summary>
        /// [固定パラメータ]："使用中のユーザ設定割増トルク"キー値
        /// </summary>
        protected const string PARAMETER_USERDIV = "NumOfUserDiv";
        /// <summary>
        /// 新位置決めデータファイル項目[位置決めデータ情報]キー値
        /// </summary>
        protected const string SECTION_POINTDATAINFO = "[PointDataInfo]";
        /// <summary>
        /// [位置決めデータ情報]："位置決めデータ転送数"キー値
        /// </summary>
        protected const string POINTDATAINFO_DATACNT = "PointDataCount";
        /// <summary>
        /// 新位置決めデータファイル項目[位置決めデータ]キー値
        /// </summary>
        protected const string SECTION_POINTDATA = "[PointData]";
        /// <summary>
        /// [位置決めデータ]："No."タイトル
        /// </summary>
        protected const string POINTDATA_TITLE_NO = "No";
        /// <summary>
        /// 旧位置決めデータファイル項目[設定パラメータ]キー値
        /// </summary>
        protected const string SECTION_SETTING = "[Setting]";
        /// <summary>
        /// [設定パラメータ]："AMPコード(2バイトコード)"キー値
        /// </summary>
        protected const string OLD_AMP_CODE = "AMP-CODE";
        /// <summary>
        /// [設定パラメータ]："サーボAMP形名"キー値
        /// </summary>
        protected const string OLD_AMP_TYPE = "AMP-TYPE";
        /// <summary>
        /// [設定パラメータ]："モータ形名"キー値
        /// </summary>
        protected const string OLD_MOT_TYPE = "MOT-TYPE";
        /// <summary>
        /// [設定パラメータ]："CPUモジュールバージョン番号"キー値
        /// </summary>
        protected const string OLD_CPU_VER = "CPU-VER";
        /// <summary>
        /// [設定パラメータ]："応答処理ソフトバージョン番号"キー値
        /// </summary>
        protected const string OLD_RSP_VER = "RSP-VER";
        /// <summary>
        /// [設定パラメータ]："CPU通信ソフトバージョン番号"キー値
        /// </summary>
        protected const string OLD_QSP_VER = "QSP-VER";
        /// <summary>
        /// [設定パラメータ]："ファイル種別"キー値
        /// </summary>
        protected const string OLD_FILE_TYPE = "FILE-TYPE";
        /// <summary>
        /// [設定パラメータ]："単位"キー値
        /// </summary>
        protected const string OLD_UNIT = "UNIT";
        /// <summary>
        /// [設定パラメータ]："総位置決めデータ数"キー値
        /// </summary>
        protected const string OLD_POINT_CNT = "POINT-CNT";

        /// <summary>
        /// ファイルの種類
        /// </summary>
        protected enum FILE_KIND
        {
            /// <summary>
            /// getFileKindPointData returns this value to tell the sectioned format (0) from the
            /// older flat one.
            /// </summary>
            NewPointDataFile = 0,
            OldPointDataFile
        }

        /// <summary>
        /// 位置決めデータの種類
        /// </summary>
        public enum PointDataKind
        {
            /// <summary>
            /// Gives the column order of a stored row: No at index 0 through Option12 at 16.
            /// MaxPointDataKind is therefore 17, the column count that both readers produce or
            /// require.
            /// </summary>
            No = 0,
            Speed,
            Position,
            MoveMode,
            Option0,
            Option1,
            Option2,
            Option3,
            Option4,
            Option5,
            Option6,
            Option7,
            Option8,
            Option9,
            Option10,
            Option11,
            Option12,
            MaxPointDataKind
        }

        /// <summary>
        /// [ファイル情報]
        /// </summary>
        public Dictionary<string, string> dicFileInfo = new Dictionary<string, string>();

        /// <summary>
        /// [固定パラメータ]
        /// </summary>
        public Dictionary<string, string> dicParameter = new Dictionary<string, string>();

        /// <summary>
        /// [位置決めデータ情報]
        /// </summary>
        public Dictionary<string, string> dicPointDataInfo = new Dictionary<string, string>();

        /// <summary>
        /// [位置決めデータ]
        /// </summary>
        public List<string[]> listPointData = new List<string[]>();

        /// <summary>
        /// ファイル種別
        /// </summary>
        protected SystemConstant.FILE_KBN fileKbn = SystemConstant.FILE_KBN.PointData;
        /// <summary>
        /// 旧位置決めデータファイル指定の文字列
        /// </summary>
        protected string oldFilekbn = "PointData1";

        /// <summary>
        /// データ読出し用ファイル
        /// </summary>
        protected StreamReader runSr = null;

        /// <summary>
        /// データ書込み用ファイル
        /// </summary>
        protected StreamWriter runSw = null;

        /// <summary>
        /// 読込み用にファイルを開く
        /// </summary>
        /// <param name="path">読込むファイルパス</param>
        public virtual void Open(string path)
        {
            try
            {
                // Every read uses the encoding from the application settings. The encoding is not
                // detected from the file.
                this.runSr = new StreamReader(path, ApplicationSettingsManager.Instance.ApplicationEncoding);
            }
            catch (Exception ex)
            {
                // Any failure to open, such as a missing file or denied access, is rethrown as
                // SetupApplicationException with the original message and exception attached.
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W040", new string[] { ex.Message }), ex);
            }
        }

        /// <summary>
        /// Streamを閉じる
        /// </summary>
        public virtual void Close()
        {
            // Reader and writer are closed in separate try blocks with errors ignored, so a
            // failure on one does not stop the other from being closed.
            try
            {
                // After a successful close the field is null, so a repeated Close skips it.
                if (this.runSr != null)
                {
                    this.runSr.Close();
                    this.runSr = null;
                }
            }
            catch { }
            // runSw is never assigned in the code shown, so in practice only the reader branch
            // does any work.
            try
            {
                if (this.runSw != null)
                {
                    this.runSw.Close();
                    this.runSw = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// 位置決めデータファイルの読込
        /// </summary>
        public virtual void readPointDataFile() { }

        /// <summary>
        /// 旧フォーマットの位置決めデータファイルかを判定する
        /// </summary>
        /// <param name="path">チェック対象ファイルパス</param>
        public bool IsOldFormatPointDataFile(string path)
        {
            // ファイルをOpen
            this.Open(path);

            // データのチェック
            try
            {
                // 設定情報の保存領域
                string sDataline = string.Empty;

                // ファイルを1行ずつ読込む
                while (runSr.Peek() != -1)
                {
                    // Each non-blank line is examined until one has FILE-TYPE as its first field,
                    // so that line need not be the first one.
                    sDataline = runSr.ReadLine().Trim();

                    // 行のStringがなければ、次を読む
                    if (sDataline.Length >= 1)
                    {
                        // Split
                        string[] words = CsvUtils.SplitCsvValue(sDataline);

                        // FILE_TYPEかをチェック
                        if (words[0].Equals(OLD_FILE_TYPE))
                        {
                            // 旧形式かチェック
                            if (words[1].Equals(oldFilekbn))
                            {
                                // 旧形式
                                return true;
                            }
                            else
                            {
                                // 新形式
                                return false;
                            }
                        }
                    }
                }
            }
            finally
            {
                // The finally closes the reader whether a result is returned or an exception is
                // thrown, and leaves runSr null.
                this.Close();
            }

            // A file with no FILE-TYPE line, including a sectioned file, counts as not old.
            return false;
        }

        /// <summary>
        /// 位置決めデータ　新旧判定
        /// </summary>
        protected FILE_KIND getFileKindPointData(string path)
        {
            // Unlike IsOldFormatPointDataFile, this method also recognises the sectioned marker
            // and rejects anything it cannot classify.
            this.Open(path);

            // データのチェック
            try
            {
                // 設定情報の保存領域
                string sDataline = string.Empty;

                // ファイルを1行ずつ読込む
                while (runSr.Peek() != -1)
                {
                    // Lines are checked in order, and the first one whose first field is either
                    // the sectioned marker or FILE-TYPE decides the result. The marker is compared
                    // with the first split field here, whereas NewPointDataFileReader.ReadFileKbn
                    // compares the whole trimmed line.
                    sDataline = runSr.ReadLine().Trim();

                    // 行のStringがなければ、次を読む
                    if (sDataline.Length >= 1)
                    {
                        // Split
                        string[] words = CsvUtils.SplitCsvValue(sDataline);

                        // 新旧判定
                        if (words[0].Equals("FILE_KBN:" + this.fileKbn.ToString()))
                        {
                            // 新形式
                            return FILE_KIND.NewPointDataFile;
                        }
                        else if (words[0].Equals(OLD_FILE_TYPE))
                        {
                            // A FILE-TYPE line with any value other than "PointData1" is treated
                            // as an unsupported file (W701), not as the sectioned format.
                            if (words[1].Equals(oldFilekbn))
                            {
                                // 旧形式
                                return FILE_KIND.OldPointDataFile;
                            }
                            else
                            {
                                // 非対応ファイル
                                throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
                            }
                        }
                    }
                }
            }
            finally
            {
                // Closes on every path, including both W701 throws, so a later read must call Open
                // again.
                this.Close();
            }

            // 非対応ファイル
            throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
        }
    }
}
