/*
 * Builds a holder of twenty optional numeric settings from a flat dictionary of setup values whose
 * keys are path-like strings. Create makes one instance. For each of the twenty slots it asks
 * getConfigValue for the text stored under the section prefix plus the slot's item key, keeps that
 * text only if checkDouble accepts it as a double, and sets the matching Has flag from whether
 * anything was kept. The helpers share only the constant prefix and separator, and nothing is
 * cached, so each Create call reads the dictionary afresh and returns an independent instance.
 */
using System.Collections.Generic;
namespace CalvaVik.SetupSystem.SS00070
{
    /// <summary>
    /// Each ConditionParamNN string is paired with a HasConditionParamNN flag. After Create, the
    /// flag is true exactly when the string is non-empty, and the string is either empty or text
    /// that double.TryParse accepted.
    /// </summary>
    public class ConditionFreqResTuningInfo
    {
        /// <summary>
        /// Joins the section name to an item name to form a dictionary key, so slot 1 is looked up
        /// under "ConditionFreqResTuning/ConditionParam01".
        /// </summary>
        private const string ConfigNodeSeparator = "/";

        #region 境界周波数取得

        /// <summary>
        /// Section prefix for every key this class reads. getConfigValue prepends it, so the item
        /// key constants hold only the last path segment.
        /// </summary>
        private const string Key_ConditionFreqResTuning = "ConditionFreqResTuning";

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam01 { get; set; }
        /// <summary>
        /// Stored as the original text rather than as a parsed number, so the formatting from the
        /// setup data, such as "1.50" or "1e3", is kept as written. Empty means the value was
        /// missing or not numeric.
        /// </summary>
        public string ConditionParam01 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam02 { get; set; }
        public string ConditionParam02 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam03 { get; set; }
        public string ConditionParam03 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam04 { get; set; }
        public string ConditionParam04 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam05 { get; set; }
        public string ConditionParam05 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam06 { get; set; }
        public string ConditionParam06 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam07 { get; set; }
        public string ConditionParam07 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam08 { get; set; }
        public string ConditionParam08 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam09 { get; set; }
        public string ConditionParam09 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam10 { get; set; }
        public string ConditionParam10 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam11 { get; set; }
        public string ConditionParam11 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam12 { get; set; }
        public string ConditionParam12 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam13 { get; set; }
        public string ConditionParam13 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam14 { get; set; }
        public string ConditionParam14 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam15 { get; set; }
        public string ConditionParam15 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam16 { get; set; }
        public string ConditionParam16 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam17 { get; set; }
        public string ConditionParam17 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam18 { get; set; }
        public string ConditionParam18 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam19 { get; set; }
        public string ConditionParam19 { get; set; }

        /// <summary>境界周波数取得パラメータ群</summary>
        public bool HasConditionParam20 { get; set; }
        /// <summary>
        /// Last of the twenty slots. Create fills them in order 01 to 20, but each slot reads only
        /// its own key, so the order carries no dependency between them.
        /// </summary>
        public string ConditionParam20 { get; set; }



