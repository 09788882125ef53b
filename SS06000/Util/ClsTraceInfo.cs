/*
 * Holds one set of trace and trigger settings, plus flags that mark individual values as unknown.
 * Both constructors start from the defaults of ResetSetting and from cleared flags, and the second
 * then overrides only the sampling cycle. Trace mode, trigger mode, trigger channel and slope each
 * have a string twin that reads and writes the same value as two hex digits, so the enum and its
 * hex form cannot drift apart. HasUnknownValue folds the flags into one answer.
 */
using System;

namespace CalvaVik.SetupSystem.SS06000.Util
{
    /// <summary>
    /// トレース情報管理クラス
    /// </summary>
    public class ClsTraceInfo
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        public ClsTraceInfo()
        {
            // Settings are reset first so every property, names and units included, starts from a
            // defined value; TriggerCondisionKind is not touched and stays at its default,
            // TrigerCondition1.
            this.ResetSetting();
            // Flags need their own reset because ResetSetting leaves them alone; a new object
            // therefore reports HasUnknownValue as false.
            this.ResetUnknownFlag();
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="defaultSamplingCycle">デフォルトサンプリング周期</param>
        public ClsTraceInfo( ushort defaultSamplingCycle )
            : this()
        {
            // Runs after the chained constructor, so it replaces the zero that ResetSetting
            // stored; a later ResetSetting call sets the cycle back to 0, not to this default.
            this.SamplingCycle = defaultSamplingCycle;
        }

        #region プロパティ

        /// <summary>
        /// トレースモード
        /// </summary>
        public TraceMode TraceMode { get; set; }

        /// <summary>
        /// トレースモード
        /// </summary>
        public string TraceModeHex
        {
            // Formats the numeric value as two upper-case hex digits, so a value of 10 reads as
            // "0A".
            get {return ((byte)(this.TraceMode)).ToString("X2"); }
            // Parses base 16 and casts without checking that a matching member exists; a non-hex
            // string throws FormatException and one above FF throws OverflowException.
            set {this.TraceMode = (TraceMode)Convert.ToByte(value, 16); }
        }

        /// <summary>
        /// トレースモード名
        /// </summary>
        public string TraceModeName { get; set; }

        /// <summary>
        /// サンプリング周期
        /// </summary>
        public ushort SamplingCycle { get; set; }

        /// <summary>
        /// サンプリング基準時間
        /// </summary>
        public double SamplingStandard { get; set; }

        /// <summary>
        /// トリガー条件選択区分
        /// </summary>
        public TriggerKind TriggerCondisionKind { get; set; }
        /// <summary>
        /// トリガーモード
        /// </summary>
        public TriggerMode TriggerMode { get; set; }
        /// <summary>
        /// トリガーモード
        /// </summary>
        public string TriggerModeHex
        {
            // TriggerMode is int-based, but its values fit a byte: Single (2) reads as "02".
            get { return ( ( byte )this.TriggerMode ).ToString( "X2" ); }
            // Any parsed byte is accepted, so "05" gives a value with no named member, which
            // HasUnknownValue treats as not Auto.
            set { this.TriggerMode = ( TriggerMode )Convert.ToByte( value, 16 ); }
        }

        /// <summary>
        /// トリガーモード名
        /// </summary>
        public string TriggerModeName { get; set; }
        /// <summary>
        /// トリガーCH
        /// </summary>
        public Channel TriggerCh { get; set; }
        /// <summary>
        /// トリガーCH
        /// </summary>
        public string TriggerChHex
        {
            // Digital channels start at 0x80, so DigitalChannel_1 reads as "80" and
            // AnalogChannel_3 as "02".
            get { return ( ( byte )this.TriggerCh ).ToString( "X2" ); }
            // Channel is byte-based, so every two-digit hex string maps onto it, including values
            // between the analog and digital ranges that name no channel.
            set { this.TriggerCh = ( Channel )Convert.ToByte( value, 16 ); }
        }
        /// <summary>
        /// トリガーCH名
        /// </summary>
        public string TriggerChName { get; set; }

        /// <summary>
        /// トリガーの傾き
        /// </summary>
        public TriggerSlope TriggerSlope { get; set; }
        /// <summary>
        /// トリガーの傾き
        /// </summary>
        public string TriggerSlopeHex
        {
            get { return ( ( byte )this.TriggerSlope ).ToString( "X2" ); }
            // Same parsing and exceptions as the TraceModeHex setter.
            set { this.TriggerSlope = ( TriggerSlope )Convert.ToByte( value, 16 ); }
        }
        /// <summary>
        /// トリガー傾名
        /// </summary>
        public string TriggerSlopeName { get; set; }

        /// <summary>
        /// トリガー要因番号
        /// </summary>
        public int TriggerIndex { get; set; }

        /// <summary>
        /// トリガーバッファー位置
        /// </summary>
        public ushort TriggerBufferPoint { get; set; }

        /// <summary>
        /// トリガーレベル
        /// </summary>
        public decimal TriggerLevel { get; set; }
        /// <summary>
        /// トリガーレベル単位
        /// </summary>
        public string TriggerLevelUnit { get; set; }

        /// <summary>
        /// AUTOモード時の連続動作
        /// true= 有効
        /// </summary>
        public bool ContinuousAutoMode { get; set; }
        #endregion

        #region Unknown値判定フラグ
        /// <summary>
        /// トレースモードUnknown値判定
        /// </summary>
        public bool IsUnknownTraceMode { get; set; }

        /// <summary>
        /// サンプリング基準時間Unknown値判定
        /// </summary>
        public bool IsUnknownSamplingBase { get; set; }
        /// <summary>
        /// サンプリング周期Unknown値判定
        /// </summary>
        public bool IsUnknownSamplingCycle { get; set; }

        /// <summary>
        /// トリガーモードUnknown値判定
        /// </summary>
        public bool IsUnknownTriggerMode { get; set; }

        /// <summary>
        /// トリガーCHUnknown値判定
        /// </summary>
        public bool IsUnknownTriggerCH { get; set; }

        /// <summary>
        /// トリガー傾Unknown値判定
        /// </summary>
        public bool IsUnknownTriggerSlope { get; set; }

        /// <summary>
        /// トリガーインデックスUnknown値判定
        /// </summary>
        public bool IsUnknownTriggerIndex { get; set; }

        /// <summary>
        /// トリガーレベルUnknown値判定
        /// </summary>
        public bool IsUnknownTriggerLevel { get; set; }

        /// <summary>
        /// 値が1つでもUnknownがあるか判定
        /// </summary>
        public bool HasUnknownValue
        {
            get
            {
                // These four flags count in every trigger mode; one set flag is enough for true.
                if ( this.IsUnknownTraceMode || this.IsUnknownSamplingBase || this.IsUnknownSamplingCycle || this.IsUnknownTriggerMode )
                    return true;

                // Uses the current TriggerMode, so changing the mode can change the answer without
                // touching any flag.
                if ( this.TriggerMode != TriggerMode.Auto )
                {
                    // Channel, slope, index and level flags only count outside Auto: with
                    // TriggerMode Auto and only IsUnknownTriggerLevel set, the result is false.
                    if ( this.IsUnknownTriggerSlope || this.IsUnknownTriggerIndex || this.IsUnknownTriggerCH || this.IsUnknownTriggerLevel )
                        return true;
                }

                return false;
            }
        }


        #endregion

        #region 設定値をクリアし初期化をする
        /// <summary>
        /// 設定値をクリアし初期化をする
        /// </summary>
        public void ResetSetting()
        {
            // Restores the values only; unknown flags and TriggerCondisionKind keep their state,
            // so a full reset also needs ResetUnknownFlag.
            this.TraceMode               = TraceMode.Buffering256P;
            this.TraceModeName           = String.Empty;
            this.SamplingCycle           = 0;
            this.SamplingStandard        = 0d;
            this.TriggerMode             = TriggerMode.Auto;
            this.TriggerModeName         = String.Empty;
            this.TriggerCh               = Channel.AnalogChannel_1;
            this.TriggerChName           = String.Empty;
            this.TriggerSlope            = TriggerSlope.Up;
            this.TriggerSlopeName        = String.Empty;
            this.TriggerIndex            = 0;
            this.TriggerBufferPoint      = 0;
            this.TriggerLevel            = 0;
            this.TriggerLevelUnit        = String.Empty;
            // Continuous Auto operation defaults to on.
            this.ContinuousAutoMode      = true;
        }
        #endregion

        #region Unknown判定フラグをリセットする
        /// <summary>
        /// Unknown判定フラグをリセットする
        /// </summary>
        public void ResetUnknownFlag()
        {
            // Clears all eight flags, after which HasUnknownValue is false in any trigger mode.
            this.IsUnknownTraceMode    = false;
            this.IsUnknownSamplingBase = false;
            this.IsUnknownSamplingCycle= false;
            this.IsUnknownTriggerMode  = false;
            this.IsUnknownTriggerCH    = false;
            this.IsUnknownTriggerSlope = false;
            this.IsUnknownTriggerIndex = false;
            this.IsUnknownTriggerLevel = false;
        }
        #endregion

        /// <summary>
        /// トリガ条件選択
        /// </summary>
        public enum TriggerKind
        {
            /// <summary>
            /// トリガ条件1
            /// </summary>
            TrigerCondition1,
            /// <summary>
            /// トリガ条件2
            /// </summary>
            TrigerCondition2,
            /// <summary>
            /// トリガ条件3
            /// </summary>
            TrigerCondition3,
            /// <summary>
            /// トリガ条件4
            /// </summary>
            TrigerCondition4,
        }

    }
}
