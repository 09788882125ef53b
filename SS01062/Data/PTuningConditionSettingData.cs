/*
 * Holds the conditions for a tuning run: a command direction value, a mode select value and a set
 * of named decimal parameters. The two values change only through their setter methods.
 * SetParameter inserts or overwrites a named parameter, and DelParameter and ClearParameter remove
 * them.
 */
using System.Collections.Generic;
using System.Linq;

namespace CalvaVik.SetupSystem.SS01062.Data
{
    public class PTuningConditionSettingData
    {
        /// <summary>
        /// Both values default to 0 until their setter methods are called.
        /// </summary>
        private decimal commandDirectionValue;
        private decimal modeSelect;
        private Dictionary<string, decimal> parameters = new Dictionary<string, decimal>();

        #region プロパティ

        /// <summary>
        /// 制御指令方向を取得
        /// </summary>
        public decimal CommandDirection
        {
            get { return this.commandDirectionValue; }
        }

        /// <summary>
        /// モード選択値を取得
        /// </summary>
        public decimal ModeSelect
        {
            get { return this.modeSelect; }
        }

        /// <summary>
        /// 条件パラメータを取得
        /// </summary>
        public Dictionary<string, decimal> ConditionParameters
        {
            // Returns the live dictionary, so callers can change entries directly without
            // SetParameter.
            get { return this.parameters; }
        }
        
        /// <summary>
        /// Builds a new list on every call from the dictionary values in enumeration order, without
        /// keys; edits to it do not reach the dictionary.
        /// </summary>
        public List<decimal> ParameterList
        {
            get { return this.parameters.Values.ToList(); }
        }

        #endregion

        /// <summary>
        /// 制御指令方向を設定
        /// </summary>
        /// <param name="val">値</param>
        public void SetCommandDirection(decimal val)
        {
            this.commandDirectionValue = val;
        }

        /// <summary>
        /// モード選択値を設定
        /// </summary>
        /// <param name="val">値</param>
        public void SetModeSelect(decimal val)
        {
            this.modeSelect = val;
        }

        /// <summary>
        /// 条件パラメータを設定
        /// </summary>
        /// <param name="key">キー文字列</param>
        /// <param name="val">値</param>
        public void SetParameter(string key, decimal val)
        {
            // Acts as insert-or-update, so repeating a key replaces its value instead of throwing.
            if (this.parameters.ContainsKey(key))
            {
                //既存項目の更新
                this.parameters[key] = val;
            }
            else
            {
                //新規項目の登録
                this.parameters.Add(key, val);
            }
        }

        /// <summary>
        /// 条件パラメータを削除
        /// </summary>
        /// <param name="key">キー文字列</param>
        public void DelParameter(string key)
        {
            // A missing key is ignored rather than reported.
            if (this.parameters.ContainsKey(key))
            {
                this.parameters.Remove(key);
            }
        }

        /// <summary>
        /// 条件パラメータのハッシュテーブルを削除
        /// </summary>
        public void ClearParameter()
        {
            this.parameters.Clear();
        }
    }
}
