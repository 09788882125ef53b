/*
 * Loads, holds and saves the setup tool's settings as one process-wide object: Create builds it
 * once and Instance hands it out afterwards. Construction first fills defaults. It then reads the
 * application configuration, the setup file named there, the per-user settings file and an
 * optional window-size file. After that it loads operation levels, parameter classes, language and
 * version from the database, and a motor version line from disk. SaveSettings writes back only the
 * user-side values and, depending on the size-remember mode, the size file. CommunicationManager
 * lazily builds the communication thread manager from the loaded timing values.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Data;
using System.Linq;
using System.Net;
using System.Drawing.Printing;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00050;

namespace CalvaVik.SetupSystem.SS00070 {

    public class ApplicationSettingsManager {

        #region static members.

        /// <summary>
        /// Folder under SystemConstant.DATA_FOLDER that holds both the user settings file and the
        /// size file; initSettings creates it and SaveSettings creates it again before writing.
        /// </summary>
        private const string UserConfigDir = "Settings";
        private const string UserConfigFile = "settings.config";
        /// <summary>
        /// Read by loadSizeSettings, and written by SaveSettings only in the Permanent and
        /// PermanentMainOnly size modes.
        /// </summary>
        private const string SizeConfigFile = "size.config";
        #region default setup conf values.

        // 通信フレームタイムアウト [ms]
        private const int Default_SetupConf_FrameTimeout = 100;
        // 通信監視間隔 [ms]
        private const int Default_SetupConf_ConnectionCheckTime = 3000;
        // 無反応タイムアウト [ms][V3.100.07]
        private const int Default_SetupConf_NoResponseTimeout = 300;

        // セーフティオプション監視間隔 [ms]
        private const int Default_SetupConf_SafetyUpdateCheckInterval = 50;
        // 最大リトライ回数
        private const byte Default_SetupConf_RetryCount = 3;
        // ネットワーク通信フレーム送信タイムアウト [ms]
        private const int Default_SetupConf_NetworkSendTimeOut = 22000;
        // ネットワーク通信フレーム受信タイムアウト [ms]
        private const int Default_SetupConf_NetworkReceiveimeOut = 22000;
        // ネットワーク通信監視間隔 [ms]
        private const int Default_SetupConf_NetworkConnectionCheckTime = 3000;
        // ネットワーク通信最大リトライ回数
        private const byte Default_SetupConf_NetworkRetryCount = 3;
        // ネットワーク通信チェックタイムアウト [ms]
        private const int Default_SetupConf_NetworkPingTimeout = 500;
        // ネットワーク通信リトライ回数
        private const byte Default_SetupConf_NetworkPingCount = 3;
        // 履歴/トレース機能受信クリアタイムアウト [ms]
        private const int Default_SetupConf_StatusHistoryClearTimeout = 10000;
        // 履歴/トレース機能通信間隔 [ms]
        private const int Default_SetupConf_StatusHistoryComInterval = 2000;
        // 汎用入出力機能通信間隔 [ms]
        private const int Default_SetupConf_GeneralInputOutputComInterval = 1000;
        // 原点設定機能受信タイムアウト [ms]
        private const int Default_SetupConf_OriginSettingTimeout = 10000;
        // データアップロードリブートタイムアウト[ms]
        private const int Default_SetupConf_DataUploadRebootTimeout = 30000;
        // パラメータデータベースにないAMPを未知のAMP扱いにするかどうか(true:未知のAMPありにする)
        private const bool Default_SetupConf_UnknownAmpExtra = true;
        // 転送対象外パラメータを表示するかどうか(true:設定可能とする)
        private const bool Default_SetupConf_IsDispNonTransferParameter = false;
        // パラメータ変換機能サポートするかどうか(true:サポートする)
        private const bool Default_SetupConf_SupportParameterConversion = false;
        // 共振検出機能の表示するかどうか(true:表示する)
        private const bool Default_SetupConf_SysAnaDetectResonance = false;
        // 高精度システム解析(トルク制限アリ)機能の表示するかどうか(true:表示する)
        private const bool Default_SetupConf_SupportHighAccuracySysAnaTorqueLimit = false;
        // 測定予測時間補正値
        private const int Default_SetupConf_PredictedMeasureTimeCorrectionValue = 1000;
        // 通信ボーレット設定(ハードウェアIDの8～15バイト)をAMP ID、システムIDの後に表示するかどうか(true:表示する)
        private const bool Default_SetupConf_SupportEncoderBaudrateSetting = false;
        // 調整機能の表示するかどうか(true:表示する)
        private const bool Default_SetupConf_SupportServoTuning = false;
        // 点データ設定機能の表示するかどうか(true:表示する)
        private const bool Default_SetupConf_PointDataSettings = false;
        // マイコリテイブウォッチ取得値をフィルタする(true:フィルタする)
        private const bool Default_SetupConf_MemoryWriteWatchFilter = true;
        //  メインフォーム＞メニューの説明表示レベル。値が高い場合ツールチップが詳細説明になる。
        private const int Default_SetupConf_MainSideMenuTipHackLevel = 1;
        /// <summary>
        /// Like the timing defaults above, these only seed fields. A successful loadSetupConfig
        /// replaces them with the UsbInEndpoint and UsbOutEndpoint entries, which must both be
        /// above zero.
        /// </summary>
        private const int Default_SetupConf_UsbInEndpoint = 1;
        private const int Default_SetupConf_UsbOutEndpoint = 2;
        // 拡張調整機能を使用する(true：使用する)
        private const bool Default_SetupConf_SupportAdvancedTuning = false;
        // 位置調整機能：PTPポジショニングのみ(true：PTPのみ使用可能、false：多段ポジショニングも含む)
        private const bool Default_SetupConf_SupportPositionTuningOnlyPTP = true;

        // 周波数特性解析機能のパラメータ設定画面を表示する
        private const bool Default_SetupConf_DisplayFreqResTuningParam = false;
        // 周波数特性解析機能の結果画面を表示する
        private const bool Default_SetupConf_DisplayFreqResTuningResult = false;
        // 位置決め調整機能のテンポラリファイルを削除する(true:削除する)
        private const bool Default_SetupConf_DeletePositioningTuningTempFile = true;
        #endregion // end of setup conf values.

        /// <summary>
        /// Upper bound applied to SafetyUpdateCheckInterval by loadSetupConfig: a configured 8000
        /// is stored as 5000, while 3000 is kept as read.
        /// </summary>
        private const int Max_SetupConf_SafetyUpdateCheckInterval = 5000;
        #region default user conf values.

        // 起動時「プロジェクト前回使用」を実行する設定
        private const bool Default_UserConf_StartupOpenPrevProject = true;
        // 起動時全アンプを自動割当する(true:自動割当する)
        private const bool Default_UserConf_StartupAutoAssignUsbAmp = false;
        // 起動時に通信設定を表示する設定
        private const bool Default_UserConf_StartupOpenCommSetting = true;
        // プログラム起動時に自動で接続を開始する設定
        private const bool Default_UserConf_AutoConnectStartup = false;
        // プロジェクトを開いたときに自動で接続を開始する設定
        private const bool Default_UserConf_AutoConnectProjectOpen = false;
        // ツールボタンクリックで機能を実行
        private const bool Default_UserConf_ToolbarClickDirect = false;
        // メニュークリックで機能を実行
        private const bool Default_UserConf_MenuClickDirect = false;
        // 常時履歴データ取得を行う
        private const bool Default_UserConf_AlwaysTraceHistory = true;
        // トレースをオート時間連続実行する
        private const bool Default_UserConf_TraceAutoModeContinuous = true;
        #endregion // end of user conf values.

        private const byte Default_DB_LanguageCode = 0;
        /// <summary>
        /// Starting value of ScrollSamplingTime set in initSettings; this class neither reads it
        /// from nor writes it to any file.
        /// </summary>
        private const ushort Default_ScrollSamplingTime = 200;
        /// <summary>
        /// Authority used by the constructor whenever the stored operation level cannot be split or
        /// its name is not found.
        /// </summary>
        private const byte Default_Authority = 0;
        private const string ConfigNodeSeparator = "/";
        /// <summary>
        /// Relative to Application.StartupPath; readMotorParameterVer takes the first line of this
        /// file as MotorVersion.
        /// </summary>
        private const string MotorParamVerFile = "MotorFiles/MotorVersion";

        #region configuration keys.

        /// <summary>
        /// Key strings must match the entry names in the application, setup and user files exactly.
        /// If a name no longer matches, the reader falls back to its default, or fails where the
        /// value goes through Int32.Parse, Byte.Parse or AppSettingsReader.GetValue.
        /// </summary>
        private const string Key_AppConf_Locale = "Locale";
        private const string Key_AppConf_HideLocale = "HideLocale";
        private const string Key_AppConf_HideSplash = "HideSplash";
        private const string Key_AppConf_TempFolder = "TempFolder";
        private const string Key_AppConf_SetupConfigFile = "SetupConfigFile";
        private const string Key_AppConf_DatabaseFileName = "DatabaseFileName";
        private const string Key_AppConf_NetworkSupport = "NetworkSupport";

        /// <summary>
        /// Keys looked up in the dictionary returned by ConfigManager.ReadAllParameters. The
        /// list-type keys (BaudrateList, SearchBaudrateList, ExtraAmpIDList,
        /// SearchConditionNetwork) are joined with "/" and an entry name. For example,
        /// "BaudrateList/Baudrate" is used as a prefix that matches every entry of that list.
        /// </summary>
        private const string Key_SetupConf_FrameTimeOut = "FrameTimeOut";
        private const string Key_SetupConf_ConnectionCheckTime = "ConnectionCheckTime";
        private const string Key_SetupConf_NoResponseTimeout = "NoResponseTimeout";
        private const string Key_SetupConf_RetryCount = "RetryCount";
        private const string Key_SetupConf_DefaultBaudrate = "DefaultBaudrate";
        private const string Key_SetupConf_PredictedMeasureTimeCorrectionValue = "PredictedMeasureTimeCorrectionValue";
        private const string Key_SetupConf_BaudrateList = "BaudrateList";
        private const string Key_SetupConf_BaudrateListEntry_Prefix = "Baudrate";
        private const string Key_SetupConf_SearchBaudrateList = "SearchBaudrateList";
        private const string Key_SetupConf_SearchConditionNetwork = "SearchConditionNetwork";
        private const string Key_SetupConf_NetworkAutoSearch_Interface = "Interface";
        private const string Key_SetupConf_NetworkAutoSearch_TargetIPStart = "TargetIPStart";
        private const string Key_SetupConf_NetworkAutoSearch_TargetIPEnd = "TargetIPEnd";
        private const string Key_SetupConf_NetworkAutoSearch_TargetPortStart = "TargetPortStart";
        private const string Key_SetupConf_NetworkAutoSearch_TargetPortEnd = "TargetPortEnd";
        private const string Key_SetupConf_ExtraAmpIDList = "ExtraAmpIDList";
        private const string Key_SetupConf_ExtraAmpIDListEntry_Prefix = "ExtraAmpID";
        private const string Key_SetupConf_UnknownAmpExtra = "UnknownAmpExtra";
        private const string Key_SetupConf_DispNonTransferParameter = "DispNonTransferParameter";
        private const string Key_SetupConf_SupportParameterConversion = "SupportParameterConversion";
        private const string Key_SetupConf_SysAnaDetectResonance = "SysAnaDetectResonance";
        private const string Key_SetupConf_SupportHighAccuracySysAnaTorqueLimit = "SupportHighAccuracySysAnaTorqueLimit";
        private const string Key_SetupConf_SupportEncoderBaudrateSetting = "SupportEncoderBaudrateSetting";
        private const string Key_SetupConf_SupportServoTuning = "SupportServoTuning";
        private const string Key_SetupConf_PointDataSettings = "SupportPointDataSettings";
        private const string Key_SetupConf_MemoryWriteWatchFilter = "MemoryWriteWatchFilter";
        private const string Key_SetupConf_MainSideMenuTipHackLevel = "MainSideMenuTipHackLevel";
        private const string Key_SetupConf_RememberSizeSettings = "RememberSizeSettings";
        private const string Key_SetupConf_UsbInferfaceGUID = "UsbInterfaceGuid";
        private const string Key_SetupConf_UsbInEndpoint = "UsbInEndpoint";
        private const string Key_SetupConf_UsbOutEndpoint = "UsbOutEndpoint";
        private const string Key_SetupConf_SafetyUpdateCheckInterval = "SafetyUpdateCheckInterval";
        private const string Key_SetupConf_NetworkSendTimeout = "NetworkSendTimeout";
        private const string Key_SetupConf_NetworkReceiveimeout = "NetworkReceiveTimeout";
        private const string Key_SetupConf_NetworkConnectionCheckTime = "NetworkConnectionCheckTime";
        private const string Key_SetupConf_NetworkRetryCount = "NetworkRetryCount";
        private const string Key_SetupConf_NetworkPingTimeout = "NetworkPingTimeout";
        private const string Key_SetupConf_NetworkPingCount = "NetworkPingCount";
        private const string Key_SetupConf_StatusHistoryClearTimeout = "StatusHistoryClearTimeout";
        private const string Key_SetupConf_StatusHistoryComInterval = "StatusHistoryComInterval";
        private const string Key_SetupConf_GeneralInputOutputComInterval = "GeneralInputOutputComInterval";
        private const string Key_SetupConf_OriginSettingTimeout = "OriginSettingTimeout";
        private const string Key_SetupConf_DataUploadRebootTimeout = "DataUploadRebootTimeout";
        private const string Key_SetupConf_SupportAdvancedTuning = "SupportAdvancedTuning";
        private const string Key_SetupConf_SupportPositionTuningOnlyPTP = "SupportPositionTuningOnlyPTP";
        private const string Key_SetupConf_DisplayFreqResTuningParam = "DisplayFreqResTuningParam";
        private const string Key_SetupConf_DisplayFreqResTuningResult = "DisplayFreqResTuningResult";
        private const string Key_SetupConf_DeletePositioningTuningTempFile = "DeletePositioningTuningTempFile";
        private const string Key_SetupConf_McrCacheWorkFolderPath = "McrCacheWorkFolderPath";

        /// <summary>
        /// User-file keys, read by loadUserSettings and written by SaveSettings. The four colour
        /// prefixes get a 1-based index appended, for example ColorAnalogCH3 for the third analog
        /// channel.
        /// </summary>
        private const string Key_UserConf_UserDatabasePath = "UserDatabasePath";
        private const string Key_UserConf_PreUseProject = "PreUseProject";
        private const string Key_UserConf_StartupOpenPrevProject = "StartupOpenPrevProject";
        private const string Key_UserConf_StartupAutoAssignUsbAmp = "StartupAutoAssignUsbAmp";
        private const string Key_UserConf_StartupOpenCommSetting = "StartupOpenCommSetting";
        private const string Key_UserConf_ToolbarClickDirect = "ToolbarClickDirect";
        private const string Key_UserConf_MenuClickDirect = "MenuClickDirect";
        private const string Key_UserConf_AlwaysTraceHistory = "AlwaysTraceHistory";
        private const string Key_UserConf_TraceAutoModeContinuous = "TraceAutoModeContinuous";
        private const string Key_UserConf_ColorAnalogCh_Prefix = "ColorAnalogCH";
        private const string Key_UserConf_ColorDigitalCh_Prefix = "ColorDigitalCH";
        private const string Key_UserConf_ColorTCursor_Prefix = "ColorTCursor";
        private const string Key_UserConf_ColorVCursor_Prefix = "ColorVCursor";
        private const string Key_UserConf_ColorSystemAnalisysGain = "ColorSystemAnalisysGain";
        private const string Key_UserConf_ColorSystemAnalisysPhase = "ColorSystemAnalisysPhase";
        private const string Key_UserConf_DFTGraphColor = "DftGraphColor";
        private const string Key_UserConf_OperationLevel = "OprationLevel";
        private const string Key_UserConf_CpmpareParameterLevel = "CpmpareParameterLevel";
        private const string Key_UserConf_SearchBaudrateList = "SearchBaudrateList";
        private const string Key_UserConf_BaudrateListEntry_Prefix = "Baudrate";
        private const string Key_UserConf_UILangCode = "UILangCode";
        private const string Key_UserConf_AutoConnectStartup = "AutoConnectStartup";
        private const string Key_UserConf_AutoConnectProjectOpen = "AutoConnectProjectOpen";
        private const string Key_UserConf_PrintMarginLeft = "PrintMarginLeft";
        private const string Key_UserConf_PrintMarginTop = "PrintMarginTop";
        private const string Key_UserConf_PrintMarginRight = "PrintMarginRight";
        private const string Key_UserConf_PrintMarginBottom = "PrintMarginBottom";
        private const string Key_UserConf_MonitorSaveMode = "MonitorSaveMode";
        private const string Key_UserConf_MonitorSaveFilePath = "MonitorSaveFilePath";

        #endregion // end of configuration keys.

        /// <summary>
        /// Default analog channel colours. The array length, six, sets how many ColorAnalogCH keys
        /// are read and saved, because both loops run over AnalogColors, which initSettings copies
        /// from here.
        /// </summary>
        private static readonly System.Drawing.Color[] Default_UserConf_AnalogColors = new System.Drawing.Color[] {
                    System.Drawing.Color.Red,
                    System.Drawing.Color.Green,
                    System.Drawing.Color.Blue,
                    System.Drawing.Color.Purple,
                    System.Drawing.Color.Brown,
                    System.Drawing.Color.Teal,
        };
        /// <summary>
        /// Four digital defaults, giving the keys ColorDigitalCH1 to ColorDigitalCH4.
        /// </summary>
        private static readonly System.Drawing.Color[] Default_UserConf_DigitalColors = new System.Drawing.Color[] {
                    System.Drawing.Color.Red,
                    System.Drawing.Color.Green,
                    System.Drawing.Color.Blue,
                    System.Drawing.Color.Purple,
        };
        /// <summary>
        /// Two cursor kinds with two cursors each, stored as ColorTCursor{kind}_{number}; for
        /// example, ColorTCursor2_1 is the first cursor of the second kind. TCursorColors exposes
        /// only the first kind.
        /// </summary>
        private static readonly System.Drawing.Color[][] Default_UserConf_AnyTCursorColors = new System.Drawing.Color[][] {
            new System.Drawing.Color[] {
                System.Drawing.Color.Lime,
                System.Drawing.Color.Yellow,
            },
            new System.Drawing.Color[] {
                System.Drawing.Color.Lime,
                System.Drawing.Color.Yellow,
            }
        };
        /// <summary>
        /// Same two-by-two layout for V cursors, stored under ColorVCursor{kind}_{number}.
        /// </summary>
        private static readonly System.Drawing.Color[][] Default_UserConf_AnyVCursorColors = new System.Drawing.Color[][] {
            new System.Drawing.Color[] {
                System.Drawing.Color.Fuchsia,
                System.Drawing.Color.Orange,
            },
            new System.Drawing.Color[] {
                System.Drawing.Color.Fuchsia,
                System.Drawing.Color.Orange,
            }
        };
        private static readonly System.Drawing.Color Default_UserConf_SysAnalisysGain = System.Drawing.Color.Red;
        private static readonly System.Drawing.Color Default_UserConf_SysAnalisysPhase = System.Drawing.Color.Blue;
        private static readonly System.Drawing.Color Default_UserConf_DftGraphColor = System.Drawing.Color.Red;

        // 多言語対応言語リスト(日本＞英語>中国簡体字＞中国(繁体)）
        private static readonly int[] SupportedLanguegeList = new int[] {
            1033,    // 英語（米国）
            1041,    // 日本語（日本）
            2052,    // 中国語（簡体字、中国大陸）
            1042,     // 韓国語（韓国）
        };

        #region static members for Singleton pattern.
        /// <summary>
        /// Lock shared by Create and the CommunicationManager getter, so building the singleton and
        /// building the communication manager do not run at the same time.
        /// </summary>
        private static object syncRoot = new object();
        /// <summary>
        /// Volatile, so a reader of Instance that takes no lock does not see the reference before
        /// the fully constructed object is published.
        /// </summary>
        private static volatile ApplicationSettingsManager singleton = null;

        /// <summary>
        /// Builds the single instance under syncRoot; later calls do nothing. All loading runs
        /// inside the constructor. Any exception it throws, such as a missing required setup entry,
        /// reaches the caller of Create and leaves the singleton null, so a later Create tries the
        /// whole load again.
        /// </summary>
        public static void Create() {
            lock (syncRoot) {
                if (singleton == null) {
                    singleton = new ApplicationSettingsManager();
                }
            }
        }

        /// <summary>
        /// Null until Create has completed; SupportedLanguages dereferences it, so Create must run
        /// first.
        /// </summary>
        public static ApplicationSettingsManager Instance {
            get {
                return singleton;
            }
        }
        #endregion // end of static members for Singleton pattern.


        #region static deligates
        /// <summary>
        /// Raised from inside the constructor while loadUserSettings checks the user database, so
        /// handlers must be attached before Create to hear about a missing or unusable file. The
        /// sender is the object under construction, while Instance is still null.
        /// </summary>
        public static EventHandler<ErroUserDatabaseEventArgs> ErrorUserDatabase;

        #endregion

        #endregion // end of static members.

        #region event deligates

        /// <summary>
        /// Backing delegate for OperationLevelChanged, invoked by the OperationLevel setter.
        /// </summary>
        private EventHandler opLevelChanged;
        /// <summary>
        /// Accessors marked Synchronized lock on this instance, so subscribing and unsubscribing
        /// from different threads do not overwrite each other's changes to the delegate.
        /// </summary>
        public event EventHandler OperationLevelChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { opLevelChanged += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { opLevelChanged -= value; }
        }

        #endregion // end of event deligates

        #region private fields.

        /// <summary>
        /// LCID parsed from the application's Locale key, with the thread culture's LCID passed to
        /// TryParseOrDefault as the second argument; it is in turn passed the same way when
        /// userConfUILangCode is read.
        /// </summary>
        private int appConfLocale;
        private string appHideLocale;
        private string appHideSplash;
        /// <summary>
        /// Decoded operation-level string: the operation name followed by one authority digit,
        /// which the constructor splits apart.
        /// </summary>
        private string userConfOpLevelAuth;
        /// <summary>
        /// UI language code from the user file; loadConfig swaps it for DuplicationLocale when
        /// HideLocale lists it, then builds the application culture from it.
        /// </summary>
        private int userConfUILangCode;
        /// <summary>
        /// Set by the constructor to the saved or default level and replaced only through the
        /// OperationLevel setter.
        /// </summary>
        private OperationLevelInfo currentOpLevel;
        private string userSettingsFile;
        private string sizeSettingsFile;
        /// <summary>
        /// Read from RememberSizeSettings in the setup file, and Permanent when that entry is
        /// missing or not a defined value. It drives both loadSizeSettings and the size-file step
        /// in SaveSettings.
        /// </summary>
        private SizeRememberMode sizeRememberMode;

        #endregion // end of private fields.

        #region public properties.

        /// <summary>
        /// Rebuilds the enabled language list on every read. Each supported LCID is kept unless its
        /// text appears in the comma-separated HideLocale, and 1033 is kept even when hidden. For
        /// example, HideLocale "1042,1033" gives 1033, 1041 and 2052. An empty HideLocale splits
        /// into one empty item, which hides nothing.
        /// </summary>
        public static IEnumerable<int> SupportedLanguages {
            get {
                ApplicationSettingsManager appMgr = ApplicationSettingsManager.Instance;
                appMgr.EnableSupportedLanguegeList.Clear();
                string[] hideLocales = appMgr.HideLocale.Split(',');
                foreach (int locale in SupportedLanguegeList) {
                    if (hideLocales.Contains(locale.ToString()) == false
                        || locale == appMgr.EnglishLocaleNum) {
                        appMgr.EnableSupportedLanguegeList.Add(locale);
                        continue;
                    }
                }

                return appMgr.EnableSupportedLanguegeList;
            }

        }
        /// <summary>
        /// 非表示の言語コードリストを取得
        /// </summary>
        public string HideLocale {
            // Comma-separated LCIDs as written in the application settings, for example
            // "1041,2052"; empty when the key is missing.
            get { return appHideLocale; }
        }

        /// <summary>
        /// Splashの表示・非表示の設定
        /// 「1」は表示して、それ以外は表示しない
        /// </summary>
        public string HideSplash {
            // Holds "0" when the HideSplash key is missing from the application settings.
            get { return appHideSplash; }
        }

        public Encoding ApplicationEncoding {
            get { return Encoding.Default; }
        }

        /// <summary>
        /// Holds the LCID of the culture chosen in loadConfig; SaveSettings writes it as
        /// UILangCode, and the next load reads it back as userConfUILangCode.
        /// </summary>
        public int LanguageCodeSetting { get; set; }

        public bool ToolbarClickDirect { get; set; }

        public bool MenuClickDirect { get; set; }

        /// <summary>
        /// メインフォーム＞メニューの説明表示レベルを取得する。値が高い場合ツールチップが詳細説明になる。
        /// </summary>
        public int MainSideMenuTipHackLevel { get; private set; }

        /// <summary>
        /// Null when sizeRememberMode is None, because loadSizeSettings returns before creating it;
        /// SaveSettings checks for that before saving.
        /// </summary>
        public SizeSettings SizeSettings { get; private set; }

        public string DataFolder {
            get { return SystemConstant.DATA_FOLDER; }
        }       

        /// <summary>
        /// Full path built from the TempFolder application setting under DATA_FOLDER; loadConfig
        /// creates the folder and ignores a failure to do so.
        /// </summary>
        public string TempFolder { get; private set; }

      
        /// <summary>
        /// Stays null when the entry assembly's version cannot be read during initSettings.
        /// </summary>
        public string ApplicationVersion { get; private set; }


        /// <summary>
        /// Built in LoadDatabase from the first row of the version table.
        /// </summary>
        public string DatabaseVersion { get; private set; }


        /// <summary>
        /// First line of the motor version file; null if that file is empty.
        /// </summary>
        public string MotorVersion { get; private set; }


        public bool StartupOpenPrevProject { get; set; }


        public bool StartupAutoAssignUsbAmp { get; set; }


        public bool StartupOpenCommSetting { get; set; }


        public bool AutoConnectOnStartup { get; set; }
        public bool AutoConnectOnOpenProject { get; set; }



        public string PreUseProject { get; set; }



        /// <summary>
        /// Null or empty when no user database is configured or the configured one was missing or
        /// failed the table check.
        /// </summary>
        public string UserDatabasePath { get; set; }



        /// <summary>
        /// Stays 0 unless the language table returns a row for the application culture's LCID.
        /// </summary>
        public byte DbLanguageCode { get; private set; }


        public ParameterClassCollection ParameterClassList { get; private set; }


        /// <summary>
        /// Required setup value kept as trimmed text; loadSetupConfig also parses it as an integer
        /// to add it to BaudrateList, so a non-numeric value aborts loading.
        /// </summary>
        public string DefaultBaudrate { get; private set; }


        /// <summary>
        /// Rates sorted numerically and stored as text. The auto-search lists from both files are
        /// filtered against it, so a search rate must appear here to be kept.
        /// </summary>
        public string[] BaudrateList { get; private set; }

        /// <summary>
        /// 自動サーチ指定ボーレート
        /// </summary>
        public IList<string> AutoSearchBaudrates { get; private set; } = null;

        /// <summary>
        /// When true, IsExtraAmpList also reports IDs that have no row in the amplifier table.
        /// </summary>
        public bool UnknownAmpExtra { get; private set; }

        public bool MemoryWriteWatchFilter { get; private set; }

        /// <summary>
        /// ネットワーク通信機能有効フラグ
        /// </summary>
        public bool NetworkSupport { get; set; }

        public string AutoSearchUsedIPAddress { get; set; }

        /// <summary>
        /// Stored as text and kept ordered with AutoSearchEndAddress; loadUserSettings resets both
        /// to the interface's host range when the start compares above the end.
        /// </summary>
        public string AutoSearchStartAddress { get; set; }

        public string AutoSearchEndAddress { get; set; }

        /// <summary>
        /// Limited to 0-65535 because loading parses with ushort; missing, invalid or reversed
        /// values give the range 60000 to 60015.
        /// </summary>
        public int AutoSearchStartPort { get; set; }

        public int AutoSearchEndPort { get; set; }


        /// <summary>
        /// 通信管理機構
        /// Lazy遅延初期化パターン(sync付き)
        /// </summary>
        public CommunicationThreadManager CommunicationManager {
            // Double-checked creation: the unlocked test avoids taking syncRoot once the manager
            // exists, and the second test inside the lock stops two threads that both saw null
            // from creating two managers.
            get {      //BUGID:75[lazy load, Double-Checked Locking Pattern]
                    
                if(comManager == null) {//1st check.
                    lock(syncRoot) {
                        if(comManager == null) {//2nd check.
                            //create communication thread manager.
                            comManager = new CommunicationThreadManager();
                            // Timing, retry and USB values are copied once, at creation; the
                            // manager keeps these copies from then on.
                            comManager.CONNECTION_CHECK_TIME = setupConfConnectionCheckTime;
                            comManager.NO_RESPONSE_TIMEOUT = setupConfNoResponseTimeout;
                            comManager.FRAME_TIMEOUT = setupConfFrameTimeOut;
                            comManager.RETRY_COUNT = setupConfRetryCount;
                            comManager.NETWORK_SEND_TIMEOUT = setupConfNetworkSendTimeout;
                            comManager.NETWORK_RECEIVE_TIMEOUT = setupConfNetworkReceiveimeout;
                            comManager.NETWORK_CONNECTION_CHECK_TIME = setupConfNetworkConnectionTime;
                            comManager.NETWORK_RETRY_COUNT = setupConfNetworkRetryCount;
                            comManager.NETWORK_PING_CHECK_TIME = setupConfNetworkPingTimeout;
                            comManager.NETWORK_PING_RETRY_COUNT = setupConfNetworkPingCount;
                            comManager.UsbInterfaceGUID = setupConfUsbInterfaceGuid;
                            comManager.UsbInEndpoint = setupConfUsbInEndpoint;
                            comManager.UsbOutEndpoint = setupConfUsbOutEndpoint;

                        } //2nd check(variable referenced is null).
                    } //lock(syncRoot)

                } //1st check(variable referenced is null).

                return comManager;
            }
        }

        /// <summary>
        /// Null until the first read of CommunicationManager.
        /// </summary>
        private CommunicationThreadManager comManager;

        #region ## 各機能の印刷設定

        // moved from common setup info.
        public IDictionary<FuncType, System.Drawing.Printing.PageSettings> PrintPageSettings { get; private set; }

        #endregion ## 各機能の印刷設定



        #region PICサーバ部分



        /// <summary>
        /// Clamped during loading to at most Max_SetupConf_SafetyUpdateCheckInterval.
        /// </summary>
        public int SafetyUpdateCheckInterval {
            get { return setupConfSafetyUpdateCheckInterval; }
        }

        public bool IsDispNonTransferParameter { get; private set; }

        public bool SupportParameterConversion { get; private set; }


        /// <summary>
        /// Empty rather than null after loading, because loadUserSettings starts it as an empty
        /// string and its catch path resets null to empty; SaveSettings trims it without a null
        /// check.
        /// </summary>
        public string MonitorSaveFilePath { get; set; }//モニタ記録ファイルパス

        /// <summary>
        /// Read as a byte from MonitorSaveMode; a missing or non-numeric entry leaves 0.
        /// </summary>
        public byte MonitorSaveMode { get; set; }
        /// <summary>スナップショットの保存先（MonitorSaveMode の値）: 0 毎回選択 / 1 固定フォルダ</summary>
        public enum MonitorOutputPathMode { SelectPath = 0, FixedPath = 1 }

        #region ### 汎用保存機能

        /// <summary>
        /// These read-only intervals each come from a required setup entry that loadSetupConfig
        /// rejects when zero or below.
        /// </summary>
        public int StatusHistoryClearTimeout {
            get { return setupConfStatusHistoryClearTimeout; }
        }

        public int StatusHistoryComInterval {
            get { return setupConfStatusHistoryComInterval; }
        }

        public int GeneralInputOutputComInterval {
            get { return setupConfGeneralInputOutputComInterval; }
        }


        public int DataUploadRebootTimeout {
            get { return setupConfDataUploadRebootTimeout; }
        }

        #endregion ### 汎用保存機能

        #region 履歴/トレース



        /// <summary>
        /// 比較対象パラメータクラス番号リスト
        /// </summary>
        public IList<string> CompareParameterClasses { get; private set; }

        public bool AlwaysTraceHistory { get; set; }

        public bool TraceAutoModeContinuous { get; set; }
        #endregion ### 履歴/トレース

        #region ### スコープ
        #region -- 解析系グラフ設定カラー
        /// <summary>
        /// Per-instance copies of the static defaults, so loadUserSettings can replace entries
        /// without touching Default_UserConf_AnalogColors.
        /// </summary>
        public System.Drawing.Color[] AnalogColors { get; private set; }

        public System.Drawing.Color[] DigitalColors { get; private set; }

        /// <summary>
        /// Shortcut to the first cursor kind of AnyTCursorColors; the second kind is reachable only
        /// through AnyTCursorColors.
        /// </summary>
        public System.Drawing.Color[] TCursorColors {
            get { return AnyTCursorColors[0]; }
        }

        public System.Drawing.Color[] VCursorColors {
            get { return AnyVCursorColors[0]; }
        }

        /// <summary>
        /// Jagged array indexed [kind][cursor]; its shape comes from the defaults, and loading
        /// changes only the colours inside it.
        /// </summary>
        public System.Drawing.Color[][] AnyTCursorColors { get; private set; }

        public System.Drawing.Color[][] AnyVCursorColors { get; private set; }



        public System.Drawing.Color SysAnalisysGainColor { get; set; }

        public System.Drawing.Color SysAnalisysPhaseColor { get; set; }

        public bool SysAnaDetectResonance { get; set; }

        // 高精度システム解析(トルク制限アリ)機能の表示するかどうか(true:表示する)
        public bool SupportHighAccuracySysAnaTorqueLimit { get; set; }
        
        // 測定予測時間補正値
        public int PredictedMeasureTimeCorrectionValue { get; set; }

        // 通信ボーレット設定(ハードウェアIDの8～15バイト)をAMP ID、システムIDの後に表示するかどうか(true:表示する)
        public bool SupportEncoderBaudrateSetting { get; set; }

        // 調整機能の表示するかどうか(true:表示する
        public bool SupportServoTuning { get; set; }

        // 点データ設定機能の表示するかどうか(true:表示する
        public bool SupportPointDataSettings { get; set; }
        #endregion -- 解析系グラフ設定カラー

        #region -- スクロール系グラフ条件

        /// <summary>
        /// Set to 200 by initSettings and not saved by this class.
        /// </summary>
        public ushort ScrollSamplingTime { get; set; }

        #region scroll panel grap setting

        /// <summary>
        /// Holder of an axis number and an amplifier ID for one scroll channel; ScrollChConditions
        /// starts empty and is neither filled nor saved here.
        /// </summary>
        public class ScrollChCondition {
            public string AxisNo { get; set; }
            public string AmpID { get; set; }
        }


        /// <summary>
        /// スクロール系グラフ条件
        /// </summary>
        public IDictionary<int, ScrollChCondition> ScrollChConditions { get; private set; }
        #endregion

        #endregion -- スクロール系グラフ条件

        public int OriginSettingTimeout {
            get { return setupConfOriginSettingTimeout; }
        }

        // 拡張調整機能のフラグ
        public bool SupportAdvancedTuning { get; set; }
        
        // 位置調整機能：PTPポジショニングのみかどうか
        public bool SupportPositionTuningOnlyPTP { get; set; }

        /// <summary>
        /// 周波数特性解析機能のパラメータ設定画面を表示
        /// </summary>
        public bool DisplayFreqResTuningParam { get; set; }
        
        /// <summary>
        /// 周波数特性解析機能の結果画面を表示するかどうか
        /// </summary>
        public bool DisplayFreqResTuningResult { get; set; }
        
        //条件設定すプロパティ
        public ConditionFreqResTuningInfo ConditionFreqResTuning { get; set; }

        // 位置決め調整機能のテンポラリファイル削除
        public bool DeletePositioningTuningTempFile { get; set; }

        //設定設定すプロパティ
        public SettingsPositionTuningInfo SettingsPositionTuning { get; set; }

        //位置決め調整機能：段数設定値
        public IDictionary<int, PositionTuningStepCount> PositionTuningStepCountList { get; set; }

        /// <summary>
        /// 書込みアップロード時の条件値チェック情報
        /// </summary>
        public SetupConfigUploaderDataCheck UploaderDataCheckInfo { get; set; }



        /// <summary>
        /// Taken from the required McrCacheWorkFolderPath setup entry and converted to a full path;
        /// a missing or empty entry aborts loading.
        /// </summary>
        public string McrCacheWorkFolderPath { get; set; }


        public System.Drawing.Color DftGraphColor { get; set; }



        #endregion ### スコープ

        #endregion // end of PICサーバ部分

        /// <summary>
        /// Refilled from the operation-level table by LoadDatabase; the constructor looks up the
        /// saved level by name in it.
        /// </summary>
        public OperationLevelCollection OperationLevelList { get; private set; }



        /// <summary>
        /// Saved as the single character after the operation name in the encoded OprationLevel
        /// value.
        /// </summary>
        public byte Authority { get; set; }


        /// <summary>
        /// Raises OperationLevelChanged only when the new value differs from the current one by
        /// Equals; the handler receives the new level as sender rather than this object.
        /// </summary>
        public OperationLevelInfo OperationLevel {
            get { return currentOpLevel; }
            set {
                if(currentOpLevel.Equals(value) != true) {
                    this.currentOpLevel = value;
                    if(this.opLevelChanged != null)
                        this.opLevelChanged(this.currentOpLevel, new EventArgs());
                }
            }
        }


        #endregion

        /// <summary>
        /// User Configuration only
        /// </summary>
        public void SaveSettings() {

            // Collects every user-side value as a string under exactly the key loadUserSettings
            // reads. Dictionary.Add throws on a repeated key, so each key must be produced once.
            Dictionary<string, string> settings = new Dictionary<string, string>();

            settings.Add(Key_UserConf_UILangCode, LanguageCodeSetting.ToString());
            settings.Add(Key_UserConf_PreUseProject, PreUseProject);
            // Name and authority are joined, then shifted character by character. The constructor
            // reverses this through decodePasswordString and takes the last character as the
            // authority; for example, "Admin" with Authority 2 becomes "Admin2" before encoding.
            string opLevel = currentOpLevel.OperationName + Authority.ToString();
            string encodedOpLevel = encodeAuthorityString(opLevel);
            settings.Add(Key_UserConf_OperationLevel, encodedOpLevel);
            settings.Add(Key_UserConf_ToolbarClickDirect, ToolbarClickDirect.ToString());
            settings.Add(Key_UserConf_MenuClickDirect, MenuClickDirect.ToString());
            settings.Add(Key_UserConf_StartupOpenPrevProject, StartupOpenPrevProject.ToString());
            settings.Add(Key_UserConf_StartupAutoAssignUsbAmp, StartupAutoAssignUsbAmp.ToString());
            settings.Add(Key_UserConf_StartupOpenCommSetting, StartupOpenCommSetting.ToString());
            settings.Add(Key_UserConf_AutoConnectStartup, AutoConnectOnStartup.ToString()); //V3.101:Auto connection on launching is available.
            settings.Add(Key_UserConf_AutoConnectProjectOpen, AutoConnectOnOpenProject.ToString()); //V3.101:Auto connection on launching is available.
            settings.Add(Key_UserConf_AlwaysTraceHistory, AlwaysTraceHistory.ToString());
            settings.Add(Key_UserConf_TraceAutoModeContinuous, TraceAutoModeContinuous.ToString());

            // シリアライズ
            {
                // アナログインの設定カラーコード
                for(int i = 0; i < AnalogColors.Length; i++) {
                    // 1-based key, so the first channel is ColorAnalogCH1; "X8" writes the ARGB
                    // value as eight hex digits, for example Color.Red becomes FFFF0000.
                    string key = Key_UserConf_ColorAnalogCh_Prefix + (i + 1).ToString();
                    settings.Add(key, AnalogColors[i].ToArgb().ToString("X8"));
                }
                // デジタルインの設定カラーコード
                for(int i = 0; i < DigitalColors.Length; i++) {
                    string key = Key_UserConf_ColorDigitalCh_Prefix + (i + 1).ToString();
                    settings.Add(key, DigitalColors[i].ToArgb().ToString("X8"));
                }
                // Tカーソルの設定カラーコード
                for(int cursorKind = 0; cursorKind < AnyTCursorColors.Length; cursorKind++) {
                    for(int cursorNo = 0; cursorNo < AnyTCursorColors[cursorKind].Length; cursorNo++) {
                        // For the default two-by-two layout this gives ColorTCursor1_1,
                        // ColorTCursor1_2, ColorTCursor2_1 and ColorTCursor2_2.
                        string key = String.Format("{0}{1}_{2}", Key_UserConf_ColorTCursor_Prefix, cursorKind + 1, cursorNo + 1);
                        int argb = AnyTCursorColors[cursorKind][cursorNo].ToArgb();
                        string value = argb.ToString("X8");
                        settings.Add(key, value);
                    }
                }
                // Vカーソルの設定カラーコード
                for(int cursorKind = 0; cursorKind < AnyVCursorColors.Length; cursorKind++) {
                    for(int cursorNo = 0; cursorNo < AnyVCursorColors[cursorKind].Length; cursorNo++) {
                        string key = String.Format("{0}{1}_{2}", Key_UserConf_ColorVCursor_Prefix, cursorKind + 1, cursorNo + 1);
                        int argb = AnyVCursorColors[cursorKind][cursorNo].ToArgb();
                        string value = argb.ToString("X8");
                        settings.Add(key, value);
                    }
                }
                // システム解析で表示するゲインの設定カラーコード
                settings.Add(Key_UserConf_ColorSystemAnalisysGain, SysAnalisysGainColor.ToArgb().ToString("X8"));
                // システム解析で表示する位相の設定カラーコード
                settings.Add(Key_UserConf_ColorSystemAnalisysPhase, SysAnalisysPhaseColor.ToArgb().ToString("X8"));
                // FFT解析機能で表示する設定カラー
                settings.Add(Key_UserConf_DFTGraphColor, DftGraphColor.ToArgb().ToString("X8"));

                // 比較対象パラメータクラスの設定
                string compareParameterClasses = string.Join(",",
                    this.CompareParameterClasses.ToArray<string>());
                // Comma-joined list, for example "1,3"; loadUserSettings splits it again and drops
                // blank items.
                settings.Add(Key_UserConf_CpmpareParameterLevel, compareParameterClasses);

                // 自動ボーレートレート
                if (AutoSearchBaudrates.Count < 1) {
                    // An empty selection is stored as the single entry Baudrate00 = -1. Its key
                    // still starts with SearchBaudrateList, so on the next load the user file
                    // replaces the setup list. The -1 is then dropped by the BaudrateList filter
                    // unless -1 is itself listed, which gives an empty list again.
                    string autoKey = Key_SetupConf_SearchBaudrateList + "/Baudrate" + "00";
                    string autoValue = "-1";
                    settings.Add(autoKey, autoValue);
                } else {
                    for(int i = 0; i < AutoSearchBaudrates.Count; i++) {
                        // A two-digit index such as Baudrate03 makes the key order, which loading
                        // sorts on, equal to the list order for up to 100 entries.
                        string key = Key_SetupConf_SearchBaudrateList + "/Baudrate" + i.ToString("D02");
                        string value = AutoSearchBaudrates[i];
                        settings.Add(key, value);
                    }
                }

                {   // ネットワーク自動サーチ条件
                    // Network search values are stored under SearchConditionNetwork/, for example
                    // SearchConditionNetwork/TargetPortStart.
                    string baseKey = Key_SetupConf_SearchConditionNetwork + "/";
                    string key = string.Empty;
                    string value = string.Empty;
                    key = baseKey + Key_SetupConf_NetworkAutoSearch_Interface;
                    value = AutoSearchUsedIPAddress;
                    settings.Add(key, value);
                    key = baseKey + Key_SetupConf_NetworkAutoSearch_TargetIPStart;
                    value = AutoSearchStartAddress.ToString();
                    settings.Add(key, value);
                    key = baseKey + Key_SetupConf_NetworkAutoSearch_TargetIPEnd;
                    value = AutoSearchEndAddress.ToString();
                    settings.Add(key, value);
                    key = baseKey + Key_SetupConf_NetworkAutoSearch_TargetPortStart;
                    value = AutoSearchStartPort.ToString();
                    settings.Add(key, value);
                    key = baseKey + Key_SetupConf_NetworkAutoSearch_TargetPortEnd;
                    value = AutoSearchEndPort.ToString();
                    settings.Add(key, value);
                }


                {   //印刷設定
                    // Only the Common page margins are stored; the other FuncType page settings
                    // keep just their in-memory values.
                    Margins margins = this.PrintPageSettings[FuncType.Common].Margins;
                    settings.Add(Key_UserConf_PrintMarginLeft, margins.Left.ToString());
                    settings.Add(Key_UserConf_PrintMarginTop, margins.Top.ToString());
                    settings.Add(Key_UserConf_PrintMarginRight, margins.Right.ToString());
                    settings.Add(Key_UserConf_PrintMarginBottom, margins.Bottom.ToString());
                }

                settings.Add(Key_UserConf_UserDatabasePath, UserDatabasePath);
                settings.Add(Key_UserConf_MonitorSaveMode, MonitorSaveMode.ToString());
                // TrimEnd needs a non-null path, which loading provides by defaulting to an empty
                // string.
                settings.Add(Key_UserConf_MonitorSaveFilePath, MonitorSaveFilePath.TrimEnd());

            } // end of シリアライズ

            //write user configuration.
            string configDir = Path.GetDirectoryName(userSettingsFile);
            try {
                // A failure to create the folder is ignored here and left to the save call that
                // follows.
                Directory.CreateDirectory(configDir);
            } catch {
            }

            ConfigManager.SaveParameter(userSettingsFile, settings);
            // The size file is written only for the two Permanent modes. Instance keeps sizes in
            // memory without saving them, and None has no SizeSettings object.
            if(SizeSettings != null) {
                switch(sizeRememberMode) {
                    case SizeRememberMode.None:
                    case SizeRememberMode.Instance:
                        break;
                    case SizeRememberMode.Permanent:
                    case SizeRememberMode.PermanentMainOnly:
                        SizeSettings.TrySave(sizeSettingsFile);
                        break;
                }
            }
        }

        /// <summary>
        /// Decides whether an amplifier ID is treated as extra. It checks the ExtraAmpIDList from
        /// the setup file first and, when UnknownAmpExtra is set, then checks for the ID's absence
        /// from the amplifier table. IDs shorter than eight characters are never extra.
        /// </summary>
        public bool IsExtraAmpList(string ampID) {
            if(ampID.Length < 8) {
                return false;
            }
            // Only the first eight characters are compared; for example, "ABCD1234XY" is checked
            // as "ABCD1234".
            ampID = ampID.Substring(0, 8);

            //BUGID:V3.101:Not parsed this ampID must be knowen as unknown AMP.
            bool isSupportExtraAmp = setupConfExtraAmpList.Contains(ampID);
            if(isSupportExtraAmp) {
                return true;
            }

            //BUGDI:V3.101
            //Ignore all look_up table AmpID error in case ignoring AmpID is true.
            if(UnknownAmpExtra) {
                //UnknownAmpExrta is true.
                bool isUnknownAmp = false;
                // The main ID is characters 0-3 and the sub ID characters 4-7; single quotes are
                // doubled so they stay inside the SQL string literal.
                try {
                    DataManager id = new DataManager();
                    string ampMainID = ampID.Substring(0, 4).Replace("'", "''");
                    string ampSubID = ampID.Substring(4).Replace("'", "''");
                    string sqlStr = "SELECT * FROM TBL_010_Amp" +
                        " WHERE AmpMainID='" + ampMainID + "' AND " + "AmpSubID='" + ampSubID + "'";
                    System.Data.DataSet ds = new System.Data.DataSet();
                    id.ExecuteSelectSQL(sqlStr, ds, "AmpID");
                    System.Data.DataTable dt = ds.Tables["AmpID"];
                    // An amplifier counts as unknown when the table has no matching row. If the
                    // query throws, isUnknownAmp stays false and the ID is reported as not extra.
                    isUnknownAmp = (dt.Rows.Count <= 0);
                } catch {
                }

                return isUnknownAmp;    //when unknowen amp it will be true.
            }


            // Reached when the ID is not listed and UnknownAmpExtra is false.
            return false;
        }



        #region private methods



        /// <summary>
        /// Reused by SupportedLanguages: cleared and refilled on each read, so every caller gets
        /// the same list object.
        /// </summary>
        private List<int> EnableSupportedLanguegeList = new List<int>();


        /// <summary>
        /// Replacement UI language used by loadConfig when the saved one is listed in HideLocale.
        /// </summary>
        private int DuplicationLocale = 1033;

        /// <summary>
        /// Kept by SupportedLanguages even when HideLocale lists it.
        /// </summary>
        private int EnglishLocaleNum = 1033;

        /// <summary>
        /// Seeded with the default constants; loadSetupConfig overwrites them, and
        /// CommunicationManager copies them into the manager when it is first built.
        /// </summary>
        private int setupConfFrameTimeOut = Default_SetupConf_FrameTimeout;
        private int setupConfConnectionCheckTime = Default_SetupConf_ConnectionCheckTime;
        private int setupConfNoResponseTimeout = Default_SetupConf_NoResponseTimeout;
        private int setupConfNetworkSendTimeout = Default_SetupConf_NetworkSendTimeOut;
        private int setupConfNetworkReceiveimeout = Default_SetupConf_NetworkReceiveimeOut;
        private int setupConfNetworkConnectionTime = Default_SetupConf_NetworkConnectionCheckTime;
        private byte setupConfNetworkRetryCount = Default_SetupConf_NetworkRetryCount;
        private int setupConfNetworkPingTimeout = Default_SetupConf_NetworkPingTimeout;
        private byte setupConfNetworkPingCount = Default_SetupConf_NetworkPingCount;
        private int setupConfStatusHistoryClearTimeout = Default_SetupConf_StatusHistoryClearTimeout;
        private int setupConfStatusHistoryComInterval = Default_SetupConf_StatusHistoryComInterval;
        private int setupConfGeneralInputOutputComInterval = Default_SetupConf_GeneralInputOutputComInterval;
        private int setupConfOriginSettingTimeout = Default_SetupConf_OriginSettingTimeout;
        private int setupConfDataUploadRebootTimeout = Default_SetupConf_DataUploadRebootTimeout;
        private int setupConfSafetyUpdateCheckInterval = Default_SetupConf_SafetyUpdateCheckInterval;
        private byte setupConfRetryCount = Default_SetupConf_RetryCount;
        /// <summary>
        /// IDs from the ExtraAmpIDList entries of the setup file, matched by exact string
        /// comparison in IsExtraAmpList.
        /// </summary>
        private List<string> setupConfExtraAmpList = new List<string>();
        /// <summary>
        /// Guid.Empty until loadSetupConfig parses UsbInterfaceGuid; text the Guid constructor
        /// cannot parse throws and aborts loading.
        /// </summary>
        private Guid setupConfUsbInterfaceGuid = Guid.Empty;
        private int setupConfUsbInEndpoint = Default_SetupConf_UsbInEndpoint;
        private int setupConfUsbOutEndpoint = Default_SetupConf_UsbOutEndpoint;


        /// <summary>
        /// The order matters. initSettings sets the file paths and creates the collections and
        /// defaults that loadConfig fills. loadConfig publishes SystemConstant.ApplicationCulture,
        /// whose LCID LoadDatabase uses, and sets DataManager.DatabasePath. LoadDatabase fills
        /// OperationLevelList, which the level lookup below needs.
        /// </summary>
        private ApplicationSettingsManager() {
            initSettings();
            loadConfig();
            LoadDatabase();
            readMotorParameterVer();

            this.currentOpLevel = null;
            try {
                // The decoded string is split into a name and a final authority digit; for
                // example, "Admin2" gives Authority 2 and the name "Admin". An empty or damaged
                // value throws and is caught, which leaves currentOpLevel null.
                this.Authority = byte.Parse(userConfOpLevelAuth.Substring(userConfOpLevelAuth.Length - 1, 1));
                this.currentOpLevel = this.OperationLevelList.GetOperationLevelFromName(
                    userConfOpLevelAuth.Substring(0, userConfOpLevelAuth.Length - 1));
            } catch {
            }
            // Also covers a name that GetOperationLevelFromName does not find. Both authority and
            // level then return to their defaults, replacing any authority parsed above.
            if(this.currentOpLevel == null) {
                this.Authority = Default_Authority;
                this.currentOpLevel = this.OperationLevelList.DefualtOperationLevel;
            }
        }


        /// <summary>
        /// Prepares paths and in-memory defaults before any file is read, so a value that the files
        /// lack keeps what is set here.
        /// </summary>
        private void initSettings() {
            string configDir = Path.Combine(SystemConstant.DATA_FOLDER, UserConfigDir);
            try {
                Directory.CreateDirectory(configDir);
            } catch {
            }
            userSettingsFile = Path.Combine(configDir, UserConfigFile);
            sizeSettingsFile = Path.Combine(configDir, SizeConfigFile);

            #region common environment settings.

            //set application version.
            try {
                Version ver = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                string result = string.Format("{0:D3}.{1:D3}",
                    ver.Major,
                    ver.Minor);
                if(ver.Revision != 0) {
                    result = result + "." + ver.Build + "." + ver.Revision;
                } else if(ver.Build != 0) {
                    result = result + "." + ver.Build;
                }

                this.ApplicationVersion = result;


            } catch {
            }

            // These collections are created empty here and only cleared and refilled by the
            // loaders, so they are not null after construction.
            this.OperationLevelList = new OperationLevelCollection();
            this.ScrollChConditions = new Dictionary<int, ScrollChCondition>();
          
            this.AutoSearchBaudrates = new List<string>();
            this.CompareParameterClasses = new List<string>();
            this.ParameterClassList = new ParameterClassCollection();

            this.ScrollSamplingTime = Default_ScrollSamplingTime; //200ms.


            this.StartupOpenPrevProject = Default_UserConf_StartupOpenPrevProject;
            this.StartupAutoAssignUsbAmp = Default_UserConf_StartupAutoAssignUsbAmp;
            this.StartupOpenCommSetting = Default_UserConf_StartupOpenCommSetting;
            this.AutoConnectOnStartup = Default_UserConf_AutoConnectStartup;
            this.AutoConnectOnOpenProject = Default_UserConf_AutoConnectProjectOpen;

            //【履歴/トレースの設定値】
            this.AlwaysTraceHistory = Default_UserConf_AlwaysTraceHistory;       // 常時履歴取得を行う
            this.TraceAutoModeContinuous = Default_UserConf_TraceAutoModeContinuous; // トレースオート時間連続実行


            // ToArray copies the default arrays, and the Select copies each inner cursor array, so
            // edits to the instance colours leave the static defaults untouched.
            this.AnalogColors = Default_UserConf_AnalogColors.ToArray();
            this.DigitalColors = Default_UserConf_DigitalColors.ToArray();
            this.AnyTCursorColors = Default_UserConf_AnyTCursorColors.Select(curColors => curColors.ToArray()).ToArray();
            this.AnyVCursorColors = Default_UserConf_AnyVCursorColors.Select(curColors => curColors.ToArray()).ToArray();

            this.SysAnalisysGainColor = Default_UserConf_SysAnalisysGain;
            this.SysAnalisysPhaseColor = Default_UserConf_SysAnalisysPhase;
            this.DftGraphColor = Default_UserConf_DftGraphColor;


            // One PageSettings per FuncType value, so PrintPageSettings[FuncType.Common], used by
            // loading and SaveSettings, exists. The graph functions get their orientation here.
            this.PrintPageSettings = new Dictionary<FuncType, System.Drawing.Printing.PageSettings>();
            foreach(FuncType funcType in Enum.GetValues(typeof(FuncType))) {
                this.PrintPageSettings[funcType] = new System.Drawing.Printing.PageSettings();
            }
            this.PrintPageSettings[FuncType.OperationTrace].Landscape = false;
            this.PrintPageSettings[FuncType.OperationScroll].Landscape = false;
            this.PrintPageSettings[FuncType.SystemAnalysis].Landscape = true;
            this.PrintPageSettings[FuncType.FFT].Landscape = true;
            this.PrintPageSettings[FuncType.DriveRecorder].Landscape = true;

            this.DbLanguageCode = 0;

            #endregion // end of common env settings.
        }


        /// <summary>
        /// setup.config/App.config.
        /// </summary>
        private void loadConfig() {
            #region read from configuration file.

            // Reads the application configuration, then the setup file, the user file and the size
            // file, in that order. The user file's search baud rates are filtered against
            // BaudrateList from the setup file, and loadSizeSettings depends on the size mode the
            // setup file sets. The original thread culture is kept as the last culture fallback.
            CultureInfo prevCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            //setup/user configurationを読むときにDouble型の書式を"."にする必要がある。
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            AppSettingsReader reader = new AppSettingsReader();
            // AppSettingsReader.GetValue throws when a key is absent, so SetupConfigFile, Locale
            // and TempFolder must exist; HideLocale, HideSplash and NetworkSupport are wrapped so
            // that they fall back instead.
            string setupConfPath = (string)reader.GetValue(Key_AppConf_SetupConfigFile, typeof(string));
            // The setup file path is taken relative to the executable's folder.
            string setupConfFile = Path.Combine(Application.StartupPath, setupConfPath);


            string locale = (string)reader.GetValue(Key_AppConf_Locale, typeof(string));
            this.appConfLocale = (int)TypeUtills.Int32.TryParseOrDefault(locale, prevCultureInfo.LCID);

            try {
                this.appHideLocale = (string)reader.GetValue(Key_AppConf_HideLocale, typeof(string));
            } catch {
                this.appHideLocale = string.Empty;
            }
            try {
                this.appHideSplash = (string)reader.GetValue(Key_AppConf_HideSplash, typeof(string));
            } catch {
                this.appHideSplash = "0";
            }

            string tempFolder = (string)reader.GetValue(Key_AppConf_TempFolder, typeof(string));
            this.TempFolder = Path.Combine(SystemConstant.DATA_FOLDER, tempFolder);
            try {
                Directory.CreateDirectory(this.TempFolder);
            } catch {
            }

            //V6.[N.ADD][130311]ネットワーク通信機能サポート機能追加
            try {
                // Accepts true/false or a number through parseBool; a missing key lands in the
                // catch and leaves network support off.
                this.NetworkSupport = parseBool((string)reader.GetValue(Key_AppConf_NetworkSupport, typeof(string)), false);
            } catch {
                this.NetworkSupport = false;// Default should be false!!
            }

            //1. from setup.config.
            loadSetupConfig(setupConfFile);
            //2. from user.config.
            loadUserSettings(this.userSettingsFile);
            //3. from my.weindow.conf
            loadSizeSettings(sizeSettingsFile);

            CultureInfo appCulture = null;
            try {
                // A saved UI language that HideLocale lists is replaced by DuplicationLocale; for
                // example, HideLocale "1041,2052" turns a saved 1041 into 1033.
                string[] hideLocales = this.HideLocale.Split(',');
                foreach (string hideLocale in hideLocales) {
                    // 言語コードが存在の場合
                    if (hideLocale == this.userConfUILangCode.ToString()) {
                        // 英語に変更する
                        this.userConfUILangCode = this.DuplicationLocale;
                        break;
                    }
                }
                // 言語コードは値が取得できない場合
                int[] locales = { this.userConfUILangCode, this.appConfLocale };
                // FirstOrDefault on this non-empty array builds only the first culture, from
                // userConfUILangCode. An invalid LCID makes the CultureInfo constructor throw, and
                // the catch leaves appCulture null.
                appCulture = locales.Select(code => new CultureInfo(code)).FirstOrDefault();
            } catch {
            }

            // Falls back to the culture the thread had before loading began.
            if(appCulture == null) {
                appCulture = prevCultureInfo;
            }

            // Published before LoadDatabase runs, which passes its LCID when loading the language
            // table.
            SystemConstant.ApplicationCulture = appCulture;
            CommonUtil.SetCulture(Thread.CurrentThread);

            // The chosen culture's LCID, not the raw saved code, is what SaveSettings later writes
            // back.
            this.LanguageCodeSetting = appCulture.LCID;

            #endregion
        }


        /// <summary>
        /// Parses the setup file with the invariant culture and restores the caller's culture in
        /// finally. Numeric entries go through Int32.Parse or Byte.Parse on getConfigValue's
        /// result. So a missing key (an empty string), a non-number or a byte entry above 255
        /// throws, as do the range checks below. Nothing here catches them, so any of these ends
        /// construction.
        /// </summary>
        private void loadSetupConfig(string setupConfPath) {
            CultureInfo prevCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            try {
                //setup/user configurationを読むときにDouble型の書式を"."にする必要がある。
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;


                // The prefix lookups below expect nested entries under "/"-joined keys, such as
                // BaudrateList/Baudrate..., in this flat dictionary.
                System.Collections.Generic.Dictionary<string, string> configs = ConfigManager.ReadAllParameters(setupConfPath);

                this.setupConfFrameTimeOut = (Int32)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_FrameTimeOut)));
                this.setupConfConnectionCheckTime = (Int32)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_ConnectionCheckTime)));
                this.setupConfNoResponseTimeout = (Int32)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_NoResponseTimeout)));

                // Values above Max_SetupConf_SafetyUpdateCheckInterval are cut to it; for example,
                // 8000 becomes 5000.
                int safetyUpdateCheckInterval = (int)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_SafetyUpdateCheckInterval)));
                //[NOTICE]Security update check too quick cause deadlock issue.
                if(safetyUpdateCheckInterval <= Max_SetupConf_SafetyUpdateCheckInterval) {
                    this.setupConfSafetyUpdateCheckInterval = safetyUpdateCheckInterval;
                }else {
                    this.setupConfSafetyUpdateCheckInterval = Max_SetupConf_SafetyUpdateCheckInterval;
                }

                this.setupConfRetryCount = (Byte.Parse(this.getConfigValue(configs, Key_SetupConf_RetryCount)));
                this.setupConfNetworkSendTimeout = (Int32)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_NetworkSendTimeout)));
                // -1 is accepted, and any other value of zero or below is rejected; for example,
                // -5 throws while -1 and 22000 pass. The receive timeout below follows the same
                // rule.
                if(this.setupConfNetworkSendTimeout != -1 && this.setupConfNetworkSendTimeout <= 0) {
                    throw new ArgumentOutOfRangeException();
                }
                this.setupConfNetworkReceiveimeout = (Int32)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_NetworkReceiveimeout)));
                if(this.setupConfNetworkReceiveimeout != -1 && this.setupConfNetworkReceiveimeout <= 0) {
                    throw new ArgumentOutOfRangeException();
                }
                this.setupConfNetworkConnectionTime = (Int32)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_NetworkConnectionCheckTime)));
                // Unlike the send and receive timeouts, the remaining timing entries accept only
                // values above zero.
                if(this.setupConfNetworkConnectionTime <= 0) {
                    throw new ArgumentOutOfRangeException();
                }
                this.setupConfNetworkRetryCount = (Byte.Parse(this.getConfigValue(configs, Key_SetupConf_NetworkRetryCount)));

                this.setupConfNetworkPingTimeout = (Int32)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_NetworkPingTimeout)));
                if(this.setupConfNetworkPingTimeout <= 0) {
                    throw new ArgumentOutOfRangeException();
                }
                this.setupConfNetworkPingCount = (Byte.Parse(this.getConfigValue(configs, Key_SetupConf_NetworkPingCount)));
                this.setupConfStatusHistoryClearTimeout = (Int32)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_StatusHistoryClearTimeout)));
                if(this.setupConfStatusHistoryClearTimeout <= 0) {
                    throw new ArgumentOutOfRangeException();
                }
                this.setupConfStatusHistoryComInterval = (Int32)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_StatusHistoryComInterval)));
                if(this.setupConfStatusHistoryComInterval <= 0) {
                    throw new ArgumentOutOfRangeException();
                }
                this.setupConfGeneralInputOutputComInterval = (Int32)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_GeneralInputOutputComInterval)));
                if(this.setupConfGeneralInputOutputComInterval <= 0) {
                    throw new ArgumentOutOfRangeException();
                }

                this.setupConfOriginSettingTimeout = (Int32)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_OriginSettingTimeout)));
                if(this.setupConfOriginSettingTimeout <= 0) {
                    throw new ArgumentOutOfRangeException();
                }

                this.setupConfDataUploadRebootTimeout = (Int32)(Int32.Parse(this.getConfigValue(configs, Key_SetupConf_DataUploadRebootTimeout)));
                if(this.setupConfDataUploadRebootTimeout <= 0) {
                    throw new ArgumentOutOfRangeException();
                }

                // デフォルトボーレートの取得
                this.DefaultBaudrate = this.getConfigValue(configs, Key_SetupConf_DefaultBaudrate).Trim();
                // 有効ボーレート一覧を読み込む
                string enableBaudrateNodePrefix = Key_SetupConf_BaudrateList + "/" + Key_SetupConf_BaudrateListEntry_Prefix;
                // Each entry whose key starts with BaudrateList/Baudrate is parsed as an integer;
                // a non-numeric value throws.
                System.Collections.Generic.List<int> enableBaudrates =
                    configs.Where(entry => entry.Key.StartsWith(enableBaudrateNodePrefix)).
                            Select(entry => int.Parse(entry.Value)).ToList();
                // デフォルトボーレートは強制的に有効とする
                int defaultBaudrateValue = int.Parse(this.DefaultBaudrate);
                // The default rate is forced into the list, which is then sorted as numbers before
                // conversion to text. For example, entries 19200 and 9600 with default 38400 give
                // "9600", "19200", "38400", an order a text sort would not produce.
                if(!enableBaudrates.Contains(defaultBaudrateValue)) {
                    enableBaudrates.Add(defaultBaudrateValue);
                }
                // 有効ボーレートをソート
                enableBaudrates.Sort();
                // 文字列型配列に変換
                this.BaudrateList = enableBaudrates.Select(rate => rate.ToString()).ToArray();


                //【指定ボーレート変更】
                // 自動サーチボーレート
                string searchBaudrateNodePrefix = Key_UserConf_SearchBaudrateList + "/" + Key_UserConf_BaudrateListEntry_Prefix;
                // Search rates are ordered by key, trimmed, kept only if in BaudrateList and
                // deduplicated. The user file replaces them when it has any SearchBaudrateList
                // key.
                IEnumerable<string> searchBaudrate =
                    configs.Where(entry => entry.Key.StartsWith(searchBaudrateNodePrefix)).
                            OrderBy(entry => entry.Key).
                            Select(entry => entry.Value.Trim());
                searchBaudrate = searchBaudrate.Where(speed => BaudrateList.Contains(speed)).Distinct();
                // 読み込み更新
                this.AutoSearchBaudrates.Clear();
                foreach(string speed in searchBaudrate) {
                    this.AutoSearchBaudrates.Add(speed);
                }


                //BUGID:V3.101:Supporting Extra Amplifire
                //Reading standard AmpList.
                string extraAmpIDNodePrefix = Key_SetupConf_ExtraAmpIDList + "/" + Key_SetupConf_ExtraAmpIDListEntry_Prefix;
                // The extra list is rebuilt from every ExtraAmpIDList/ExtraAmpID entry, trimmed,
                // so repeated loads do not accumulate entries.
                this.setupConfExtraAmpList.Clear();
                this.setupConfExtraAmpList.AddRange(
                    configs.
                    Where(entry => entry.Key.StartsWith(extraAmpIDNodePrefix)).
                    Select(entry => entry.Value.Trim())
                );


                //BUGID:V3.101:Supporting Extra Amplifier
                UnknownAmpExtra = parseBool(this.getConfigValue(configs, Key_SetupConf_UnknownAmpExtra), Default_SetupConf_UnknownAmpExtra);

                // The flag entries from here on are optional: parseBool returns the matching
                // Default_SetupConf value when an entry is missing or unreadable.
                string memoryWriteWatchFilter = this.getConfigValue(configs, Key_SetupConf_MemoryWriteWatchFilter);
                MemoryWriteWatchFilter = parseBool(memoryWriteWatchFilter, Default_SetupConf_MemoryWriteWatchFilter);

                string isDispNonTransferParameter = this.getConfigValue(configs, Key_SetupConf_DispNonTransferParameter);
                this.IsDispNonTransferParameter = parseBool(isDispNonTransferParameter, Default_SetupConf_IsDispNonTransferParameter);

                string supportParameterConversion = this.getConfigValue(configs, Key_SetupConf_SupportParameterConversion);
                this.SupportParameterConversion = parseBool(supportParameterConversion, Default_SetupConf_SupportParameterConversion);

                string sysAnaDetectResonance = this.getConfigValue(configs, Key_SetupConf_SysAnaDetectResonance);
                this.SysAnaDetectResonance = parseBool(sysAnaDetectResonance, Default_SetupConf_SysAnaDetectResonance);

                string supportHighAccuracySysAnaTorqueLimit = this.getConfigValue(configs, Key_SetupConf_SupportHighAccuracySysAnaTorqueLimit);
                this.SupportHighAccuracySysAnaTorqueLimit = this.parseBool(supportHighAccuracySysAnaTorqueLimit, Default_SetupConf_SupportHighAccuracySysAnaTorqueLimit);

                string predictedMeasureTimeCorrectionValue = this.getConfigValue(configs, Key_SetupConf_PredictedMeasureTimeCorrectionValue);
                this.PredictedMeasureTimeCorrectionValue = parseInt(predictedMeasureTimeCorrectionValue, Default_SetupConf_PredictedMeasureTimeCorrectionValue, null);

                string supportEncoderBaudrateSetting = this.getConfigValue(configs, Key_SetupConf_SupportEncoderBaudrateSetting);
                this.SupportEncoderBaudrateSetting = parseBool(supportEncoderBaudrateSetting, Default_SetupConf_SupportEncoderBaudrateSetting);

                string supportServoTuning = this.getConfigValue(configs, Key_SetupConf_SupportServoTuning);
                this.SupportServoTuning = parseBool(supportServoTuning, Default_SetupConf_SupportServoTuning);

                string supportPointDataSettings = this.getConfigValue(configs, Key_SetupConf_PointDataSettings);
                this.SupportPointDataSettings = parseBool(supportPointDataSettings, Default_SetupConf_PointDataSettings);

                string mainMenuTipHackLevel = this.getConfigValue(configs, Key_SetupConf_MainSideMenuTipHackLevel);
                this.MainSideMenuTipHackLevel = parseInt(mainMenuTipHackLevel, Default_SetupConf_MainSideMenuTipHackLevel, null);

                string rememberSizeSettings = this.getConfigValue(configs, Key_SetupConf_RememberSizeSettings);
                // Only a defined SizeRememberMode number is accepted: 0 None, 1 Permanent, 2
                // PermanentMainOnly, 3 Instance. Anything else, including a missing entry, gives
                // Permanent.
                this.sizeRememberMode = (SizeRememberMode)parseInt(
                    rememberSizeSettings,
                    (int)SizeRememberMode.Permanent,
                    v => EnumUtils.IsDefined<SizeRememberMode>(v)
                );

                // The USB settings are required: text that is not a GUID, an endpoint that is not
                // a number, or an endpoint of zero or below throws.
                this.setupConfUsbInterfaceGuid = new Guid(this.getConfigValue(configs, Key_SetupConf_UsbInferfaceGUID));
                this.setupConfUsbInEndpoint = Int32.Parse(this.getConfigValue(configs, Key_SetupConf_UsbInEndpoint));
                this.setupConfUsbOutEndpoint = Int32.Parse(this.getConfigValue(configs, Key_SetupConf_UsbOutEndpoint));
                if(this.setupConfUsbInEndpoint <= 0
                    || this.setupConfUsbOutEndpoint <= 0) {
                    throw new ArgumentOutOfRangeException();
                }

                string supportAdvancedTuning = this.getConfigValue(configs, Key_SetupConf_SupportAdvancedTuning);
                this.SupportAdvancedTuning = parseBool(supportAdvancedTuning, Default_SetupConf_SupportAdvancedTuning);

                string supportPositionTuningOnlyPTP = this.getConfigValue(configs, Key_SetupConf_SupportPositionTuningOnlyPTP);
                this.SupportPositionTuningOnlyPTP = parseBool(supportPositionTuningOnlyPTP, Default_SetupConf_SupportPositionTuningOnlyPTP);

                string dispFreqResTuningParam = this.getConfigValue(configs,
                    Key_SetupConf_DisplayFreqResTuningParam);
                this.DisplayFreqResTuningParam = parseBool(dispFreqResTuningParam,
                    Default_SetupConf_DisplayFreqResTuningParam);
                
                string dispFreqResTuningResult = this.getConfigValue(configs,
                    Key_SetupConf_DisplayFreqResTuningResult);
                this.DisplayFreqResTuningResult = parseBool(dispFreqResTuningResult,
                    Default_SetupConf_DisplayFreqResTuningResult);

                //周波数特性解析機能の初期値
                this.ConditionFreqResTuning = ConditionFreqResTuningInfo.Create(configs);

                string deletePositioningTuningTempFile = this.getConfigValue(configs, Key_SetupConf_DeletePositioningTuningTempFile);
                this.DeletePositioningTuningTempFile = this.parseBool(deletePositioningTuningTempFile, Default_SetupConf_DeletePositioningTuningTempFile);

                //位置決め調整機能設定の初期値
                this.SettingsPositionTuning = SettingsPositionTuningInfo.Create(configs);

                
                //位置決め調整機能：段数設定
                this.PositionTuningStepCountList = PositionTuningModeListInfo.Create(configs);

                //Create書込みアップロード時の条件値チェック情報
                this.UploaderDataCheckInfo = SetupConfigUploaderDataCheck.Create(configs);


                // The cache folder entry must be present; Path.GetFullPath resolves a relative
                // value against the process's current directory.
                string mcrCacheWorkFolderPath = this.getConfigValue(configs, Key_SetupConf_McrCacheWorkFolderPath);
                if(!String.IsNullOrEmpty(mcrCacheWorkFolderPath)) {
                    //convert to the full path.
                    mcrCacheWorkFolderPath = Path.GetFullPath(mcrCacheWorkFolderPath);
                } else {
                    throw new Exception("Setup.config McrCacheWorkFolderPath anomaly");
                }
                this.McrCacheWorkFolderPath = mcrCacheWorkFolderPath;

            } finally {
                // Restores the caller's culture whether parsing succeeded or threw.
                System.Threading.Thread.CurrentThread.CurrentCulture = prevCultureInfo;
            }
        }


        /// <summary>
        /// Reads the per-user file over the defaults from initSettings. A file that cannot be read
        /// is treated as empty, so a first start keeps every default. Any later exception is caught
        /// at the end, keeping the values set so far while still giving MonitorSaveFilePath and
        /// DataManager.DatabasePath values.
        /// </summary>
        private void loadUserSettings(string userSettingsFile) {

            CultureInfo prevCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            #region read from user configuration file.
            try {
                Dictionary<string, string> userConfigs = null;
                try {
                    userConfigs = ConfigManager.ReadAllParameters(userSettingsFile);
                } catch {
                    // ユーザの設定ファイルが無い場合（新規の場合) 
                    userConfigs = new Dictionary<string, string>();
                }

                string uiLangCode = getConfigValue(userConfigs, Key_UserConf_UILangCode);
                this.userConfUILangCode = (int)TypeUtills.Int32.TryParseOrDefault(uiLangCode, this.appConfLocale);
                this.PreUseProject = getConfigValue(userConfigs, Key_UserConf_PreUseProject);
                string authorityStr = getConfigValue(userConfigs, Key_UserConf_OperationLevel);
                // decodePasswordString adds 10 back to each character, reversing
                // encodeAuthorityString in SaveSettings. A missing entry decodes to an empty
                // string, which the constructor treats as no saved level.
                this.userConfOpLevelAuth = decodePasswordString(authorityStr);
                this.ToolbarClickDirect = parseBool(getConfigValue(userConfigs, Key_UserConf_ToolbarClickDirect),
                    Default_UserConf_ToolbarClickDirect);
                this.MenuClickDirect = parseBool(getConfigValue(userConfigs, Key_UserConf_MenuClickDirect),
                    Default_UserConf_MenuClickDirect);

                string StartupOpenPrevProject = userConfigs.GetValue(Key_UserConf_StartupOpenPrevProject);
                string StartupAutoAssignUsbAmp = userConfigs.GetValue(Key_UserConf_StartupAutoAssignUsbAmp);
                string StartupOpenCommSetting = userConfigs.GetValue(Key_UserConf_StartupOpenCommSetting);
                this.StartupOpenPrevProject = parseBool(StartupOpenPrevProject, Default_UserConf_StartupOpenPrevProject);
                this.StartupAutoAssignUsbAmp = parseBool(StartupAutoAssignUsbAmp, Default_UserConf_StartupAutoAssignUsbAmp);
                this.StartupOpenCommSetting = parseBool(StartupOpenCommSetting, Default_UserConf_StartupOpenCommSetting);

                //Auto connect enabled:V3.100.
                string autoConnectOnStartup = getConfigValue(userConfigs, Key_UserConf_AutoConnectStartup);
                this.AutoConnectOnStartup = parseBool(autoConnectOnStartup, Default_UserConf_AutoConnectStartup);
                //V3.101:AutoConnect on project open supported.
                string autoConnectOnProjectOpen = getConfigValue(userConfigs, Key_UserConf_AutoConnectProjectOpen);
                this.AutoConnectOnOpenProject = parseBool(autoConnectOnProjectOpen, Default_UserConf_AutoConnectProjectOpen);

                #region【履歴/トレースの設定値】
                // 常時履歴取得を行う
                string alwaysTraceHistory = getConfigValue(userConfigs, Key_UserConf_AlwaysTraceHistory);
                this.AlwaysTraceHistory = parseBool(alwaysTraceHistory, Default_UserConf_AlwaysTraceHistory);

                // トレースオート時間連続実行
                string traceAutoModeContinuous = getConfigValue(userConfigs, Key_UserConf_TraceAutoModeContinuous);
                this.TraceAutoModeContinuous = parseBool(traceAutoModeContinuous, Default_UserConf_TraceAutoModeContinuous);

                #endregion // end of【履歴/トレースの設定値】
              
                #region カーソルの設定

                //【線色設定】
                {
                    // アナログインの設定
                    Action<string, Action<System.Drawing.Color>> updateColorUnlessNull = (confKey, confUpdater) => {
                        // Applies a stored colour only when the value is present and parses as
                        // hexadecimal ARGB; for example, "FFFF0000" parses to -65536 and gives
                        // opaque red. Otherwise the default set in initSettings stays.
                        string confValue = userConfigs.GetValue(confKey);
                        int colorARGB;
                        if(confValue != null && int.TryParse(confValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out colorARGB)) {
                            confUpdater(System.Drawing.Color.FromArgb(colorARGB));
                        }
                    };
                   for(int i = 0; i < this.AnalogColors.Length; i++) {
                        string confKey = Key_UserConf_ColorAnalogCh_Prefix + Convert.ToString(i + 1);
                        // The lambda reads the loop variable i when it runs. updateColorUnlessNull
                        // runs it at once, before i advances, so the colour lands at the current
                        // index; the cursor loops below work the same way.
                        updateColorUnlessNull(confKey, confValue => {
                            this.AnalogColors[i] = confValue;
                        });
                    }
                    // デジタルインの設定
                    for(int i = 0; i < this.DigitalColors.Length; i++) {
                        string confKey = Key_UserConf_ColorDigitalCh_Prefix + Convert.ToString(i + 1);
                        updateColorUnlessNull(confKey, confValue => {
                            this.DigitalColors[i] = confValue;
                        });
                    }
                    // Tカーソルの設定
                    for(int cursorKind = 0; cursorKind < this.AnyTCursorColors.Length; cursorKind++) {
                        for(int cursorNo = 0; cursorNo < this.AnyTCursorColors[cursorKind].Length; cursorNo++) {
                            string confKey = String.Format("{0}{1}_{2}", Key_UserConf_ColorTCursor_Prefix, cursorKind + 1, cursorNo + 1);
                            updateColorUnlessNull(confKey, confValue => {
                                this.AnyTCursorColors[cursorKind][cursorNo] = confValue;
                            });
                        }
                    }
                    // Vカーソルの設定                   
                    for(int cursorKind = 0; cursorKind < this.AnyVCursorColors.Length; cursorKind++) {
                        for(int cursorNo = 0; cursorNo < this.AnyVCursorColors[cursorKind].Length; cursorNo++) {
                            string confKey = String.Format("{0}{1}_{2}", Key_UserConf_ColorVCursor_Prefix, cursorKind + 1, cursorNo + 1);
                            updateColorUnlessNull(confKey, confValue => {
                                this.AnyVCursorColors[cursorKind][cursorNo] = confValue;
                            });
                        }
                    }
                    // ゲイン設定
                    updateColorUnlessNull(Key_UserConf_ColorSystemAnalisysGain, confValue => {
                        this.SysAnalisysGainColor = confValue;
                    });
                    // 位相設定
                    updateColorUnlessNull(Key_UserConf_ColorSystemAnalisysPhase, confValue => {
                        this.SysAnalisysPhaseColor = confValue;
                    });
                    // FFT解析グラフの設定
                    updateColorUnlessNull(Key_UserConf_DFTGraphColor, confValue => {
                        this.DftGraphColor = confValue;
                    });
                }

                // 比較パラメータクラス
                string compareClasses =
                    this.getConfigValue(userConfigs, Key_UserConf_CpmpareParameterLevel);
                // Splitting an empty value gives one empty item, which the blank check drops, so a
                // missing entry yields an empty list.
                string[] compareClassesArray = compareClasses.Split(',');
                this.CompareParameterClasses.Clear();
                foreach (string compareClass in compareClassesArray) {
                    string trimedClass = compareClass.Trim();
                    if (!string.IsNullOrEmpty(trimedClass))
                        this.CompareParameterClasses.Add(trimedClass);
                }


                //Search baudrate list.
                if (userConfigs.Keys.Any(key => key.StartsWith(Key_UserConf_SearchBaudrateList))) {
                    // Runs only when the user file holds some SearchBaudrateList key; otherwise
                    // the list from the setup file stays. The same BaudrateList filter and
                    // deduplication as in loadSetupConfig apply.
                    string searchBaudrateNodePrefix = Key_UserConf_SearchBaudrateList + "/" + Key_UserConf_BaudrateListEntry_Prefix;
                    var searchBaudrate =
                        userConfigs.Where(entry => entry.Key.StartsWith(searchBaudrateNodePrefix)).
                                OrderBy(entry => entry.Key).
                                Select(entry => entry.Value.Trim());
                    searchBaudrate = searchBaudrate.Where(speed => BaudrateList.Contains(speed)).Distinct();

                    // 読み込み更新
                    this.AutoSearchBaudrates.Clear();
                    foreach (string speed in searchBaudrate) {
                        this.AutoSearchBaudrates.Add(speed);
                    }
                }

                #endregion
              
                #region ネットワーク通信機能用の設定項目の読み込み
                {
                    // ネットワーク自動サーチインターフェース
                    string baseKey = Key_SetupConf_SearchConditionNetwork + "/";
                    string key=string.Empty;
                    string value=string.Empty;
                    key = baseKey + Key_SetupConf_NetworkAutoSearch_Interface;
                    value = getConfigValue(userConfigs, key);
                    // The interface must be an IPv4 address; IPv6 text or an unparsable value
                    // becomes 127.0.0.1.
                    IPAddress ip = null;
                    try {
                        ip = IPAddress.Parse(value);
                        if (ip.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork) {
                            value = IPAddress.Loopback.ToString();
                        }
                    } catch {
                        value = IPAddress.Loopback.ToString();
                    }
                    this.AutoSearchUsedIPAddress = value;
                    //  ネットワーク自動サーチ開始IPアドレス
                    key = baseKey + Key_SetupConf_NetworkAutoSearch_TargetIPStart;
                    value = getConfigValue(userConfigs, key);
                    // A missing or unparsable start address is replaced by the host range start
                    // that NetworkUtil derives from the interface address; the end address below
                    // works the same way.
                    try {
                        IPAddress minIPv4 = IPAddress.Parse(value);
                        this.AutoSearchStartAddress = minIPv4.ToString();
                    } catch {
                        this.AutoSearchStartAddress = NetworkUtil.getMinHostAddr(this.AutoSearchUsedIPAddress);
                    }

                    // ネットワーク自動サーチ終了IPアドレス
                    key = baseKey + Key_SetupConf_NetworkAutoSearch_TargetIPEnd;
                    value = getConfigValue(userConfigs, key);
                    try {
                        IPAddress maxIPv4 = IPAddress.Parse(value);
                        this.AutoSearchEndAddress = maxIPv4.ToString();
                    } catch {
                        this.AutoSearchEndAddress = NetworkUtil.getMaxHostAddr(this.AutoSearchUsedIPAddress);
                    }

                    // ネットワーク自動サーチ開始IPアドレス＜終了IPアドレスかどうかチェック
                    uint ipStart = NetworkUtil.cnvIPv4AddressToUInt32(this.AutoSearchStartAddress);
                    uint ipEnd = NetworkUtil.cnvIPv4AddressToUInt32(this.AutoSearchEndAddress);
                    if (ipStart > ipEnd) {
                        this.AutoSearchStartAddress = NetworkUtil.getMinHostAddr(this.AutoSearchUsedIPAddress);
                        this.AutoSearchEndAddress = NetworkUtil.getMaxHostAddr(this.AutoSearchUsedIPAddress);
                    }

                    // ネットワーク自動サーチ開始ポート番号
                    key = baseKey + Key_SetupConf_NetworkAutoSearch_TargetPortStart;
                    value = getConfigValue(userConfigs, key);
                    // ushort.Parse limits the port to 0-65535; anything else gives 60000 for the
                    // start and 60015 for the end.
                    try {
                        this.AutoSearchStartPort = ushort.Parse(value);
                    } catch {
                        this.AutoSearchStartPort = 60000;
                    }
                    value = this.AutoSearchStartPort.ToString();

                    // ネットワーク自動サーチ終了ポート番号
                    key = baseKey + Key_SetupConf_NetworkAutoSearch_TargetPortEnd;
                    value = getConfigValue(userConfigs, key);
                    try {
                        this.AutoSearchEndPort = ushort.Parse(value);
                    } catch {
                        this.AutoSearchEndPort = 60015;
                    }
                    // ネットワーク自動サーチ開始ポート番号＜終了ポート番号かどうかチェック
                    if (this.AutoSearchStartPort > this.AutoSearchEndPort) {
                        // A reversed range such as 60020 to 60010 is reset as a pair to
                        // 60000-60015.
                        this.AutoSearchStartPort = 60000;
                        this.AutoSearchEndPort = 60015;
                    }
                }
                #endregion // end of ネットワーク通信機能用の設定項目の読み込み

                #region 印刷設定
                int parsedMarginValue;
                // Each margin overrides the Common page setting only when its text parses as an
                // integer; the others keep the PageSettings defaults.
                if(Int32.TryParse(getConfigValue(userConfigs, Key_UserConf_PrintMarginLeft), out parsedMarginValue))
                    this.PrintPageSettings[FuncType.Common].Margins.Left = parsedMarginValue;
                if(Int32.TryParse(getConfigValue(userConfigs, Key_UserConf_PrintMarginTop), out parsedMarginValue))
                    this.PrintPageSettings[FuncType.Common].Margins.Top = parsedMarginValue;
                if(Int32.TryParse(getConfigValue(userConfigs, Key_UserConf_PrintMarginRight), out parsedMarginValue))
                    this.PrintPageSettings[FuncType.Common].Margins.Right = parsedMarginValue;
                if(Int32.TryParse(getConfigValue(userConfigs, Key_UserConf_PrintMarginBottom), out parsedMarginValue))
                    this.PrintPageSettings[FuncType.Common].Margins.Bottom = parsedMarginValue;

                #endregion  // end of印刷設定


                // Trim on a missing entry gives an empty path, meaning that no user database is
                // configured.
                this.UserDatabasePath = getConfigValue(userConfigs, Key_UserConf_UserDatabasePath).Trim();
                if (!string.IsNullOrEmpty(this.UserDatabasePath)) {
                    //File existence check.
                    if (!File.Exists(this.UserDatabasePath)) {
                        // A path that does not exist raises MissingFile and is dropped, so the
                        // database path falls through to the default below.
                        if (ErrorUserDatabase != null) {
                            var evtArg = new ErroUserDatabaseEventArgs(ErroUserDatabaseEventArgs.ErrorKind.MissingFile);
                            ErrorUserDatabase(this, evtArg);
                        }
                        this.UserDatabasePath = null;
                    }
                }
                

                // The user database is made current before the probe, because the probe runs
                // through DataManager; the path is cleared again if the probe fails.
                if (!string.IsNullOrEmpty(this.UserDatabasePath)) {
                    //Switch the database connection path to the user database.
                    DataManager.DatabasePath = this.UserDatabasePath;

                    //Accesibility test, existence is one of the conditions.
                    bool accessibleUserDatabase = false;
                    // Each listed table is queried with select top 1 * and must expose at least
                    // the listed columns; extra columns are allowed. A missing table, a failed
                    // query or a missing column throws and leaves accessibleUserDatabase false.
                    try {                        
                        var tablesAndColumns = new[] {
                                new { Name = "TBL_000_OperationLevel", Columns = new[] {                           
                                    "OperationCode", "OperationName", "Authority", "DisplayNo",
                                    "Engineer", "Maintenance", "ParameterBit", "Defualt", }                      
                                },
                                new { Name = "TBL_000_ParameterClass", Columns = new[] {                           
                                    "No", "ParameterClassCode", "ParameterClassName", "GeneralParameter",
                                    "SystemParameter", "MotorParameter", "DirectMode1", "DirectMode2",
                                    "DirectMode3", "MaintenanceFlag", "ParamCompare", }                          
                                },
                                new { Name = "TBL_001_Language", Columns = new[] {                           
                                    "LanguageCode", "LanguageLocale",                      
                                    }
                                },                             
                                new { Name="TBL_800_Version", Columns = new[] {
                                    "MakeDate", "Version", "Revision",
                                }                           
                               },
                                    new { Name = "TBL_010_Amp", Columns = new[]{
                                    "AmpMainID", "AmpSubID", "PatternCode", "EEPROMFrom",
                                    "EEPROMTo", "RAMFrom", "RAMTo", "ROMFrom",
                                    "ROMTo", "ByteOrder"                                    
                                    } 
                                 
                                },
                                
                            };

                        var id = new DataManager();
                        var ds = new System.Data.DataSet();
                        foreach (var tblAndCols in tablesAndColumns) {
                            string sqlstr = string.Format("select top 1 * from {0}", tblAndCols.Name);
                            id.ExecuteSelectSQL(sqlstr, ds, tblAndCols.Name);
                            HashSet<string> columnNames = new HashSet<string>(ds.Tables[tblAndCols.Name].Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                            bool result = tblAndCols.Columns.All(n => columnNames.Contains(n));
                            if (result == false) {
                                throw new Exception("Unexpected table columns");
                            }
                        }

                        accessibleUserDatabase = true;
                    } catch {
                    }
                    // An unusable database raises AccessError and clears both the stored path and
                    // DataManager.DatabasePath, so the default applies next.
                    if (accessibleUserDatabase == false) {
                        //User database is not proper database for using this tool.
                        if (ErrorUserDatabase != null) {
                            var evtArg = new ErroUserDatabaseEventArgs(ErroUserDatabaseEventArgs.ErrorKind.AccessError);
                            ErrorUserDatabase(this, evtArg);
                        }
                        //Break link to user database.
                        this.UserDatabasePath = null;
                        DataManager.DatabasePath = null;
                    }
                }


                //Accesibility test.
                if (string.IsNullOrEmpty(DataManager.DatabasePath)) {
                    //Assign default.
                    AppSettingsReader reader = new AppSettingsReader();
                    // Default database: the DatabaseFileName application setting combined with the
                    // executable's folder, used only if no path has been set by this point.
                    string configPath = (string)reader.GetValue(Key_AppConf_DatabaseFileName, typeof(string));
                    string defaultDatabasePath = Path.Combine(Application.StartupPath, configPath);
                    DataManager.DatabasePath = defaultDatabasePath;
                }

                //monitor 
                string monitorSavePath = getConfigValue(userConfigs, Key_UserConf_MonitorSaveFilePath);
                string monitorSaveMode = getConfigValue(userConfigs, Key_UserConf_MonitorSaveMode);
                // Mode and path are reset before parsing, so a missing or invalid entry gives mode
                // 0 and an empty path.
                this.MonitorSaveMode = 0;//Off
                this.MonitorSaveFilePath = string.Empty;
                if(!string.IsNullOrEmpty(monitorSaveMode)) {
                    string key = monitorSaveMode.Trim();
                    byte parsedMonitorSaveMode;
                    if(!string.IsNullOrEmpty(key) && byte.TryParse(key, out parsedMonitorSaveMode)) {
                        this.MonitorSaveMode = parsedMonitorSaveMode;
                    }
                }
                if(!string.IsNullOrEmpty(monitorSavePath)) {
                    string key = monitorSavePath.Trim();
                    if(!string.IsNullOrEmpty(key)) {
                        this.MonitorSaveFilePath = key;
                    }
                }

            } catch {
                // After a failure part way through, the path is made non-null for SaveSettings,
                // and the default database path is still assigned when none is set.
                if(this.MonitorSaveFilePath == null) {
                    this.MonitorSaveFilePath = string.Empty;
                }
                if(string.IsNullOrEmpty(DataManager.DatabasePath)) {
                    //Assign default.
                    AppSettingsReader reader = new AppSettingsReader();
                    string configPath = (string)reader.GetValue(Key_AppConf_DatabaseFileName, typeof(string));
                    DataManager.DatabasePath = Path.Combine(Application.StartupPath, configPath);
                }
            } finally {
                // Restores the caller's culture on both the normal and the failure path.
                System.Threading.Thread.CurrentThread.CurrentCulture = prevCultureInfo;
            }
            #endregion // end of user settings file region.
        }
        /// <summary>
        /// Turns sizeRememberMode into three switches: whether a SizeSettings object exists,
        /// whether the stored file is loaded, and whether only the main-form values are kept. None
        /// or an unknown mode leaves SizeSettings null.
        /// </summary>
        private void loadSizeSettings(string sizeSettingsFile) {
            
            var operateSizeRememberFile = false;
            var loadStored   = false;
            var restoreStored = false;
            switch(sizeRememberMode) {
                case SizeRememberMode.Permanent:
                    operateSizeRememberFile = loadStored = true;
                    break;
                case SizeRememberMode.PermanentMainOnly:
                    restoreStored = loadStored = operateSizeRememberFile = true;
                    break;
                case SizeRememberMode.Instance:
                    operateSizeRememberFile = true;
                    break;
                case SizeRememberMode.None:
                default:
                    return;
            }

            SizeSettings =  new SizeSettings();
            
            if(!loadStored) {
                return;
            }
            // The result of TryLoad is not inspected here; whatever it loads becomes the starting
            // sizes.
            SizeSettings.TryLoad(this.sizeSettingsFile);
            

            if(restoreStored) {
                // PermanentMainOnly: the main form's location, size and navigation menu width are
                // read before TryReset and put back afterwards, so these three keep their loaded
                // values.
                var location          = this.SizeSettings.MainForm.Location; 
                var size              = this.SizeSettings.MainForm.Size; 
                var navMenuWidth      = this.SizeSettings.MainForm.NavMenuWidth;
                SizeSettings.TryReset();
                this.SizeSettings.MainForm.Location = location; 
                this.SizeSettings.MainForm.Size     = size; 
                this.SizeSettings.MainForm.NavMenuWidth = navMenuWidth; 
            }
        }

        
        /// <summary>
        /// Database/AmpDescription.db3.
        /// </summary>
        private void LoadDatabase() {

            #region language
            {
                //TBL_001_Language
                var id = new DS001Language();
                // Queries by the culture chosen in loadConfig; the first row's language code
                // becomes DbLanguageCode, and no row leaves it at 0.
                id.LoadTBL_001Language(SystemConstant.ApplicationCulture.LCID);
                if(id.TBL_001_Language.Rows.Count > 0) {
                    DbLanguageCode = Convert.ToByte(id.TBL_001_Language.Rows[0][id.TBL_001_Language.LanguageCodeColumn]);
                }
            }
            #endregion // endregion[language]

            #region login authority
            {
                DS000OperationLevel id = new DS000OperationLevel();
                id.LoadTBL_000_OperationLevel();
                // The list is cleared before refilling, so calling LoadDatabase again replaces its
                // contents rather than appending to them.
                this.OperationLevelList.Clear();
                for(int i = 0; i < id.TBL_000_OperationLevel.Count; i++) {
                    DS000OperationLevel.TBL_000_OperationLevelRow row = id.TBL_000_OperationLevel[i];
                    // Columns are cast directly to string or byte, so a null or differently typed
                    // value throws InvalidCastException and aborts construction; the default
                    // column is passed on uncast.
                    var info = new OperationLevelInfo(
                        (string)row[id.TBL_000_OperationLevel.OperationCodeColumn],
                        (string)row[id.TBL_000_OperationLevel.OperationNameColumn.ColumnName],
                        (byte)row[id.TBL_000_OperationLevel.AuthorityColumn.ColumnName],
                        (byte)row[id.TBL_000_OperationLevel.DisplayNoColumn.ColumnName],
                        (byte)row[id.TBL_000_OperationLevel.EngineerColumn.ColumnName],
                        (byte)row[id.TBL_000_OperationLevel.MaintenanceColumn.ColumnName],
                        (string)row[id.TBL_000_OperationLevel.ParameterBitColumn.ColumnName],
                        row[id.TBL_000_OperationLevel.DefualtColumn.ColumnName]
                    );
                    this.OperationLevelList.Add(info);
                }
            }
            #endregion // end of[login authority]

            #region パラメータクラス
            {
                DS000ParameterClass dsParameterClass = new DS000ParameterClass();
                dsParameterClass.LoadTBL_000_ParameterClass();
                // Same clear-and-refill as the operation levels, with every column but the code
                // and name cast to byte.
                this.ParameterClassList.Clear();
                for(int i = 0; i < dsParameterClass.TBL_000_ParameterClass.Count; i++) {
                    DS000ParameterClass.TBL_000_ParameterClassRow row = dsParameterClass.TBL_000_ParameterClass[i];
                    ParameterClassInfo info = new ParameterClassInfo(
                        (byte)row[dsParameterClass.TBL_000_ParameterClass.NoColumn],
                        (string)row[dsParameterClass.TBL_000_ParameterClass.ParameterClassCodeColumn],
                        (string)row[dsParameterClass.TBL_000_ParameterClass.ParameterClassNameColumn],
                        (byte)row[dsParameterClass.TBL_000_ParameterClass.GeneralParameterColumn],
                        (byte)row[dsParameterClass.TBL_000_ParameterClass.SystemParameterColumn],
                        (byte)row[dsParameterClass.TBL_000_ParameterClass.MotorParameterColumn],
                        (byte)row[dsParameterClass.TBL_000_ParameterClass.DirectMode1Column],
                        (byte)row[dsParameterClass.TBL_000_ParameterClass.DirectMode2Column],
                        (byte)row[dsParameterClass.TBL_000_ParameterClass.DirectMode3Column],
                        (byte)row[dsParameterClass.TBL_000_ParameterClass.MaintenanceFlagColumn],
                        (byte)row[dsParameterClass.TBL_000_ParameterClass.ParamCompareColumn]
                    );
                    this.ParameterClassList.Add(info);
                }
            }
            #endregion // end of[パラメータクラス]

            #region version
            // Only the first row of the version table is used; an empty table throws when row 0 is
            // read.
            DS800Version dsVersion = new DS800Version();
            dsVersion.LoadTBL_800_Version();
            //BUGID:V3.100.03-V6:AMP1転送管理立ち上げ不具合修正.
            //Version one-digit... different way 
            if((short)dsVersion.TBL_800_Version[0][dsVersion.TBL_800_Version.VersionColumn] == 0) {
                //the case such as "Test.001"
                DatabaseVersion = "Test." + dsVersion.TBL_800_Version[0][dsVersion.TBL_800_Version.RevisionColumn].ToString().PadLeft(3, '0');
            } else {
                // A nonzero version gives the padded version and revision; for example, version 3
                // and revision 12 give "003.012". A version of 0 instead gives "Test." plus the
                // padded revision, such as "Test.001".
                DatabaseVersion =
                    dsVersion.TBL_800_Version[0][dsVersion.TBL_800_Version.VersionColumn].ToString().PadLeft(3, '0') +
                    '.' +
                    dsVersion.TBL_800_Version[0][dsVersion.TBL_800_Version.RevisionColumn].ToString().PadLeft(3, '0');
            }

            #endregion // end of[バージョン]


        }


        /// <summary>
        /// A missing file throws FileNotFoundException out of the constructor; an empty file leaves
        /// MotorVersion null because ReadLine returns null at the end of the stream.
        /// </summary>
        private void readMotorParameterVer() {
            using(StreamReader sr = new StreamReader(Path.Combine(Application.StartupPath, MotorParamVerFile))) {
                this.MotorVersion = sr.ReadLine();
            }
        }



        #region reading helpers.

        /// <summary>
        /// Returns an empty string rather than null for a missing key. Callers that Trim or Split
        /// need no null check, parseBool and parseInt fall back to their defaults, and Int32.Parse
        /// throws.
        /// </summary>
        private string getConfigValue(Dictionary<string, string> configs, string key) {
            if(configs.ContainsKey(key)) {
                return configs[key];
            }

            return string.Empty;
        }

        /// <summary>
        /// Assing true/false or 0/1 as defined bool, failure return current default.
        /// </summary>
        private bool parseBool(string configValue, bool defaultValue) {
            // bool.TryParse is tried first, and case does not matter; otherwise any integer other
            // than zero means true. For example, "False" gives false, "2" gives true, "0" gives
            // false, and "" or "yes" gives defaultValue.
            bool bRet = defaultValue;

            if(bool.TryParse(configValue, out bRet) == false) {
                int nRet = 0;
                if(int.TryParse(configValue, out nRet) == true) {
                    bRet = (nRet != 0) ? true : false;
                } else {
                    bRet = defaultValue;
                }
            }

            return bRet;
        }
        /// <summary>
        /// Returns the parsed value only if it parses and passes the optional validator. For
        /// example, "7" with the SizeRememberMode validator gives the default, while "2" is
        /// returned.
        /// </summary>
        private int parseInt(string configValue, int defaultValue, Predicate<int> validator) {

            int iRet = defaultValue;
            if(int.TryParse(configValue, out iRet) == false) {
                return defaultValue;
            }
            if(validator != null && validator(iRet) == false) {
                return defaultValue;
            }

            return iRet;
        }

        /// <summary>
        /// Subtracts 10 from the low byte of each character; for example, 'A' (65) becomes '7'
        /// (55). decodePasswordString adds the 10 back when the user file is read.
        /// </summary>
        private string encodeAuthorityString(string sourceStr) {
            char[] strArr = sourceStr.ToCharArray();

            for(int i = 0; i < strArr.Length; i++) {
                strArr[i] = (char)((byte)strArr[i] - 10);
            }
            string value = new string(strArr);

            return value;
        }

        /// <summary>
        /// Adds 10 to the low byte of each character, so '7' (55) returns to 'A' (65); an empty
        /// input gives an empty string.
        /// </summary>
        private string decodePasswordString(string encodedStr) {
            char[] strArr = encodedStr.ToCharArray();

            for(int i = 0; i < strArr.Length; i++) {
                strArr[i] = (char)((byte)strArr[i] + 10);
            }
            string value = new string(strArr);

            return value;
        }


        #endregion // end of reading helpers.
        #endregion // end of private methods.

        /// <summary>
        /// Keys of PrintPageSettings; initSettings creates one page setting for every value, and
        /// Common carries the margins that are saved.
        /// </summary>
        public enum FuncType {
            Common = 0,
            OperationTrace,
            OperationScroll,
            SystemAnalysis,
            FFT,
            DriveRecorder,
        }
        /// <summary>
        /// The RememberSizeSettings entry holds these values as the numbers 0-3 in declaration
        /// order, and parseInt accepts only those.
        /// </summary>
        private enum SizeRememberMode {
            /// <summary>
            /// サイズ記憶機能無効
            /// </summary>
            None,
            /// <summary>
            /// サイズ記憶機能有効
            /// </summary>
            Permanent,
            /// <summary>
            /// サイズ記憶機能 with メインフォームサイズリセット
            /// </summary>
            PermanentMainOnly,
            /// <summary>
            /// サイズ記憶機能(一時)
            /// </summary>
            Instance,
        }

        #region internal classes

        /// <summary>
        /// Argument of ErrorUserDatabase that tells handlers whether the configured user database
        /// file was missing or failed the table and column probe.
        /// </summary>
        public class ErroUserDatabaseEventArgs : EventArgs {
            public ErroUserDatabaseEventArgs(ErrorKind errKind) {
                this.Error = errKind;
            }
            public ErrorKind Error { get; private set; }

            public enum ErrorKind {
                MissingFile,
                AccessError,
            }
        }


        #endregion //end of internal classes
    }
}
