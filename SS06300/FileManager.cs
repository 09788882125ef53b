/*
 * Reads and writes a sectioned comma-separated measurement file: a FILE_KBN line, then [FileInfo],
 * [AxisInfo], [WindowSettings] and [MeasureInfo] rows, a [TemporaryFile1] block copied from a
 * working file under DataFolder\freqA, and [TemporaryFile2] result rows. The public ReadFileInfo
 * runs the section readers in a fixed order on one StreamReader and line counter, and each reader
 * consumes the next section's header as its stop mark. Save regenerates the working file through
 * CreateTemporaryFile and then copies it. FileMeasKind picks the normal or extension row layouts,
 * and several methods reset and refill the torque counters behind TorqueRate.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00082;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;

namespace CalvaVik.SetupSystem.SS06300
{
    /// <summary>
    /// ファイル処理
    /// </summary>
    public class FileManager
    {
        #region 定数(private)

        /// <summary>
        /// 標準測定用ループパラメータ数
        /// </summary>
        private const int NUM_NORMALLOOPPARAM = 6;

        /// <summary>
        /// 拡張測定用ループパラメータ数
        /// </summary>
        private const int NUM_EXTLOOPPARAM = 50;

        /// <summary>
        /// 区切り文字
        /// </summary>
        private const string DELIMITER = ",";

        /// <summary>
        /// 16進マーク
        /// </summary>
        private const string HEX_MARK = "0x";

        // [FileInfo]
        /// <summary>
        /// セクション：[FileInfo]
        /// </summary>
        private const string SECTION_FILE_INFO = "[FileInfo]";

        /// <summary>
        /// キー：Date
        /// </summary>
        private const string KEY_DATE = "Date";

        /// <summary>
        /// キー：SetupVer
        /// </summary>
        private const string KEY_SETUP_VER = "SetupVer";

        /// <summary>
        /// キー：DBVer
        /// </summary>
        private const string KEY_DB_VER = "DBVer";

        // [AxisInfo]
        /// <summary>
        /// セクション：[AxisInfo]
        /// </summary>
        private const string SECTION_AXIS_INFO = "[AxisInfo]";

        // [WindowSettings]
        /// <summary>
        /// セクション：[WindowSettings]
        /// </summary>
        private const string SECTION_WINDOW_SETTINGS = "[WindowSettings]";

        /// <summary>
        /// キー：WindowWidth
        /// </summary>
        private const string KEY_WINDOW_WIDTH = "WindowWidth";

        /// <summary>
        /// キー：WindowHeight
        /// </summary>
        private const string KEY_WINDOW_HEIGHT = "WindowHeight";

        /// <summary>
        /// キー：GainOn
        /// </summary>
        private const string KEY_GAIN_ON = "GainOn";

        /// <summary>
        /// キー：GainRange
        /// </summary>
        private const string KEY_GAIN_RANGE = "GainRange";

        /// <summary>
        /// キー：GainOffset
        /// </summary>
        private const string KEY_GAIN_OFFSET = "GainOffset";

        /// <summary>
        /// キー：PhaseOn
        /// </summary>
        private const string KEY_PHASE_ON = "PhaseOn";

        /// <summary>
        /// キー：tCursorOn
        /// </summary>
        private const string KEY_T_CURSOR_ON = "tCursorOn" ;

        /// <summary>
        /// キー：t1Point
        /// </summary>
        private const string KEY_T1_POINT = "t1Point";

        /// <summary>
        /// キー：t2Point
        /// </summary>
        private const string KEY_T2_POINT = "t2Point";
		
        // [MeasureInfo]
        /// <summary>
        /// セクション：[MeasureInfo]
        /// </summary>
        private const string SECTION_MEASURE_INFO = "[MeasureInfo]";

        /// <summary>
        /// キー：ControlNumber
        /// </summary>
        private const string KEY_CTRL_NUM = "ControlNumber";

        /// <summary>
        /// キー：DisplayFreqRange
        /// </summary>
        private const string KEY_DISPLAYFREQRANGE = "DisplayFreqRange";

        // [TemporaryFile1]
        /// <summary>
        /// セクション：[TemporaryFile1]
        /// </summary>
        private const string SECTION_TEMPORARY_FILE1 = "[TemporaryFile1]";

        // [TemporaryFile2]
        /// <summary>
        /// セクション：[TemporaryFile2]
        /// </summary>
        private const string SECTION_TEMPORARY_FILE2 = "[TemporaryFile2]";

        #endregion

        /// <summary>
        /// ファイルの測定種別
        /// </summary>
        public enum MeasKind
        {
            /// <summary>
            /// 標準パラメータ設定測定
            /// </summary>
            Normal,
            /// <summary>
            /// 拡張パラメータ設定測定
            /// </summary>
            Extension
        }

        /// <summary>
        /// ファイルの測定種別
        /// </summary>
        public MeasKind FileMeasKind;

        #region 変数(private)

        #region FileInfo
        /// <summary>
        /// 作成日
        /// </summary>
        private string mDate;

        /// <summary>
        /// Setupバージョン
        /// </summary>
        private string mSetupVer;

        /// <summary>
        /// DBバージョン
        /// </summary>
        private string mDBVer;
        #endregion

        #region AxisInfo
        /// <summary>
        /// 軸番号
        /// </summary>
        private string mAxisNo;

        /// <summary>
        /// 軸名
        /// </summary>
        private string mAxisName;

        /// <summary>
        /// 機種ID
        /// </summary>
        private string mAmpID;

        /// <summary>
        /// アンプタイプ
        /// </summary>
        private string mAmpType;

        /// <summary>
        /// モータタイプ
        /// </summary>
        private string mMotType;

        /// <summary>
        /// ソフトVer
        /// </summary>
        private string mSoftVer;

        /// <summary>
        /// MODULEVer
        /// </summary>
        private string mModuleVer;

        /// <summary>
        /// 可変小数桁数上下限値小数点以下桁数(Upper)
        /// </summary>
        private byte mVar1Figure;

        /// <summary>
        /// 可変小数桁数上下限値単位(Upper)
        /// </summary>
        private string mVar1Unit;

        /// <summary>
        /// 可変小数桁数上下限値小数点以下桁数(Lower)
        /// </summary>
        private byte mVar2Figure;

        /// <summary>
        /// 可変小数桁数上下限値単位(Lower)
        /// </summary>
        private string mVar2Unit;
        #endregion

        #region WindowInfo
        /// <summary>
        /// 画面幅
        /// </summary>
        private int mWindowWidth;

        /// <summary>
        /// 画面高さ
        /// </summary>
        private int mWindowHeight;

        /// <summary>
        /// Gain表示状態		0:OFF 1:ON
        /// </summary>
        private bool mGainOn;
        #region 本体基板Ver3.10以下向け
        /// <summary>
        /// Gainレンジ
        /// </summary>
        private SysAna.GainRange mRange = SysAna.GainRange.dB10;
        /// <summary>
        /// Gainオフセット
        /// </summary>
        private SysAna.GainOffset mOffset;
        #endregion
        /// <summary>
        /// Phase表示状態		0:OFF 1:ON
        /// </summary>
        private bool mIsPhaseOn;

        /// <summary>
        /// t Cursor表示状態	0:OFF 1:ON
        /// </summary>
        private bool mIstCursorOn;

        /// <summary>
        /// t1座標			0～1023
        /// </summary>
        private int mtPoint1;

        /// <summary>
        /// t2座標			0～1023
        /// </summary>
        private int mtPoint2;
        #endregion

        #region MeasureInfo
        /// <summary>
        /// 測定日時
        /// </summary>
        private DateTime mMeasDate = DateTime.MinValue;

        /// <summary>
        /// 測定時コメント
        /// </summary>
        private string mMeasComment;

        /// <summary>
        /// 測定管理番号
        /// </summary>
        private string mMeasCtrlNum;

        /// <summary>
        /// 表示周波数レンジを保存するかどうか
        /// </summary>
        private bool mSaveDisplayFreqRange;

        /// <summary>
        /// 表示周波数レンジの下限
        /// </summary>
        private double mDisplayFreqMin = 0.1;

        /// <summary>
        /// 表示周波数レンジの上限
        /// </summary>
        private double mDisplayFreqMax = 20000.0;
        #endregion

        #endregion

        #region デフォルトコンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FileManager()
        {
            // A parameterless instance starts with the normal layout; ReadFileKbn overwrites
            // FileMeasKind when a file is read.
            this.FileMeasKind = (MeasKind)MeasKind.Normal;
        }

        /// <summary>
        /// ファイルの測定種別を指定してコンストラクタ
        /// </summary>
        public FileManager(MeasKind kind)
        {
            // The kind given here decides which FILE_KBN tag SaveToBase writes and which
            // TemporaryFile1 and result-row layout the readers expect, until ReadFileKbn replaces
            // it.
            this.FileMeasKind = (MeasKind)kind;
        }
        #endregion

        #region プロパティ

        #region 共通
        /// <summary>
        /// 測定情報
        /// </summary>
        private MeasureInfo measInfo;
        /// <summary>
        /// 測定情報
        /// </summary>
        public MeasureInfo MeasInfo
        {
            // Assigning a MeasureInfo immediately recomputes the torque counters from its normal
            // measurement data, so TorqueRate follows the new object. Both TemporaryFile1 readers
            // rely on this reset when they create a fresh MeasureInfo.
            set
            {
                this.measInfo = value;
                this.reparseMeasInfo();
            }
            get
            {
                // MeasureInfo is a class, so this returns the stored reference, and edits made
                // through it change the data that Save and SaveToTemporaryFile2 write.
                return this.measInfo;
            }
        }
        #endregion

        #region FileInfo
        /// <summary>
        /// 作成日プロパティ
        /// </summary>
        public string Date
        {
            set
            {
                // Stored as given; SaveToBase writes it as the Date row of [FileInfo], and
                // ReadFileInfo sets it to an empty string when that row is absent.
                this.mDate = value;
            }
            get
            {
                return this.mDate;
            }
        }

        /// <summary>
        /// Setupバージョンプロパティ
        /// </summary>
        public string SetupVersion
        {
            set
            {
                this.mSetupVer = value;
            }
            get
            {
                return this.mSetupVer;
            }
        }

        /// <summary>
        /// DBバージョンプロパティ
        /// </summary>
        public string DatabaseVersion
        {
            set
            {
                this.mDBVer = value;
            }
            get
            {
                return this.mDBVer;
            }
        }
        #endregion

        #region AxisInfo
        /// <summary>
        /// 軸番号プロパティ
        /// </summary>
        public string AxisNo
        {
            set
            {
                // Kept without the "0x" prefix: SaveToBase adds the prefix on writing and
                // ReadAxisInfo strips it on reading.
                this.mAxisNo = value;
            }
            get
            {
                return this.mAxisNo;
            }
        }

        /// <summary>
        /// 軸名プロパティ
        /// </summary>
        public string AxisName
        {
            set
            {
                // Held unescaped; SaveToBase percent-escapes it with Uri.EscapeDataString and
                // ReadAxisInfo reverses that.
                this.mAxisName = value;
            }
            get
            {
                return this.mAxisName;
            }
        }

        /// <summary>
        /// 機種ID
        /// </summary>
        public string AmpID
        {
            set
            {
                // ReadAxisInfo accepts only exactly eight hexadecimal characters for this field; a
                // value set here is written back as it is.
                this.mAmpID = value;
            }
            get
            {
                return this.mAmpID;
            }
        }

        /// <summary>
        /// アンプタイプ
        /// </summary>
        public string AmpType
        {
            set
            {
                this.mAmpType = value;
            }
            get
            {
                return this.mAmpType;
            }
        }

        /// <summary>
        /// モータタイプ
        /// </summary>
        public string MotorType
        {
            set
            {
                this.mMotType = value;
            }
            get
            {
                return this.mMotType;
            }
        }

        /// <summary>
        /// ソフトVerプロパティ
        /// </summary>
        public string SoftVersion
        {
            set
            {
                this.mSoftVer = value;
            }
            get
            {
                return this.mSoftVer;
            }
        }

        /// <summary>
        /// MODULEVerプロパティ
        /// </summary>
        public string ModuleVersion
        {
            set
            {
                this.mModuleVer = value;
            }
            get
            {
                return this.mModuleVer;
            }
        }

        /// <summary>
        /// 可変小数桁数上下限値小数点以下桁数(Upper)プロパティ
        /// </summary>
        public byte VariableDecimal1Point
        {
            set
            {
                // Written as decimal text; ReadAxisInfo parses it with byte.Parse and treats an
                // empty field as 0.
                this.mVar1Figure = value;
            }
            get
            {
                return this.mVar1Figure;
            }
        }

        /// <summary>
        /// 可変小数桁数上下限値単位(Upper)プロパティ
        /// </summary>
        public string VariableDecimal1Unit
        {
            set
            {
                this.mVar1Unit = value;
            }
            get
            {
                return this.mVar1Unit;
            }
        }

        /// <summary>
        /// 可変小数桁数上下限値小数点以下桁数(Lower)プロパティ
        /// </summary>
        public byte VariableDecimal2Point
        {
            set
            {
                this.mVar2Figure = value;
            }
            get
            {
                return this.mVar2Figure;
            }
        }

        /// <summary>
        /// 可変小数桁数上下限値単位(Lower)プロパティ
        /// </summary>
        public string VariableDecimal2Unit
        {
            set
            {
                this.mVar2Unit = value;
            }
            get
            {
                return this.mVar2Unit;
            }
        }
        #endregion

        #region WindowInfo
        /// <summary>
        /// 画面幅
        /// </summary>
        public int WindowWidth
        {
            set
            {
                this.mWindowWidth = value;
            }
            get
            {
                return this.mWindowWidth;
            }
        }

        /// <summary>
        /// 画面高さ
        /// </summary>
        public int WindowHeight
        {
            set
            {
                this.mWindowHeight = value;
            }
            get
            {
                return this.mWindowHeight;
            }
        }

        /// <summary>
        /// Gain表示状態	0:OFF 1:ON
        /// </summary>
        public bool GainOn
        {
            set
            {
                this.mGainOn = value;
            }
            get
            {
                return this.mGainOn;
            }
        }

        /// <summary>
        /// Gainレンジ
        /// </summary>
        public SysAna.GainRange Range
        {
            set
            {
                // ReadWindowSettingsInfo also assigns through this property, casting the stored
                // byte straight to the enum.
                this.mRange = value;
            }
            get
            {
                return this.mRange;
            }
        }

        /// <summary>
        /// Gainオフセット
        /// </summary>
        public SysAna.GainOffset Offset
        {
            set
            {
                // SaveToBase stores this value multiplied by ten and ReadWindowSettingsInfo
                // divides by ten, so an offset of -2 is saved as -20.
                this.mOffset = value;
            }
            get
            {
                return this.mOffset;
            }
        }

        /// <summary>
        /// Phase表示状態
        /// 0:OFF 1:ON
        /// </summary>
        public bool PhaseOn
        {
            set
            {
                this.mIsPhaseOn = value;
            }
            get
            {
                return this.mIsPhaseOn;
            }
        }

        /// <summary>
        /// t Cursor表示状態
        /// 0:OFF 1:ON
        /// </summary>
        public bool T_CursorOn
        {
            set
            {
                this.mIstCursorOn = value;
            }
            get
            {
                return this.mIstCursorOn;
            }
        }

        /// <summary>
        /// t1座標	0～1023
        /// </summary>
        public int T1_Point
        {
            set
            {
                // Saved and read back as plain integer text under the t1Point key.
                this.mtPoint1 = value;
            }
            get
            {
                return this.mtPoint1;
            }
        }

        /// <summary>
        /// t2座標	0～1023
        /// </summary>
        public int T2_Point
        {
            set
            {
                this.mtPoint2 = value;
            }
            get
            {
                return this.mtPoint2;
            }
        }
        #endregion

        #region MeasureInfo
        /// <summary>
        /// 測定時コメント
        /// </summary>
        public string MeasureComment
        {
            set
            {
                this.mMeasComment = value;
            }
            get
            {
                return this.mMeasComment;
            }
        }

        /// <summary>
        /// 測定日時
        /// </summary>
        public DateTime MeasureDate
        {
            set
            {
                // DateTime.MinValue marks an unset date: ReadMeasureInfo resets the field to it
                // and keeps it when the first line of the section does not parse.
                this.mMeasDate = value;
            }
            get
            {
                return this.mMeasDate;
            }
        }

        /// <summary>
        /// 測定管理番号
        /// </summary>
        public string MeasureCtrlNo
        {
            set
            {
                // SaveToBase always writes the ControlNumber row, whether it is empty or not, and
                // ReadMeasureInfo rejects a second ControlNumber row.
                this.mMeasCtrlNum = value;
            }
            get
            {
                return this.mMeasCtrlNum;
            }
        }

        /// <summary>
        /// 表示周波数レンジを保存するかどうか
        /// </summary>
        public bool IsSaveDisplayFreqRange
        {
            set
            {
                // SaveToBase writes the DisplayFreqRange row only when this is true;
                // ReadMeasureInfo sets it true only after the saved range has been checked and
                // snapped.
                this.mSaveDisplayFreqRange = value;
            }
            get
            {
                return this.mSaveDisplayFreqRange;
            }
        }

        /// <summary>
        /// 表示周波数レンジの下限
        /// </summary>
        public double DisplayFreqMin
        {
            set
            {
                // ReadMeasureInfo accepts only saved lower bounds of at least 0.1, the same value
                // this field starts at.
                this.mDisplayFreqMin = value;
            }
            get
            {
                return this.mDisplayFreqMin;
            }
        }

        /// <summary>
        /// 表示周波数レンジの上限
        /// </summary>
        public double DisplayFreqMax
        {
            set
            {
                // Starts at 20000, which is the upper bound ReadMeasureInfo enforces and the value
                // it keeps when no doubled display frequency fits.
                this.mDisplayFreqMax = value;
            }
            get
            {
                return this.mDisplayFreqMax;
            }
        }

        /// <summary>
        /// 流し状態
        /// </summary>
        private int iTorqueRmtCnt;

        /// <summary>
        /// 流し状態
        /// </summary>
        private int iTorqueRmtTotal = 1;

        /// <summary>
        /// 流し状態
        /// </summary>
        public double TorqueRate
        {
            get
            {
                // The division is done in integer arithmetic before the result widens to double,
                // so the fraction is dropped: 3 of 8 points gives 300 / 8 = 37, not 37.5. The
                // total is set back to 1 on every reset, so before any data is counted the result
                // is 0.
                return this.iTorqueRmtCnt * 100 / this.iTorqueRmtTotal;
            }
        }
        #endregion

        #endregion

        #region public method

        #region 一時ファイル作成処理

        /// <summary>
        /// 一時ファイル作成
        /// </summary>
        /// <param name="minfo">測定情報</param>
        public void CreateTemporaryFile(MeasureInfo minfo)
        {
            // Dispatches on the measurement's own MeasType, not on FileMeasKind: only
            // MeasType.Normal uses the numbered _sysan file, and every other type goes to the
            // fixed extension file.
            if (minfo.MeasType == SysAna.MeasType.Normal)
            {
                this.CreateNormalTemporaryFile(minfo);
                return;
            }
            this.CreateExtTemporaryFile(minfo);
        }

        /// <summary>
        /// 標準設定測定用一時ファイル作成
        /// </summary>
        /// <param name="minfo">測定情報</param>
        private void CreateNormalTemporaryFile(MeasureInfo minfo)
		{
            // The counters restart here because the writer below adds each point's torque bit
            // again; without the reset, a second call would double the count.
            this.iTorqueRmtCnt = 0;
            this.iTorqueRmtTotal = 1;

            // The working file is DataFolder\freqA\_sysan{n}1.csv with n = MeasureCnt - 1, so
            // MeasureCnt 3 writes _sysan21.csv; ReadResultData looks for the matching
            // _sysan{n}2.csv.
            string measureFile = PathEx.CombineAll(
                    ApplicationSettingsManager.Instance.DataFolder, "freqA", String.Format("_sysan{0}1.csv", minfo.MeasureCnt - 1));
            // OpenWriter creates the freqA folder if needed and truncates any existing file; the
            // using block flushes and closes the writer even when writing throws.
            using (StreamWriter sw = this.OpenWriter(measureFile, ApplicationSettingsManager.Instance.ApplicationEncoding)) 
            {
				this.WriteToNormalTemporaryFile1(sw, minfo);
				
			}
		}

        /// <summary>
        /// 標準設定測定用一時ファイル書き込み
        /// </summary>
        /// <param name="sw">ストリームライト</param>
        /// <param name="minfo">測定情報</param>
        private void WriteToNormalTemporaryFile1(StreamWriter sw, MeasureInfo minfo)
		{
			// Every row in this layout has three columns, and single values are padded with two
			// zeros. The rows come out in exactly the order ReadNormalTempFile1 consumes them.
			sw.WriteLine(minfo.SamplingCycle.ToString("0.###0") + DELIMITER + "0" + DELIMITER + "0");
			sw.WriteLine(minfo.Torque.ToString() + DELIMITER + "0" + DELIMITER + "0");
			// Frequency is held as a hexadecimal string and written in decimal, so "1A" becomes
			// 26; ReadNormalTempFile1 reverses this with ToString("X2").
			sw.WriteLine(Convert.ToInt32(minfo.Frequency, 16).ToString() + DELIMITER + "0" + DELIMITER + "0");

			// Writes one row per loop parameter. The reader takes exactly NUM_NORMALLOOPPARAM
			// (six) rows, so the list needs six entries for the rows that follow to read back in
			// place.
			foreach(InfoCtrlLoopParam param in minfo.OpeLoopParameter)
			{
				sw.WriteLine(param.Value.ToString() + DELIMITER + "0" + DELIMITER + "0");
			}

			// The six SW values are written as two rows of three, followed by an all-zero row that
			// the reader skips.
			sw.WriteLine(minfo.SW[0].ToString() + DELIMITER + minfo.SW[1].ToString() + DELIMITER + minfo.SW[2].ToString());
			sw.WriteLine(minfo.SW[3].ToString() + DELIMITER + minfo.SW[4].ToString() + DELIMITER + minfo.SW[5].ToString());
			sw.WriteLine("0" + DELIMITER + "0" + DELIMITER + "0");

			// Each normal data block writes its trigger, then the shared buffering-point count,
			// then one row per point.
			foreach(MeasureNormalData data in minfo.MeasureNormalData)
			{
				sw.WriteLine(data.Trigger.ToString() + DELIMITER + "0" + DELIMITER + "0");
				sw.WriteLine(minfo.NormalBufferingPoint.ToString() + DELIMITER + "0" + DELIMITER + "0");

                // The total is set to the per-block point count, while the count keeps adding
                // across blocks.
                this.iTorqueRmtTotal = minfo.NormalBufferingPoint;
				for(int pnt = 0; pnt < minfo.NormalBufferingPoint; pnt++)
				{
                    // Column three is the last character of ConvertUtil.ToBinary applied to the
                    // point's second data value, parsed as an integer and added to the torque
                    // count. The point loop needs MeasureData1 and MeasureData2 to hold at least
                    // NormalBufferingPoint entries.
                    string bin = ConvertUtil.ToBinary(data.MeasureData2[pnt]);
                    string strBuff = bin.Substring(bin.Length - 1);
                    this.iTorqueRmtCnt += Convert.ToInt32(strBuff);
					StringBuilder str = new StringBuilder();
					str.Append(pnt);
					str.Append(DELIMITER);
					// Only characters 4 to 7 of the stored value are passed to
					// ConvertUtil.ToNumber, so the first four characters are not written. On
					// reading, the number comes back as an eight-digit "X8" string.
					str.Append(ConvertUtil.ToNumber(data.MeasureData1[pnt].Substring(4, 4), 0, true));
					str.Append(DELIMITER);
                    str.Append(strBuff);
					sw.WriteLine(str.ToString());
				}
			}
		}

        /// <summary>
        /// 拡張設定測定用一時ファイル作成
        /// </summary>
        /// <param name="minfo">測定情報</param>
        private void CreateExtTemporaryFile(MeasureInfo minfo)
        {
            // Same reset as in the normal writer, since the counters are shared with it and with
            // reparseMeasInfo.
            this.iTorqueRmtCnt = 0;
            this.iTorqueRmtTotal = 1;
            // The extension layout always uses the single fixed file hpsysana_before.csv, whatever
            // MeasureCnt is.
            string measureFile = PathEx.CombineAll(
                    ApplicationSettingsManager.Instance.DataFolder, "freqA", "hpsysana_before.csv");
            using (StreamWriter sw = this.OpenWriter(measureFile, ApplicationSettingsManager.Instance.ApplicationEncoding))
            {
                this.WriteToExtTemporaryFile1(sw, minfo);
            }
        }

        /// <summary>
        /// 拡張設定測定用一時ファイル作成
        /// </summary>
        /// <param name="sw">ストリームライト</param>
        /// <param name="minfo">測定情報</param>
        private void WriteToExtTemporaryFile1(StreamWriter sw, MeasureInfo minfo)
        {
            // vCount is the column count of every row: seven when torque-limit data is included,
            // six otherwise. Each header row is one value plus vCount - 1 zeros, so with vCount 7
            // a torque of 50 is written as 50,0,0,0,0,0,0.
            int vCount = (minfo.SupportTorqueLimit) ? 7 : 6;

            string str = string.Empty;
            sw.WriteLine(this.addDmyStr(minfo.SamplingCycle.ToString("0.###0"), (vCount - 1)));           // サンプリング周期
            sw.WriteLine(this.addDmyStr(minfo.Torque.ToString(), (vCount - 1)));                           // *            ;TRQレベル
            // MeasType is written as its byte value and read back with Convert.ToByte and a cast
            // to the enum.
            sw.WriteLine(this.addDmyStr(Convert.ToByte(minfo.MeasType).ToString(), (vCount - 1)));         // -            ;測定種別
            sw.WriteLine(this.addDmyStr(minfo.VelocityCommandAmplitude.ToString(), (vCount - 1)));         // r/min        ;速度指令振幅
            sw.WriteLine(this.addDmyStr(minfo.VelocityCommandOffset.ToString(), (vCount - 1)));            // r/min        ;速度指令オフセット
            sw.WriteLine(this.addDmyStr(minfo.CurrentCommandValue.ToString(), (vCount - 1)));              // %            ;累計トルク指令値
            sw.WriteLine(this.addDmyStr(minfo.LimitUpperFrequency.ToString(), (vCount - 1)));              // Hz           ;測定周波数上限値
            sw.WriteLine(this.addDmyStr(minfo.LimitLowerFrequency.ToString(), (vCount - 1)));              // Hz           ;測定周波数下限値
            // The step exponent is written as two hex digits, and ReadExtensionTempFile1 parses it
            // back as hex.
            sw.WriteLine(this.addDmyStr(minfo.DeltaLogIndex.ToString("X2"), (vCount - 1)));                // -            ;刻み比指数
            // The bool becomes 1 or 0 through Convert.ToByte; ReadExtensionTempFile1 treats any
            // non-zero value as true.
            sw.WriteLine(this.addDmyStr(Convert.ToByte(minfo.PreventionMisalignment).ToString(), (vCount - 1)));              // -            ;位相ズレ防止機能
            sw.WriteLine(this.addDmyStr(minfo.DeviationCounterOverflow.ToString(), (vCount - 1)));         // pulse        ;偏差カウンタオーバーフロー量
            sw.WriteLine(this.addDmyStr(minfo.DeviationWarningLevel.ToString(), (vCount - 1)));            // pulse        ;過大偏差警告レベル

            // Each loop-parameter row has four real fields (value, kind byte, group address, data
            // type), padded with vCount - 4 zeros to vCount columns.
            int i = 0;
            foreach (InfoCtrlLoopParam param in minfo.OpeLoopParameter)
            {
                str = param.Value.ToString() + DELIMITER +
                      Convert.ToByte(param.Kind).ToString() + DELIMITER +
                      param.Group_Address.ToString() + DELIMITER +
                      param.ID_DataType.ToString();
                str = this.addDmyStr(str, vCount - 4);
                sw.WriteLine(str);
                i++;
            }
            // Starting from the count already written, zero rows are added until NUM_EXTLOOPPARAM
            // (50) rows exist, because the reader always consumes exactly 50. A padding row has
            // vCount fields, so its fields 1 to 3 parse as 0; when the list already holds 50 or
            // more entries, nothing is added.
            for (; i < NUM_EXTLOOPPARAM; i++)//制御ループパラメータ
            {
                str = "0";
                str = this.addDmyStr(str, vCount - 1);
                sw.WriteLine(str);
            }
            // Each SW row carries three values plus vCount - 3 zeros, keeping the vCount width.
            str = minfo.SW[0].ToString() + DELIMITER + minfo.SW[1].ToString() + DELIMITER + minfo.SW[2].ToString();
            str = this.addDmyStr(str, vCount - 3);
            sw.WriteLine(str);
            str = minfo.SW[3].ToString() + DELIMITER + minfo.SW[4].ToString() + DELIMITER + minfo.SW[5].ToString();
            str = this.addDmyStr(str, vCount - 3);
            sw.WriteLine(str);
            // This zero row, the trigger row and the point-count row below are the three lines
            // that ReadExtensionTempFile1 skips.
            str = "0";
            str = this.addDmyStr(str, vCount - 1);
            sw.WriteLine(str);

            sw.WriteLine(this.addDmyStr(minfo.MeasExtData.Trigger.ToString(), (vCount - 1)));
            // The reader skips this count and reads points until the [TemporaryFile2] header
            // instead.
            sw.WriteLine(this.addDmyStr(minfo.MeasExtData.MeasureData.Count.ToString(), (vCount - 1)));
            {
                // pnt numbers the rows from 0; the reader ignores this column and takes the
                // frequency and the four real and imaginary values from columns 1 to 5.
                int pnt = 0;
                foreach (MeasureExtPointData data in minfo.MeasExtData.MeasureData)
                {
                    str = pnt.ToString() + DELIMITER +
                          data.Frequency.ToString() + DELIMITER +
                          data.InputRealData.ToString() + DELIMITER +
                          data.InputImagData.ToString() + DELIMITER +
                          data.OutputRealData.ToString() + DELIMITER +
                          data.OutputImagData.ToString();
                    // The seventh column is present only when torque-limit support is on, which
                    // matches vCount 7; the reader falls back to 0 when the column is absent.
                    if (minfo.SupportTorqueLimit)
                    {   // 5.14.05 ;トルクリミットの影響度
                        str += DELIMITER + data.TorqueLimit.ToString();
                    }
                    sw.WriteLine(str);
                    pnt++;
                }
            }
        }
        #endregion

        #region 一時ファイル読み込み

        /// <summary>
        /// 測定実行後、測定結果データを読み込む
        /// </summary>
        /// <param name="minfo">測定情報</param>
        /// <returns>測定結果データ</returns>
        public List<MeasureResultData> ReadResultData(MeasureInfo minfo)
        {
            // 測定実行後のファイル名を決める
            string filepath;
            // Result files follow the working-file naming: _sysan{n}2.csv with n = MeasureCnt - 1
            // for normal measurements, and hpsysana_after.csv for every other type.
            if (minfo.MeasType == SysAna.MeasType.Normal)
            {
                filepath = PathEx.CombineAll(
                    ApplicationSettingsManager.Instance.DataFolder, "freqA", String.Format("_sysan{0}2.csv", minfo.MeasureCnt - 1));
            }
            else
            {
                filepath = PathEx.CombineAll(
                    ApplicationSettingsManager.Instance.DataFolder, "freqA", "hpsysana_after.csv");
            }
            // ファイルが存在しなければ、nullを返す
            if (!File.Exists(filepath))
            {
                // The missing path is written to the error log before returning, so callers must
                // handle a null result instead of an exception.
                LogManager.WriteErrorLog("File Not Found [" + filepath + "]");
                return null;
            }

            List<MeasureResultData> result = new List<MeasureResultData>();
            using (StreamReader sr = this.OpenReader(filepath, ApplicationSettingsManager.Instance.ApplicationEncoding))
            {
                // The first line is read and discarded; only the lines after it become results.
                string rData = sr.ReadLine();
                while (sr.Peek() != -1)
                {
                    // The first three columns of each row become f, og and op. A field that fails
                    // to parse becomes 0 through convertResultValue, so a damaged row yields zeros
                    // instead of an exception.
                    rData = sr.ReadLine().Trim();

                    string[] data = CsvUtils.SplitCsvValue(rData);
                    double f = this.convertResultValue(data[0]);
                    double og = this.convertResultValue(data[1]);
                    double op = this.convertResultValue(data[2]);

                    result.Add(new MeasureResultData(f, og, op));
                }
            }// using

            return result;
        }
        /// <summary>
        /// Returns only the final row of the result file. The file is chosen by minfo.MeasType, but
        /// the columns parsed depend on FileMeasKind: closed-loop values and the torque limit are
        /// read only when FileMeasKind is not Normal.
        /// </summary>
        public MeasureResultData ReadLastExtResultData(MeasureInfo minfo)
        {
            // 測定実行後のファイル名を決める
            string filepath;
            if (minfo.MeasType == SysAna.MeasType.Normal)
            {
                filepath = PathEx.CombineAll(
                    ApplicationSettingsManager.Instance.DataFolder, "freqA", String.Format("_sysan{0}2.csv", minfo.MeasureCnt - 1));
            }
            else
            {
                filepath = PathEx.CombineAll(
                    ApplicationSettingsManager.Instance.DataFolder, "freqA", "hpsysana_after.csv");
            }
            // ファイルが存在しなければ、nullを返す
            if (!File.Exists(filepath))
            {
                LogManager.WriteErrorLog("File Not Found [" + filepath + "]");
                return null;
            }

            MeasureResultData data = null;

            using (StreamReader sr = this.OpenReader(filepath, ApplicationSettingsManager.Instance.ApplicationEncoding))
            {
                string rData = string.Empty;
                // The loop keeps only the last line read, so the whole file is scanned to reach
                // its final row.
                while (sr.Peek() != -1)
                {
                    rData = sr.ReadLine().Trim();
                }
                string[] dat = CsvUtils.SplitCsvValue(rData);
                double f = this.convertResultValue(dat[0]);
                double og = this.convertResultValue(dat[1]);
                double op = this.convertResultValue(dat[2]);
                // Columns 3 and 4 are read only for the extension kind; normal files have three
                // columns, and those values become 0.
                double cg = (this.FileMeasKind == FileManager.MeasKind.Normal) ? 0 : this.convertResultValue(dat[3]);
                double cp = (this.FileMeasKind == FileManager.MeasKind.Normal) ? 0 : this.convertResultValue(dat[4]);
                bool? tl = null;
                if (this.FileMeasKind != FileManager.MeasKind.Normal)
                {   // トルクリミットの影響度
                    // A sixth field gives true for any non-zero integer and false for 0, and text
                    // that is not an integer also gives false. When there is no sixth field, the
                    // value stays null.
                    if (dat.Length > 5)
                    {
                        try
                        {
                            tl = Convert.ToBoolean(Convert.ToInt32(dat[5]));
                        }
                        catch
                        {
                            tl = false;
                        }
                    }
                }

                data = new MeasureResultData(f, og, op, cg, cp, tl);

            }// using

            return data;
        }
        #endregion

        #region ファイル読み込み

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        public void ReadFileInfo(string filepath)
        {
            // The section readers must run in this order: each one stops by consuming the header
            // line of the section after it, and ReadTemporaryFile2 uses the MeasInfo that
            // ReadTemporaryFile1 creates. Any SetupApplicationException from a reader propagates
            // after the reader has been closed.
            using (StreamReader sr = this.OpenReader(filepath, ApplicationSettingsManager.Instance.ApplicationEncoding))
            {
                int line = 0;

                this.ReadFileKbn(sr, ref line);
                this.ReadFileInfo(sr, ref line);
                this.ReadAxisInfo(sr, ref line);
                this.ReadWindowSettingsInfo(sr, ref line);
                this.ReadMeasureInfo(sr, ref line);
                this.ReadTemporaryFile1(sr, ref line);
                this.ReadTemporaryFile2(sr, ref line);
            }
        }

        /// <summary>
        /// ファイル種別情報の読み込み
        /// </summary>
        /// <param name="sr">ストリームリーダー</param>
        /// <param name="line">行数</param>
        private void ReadFileKbn(StreamReader sr, ref int line)
        {
            string sData = string.Empty;
            // The first non-blank line must be the tag for one of the two FILE_KBN values. It sets
            // FileMeasKind, which decides how ReadTemporaryFile1, ReadTemporaryFile2 and
            // SaveToBase treat the file.
            string fileNormal = "FILE_KBN:" + SystemConstant.FILE_KBN.SystemAnalysis.ToString();
            string fileExtension = "FILE_KBN:" + SystemConstant.FILE_KBN.ExtensionSystemAnalysis.ToString();
            while (sr.Peek() != -1)
            {
                sData = sr.ReadLine().Trim();
                line++;
                if (sData.Length < 1)
                {
                    continue;
                }
                string[] aData = CsvUtils.SplitCsvValue(sData);
                if (aData[0].Equals(fileNormal))
                {
                    this.FileMeasKind = (MeasKind)MeasKind.Normal;
                    return;
                }
                else if (aData[0].Equals(fileExtension))
                {
                    this.FileMeasKind = (MeasKind)MeasKind.Extension;
                    return;
                }
                // Any other first non-blank line is rejected at once with MSG_W701; no later line
                // is examined.
                throw new SetupApplicationException(
                    MessageManager.GetMessage("MSG_W701"));
            }
            // Reached when the stream holds only blank lines or is empty.
            throw new SetupApplicationException(
                MessageManager.GetMessage("MSG_W701"));
        }

        /// <summary>
        /// ファイル情報の読み込み
        /// </summary>
        /// <param name="sr">ストリームリーダー</param>
        /// <param name="line">行数</param>
        private void ReadFileInfo(StreamReader sr, ref int line)
        {
            // Null marks a key not yet seen, which lets the switch below detect duplicates; any
            // key still null is replaced with an empty string at the end.
            this.mDate = null;
            this.mSetupVer = null;
            this.mDBVer = null;

            string sData = string.Empty;
            bool isInfo = false;

            while (sr.Peek() != -1)
            {
                sData = sr.ReadLine().Trim();
                line++;
                if (sData.Length < 1)
                {
                    continue;
                }
                string[] aData = CsvUtils.SplitCsvValue(sData);
                // Before the section header is found, the first non-blank line must be [FileInfo].
                // After it, every line up to [AxisInfo] must be a known key followed by a value.
                if (isInfo)
                {
                    // The [AxisInfo] header is consumed here, so ReadAxisInfo starts directly at
                    // the axis rows.
                    if (aData[0].Equals(SECTION_AXIS_INFO))
                    {
                        break;
                    }
                    if (aData.Length < 2)
                    {
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W703", line.ToString()));
                    }

                    bool isError = false;
                    switch (aData[0])
                    {
                        // A key seen a second time sets isError and raises MSG_W704 with the line
                        // number; an unknown key raises MSG_W703 instead.
                        case KEY_DATE:
                            if (this.mDate != null) { isError = true; }
                            else { this.mDate = aData[1]; }
                            break;
                        case KEY_SETUP_VER:
                            if (this.mSetupVer != null) { isError = true; }
                            else { this.mSetupVer = aData[1]; }
                            break;
                        case KEY_DB_VER:
                            if (this.mDBVer != null) { isError = true; }
                            else { this.mDBVer = aData[1]; }
                            break;
                        default:
                            throw new SetupApplicationException(
                                MessageManager.GetMessage("MSG_W703", line.ToString()));
                    }
                    if (isError)
                    {
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W704", line.ToString()));
                    }
                }
                else
                {
                    if (!aData[0].Equals(SECTION_FILE_INFO))
                    {
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W703", line.ToString()));
                    }
                    isInfo = true;
                }
            }

            // Missing keys end up as empty strings, so SaveToBase always writes all three rows.
            if (this.mDate == null) { this.mDate = string.Empty; }
            if (this.mSetupVer == null) { this.mSetupVer = string.Empty; }
            if (this.mDBVer == null) { this.mDBVer = string.Empty; }
        }

        /// <summary>
        /// 軸情報の読み込み
        /// </summary>
        /// <param name="sr">ストリームリーダー</param>
        /// <param name="line">行数</param>
        private void ReadAxisInfo(StreamReader sr, ref int line)
        {
            // Every non-blank line before [WindowSettings] is treated as an axis row; when there
            // are several rows, the fields from the last one remain.
            while (sr.Peek() != -1)
            {
                string sData = sr.ReadLine().Trim();
                line++;
                if (sData.Length < 1)
                {
                    continue;
                }
                string[] aData = CsvUtils.SplitCsvValue(sData);
                if (aData[0].Equals(SECTION_WINDOW_SETTINGS))
                {
                    return;
                }

                // 軸番号
                if (aData[0].Length == 0)
                {
                    throw new SetupApplicationException(
                        MessageManager.GetMessage("MSG_W506"));
                }

                // 機種ID
                if (aData[2].Length != 8 || !CommonUtil.IsHexString(aData[2]))
                {
                    throw new SetupApplicationException(
                        MessageManager.GetMessage("MSG_W707", line.ToString()));
                }
                // Removes the "0x" that SaveToBase adds; Replace drops every occurrence in the
                // field, not only a leading one.
                aData[0] = aData[0].Replace(HEX_MARK, string.Empty);

                try
                {
                    // The name was escaped with Uri.EscapeDataString when saved; if unescaping
                    // throws, the raw text is kept.
                    aData[1] = Uri.UnescapeDataString(aData[1]);
                }
                catch
                {
                    // パラメータファイルが変更されている可能性がある
                }

                // The row is padded or truncated to exactly 11 fields. Missing trailing fields
                // become "". Fields 7 and 9 are defaulted to "0" when empty.
                aData = this.strsResize(aData, 11);
                // Trimming runs after resizing, so all 11 fields are trimmed. The "0" defaults
                // stop byte.Parse below from failing on blank digit counts.
                for (int i = 0; i < aData.Length; i++)
                {
                    aData[i] = aData[i].Trim();
                    if (i == 7 || i == 9)
                    {
                        if (aData[i].Length == 0)
                        {
                            aData[i] = "0";
                        }
                    }
                }

                this.mAxisNo = aData[0];
                this.mAxisName = aData[1];
                this.mAmpID = aData[2];
                this.mAmpType = aData[3];
                this.mMotType = aData[4];
                this.mSoftVer = aData[5];
                this.mModuleVer = aData[6];
                // byte.Parse accepts only 0 to 255; a larger or non-numeric count throws an
                // OverflowException or FormatException, which is not wrapped.
                this.mVar1Figure = byte.Parse(aData[7]);
                this.mVar1Unit = aData[8];
                this.mVar2Figure = byte.Parse(aData[9]);
                this.mVar2Unit = aData[10];
            }// while
        }

        /// <summary>
        /// ウィンドウ設定情報の読み込み
        /// </summary>
        /// <param name="sr">ストリームリーダー</param>
        /// <param name="line">行数</param>
        private void ReadWindowSettingsInfo(StreamReader sr, ref int line)
        {
            string sData = string.Empty;
            while (sr.Peek() != -1)
            {
                sData = sr.ReadLine().Trim();
                line++;
                if (sData.Length < 1)
                {
                    continue;
                }
                string[] aData = CsvUtils.SplitCsvValue(sData);
                // [MeasureInfo] ends this section and is consumed. Keys may appear in any order,
                // and a repeated key overwrites the earlier value.
                if (aData[0].Equals(SECTION_MEASURE_INFO))
                {
                    return;
                }
                if (aData.Length < 2)
                {
                    throw new SetupApplicationException(
                        MessageManager.GetMessage("MSG_W703", line.ToString()));
                }
                // The on/off flags are stored as integers, and any non-zero value reads as true.
                switch (aData[0].Trim())
                {
                    case KEY_WINDOW_WIDTH:
                        this.mWindowWidth = Convert.ToInt32(aData[1]);
                        break;
                    case KEY_WINDOW_HEIGHT:
                        this.mWindowHeight = Convert.ToInt32(aData[1]);
                        break;
                    case KEY_GAIN_ON:
                        this.mGainOn = Convert.ToBoolean(Convert.ToInt32(aData[1]));
                        break;
                    case KEY_GAIN_RANGE:
                        // Range is set through its property while the other keys set fields
                        // directly; the file holds the enum's byte value.
                        this.Range = (SysAna.GainRange)Convert.ToByte(aData[1]);
                        break;
                    case KEY_GAIN_OFFSET:
                        // The stored offset is ten times the enum value. Integer division
                        // truncates toward zero, so -20 gives -2 and -25 also gives -2.
                        this.mOffset = (SysAna.GainOffset)(Convert.ToSByte(aData[1]) / 10);
                        break;
                    case KEY_PHASE_ON:
                        this.mIsPhaseOn = Convert.ToBoolean(Convert.ToInt32(aData[1]));
                        break;
                    case KEY_T_CURSOR_ON:
                        this.mIstCursorOn = Convert.ToBoolean(Convert.ToInt32(aData[1]));
                        break;
                    case KEY_T1_POINT:
                        this.mtPoint1 = Convert.ToInt32(aData[1]);
                        break;
                    case KEY_T2_POINT:
                        this.mtPoint2 = Convert.ToInt32(aData[1]);
                        break;
                    default:
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W703", line.ToString()));
                }
            }
        }

        /// <summary>
        /// 測定情報の読み込み
        /// </summary>
        /// <param name="sr">ストリームリーダー</param>
        /// <param name="line">行数</param>
        private void ReadMeasureInfo(StreamReader sr, ref int line)
        {
            string sData = string.Empty ;
            string measureComment = string.Empty;
            bool isMeasInfo = false;
            bool isFirstLine = true;
            bool isMeasCtrlNum = false;
            bool isDisplayFreqRange = false;
            // The fields are reset first so values from an earlier read do not carry over; the
            // comment and mSaveDisplayFreqRange are assigned only when [TemporaryFile1] is
            // reached.
            this.mMeasDate = DateTime.MinValue;
            this.mMeasComment = string.Empty;
            this.mMeasCtrlNum = string.Empty;
            while (sr.Peek() != -1)
            {
                sData = sr.ReadLine().Trim();
                line++;
                // Blank lines are not skipped in this section: between the date and ControlNumber
                // they are added to the comment as empty lines.
                string[] aData = CsvUtils.SplitCsvValue(sData);
                if (aData[0].Equals(SECTION_TEMPORARY_FILE1))
                {
                    // The comment was written through CsvUtils.EncodeCsvValue and can span several
                    // lines; the collected lines are rejoined with NewLine and decoded once here.
                    this.mMeasComment = CsvUtils.DecodeCsvValue(measureComment);
                    this.mSaveDisplayFreqRange = isDisplayFreqRange;
                    return;
                }
                // A second ControlNumber row is rejected. A row with no value also ends as
                // MSG_W703, because the failed index is caught.
                if (aData[0].Equals(KEY_CTRL_NUM))
                {
                    if (isMeasCtrlNum)
                    {
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W703", line.ToString()));
                    }
                    try
                    {
                        this.mMeasCtrlNum = aData[1];
                        isMeasCtrlNum = true;
                    }
                    catch
                    {
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W703", line.ToString()));
                    }
                }
                else if(aData[0].Equals(KEY_DISPLAYFREQRANGE))
                {
                    if (isDisplayFreqRange)
                    {
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W703", line.ToString()));
                    }
                    // The defaults are the widest range; they are replaced only by values snapped
                    // from SysAna.ListDisplayFreqRanges.
                    double min = 0.1;
                    double max = 20000.0;
                    try
                    {
                        double cmin = Convert.ToDouble(aData[1]);
                        double cmax = Convert.ToDouble(aData[2]);

                        // Saved bounds outside 0.1 to 20000 are refused. This throw, like every
                        // failure inside the try, is caught below and raised again as MSG_W703.
                        if (cmin < 0.1 || cmax > 20000.0)
                        {
                            throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W703", line.ToString()));
                        }

                        // min becomes the last listed frequency not above cmin, and max becomes
                        // the smallest doubled frequency that is at least cmax and below 20000. If
                        // the list held 0.1, 1 and 10, a saved range of 0.5 to 15 would give min
                        // 0.1 and max 20. When no doubled value fits, max stays 20000.
                        foreach (double freq in SysAna.ListDisplayFreqRanges())
                        {
                            double c = freq;
                            if (c <= cmin)
                            {
                                min = c;
                            }
                            c *= 2;
                            if (cmax <= c && max > c)
                            {
                                max = c;
                            }
                        }

                        // A range that collapses, where min is not below max, is rejected instead
                        // of stored.
                        if(min < max)
                        {
                            isDisplayFreqRange = true;
                        }
                        else
                        {
                            throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W703", line.ToString()));
                        }
                    }
                    catch
                    {
                        throw new SetupApplicationException(
                        MessageManager.GetMessage("MSG_W703", line.ToString()));
                    }

                    this.mDisplayFreqMin = min;
                    this.mDisplayFreqMax = max;
                }
                else if (!isMeasCtrlNum)
                {
                    // Lines other than the two keys are used only until ControlNumber appears. The
                    // first such line is the measurement date and the rest are comment lines;
                    // after ControlNumber they are ignored.
                    if (!isMeasInfo)
                    {
                        try
                        {
                            // DateTime.Parse reads the first field with the current culture, which
                            // matches the culture-dependent ToString used when saving. A failed
                            // parse leaves DateTime.MinValue.
                            this.mMeasDate = DateTime.Parse(aData[0]);
                        }
                        catch
                        {
                            // パラメータファイルが変更されている可能性がある
                        }
                        isMeasInfo = true;
                    }
                    else
                    {
                        // Comment lines are joined with NewLine, and the first one gets no leading
                        // line break.
                        measureComment += (!isFirstLine) ? Environment.NewLine : string.Empty;
                        measureComment += sData;
                        isFirstLine = false;
                    }
                }
            }
        }

        /// <summary>
        /// 一時ファイル1の読み込み
        /// </summary>
        /// <param name="sr">ストリームリーダー</param>
        /// <param name="line">行数</param>
        private void ReadTemporaryFile1(StreamReader sr, ref int line)
        {
            // Dispatches on FileMeasKind from the FILE_KBN line, not on any MeasType stored in the
            // block.
            if (this.FileMeasKind == MeasKind.Normal)
            {
                this.ReadNormalTempFile1(sr, ref line);
                return;
            }
            this.ReadExtensionTempFile1(sr, ref line);
        }

        /// <summary>
        /// 一時ファイル1(標準設定測定)の読み込み
        /// </summary>
        /// <param name="sr">ストリームリーダー</param>
        /// <param name="line">行数</param>
        private void ReadNormalTempFile1(StreamReader sr, ref int line)
        {
			// Assigning a new MeasureInfo through the property also resets the torque counters
			// that the data loop below adds to. The header lines are read at fixed positions with
			// no blank-line skipping, in the order WriteToNormalTemporaryFile1 produced them.
			this.MeasInfo = new MeasureInfo();
			string[] aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.SamplingCycle = Convert.ToDouble(aData[0]);
			aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
			this.MeasInfo.Torque = Convert.ToDecimal(aData[0]);
			aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
			// The decimal frequency goes back to a hex string of at least two digits: 26 becomes
			// "1A" and 5 becomes "05".
			this.MeasInfo.Frequency = Convert.ToInt32(aData[0]).ToString("X2");

			// Exactly six rows are taken as loop parameters, and only their first column is used.
			for(int i = 0; i < NUM_NORMALLOOPPARAM; i++)
			{
				aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
                line++;
				this.MeasInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(Convert.ToDecimal(aData[0])));
			}

			aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
			this.MeasInfo.SW[0] = Convert.ToInt32(aData[0]);
			this.MeasInfo.SW[1] = Convert.ToInt32(aData[1]);
			this.MeasInfo.SW[2] = Convert.ToInt32(aData[2]);
			aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
			this.MeasInfo.SW[3] = Convert.ToInt32(aData[0]);
			this.MeasInfo.SW[4] = Convert.ToInt32(aData[1]);
			this.MeasInfo.SW[5] = Convert.ToInt32(aData[2]);

            // Skips the all-zero row written after the SW rows.
            sr.ReadLine();
            line++;

			// Only one data block is rebuilt, however many blocks were written. Its trigger row
			// comes first, then the buffering-point count.
			MeasureNormalData data = new MeasureNormalData();
			aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
			data.Trigger = Convert.ToInt16(aData[0]);
			aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
			this.MeasInfo.NormalBufferingPoint = Convert.ToInt32(aData[0]);

			data.MeasureData1.Clear();
			data.MeasureData2.Clear();

			while (sr.Peek() != -1)
			{
				string sData = sr.ReadLine().Trim();
                line++;
				if (sData.Length < 1)
				{
					continue;
				}
				aData = CsvUtils.SplitCsvValue(sData);
				if (aData[0].Equals(SECTION_TEMPORARY_FILE2))
				{
					break;
				}
				// Rows whose index is at or beyond NormalBufferingPoint are read but not kept.
				// Kept values are stored as eight-digit hex strings, so 1 becomes "00000001" and
				// -1 becomes "FFFFFFFF".
				int index = Convert.ToInt32(aData[0]);
				if (index < this.MeasInfo.NormalBufferingPoint)
				{
					int wrk = Convert.ToInt32(aData[1]);
					int trq = Convert.ToInt32(aData[2]);

					data.MeasureData1.Add(wrk.ToString("X8"));
                    data.MeasureData2.Add(trq.ToString("X8"));

                    // The third column is added as read, so the torque count grows by that
                    // column's integer value.
                    this.iTorqueRmtCnt += trq;
				}
                // The total is set to the buffering-point count on each non-blank row; with no
                // data rows it stays at 1 from the reset.
                this.iTorqueRmtTotal = this.MeasInfo.NormalBufferingPoint;
			}
			this.MeasInfo.MeasureNormalData.Add(data);
		}

        /// <summary>
        /// 一時ファイル1(拡張設定測定)の読み込み
        /// </summary>
        /// <param name="sr">ストリームリーダー</param>
        /// <param name="line">行数</param>
        private void ReadExtensionTempFile1(StreamReader sr, ref int line)
        {
            // Reads twelve header rows, fifty loop-parameter rows and two SW rows at fixed
            // positions, taking only the leading fields of each padded row.
            this.MeasInfo = new MeasureInfo();
            string[] aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.SamplingCycle = Convert.ToDouble(aData[0]);        // サンプリング周期
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.Torque = Convert.ToDecimal(aData[0]);              // *            ;TRQレベル
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.MeasType = (SysAna.MeasType)Convert.ToByte(aData[0]);       // -            ;測定種別
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.VelocityCommandAmplitude = Convert.ToDecimal(aData[0]);     // r/min        ;速度指令振幅
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.VelocityCommandOffset = Convert.ToDecimal(aData[0]);        // r/min        ;速度指令オフセット
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.CurrentCommandValue = Convert.ToDecimal(aData[0]);          // %            ;累計トルク指令値
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.LimitUpperFrequency = Convert.ToDecimal(aData[0]);          // Hz           ;測定周波数上限値
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.LimitLowerFrequency = Convert.ToDecimal(aData[0]);          // Hz           ;測定周波数下限値
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.DeltaLogIndex = Convert.ToByte(aData[0], 16);               // -            ;刻み比指数
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.PreventionMisalignment = Convert.ToInt32(aData[0]) == 0 ? false : true;     // -            ;位相ズレ防止機能
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.DeviationCounterOverflow = Convert.ToDecimal(aData[0]);     // pulse        ;偏差カウンタオーバーフロー量
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.DeviationWarningLevel = Convert.ToDecimal(aData[0]);        // pulse        ;過大偏差警告レベル

            // Exactly NUM_EXTLOOPPARAM rows are read, padding rows included, so the list ends with
            // 50 entries. Each entry is built from the value text, kind byte, group address and
            // data type.
            for (int i = 0; i < NUM_EXTLOOPPARAM; i++)//制御ループパラメータ
            {
                aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
                line++;
                this.MeasInfo.OpeLoopParameter.Add(new InfoCtrlLoopParam(aData[0],(InfoCtrlLoopParam.MonKind)(int)Convert.ToByte(aData[1]),Convert.ToInt32(aData[2]),Convert.ToByte(aData[3])));
            }
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.SW[0] = Convert.ToInt32(aData[0]);
            this.MeasInfo.SW[1] = Convert.ToInt32(aData[1]);
            this.MeasInfo.SW[2] = Convert.ToInt32(aData[2]);
            aData = CsvUtils.SplitCsvValue(sr.ReadLine().Trim());
            line++;
            this.MeasInfo.SW[3] = Convert.ToInt32(aData[0]);
            this.MeasInfo.SW[4] = Convert.ToInt32(aData[1]);
            this.MeasInfo.SW[5] = Convert.ToInt32(aData[2]);

            // Skips the zero row, the trigger row and the point-count row, so the trigger is not
            // restored from the file.
            sr.ReadLine();
            line++;
            sr.ReadLine();
            line++;
            sr.ReadLine();
            line++;

            List<MeasureExtPointData> datas = this.MeasInfo.MeasExtData.MeasureData;
            datas.Clear();
            while (sr.Peek() != -1)
            {
                string sData = sr.ReadLine().Trim();
                line++;
                if (sData.Length < 1)
                {
                    continue;
                }
                aData = CsvUtils.SplitCsvValue(sData);
                if (aData[0].Equals(SECTION_TEMPORARY_FILE2))
                {
                    return;
                }
                // Column 0, the point number, is ignored; columns 1 to 5 give the frequency and
                // the input and output real and imaginary parts.
                decimal freq = Convert.ToDecimal(aData[1]);
                decimal ir = Convert.ToDecimal(aData[2]);
                decimal ii = Convert.ToDecimal(aData[3]);
                decimal or = Convert.ToDecimal(aData[4]);
                decimal oi = Convert.ToDecimal(aData[5]);
                decimal tl = new decimal(0);
                // A seventh field is present only when torque-limit data was saved; when it is
                // missing or does not parse, tl stays 0.
                try
                {   // トルクリミットの影響度
                    tl = Convert.ToDecimal(aData[6]);
                }
                catch
                {
                    // パラメータファイルが変更されている可能性がある
                }
                MeasureExtPointData pdata = new MeasureExtPointData(freq, ir, ii, or, oi, tl);

                datas.Add(pdata);
            }
        }

        /// <summary>
        /// 一時ファイル2の読み込み
        /// </summary>
        /// <param name="sr">ストリームリーダー</param>
        /// <param name="line">行数</param>
        private void ReadTemporaryFile2(StreamReader sr, ref int line)
        {
            string sData = string.Empty;
            string[] aData = null;

            // 標準設定測定は、実際のデータ数を記録しているため、Skip
            if (this.FileMeasKind == MeasKind.Normal)
            {
                // Discards the count row that SaveToTemporaryFile2 writes for normal files;
                // extension files have no such row.
                sData = sr.ReadLine();
            }

            // MeasInfo must already exist, which ReadTemporaryFile1 ensures by creating it;
            // earlier results are cleared first.
            MeasInfo.ResultData.Clear();

            bool chkTL = false;

            while (sr.Peek() != -1)
            {
                sData = sr.ReadLine().Trim();
                line++;
                if (sData.Length < 1)
                {
                    continue;
                }
                aData = CsvUtils.SplitCsvValue(sData);
                // Each row is resized to six fields so that normal rows (three fields) and
                // extension rows without torque data (five fields) can be indexed; the missing
                // fields become empty strings.
                aData = this.strsResize(aData, 6);
                double freq = Convert.ToDouble(aData[0]);
                double og = Convert.ToDouble(aData[1]);
                double op = Convert.ToDouble(aData[2]);
                double cg = (this.FileMeasKind == MeasKind.Normal) ? 0 : Convert.ToDouble(aData[3]);
                double cp = (this.FileMeasKind == MeasKind.Normal) ? 0 : Convert.ToDouble(aData[4]);
                bool? tl = null;
                if (this.FileMeasKind != MeasKind.Normal)
                {   // トルクリミット有無
                    // chkTL records whether any row carried a torque-limit field. A non-integer
                    // value still counts as present but reads as false.
                    if (!string.IsNullOrEmpty(aData[5]))
                    {
                        chkTL = true;
                        try
                        {
                            tl = Convert.ToBoolean(Convert.ToInt32(aData[5]));
                        }
                        catch
                        {
                            tl = false;
                        }
                    }
                }
                MeasInfo.ResultData.Add(new MeasureResultData(freq, og, op, cg, cp, tl));
            }
            bool supportHighAccuracySysAnaTorqueLimit = ApplicationSettingsManager.Instance.SupportHighAccuracySysAnaTorqueLimit;
            // Torque-limit support is turned on only when the application setting allows it and at
            // least one row held the field.
            MeasInfo.SupportTorqueLimit = (supportHighAccuracySysAnaTorqueLimit) ? chkTL : false;
        }
        #endregion

        #region 保存

        /// <summary>
        /// ファイル保存
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        public void Save(string filepath, int measure_cnt)
        {
            // 一時ファイル再作成
            this.CreateTemporaryFile(this.MeasInfo);

            // The working file was regenerated just before this, so the [TemporaryFile1] block
            // copies the current MeasInfo; that call also recomputes the torque counters.
            using (StreamWriter sw = this.OpenWriter(filepath, ApplicationSettingsManager.Instance.ApplicationEncoding))
            {
                this.SaveToBase(sw);

                sw.WriteLine(SECTION_TEMPORARY_FILE1);
                // For normal measurements the copied file is _sysan{measure_cnt}1.csv.
                // SaveFreqResTuning passes MeasureCnt - 1, the same number
                // CreateNormalTemporaryFile used. Other types copy hpsysana_before.csv.
                string measureFile = PathEx.CombineAll(
                    ApplicationSettingsManager.Instance.DataFolder, "freqA", String.Format("_sysan{0}1.csv", measure_cnt));
                if (this.MeasInfo.MeasType != SysAna.MeasType.Normal)
                {
                    measureFile = PathEx.CombineAll(
                        ApplicationSettingsManager.Instance.DataFolder, "freqA", "hpsysana_before.csv");
                }
                using (StreamReader sr = this.OpenReader(measureFile, ApplicationSettingsManager.Instance.ApplicationEncoding))
                {
                    // Each line is split and rebuilt by CsvUtils instead of being copied verbatim.
                    // CreateCsvLine gets true only for a line whose first field is
                    // [TemporaryFile2].
                    while (sr.Peek() != -1)
                    {
                        string srStr = sr.ReadLine().Trim();
                        string[] splStrArr = CsvUtils.SplitCsvValue(srStr);
                        int mode = (splStrArr[0].Equals(SECTION_TEMPORARY_FILE2)) ? 1 : 0;

                        // 高速応答解析の数値が切れないために、カンマ，囲み文字を付加
                        string newCsvStr = CsvUtils.CreateCsvLine((mode == 1) ? true : false, splStrArr);
                        sw.WriteLine(newCsvStr);
                    }
                }

                // The result section follows the copied block, so a reader that reaches
                // [TemporaryFile2] goes straight on into the result rows.
                this.SaveToTemporaryFile2(sw);
            }// using
        }

        /// <summary>
        /// ベースファイルの書き込み
        /// </summary>
        /// <param name="sw">ストリームライト</param>
        private void SaveToBase(StreamWriter sw)
        {
            // The FILE_KBN tag comes from FileMeasKind, while the copied block and the results
            // follow MeasInfo.MeasType; the reader chooses its layout from this tag.
            string fileKbn = (this.FileMeasKind == MeasKind.Extension) ?
                SystemConstant.FILE_KBN.ExtensionSystemAnalysis.ToString() : SystemConstant.FILE_KBN.SystemAnalysis.ToString();
            sw.WriteLine("FILE_KBN:" + fileKbn);

            sw.WriteLine(SECTION_FILE_INFO);
            string strBuff = string.Empty;
            // Each key row is a two-field CSV line; ReadFileInfo needs at least two fields and
            // rejects unknown keys.
            strBuff = CsvUtils.CreateCsvLine(true, new string[] { KEY_DATE, this.mDate });
            sw.WriteLine(strBuff);
            strBuff = CsvUtils.CreateCsvLine(true, new string[] { KEY_SETUP_VER, this.mSetupVer });
            sw.WriteLine(strBuff);
            strBuff = CsvUtils.CreateCsvLine(true, new string[] { KEY_DB_VER, this.mDBVer });
            sw.WriteLine(strBuff);

            sw.WriteLine(SECTION_AXIS_INFO);
            // A single axis row of eleven fields, in the order ReadAxisInfo assigns them. The axis
            // number gets the "0x" prefix, and a null name is written as empty.
            strBuff = CsvUtils.CreateCsvLine(new List<string> { 
                HEX_MARK + this.mAxisNo, Uri.EscapeDataString(this.mAxisName ?? string.Empty), this.mAmpID, this.mAmpType, this.mMotType, this.mSoftVer,
                this.mModuleVer, this.mVar1Figure.ToString(), this.mVar1Unit, this.mVar2Figure.ToString(), this.mVar2Unit }.ToArray());
            sw.WriteLine(strBuff);

            // [WindowSettings]
            sw.WriteLine(SECTION_WINDOW_SETTINGS);
            strBuff = CsvUtils.CreateCsvLine(true, new string[] { KEY_WINDOW_WIDTH, this.mWindowWidth.ToString() });
            sw.WriteLine(strBuff);
            strBuff = CsvUtils.CreateCsvLine(true, new string[] { KEY_WINDOW_HEIGHT, this.mWindowHeight.ToString() });
            sw.WriteLine(strBuff);
            // Booleans are written as 1 or 0, and the reader turns them back with
            // Convert.ToBoolean.
            int iGainOn = Convert.ToInt32(this.mGainOn);
            strBuff = CsvUtils.CreateCsvLine(true, new string[] { KEY_GAIN_ON, iGainOn.ToString() });
            sw.WriteLine(strBuff);
            int iRange = (byte)this.Range;
            strBuff = CsvUtils.CreateCsvLine(true, new string[] { KEY_GAIN_RANGE, iRange.ToString() });
            sw.WriteLine(strBuff);
            // The offset is multiplied by ten for the file, and ReadWindowSettingsInfo divides it
            // back.
            int iOffset = (sbyte)this.mOffset * 10;
            strBuff = CsvUtils.CreateCsvLine(true, new string[] { KEY_GAIN_OFFSET, iOffset.ToString() });
            sw.WriteLine(strBuff);
            int iPhaseOn = Convert.ToInt32(this.mIsPhaseOn);
            strBuff = CsvUtils.CreateCsvLine(true, new string[] { KEY_PHASE_ON, iPhaseOn.ToString() });
            sw.WriteLine(strBuff);
            int itCursorOn = Convert.ToInt32(this.mIstCursorOn);
            strBuff = CsvUtils.CreateCsvLine(true, new string[] { KEY_T_CURSOR_ON, itCursorOn.ToString() });
            sw.WriteLine(strBuff);
            strBuff = CsvUtils.CreateCsvLine(true, new string[] { KEY_T1_POINT, this.mtPoint1.ToString() });
            sw.WriteLine(strBuff);
            strBuff = CsvUtils.CreateCsvLine(true, new string[] { KEY_T2_POINT, this.mtPoint2.ToString() });
            sw.WriteLine(strBuff);
            sw.WriteLine(SECTION_MEASURE_INFO);
            // [MeasureInfo]
            sw.WriteLine(CsvUtils.EncodeCsvValue(this.mMeasDate.ToString()));
            sw.WriteLine(CsvUtils.EncodeCsvValue(this.mMeasComment));
            // ControlNumber is always written, so a reread file always has the key that ends the
            // comment lines.
            sw.WriteLine(CsvUtils.CreateCsvLine(true, new string[] { KEY_CTRL_NUM, this.mMeasCtrlNum }));
            // The DisplayFreqRange row is optional; without it, the reader leaves the flag false
            // and leaves the min and max fields as they were.
            if (this.mSaveDisplayFreqRange)
            {
                sw.WriteLine(CsvUtils.CreateCsvLine(true, new string[] { KEY_DISPLAYFREQRANGE, this.mDisplayFreqMin.ToString(), this.mDisplayFreqMax.ToString() }));
            }
        }

        /// <summary>
        /// 一時ファイル2の書き込み
        /// </summary>
        /// <param name="sw">ストリームライト</param>
        private void SaveToTemporaryFile2(StreamWriter sw)
        {
            sw.WriteLine(SECTION_TEMPORARY_FILE2);

            // Normal results start with a count row (count,0,0) that ReadTemporaryFile2 skips;
            // extension results have no such row.
            if (this.MeasInfo.MeasType == SysAna.MeasType.Normal)
            {
                string[] aData = new string[3];
                aData[0] = MeasInfo.ResultData.Count.ToString();
                aData[1] = "0";
                aData[2] = "0";
                sw.WriteLine(CsvUtils.CreateCsvLine(false, aData));
                foreach (MeasureResultData data in MeasInfo.ResultData)
                {
                    aData[0] = data.Frequency.ToString();
                    aData[1] = data.OpenGain.ToString();
                    aData[2] = data.OpenPhase.ToString();
                    sw.WriteLine(CsvUtils.CreateCsvLine(false, aData));
                }
            }
            else
            {
                foreach (MeasureResultData data in MeasInfo.ResultData)
                {
                    // Each extension row holds five values, plus a sixth 0/1 torque-limit column
                    // when SupportTorqueLimit is on; a null limit is written as 0.
                    List<string> aData = new List<string>();
                    aData.Add(data.Frequency.ToString());
                    aData.Add(data.OpenGain.ToString());
                    aData.Add(data.OpenPhase.ToString());
                    aData.Add(data.CloseGain.ToString());
                    aData.Add(data.ClosePhase.ToString());

                    if (MeasInfo.SupportTorqueLimit)
                    {   //トルクリミット有無
                        int hlf = (data.TorqueLimit != null) ? Convert.ToInt32(data.TorqueLimit.Value) : 0;
                        aData.Add(hlf.ToString());
                    }

                    sw.WriteLine(CsvUtils.CreateCsvLine(false, aData.ToArray()));
                }
            }
        }

        /// <summary>
        /// 共振同調データを出力ファイルフォーマットに保存
        /// </summary>
        /// <param name="filePath">保存先のファイルのパス</param>
        /// <param name="mInfo">測定情報</param>
        public void SaveFreqResTuning(string filePath, MeasureInfo mInfo)
        {
            // Assigning the clone through MeasInfo recomputes the torque counters. The count
            // passed to Save is MeasureCnt - 1, so the copied working file is the one
            // CreateNormalTemporaryFile has just written.
            this.MeasInfo = mInfo.Clone();
            this.Save(filePath, MeasInfo.MeasureCnt - 1);
        }
        #endregion

        #region WriterとReader
        /// <summary>
        /// ストリームライト
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="enc">エンコード</param>
        /// <returns>ストリームライト</returns>
        private StreamWriter OpenWriter(string path, Encoding enc)
        {
            // The freqA folder under DataFolder is created whatever path is given, and the target
            // file is overwritten, not appended to.
            string dir = Path.Combine(ApplicationSettingsManager.Instance.DataFolder, "freqA");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            return new StreamWriter(path, false, enc);
        }

        /// <summary>
        /// ストリームリーダー
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="enc">エンコード</param>
        /// <returns>ストリームリーダー</returns>
        private StreamReader OpenReader(string path, Encoding enc)
        {
            // StreamReader throws FileNotFoundException for a missing path; only the two result
            // readers check that the file exists first.
            return new StreamReader(path, enc);
        }
        #endregion
        #endregion

        #region private method
        /// <summary>
        /// MeasureInfoが変更された場合に再解析
        /// </summary>
        private void reparseMeasInfo()
        {
            // Uses the same rule as WriteToNormalTemporaryFile1: the count sums the last character
            // of each point's binary form and the total is the buffering-point count. With no
            // normal data the rate is 0 of 1.
            this.iTorqueRmtCnt = 0;
            this.iTorqueRmtTotal = 1;

            foreach (MeasureNormalData data in measInfo.MeasureNormalData)
            {
                this.iTorqueRmtTotal = measInfo.NormalBufferingPoint;
                for (int pnt = 0; pnt < measInfo.NormalBufferingPoint; pnt++)
                {
                    string bin = ConvertUtil.ToBinary(data.MeasureData2[pnt]);
                    string strBuff = bin.Substring(bin.Length - 1);
                    this.iTorqueRmtCnt += Convert.ToInt32(strBuff);
                }
            }
        }

        /// <summary>
        /// nullを空文字に置き換える
        /// </summary>
        /// <param name="obj">object type</param>
        /// <returns>string type</returns>
        private string NullEmpty(object obj)
        {
            // Returns an empty string for null and otherwise the value's ToString, so a string
            // comes back unchanged.
            if (obj == null)
            {
                return string.Empty;
            }
            return obj.ToString();
        }

        /// <summary>
        /// 配列の数を指定数になるように調整する
        /// </summary>
        /// <param name="strs">配列データ</param>
        /// <param name="enableCnt">配列の有効数</param>
        /// <returns>調整した配列データ</returns>
        private string[] strsResize(string[] strs , int enableCnt)
        {
            // Only arrays of a different length are copied; an array of the requested length is
            // returned as it is, so its entries can still be null. For example, three fields
            // resized to 6 gives the three plus three empty strings, and twelve fields resized to
            // 11 drops the last one.
            if (enableCnt != strs.Length)
            {
                Array.Resize(ref strs, enableCnt);
                for (int i = 0; i < enableCnt; i++)
                {
                    strs[i] = NullEmpty(strs[i]);
                }
            }
            return strs;
        }

        /// <summary>
        /// 測定結果値の変換
        /// </summary>
        /// <param name="value">数値データ</param>
        /// <returns>変換した値</returns>
        private double convertResultValue(string value)
        {
            double ret = 0;
            try
            {
                // Any parse failure, including non-numeric text, gives 0 instead of an exception.
                ret = Convert.ToDouble(value);
            }
            catch
            {
                // パラメータファイルが変更されている可能性がある
            }

            return ret;
        }

        /// <summary>
        /// 追加ダミー文字列生成
        /// </summary>
        /// <param name="basestr">基本文字列</param>
        /// <param name="cnt">追加数</param>
        /// <returns>追加した文字列</returns>
        private string addDmyStr(string basestr, int cnt)
        {
            string str = basestr;
            // Appends cnt copies of ",0": addDmyStr("5", 3) gives "5,0,0,0", and a cnt of 0 or
            // less returns the text unchanged.
            for(int i = 0; i < cnt; i ++)
            {
                str += DELIMITER + "0";
            }
            return str;
        }
        #endregion
    }
}
