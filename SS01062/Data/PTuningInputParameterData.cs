/*
 * Keeps a string-keyed map of decimal input parameters that callers add to, overwrite, remove from
 * or clear. The map is exposed both directly and as a list of its values.
 */
using System.Collections.Generic;
using System.Linq;

namespace CalvaVik.SetupSystem.SS01062.Data
{
    /// <summary>入力パラメータ情報</summary>
    public class PTuningInputParameterData
    {
        /// <summary>入力パラメータ領域</summary>
        private Dictionary<string, decimal> parameters = new Dictionary<string, decimal>();

        /// <summary>入力パラメータ</summary>
        public Dictionary<string, decimal> InputParameters
        {
            // Returns the live dictionary, so edits made through this property change the stored
            // parameters too.
            get { return parameters; }
        }

        /// <summary>入力パラメータ(リスト型)</summary>
        public List<decimal> ParameterList
        {
            get
            {
                // Builds a new list on every call. Its order follows the dictionary's enumeration,
                // not any key ordering.
                return parameters.Values.ToList();
            }
        }

        /// <summary>入力パラメータに設定する</summary>
        /// <param name="key">設定キー</param>
        /// <param name="val">設定値</param>
        public void SetParameter(string key, decimal val)
        {
            // Works as an upsert: an existing key is overwritten and a new key is added, so a
            // repeated key never raises.
            if (this.parameters.ContainsKey(key))
            {
                this.parameters[key] = val;
            }
            else
            {
                this.parameters.Add(key, val);
            }
        }

        /// <summary>入力パラメータを削除する</summary>
        /// <param name="key">設定キー</param>
        public void DelParameter(string key)
        {
            // Removing a key that is not present does nothing.
            if (this.parameters.ContainsKey(key))
            {
                this.parameters.Remove(key);
            }
        }

        /// <summary>入力パラメータを全て削除する</summary>
        public void ClearParameter()
        {
            this.parameters.Clear();
        }
    }
}