        /// <summary>
        /// 境界周波数取得パラメータ群
        /// </summary>
        /// <param name="setupConfigs"></param>
        /// <returns></returns>
        public static ConditionFreqResTuningInfo Create(Dictionary<string, string> setupConfigs)
        {
            // Scratch holder for each slot's raw text. Every block overwrites it before use, so no
            // value carries over from one slot to the next.
            string configValue = string.Empty;
            // Starts with all strings null and all flags false. Every slot is assigned below, so
            // after Create no string is left null. Even a null stored in the dictionary ends as
            // empty, because double.TryParse rejects null.
            ConditionFreqResTuningInfo instance = new ConditionFreqResTuningInfo();

            // ConditionParam01
            configValue = getConfigValue(setupConfigs, Key_ConditionParam01);
            // Example: "3.2" is kept as "3.2", while "abc", an empty value or a missing key all
            // become string.Empty. Parsing follows double.TryParse with the current culture, so
            // whether a comma or a period is the decimal mark depends on the thread culture.
            instance.ConditionParam01 = checkDouble(configValue) ? configValue : string.Empty;
            // Derived from the stored string, not from the raw text, so a value that is present
            // but not numeric still gives false.
            instance.HasConditionParam01 = (string.IsNullOrEmpty(instance.ConditionParam01)) ? false : true;

            // ConditionParam02
            configValue = getConfigValue(setupConfigs, Key_ConditionParam02);
            instance.ConditionParam02 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam02 = (string.IsNullOrEmpty(instance.ConditionParam02)) ? false : true;

            // ConditionParam03
            configValue = getConfigValue(setupConfigs, Key_ConditionParam03);
            instance.ConditionParam03 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam03 = (string.IsNullOrEmpty(instance.ConditionParam03)) ? false : true;

            // ConditionParam04
            configValue = getConfigValue(setupConfigs, Key_ConditionParam04);
            instance.ConditionParam04 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam04 = (string.IsNullOrEmpty(instance.ConditionParam04)) ? false : true;

            // ConditionParam05
            configValue = getConfigValue(setupConfigs, Key_ConditionParam05);
            instance.ConditionParam05 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam05 = (string.IsNullOrEmpty(instance.ConditionParam05)) ? false : true;

            // ConditionParam06
            configValue = getConfigValue(setupConfigs, Key_ConditionParam06);
            instance.ConditionParam06 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam06 = (string.IsNullOrEmpty(instance.ConditionParam06)) ? false : true;

            // ConditionParam07
            configValue = getConfigValue(setupConfigs, Key_ConditionParam07);
            instance.ConditionParam07 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam07 = (string.IsNullOrEmpty(instance.ConditionParam07)) ? false : true;

            // ConditionParam08
            configValue = getConfigValue(setupConfigs, Key_ConditionParam08);
            instance.ConditionParam08 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam08 = (string.IsNullOrEmpty(instance.ConditionParam08)) ? false : true;

            // ConditionParam09
            configValue = getConfigValue(setupConfigs, Key_ConditionParam09);
            instance.ConditionParam09 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam09 = (string.IsNullOrEmpty(instance.ConditionParam09)) ? false : true;

            // ConditionParam10
            configValue = getConfigValue(setupConfigs, Key_ConditionParam10);
            // Slots are independent: a bad value here leaves only this slot empty. It does not
            // affect the other slots and does not raise an error.
            instance.ConditionParam10 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam10 = (string.IsNullOrEmpty(instance.ConditionParam10)) ? false : true;

            // ConditionParam11
            configValue = getConfigValue(setupConfigs, Key_ConditionParam11);
            instance.ConditionParam11 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam11 = (string.IsNullOrEmpty(instance.ConditionParam11)) ? false : true;

            // ConditionParam12
            configValue = getConfigValue(setupConfigs, Key_ConditionParam12);
            instance.ConditionParam12 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam12 = (string.IsNullOrEmpty(instance.ConditionParam12)) ? false : true;

            // ConditionParam13
            configValue = getConfigValue(setupConfigs, Key_ConditionParam13);
            instance.ConditionParam13 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam13 = (string.IsNullOrEmpty(instance.ConditionParam13)) ? false : true;

            // ConditionParam14
            configValue = getConfigValue(setupConfigs, Key_ConditionParam14);
            instance.ConditionParam14 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam14 = (string.IsNullOrEmpty(instance.ConditionParam14)) ? false : true;

            // ConditionParam15
            configValue = getConfigValue(setupConfigs, Key_ConditionParam15);
            instance.ConditionParam15 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam15 = (string.IsNullOrEmpty(instance.ConditionParam15)) ? false : true;

            // ConditionParam16
            configValue = getConfigValue(setupConfigs, Key_ConditionParam16);
            instance.ConditionParam16 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam16 = (string.IsNullOrEmpty(instance.ConditionParam16)) ? false : true;

            // ConditionParam17
            configValue = getConfigValue(setupConfigs, Key_ConditionParam17);
            instance.ConditionParam17 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam17 = (string.IsNullOrEmpty(instance.ConditionParam17)) ? false : true;

            // ConditionParam18
            configValue = getConfigValue(setupConfigs, Key_ConditionParam18);
            instance.ConditionParam18 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam18 = (string.IsNullOrEmpty(instance.ConditionParam18)) ? false : true;

            // ConditionParam19
            configValue = getConfigValue(setupConfigs, Key_ConditionParam19);
            instance.ConditionParam19 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam19 = (string.IsNullOrEmpty(instance.ConditionParam19)) ? false : true;

            // ConditionParam20
            configValue = getConfigValue(setupConfigs, Key_ConditionParam20);
            instance.ConditionParam20 = checkDouble(configValue) ? configValue : string.Empty;
            instance.HasConditionParam20 = (string.IsNullOrEmpty(instance.ConditionParam20)) ? false : true;

            // The instance is returned even if no key matched. In that case all twenty strings are
            // empty and every flag is false.
            return instance;
        }

