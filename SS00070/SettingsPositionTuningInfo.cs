/*
 * Reads trace settings, sampling settings and four trigger settings from a flat setup dictionary
 * whose keys sit under the "SettingsPositionTuning/" section. A fixed default replaces anything
 * missing or not numeric. Create fills the scalar settings one by one with getConfigValue plus
 * parseInt or checkDouble. It then builds each trigger with the nested TriggerCondition.Create,
 * passing a parent key and a default trigger whose fields supply the fallbacks. Every lookup,
 * trigger keys included, goes through getConfigValue, so all keys get the same section prefix.
 */
using System.Collections.Generic;
using System.Linq;

namespace CalvaVik.SetupSystem.SS00070
{
    /// <summary>
    /// 【変えるもの備考欄】 No.8　位置調整
    /// </summary>
    public class SettingsPositionTuningInfo
    {
        /// <summary>
        /// Joins path segments. The nested class writes a literal "/" instead, which yields the
        /// same keys.
        /// </summary>
        private const string ConfigNodeSeparator = "/";

        #region 設定

        /// <summary>
        /// Section prefix that getConfigValue adds to every key, so Key_TraceMode is read from
        /// "SettingsPositionTuning/TraceMode".
        /// </summary>
        private const string Key_SettingsPositionTuning = "SettingsPositionTuning";

        /// <summary>
        /// トレースモード
        /// </summary>
        public const string Key_TraceMode = "TraceMode";
        /// <summary>
        /// 既定値：トレースモード
        /// </summary>
        private const int Default_TraceMode = 3;

        /// <summary>
        /// サンプリング時間フラグ
        /// </summary>
        public const string Key_SamplingTimeFlag = "SamplingTimeFlag";
        /// <summary>
        /// 既定値：サンプリング時間フラグ
        /// </summary>
        private const int Default_SamplingTimeFlag = 1;

        /// <summary>
        /// サンプリング時間
        /// </summary>
        public const string Key_SamplingTime = "SamplingTime";
        /// <summary>
        /// 既定値：サンプリング時間
        /// </summary>
        private const string Default_SamplingTime = "0.125";

        /// <summary>
        /// サンプリング間引き
        /// </summary>
        public const string Key_SamplingDivide = "SamplingDivide";
        /// <summary>
        /// 既定値：サンプリング間引き
        /// </summary>
        private const int Default_SamplingDivide = 1;

        /// <summary>
        /// トレースアナログCH1選択
        /// </summary>
        public const string Key_TraceAnalogCH1Selection = "TraceAnalogCH1Selection";
        /// <summary>既定値：トレースアナログCH1選択</summary>
        public const int Default_TraceAnalogCH1Selection = 8;

        /// <summary>
        /// トレースアナログCH2選択
        /// </summary>
        public const string Key_TraceAnalogCH2Selection = "TraceAnalogCH2Selection";
        /// <summary>既定値：トレースアナログCH2選択</summary>
        public const int Default_TraceAnalogCH2Selection = 3;

        /// <summary>
        /// トレースアナログCH3選択
        /// </summary>
        public const string Key_TraceAnalogCH3Selection = "TraceAnalogCH3Selection";
        /// <summary>既定値：トレースアナログCH3選択</summary>
        public const int Default_TraceAnalogCH3Selection = 4;

        /// <summary>
        /// トレースアナログCH4選択
        /// </summary>
        public const string Key_TraceAnalogCH4Selection = "TraceAnalogCH4Selection";
        /// <summary>既定値：トレースアナログCH4選択</summary>
        public const int Default_TraceAnalogCH4Selection = 0;

        /// <summary>
        /// トレースアナログCH5選択
        /// </summary>
        public const string Key_TraceAnalogCH5Selection = "TraceAnalogCH5Selection";
        /// <summary>既定値：トレースアナログCH5選択</summary>
        public const int Default_TraceAnalogCH5Selection = 0;

        /// <summary>
        /// トレースアナログCH6選択
        /// </summary>
        public const string Key_TraceAnalogCH6Selection = "TraceAnalogCH6Selection";
        /// <summary>既定値：トレースアナログCH6選択</summary>
        public const int Default_TraceAnalogCH6Selection = 1;

