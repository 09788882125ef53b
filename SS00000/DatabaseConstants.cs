using System;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS00000
{
    /// <summary> 共通DB定数 </summary>
    public static class DatabaseConstants
    {
        /// <summary> アプリケーション区分(システム機能) </summary>
        public static class AppDivision
        {
            /// <summary> モニタ変数リスト </summary>
            public const string MonitorParamList = "20";            
            /// <summary> 未使用アドレスリスト </summary>
            public const string DisusedAddressList = "30";
            /// <summary> アンプ情報 </summary>
            public const string AmpInfo = "100";
            /// <summary> 機能フラグ </summary>
            public const string AppFuncFlag = "101";
            /// <summary> ソフト変数プロパティ </summary>
            public const string AmpVarProp = "102";
            /// <summary> USBデータアップロード </summary>
            public const string UsbDataUpload = "105";
            /// <summary> パラメータ </summary>
            public const string Parameter = "110";
            /// <summary> 追加転送データ </summary>
            public const string AddTransfer = "111";
            /// <summary> 警報履歴 </summary>
            public const string AlarmHistory = "140";
            /// <summary> スナップショットパラメータ </summary>
            public const string AlarmSnapshotParamsList = "141";
            /// <summary> 余寿命・拡張警告推移 </summary>
            public const string WarningInfo = "145";
            /// <summary> ライフサイクル管理機能 </summary>
            public const string LifeExpectancy = "146";
            /// <summary> 試運転 </summary>
            public const string TestWorking = "150";
            /// <summary> オートチューニング </summary>
            public const string AutoTuning = "151";
            /// <summary> オートチューニング(結果保存) </summary>
            public const string AutoTuningSaveResult = "152";
            /// <summary> 制御調整用定数 </summary>
            public const string Adjustment = "153";
            /// <summary> 適応フィルタ </summary>
            public const string AdaptNotchFilter = "154";
            /// <summary> ドライブトレース </summary>
            public const string DriveTrace = "160";
            /// <summary> トレースアナログパラメータ </summary>
            public const string DriveTraceAnalogParamsList = "161";
            /// <summary> ドライブスクロール </summary>
            public const string DriveScroll = "170";
            /// <summary> スクロールアナログパラメータ </summary>
            public const string DriveScrollAnalogParamsList = "171";
            /// <summary> 機械系解析 </summary>
            public const string SystemAnalysis = "180";
            /// <summary> ドライブレコーダ </summary>
            public const string DriveRecorder = "190";
            /// <summary> ドライブレコーダアナログパラメータ </summary>
            public const string DriveRecorderAnalogParamsList = "191";

            /// <summary> ファンクションパラメータ(XS基本) </summary>
            public const string FuncParam_SystemBasic = "200";
            /// <summary> ファンクションパラメータ(基本機能) </summary>
            public const string FuncParam_SystemExternal = "201";
            /// <summary> ファンクションパラメータ(フルクローズ/XS) </summary>
            public const string FuncParam_FullClose = "202";
            /// <summary> ファンクションパラメータ(制御共通1) </summary>
            public const string FuncParam_OperateCommon1 = "210";
            /// <summary> ファンクションパラメータ(制御共通2) </summary>
            public const string FuncParam_OperateCommon2 = "211";
            /// <summary> ファンクションパラメータ(位置制御) </summary>
            public const string FuncParam_OperatePositioning = "212";
            /// <summary> ファンクションパラメータ(速度制御) </summary>
            public const string FuncParam_OperateVelocity = "213";
            /// <summary> ファンクションパラメータ(トルク制御) </summary>
            public const string FuncParam_OperateTorque = "214";
            /// <summary> ファンクションパラメータ(状態タイミング) </summary>
            public const string FuncParam_OperateState = "215";
            
            /// <summary> ファンクションパラメータ(G基本) </summary>
            public const string FuncParam_G_SystemBasic = "220";
            /// <summary> ファンクションパラメータ(I/O仕様) </summary>
            public const string FuncParam_G_SystemExternal = "221";
            /// <summary> ファンクションパラメータ(フルクローズE) </summary>
            public const string FuncParam_G_FullClose = "222";
            /// <summary> ファンクションパラメータ(制御共通1) </summary>
            public const string FuncParam_G_OperateCommon1 = "230";
            /// <summary> ファンクションパラメータ(制御共通2) </summary>
            public const string FuncParam_G_OperateCommon2 = "231";
            /// <summary> ファンクションパラメータ(位置制御) </summary>
            public const string FuncParam_G_OperatePositioning = "232";
            /// <summary> ファンクションパラメータ(速度制御) </summary>
            public const string FuncParam_G_OperateVelocity = "233";
            /// <summary> ファンクションパラメータ(トルク制御) </summary>
            public const string FuncParam_G_OperateTorque = "234";
            /// <summary> ファンクションパラメータ(状態タイミング) </summary>
            public const string FuncParam_G_OperateState = "235";

            /// <summary> チューニングアシスト初期パラメータリスト </summary>
            public const string TuneAssist_InitParamsList = "300";
            /// <summary> チューニングアシスト 応答性 </summary>
            public const string TuneAssist_TuningCondition = "301";
            /// <summary> チューニングアシスト 実行 </summary>
            public const string TuneAssist_TuningExec = "302";
            /// <summary> 原点復帰 入力データ </summary>
            public const string PointData_Common = "400";
            /// <summary> 原点復帰 点位置データ </summary>
            public const string PointData_PointData = "401";
            /// <summary> 原点復帰 試運転 </summary>
            public const string PointData_TestOperation = "402";
            /// <summary>原点復帰  原点復帰</summary>
            public const string PointData_ReturnOrigin = "403";
            /// <summary> 原点復帰 点移動 </summary>
            public const string PointData_PointMove = "404";
            /// <summary> 原点復帰 ステータスヒストリ </summary>
            public const string PointData_StatusHistory = "410";
            /// <summary> モニタ(I/O信号状態) </summary>
            public const string MonitorIO_Signal = "500";
            /// <summary> モニタ(I/O機能設定) </summary>
            public const string MonitorIO_FunctionSetting = "501";
            /// <summary> モニタ(I/O機能状態) </summary>
            public const string MonitorIO_FunctionStatus = "502";
            /// <summary> 軸選択による状態取得機能 </summary>
            public const string AxisSelector_GetAmpState = "510";
            /// <summary> 周波数応答解析条件設定 </summary>
            public const string FreqResTuning_Condition = "600";
            /// <summary> 周波数応答解析 </summary>
            public const string FreqResTuning_SystemAnalysis = "601";
            /// <summary> 周波数応答解析解析定数 </summary>
            public const string FreqResTuning_Parameter = "602";

            /// <summary> ポジションオートチューニング条件設定 </summary>
            public const string PositionTuning_Condition = "610";
            /// <summary> ポジションオートチューニングモニタ </summary>
            public const string PositionTuning_Monitor = "611";
            /// <summary> ポジションオートチューニング入力パラメータ </summary>
            public const string PositionTuning_InputParameter = "612";
            /// <summary> ポジションオートチューニング調整用パラメータ </summary>
            public const string PositionTuning_AdjustParameter = "613";

        }

        /// <summary>  アプリケーション定数 </summary>
        public static class AppCode
        {
            /// <summary> アプリケーション共通(モニタ) </summary>
            public static class AmpInfo
            {
                /// <summary> アンプ型式 </summary>
                public const string AmpModel = "010";
                /// <summary> アンプ機番 </summary>
                public const string AmpSerialNo = "011";
                /// <summary> モータ型式 </summary>
                public const string MotorModel = "020";
                /// <summary> モータ機番 </summary>
                public const string MotorSerialNo = "021";
                /// <summary> ソフトウェアバージョン </summary>
                public const string SoftwareVersion = "030";
                /// <summary> コントロールモジュールバージョン </summary>
                public const string ModuleVersion = "040";
                /// <summary> 変数１小数点表示桁 </summary>
                public const string VarNum1_DecimalPlaces = "100";
                /// <summary> 変数１単位 </summary>
                public const string VarNum1_Unit = "110";
                /// <summary> 変数２小数点表示桁 </summary>
                public const string VarNum2_DecimalPlaces = "120";
                /// <summary> 変数２単位 </summary>
                public const string VarNum2_Unit = "130";
            }

            /// <summary> アプリケーション共通(機能フラグ) </summary>
            public static class AppFuncFlag
            {
                /// <summary> RS3機能のサポート状態 </summary>
                public const string SupportRS3 = "000";
                /// <summary> セイフティモジュールのサポート状態 </summary>
                public const string SupportSafetyModule = "001";
                /// <summary> G1機能のサポート状態 </summary>
                public const string SupportG1 = "002";
                /// <summary> Gアナログ機能Gパラメータ編集のサポート状態 </summary>
                public const string SupportGAnalogFunctionParameterEdit = "003";
                /// <summary> GEtherCAT機能Gパラメータ編集のサポート状態 </summary>
                public const string SupportGEtherCATFunctionParameterEdit = "004";
            }

            /// <summary> USBデータアップロード </summary>
            public static class UsbDataUpload
            {
                /// <summary> アップロードデータ種別 </summary>
                public const string UploadDataKind = "000";
            }

            /// <summary> 試運転 </summary>
            public static class TestWorking
            {
                /// <summary> 終了警報 </summary>
                public const string EndAlarm = "010";
                /// <summary> ステータスモニタ </summary>
                public const string StatusMonitor = "050";
                /// <summary> ブレーキモニタ </summary>
                public const string BrakeMonitor = "060";
                /// <summary> モニタパラメータ１ </summary>
                public const string MonitorParam1 = "110";
                /// <summary> モニタパラメータ２ </summary>
                public const string MonitorParam2 = "120";
                /// <summary> モニタパラメータ３ </summary>
                public const string MonitorParam3 = "130";
                /// <summary> 速度条件パラメータ１ </summary>
                public const string VelocityConditionParam1 = "210";
                /// <summary> 速度条件パラメータ２ </summary>
                public const string VelocityConditionParam2 = "220";
                /// <summary> 速度条件パラメータ３ </summary>
                public const string VelocityConditionParam3 = "230";
                /// <summary> 位置決め条件パラメータ１ </summary>
                public const string PositioningConditionParam1 = "310";
                /// <summary> 位置決め条件パラメータ２ </summary>
                public const string PositioningConditionParam2 = "320";
                /// <summary> 位置決め条件パラメータ３ </summary>
                public const string PositioningConditionParam3 = "330";
                /// <summary> 位置決め条件パラメータ４ </summary>
                public const string PositioningConditionParam4 = "340";
                /// <summary> 条件パラメータ１ </summary>
                public const string ConditionParam1 = "10";
                /// <summary> 条件パラメータ２ </summary>
                public const string ConditionParam2 = "20";
                /// <summary> 条件パラメータ３ </summary>
                public const string ConditionParam3 = "30";
                /// <summary> 条件パラメータ４ </summary>
                public const string ConditionParam4 = "40";
                /// <summary> エンコーダ通信速度設定(通信速度) </summary>
                public const string EncoderBaudrateSetting_Baudrate = "510";
                /// <summary> エンコーダ通信速度設定(分解能) </summary>
                public const string EncoderBaudrateSetting_Resolution = "511";
            }

            /// <summary> オートチューニング </summary>
            public static class AutoTuning
            {
                /// <summary> チューニングパラメータ１ </summary>
                public const string TuningParam1 = "110";
                /// <summary> チューニングパラメータ２ </summary>
                public const string TuningParam2 = "120";
                /// <summary> 結果ノッチフィルタ周波数再設定 </summary>
                public const string ResultNotchFilter = "210";
                /// <summary> 結果ダンピングフィルタ周波数再設定 </summary>
                public const string ResultDumpingFreq = "220";
            }

            /// <summary> オートチューニング 結果保存 </summary>
            public static class AutoTuningSaveResult
            {
                /// <summary> チューニングモード </summary>
                public const string TuningMode = "010";
                /// <summary> 結果テーブル　特徴Ⅱ </summary>
                public const string Characteristic = "011";
                /// <summary> 書き込みパラメータ </summary>
                public const string SaveParam = "020";
                /// <summary> 応答性 </summary>
                public const string Response = "021";
                /// <summary> CSVより転送する場合のチューニングモードの値 </summary>
                public const string TuningMode_Manual = "025";

                /// <summary> パラメータ値１ </summary>
                public const string MonitorParam1 = "030";
                /// <summary> パラメータ値２ </summary>
                public const string MonitorParam2 = "031";
                /// <summary> パラメータ値３ </summary>
                public const string MonitorParam3 = "032";
                /// <summary> パラメータ値４ </summary>
                public const string MonitorParam4 = "033";
                /// <summary> パラメータ値５ </summary>
                public const string MonitorParam5 = "034";
                /// <summary> パラメータ値６ </summary>
                public const string MonitorParam6 = "035";
                /// <summary> パラメータ値７ </summary>
                public const string MonitorParam7 = "036";
                /// <summary> パラメータ値８ </summary>
                public const string MonitorParam8 = "037";
                /// <summary> パラメータ値９ </summary>
                public const string MonitorParam9 = "038";
                /// <summary> パラメータ値１０ </summary>
                public const string MonitorParam10 = "039";
                /// <summary> パラメータ変更値１ </summary>
                public const string SetParam1 = "040";
                /// <summary> パラメータ変更値２ </summary>
                public const string SetParam2 = "041";
                /// <summary> パラメータ変更値３ </summary>
                public const string SetParam3 = "042";
                /// <summary> パラメータ変更値４ </summary>
                public const string SetParam4 = "043";
                /// <summary> パラメータ変更値５ </summary>
                public const string SetParam5 = "044";
                /// <summary> パラメータ変更値６ </summary>
                public const string SetParam6 = "045";
                /// <summary> パラメータ変更値７ </summary>
                public const string SetParam7 = "046";
                /// <summary> パラメータ変更値８ </summary>
                public const string SetParam8 = "047";
                /// <summary> パラメータ変更値９ </summary>
                public const string SetParam9 = "048";
                /// <summary> パラメータ変更値１０ </summary>
                public const string SetParam10 = "049";
            }

            /// <summary> 軸選択による状態取得機能 </summary>
            public static class AxisSelector_GetAmpState
            {
                /// <summary> サーボステータス </summary>
                public const string ServoStatus = "000";
                /// <summary> ステータスコード </summary>
                public const string AlarmStatusCode = "001";
            }

            /// <summary> アプリケーション共通(パラメータ) </summary>
            public static class Parameter
            {
                /// <summary> [共通](モータ認識機能用データ)シリアル番号16byte_HEX </summary>
                public const string SysInfo01 = "100";
                /// <summary> [共通](モータ認識機能用データ)応用cheksum_HEX </summary>
                public const string SysInfo02 = "101";
                /// <summary> [共通](モータ認識機能用データ)予約_HEX </summary>
                public const string SysInfo03 = "102";
                /// <summary> [共通](モータ認識機能用データ)予約_HEX </summary>
                public const string SysInfo04 = "103";
                /// <summary> [共通](モータ認識機能用データ)モータ形名_ASCII </summary>
                public const string MotorModelNV = "200";
                /// <summary> [共通](モータ認識機能用データ)モータ機種_HEX </summary>
                public const string MotorClass = "210";
                /// <summary> [共通](モータ認識機能用データ)モータ型式_HEX </summary>
                public const string MotorCode = "220";
                /// <summary> [共通](モータ認識機能用データ)センサモータ機種_HEX </summary>
                public const string SensorMotorClass = "300";
                /// <summary> [共通](モータ認識機能用データ)センサモータ型式_HEX </summary>
                public const string SensorMotorCode = "310";
                /// <summary> [共通](モータ認識機能用)モータパラメータ先頭アドレス_HEX </summary>
                public const string MotorParamBase = "400";
                /// <summary> [共通](モータ認識機能用)チェックサム格納先頭アドレス_HEX </summary>
                public const string CheckSumAddr = "500";
                /// <summary> [共通](モータ認識機能用)チェックサム取り出し先頭アドレス_HEX </summary>
                public const string CheckSumAreaBegin = "501";
                /// <summary> [共通](モータ認識機能用)チェックサム取り出し最終アドレス_HEX </summary>
                public const string CheckSumAreaEnd = "502";
            }

            /// <summary> 警報履歴 </summary>
            public static class AlarmHistory
            {
                /// <summary> 警報(Alarm)情報 </summary>
                public const string CurrentAlarm = "010";
                /// <summary> 警報(Alarm)情報</summary>
                public const string CurrentAlarmState = "020";
                /// <summary> [J3]警報(Alarm)発生時刻、[H15]警報(Alarm)発生累積時間 </summary>
                public const string CurrentAlarmOccurTime = "025";
                /// <summary> 警報ヒストリへの最新ポインタ・ライトアドレス </summary>
                public const string AlarmHistoryPtr = "030";
                /// <summary> 先頭警報履歴格納アドレス </summary>
                public const string AlarmHistoryBase = "060";
                /// <summary> 警報(Alarm)情報からの経過時間0.1sec単位、1～65535 </summary>
                public const string CurerntAlarmPassTime = "100";
                /// <summary> 先頭警報履歴格納アドレス(H15) </summary>
                public const string H15_AlarmHistoryBase = "110";
                /// <summary> 警報ヒストリへの最新ポインタ・ライトアドレス(H15) </summary>
                public const string H15_AlarmHistoryPtr = "111";
                /// <summary> 警報(Alarm)情報(H15) </summary>
                public const string H15_CurrentAlarm = "112";
                /// <summary> 警報(Alarm)情報</summary>
                public const string H15_CurrentAlarmState = "113";
                /// <summary> [J3]警報(Alarm)発生時刻、[H15]警報(Alarm)発生累積時間 </summary>
                public const string H15_CurrentAlarmOccurTime = "114";
                /// <summary> 警報(Alarm)情報からの経過時間0.1sec単位、1～65535(H15) </summary>
                public const string H15_CurerntAlarmPassTime = "115";
                /// <summary> 警報(Alarm)サブコード(H15) </summary>
                public const string H15_CurrentAlarmSubCode = "116";
                /// <summary> 警報ヒストリの本数 </summary>
                public const string AlarmHistoryVariableCount = "190";
                /// <summary> 警報発生パターン </summary>
                public const string AlarmDiagnosePattern = "200";
            }

            /// <summary> 余寿命・拡張警告推移 </summary>
            public static class WarningInfo
            {
                /// <summary> 警告アドレス１ </summary>
                public const string WarningAddress1 = "000";
                /// <summary> 警告アドレス２ </summary>
                public const string WarningAddress2 = "001";
                /// <summary> 警告アドレス３ </summary>
                public const string WarningAddress3 = "002";
                /// <summary> 警告アドレス４ </summary>
                public const string WarningAddress4 = "003";
                /// <summary> 警告名称テーブル１ </summary>
                public const string WarningNameTable1 = "100";
                /// <summary> 警告名称テーブル２ </summary>
                public const string WarningNameTable2 = "101";
                /// <summary> 警告名称テーブル３ </summary>
                public const string WarningNameTable3 = "102";
                /// <summary> 警告名称テーブル４ </summary>
                public const string WarningNameTable4 = "103";
                /// <summary> 警告説明テーブル１ </summary>
                public const string WarningExplainTable1 = "200";
                /// <summary> 警告説明テーブル２ </summary>
                public const string WarningExplainTable2 = "201";
                /// <summary> 警告説明テーブル３ </summary>
                public const string WarningExplainTable3 = "202";
                /// <summary> 警告説明テーブル４ </summary>
                public const string WarningExplainTable4 = "203";
                /// <summary> 警告対処説明(警告１ ビット0～7) </summary>
                public const string WarningCorrectionExplain1_01 = "300";
                /// <summary>
                /// Each code in this block is 300 plus the bit index of the mask in its name. Mask
                /// 0x02 is bit 1, so the code is 301.
                /// </summary>
                public const string WarningCorrectionExplain1_02 = "301";
                /// <summary>
                /// Mask 0x04 is bit 2, so the code is 300 + 2 = 302. Keep the mask suffix and the
                /// code offset in step if an entry is added or moved.
                /// </summary>
                public const string WarningCorrectionExplain1_04 = "302";
                /// <summary>
                /// Mask 0x08 is bit 3, which gives 303.
                /// </summary>
                public const string WarningCorrectionExplain1_08 = "303";
                /// <summary>
                /// The suffix is hex: 0x10 is bit 4, not ten, so the code is 304.
                /// </summary>
                public const string WarningCorrectionExplain1_10 = "304";
                /// <summary>
                /// Mask 0x20 is bit 5, which gives 305.
                /// </summary>
                public const string WarningCorrectionExplain1_20 = "305";
                /// <summary>
                /// Mask 0x40 is bit 6, which gives 306.
                /// </summary>
                public const string WarningCorrectionExplain1_40 = "306";
                /// <summary>
                /// Mask 0x80 is bit 7, the last of the eight bits of warning 1. The next code, 308,
                /// starts warning 2.
                /// </summary>
                public const string WarningCorrectionExplain1_80 = "307";
                /// <summary> 警告対処説明(警告２ ビット0～7) </summary>
                public const string WarningCorrectionExplain2_01 = "308";
                /// <summary>
                /// Warning 2 starts at 308, which is 300 + 8 × (2 − 1). Mask 0x02 is bit 1, so the
                /// code is 309.
                /// </summary>
                public const string WarningCorrectionExplain2_02 = "309";
                /// <summary>
                /// Mask 0x04 is bit 2 of warning 2, so the code is 308 + 2 = 310.
                /// </summary>
                public const string WarningCorrectionExplain2_04 = "310";
                /// <summary>
                /// Mask 0x08 is bit 3 of warning 2, so the code is 311.
                /// </summary>
                public const string WarningCorrectionExplain2_08 = "311";
                /// <summary>
                /// Mask 0x10 is bit 4 of warning 2, so the code is 312.
                /// </summary>
                public const string WarningCorrectionExplain2_10 = "312";
                /// <summary>
                /// Mask 0x20 is bit 5 of warning 2, so the code is 313.
                /// </summary>
                public const string WarningCorrectionExplain2_20 = "313";
                /// <summary>
                /// Mask 0x40 is bit 6 of warning 2, so the code is 314.
                /// </summary>
                public const string WarningCorrectionExplain2_40 = "314";
                /// <summary>
                /// Mask 0x80 is bit 7 and closes warning 2 at 315. Warning 3 starts at 316.
                /// </summary>
                public const string WarningCorrectionExplain2_80 = "315";
                /// <summary> 警告対処説明(警告３ ビット0～7) </summary>
                public const string WarningCorrectionExplain3_01 = "316";
                /// <summary>
                /// Warning 3 starts at 300 + 8 × 2 = 316. Mask 0x02 is bit 1, so the code is 317.
                /// </summary>
                public const string WarningCorrectionExplain3_02 = "317";
                /// <summary>
                /// Mask 0x04 is bit 2 of warning 3, so the code is 318.
                /// </summary>
                public const string WarningCorrectionExplain3_04 = "318";
                /// <summary>
                /// Mask 0x08 is bit 3 of warning 3, so the code is 319.
                /// </summary>
                public const string WarningCorrectionExplain3_08 = "319";
                /// <summary>
                /// Mask 0x10 is bit 4 of warning 3, so the code is 320.
                /// </summary>
                public const string WarningCorrectionExplain3_10 = "320";
                /// <summary>
                /// Mask 0x20 is bit 5 of warning 3, so the code is 321.
                /// </summary>
                public const string WarningCorrectionExplain3_20 = "321";
                /// <summary>
                /// Mask 0x40 is bit 6 of warning 3, so the code is 322.
                /// </summary>
                public const string WarningCorrectionExplain3_40 = "322";
                /// <summary>
                /// Mask 0x80 is bit 7 and closes warning 3 at 323.
                /// </summary>
                public const string WarningCorrectionExplain3_80 = "323";
                /// <summary> 警告対処説明(警告４ ビット0～7) </summary>
                public const string WarningCorrectionExplain4_01 = "324";
                /// <summary>
                /// Warning 4 starts at 300 + 8 × 3 = 324. Mask 0x02 is bit 1, so the code is 325.
                /// </summary>
                public const string WarningCorrectionExplain4_02 = "325";
                /// <summary>
                /// Mask 0x04 is bit 2 of warning 4, so the code is 326.
                /// </summary>
                public const string WarningCorrectionExplain4_04 = "326";
                /// <summary>
                /// Mask 0x08 is bit 3 of warning 4, so the code is 327.
                /// </summary>
                public const string WarningCorrectionExplain4_08 = "327";
                /// <summary>
                /// Mask 0x10 is bit 4 of warning 4, so the code is 328.
                /// </summary>
                public const string WarningCorrectionExplain4_10 = "328";
                /// <summary>
                /// Mask 0x20 is bit 5 of warning 4, so the code is 329.
                /// </summary>
                public const string WarningCorrectionExplain4_20 = "329";
                /// <summary>
                /// Mask 0x40 is bit 6 of warning 4, so the code is 330.
                /// </summary>
                public const string WarningCorrectionExplain4_40 = "330";
                /// <summary>
                /// Mask 0x80 is bit 7 of warning 4. At 331 it is the last code of the 32-entry
                /// block 300 to 331.
                /// </summary>
                public const string WarningCorrectionExplain4_80 = "331";
            }

            /// <summary> 周波数応答解析 </summary>
            public static class FreqResTuning_SystemAnalysis
            {
                /// <summary> 測定モード </summary>
                public const string MeasMode = "000";
                /// <summary> 振動のトルク制限 </summary>
                public const string TorqueLimit = "020";
                /// <summary> 周波数差（測定範囲） </summary>
                public const string FrequencyRange = "025";
                /// <summary> 測定回数 </summary>
                public const string MeasureCounter = "030";
                /// <summary> 低い方の周波数(Fx) </summary>
                public const string FrequencyFx = "120";
                /// <summary> 周波数の倍数 </summary>
                public const string FrequencyTimes = "121";
                /// <summary> 測定周波数の上位端 </summary>
                public const string FrequencyUpper = "122";
                /// <summary> 測定周波数の下位端 </summary>
                public const string FrequencyLower = "123";
                /// <summary> 測定周波数の測定間隔 </summary>
                public const string FrequencyResolution = "124";
                /// <summary> 編差カウンタオーバーフロー時の処理選択 </summary>
                public const string MisalignmentPrevention = "130";
                /// <summary> 偏差カウンタオーバーフロー設定値 </summary>
                public const string DevCounterOverflow = "131";
                /// <summary> 偏差カウンタ警報設定値 </summary>
                public const string DevWarningLevel = "132";
            }

            /// <summary> 機械系解析 </summary>
            public static class SystemAnalysis
            {
                /// <summary> 測定モード </summary>
                public const string MeasMode = "000";
                /// <summary> 実行種別 </summary>
                public const string TypeExec = "001";
                /// <summary> 基本サンプリング周波数 </summary>
                public const string BaseSampling = "010";
                /// <summary> 振動のトルク制限 </summary>
                public const string TorqueLimit = "020";
                /// <summary> 周波数差（測定範囲） </summary>
                public const string FrequencyRange = "025";
                /// <summary> 測定回数 </summary>
                public const string MeasureCounter = "030";
                /// <summary> 開ループパラメータ１～６ </summary>
                public const string OpLoopParam1 = "040";
                /// <summary>
                /// Open-loop parameter n uses code 039 + n. Parameter 2 is 041.
                /// </summary>
                public const string OpLoopParam2 = "041";
                /// <summary>
                /// Parameter 3 is 039 + 3 = 042.
                /// </summary>
                public const string OpLoopParam3 = "042";
                /// <summary>
                /// Parameter 4 is 043.
                /// </summary>
                public const string OpLoopParam4 = "043";
                /// <summary>
                /// Parameter 5 is 044.
                /// </summary>
                public const string OpLoopParam5 = "044";
                /// <summary>
                /// Parameter 6 is 045, the last of the six. Codes 046 to 049 are not defined in
                /// this class.
                /// </summary>
                public const string OpLoopParam6 = "045";
                /// <summary> バッファ先頭アドレス </summary>
                public const string BufferBase = "050";
                /// <summary> トリガポイント </summary>
                public const string TriggerPoint = "060";
                /// <summary> トリガ前バッファ有効 </summary>
                public const string BufferEnableBefore = "065";
                /// <summary> 共振周波数１ </summary>
                public const string Resonance1 = "070";
                /// <summary> 共振周波数２ </summary>
                public const string Resonance2 = "071";
                /// <summary> ノッチフィルタ１～１０ </summary>
                public const string NotchFilter01 = "080";
                /// <summary>
                /// Notch filter n uses code 079 + n. Filter 2 is 081.
                /// </summary>
                public const string NotchFilter02 = "081";
                /// <summary>
                /// Filter 3 is 082.
                /// </summary>
                public const string NotchFilter03 = "082";
                /// <summary>
                /// Filter 4 is 083.
                /// </summary>
                public const string NotchFilter04 = "083";
                /// <summary>
                /// Filter 5 is 084.
                /// </summary>
                public const string NotchFilter05 = "084";
                /// <summary>
                /// Filter 6 is 085.
                /// </summary>
                public const string NotchFilter06 = "085";
                /// <summary>
                /// Filter 7 is 086.
                /// </summary>
                public const string NotchFilter07 = "086";
                /// <summary>
                /// Filter 8 is 087.
                /// </summary>
                public const string NotchFilter08 = "087";
                /// <summary>
                /// Filter 9 is 088.
                /// </summary>
                public const string NotchFilter09 = "088";
                /// <summary>
                /// Filter 10 is 089, the last code before the related block at 100.
                /// </summary>
                public const string NotchFilter10 = "089";
                /// <summary> ノッチフィルタ関連１～２０ </summary>
                public const string NotchFilterRel01 = "100";
                /// <summary>
                /// Related entry n uses code 099 + n. Entry 2 is 101.
                /// </summary>
                public const string NotchFilterRel02 = "101";
                /// <summary>
                /// Entry 3 is 102.
                /// </summary>
                public const string NotchFilterRel03 = "102";
                /// <summary>
                /// Entry 4 is 103.
                /// </summary>
                public const string NotchFilterRel04 = "103";
                /// <summary>
                /// Entry 5 is 104.
                /// </summary>
                public const string NotchFilterRel05 = "104";
                /// <summary>
                /// Entry 6 is 105.
                /// </summary>
                public const string NotchFilterRel06 = "105";
                /// <summary>
                /// Entry 7 is 106.
                /// </summary>
                public const string NotchFilterRel07 = "106";
                /// <summary>
                /// Entry 8 is 107.
                /// </summary>
                public const string NotchFilterRel08 = "107";
                /// <summary>
                /// Entry 9 is 108.
                /// </summary>
                public const string NotchFilterRel09 = "108";
                /// <summary>
                /// Entry 10 is 109. From here on the codes cross into 110 and up while keeping the
                /// 099 + n rule.
                /// </summary>
                public const string NotchFilterRel10 = "109";
                /// <summary>
                /// Entry 11 is 110.
                /// </summary>
                public const string NotchFilterRel11 = "110";
                /// <summary>
                /// Entry 12 is 111.
                /// </summary>
                public const string NotchFilterRel12 = "111";
                /// <summary>
                /// Entry 13 is 112.
                /// </summary>
                public const string NotchFilterRel13 = "112";
                /// <summary>
                /// Entry 14 is 113.
                /// </summary>
                public const string NotchFilterRel14 = "113";
                /// <summary>
                /// Entry 15 is 114.
                /// </summary>
                public const string NotchFilterRel15 = "114";
                /// <summary>
                /// Entry 16 is 115.
                /// </summary>
                public const string NotchFilterRel16 = "115";
                /// <summary>
                /// Entry 17 is 116.
                /// </summary>
                public const string NotchFilterRel17 = "116";
                /// <summary>
                /// Entry 18 is 117.
                /// </summary>
                public const string NotchFilterRel18 = "117";
                /// <summary>
                /// Entry 19 is 118.
                /// </summary>
                public const string NotchFilterRel19 = "118";
                /// <summary>
                /// Entry 20 is 119. FrequencyFx follows directly at 120, so this block cannot grow
                /// without renumbering.
                /// </summary>
                public const string NotchFilterRel20 = "119";
                /// <summary> 低い方の周波数(Fx) </summary>
                public const string FrequencyFx = "120";
                /// <summary> 周波数の倍数 </summary>
                public const string FrequencyTimes = "121";
                /// <summary> 測定周波数の上位端 </summary>
                public const string FrequencyUpper = "122";
                /// <summary> 測定周波数の下位端 </summary>
                public const string FrequencyLower = "123";
                /// <summary> 測定周波数の測定間隔 </summary>
                public const string FrequencyResolution = "124";
                /// <summary> 偏差カウンタオーバーフロー時の処理選択 </summary>
                public const string MisalignmentPrevention = "130";
                /// <summary> 偏差カウンタオーバーフロー設定値 </summary>
                public const string DevCounterOverflow = "131";
                /// <summary> 偏差カウンタ警報設定値 </summary>
                public const string DevWarningLevel = "132";
                /// <summary> 速度指令振幅 </summary>
                public const string VelCmdAmplitude = "140";
                /// <summary> 速度指令オフセット </summary>
                public const string VelCmdOffset = "141";
                /// <summary> 電流指令 </summary>
                public const string CurrentCmd = "150";
                /// <summary> 警報ランプ１～４ </summary>
                public const string AlarmLamp1 = "160";
                /// <summary>
                /// Lamp n uses code 159 + n. Lamp 2 is 161.
                /// </summary>
                public const string AlarmLamp2 = "161";
                /// <summary>
                /// Lamp 3 is 162.
                /// </summary>
                public const string AlarmLamp3 = "162";
                /// <summary>
                /// Lamp 4 is 163.
                /// </summary>
                public const string AlarmLamp4 = "163";
                /// <summary> モニタデータ１～６ </summary>
                public const string MonitorData1 = "170";
                /// <summary>
                /// Monitor data n uses code 169 + n. Item 2 is 171.
                /// </summary>
                public const string MonitorData2 = "171";
                /// <summary>
                /// Item 3 is 172.
                /// </summary>
                public const string MonitorData3 = "172";
                /// <summary>
                /// Item 4 is 173.
                /// </summary>
                public const string MonitorData4 = "173";
                /// <summary>
                /// Item 5 is 174.
                /// </summary>
                public const string MonitorData5 = "174";
                /// <summary>
                /// Item 6 is 175. MeasNumFThreshold starts at 180.
                /// </summary>
                public const string MonitorData6 = "175";
                /// <summary> 測定回数周波数しきい値 </summary>
                public const string MeasNumFThreshold = "180";
                /// <summary> 測定回数N1 </summary>
                public const string MeasNumN1 = "181";
                /// <summary> 測定回数N2 </summary>
                public const string MeasNumN2 = "182";
                /// <summary> データ数 </summary>
                public const string DataNum = "183";
                /// <summary> 入力実数部 </summary>
                public const string InReal = "184";
                /// <summary> 入力虚数部 </summary>
                public const string InImag = "185";
                /// <summary> 出力実数部 </summary>
                public const string OutReal = "186";
                /// <summary> 出力虚数部 </summary>
                public const string OutImag = "187";
                /// <summary> 開ループパラメータアドレス(先頭) </summary>
                public const string OpLoopParamAddress00 = "200";
                /// <summary> 開ループパラメータアドレス(最終) </summary>
                public const string OpLoopParamAddressFF = "455";
                /// <summary> 開ループパラメータデータ型(先頭) </summary>
                public const string OpLoopParamDataType00 = "500";
                /// <summary> 開ループパラメータデータ型(最終) </summary>
                public const string OpLoopParamDataTypeFF = "755";
            }

            /// <summary> 制御調整用定数 </summary>
            public static class Adjustment
            {
                /// <summary> トルク指令オフセット調整 </summary>
                public const string AnalogOffset = "100";
                /// <summary> トルク指令オフセット調整 </summary>
                public const string AnalogOffsetMonitor = "101";
                /// <summary> 目標速度指令加算オフセット調整1 </summary>
                public const string AnalogAddOffset = "200";
                /// <summary> 目標速度指令加算オフセット調整1 </summary>
                public const string AnalogAddOffsetMonitor = "201";
            }

            /// <summary> 適応フィルタ </summary>
            public static class AdaptNotchFilter
            {
                /// <summary> モニタパラメータ１ </summary>
                public const string MonitorParam01 = "000";
                /// <summary> モニタパラメータ２ </summary>
                public const string MonitorParam02 = "001";
                /// <summary> モニタパラメータ３ </summary>
                public const string MonitorParam03 = "002";
                /// <summary> モニタパラメータ４ </summary>
                public const string MonitorParam04 = "003";
                /// <summary> モニタパラメータ５ </summary>
                public const string MonitorParam05 = "004";
                /// <summary> モニタパラメータ６ </summary>
                public const string MonitorParam06 = "005";
                /// <summary> モニタパラメータ７ </summary>
                public const string MonitorParam07 = "006";
                /// <summary> モニタパラメータ８ </summary>
                public const string MonitorParam08 = "007";
                /// <summary> モニタパラメータ９ </summary>
                public const string MonitorParam09 = "008";
                /// <summary> モニタパラメータ１０ </summary>
                public const string MonitorParam10 = "009";
                /// <summary> 設定パラメータ１ </summary>
                public const string SettingParam01 = "020";
                /// <summary> 設定パラメータ２ </summary>
                public const string SettingParam02 = "021";
                /// <summary> 設定パラメータ３ </summary>
                public const string SettingParam03 = "022";
                /// <summary> 設定パラメータ４ </summary>
                public const string SettingParam04 = "023";
                /// <summary> 設定パラメータ５ </summary>
                public const string SettingParam05 = "024";
                /// <summary> 設定パラメータ６ </summary>
                public const string SettingParam06 = "025";
                /// <summary> 設定パラメータ７ </summary>
                public const string SettingParam07 = "026";
                /// <summary> 設定パラメータ８ </summary>
                public const string SettingParam08 = "027";
                /// <summary> 設定パラメータ９ </summary>
                public const string SettingParam09 = "028";
                /// <summary> 設定パラメータ１０ </summary>
                public const string SettingParam10 = "029";
                /// <summary> 初期化パラメータ１ </summary>
                public const string InitParam01 = "040";
                /// <summary> 初期化パラメータ２ </summary>
                public const string InitParam02 = "041";
                /// <summary> 初期化パラメータ３ </summary>
                public const string InitParam03 = "042";
                /// <summary> 初期化パラメータ４ </summary>
                public const string InitParam04 = "043";
                /// <summary> 初期化パラメータ５ </summary>
                public const string InitParam05 = "044";
                /// <summary> 初期化パラメータ６ </summary>
                public const string InitParam06 = "045";
                /// <summary> 初期化パラメータ７ </summary>
                public const string InitParam07 = "046";
                /// <summary> 初期化パラメータ８ </summary>
                public const string InitParam08 = "047";
                /// <summary> 初期化パラメータ９ </summary>
                public const string InitParam09 = "048";
                /// <summary> 初期化パラメータ１０ </summary>
                public const string InitParam10 = "049";
            }

            /// <summary> 余寿命、拡張警告機能 </summary>
            public static class LifeExpectancy
            {
                /// <summary> モニタパラメータ１ </summary>
                public const string MonitorParam1 = "011";
                /// <summary> モニタパラメータ２ </summary>
                public const string MonitorParam2 = "012";
                /// <summary> モニタパラメータ３ </summary>
                public const string MonitorParam3 = "013";
                /// <summary> モニタパラメータ４ </summary>
                public const string MonitorParam4 = "014";
                /// <summary> モニタパラメータ５ </summary>
                public const string MonitorParam5 = "015";
                /// <summary> モニタパラメータ６ </summary>
                public const string MonitorParam6 = "016";
                /// <summary> モニタパラメータ７ </summary>
                public const string MonitorParam7 = "017";
                /// <summary> モニタパラメータ８ </summary>
                public const string MonitorParam8 = "018";
                /// <summary> モニタパラメータ９ </summary>
                public const string MonitorParam9 = "019";
                /// <summary> モニタパラメータ１０ </summary>
                public const string MonitorParam10 = "020";
                /// <summary> モニタパラメータ１１ </summary>
                public const string MonitorParam11 = "021";
                /// <summary> モニタパラメータ１２ </summary>
                public const string MonitorParam12 = "022";
                /// <summary> モニタパラメータ１３ </summary>
                public const string MonitorParam13 = "023";
                /// <summary> モニタパラメータ１４ </summary>
                public const string MonitorParam14 = "024";
                /// <summary> モニタパラメータ１５ </summary>
                public const string MonitorParam15 = "025";
                /// <summary> モニタパラメータ１６ </summary>
                public const string MonitorParam16 = "026";
                /// <summary> モニタパラメータ１７ </summary>
                public const string MonitorParam17 = "027";
                /// <summary> モニタパラメータ１８ </summary>
                public const string MonitorParam18 = "028";
                /// <summary> モニタパラメータ１９ </summary>
                public const string MonitorParam19 = "029";
                /// <summary> モニタパラメータ２０ </summary>
                public const string MonitorParam20 = "030";
            }

            /// <summary> オートチューニング </summary>
            public static class TuneAssist_TuningExec
            {

                /// <summary> 起動判定 </summary>
                public const string LaunchJudge = "000";
                /// <summary> レコメンド位置比例ゲイン </summary>
                public const string RecommendKP = "010";
                /// <summary> 剛性設定レベル </summary>
                public const string RigidityLv = "020";
                /// <summary> モデルフィードフォワードゲイン </summary>
                public const string ModelFFGain = "021";
                /// <summary> フィードフォワードゲイン </summary>
                public const string FFGain = "022";
                /// <summary> 位置比例ゲイン </summary>
                public const string KP = "023";

                /// <summary> 回転数 </summary>
                public const string Monitor1 = "040";
                /// <summary> 損失トルク </summary>
                public const string Monitor2 = "041";
                /// <summary> 係数K1 </summary>
                public const string Monitor3 = "042";
                /// <summary> 係数K2 </summary>
                public const string Monitor4 = "043";
                /// <summary> 速度オブザーバゲイン </summary>
                public const string Monitor5 = "044";
                /// <summary> 速度積分ゲイン </summary>
                public const string Monitor6 = "045";
                /// <summary> 速度比例ゲイン </summary>
                public const string Monitor7 = "046";
                /// <summary> 速度積分補助機能制限値 </summary>
                public const string Monitor8 = "047";
                /// <summary> 速度積分補正 </summary>
                public const string Monitor9 = "048";
                /// <summary> 位置関数 </summary>
                public const string Monitor10 = "049";

                /// <summary> オートチューニング実行モード </summary>
                public const string Setting1 = "060";
                /// <summary> リグレッションアナリシス機能 </summary>
                public const string Setting2 = "061";
                /// <summary> チューニングレスレアナリシス機能 </summary>
                public const string Setting3 = "062";
                /// <summary> ノッチフィルタ条件選択 </summary>
                public const string Setting4 = "063";
                /// <summary> トルクオブザーバゲイン </summary>
                public const string Setting5 = "064";
                /// <summary> モデル追従制御ゲイン </summary>
                public const string Setting6 = "065";
                /// <summary> ノッチフィルタ周波数1 </summary>
                public const string Setting7 = "066";
                /// <summary> ノッチフィルタ幅選択1 </summary>
                public const string Setting8 = "067";
                /// <summary> ノッチフィルタ深さ選択1 </summary>
                public const string Setting9 = "068";
                /// <summary> ノッチフィルタ周波数2 </summary>
                public const string Setting10 = "069";
                /// <summary> ノッチフィルタ幅選択2 </summary>
                public const string Setting11 = "070";
                /// <summary> ノッチフィルタ深さ選択2 </summary>
                public const string Setting12 = "071";
                /// <summary> ノッチフィルタ周波数3 </summary>
                public const string Setting13 = "072";
                /// <summary> ノッチフィルタ幅選択3 </summary>
                public const string Setting14 = "073";
                /// <summary> ノッチフィルタ深さ選択3 </summary>
                public const string Setting15 = "074";
                /// <summary> ノッチフィルタ周波数4 </summary>
                public const string Setting16 = "075";
                /// <summary> ノッチフィルタ幅選択4 </summary>
                public const string Setting17 = "076";
                /// <summary> ノッチフィルタ深さ選択4 </summary>
                public const string Setting18 = "077";
                /// <summary> ダンピング制御周波数 </summary>
                public const string Setting19 = "078";
                /// <summary> ダンピング制御周波数 </summary>
                public const string Setting20 = "079";

                /// <summary> グループ定義テーブルA </summary>
                public const string GroupDefTblA = "080";
                /// <summary> グループ定義テーブルB </summary>
                public const string GroupDefTblB = "081";

                /// <summary> GrpA 定数ベースアドレス</summary>
                public const int GroupBaseA = 100;
                /// <summary> GrpB 定数ベースアドレス </summary>
                public const int GroupBaseB = 200;
                /// <summary> 定義グループ数 </summary>
                public const int GroupCount = 5;
                /// <summary> 1グループ定義数 </summary>
                public const int GroupParamCount = 10;

            }

            /// <summary> チューニングアシスト応答性 </summary>
            public static class TuneAssist_TuningCondition
            {
                /// <summary> 起動判定 </summary>
                public const string LaunchJudge = "000";
                /// <summary> 位置決め完了総幅 </summary>
                public const string InPosWidth = "011";
                /// <summary> 過渡負荷慣性ＪＬ </summary>
                public const string LoadInertia = "021";
                /// <summary> 過渡負荷慣性ＪＬ </summary>
                public const string LoadInertiaEstimate = "022";
                /// <summary> マシン固有測定周波数 </summary>
                public const string MachineMeasFreq = "025";
                /// <summary> 振動抑制測定周波数 </summary>
                public const string VibrateMeasFreq = "026";
                /// <summary> チューニングパラメータ（位置制御 </summary>
                public const string TuneParamPosCtrl = "051";
                /// <summary> チューニングパラメータ（モード </summary>
                public const string TuneParamMode = "052";
                /// <summary> チューニングパラメータ（特徴 </summary>
                public const string TuneParamFeature = "053";
                /// <summary> チューニングパラメータ（応答性</summary>
                public const string TuneParamResp = "054";
            }

            /// <summary> Driveスクロール </summary>
            public static class DriveScroll
            {
                /// <summary> アナログ設定ch.1 </summary>
                public const string AnalogSelectCH1 = "030";
                /// <summary> アナログ設定ch.2 </summary>
                public const string AnalogSelectCH2 = "031";
                /// <summary> アナログ設定ch.3 </summary>
                public const string AnalogSelectCH3 = "032";

                /// <summary> 選択項目を表示するch１ </summary>
                public const string DigitalSelectCH1 = "033";
                /// <summary> 選択項目を表示するch２ </summary>
                public const string DigitalSelectCH2 = "034";
                /// <summary> 選択項目を表示するch３ </summary>
                public const string DigitalSelectCH3 = "035";

                /// <summary> アナログ選択アドレスch.1 </summary>
                public const string AnalogAddressCH1 = "040";
                /// <summary> アナログ選択アドレスch.2 </summary>
                public const string AnalogAddressCH2 = "041";
                /// <summary> アナログ選択アドレスch.3 </summary>
                public const string AnalogAddressCH3 = "042";
                /// <summary> デジタル表示アドレスch.1 </summary>
                public const string DigitalAddressCH1 = "043";
                /// <summary> デジタル表示アドレスch.2 </summary>
                public const string DigitalAddressCH2 = "044";
                /// <summary> デジタル表示アドレスch.3 </summary>
                public const string DigitalAddressCH3 = "045";
                /// <summary> アナログ選択データ型ch.1 </summary>
                public const string AnalogDataTypeCH1 = "050";
                /// <summary> アナログ選択データ型ch.2 </summary>
                public const string AnalogDataTypeCH2 = "051";
                /// <summary> アナログ選択データ型ch.3 </summary>
                public const string AnalogDataTypeCH3 = "052";
                /// <summary> デジタル表示ビット位置ch.1 </summary>
                public const string DigitalBitPosCH1 = "060";
                /// <summary> デジタル表示ビット位置ch.2 </summary>
                public const string DigitalBitPosCH2 = "061";
                /// <summary> デジタル表示ビット位置ch.3 </summary>
                public const string DigitalBitPosCH3 = "062";
            }
            /// <summary>  ドライブトレース </summary>
            public static class DriveTrace
            {
                /// <summary> トレースモード </summary>
                public const string TraceMode = "010";
                /// <summary> 基本サンプリング周波数 </summary>
                public const string BaseSampling = "020";
                /// <summary> サンプリング周期 </summary>
                public const string SamplingCycle = "025";
                /// <summary> アナログ設定ch.1 </summary>
                public const string AnalogSelectCH1 = "030";
                /// <summary> アナログ設定ch.2 </summary>
                public const string AnalogSelectCH2 = "031";
                /// <summary> アナログ設定ch.3 </summary>
                public const string AnalogSelectCH3 = "032";
                /// <summary> アナログ設定ch.4 </summary>
                public const string AnalogSelectCH4 = "033";
                /// <summary> アナログ設定ch.5 </summary>
                public const string AnalogSelectCH5 = "034";
                /// <summary> アナログ設定ch.6 </summary>
                public const string AnalogSelectCH6 = "035";

                /// <summary> 選択項目を表示するch1 </summary>
                public const string DigitalSelectCH1 = "036";
                /// <summary> 選択項目を表示するch2 </summary>
                public const string DigitalSelectCH2 = "037";
                /// <summary> 選択項目を表示するch3 </summary>
                public const string DigitalSelectCH3 = "038";
                /// <summary> 選択項目を表示するch4 </summary>
                public const string DigitalSelectCH4 = "039";

                /// <summary> アナログ選択アドレスch.1 </summary>
                public const string AnalogAddressCH1 = "040";
                /// <summary> アナログ選択アドレスch.2 </summary>
                public const string AnalogAddressCH2 = "041";
                /// <summary> アナログ選択アドレスch.3 </summary>
                public const string AnalogAddressCH3 = "042";
                /// <summary> アナログ選択アドレスch.4 </summary>
                public const string AnalogAddressCH4 = "043";
                /// <summary> アナログ選択アドレスch.5 </summary>
                public const string AnalogAddressCH5 = "044";
                /// <summary> アナログ選択アドレスch.6 </summary>
                public const string AnalogAddressCH6 = "045";
                /// <summary> デジタル表示アドレスch.1 </summary>
                public const string DigitalAddressCH1 = "046";
                /// <summary> デジタル表示アドレスch.2 </summary>
                public const string DigitalAddressCH2 = "047";
                /// <summary> デジタル表示アドレスch.3 </summary>
                public const string DigitalAddressCH3 = "048";
                /// <summary> デジタル表示アドレスch.4 </summary>
                public const string DigitalAddressCH4 = "049";

                /// <summary> アナログ選択データ型ch.1 </summary>
                public const string AnalogDataTypeCH1 = "050";
                /// <summary> アナログ選択データ型ch.2 </summary>
                public const string AnalogDataTypeCH2 = "051";
                /// <summary> アナログ選択データ型ch.3 </summary>
                public const string AnalogDataTypeCH3 = "052";
                /// <summary> アナログ選択データ型ch.4 </summary>
                public const string AnalogDataTypeCH4 = "053";
                /// <summary> アナログ選択データ型ch.5 </summary>
                public const string AnalogDataTypeCH5 = "054";
                /// <summary> アナログ選択データ型ch.6 </summary>
                public const string AnalogDataTypeCH6 = "055";

                /// <summary> デジタル表示ビット位置ch.1 </summary>
                public const string DigitalBitPosCH1 = "060";
                /// <summary> デジタル表示ビット位置ch.2 </summary>
                public const string DigitalBitPosCH2 = "061";
                /// <summary> デジタル表示ビット位置ch.3 </summary>
                public const string DigitalBitPosCH3 = "062";
                /// <summary> デジタル表示ビット位置ch.4 </summary>
                public const string DigitalBitPosCH4 = "063";

                /// <summary> トリガ動作設定 </summary>
                public const string TriggerMode = "070";
                /// <summary> トリガch選択 </summary>
                public const string TriggerChannel = "080";
                /// <summary> トリガレベル</summary>
                public const string TriggerLevel = "090";
                /// <summary> トリガスロープ </summary>
                public const string TriggerSlope = "100";
                /// <summary> トリガだぽエントピント位置 </summary>
                public const string TriggerIndex = "110";
                /// <summary> トリガポイント </summary>
                public const string TriggerBufferPoint = "120";
                /// <summary> B4aレジスタの結果画面 </summary>
                public const string BufferEnableBefore = "121";
                /// <summary> B4aレジスタの結果画面 </summary>
                public const string BufferEnableAfter = "122";
                /// <summary> リロード機能用レジスタ </summary>
                public const string MeasureBufferBase = "123";
            }

            /// <summary> ドライブレコーダ </summary>
            public static class DriveRecorder
            {
                /// <summary> 基本サンプリング周波数 </summary>
                public const string BaseSampling = "001";
                /// <summary> サンプリング周期 </summary>
                public const string SamplingCycle = "011";
                /// <summary> 記録モード </summary>
                public const string RecordMode = "012";
                /// <summary> トリガch選択 </summary>
                public const string TriggerCh = "013";
                /// <summary> トリガスロープ </summary>
                public const string TriggerSlope = "014";
                /// <summary> トリガ位置 </summary>
                public const string TriggerPosition = "015";
                /// <summary> トリガレベル </summary>
                public const string TriggerLevel = "016";
                /// <summary> アナログ設定ch.1～6 </summary>
                public const string AnalogSelectCH1 = "020";
                /// <summary>
                /// Analog channel n uses code 019 + n. Channel 2 is 021.
                /// </summary>
                public const string AnalogSelectCH2 = "021";
                /// <summary>
                /// Channel 3 is 022.
                /// </summary>
                public const string AnalogSelectCH3 = "022";
                /// <summary>
                /// Channel 4 is 023.
                /// </summary>
                public const string AnalogSelectCH4 = "023";
                /// <summary>
                /// Channel 5 is 024.
                /// </summary>
                public const string AnalogSelectCH5 = "024";
                /// <summary>
                /// Channel 6 is 025. The digital selects continue directly at 026.
                /// </summary>
                public const string AnalogSelectCH6 = "025";
                /// <summary> 選択項目を表示するch1～4 </summary>
                public const string DigitalSelectCH1 = "026";
                /// <summary>
                /// Digital channel n uses code 025 + n. Channel 2 is 027.
                /// </summary>
                public const string DigitalSelectCH2 = "027";
                /// <summary>
                /// Channel 3 is 028.
                /// </summary>
                public const string DigitalSelectCH3 = "028";
                /// <summary>
                /// Channel 4 is 029.
                /// </summary>
                public const string DigitalSelectCH4 = "029";
                /// <summary> アナログ選択アドレスch.1～6 </summary>
                public const string AnalogAddressCH1 = "030";
                /// <summary>
                /// Analog address channel n uses code 029 + n. Channel 2 is 031.
                /// </summary>
                public const string AnalogAddressCH2 = "031";
                /// <summary>
                /// Channel 3 is 032.
                /// </summary>
                public const string AnalogAddressCH3 = "032";
                /// <summary>
                /// Channel 4 is 033.
                /// </summary>
                public const string AnalogAddressCH4 = "033";
                /// <summary>
                /// Channel 5 is 034.
                /// </summary>
                public const string AnalogAddressCH5 = "034";
                /// <summary>
                /// Channel 6 is 035.
                /// </summary>
                public const string AnalogAddressCH6 = "035";
                /// <summary> デジタル表示アドレスch.1～4 </summary>
                public const string DigitalAddressCH1 = "036";
                /// <summary>
                /// Digital address channel n uses code 035 + n. Channel 2 is 037.
                /// </summary>
                public const string DigitalAddressCH2 = "037";
                /// <summary>
                /// Channel 3 is 038.
                /// </summary>
                public const string DigitalAddressCH3 = "038";
                /// <summary>
                /// Channel 4 is 039.
                /// </summary>
                public const string DigitalAddressCH4 = "039";
                /// <summary> アナログ選択データ型ch.1～6 </summary>
                public const string AnalogDataTypeCH1 = "040";
                /// <summary>
                /// Analog data type channel n uses code 039 + n. Channel 2 is 041.
                /// </summary>
                public const string AnalogDataTypeCH2 = "041";
                /// <summary>
                /// Channel 3 is 042.
                /// </summary>
                public const string AnalogDataTypeCH3 = "042";
                /// <summary>
                /// Channel 4 is 043.
                /// </summary>
                public const string AnalogDataTypeCH4 = "043";
                /// <summary>
                /// Channel 5 is 044.
                /// </summary>
                public const string AnalogDataTypeCH5 = "044";
                /// <summary>
                /// Channel 6 is 045.
                /// </summary>
                public const string AnalogDataTypeCH6 = "045";
                /// <summary> デジタル表示ビット位置ch.1～4 </summary>
                public const string DigitalBitPosCH1 = "046";
                /// <summary>
                /// Bit position channel n uses code 045 + n. Channel 2 is 047.
                /// </summary>
                public const string DigitalBitPosCH2 = "047";
                /// <summary>
                /// Channel 3 is 048.
                /// </summary>
                public const string DigitalBitPosCH3 = "048";
                /// <summary>
                /// Channel 4 is 049.
                /// </summary>
                public const string DigitalBitPosCH4 = "049";
                /// <summary> データエリア1～16 </summary>
                public const string DataArea01 = "100";
                /// <summary>
                /// Data area n uses code 099 + n. Area 2 is 101.
                /// </summary>
                public const string DataArea02 = "101";
                /// <summary>
                /// Area 3 is 102.
                /// </summary>
                public const string DataArea03 = "102";
                /// <summary>
                /// Area 4 is 103.
                /// </summary>
                public const string DataArea04 = "103";
                /// <summary>
                /// Area 5 is 104.
                /// </summary>
                public const string DataArea05 = "104";
                /// <summary>
                /// Area 6 is 105.
                /// </summary>
                public const string DataArea06 = "105";
                /// <summary>
                /// Area 7 is 106.
                /// </summary>
                public const string DataArea07 = "106";
                /// <summary>
                /// Area 8 is 107.
                /// </summary>
                public const string DataArea08 = "107";
                /// <summary>
                /// Area 9 is 108.
                /// </summary>
                public const string DataArea09 = "108";
                /// <summary>
                /// Area 10 is 109.
                /// </summary>
                public const string DataArea10 = "109";
                /// <summary>
                /// Area 11 is 110.
                /// </summary>
                public const string DataArea11 = "110";
                /// <summary>
                /// Area 12 is 111.
                /// </summary>
                public const string DataArea12 = "111";
                /// <summary>
                /// Area 13 is 112.
                /// </summary>
                public const string DataArea13 = "112";
                /// <summary>
                /// Area 14 is 113.
                /// </summary>
                public const string DataArea14 = "113";
                /// <summary>
                /// Area 15 is 114.
                /// </summary>
                public const string DataArea15 = "114";
                /// <summary>
                /// Area 16 is 115. The condition areas start directly at 116, so the three 16-entry
                /// blocks touch with no gap.
                /// </summary>
                public const string DataArea16 = "115";
                /// <summary> 条件エリア1～16 </summary>
                public const string ConditionArea01 = "116";
                /// <summary>
                /// Condition area n uses code 115 + n. Area 2 is 117.
                /// </summary>
                public const string ConditionArea02 = "117";
                /// <summary>
                /// Area 3 is 118.
                /// </summary>
                public const string ConditionArea03 = "118";
                /// <summary>
                /// Area 4 is 119.
                /// </summary>
                public const string ConditionArea04 = "119";
                /// <summary>
                /// Area 5 is 120.
                /// </summary>
                public const string ConditionArea05 = "120";
                /// <summary>
                /// Area 6 is 121.
                /// </summary>
                public const string ConditionArea06 = "121";
                /// <summary>
                /// Area 7 is 122.
                /// </summary>
                public const string ConditionArea07 = "122";
                /// <summary>
                /// Area 8 is 123.
                /// </summary>
                public const string ConditionArea08 = "123";
                /// <summary>
                /// Area 9 is 124.
                /// </summary>
                public const string ConditionArea09 = "124";
                /// <summary>
                /// Area 10 is 125.
                /// </summary>
                public const string ConditionArea10 = "125";
                /// <summary>
                /// Area 11 is 126.
                /// </summary>
                public const string ConditionArea11 = "126";
                /// <summary>
                /// Area 12 is 127.
                /// </summary>
                public const string ConditionArea12 = "127";
                /// <summary>
                /// Area 13 is 128.
                /// </summary>
                public const string ConditionArea13 = "128";
                /// <summary>
                /// Area 14 is 129.
                /// </summary>
                public const string ConditionArea14 = "129";
                /// <summary>
                /// Area 15 is 130.
                /// </summary>
                public const string ConditionArea15 = "130";
                /// <summary>
                /// Area 16 is 131.
                /// </summary>
                public const string ConditionArea16 = "131";
                /// <summary> 履歴情報エリア1～16 </summary>
                public const string HistoryInfoArea01 = "132";
                /// <summary>
                /// History area n uses code 131 + n. Area 2 is 133.
                /// </summary>
                public const string HistoryInfoArea02 = "133";
                /// <summary>
                /// Area 3 is 134.
                /// </summary>
                public const string HistoryInfoArea03 = "134";
                /// <summary>
                /// Area 4 is 135.
                /// </summary>
                public const string HistoryInfoArea04 = "135";
                /// <summary>
                /// Area 5 is 136.
                /// </summary>
                public const string HistoryInfoArea05 = "136";
                /// <summary>
                /// Area 6 is 137.
                /// </summary>
                public const string HistoryInfoArea06 = "137";
                /// <summary>
                /// Area 7 is 138.
                /// </summary>
                public const string HistoryInfoArea07 = "138";
                /// <summary>
                /// Area 8 is 139.
                /// </summary>
                public const string HistoryInfoArea08 = "139";
                /// <summary>
                /// Area 9 is 140.
                /// </summary>
                public const string HistoryInfoArea09 = "140";
                /// <summary>
                /// Area 10 is 141.
                /// </summary>
                public const string HistoryInfoArea10 = "141";
                /// <summary>
                /// Area 11 is 142.
                /// </summary>
                public const string HistoryInfoArea11 = "142";
                /// <summary>
                /// Area 12 is 143.
                /// </summary>
                public const string HistoryInfoArea12 = "143";
                /// <summary>
                /// Area 13 is 144.
                /// </summary>
                public const string HistoryInfoArea13 = "144";
                /// <summary>
                /// Area 14 is 145.
                /// </summary>
                public const string HistoryInfoArea14 = "145";
                /// <summary>
                /// Area 15 is 146.
                /// </summary>
                public const string HistoryInfoArea15 = "146";
                /// <summary>
                /// Area 16 is 147. HistoryLatest follows directly at 148.
                /// </summary>
                public const string HistoryInfoArea16 = "147";
                /// <summary> 最新履歴 </summary>
                public const string HistoryLatest = "148";
                /// <summary> 条件エリア内の設定 </summary>
                public const string CA_SamplingCycle = "200";
                /// <summary>
                /// The CA_ codes list the same settings as codes 011 to 049 in the same order,
                /// starting from 200. CA_RecordMode is 201.
                /// </summary>
                public const string CA_RecordMode = "201";
                /// <summary>
                /// This is the third setting in the list, 202.
                /// </summary>
                public const string CA_TriggerCh = "202";
                /// <summary>
                /// This is the fourth setting, 203.
                /// </summary>
                public const string CA_TriggerSlope = "203";
                /// <summary>
                /// This is the fifth setting, 204.
                /// </summary>
                public const string CA_TriggerPosition = "204";
                /// <summary>
                /// The trigger level ends the six single settings at 205. The six analog channels
                /// follow.
                /// </summary>
                public const string CA_TriggerLevel = "205";
                /// <summary>
                /// Analog channel n is 205 + n. Channel 1 is 206.
                /// </summary>
                public const string CA_AnalogSelectCH1 = "206";
                /// <summary>
                /// Channel 2 is 207.
                /// </summary>
                public const string CA_AnalogSelectCH2 = "207";
                /// <summary>
                /// Channel 3 is 208.
                /// </summary>
                public const string CA_AnalogSelectCH3 = "208";
                /// <summary>
                /// Channel 4 is 209.
                /// </summary>
                public const string CA_AnalogSelectCH4 = "209";
                /// <summary>
                /// Channel 5 is 210.
                /// </summary>
                public const string CA_AnalogSelectCH5 = "210";
                /// <summary>
                /// Channel 6 is 211.
                /// </summary>
                public const string CA_AnalogSelectCH6 = "211";
                /// <summary>
                /// Digital channel n is 211 + n. Channel 1 is 212.
                /// </summary>
                public const string CA_DigitalSelectCH1 = "212";
                /// <summary>
                /// Channel 2 is 213.
                /// </summary>
                public const string CA_DigitalSelectCH2 = "213";
                /// <summary>
                /// Channel 3 is 214.
                /// </summary>
                public const string CA_DigitalSelectCH3 = "214";
                /// <summary>
                /// Channel 4 is 215.
                /// </summary>
                public const string CA_DigitalSelectCH4 = "215";
                /// <summary>
                /// Analog address channel n is 215 + n. Channel 1 is 216.
                /// </summary>
                public const string CA_AnalogAddressCH1 = "216";
                /// <summary>
                /// Channel 2 is 217.
                /// </summary>
                public const string CA_AnalogAddressCH2 = "217";
                /// <summary>
                /// Channel 3 is 218.
                /// </summary>
                public const string CA_AnalogAddressCH3 = "218";
                /// <summary>
                /// Channel 4 is 219.
                /// </summary>
                public const string CA_AnalogAddressCH4 = "219";
                /// <summary>
                /// Channel 5 is 220.
                /// </summary>
                public const string CA_AnalogAddressCH5 = "220";
                /// <summary>
                /// Channel 6 is 221.
                /// </summary>
                public const string CA_AnalogAddressCH6 = "221";
                /// <summary>
                /// Digital address channel n is 221 + n. Channel 1 is 222.
                /// </summary>
                public const string CA_DigitalAddressCH1 = "222";
                /// <summary>
                /// Channel 2 is 223.
                /// </summary>
                public const string CA_DigitalAddressCH2 = "223";
                /// <summary>
                /// Channel 3 is 224.
                /// </summary>
                public const string CA_DigitalAddressCH3 = "224";
                /// <summary>
                /// Channel 4 is 225.
                /// </summary>
                public const string CA_DigitalAddressCH4 = "225";
                /// <summary>
                /// Analog data type channel n is 225 + n. Channel 1 is 226.
                /// </summary>
                public const string CA_AnalogDataTypeCH1 = "226";
                /// <summary>
                /// Channel 2 is 227.
                /// </summary>
                public const string CA_AnalogDataTypeCH2 = "227";
                /// <summary>
                /// Channel 3 is 228.
                /// </summary>
                public const string CA_AnalogDataTypeCH3 = "228";
                /// <summary>
                /// Channel 4 is 229.
                /// </summary>
                public const string CA_AnalogDataTypeCH4 = "229";
                /// <summary>
                /// Channel 5 is 230.
                /// </summary>
                public const string CA_AnalogDataTypeCH5 = "230";
                /// <summary>
                /// Channel 6 is 231.
                /// </summary>
                public const string CA_AnalogDataTypeCH6 = "231";
                /// <summary>
                /// Bit position channel n is 231 + n. Channel 1 is 232.
                /// </summary>
                public const string CA_DigitalBitPosCH1 = "232";
                /// <summary>
                /// Channel 2 is 233.
                /// </summary>
                public const string CA_DigitalBitPosCH2 = "233";
                /// <summary>
                /// Channel 3 is 234.
                /// </summary>
                public const string CA_DigitalBitPosCH3 = "234";
                /// <summary>
                /// Channel 4 is 235, the last mirrored setting. Codes 236 to 249 are unused before
                /// the trigger point at 250.
                /// </summary>
                public const string CA_DigitalBitPosCH4 = "235";
                /// <summary> 条件エリア内のトリガポイント位置 </summary>
                public const string CA_TriggerPointIndex = "250";
                /// <summary> 条件エリア内のトリガ前ポイント数 </summary>
                public const string CA_TriggerBeforePoints = "251";
                /// <summary> 条件エリア内のトリガ後ポイント数 </summary>
                public const string CA_TriggerAfterPoints = "252";
            }

            /// <summary> IO機能設定 </summary>
            public static class MonitorIO_FunctionSetting
            {
                /// <summary> I/O機能設定(入力) </summary>
                //IO機能設定(入力)
                public const string Start_IOFunctionSetting = "000";
                /// <summary>
                /// The range 000 to 127 inclusive holds 128 codes, which matches
                /// Num_IOFunctionSetting. Change both together.
                /// </summary>
                public const string Last_IOFunctionSetting = "127";

                /// <summary> 設定項目数(8bit/ch) </summary>
                public const int Num_IOFunctionSetting = 128;
            }

            /// <summary> IO機能状態 </summary>
            public static class MonitorIO_FunctionStatus
            {
                //IO状態
                public const string Start_IOFunctionStatus = "000";
                /// <summary>
                /// The range 000 to 127 inclusive holds 128 codes, which matches
                /// Num_IOFunctionStatus.
                /// </summary>
                public const string Last_IOFunctionStatus = "127";

                /// <summary> 設定項目数(8bit/ch) </summary>
                public const int Num_IOFunctionStatus = 128;
            }
            /// <summary> IO信号状態 </summary>
            public static class MonitorIO_Signal
            {
                /// <summary> 入力信号状態1 </summary>
                public const string InputSignalStatus1 = "000";
                /// <summary> 入力信号状態2 </summary>
                public const string InputSignalStatus2 = "001";
                /// <summary> 入力信号状態3 </summary>
                public const string InputSignalStatus3 = "002";
                /// <summary> 入力信号状態4 </summary>
                public const string InputSignalStatus4 = "003";
                /// <summary> 入力信号状態5 </summary>
                public const string InputSignalStatus5 = "004";
                /// <summary> 入力信号状態6 </summary>
                public const string InputSignalStatus6 = "005";
                /// <summary> 入力信号状態7 </summary>
                public const string InputSignalStatus7 = "006";
                /// <summary> 入力信号状態8 </summary>
                public const string InputSignalStatus8 = "007";
                /// <summary> 出力信号状態1 </summary>
                public const string OutputSignalStatus1 = "010";
                /// <summary> 出力信号状態2 </summary>
                public const string OutputSignalStatus2 = "011";
                /// <summary> 出力信号状態3 </summary>
                public const string OutputSignalStatus3 = "012";
                /// <summary> 出力信号状態4 </summary>
                public const string OutputSignalStatus4 = "013";
                /// <summary> 出力信号状態5 </summary>
                public const string OutputSignalStatus5 = "014";
                /// <summary> 出力信号状態6 </summary>
                public const string OutputSignalStatus6 = "015";
                /// <summary> 出力信号状態7 </summary>
                public const string OutputSignalStatus7 = "016";
                /// <summary> 出力信号状態8 </summary>
                public const string OutputSignalStatus8 = "017";
                /// <summary> 出力信号条件状態1 </summary>
                public const string OutputCondition1 = "020";
                /// <summary> 出力信号条件状態2 </summary>
                public const string OutputCondition2 = "021";
                /// <summary> 出力信号条件状態3 </summary>
                public const string OutputCondition3 = "022";
                /// <summary> 出力信号条件状態4 </summary>
                public const string OutputCondition4 = "023";
                /// <summary> 出力信号条件状態5 </summary>
                public const string OutputCondition5 = "024";
                /// <summary> 出力信号条件状態6 </summary>
                public const string OutputCondition6 = "025";
                /// <summary> 出力信号条件状態7 </summary>
                public const string OutputCondition7 = "026";
                /// <summary> 出力信号条件状態8 </summary>
                public const string OutputCondition8 = "027";
                /// <summary> 信号強制出力の端子状態1 </summary>
                public const string ForcedOutputSignalStatus1 = "030";
                /// <summary> 信号強制出力の端子状態2 </summary>
                public const string ForcedOutputSignalStatus2 = "031";
                /// <summary> 信号強制出力の端子状態3 </summary>
                public const string ForcedOutputSignalStatus3 = "032";
                /// <summary> 信号強制出力の端子状態4 </summary>
                public const string ForcedOutputSignalStatus4 = "033";
                /// <summary> 信号強制出力の端子状態5 </summary>
                public const string ForcedOutputSignalStatus5 = "034";
                /// <summary> 信号強制出力の端子状態6 </summary>
                public const string ForcedOutputSignalStatus6 = "035";
                /// <summary> 信号強制出力の端子状態7 </summary>
                public const string ForcedOutputSignalStatus7 = "036";
                /// <summary> 信号強制出力の端子状態8 </summary>
                public const string ForcedOutputSignalStatus8 = "037";
                /// <summary> 信号強制出力の端子選択1 </summary>
                public const string ForcedOutputSignalSelect1 = "040";
                /// <summary> 信号強制出力の端子選択2 </summary>
                public const string ForcedOutputSignalSelect2 = "041";
                /// <summary> 信号強制出力の端子選択3 </summary>
                public const string ForcedOutputSignalSelect3 = "042";
                /// <summary> 信号強制出力の端子選択4 </summary>
                public const string ForcedOutputSignalSelect4 = "043";
                /// <summary> 信号強制出力の端子選択5 </summary>
                public const string ForcedOutputSignalSelect5 = "044";
                /// <summary> 信号強制出力の端子選択6 </summary>
                public const string ForcedOutputSignalSelect6 = "045";
                /// <summary> 信号強制出力の端子選択7 </summary>
                public const string ForcedOutputSignalSelect7 = "046";
                /// <summary> 信号強制出力の端子選択8 </summary>
                public const string ForcedOutputSignalSelect8 = "047";
            }

            /// <summary> 原点復帰 共通 </summary>
            public static class PointData_Common
            {
                /// <summary> アンプ状態1 </summary>
                public const string AmpStatus1 = "000";
                /// <summary> アンプ状態2 </summary>
                public const string AmpStatus2 = "001";
                /// <summary> アンプ状態3 </summary>
                public const string AmpStatus3 = "002";
                /// <summary> アンプ状態4 </summary>
                public const string AmpStatus4 = "003";
                /// <summary> (モニタ)M-STR-RUN </summary>
                public const string MonitorMSTR = "100";
                /// <summary> (設定)M-FIN-RUN </summary>
                public const string SettingMFIN = "101";
            }

            /// <summary> 原点復帰 点位置データ </summary>
            public static class PointData_PointData
            {
                /// <summary> 方向 </summary>
                public const string Direction = "000";
                /// <summary> 小数点表示桁数 </summary>
                public const string DecimalPoint = "001";
                /// <summary> 単位 </summary>
                public const string Unit = "002";
                /// <summary> 表示分子 </summary>
                public const string NumDivSystem = "003";
                /// <summary> 表示分母 </summary>
                public const string NumDivUser = "004";
                /// <summary> 点位置先頭アドレス </summary>
                public const string PointDataAddress = "005";
                /// <summary> 点位置データ数 </summary>
                public const string NumPointData = "006";
                /// <summary> 速度1 </summary>
                public const string AddrSpeed = "100";
                /// <summary> 位置1 </summary>
                public const string AddrPosition = "110";
                /// <summary> 移動方式1 </summary>
                public const string AddrMoveMode = "120";
                /// <summary> 処理方式1移動条件b15～14 </summary>
                public const string AssignModeMoveb15_14 = "121";
                /// <summary> 処理方式1移動条件b13～12 </summary>
                public const string AssignModeMoveb13_12 = "122";
                /// <summary> 処理方式1移動条件b11 </summary>
                public const string AssignModeMoveb11 = "123";
                /// <summary> 処理方式1移動条件b10 </summary>
                public const string AssignModeMoveb10 = "124";
                /// <summary> 処理方式1移動条件b9 </summary>
                public const string AssignModeMoveb9 = "125";
                /// <summary> 処理方式1移動条件b8 </summary>
                public const string AssignModeMoveb8 = "126";
                /// <summary> 処理方式1移動条件b7～4 </summary>
                public const string AssignModeMoveb7_4 = "127";
                /// <summary> 処理方式1移動条件b3～0 </summary>
                public const string AssignModeMoveb3_0 = "128";
                /// <summary> 処理データ1のオプション設定0 </summary>
                public const string AddrOptionSetting0 = "140";
                /// <summary> 処理データ1のオプション設定1 </summary>
                public const string AddrOptionSetting1 = "141";
                /// <summary> 処理データ1のオプション設定2 </summary>
                public const string AddrOptionSetting2 = "142";
                /// <summary> 処理データ1のオプション設定3 </summary>
                public const string AddrOptionSetting3 = "143";
                /// <summary> 処理データ1のオプション設定4 </summary>
                public const string AddrOptionSetting4 = "144";
                /// <summary> 処理データ1のオプション設定5 </summary>
                public const string AddrOptionSetting5 = "145";
                /// <summary> 処理データ1のオプション設定6 </summary>
                public const string AddrOptionSetting6 = "146";
                /// <summary> 処理データ1のオプション設定7 </summary>
                public const string AddrOptionSetting7 = "147";
                /// <summary> 処理データ1のオプション設定8 </summary>
                public const string AddrOptionSetting8 = "148";
                /// <summary> 処理データ1のオプション設定9 </summary>
                public const string AddrOptionSetting9 = "149";
                /// <summary> 処理データ1のオプション設定10 </summary>
                public const string AddrOptionSetting10 = "150";
                /// <summary> 処理データ1のオプション設定11 </summary>
                public const string AddrOptionSetting11 = "151";
                /// <summary> 処理データ1のオプション設定12 </summary>
                public const string AddrOptionSetting12 = "152";
            }

            /// <summary> 原点復帰 試運転 </summary>
            public static class PointData_TestOperation
            {
                /// <summary> 試運転用フラグ制御データ※ビットで指定 </summary>
                public const string Setting1 = "000";
                /// <summary> 移動位置 </summary>
                public const string Setting2 = "001";
                /// <summary> 移動起動位置データ先頭アドレス </summary>
                public const string Setting3 = "002";
                /// <summary> ゲイン値 </summary>
                public const string Setting4 = "003";
                /// <summary> THERMO接点入力 </summary>
                public const string Setting5 = "004";
                /// <summary> JOG速度 </summary>
                public const string Setting6 = "005";
                /// <summary> ポイントテーブルの種類 </summary>
                public const string Setting7 = "006";
                /// <summary> マルチポイント指定 </summary>
                public const string Setting8 = "007";
                /// <summary> LS信号状態 </summary>
                public const string Monitor1 = "100";
                /// <summary> 出力PLC信号 </summary>
                public const string Monitor2 = "101";
            }
            /// <summary> 原点復帰 原点復帰 </summary>
            public static class PointData_ReturnOrigin
            {
                /// <summary> モート制御フラグ ※ビットで指定 </summary>
                public const string Setting1 = "000";
                /// <summary> 原点復帰速度 </summary>
                public const string Setting2 = "001";
                /// <summary> クリープ速度 </summary>
                public const string Setting3 = "002";
                /// <summary> 原点復帰トルク制限値 </summary>
                public const string Setting4 = "003";
                /// <summary> リミットスイッチ位置偏差エラー検出幅 </summary>
                public const string Setting5 = "004";
                /// <summary> リミットスイッチ位置偏差エラー警報遅延時間 </summary>
                public const string Setting6 = "005";
                /// <summary> 原点復帰方式 </summary>
                public const string Setting7 = "006";
                /// <summary> ポイントテーブルの種類 </summary>
                public const string Setting8 = "007";
                /// <summary> M-STR-RUN状態 </summary>
                public const string Monitor1 = "100";
                /// <summary> M-PEND状態 </summary>
                public const string Monitor2 = "101";
            }
            /// <summary> 原点復帰 点移動 </summary>
            public static class PointData_PointMove
            {
                /// <summary> 入力PLC信号制御データ ※ビットで指定  </summary>
                public const string Setting1 = "000";
                /// <summary> 点位置指定 </summary>
                public const string Setting2 = "001";
                /// <summary> 処理データ起動先頭アドレス </summary>
                public const string Setting3 = "002";
                /// <summary> 移動方向指定 </summary>
                public const string Setting4 = "003";
                /// <summary> パス点座標指定 </summary>
                public const string Setting5 = "004";
                /// <summary> パス点連続指示 </summary>
                public const string Setting6 = "005";
                /// <summary> 位置決め完了範囲（ポイントテーブル） </summary>
                public const string Setting7 = "006";
                /// <summary> 位置決め完了範囲（パスの各点） </summary>
                public const string Setting8 = "007";
                /// <summary> M-PEND状態 </summary>
                public const string Monitor1 = "100";
                /// <summary> 原点確立 </summary>
                public const string Monitor2 = "101";
            }

            /// <summary> 原点復帰 ステータスヒストリ </summary>
            public static class PointData_StatusHistory
            {
                /// <summary> 先頭アドレス </summary>
                public const string StartAddress = "000";
                /// <summary> 最終インデックス </summary>
                public const string LastIndex = "001";
                /// <summary> 総データ数 </summary>
                public const string TotalData = "002";
                /// <summary> 表示データ1 </summary>
                public const string DispData1 = "003";
                /// <summary> 表示データ2 </summary>
                public const string DispData2 = "004";
                /// <summary> 表示データ3 </summary>
                public const string DispData3 = "005";
            }

            /// <summary> ポジションオートチューニング条件設定 </summary>
            public static class PositionTuning_Condition
            {
                /// <summary> 方向 </summary>
                public const string Direction = "000";
                /// <summary> モード選択 </summary>
                public const string ModeSelect = "001";
                /// <summary> 条件1～14 </summary>
                public const string Condition01 = "002";
                /// <summary>
                /// Condition n uses code n + 1, because 000 and 001 are taken by Direction and
                /// ModeSelect. Condition 2 is 003.
                /// </summary>
                public const string Condition02 = "003";
                /// <summary>
                /// Condition 3 is 004.
                /// </summary>
                public const string Condition03 = "004";
                /// <summary>
                /// Condition 4 is 005.
                /// </summary>
                public const string Condition04 = "005";
                /// <summary>
                /// Condition 5 is 006.
                /// </summary>
                public const string Condition05 = "006";
                /// <summary>
                /// Condition 6 is 007.
                /// </summary>
                public const string Condition06 = "007";
                /// <summary>
                /// Condition 7 is 008.
                /// </summary>
                public const string Condition07 = "008";
                /// <summary>
                /// Condition 8 is 009.
                /// </summary>
                public const string Condition08 = "009";
                /// <summary>
                /// Condition 9 is 010.
                /// </summary>
                public const string Condition09 = "010";
                /// <summary>
                /// Condition 10 is 011.
                /// </summary>
                public const string Condition10 = "011";
                /// <summary>
                /// Condition 11 is 012.
                /// </summary>
                public const string Condition11 = "012";
                /// <summary>
                /// Condition 12 is 013.
                /// </summary>
                public const string Condition12 = "013";
                /// <summary>
                /// Condition 13 is 014.
                /// </summary>
                public const string Condition13 = "014";
                /// <summary>
                /// Condition 14 is 015. The next code, 020, leaves 016 to 019 unused.
                /// </summary>
                public const string Condition14 = "015";
                /// <summary> 複数回測定の判定データアドレス </summary>
                public const string JudgeDataAddr_MultipleMeasure = "020";
                /// <summary> 複数回測定の有効 </summary>
                public const string EnableMultipleMeasure = "025";
                /// <summary> 解析実行選択の判定 </summary>
                public const string JudgeAnalyzeExeSelect = "030";
                /// <summary> トリガ条件の判定 </summary>
                public const string JudgeTriggerCondition = "040";
            }

            /// <summary> ポジションオートチューニングモニタ </summary>
            public static class PositionTuning_Monitor
            {
                /// <summary> 警報1～4 </summary>
                public const string Alarm1 = "000";
                /// <summary>
                /// Alarm n uses code n − 1. Alarm 2 is 001.
                /// </summary>
                public const string Alarm2 = "001";
                /// <summary>
                /// Alarm 3 is 002.
                /// </summary>
                public const string Alarm3 = "002";
                /// <summary>
                /// Alarm 4 is 003.
                /// </summary>
                public const string Alarm4 = "003";
                /// <summary> モニタ1～6 </summary>
                public const string Monitor1 = "010";
                /// <summary>
                /// Monitor n uses code 009 + n. Monitor 2 is 011.
                /// </summary>
                public const string Monitor2 = "011";
                /// <summary>
                /// Monitor 3 is 012.
                /// </summary>
                public const string Monitor3 = "012";
                /// <summary>
                /// Monitor 4 is 013.
                /// </summary>
                public const string Monitor4 = "013";
                /// <summary>
                /// Monitor 5 is 014.
                /// </summary>
                public const string Monitor5 = "014";
                /// <summary>
                /// Monitor 6 is 015.
                /// </summary>
                public const string Monitor6 = "015";
            }

            /// <summary> ポジションオートチューニング入力パラメータ </summary>
            public static class PositionTuning_InputParameter
            {
                /// <summary>
                /// Parameter n uses the zero-padded three-digit code of n − 1. Parameter 1 is 000.
                /// </summary>
                public const string Parameter01 = "000";
                /// <summary>
                /// Parameter 2 is 001.
                /// </summary>
                public const string Parameter02 = "001";
                /// <summary>
                /// Parameter 3 is 002.
                /// </summary>
                public const string Parameter03 = "002";
                /// <summary>
                /// Parameter 4 is 003.
                /// </summary>
                public const string Parameter04 = "003";
                /// <summary>
                /// Parameter 5 is 004.
                /// </summary>
                public const string Parameter05 = "004";
                /// <summary>
                /// Parameter 6 is 005.
                /// </summary>
                public const string Parameter06 = "005";
                /// <summary>
                /// Parameter 7 is 006.
                /// </summary>
                public const string Parameter07 = "006";
                /// <summary>
                /// Parameter 8 is 007.
                /// </summary>
                public const string Parameter08 = "007";
                /// <summary>
                /// Parameter 9 is 008.
                /// </summary>
                public const string Parameter09 = "008";
                /// <summary>
                /// Parameter 10 is 009. The numbering stays decimal, so the next code is 010.
                /// </summary>
                public const string Parameter10 = "009";
                /// <summary>
                /// Parameter 11 is 010.
                /// </summary>
                public const string Parameter11 = "010";
                /// <summary>
                /// Parameter 12 is 011.
                /// </summary>
                public const string Parameter12 = "011";
                /// <summary>
                /// Parameter 13 is 012.
                /// </summary>
                public const string Parameter13 = "012";
                /// <summary>
                /// Parameter 14 is 013.
                /// </summary>
                public const string Parameter14 = "013";
                /// <summary>
                /// Parameter 15 is 014.
                /// </summary>
                public const string Parameter15 = "014";
                /// <summary>
                /// Parameter 16 is 015, the last of the sixteen.
                /// </summary>
                public const string Parameter16 = "015";
            }

            /// <summary> ポジションオートチューニング調整用パラメータ </summary>
            public static class PositionTuning_AdjustParameter
            {
                /// <summary>
                /// The numbering is the same as in the input parameter class, n − 1, but the codes
                /// live in their own area, 613 rather than 612. Parameter 1 is 000.
                /// </summary>
                public const string Parameter01 = "000";
                /// <summary>
                /// Parameter 2 is 001.
                /// </summary>
                public const string Parameter02 = "001";
                /// <summary>
                /// Parameter 3 is 002.
                /// </summary>
                public const string Parameter03 = "002";
                /// <summary>
                /// Parameter 4 is 003.
                /// </summary>
                public const string Parameter04 = "003";
                /// <summary>
                /// Parameter 5 is 004.
                /// </summary>
                public const string Parameter05 = "004";
                /// <summary>
                /// Parameter 6 is 005.
                /// </summary>
                public const string Parameter06 = "005";
                /// <summary>
                /// Parameter 7 is 006.
                /// </summary>
                public const string Parameter07 = "006";
                /// <summary>
                /// Parameter 8 is 007.
                /// </summary>
                public const string Parameter08 = "007";
                /// <summary>
                /// Parameter 9 is 008.
                /// </summary>
                public const string Parameter09 = "008";
                /// <summary>
                /// Parameter 10 is 009.
                /// </summary>
                public const string Parameter10 = "009";
                /// <summary>
                /// Parameter 11 is 010.
                /// </summary>
                public const string Parameter11 = "010";
                /// <summary>
                /// Parameter 12 is 011.
                /// </summary>
                public const string Parameter12 = "011";
                /// <summary>
                /// Parameter 13 is 012.
                /// </summary>
                public const string Parameter13 = "012";
                /// <summary>
                /// Parameter 14 is 013.
                /// </summary>
                public const string Parameter14 = "013";
                /// <summary>
                /// Parameter 15 is 014.
                /// </summary>
                public const string Parameter15 = "014";
                /// <summary>
                /// Parameter 16 is 015.
                /// </summary>
                public const string Parameter16 = "015";
            }

            /// <summary> ファンクションパラメータ(フルクローズ) </summary>
            public static class FuncParam_G_FullClose
            {
                /// <summary> 外部エンコーダ入力立ち上がりパルス数 </summary>
                public const string ExternalEncResolution = "002";
                /// <summary> 外部エンコーダの種別コード </summary>
                public const string ExternalEncTypeCode = "001";
                /// <summary> フルクローズ機能使用有無 </summary>
                public const string Enable = "000";
                /// <summary> シリアルエンコーダ(モータ側)絶対値エンコーダ分解能 </summary>
                public const string SerEncResoAll = "011";
                /// <summary> シリアルエンコーダ(モータ側)オーバスピード速度 </summary>
                public const string SerEncSpeed = "012";
                /// <summary> 外部エンコーダ（疑似ABZ相）指令パルスの回転方向設定 </summary>
                public const string PulsePoleSel = "021";
            }
            /// <summary>ファンクションパラメータ(制御共通1) </summary>
            public static class FuncParam_G_OperateCommon1
            {
                /// <summary> 制御モード選択 </summary>
                public const string OperateMode = "000";
                /// <summary> モード設定1 </summary>
                public const string ControlMode = "001";
                /// <summary> 制御周期設定 </summary>
                public const string ControlCycle = "002";
                /// <summary> 速度検出器選択 </summary>
                public const string LoopEncoderSelect = "003";
                /// <summary> トルク／速度指令入力正負逆転 </summary>
                public const string CmdInputPole = "010";
                /// <summary> 速度制限設定値 </summary>
                public const string VelocityLimit = "011";
                /// <summary> トルク制限使用有無 </summary>
                public const string TorqueLimitEnable = "012";
                /// <summary> トルク制限選択 </summary>
                public const string TorqueLimitInpSel = "013";
                /// <summary> 内部トルク制限値1正側 </summary>
                public const string TorqueLimitIntPos = "014";
                /// <summary> 内部トルク制限値1負側 </summary>
                public const string TorqueLimitIntNeg = "015";
                /// <summary> 逆転時トルク制限値 </summary>
                public const string SeqTorqueLimit = "016";
            }

            /// <summary>ファンクションパラメータ(制御共通2) </summary>
            public static class FuncParam_G_OperateCommon2
            {
                /// <summary> サーボオン時のダイナミックブレーキ選択 </summary>
                public const string DynamicBrake = "000";
                /// <summary> オーバートラベルによるトルク制限値 </summary>
                public const string OverTravel = "001";
                /// <summary> フォースストップ動作選択 </summary>
                public const string ForceStop = "002";
                /// <summary> サーボオフ・アラーム発生・非常停止時の減速停止時間 </summary>
                public const string EmergencyStop = "003";
                /// <summary> ブレーキ解除信号タイミング設定 </summary>
                public const string KBrakeDelay = "011";
                /// <summary> ブレーキ置放信号遅延時間 </summary>
                public const string KBrakeRelDelay = "012";
                /// <summary> 縦軸ブレーキ解除速度しきい値 </summary>
                public const string BrakeStartTime = "013";
                /// <summary> サーボオフによる停止設定時間 </summary>
                public const string SOFFStopTime = "020";
                /// <summary> 非常停止時設定時間 </summary>
                public const string EmergencyStopTime = "021";
            }
            /// <summary> ファンクションパラメータ(位置制御） </summary>
            public static class FuncParam_G_OperatePositioning
            {
                /// <summary> 指令パルス種別設定 </summary>
                public const string CmdPulseSelect = "000";
                /// <summary> 指令パルス回転方向設定 </summary>
                public const string CmdPulsePole = "001";
                /// <summary> 指令パルス入力デジタルフィルタ </summary>
                public const string CmdPulseDigitalFilter = "002";
                /// <summary> 第1電子ギア分子 </summary>
                public const string ElectricGear1Numerator = "010";
                /// <summary> 第1電子ギア分母 </summary>
                public const string ElectricGear1Denominator = "011";
                /// <summary> 第2電子ギア分子 </summary>
                public const string ElectricGear2Numerator = "012";
                /// <summary> 第2電子ギア分母 </summary>
                public const string ElectricGear2Denominator = "013";
                /// <summary> 電子ギア切換動作タイミング </summary>
                public const string ElectricGearChange = "014";
                /// <summary> 偏差モニタ </summary>
                public const string DeviationMonitor = "020";
                /// <summary> 偏差カウンタクリア選択 </summary>
                public const string DeviationClearSelect = "021";
                /// <summary> 偏差カウンタクリア動作時間 </summary>
                public const string DeviationClearEnable = "022";
                /// <summary> 偏差カウンタオーバ警報レベル設定 </summary>
                public const string DeviationOverWarningLevel = "023";
                /// <summary> 偏差カウンタオーバーフロー検出レベル </summary>
                public const string DeviationCounterOverflow = "024";
                /// <summary> 速度フィードフォワード加算使用有無 </summary>
                public const string VelocityAddEnable = "040";
                /// <summary> 速度フィードフォワードソース選択 </summary>
                public const string VelocityAddSelect = "041";
                /// <summary> 速度フィードフォワードスケーリング </summary>
                public const string VelocityAddScaling = "042";
                /// <summary> 速度フィードフォワードフィルタ </summary>
                public const string VelocityAddFilter = "043";
                /// <summary> 速度フィードフォワード不感帯幅 </summary>
                public const string VelocityAddDeadBand = "044";
                /// <summary> 速度フィードフォワード内部指令設定 </summary>
                public const string VelocityAddInternal = "045";
                /// <summary> トルクフィードバック加算ソース選択 </summary>
                public const string TorqueAddSelect = "050";
                /// <summary> トルクフィードバック加算スケーリング </summary>
                public const string TorqueAddScaling = "051";
                /// <summary> トルクフィードバック加算演算指令 </summary>
                public const string TorqueAddFunc1 = "052";
                /// <summary> トルクフィードバック加算演算方式 </summary>
                public const string TorqueAddFunc2 = "053";
                /// <summary> トルクフィードバック加算演算アナログ入力1ソース </summary>
                public const string TorqueAddCmd1 = "054";
                /// <summary> トルクフィードバック加算演算アナログ入力2ソース </summary>
                public const string TorqueAddCmd2 = "055";
            }

            /// <summary>ファンクションパラメータ(状態タイミング) </summary>
            public static class FuncParam_G_OperateState
            {
                /// <summary> 位置決め完了幅 </summary>
                public const string InPositionRange = "000";
                /// <summary> 位置決め近接幅 </summary>
                public const string NearRange = "001";
                /// <summary> ゼロ速度検出レベル </summary>
                public const string ZeroVelRange = "010";
                /// <summary> L値低回転出力 </summary>
                public const string LowVelRange = "011";
                /// <summary> 速度一致検出幅 </summary>
                public const string VelArrivalRange = "012";
                /// <summary> 速度比較判定単位 </summary>
                public const string VelCmpUnitSel = "013";
                /// <summary> 速度比較判定幅 </summary>
                public const string VelCmpRange = "014";
                /// <summary> 速度比較判定比 </summary>
                public const string VelCmpRatio = "015";
                /// <summary> トルク一致検出方法 </summary>
                public const string TrqArrivalSel = "020";
                /// <summary> トルク一致検出幅 </summary>
                public const string TrqArrivalVal = "021";
            }

            /// <summary> ファンクションパラメータ(ベース機能設定I/O) </summary>
            public static class FuncParam_G_SystemExternal
            {
                /// <summary> 電流位置表示 </summary>
                public const string CommAxis = "000";
                /// <summary> モニタアナログ出力1選択 </summary>
                public const string MonitorAnalog1 = "010";
                /// <summary> モニタアナログ出力2選択 </summary>
                public const string MonitorAnalog2 = "011";
                /// <summary> モニタアナログ出力極性 </summary>
                public const string MonitorAnalogPolarity = "012";

                /// <summary> モニタデジタル出力選択 </summary>
                public const string MonitorDigital = "013";
                /// <summary> 基本機能入力信号役割選択(サーボオン) </summary>
                public const string BasicServoOn = "020";
                /// <summary> 基本機能入力信号役割選択(正側オーバートラベル) </summary>
                public const string BasicPosOverTravel = "021";
                /// <summary> 基本機能入力信号役割選択(負側オーバートラベル) </summary>
                public const string BasicNegOverTravel = "022";
                /// <summary> 基本機能入力信号役割選択(アラームリセット) </summary>
                public const string BasicAlarmReset = "023";
                /// <summary> 基本機能入力信号役割選択(位置クリア) </summary>
                public const string BasicEncoderClear = "024";
                /// <summary> 基本機能入力信号役割選択(偏差クリア)(Z相クリング) </summary>
                public const string BasicDeviationClear = "025";
                /// <summary> エンコーダ分周パルス出力分解能設定 </summary>
                public const string EncSignalPulseReso = "040";
                /// <summary> エンコーダ分周パルス出力分倍数 </summary>
                public const string EncSignalPulseDivide = "041";
                /// <summary> エンコーダ分周パルス出力論理反転 </summary>
                public const string EncSignalPulseDivPole = "042";
                /// <summary> エンコーダ分周パルス出力形式選択 </summary>
                public const string EncSignalOutFormat = "043";
                /// <summary> 汎用I/O出力端子選択(アナログ入力正) </summary>
                public const string GenIoOutput1 = "060";
                /// <summary> 汎用I/O出力端子選択(アナログ入力負) </summary>
                public const string GenIoOutput2 = "061";
                /// <summary> 汎用I/O出力端子選択(位置指令パルス何) </summary>
                public const string GenIoOutput3 = "062";
                /// <summary> 汎用I/O出力端子選択(位置指令パルス） </summary>
                public const string GenIoOutput4 = "063";
                /// <summary> 汎用I/O出力端子選択(内部速度指令正) </summary>
                public const string GenIoOutput5 = "064";
                /// <summary> 汎用I/O出力端子選択(内部速度指令負) </summary>
                public const string GenIoOutput6 = "065";
                /// <summary> 汎用I/O出力端子選択(内部速度指令) </summary>
                public const string GenIoOutput7 = "066";
                /// <summary> 汎用I/O出力端子選択(ゼロ速度指令) </summary>
                public const string GenIoOutput8 = "067";

            }

            /// <summary> ファンクションパラメータ(基本機能) </summary>
            public static class FuncParam_SystemExternal
            {
                /// <summary> 電流位置表示 </summary>
                public const string CommAxis = "000";
                /// <summary> モニタアナログ出力1選択 </summary>
                public const string MonitorAnalog1 = "010";
                /// <summary> モニタアナログ出力2選択 </summary>
                public const string MonitorAnalog2 = "011";
                /// <summary> モニタアナログ出力極性 </summary>
                public const string MonitorAnalogPolarity = "012";
                /// <summary> モニタデジタル出力選択 </summary>
                public const string MonitorDigital = "013";
                /// <summary> 基本機能入力信号役割選択(サーボオン) </summary>
                public const string BasicServoOn = "020";
                /// <summary> 基本機能入力信号役割選択(正側オーバートラベル) </summary>
                public const string BasicPosOverTravel = "021";
                /// <summary> 基本機能入力信号役割選択(負側オーバートラベル) </summary>
                public const string BasicNegOverTravel = "022";
                /// <summary> 基本機能入力信号役割選択(アラームリセット) </summary>
                public const string BasicAlarmReset = "023";
                /// <summary> 基本機能入力信号役割選択(位置クリア) </summary>
                public const string BasicEncoderClear = "024";
                /// <summary> 基本機能入力信号役割選択(偏差クリア) </summary>
                public const string BasicDeviationClear = "025";
                /// <summary> エンコーダ分周パルス出力分解能設定 </summary>
                public const string EncSignalPulseReso = "040";
                /// <summary> エンコーダ分周パルス出力分倍数 </summary>
                public const string EncSignalPulseDivide = "041";
                /// <summary> エンコーダ分周パルス出力論理反転 </summary>
                public const string EncSignalPulseDivPole = "042";
                /// <summary> エンコーダ分周パルス出力形式選択 </summary>
                public const string EncSignalOutFormat = "043";
                /// <summary> 汎用I/O出力端子選択1～8 </summary>
                public const string GenIoOutput1 = "060";
                /// <summary>
                /// Terminal n uses code 059 + n. Terminal 2 is 061.
                /// </summary>
                public const string GenIoOutput2 = "061";
                /// <summary>
                /// Terminal 3 is 062.
                /// </summary>
                public const string GenIoOutput3 = "062";
                /// <summary>
                /// Terminal 4 is 063.
                /// </summary>
                public const string GenIoOutput4 = "063";
                /// <summary>
                /// Terminal 5 is 064.
                /// </summary>
                public const string GenIoOutput5 = "064";
                /// <summary>
                /// Terminal 6 is 065.
                /// </summary>
                public const string GenIoOutput6 = "065";
                /// <summary>
                /// Terminal 7 is 066.
                /// </summary>
                public const string GenIoOutput7 = "066";
                /// <summary>
                /// Terminal 8 is 067.
                /// </summary>
                public const string GenIoOutput8 = "067";
            }
            /// <summary> ファンクションパラメータ(フルクローズ) </summary>
            public static class FuncParam_FullClose
            {
                /// <summary> フルクローズ機能使用有無 </summary>
                public const string Enable = "000";
                /// <summary> エンコーダ(スケール側)分解能 </summary>
                public const string SerEncResoEach = "010";
                /// <summary> エンコーダ(モータ側)分解能 </summary>
                public const string SerEncResoAll = "011";
                /// <summary> エンコーダ(モータ側)外部エンコーダ速度 </summary>
                public const string SerEncSpeed = "012";
                /// <summary> パルスエンコーダ分解能 </summary>
                public const string PulseEncReso = "020";
                /// <summary> エンコーダ(スケール側)外部エンコーダ指令パルスの回転方向設定 </summary>
                public const string PulsePoleSel = "021";
            }
            /// <summary> [制御モード] </summary>
            public static class FuncParam_OperateCommon1
            {
                /// <summary> 制御モード選択 </summary>
                public const string OperateMode = "000";
                /// <summary> モード設定1 </summary>
                public const string ControlMode = "001";
                /// <summary> 制御周期設定 </summary>
                public const string ControlCycle = "002";
                /// <summary> 速度検出器選択 </summary>
                public const string LoopEncoderSelect = "003";
                /// <summary> トルク／速度指令入力正負逆転 </summary>
                public const string CmdInputPole = "010";
                /// <summary> 速度制限設定値。 </summary>
                public const string VelocityLimit = "011";
                /// <summary> トルク制限使用有無 </summary>
                public const string TorqueLimitEnable = "012";
                /// <summary> トルク制限選択 </summary>
                public const string TorqueLimitInpSel = "013";
                /// <summary> 内部トルク制限値1正側。 </summary>
                public const string TorqueLimitIntPos = "014";
                /// <summary> 内部トルク制限値1負側。 </summary>
                public const string TorqueLimitIntNeg = "015";
                /// <summary> 逆転時トルク制限値 </summary>
                public const string SeqTorqueLimit = "016";
            }

            /// <summary> [制御共通2] </summary>
            public static class FuncParam_OperateCommon2
            {
                /// <summary> サーボオン時のダイナミックブレーキ選択 </summary>
                public const string DynamicBrake = "000";
                /// <summary> オーバートラベルによるトルク制限値 </summary>
                public const string OverTravel = "001";
                /// <summary> フォースストップ動作選択 </summary>
                public const string ForceStop = "002";
                /// <summary> サーボオフ・アラーム発生・非常停止時の減速停止時間 </summary>
                public const string EmergencyStop = "003";
                /// <summary> ブレーキ解除信号タイミング設定 </summary>
                public const string KBrakeDelay = "011";
                /// <summary> ブレーキ置放信号遅延時間 </summary>
                public const string KBrakeRelDelay = "012";
                /// <summary> 縦軸ブレーキ解除速度しきい値 </summary>
                public const string BrakeStartTime = "013";
                /// <summary> サーボオフによる停止設定時間 </summary>
                public const string SOFFStopTime = "020";
                /// <summary> 非常停止時設定時間 </summary>
                public const string EmergencyStopTime = "021";
            }

            /// <summary> [位置制御(標準モード)] </summary>
            public static class FuncParam_OperatePositioning
            {
                /// <summary> 指令パルス種別設定 </summary>
                public const string CmdPulseSelect = "000";
                /// <summary> 指令パルス回転方向設定 </summary>
                public const string CmdPulsePole = "001";
                /// <summary> 指令パルス入力デジタルフィルタ </summary>
                public const string CmdPulseDigitalFilter = "002";
                /// <summary> 第1電子ギア分子 </summary>
                public const string ElectricGear1Numerator = "010";
                /// <summary> 第1電子ギア分母 </summary>
                public const string ElectricGear1Denominator = "011";
                /// <summary> 第2電子ギア分子 </summary>
                public const string ElectricGear2Numerator = "012";
                /// <summary> 第2電子ギア分母 </summary>
                public const string ElectricGear2Denominator = "013";
                /// <summary> 電子ギア切換動作タイミング </summary>
                public const string ElectricGearChange = "014";
                /// <summary> 偏差モニタ。 </summary>
                public const string DeviationMonitor = "020";
                /// <summary> 偏差カウンタクリア選択 </summary>
                public const string DeviationClearSelect = "021";
                /// <summary> 偏差カウンタクリア動作時間 </summary>
                public const string DeviationClearEnable = "022";
                /// <summary> 偏差カウンタオーバ警報レベル設定 </summary>
                public const string DeviationOverWarningLevel = "023";
                /// <summary> 偏差カウンタオーバーフロー検出レベル </summary>
                public const string DeviationCounterOverflow = "024";
                /// <summary> 速度フィードフォワード加算使用有 </summary>
                public const string VelocityAddEnable = "040";
                /// <summary> 速度フィードフォワードソース選択 </summary>
                public const string VelocityAddSelect = "041";
                /// <summary> 速度フィードフォワードスケーリング </summary>
                public const string VelocityAddScaling = "042";
                /// <summary> 速度フィードフォワードフィルタ </summary>
                public const string VelocityAddFilter = "043";
                /// <summary> 速度フィードフォワード不感帯幅 </summary>
                public const string VelocityAddDeadBand = "044";
                /// <summary> 速度フィードフォワード内部指令設定 </summary>
                public const string VelocityAddInternal = "045";
                /// <summary> トルクフィードバック加算ソース選択 </summary>
                public const string TorqueAddSelect = "050";
                /// <summary> トルクフィードバック加算スケーリング </summary>
                public const string TorqueAddScaling = "051";
                /// <summary> トルクフィードバック加算演算指令 </summary>
                public const string TorqueAddFunc1 = "052";
                /// <summary> トルクフィードバック加算演算方式 </summary>
                public const string TorqueAddFunc2 = "053";
                /// <summary> トルクフィードバック加算演算アナログ入力1ソース/li> </summary>
                public const string TorqueAddCmd1 = "054";
                /// <summary> トルクフィードバック加算演算アナログ入力2ソース/li> </summary>
                public const string TorqueAddCmd2 = "055";
            }

            /// <summary> ファンクションパラメータ(状態タイミング) </summary>
            public static class FuncParam_OperateState
            {
                /// <summary> 位置決め完了幅 </summary>
                public const string InPositionRange = "000";
                /// <summary> 位置決め近接幅 </summary>
                public const string NearRange = "001";
                /// <summary> ゼロ速度検出レベル </summary>
                public const string ZeroVelRange = "010";
                /// <summary> L値低回転出力 </summary>
                public const string LowVelRange = "011";
                /// <summary> 速度一致検出幅 </summary>
                public const string VelArrivalRange = "012";
                /// <summary> 速度比較判定単位 </summary>
                public const string VelCmpUnitSel = "013";
                /// <summary> 速度比較判定幅 </summary>
                public const string VelCmpRange = "014";
                /// <summary> 速度比較判定比 </summary>
                public const string VelCmpRatio = "015";
                /// <summary> トルク一致検出方法 </summary>
                public const string TrqArrivalSel = "020";
                /// <summary> トルク一致検出幅 </summary>
                public const string TrqArrivalVal = "021";
            }

            /// <summary> ファンクションパラメータ(トルク制御) </summary>
            public static class FuncParam_OperateTorque
            {
                /// <summary> トルク制御指令スケーリング </summary>
                public const string CmdScaling = "001";
                /// <summary> トルク制御指令1次ローパスフィルタ </summary>
                public const string CmdFilter = "002";
                /// <summary> トルク指令不感帯幅 </summary>
                public const string CmdDeadBand = "003";
            }

            /// <summary> ファンクションパラメータ(速度制御) </summary>
            public static class FuncParam_OperateVelocity
            {
                /// <summary>
                /// This code is 001, the same as CmdScaling in the torque class. Only the area
                /// code, 213 or 214, tells the two apart.
                /// </summary>
                public const string CmdScaling = "001";
                /// <summary> 速度制御指令1次フィルタ </summary>
                public const string CmdFilter = "002";
                /// <summary> 速度指令不感帯幅 </summary>
                public const string CmdDeadBand = "003";
                /// <summary> 内部速度指令選択1～3 </summary>
                public const string IntSelect1 = "010";
                /// <summary>
                /// Select n uses code 009 + n. Select 2 is 011.
                /// </summary>
                public const string IntSelect2 = "011";
                /// <summary>
                /// Select 3 is 012.
                /// </summary>
                public const string IntSelect3 = "012";
                /// <summary> 内部速度指令起動信号入力選択 </summary>
                public const string IntStartSig = "013";
                /// <summary> 内部速度指令方向選択入力 </summary>
                public const string IntDirSelect = "014";
                /// <summary> 内部速度指令1～7 </summary>
                public const string IntCmd1 = "020";
                /// <summary>
                /// Internal command n uses code 019 + n. Command 2 is 021.
                /// </summary>
                public const string IntCmd2 = "021";
                /// <summary>
                /// Command 3 is 022.
                /// </summary>
                public const string IntCmd3 = "022";
                /// <summary>
                /// Command 4 is 023.
                /// </summary>
                public const string IntCmd4 = "023";
                /// <summary>
                /// Command 5 is 024.
                /// </summary>
                public const string IntCmd5 = "024";
                /// <summary>
                /// Command 6 is 025.
                /// </summary>
                public const string IntCmd6 = "025";
                /// <summary>
                /// Command 7 is 026. The next code, 060, leaves 027 to 059 unused.
                /// </summary>
                public const string IntCmd7 = "026";
                /// <summary> 速度加減速定数（加速） </summary>
                public const string AccelTConst = "060";
                /// <summary> 速度加減速定数（減速） </summary>
                public const string DecelTConst = "061";
                /// <summary> トルクフィードバック加算ソース選択 </summary>
                public const string TorqueAddSelect = "070";
                /// <summary> トルクフィードバック加算スケーリング </summary>
                public const string TorqueAddScaling = "071";
                /// <summary> トルクフィードバック加算演算指令 </summary>
                public const string TorqueAddFunc1 = "072";
                /// <summary> トルクフィードバック加算演算方式 </summary>
                public const string TorqueAddFunc2 = "073";
                /// <summary> トルクフィードバック加算演算アナログ入力1ソース </summary>
                public const string TorqueAddCmd1 = "074";
                /// <summary> トルクフィードバック加算演算アナログ入力2ソース </summary>
                public const string TorqueAddCmd2 = "075";
            }

            /// <summary> [制御共通 トルク指令フィルタ] </summary>
            public static class FuncParam_G_OperateTorque
            {
                /// <summary> トルク制御指令スケーリング </summary>
                public const string CmdScaling = "001";
                /// <summary> トルク制御指令1次ローパスフィルタ </summary>
                public const string CmdFilter = "002";
                /// <summary> トルク指令不感帯幅 </summary>
                public const string CmdDeadBand = "003";
            }

            /// <summary> [制御共通 速度指令、内部速度指令フィルタ] </summary>
            public static class FuncParam_G_OperateVelocity
            {
                /// <summary>
                /// This code is 001 in area 233. The plain velocity class uses the same code under
                /// area 213.
                /// </summary>
                public const string CmdScaling = "001";
                /// <summary> 速度制御指令1次フィルタ </summary>
                public const string CmdFilter = "002";
                /// <summary> 速度指令不感帯幅 </summary>
                public const string CmdDeadBand = "003";
                /// <summary> 内部速度指令選択1(INTSPD1)(Mパラメータ) </summary>
                public const string IntSelect1 = "010";
                /// <summary> 内部速度指令選択2(INTSPD2)(Mパラメータ) </summary>
                public const string IntSelect2 = "011";
                /// <summary> 内部速度指令選択3(INTSPD3)(Mパラメータ) </summary>
                public const string IntSelect3 = "012";
                /// <summary> 内部速度指令起動信号入力選択(VZERO)(Mパラメータ) </summary>
                public const string IntStartSig = "013";
                /// <summary> 内部速度指令方向選択入力(VDIR)(Mパラメータ) </summary>
                public const string IntDirSelect = "014";
                /// <summary> 内部速度指令1(ハードウェア、Mパラメータ) </summary>
                public const string IntCmd1 = "020";
                /// <summary> 内部速度指令2(ハードウェア、Mパラメータ) </summary>
                public const string IntCmd2 = "021";
                /// <summary> 内部速度指令3(ハードウェア、Mパラメータ) </summary>
                public const string IntCmd3 = "022";
                /// <summary> 内部速度指令4(ハードウェア、Mパラメータ) </summary>
                public const string IntCmd4 = "023";
                /// <summary> 内部速度指令5(ハードウェア、Mパラメータ) </summary>
                public const string IntCmd5 = "024";
                /// <summary> 内部速度指令6(ハードウェア、Mパラメータ) </summary>
                public const string IntCmd6 = "025";
                /// <summary> 内部速度指令7(ハードウェア、Mパラメータ) </summary>
                public const string IntCmd7 = "026";
                /// <summary> 速度加減速定数（加速） </summary>
                public const string AccelTConst = "060";
                /// <summary> 速度加減速定数（減速） </summary>
                public const string DecelTConst = "061";
                /// <summary> トルクフィードバック加算ソース選択 </summary>
                public const string TorqueAddSelect = "070";
                /// <summary> トルクフィードバック加算スケーリング </summary>
                public const string TorqueAddScaling = "071";
                /// <summary> トルクフィードバック加算演算指令 </summary>
                public const string TorqueAddFunc1 = "072";
                /// <summary> トルクフィードバック加算演算方式 </summary>
                public const string TorqueAddFunc2 = "073";
                /// <summary> トルクフィードバック加算演算アナログ入力1ソース </summary>
                public const string TorqueAddCmd1 = "074";
                /// <summary> トルクフィードバック加算演算アナログ入力2ソース </summary>
                public const string TorqueAddCmd2 = "075";
            }

            /// <summary> ファンクションパラメータ(基本設定) </summary>
            public static class FuncParam_SystemBasic
            {
                /// <summary> 主回路電圧 </summary>
                public const string MainPower = "000";
                /// <summary> 回生抵抗器の抵抗値 </summary>
                public const string RegenResist = "001";
                /// <summary> バッテリバックアップの有無 </summary>
                public const string BatteryBackup = "002";
                /// <summary> エンコーダ設定方法(タイプ) </summary>
                public const string EncoderSettingType = "010";
                /// <summary> エンコーダ自動認識結果 </summary>
                public const string EncoderAutoResult = "011";
                /// <summary> エンコーダ接続確認 </summary>
                public const string EncoderConnect = "012";
                /// <summary> 未定義エンコーダ選択時エンコーダ値1 </summary>
                public const string EncoderEN1 = "015";
                /// <summary> 未定義エンコーダ選択時エンコーダ値2 </summary>
                public const string EncoderEN2 = "016";
                /// <summary> モータ形名 </summary>
                public const string MotorModel = "020";
                /// <summary> モータ機種 </summary>
                public const string MotorType = "021";
                /// <summary> モータ型式 </summary>
                public const string MotorCode = "022";
                /// <summary> モータパラメータ先頭アドレス </summary>
                public const string MotorParamAddr = "023";
                /// <summary> シリアルエンコーダの分解能 </summary>
                public const string SerEncResolution = "030";
                /// <summary> シリアルエンコーダの通信データ長 </summary>
                public const string SerEncDataLen = "031";
                /// <summary> シリアルエンコーダのオーバースピード速度 </summary>
                public const string SerEncSpeed = "032";
                /// <summary> エンコーダ分周パルスの分周パルス数 </summary>
                public const string PulseEncDivide = "040";
            }

            /// <summary> ファンクションパラメータ(G基本) </summary>
            public static class FuncParam_G_SystemBasic
            {
                /// <summary> 主回路電圧 </summary>
                public const string MainPower = "000";
                /// <summary> 回生抵抗器の抵抗値 </summary>
                public const string RegenResist = "001";
                /// <summary> バッテリバックアップの有無 </summary>
                public const string BatteryBackup = "002";
                /// <summary> エンコーダ設定方法(タイプ) </summary>
                public const string EncoderSettingType = "010";
                /// <summary> エンコーダ接続確認 </summary>
                public const string EncoderConnect = "012";
                /// <summary> エンコーダタイプ設定(SYSPRM1.0006)のコード </summary>
                public const string EncoderTypeCode = "013";
                /// <summary> エンコーダ分解能設定(SYSPRM1.0007)のコード </summary>
                public const string EncoderResolutionCode = "014";
                /// <summary> モータコード／シリアルエンコーダ型番AからのモータコードⅡ </summary>
                public const string MotorCodeFromMotor = "017";
                /// <summary> モータコード／シリアルエンコーダ型番Aからの拡張エンコーダタイプ </summary>
                public const string ExternalEncoderTypeCode = "018";
                /// <summary> モータ形名 </summary>
                public const string MotorModel = "020";
                /// <summary> モータ機種 </summary>
                public const string MotorType = "021";
                /// <summary> モータ型式 </summary>
                public const string MotorCode = "022";
                /// <summary> モータパラメータ先頭アドレス </summary>
                public const string MotorParamAddr = "023";
                /// <summary> シリアルエンコーダの通信データ長 </summary>
                public const string SerEncDataLen = "031";

                /// <summary> モニタ表示設定 </summary>
                public const string Monitor01 = "050";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor02 = "051";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor03 = "052";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor04 = "053";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor05 = "054";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor06 = "055";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor07 = "056";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor08 = "057";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor09 = "058";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor10 = "059";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor11 = "060";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor12 = "061";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor13 = "062";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor14 = "063";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor15 = "064";
                /// <summary> モニタ表示設定 </summary>
                public const string Monitor16 = "065";
            }
        }

        /// <summary> データ検索順序 </summary>
        public static class ByteOrder
        {
            /// <summary> ビッグエンディアン </summary>
            public const Byte BigEndian = 0;
            /// <summary> リトルエンディアン </summary>
            public const Byte LittleEndian = 1;
        }

        /// <summary> 演算条件 </summary>
        public static class CalculationConditon
        {
            /// <summary> 被演算値 </summary>
            public const Byte Operand = 0;
            /// <summary> 加算 </summary>
            public const Byte Addition = 1;
            /// <summary> 減算 </summary>
            public const Byte Subtraction = 2;
            /// <summary> 乗算 </summary>
            public const Byte Multiplication = 3;
            /// <summary> 除算 </summary>
            public const Byte Division = 4;
            /// <summary> 右ビットシフト </summary>
            public const Byte RightBitShift = 5;
            /// <summary> 左ビットシフト </summary>
            public const Byte LeftBitShift = 6;
            /// <summary> マスク </summary>
            public const Byte Mask = 7;
        }

        /// <summary> 変換方法 </summary>
        public static class ConversionMethod
        {
            /// <summary> 初期値 </summary>
            public const Byte Default = 0;
            /// <summary> アンプから取得 </summary>
            public const Byte FromAmp = 1;
            /// <summary> 定数テーブルから取得 </summary>
            public const Byte FromFile = 2;
            /// <summary> 演算値 </summary>
            public const Byte Calc = 3;
            /// <summary> 転送値 </summary>
            public const Byte Allocation = 4;
            /// <summary> 条件判定 </summary>
            public const Byte Conditions = 5;
            /// <summary> 指定値 </summary>
            public const Byte DefaultValue = 6;
            /// <summary> 転送先条件 </summary>
            public const Byte DestDataCondition = 7;
            /// <summary>
            /// The methods are numbered 0 to 11 with no gap, and this one sits at 8 between 7 and
            /// 9. As a Byte it can only hold 0 to 255.
            /// </summary>
            public const Byte BitPositionValue = 8;
            /// <summary> モータパラメータ取得 </summary>
            public const Byte MotorParameter = 9;
            /// <summary> チェックサム付与 </summary>
            public const Byte CheckSum = 10;
            /// <summary> 固定値 </summary>
            public const Byte FixedValue = 11;
        }

        /// <summary> 名称情報設定テーブル 名称情報区分 </summary>
        public static class DataNameDivision
        {
            /// <summary> テーブル名称 </summary>
            public const Byte Table = 1;
            /// <summary> ヘルプ情報 </summary>
            public const Byte Help = 2;
            /// <summary> パラメータ名称 </summary>
            public const Byte Parameter = 3;
            /// <summary> グループ名称 </summary>
            public const Byte Group = 4;
        }
        /// <summary> データ型 </summary>
        public static class DataType
        {
            /// <summary> 符号付き10進数 </summary>
            public const string SignedDecimal = "01";
            /// <summary> 符号なし10進数 </summary>
            public const string UnsignedDecimal = "02";
            /// <summary> 符号付き16進数 </summary>
            public const string SignedHexadecimal = "03";
            /// <summary> 符号なし16進数 </summary>
            public const string UnsignedHexadecimal = "04";
            /// <summary> ビットフィールド情報 </summary>
            public const string BitField = "08";
            /// <summary> テーブル </summary>
            public const string Table = "10";
            /// <summary> 小数 </summary>
            public const string Fraction = "20";
            /// <summary> テキスト </summary>
            public const string String = "30";
            /// <summary> 時間情報（ミリ秒） </summary>
            public const string MilliTime = "40";
            /// <summary> 可変小数点２桁 </summary>
            public const string VariableDecimal1 = "80";
            /// <summary> 可変小数点１桁 </summary>
            public const string VariableDecimal2 = "81";
        }

        /// <summary> メモリエリア </summary>
        public static class MemoryArea
        {
            /// <summary> NVエリア </summary>
            public const Byte Nv = 1;
            /// <summary> RAMエリア </summary>
            public const Byte RAM = 2;
            /// <summary> ROMエリア </summary>
            public const Byte ROM = 3;
        }

    }
}
