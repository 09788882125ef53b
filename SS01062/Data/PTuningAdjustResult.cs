/*
 * Holds the outcome of one adjustment step: the measurement count, which step to run next and how
 * often, completion and error flags, a final-data flag, and three lists of values. Callers read
 * and overwrite these through plain properties. The three measured values are fixed entries built
 * from resource strings, and callers update them in place through MeasureValueInfo.ValueString.
 * That setter turns text into a nullable number. "NaN", "Inf" or text that parses to NaN clears
 * the number and shows "-", and text that fails to parse leaves the previous value in place.
 */
using System.Collections.Generic;

namespace CalvaVik.SetupSystem.SS01062.Data
{
    public class PTuningAdjustResult
    {
        #region パブリック定数

        /// <summary>
        /// 完了フラグ
        /// </summary>
        public enum StatusCompletionFlag
        {
            /// <summary>
            /// 未完了
            /// </summary>
            Incomplete = 0,

            /// <summary>
            /// 完了
            /// </summary>
            Completed = 1,
        }

        #endregion

        #region プライベート変数

        /// <summary>
        /// 測定回数
        /// </summary>
        private int numberOfMeasurements;

        /// <summary>
        /// 次動作ステップ
        /// </summary>
        private int nextStep;

        /// <summary>
        /// 次動作実行回数
        /// </summary>
        private int nextExecutionCount;

        /// <summary>
        /// 完了フラグ
        /// </summary>
        private StatusCompletionFlag completionFlag;

        /// <summary>
        /// エラーフラグ
        /// </summary>
        private int errorFlag;

        /// <summary>
        /// 最終確定FLGフラグ
        /// </summary>
        private bool isFinalData;


        /// <summary>
        /// Starts empty; the public setter replaces the whole list reference rather than copying
        /// items.
        /// </summary>
        private List<decimal> adjustParameter = new List<decimal>();

        /// <summary>
        /// AjustData
        /// </summary>
        private List<MeasureValueInfo> measureData = new List<MeasureValueInfo>()
        {
            new MeasureValueInfo(Properties.Resources.Str_ResultMeasureParameter0, Properties.Resources.Str_ResultMeasureUnit0),
            new MeasureValueInfo(Properties.Resources.Str_ResultMeasureParameter1, Properties.Resources.Str_ResultMeasureUnit1),
            new MeasureValueInfo(Properties.Resources.Str_ResultMeasureParameter2, Properties.Resources.Str_ResultMeasureUnit2),
        };

        /// <summary>
        /// その他
        /// </summary>
        private List<double> otherData = new List<double>();
        #endregion

        #region パブリック変数

        /// <summary>
        /// 測定回数取得
        /// </summary>
        public int NumberOfMeasurements
        {
            get
            {
                return this.numberOfMeasurements;
            }
            set
            {
                this.numberOfMeasurements = value;
            }
        }

        /// <summary>
        /// 次動作ステップ取得
        /// </summary>
        public int NextStep
        {
            get
            {
                return this.nextStep;
            }
            set
            {
                this.nextStep = value;
            }
        }

        /// <summary>
        /// 次動作実行回数取得
        /// </summary>
        public int NextExecutionCount
        {
            get
            {
                return this.nextExecutionCount;
            }
            set
            {
                this.nextExecutionCount = value;
            }
        }

        /// <summary>
        /// 完了フラグ取得
        /// </summary>
        public StatusCompletionFlag CompletionFlag
        {
            get
            {
                return this.completionFlag;
            }
            set
            {
                this.completionFlag = value;
            }
        }

        /// <summary>
        /// エラーフラグ取得
        /// </summary>
        public int ErrorFlag
        {
            get
            {
                return this.errorFlag;
            }
            set
            {
                this.errorFlag = value;
            }
        }

        /// <summary>
        /// 最終確定FLGフラグ取得
        /// </summary>
        public bool IsFinalData
        {
            get
            {
                return this.isFinalData;
            }
            set
            {
                this.isFinalData = value;
            }
        }

        /// <summary>
        /// Replacing the list here means earlier references held by callers no longer reflect this
        /// object's data.
        /// </summary>
        public List<decimal> AdjustParameter
        {
            get
            {
                return this.adjustParameter;
            }
            set
            {
                this.adjustParameter = value;
            }
        }

        /// <summary>
        /// AjustData
        /// </summary>
        public List<MeasureValueInfo> MeasureData
        {
            // No setter, so the list always starts with the three resource-named entries; values
            // change through each entry's ValueString.
            get
            {
                return this.measureData;
            }
        }

        /// <summary>
        /// その他取得
        /// </summary>
        public List<double> OtherData
        {
            get
            {
                return this.otherData;
            }
            // Like AdjustParameter, assignment swaps the list reference.
            set
            {
                this.otherData = value;
            }
        }


        #endregion

        #region その他クラス
        /// <summary>
        /// 計測値情報
        /// </summary>
        public class MeasureValueInfo
        {
            #region public constants

            /// <summary>
            /// These exact strings are treated as "no measurement"; other spellings go through
            /// double.TryParse instead.
            /// </summary>
            private const string NotANumber = "NaN";
            private const string Infinity = "Inf";

            #endregion

            /// <summary>
            /// 量測値字符串
            /// </summary>
            private string valString;

            /// <summary>
            /// Starting with "0" runs the setter, so a new entry has Value 0 and ValueString "0"
            /// rather than null.
            /// </summary>
            public MeasureValueInfo(string strParam, string strUnit)
            {
                this.ParameterName = strParam;
                this.UnitName = strUnit;
                this.ValueString = "0";
            }

            private MeasureValueInfo() { }

            /// <summary>
            /// 量测参数名前称取得
            /// </summary>
            public string ParameterName { get; private set; }
            /// <summary>
            /// 测定单位名前取得
            /// </summary>
            public string UnitName { get; private set; }

            /// <summary>
            /// 測定値取得
            /// </summary>
            public double? Value { get; private set; }


            /// <summary>
            /// 量测値字符串取得
            /// </summary>
            public string ValueString
            {
                get
                {
                    return this.valString;
                }
                set
                {
                    // Checked before parsing so these markers become "-" even when the current
                    // culture would not parse them.
                    if (value.CompareTo(NotANumber) == 0 || value.CompareTo(Infinity) == 0)
                    {
                        setNan(); return;
                    }
                    double val = 0;
                    // Parsing uses the current culture; on failure neither Value nor the string
                    // changes, so the last good reading stays.
                    if (double.TryParse(value, out val))
                    {
                        // A string the parser turns into NaN, such as a culture's own NaN symbol,
                        // is handled like the "NaN" marker.
                        if (double.IsNaN(val)) { setNan(); return; }
                        this.Value = val;
                        // The stored text is re-formatted from the parsed number, so "1.50" is
                        // kept as "1.5".
                        this.valString = System.Convert.ToString(val);
                    }
                }
            }

            /// <summary>
            /// A null Value marks a missing or non-finite measurement, and "-" is what gets
            /// displayed for it.
            /// </summary>
            private void setNan()
            {
                this.Value = null;
                this.valString = "-";
            }
        }
        #endregion
    }
}
