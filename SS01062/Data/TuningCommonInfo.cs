/*
 * Holds state shared across the tuning wizard: tables, graph properties, trace data to save, JOG
 * settings, a TraceConditionInfo, and the analog and digital channel dictionaries. Fields without
 * an initializer start null and are set by callers. The nested AdjustParameter collects the
 * address rows for group "613" under each code in DBCodes_Adjust, and Navigate names the wizard's
 * move buttons.
 */
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Graph;

namespace CalvaVik.SetupSystem.SS01062.Data
{
    /// <summary>試験調整ウィザード共通情報</summary>
    public class TuningCommonInfo
    {
        /// <summary>調整対象パラメータの行情報一覧</summary>
        public List<DSAmpInfo.TBL_500_SetupApplicationAddressRow> ValidAdjustParam;

        /// <summary>軸情報テーブル</summary>
        public DSTraceInfo.AxisInfoDataTable AxisInfoTable;

        /// <summary>チャンネル選択テーブル</summary>
        public DSTraceInfo.ChannelSelectDataTable ChannelSelectTable;

        /// <summary>チャンネル情報テーブル</summary>
        public DSTraceInfo.ChannelInfoDataTable ChannelInfoTable;

        /// <summary>アナロググラフのチャンネルプロパティ</summary>
        public ChannelProperty[] AnalogGraphProperties;

        /// <summary>デジタルグラフのチャンネルプロパティ</summary>
        public ChannelProperty[] DigitalGraphProperties;

        /// <summary>グラフ対象情報</summary>
        public GraphTargetInfo GrpTargetInfo;

        /// <summary>保存対象のトレースデータ</summary>
        public IList<TraceRawData> SavingTraceData;

        /// <summary>拡張パラメータ</summary>
        public DSParameter Ap1ParamsAdvanced;

        /// <summary>JOG条件設定</summary>
        public Dictionary<ApplicationAddressInfoManager.AppAddrInfo, decimal> JogConditionSetting = new Dictionary<ApplicationAddressInfoManager.AppAddrInfo, decimal>();

        /// <summary>トレース条件</summary>
        public TraceConditionInfo TraceCondition = new TraceConditionInfo();

        /// <summary>アナログCH情報</summary>
        public Dictionary<Channel, TraceAnalogChInfo> DicAnalogCh = new Dictionary<Channel, TraceAnalogChInfo>();

        /// <summary>デジタルCH情報</summary>
        public Dictionary<Channel, byte> DicDigitalCh = new Dictionary<Channel, byte>();

        // 取得トレースデータのリトライ回数
        public static int TraceRetryMax = 3;

        /// <summary>外乱周波数特定試験一覧表示対象DBコード</summary>
        public static string[] DBCodes_Adjust = 
        {
            "000","001","002","003","004","005","006","007",
            "008","009","010","011","012","013","014","015"
        };

        /// <summary>外乱周波数特定試験調整対象パラメータ情報</summary>
        public class AdjustParameter
        {
            /// <summary>
            /// This backing list is filled once, in the constructor.
            /// </summary>
            private List<DSAmpInfo.TBL_500_SetupApplicationAddressRow> validParams;

            /// <summary>外乱周波数特定試験調整対象パラメータ情報</summary>
            /// <param name="appAddrInfo">設定項目マネージャ</param>
            public AdjustParameter(ApplicationAddressInfoManager appAddrInfo)
            {
                // 表示対象行取得
                ValidParams = new List<DSAmpInfo.TBL_500_SetupApplicationAddressRow>();
                // Codes are looked up in DBCodes_Adjust order, so ValidParams follows that array's
                // order.
                const string groupCode = "613";
                foreach( string dbCode in DBCodes_Adjust)
                {
                    // A code whose lookup throws is skipped silently, so ValidParams can hold
                    // fewer rows than DBCodes_Adjust has codes.
                    try
                    {
                        DSAmpInfo.TBL_500_SetupApplicationAddressRow row = appAddrInfo[groupCode, dbCode].Row;
                        // A lookup that returns a null Row without throwing still adds null here.
                        ValidParams.Add(row);
                    }
                    catch
                    {
                    }
                }
            }

            /// <summary>表示対象の「外乱周波数特定試験調整対象のパラメータ」の行情報一覧</summary>
            public List<DSAmpInfo.TBL_500_SetupApplicationAddressRow> ValidParams
            {
                get { return validParams; }
                private set { validParams = value; }
            }
        }

        /// <summary>遷移ボタン</summary>
        public enum Navigate
        {
            /// <summary>
            /// Unknown is Navigate's default value, 0, for an unset field.
            /// </summary>
            Unknown,  // 不明
            Back,     // 戻る
            Next,     // 次へ
            Exit,     // 終了
        }
    }
}