        /// <summary>
        /// トレースデジタルCH1選択
        /// </summary>
        public const string Key_TraceDigitalCH1Selection = "TraceDigitalCH1Selection";
        /// <summary>
        /// 既定値：トレースデジタルCH1選択
        /// </summary>
        public const int Default_TraceDigitalCH1Selection = 19;

        /// <summary>
        /// トレースデジタルCH2選択
        /// </summary>
        public const string Key_TraceDigitalCH2Selection = "TraceDigitalCH2Selection";
        /// <summary>
        /// 既定値：トレースデジタルCH2選択
        /// </summary>
        public const int Default_TraceDigitalCH2Selection = 21;

        /// <summary>
        /// トレースデジタルCH3選択
        /// </summary>
        public const string Key_TraceDigitalCH3Selection = "TraceDigitalCH3Selection";
        /// <summary>
        /// 既定値：トレースデジタルCH3選択
        /// </summary>
        public const int Default_TraceDigitalCH3Selection = 16;

        /// <summary>
        /// トレースデジタルCH4選択
        /// </summary>
        public const string Key_TraceDigitalCH4Selection = "TraceDigitalCH4Selection";
        /// <summary>
        /// 既定値：トレースデジタルCH4選択
        /// </summary>
        public const int Default_TraceDigitalCH4Selection = 28;

        /// <summary>
        /// 水平位置フラグ
        /// </summary>
        public const string Key_HorizontalPositionFlag = "HorizontalPositionFlag";
        /// <summary>
        /// 既定値：水平位置フラグ
        /// </summary>
        private const int Default_HorizontalPositionFlag = 1;

        #endregion

        #region トリガー（１～４）仕様

        /// <summary>
        /// トリガー
        /// </summary>
        public class TriggerCondition
        {
            #region keys

            /// <summary>
            /// トリガーモード
            /// </summary>
            public const string Key_Mode = "Mode";

            /// <summary>
            /// トリガーCH
            /// </summary>
            public const string Key_Channel = "Channel";

            /// <summary>
            /// レベル
            /// </summary>
            public const string Key_Level = "Level";

            /// <summary>
            /// SLOPE
            /// </summary>
            public const string Key_Slope = "Slope";

            /// <summary>
            /// 水平位置
            /// </summary>
            public const string Key_HorizontalPosition = "HorizontalPosition";

            #endregion

            #region property

            /// <summary>
            /// After Create, each trigger field holds either the parsed setting or the matching
            /// field of the default trigger passed in.
            /// </summary>
            public int Mode { get; set; }

            public int Channel { get; set; }

            /// <summary>
            /// Kept as text, like SamplingTime, so the number keeps its written form. It is only
            /// checked with double.TryParse.
            /// </summary>
            public string Level { get; set; }

            public int Slope { get; set; }

            public int HorizontalPosition { get; set; }

            /// <summary>
            /// Holds the parent key the trigger was read from, such as "TrigerCondition1". Create
            /// sets it, while the five-argument constructor leaves it null.
            /// </summary>
            public string Key { get; set; }

            #endregion

            #region constructor

            /// <summary>
            /// Leaves every field at its type default, 0 or null. Create then overwrites all of
            /// them.
            /// </summary>
            public TriggerCondition()
            {
                // do nothing.
            }

            /// <summary>
            /// Builds a fixed set of values. In this class such instances serve only as the
            /// fallbacks passed to Create and are not given a Key.
            /// </summary>
            public TriggerCondition(int mode, int ch, string level, int slope, int hPosition)
            {
                this.Mode = mode;
                this.Channel = ch;
                this.Level = level;
                this.Slope = slope;
                this.HorizontalPosition = hPosition;
            }

            #endregion

