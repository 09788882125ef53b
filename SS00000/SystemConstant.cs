/*
 * Holds the application-wide constants, enums and static lookups for data files, modules and
 * results. The static constructor sets the culture to invariant, fills FILE_NAME from the
 * ResourceFileNames resource through ReloadStaticFields, builds DATA_FOLDER, and derives
 * SafetyFunctionVersion from the entry assembly's version. FILE_EXT and FILE_NAME are both indexed
 * by the integer value of FILE_KBN. ModuleNames must be assigned before GetModuleName is called,
 * because the dictionary starts out null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000.Properties;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
namespace CalvaVik.SetupSystem.SS00000
{
	/// <summary>
	/// システムコンスタント定義
	/// AMP_007_0100
	/// </summary>
	public class SystemConstant
	{
		/// <summary>
		/// データファイルの区分
		/// </summary>
		public enum FILE_KBN
		{
			/// <summary>
			/// Values run 0 to 24 without gaps; FILE_EXT and FILE_NAME are indexed by these values,
			/// so new members must be appended and the arrays extended to match.
			/// </summary>
			All = 0,
			Project = 1,
			Motor = 2,
			Parameter = 3,
			Monitor = 4,
			OperationTrace = 5,
			SystemAnalysis = 6,
			OperationScroll = 7,
			ProgramMacro = 8,
			ParameterCSV = 9,
			PositioningOperation = 10,
			DFT = 11,
			DriveRecorder = 12,
			TuningCondition = 13,
			RS1Parameter = 14,
			ParameterCompareResult = 15,
			SnapShot = 16,
			OperationTraceBinary = 17,
			SystemAnalysisBinary = 18,
			DriveRecorderBinary = 19,
			PointData = 20,
			StatusHistory = 21,
			PointDataOutputText = 22,
			ExtensionSystemAnalysis = 23,
			FLASH = 24,
		}
		public const byte MaxAxisCount = 15;
		public const byte MinAxisNo = 1;
		/// <summary>
		/// Axis numbers are one-based, so valid numbers run from 1 to 15.
		/// </summary>
		public const byte MaxAxisNo = MaxAxisCount;
		public const string UNKNOWN_VALUE = "(Unknown)";
		public const string OVER_VALUE = "(Over)";
		public const string HEX_VALUE = "(HEX)";
		public const string DEC_VALUE = "(DEC)";
		public const string FILE_KBN_NAME = "FILE_KBN:";
		public const string DATA_FOLDER_NAME = "DATA";
		#region 変更禁止
		// ご注意
		//
		// フォルダを変更するとバッチインストーラーがアップグレードできなくなります
		//
		// 以下フォルダは、「Documents and Settings」および「ユーザー」フォルダ配下を想定しています
		//
		private const string APPLICATION_DATA = "Application Data";
		/// <summary>
		/// トレーサ［.trace］ファイルを示す文字列
		/// </summary>
		public const string DATAKIND_TRACE = "trace";
		/// <summary>
		/// システム解析［.sysana］ファイルを示す文字列
		/// </summary>
		public const string DATAKIND_SYSANA = "sysana";
		/// <summary>
		/// ドライブレコーダ［.rec］ファイルを示す文字列
		/// </summary>
		public const string DATAKIND_RECORDER = "recorder";

		public const string PARAMETERLEVEL_CODE_MOTOR = "200";
		public const string PARAMETERLEVEL_CODE_RESERVE = "0000";
		public const string PARAMETERLEVEL_NAME_RESERVE = "RESERVE DATA";

		public const string NothingAlarmCode = "00";
		#endregion

		#region 文字列フォーマット
		/// <summary>
		/// string.Format(UnitFormat, "rpm") gives "[rpm]".
		/// </summary>
		public const string UnitFormat = "["+"{0}"+"]";
		public const string RangeFormat = "{0}" +" - "+"{1}";
		/// <summary>
		/// string.Format(EncloseRangeFormat, 0, 100) gives "(0 - 100)", while RangeFormat alone
		/// gives "0 - 100".
		/// </summary>
		public const string EncloseRangeFormat = "("+ RangeFormat + ")";
		#endregion

		#region 表記
		public const string NothingUnit = "-";
		#endregion

		#region カルチャー（static読込順序の都合により、一番上に。）
		private static CultureInfo m_cultureInfo = null;
		#endregion

		public static CultureInfo ApplicationCulture
		{
			get
			{
				// While no culture has been set, or after null is assigned, the current thread's
				// UI culture is used. FILE_NAME is not refreshed on its own when this changes, so
				// call ReloadStaticFields after setting it.
				return (m_cultureInfo != null) ? m_cultureInfo : System.Threading.Thread.CurrentThread.CurrentUICulture;
			}
			set
			{
				m_cultureInfo = value;
			}
		}

		#region プロパティ
		/// <summary>
		/// Entries follow FILE_KBN order and carry no leading dot. "*" stands for All, and several
		/// kinds share "csv", "txt" or "bin".
		/// </summary>
		public static readonly string[] FILE_EXT = { 
			"*",				// FILE_KBN.All     ,
			"prj",				// FILE_KBN.Project    , 
			"mt1",				// FILE_KBN.Motor	    , 
			"ap1",				// FILE_KBN.Parameter	    , 
			"mnt",				// FILE_KBN.Monitor	    , 
			"csv",				// FILE_KBN.OperationTrace  ,
			"csv",				// FILE_KBN.SystemAnalysis , 
			"csv",				// FILE_KBN.OperationScroll,
			"mcr",				// FILE_KBN.ProgramMacro, 
			"csv",				// FILE_KBN.ParameterCSV,
			"csv",				// FILE_KBN.PositioningOperation,
			"csv",				// FILE_KBN.DFT,
			"csv",				// FILE_KBN.DriveRecorder,
			"csv",				// FILE_KBN.TuningCondition,
			"ap0",				// FILE_KBN.RS1Parameter,
			"txt",				// FILE_KBN.ParameterCompareResult,
			"txt",				// FILE_KBN.SnapShot,
			"bin",				// FILE_KBN.OperationTraceBinary,
			"bin",				// FILE_KBN.SystemAnalysisBinary,
			"bin",				// FILE_KBN.DriveRecorderBinary,
			"csv",				// FILE_KBN.PointData,
			"txt",				// FILE_KBN.StatusHistory,
			"txt",				// FILE_KBN.PointDataOutputText,
			"csv",				// FILE_KBN.ExtensionSystemAnalysis
			"fls",				// FILE_KBN.FLASH
		};

		/// <summary>
		/// The static constructor allocates one slot for each FILE_KBN name. ReloadStaticFields
		/// fills the slots and never leaves one null.
		/// </summary>
		public static readonly string[] FILE_NAME = null;

		public static readonly string DATA_FOLDER = null;					// DATAフォルダ（全体の場所）
		/// <summary>
		/// Static initializers run before the static constructor body, so both folder names are
		/// already loaded when DATA_FOLDER is built.
		/// </summary>
		private static readonly string APP_DATA_FOLDER = ResourceSpceificCustomer.SS00000_01;
		private static readonly string APP_DATA_NAME_FOLDER = ResourceSpceificCustomer.SS00000_02;
		/// <summary>
		/// ボードのファームウエアの安全機能対応バージョン文字列
		/// </summary>
		public static readonly string SafetyFunctionVersion = null;

		// モジュールの名称
		private static Dictionary<Module_Type, string> mModuleNames = null;
		/// <summary>
		/// モジュール名称
		/// </summary>
		public static Dictionary<Module_Type, string> ModuleNames
		{
			// The property is write-only; names are read back through GetModuleName.
			set { mModuleNames = value; }
		}
		#endregion

		static SystemConstant()
		{
			// The culture must be set before ReloadStaticFields runs, because each file name is
			// looked up with ApplicationCulture.
			ApplicationCulture = CultureInfo.InvariantCulture;
			//Propertyの値をレゾースから読み込む
			FILE_NAME = new string[System.Enum.GetNames(typeof(FILE_KBN)).Length];
			// FILE_NAME has to be allocated before this call, since the loop runs over its length.
			ReloadStaticFields();

			string my = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			if (my != null)
			{
				// Gives <ApplicationData>\<SS00000_01>\<SS00000_02>, built from the two resource
				// strings.
				DATA_FOLDER = Path.Combine(Path.Combine(my, APP_DATA_FOLDER), APP_DATA_NAME_FOLDER);
			}
			else
			{
				DATA_FOLDER = Application.StartupPath;
			}

			// 32000名の部分を特定する
			string unit32000 = "000";
			// When there is no entry assembly, unit32000 keeps "000".
			System.Reflection.Assembly ent = System.Reflection.Assembly.GetEntryAssembly();
			if (ent != null)
			{
				Version v = ent.GetName().Version;
				// The minor version is padded to three digits, so 5 gives "005" and 170 gives
				// "170". The following Substring keeps the last three characters, so 1234 would
				// become "234".
				unit32000 = v.Minor.ToString("D3");
			}
			// 32000名を170, 171という形式に変換して、システム定数に設定する。
			SafetyFunctionVersion = unit32000.Substring(unit32000.Length - 3, 3);
		}
		public static void ReloadStaticFields()
		{
			// Each enum name is used as the resource key, so FILE_KBN.Project looks up "Project".
			// A key missing from the resource is stored as an empty string.
			for (int i = 0; i != FILE_NAME.Length; ++i)
			{
				FILE_KBN key = (FILE_KBN)(i);
				FILE_NAME[i] = ResourceFileNames.ResourceManager.GetString(key.ToString(), ApplicationCulture);
				if (FILE_NAME[i] == null)
				{
					FILE_NAME[i] = string.Empty;
				}
			}
		}

		#region メソッド
		/// <summary>
		/// モジュール名称を取得する
		/// </summary>
		/// <param name="type">取得するモジュールの種類</param>
		/// <returns>モジュール名称</returns>
		public static string GetModuleName(Module_Type type)
		{
			// Throws if ModuleNames was never assigned. A type with no entry returns an empty
			// string.
			if (mModuleNames.ContainsKey(type))
			{
				return mModuleNames[type];
			}
			return string.Empty;
		}

		/// <summary>
		/// データファイル識別子の取得
		/// </summary>
		/// <param name="fileType">ファイル種別</param>
		/// <returns>データファイル識別子</returns>
		public static string GetDataFileIdentifier(FILE_KBN fileType)
		{
			string identifier = string.Empty;

			// Only the three binary kinds map to the short kind strings. Every other kind falls to
			// the default branch.
			switch (fileType)
			{
				case FILE_KBN.DriveRecorderBinary:
					{
						identifier = DATAKIND_RECORDER;
						break;
					}
				case FILE_KBN.OperationTraceBinary:
					{
						identifier = DATAKIND_TRACE;
						break;
					}
				case FILE_KBN.SystemAnalysisBinary:
					{
						identifier = DATAKIND_SYSANA;
						break;
					}
				default:
					{
						// The enum name is appended, so FILE_KBN.Project gives "FILE_KBN:Project".
						identifier = FILE_KBN_NAME + fileType;
						break;
					}
			}
			return identifier;
		}

		/// <summary>
		/// データファイル拡張子の取得
		/// </summary>
		/// <param name="fileType">ファイル種別</param>
		/// <returns>データファイル拡張子</returns>
		public static string GetDataFileExtension(FILE_KBN fileType)
		{
			// There is no range check, so a value cast outside 0 to 24 throws
			// IndexOutOfRangeException. FILE_KBN.Motor returns "mt1", without a dot.
			return FILE_EXT[(int)fileType];
		}
		#endregion

		#region モジュール識別子
		/// <summary>
		/// モジュール種別
		/// </summary>
		public enum Module_Type
		{
			NONE                           = 0,  // 無効
			CONNECTION_SETTING             = 1,  // 通信接続設定
			OPERATION_LEVEL                = 2,  // 動作レベル設定
			PARAMETER_SETIING              = 3,  // パラメータ設定
			PARAMETER_FORWARD_A_TO_F       = 4,  // パラメータ転送（条件式”A”->”F”）
			PARAMETER_FORWARD_F_TO_A       = 5,  // パラメータ変換（条件式”F”->”A”）
			PARAMETER_COMPARE              = 6,  // パラメータ比較
			BACKUP                         = 7,  // パラメータ一括バックアップ
			RECOVER                        = 8,  // パラメータ一括リカバー
			MONITOR                        = 9,  // サーボモニタ
			ALARM_HISTORY                  = 10, // 警報履歴
			ALARM_CLEAR                    = 11, // 警報クリア
			JOG_OPERATION                  = 12, // JOG運転
			POSITION_OPERATION             = 13, // 位置決め運転
			ORIGIN_SEARCH                  = 14, // 原点サーチ
			MAGNETIC_POLE_POSITION_INFERENCE = 15, // 磁極位置推定
			ENCODER_CLEAR                  = 16, // エンコーダクリア
			ENCODER_BAUDRATE_SETTING       = 17, // エンコーダ通信速度設定
			ADVANCED_TUNING                = 18, // アドバンスドオートチューニング
			AUTO_NOTCH_FILTER              = 19, // オートノッチフィルタチューニング
			AUTO_FREQUENCY                 = 20, // リジッドテーブル計算
			AUTO_TUNING_RESULT_SAVE        = 21, // 自動チューニング結果保存
			ANALOG_AUTO_OFFSET             = 22, // 自動オフセット調整
			ANALOG_ADD_AUTO_OFFSET         = 23, // アンプ内蔵自動オフセット調整
			ANALOG_MANUAL_OFFSET           = 24, // 手動オフセット調整
			ANALOG_ADD_MANUAL_OFFSET       = 25, // アンプ内蔵手動オフセット調整
			SYSTEM_ANALYSIS                = 26, // システム解析
			OPERATION_TRACE                = 27, // 動作トレース
			OPERATION_SCROLL               = 28, // 動作スクロール
			DIRECT_MEMORY                  = 29, // ダイレクトメモリアクセス
			PARAMETER_CONVERSION           = 30, // パラメータ変換
			PARAMETER_COMPARE_RESULT       = 31, // パラメータ比較結果
			POINT_DATA                     = 32, // ポイントデータ保存デバッグ表示
			STATUS_HISTORY                 = 33, // ステータス履歴    
			MONITOR_IO                     = 34, // 入出力モニタモジュール
		}
		#endregion

		#region 結果
		/// <summary>
		/// 処理結果を示す値
		/// </summary>
		public enum RESULT
		{
			/// <summary>
			/// Only Success is given explicitly. The rest number on implicitly: Fail is 1, Exist 2,
			/// NotExist 3 and Cancel 4.
			/// </summary>
			Success = 0,     // 成功
			Fail,            // 失敗
			Exist,           // 存在する
			NotExist,        // 存在しない
			Cancel,          // キャンセル
		}
		#endregion

		/// <summary>
		/// ビット値
		/// </summary>
		public enum BIT
		{
			/// <summary>
			/// Casting to int gives the bit value directly, 0 or 1.
			/// </summary>
			OFF = 0,
			ON = 1,
		}
	}
}
