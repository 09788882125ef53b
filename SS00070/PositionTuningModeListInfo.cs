/*
 * Finds every mode number named in the keys of the mode list section and reads two step counts for
 * each, falling back to fixed defaults. Create runs in two passes. The first pass scans keys
 * starting with "PositionTuningModeList/Mode" and collects the distinct numeric suffixes. The
 * second pass builds each mode's key path and reads NumStep and NumStepCount through
 * getConfigValue and parseInt. The result maps each mode number minus one to its counts, so mode 1
 * lands at key 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalvaVik.SetupSystem.SS00070
{
    /// <summary>
    /// Plain holder of the two counts for one mode.
    /// </summary>
    public class PositionTuningStepCount
    {
        public int NumStep { get; set; }

        public int NumStepCount { get; set; }
    }

    /// <summary>
    /// 【変えるもの備考欄】 No.9　モード一覧
    /// </summary>
    public class PositionTuningModeListInfo
    {
        private const string ConfigNodeSeparator = "/";

        #region モード設定

        private const string Key_PositionTuningModeList = "PositionTuningModeList";

        /// <summary>
        /// モード
        /// </summary>
        private const string Key_Mode_Prefix = "Mode";

        /// <summary>
        /// ステップ数
        /// </summary>
        private const string Key_NumStep = "NumStep";
        /// <summary>
        /// ステップ数　既定値
        /// </summary>
        public const int Default_NumStep = 6;

        /// <summary>
        /// ステップ回数(台数)
        /// </summary>
        private const string Key_NumStepCount = "NumStepCount";
        /// <summary>
        /// ステップ回数　既定値
        /// </summary>
        public const int Default_NumStepCount = 10;

        #endregion

        #region 取得メソッド

        /// <summary>
        /// 位置調整モード設定のインスタンスを生成し、値を設定
        /// </summary>
        /// <param name="setupConfigs">設定情報一覧</param>
        /// <returns>インスタンス</returns>
        public static IDictionary<int, PositionTuningStepCount> Create(Dictionary<string, string> setupConfigs)
        {
            // キーリストを取得
            List<int> configKeyList = new List<int>();

            {
                // モード一覧のキーを得る
                char[] separators = ConfigNodeSeparator.ToCharArray();
                string searchModePrefix = Key_PositionTuningModeList + ConfigNodeSeparator + Key_Mode_Prefix;

                var query = from entry in setupConfigs
                            where entry.Key.StartsWith(searchModePrefix)
                            orderby entry.Key
                            select entry.Key;

                foreach (string key in query)
                {
                    string[] keySplits = key.Split(separators);

                    // Takes the second path segment and removes the "Mode" prefix. Example:
                    // "PositionTuningModeList/Mode3/NumStep" splits into
                    // {"PositionTuningModeList", "Mode3", "NumStep"}, which gives "3". A segment
                    // such as "ModeA" gives "A", which fails TryParse and is skipped.
                    string configValue = keySplits[1].Substring(Key_Mode_Prefix.Length);

                    int modeNo = 0;
                    if (int.TryParse(configValue, out modeNo))
                    {
                        // Each mode has several keys, so this check keeps each number once. The
                        // keys are sorted as text, so mode 10 comes before mode 2, but the result
                        // is a dictionary, so that order is not relied on.
                        if (!configKeyList.Contains(modeNo))
                        {
                            configKeyList.Add(modeNo);
                        }
                    }
                }
            }
            
            // 設定値取得
            {
                Dictionary<int, PositionTuningStepCount> instances = new Dictionary<int, PositionTuningStepCount>();

                string configValue = string.Empty;

                foreach (int num in configKeyList)
                {
                    string modeKey = Key_PositionTuningModeList + ConfigNodeSeparator + Key_Mode_Prefix + num.ToString();

                    PositionTuningStepCount stepCount = new PositionTuningStepCount();

                    // NumStep
                    configValue = getConfigValue(setupConfigs, modeKey + ConfigNodeSeparator + Key_NumStep);
                    // Missing or non-integer text gives Default_NumStep. Example: "8" gives 8,
                    // while "8.5" gives 6.
                    stepCount.NumStep = parseInt(configValue, Default_NumStep);

                    // NumStepCount
                    configValue = getConfigValue(setupConfigs, modeKey + ConfigNodeSeparator + Key_NumStepCount);
                    stepCount.NumStepCount = parseInt(configValue, Default_NumStepCount);
                    
                    // モード番号は1始まりのため、0始まりのキーに変換する
                    if (num > 0)
                    {
                        // Mode numbers of 0 or below are dropped. Because configKeyList holds
                        // distinct numbers, Add never meets a duplicate key.
                        instances.Add(num - 1, stepCount);
                    }
                }

                return instances;
            }            
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// 所定のキーの設定値を取得する
        /// </summary>
        /// <param name="configs">設定データ一覧</param>
        /// <param name="key">キー</param>
        /// <returns>設定値</returns>
        private static string getConfigValue(Dictionary<string, string> configs, string key)
        {
            if (configs.ContainsKey(key))
            {
                return configs[key];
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
            // int.TryParse sets intNum to 0 on failure, overwriting the initial value, which is
            // why the failure branch returns defaultValue directly.
            int intNum = defaultValue;
            if (!int.TryParse(configValue, out intNum))
            {
                return defaultValue;
            }

            return intNum;
        }

        #endregion

    }
}