        /// <summary>
        /// Item names for the twenty slots, with two-digit numbers so they match keys such as
        /// "ConditionParam07" exactly. The match follows the comparer the caller's dictionary was
        /// built with.
        /// </summary>
        private const string Key_ConditionParam01 = "ConditionParam01";
        private const string Key_ConditionParam02 = "ConditionParam02";
        private const string Key_ConditionParam03 = "ConditionParam03";
        private const string Key_ConditionParam04 = "ConditionParam04";
        private const string Key_ConditionParam05 = "ConditionParam05";
        private const string Key_ConditionParam06 = "ConditionParam06";
        private const string Key_ConditionParam07 = "ConditionParam07";
        private const string Key_ConditionParam08 = "ConditionParam08";
        private const string Key_ConditionParam09 = "ConditionParam09";
        private const string Key_ConditionParam10 = "ConditionParam10";
        private const string Key_ConditionParam11 = "ConditionParam11";
        private const string Key_ConditionParam12 = "ConditionParam12";
        private const string Key_ConditionParam13 = "ConditionParam13";
        private const string Key_ConditionParam14 = "ConditionParam14";
        private const string Key_ConditionParam15 = "ConditionParam15";
        private const string Key_ConditionParam16 = "ConditionParam16";
        private const string Key_ConditionParam17 = "ConditionParam17";
        private const string Key_ConditionParam18 = "ConditionParam18";
        private const string Key_ConditionParam19 = "ConditionParam19";
        private const string Key_ConditionParam20 = "ConditionParam20";

        /// <summary>
        /// Returns the text stored under the section prefix, "/" and itemkey, or string.Empty when
        /// that key is absent. configs must not be null, since ContainsKey is called on it.
        /// </summary>
        private static string getConfigValue(Dictionary<string, string> configs, string itemkey)
        {
            // Example: itemkey "ConditionParam05" gives "ConditionFreqResTuning/ConditionParam05".
            string fullkey = string.Concat(Key_ConditionFreqResTuning, ConfigNodeSeparator, itemkey);

            // Testing first and then indexing avoids the KeyNotFoundException that the indexer
            // raises for a missing key.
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
        /// True when the text parses as a double. The parsed number is thrown away because callers
        /// keep the original string.
        /// </summary>
        private static bool checkDouble(string configValue)
        {
            double fnum = 0.0;
            // double.TryParse returns false for null, empty or whitespace-only text, and for text
            // that does not fit the current culture's number format, so all of these count as not
            // numeric.
            if (!double.TryParse(configValue, out fnum))
            {
                return false;
            }

            return true;
        }

        #endregion        
    }
}