            /// <summary>
            /// defaultVal must not be null, since every field falls back to it. parentKey is
            /// relative to the section, so "TrigerCondition1" becomes keys such as
            /// "SettingsPositionTuning/TrigerCondition1/Mode" once getConfigValue adds the prefix.
            /// </summary>
            public static TriggerCondition Create(Dictionary<string, string> setupConfigs, string parentKey, TriggerCondition defaultVal)
            {
                string configValue = string.Empty;
                TriggerCondition instance = new TriggerCondition();

                instance.Key = parentKey;

                // Mode
                configValue = SettingsPositionTuningInfo.getConfigValue(setupConfigs, parentKey + "/" + Key_Mode);
                // Example: a stored "1" gives Mode 1, while a missing or "x" value gives
                // defaultVal.Mode, which is 2 in each of the four defaults below.
                instance.Mode = SettingsPositionTuningInfo.parseInt(configValue, defaultVal.Mode);

                // Channel
                configValue = SettingsPositionTuningInfo.getConfigValue(setupConfigs, parentKey + "/" + Key_Channel);
                instance.Channel = SettingsPositionTuningInfo.parseInt(configValue, defaultVal.Channel);

                // Level
                configValue = SettingsPositionTuningInfo.getConfigValue(setupConfigs, parentKey + "/" + Key_Level);
                // Level keeps the raw text when it parses as a double, and otherwise takes the
                // default's string "0". It is not normalized, so "0.50" stays "0.50".
                instance.Level = SettingsPositionTuningInfo.checkDouble(configValue) ? configValue : defaultVal.Level;

                // Slope
                configValue = SettingsPositionTuningInfo.getConfigValue(setupConfigs, parentKey + "/" + Key_Slope);
                instance.Slope = SettingsPositionTuningInfo.parseInt(configValue, defaultVal.Slope);

                // HorizontalPosition
                configValue = SettingsPositionTuningInfo.getConfigValue(setupConfigs, parentKey + "/" + Key_HorizontalPosition);
                instance.HorizontalPosition = SettingsPositionTuningInfo.parseInt(configValue, defaultVal.HorizontalPosition);

                // Each call returns a new instance. The default trigger is only read, never
                // changed, so the static defaults can be shared across calls.
                return instance;
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Create fills every scalar property. A value that is absent or does not parse takes the
        /// matching Default_ constant.
        /// </summary>
        public int TraceMode { get; set; }
        public int SamplingTimeFlag { get; set; }
        /// <summary>
        /// A string, not a number. It holds the raw text if double.TryParse accepts it, and "0.125"
        /// otherwise.
        /// </summary>
        public string SamplingTime { get; set; }
        public int SamplingDivide { get; set; }

        /// <summary>
        /// Each Has flag records whether the key held any non-empty text, whether or not that text
        /// parsed. The paired selection can therefore hold its default while the flag is true.
        /// </summary>
        public bool HasTraceAnalogCH1Selection { get; set; }
        public int TraceAnalogCH1Selection { get; set; }
        public bool HasTraceAnalogCH2Selection { get; set; }
        public int TraceAnalogCH2Selection { get; set; }
        public bool HasTraceAnalogCH3Selection { get; set; }
        public int TraceAnalogCH3Selection { get; set; }
        public bool HasTraceAnalogCH4Selection { get; set; }
        public int TraceAnalogCH4Selection { get; set; }
        public bool HasTraceAnalogCH5Selection { get; set; }
        public int TraceAnalogCH5Selection { get; set; }
        public bool HasTraceAnalogCH6Selection { get; set; }
        public int TraceAnalogCH6Selection { get; set; }

        /// <summary>
        /// The digital channel selections have no Has flag, so a missing key cannot be told apart
        /// from one that holds the default value.
        /// </summary>
        public int TraceDigitalCH1Selection { get; set; }
        public int TraceDigitalCH2Selection { get; set; }
        public int TraceDigitalCH3Selection { get; set; }
        public int TraceDigitalCH4Selection { get; set; }

        public int HorizontalPositionFlag { get; set; }

        /// <summary>
        /// Not null after Create, because TriggerCondition.Create returns a new instance on every
        /// call.
        /// </summary>
        public TriggerCondition TriggerCondition1 { get; set; }
        public TriggerCondition TriggerCondition2 { get; set; }
        public TriggerCondition TriggerCondition3 { get; set; }
        public TriggerCondition TriggerCondition4 { get; set; }

        #endregion

        #region 取得メソッド

        /// <summary>
        /// Reads every setting independently, so a bad value affects only its own property. Missing
        /// or malformed entries raise no error; only setupConfigs itself must not be null.
        /// </summary>
        public static SettingsPositionTuningInfo Create(Dictionary<string, string> setupConfigs)
        {
            string configValue = string.Empty;
            SettingsPositionTuningInfo instance = new SettingsPositionTuningInfo();

            #region 設定

            // TraceMode
            configValue = getConfigValue(setupConfigs, Key_TraceMode);
            // Example: "5" gives TraceMode 5, while "", "abc" or "5.0" give the default 3, because
            // int.TryParse rejects a decimal point.
            instance.TraceMode = parseInt(configValue, Default_TraceMode);

            // SamplingTimeFlag
            configValue = getConfigValue(setupConfigs, Key_SamplingTimeFlag);
            instance.SamplingTimeFlag = parseInt(configValue, Default_SamplingTimeFlag);

            // SamplingTime
            configValue = getConfigValue(setupConfigs, Key_SamplingTime);
            // SamplingTime follows the double rule rather than the int rule, so "0.25" is kept as
            // written and a missing value becomes "0.125".
            instance.SamplingTime = checkDouble(configValue) ? configValue : Default_SamplingTime;

            // SamplingDivide
            configValue = getConfigValue(setupConfigs, Key_SamplingDivide);
            instance.SamplingDivide = parseInt(configValue, Default_SamplingDivide);

            // TraceAnalogCH1Selection
            configValue = getConfigValue(setupConfigs, Key_TraceAnalogCH1Selection);
            // The flag comes from the raw text and the selection from the parsed number. Example:
            // "abc" gives HasTraceAnalogCH1Selection true and TraceAnalogCH1Selection 8.
            instance.HasTraceAnalogCH1Selection = string.IsNullOrEmpty(configValue) ? false : true;
            instance.TraceAnalogCH1Selection = parseInt(configValue, Default_TraceAnalogCH1Selection);

            // TraceAnalogCH2Selection
            configValue = getConfigValue(setupConfigs, Key_TraceAnalogCH2Selection);
            instance.HasTraceAnalogCH2Selection = string.IsNullOrEmpty(configValue) ? false : true;
            instance.TraceAnalogCH2Selection = parseInt(configValue, Default_TraceAnalogCH2Selection);

            // TraceAnalogCH3Selection
            configValue = getConfigValue(setupConfigs, Key_TraceAnalogCH3Selection);
            instance.HasTraceAnalogCH3Selection = string.IsNullOrEmpty(configValue) ? false : true;
            instance.TraceAnalogCH3Selection = parseInt(configValue, Default_TraceAnalogCH3Selection);

            // TraceAnalogCH4Selection
            configValue = getConfigValue(setupConfigs, Key_TraceAnalogCH4Selection);
            instance.HasTraceAnalogCH4Selection = string.IsNullOrEmpty(configValue) ? false : true;
            instance.TraceAnalogCH4Selection = parseInt(configValue, Default_TraceAnalogCH4Selection);

            // TraceAnalogCH5Selection
            configValue = getConfigValue(setupConfigs, Key_TraceAnalogCH5Selection);
            instance.HasTraceAnalogCH5Selection = string.IsNullOrEmpty(configValue) ? false : true;
            instance.TraceAnalogCH5Selection = parseInt(configValue, Default_TraceAnalogCH5Selection);

            // TraceAnalogCH6Selection
            configValue = getConfigValue(setupConfigs, Key_TraceAnalogCH6Selection);
            instance.HasTraceAnalogCH6Selection = string.IsNullOrEmpty(configValue) ? false : true;
            instance.TraceAnalogCH6Selection = parseInt(configValue, Default_TraceAnalogCH6Selection);

            // TraceDigitalCH1Selection
            configValue = getConfigValue(setupConfigs, Key_TraceDigitalCH1Selection);
            instance.TraceDigitalCH1Selection = parseInt(configValue, Default_TraceDigitalCH1Selection);

            // TraceDigitalCH2Selection
            configValue = getConfigValue(setupConfigs, Key_TraceDigitalCH2Selection);
            instance.TraceDigitalCH2Selection = parseInt(configValue, Default_TraceDigitalCH2Selection);

            // TraceDigitalCH3Selection
            configValue = getConfigValue(setupConfigs, Key_TraceDigitalCH3Selection);
            instance.TraceDigitalCH3Selection = parseInt(configValue, Default_TraceDigitalCH3Selection);

            // TraceDigitalCH4Selection
            configValue = getConfigValue(setupConfigs, Key_TraceDigitalCH4Selection);
            instance.TraceDigitalCH4Selection = parseInt(configValue, Default_TraceDigitalCH4Selection);

            // HorizontalPositionFlag
            configValue = getConfigValue(setupConfigs, Key_HorizontalPositionFlag);
            // Read from its own key at section level. The HorizontalPosition of each trigger is a
            // separate key under that trigger's parent key.
            instance.HorizontalPositionFlag = parseInt(configValue, Default_HorizontalPositionFlag);

            #endregion

            #region トリガー（１～４）仕様

            // Each trigger reads keys under its own parent key, for example
            // "SettingsPositionTuning/TrigerCondition2/Slope", and falls back field by field to
            // its own default. A partly filled trigger therefore mixes stored and default values.
            instance.TriggerCondition1 = TriggerCondition.Create(setupConfigs, Key_TrigerCondition1, Default_TriggerCondition1);
            instance.TriggerCondition2 = TriggerCondition.Create(setupConfigs, Key_TrigerCondition2, Default_TriggerCondition2);
            instance.TriggerCondition3 = TriggerCondition.Create(setupConfigs, Key_TrigerCondition3, Default_TriggerCondition3);
            instance.TriggerCondition4 = TriggerCondition.Create(setupConfigs, Key_TrigerCondition4, Default_TriggerCondition4);

            #endregion            

            // Returned even when the dictionary holds none of these keys. Then every property
            // equals its default, every Has flag is false, and each trigger copies its default's
            // values.
            return instance;
        }

        /// <summary>Key：トリガー１</summary>
        public const string Key_TrigerCondition1 = "TrigerCondition1";
        /// <summary>
        /// Static fallback values for trigger 1. They are initialized with the class's static
        /// fields before Create can read them. Defaults 1 and 4 differ from defaults 2 and 3 only
        /// in Slope, 0 against 1.
        /// </summary>
        private static TriggerCondition Default_TriggerCondition1 = new TriggerCondition(2, 0, "0", 0, 52);

        /// <summary>Key：トリガー２</summary>
        public const string Key_TrigerCondition2 = "TrigerCondition2";
        private static TriggerCondition Default_TriggerCondition2 = new TriggerCondition(2, 0, "0", 1, 52);

        /// <summary>Key：トリガー３</summary>
        public const string Key_TrigerCondition3 = "TrigerCondition3";
        private static TriggerCondition Default_TriggerCondition3 = new TriggerCondition(2, 0, "0", 1, 52);

        /// <summary>Key：トリガー４</summary>
        public const string Key_TrigerCondition4 = "TrigerCondition4";
        private static TriggerCondition Default_TriggerCondition4 = new TriggerCondition(2, 0, "0", 0, 52);

        #endregion

        #region privateメソッド

        /// <summary>
        /// 所定のキーの設定値を取得する
        /// </summary>
        /// <param name="configs">設定データ一覧</param>
        /// <param name="itemkey">キー</param>
        /// <returns>設定値</returns>
        private static string getConfigValue(Dictionary<string, string> configs, string itemkey)
        {
            // Example: itemkey "TrigerCondition1/Level" gives
            // "SettingsPositionTuning/TrigerCondition1/Level". An absent key returns string.Empty,
            // which both parseInt and checkDouble reject, so the default applies.
            string fullkey = string.Concat(Key_SettingsPositionTuning, ConfigNodeSeparator, itemkey);

            if (configs.ContainsKey(fullkey))
            {
                return configs[fullkey];
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// int型へ変換
        /// 変換に失敗した場合は、既定値を使用
        /// </summary>
        /// <param name="configValue">設定値</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns></returns>
        private static int parseInt(string configValue, int defaultValue)
        {
            int intNum = defaultValue;
            // On failure int.TryParse writes 0 over the initial default, hence the explicit return
            // of defaultValue. A leading sign and surrounding whitespace are accepted, while
            // decimals, thousands separators and values outside the int range count as failure.
            if (!int.TryParse(configValue, out intNum))
            {
                return defaultValue;
            }

            return intNum;
        }

        // 数値型に変換できる判定
        private static bool checkDouble(string configValue)
        {
            double fnum = 0.0;
            // Only validates; callers store the original text. Null, empty and whitespace-only
            // text fail here.
            if (!double.TryParse(configValue, out fnum))
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
