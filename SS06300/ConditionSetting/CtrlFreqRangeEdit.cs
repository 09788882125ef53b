/*
 * A user control for editing a lower and an upper bound as a pair, each in its own
 * ExtDecimalHexaInput, under a shared name label, unit label, range text and help button.
 * SetParamterInfo configures the two editors from two setup-address rows: data type, decimal
 * places and min/max come from each row's codes and limits. It also stores the rows and hooks up
 * the help button, so it has to run before the control is useful. When either editor changes, its
 * value is stored in ValueU or ValueL and the single ValueChanged event is raised. IsError
 * validates both editors and their ordering before the caller accepts the input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06300.ConditionSetting
{
    public partial class CtrlFreqRangeEdit : UserControl
    {
        /// <summary>
        /// Shown in dNameLabel; SetParamterInfo fills it from the lower row, not the upper one.
        /// </summary>
        private string paramName = string.Empty;

        /// <summary>
        /// Holds the text as shown, already wrapped in square brackets by SetParamterInfo.
        /// </summary>
        private string unit = string.Empty;

        /// <summary>
        /// Backing delegate for ValueChanged; both editor handlers raise through it, so subscribers
        /// get one event for a change in either bound, with this control as sender.
        /// </summary>
        private EventHandler valueChanged;

        public CtrlFreqRangeEdit()
        {
            InitializeComponent();

            // Subscribed only after InitializeComponent, so the designer's own Value assignments
            // to the editors never reach these handlers.
            dUpperEdit.ValueChanged += UpperValueChanged;
            dLowerEdit.ValueChanged += LowerValueChanged;
        }

        public event EventHandler ValueChanged
        {
            add { this.valueChanged = (EventHandler)Delegate.Combine(this.valueChanged, value); }
            remove { this.valueChanged = (EventHandler)Delegate.Remove(this.valueChanged, value); }
        }

        public string ParameterName
        {
            get { return this.paramName; }
            private set
            {
                paramName = value;
                dNameLabel.Text = paramName;
            }
        }

        public string Unit
        {
            get { return this.unit; }
            private set
            {
                unit = value;
                dUnit.Text = unit;
            }
        }

        //--------------------------------------------------

        private SetupSystem.SS00020.DataType dataTypeCodeU;
        /// <summary>
        /// Each U property keeps a field and pushes the same value into dUpperEdit; the private
        /// setters mean only SetParamterInfo configures them, while callers can read them back.
        /// </summary>
        public SetupSystem.SS00020.DataType DataTypeCodeU
        {
            get { return this.dataTypeCodeU; }
            private set
            {
                dataTypeCodeU = value;
                dUpperEdit.DataType = dataTypeCodeU;
            }
        }

        private int decimalPlacesU;
        public int DecimalPlacesU
        {
            get { return this.decimalPlacesU; }
            private set
            {
                decimalPlacesU = value;
                dUpperEdit.DecimalPlaces = decimalPlacesU;
            }
        }

        private decimal limitUpperU;
        public decimal LimitUpperU
        {
            get { return this.limitUpperU; }
            private set
            {
                limitUpperU = value;
                dUpperEdit.MaxValue = limitUpperU;
            }
        }

        private decimal limitLowerU;
        public decimal LimitLowerU
        {
            get { return this.limitLowerU; }
            private set
            {
                limitLowerU = value;
                dUpperEdit.MinValue = limitLowerU;
            }
        }

        private decimal valueU;
        /// <summary>
        /// Unlike the limits, this setter is public so callers can load a value; UpperValueChanged
        /// also refreshes the field from the editor, so it follows user input too.
        /// </summary>
        public decimal ValueU
        {
            get { return this.valueU; }
            set
            {
                valueU = value;
                dUpperEdit.Value = valueU;
            }
        }

        /// <summary>
        /// Reads and writes the editor's Tag directly; SetParamterInfo puts the upper row here.
        /// </summary>
        public object TagU
        {
            get { return this.dUpperEdit.Tag; }
            private set { this.dUpperEdit.Tag = value; }
        }

        //--------------------------------------------------

        private SetupSystem.SS00020.DataType dataTypeCodeL;
        /// <summary>
        /// Mirrors the U properties for dLowerEdit.
        /// </summary>
        public SetupSystem.SS00020.DataType DataTypeCodeL
        {
            get { return this.dataTypeCodeL; }
            private set
            {
                dataTypeCodeL = value;
                dLowerEdit.DataType = dataTypeCodeL;
            }
        }

        private int decimalPlacesL;
        public int DecimalPlacesL
        {
            get { return this.decimalPlacesL; }
            private set
            {
                decimalPlacesL = value;
                dLowerEdit.DecimalPlaces = decimalPlacesL;
            }
        }

        private decimal limitUpperL;
        public decimal LimitUpperL
        {
            get { return this.limitUpperL; }
            private set
            {
                limitUpperL = value;
                dLowerEdit.MaxValue = limitUpperL;
            }
        }

        private decimal limitLowerL;
        public decimal LimitLowerL
        {
            get { return this.limitLowerL; }
            private set
            {
                limitLowerL = value;
                dLowerEdit.MinValue = limitLowerL;
            }
        }

        private decimal valueL;
        public decimal ValueL
        {
            get { return this.valueL; }
            set
            {
                valueL = value;
                dLowerEdit.Value = valueL;
            }
        }

        public object TagL
        {
            get { return this.dLowerEdit.Tag; }
            private set { this.dLowerEdit.Tag = value; }
        }

        //--------------------------------------------------

        private SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo parameterInfo;
        /// <summary>
        /// Built from the lower row in SetParamterInfo and read by the help button when it is
        /// clicked.
        /// </summary>
        public SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo ParameterInfo
        {
            get { return this.parameterInfo; }
            private set { this.parameterInfo = value; }
        }

        //--------------------------------------------------

        public void SetParamterInfo(SetupSystem.SS00090.AxisManager axis, SetupSystem.SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressRow upper, SetupSystem.SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressRow lower)
        {
            // ラベル情報
            ParameterName = lower.ParameterName;
            Unit = string.Format("[{0}]", lower.Unit);
            // Joins the raw strings of the lower row's LimitLower and the upper row's LimitUpper,
            // so "1" and "2000" give "(1 - 2000)".
            this.lblRange.Text = string.Format("({0} - {1})", lower.LimitLower, upper.LimitUpper);

            // データタイプ
            switch (upper.DataTypeCode)
            {
                // Codes "02" and "04" pass false as GetDataType's second argument and every other
                // code passes true; DataLen goes through int.Parse, so non-numeric text throws
                // FormatException.
                case "02":
                case "04":
                    DataTypeCodeU = SetupSystem.SS00020.DataTypeUtil.GetDataType(int.Parse(upper.DataLen), false);
                    break;

                default:
                    DataTypeCodeU = SetupSystem.SS00020.DataTypeUtil.GetDataType(int.Parse(upper.DataLen), true);
                    break;
            }

            switch (lower.DataTypeCode)
            {
                case "02":
                case "04":
                    DataTypeCodeL = SetupSystem.SS00020.DataTypeUtil.GetDataType(int.Parse(lower.DataLen), false);
                    break;

                default:
                    DataTypeCodeL = SetupSystem.SS00020.DataTypeUtil.GetDataType(int.Parse(lower.DataLen), true);
                    break;
            }

            // 小数点以下
            switch (upper.DataTypeCode)
            {
                // Codes "80" and "81" take their decimal places from the axis; any other code
                // parses PointUnderLen from the row.
                case "80":
                    DecimalPlacesU = axis.VariableDecimalPlace1;
                    break;

                case "81":
                    DecimalPlacesU = axis.VariableDecimalPlace2;
                    break;

                default:
                    DecimalPlacesU = int.Parse(upper.PointUnderLen);
                    break;
            }

            switch (lower.DataTypeCode)
            {
                case "80":
                    DecimalPlacesL = axis.VariableDecimalPlace1;
                    break;

                case "81":
                    DecimalPlacesL = axis.VariableDecimalPlace2;
                    break;

                default:
                    DecimalPlacesL = int.Parse(lower.PointUnderLen);
                    break;
            }

            // 上下限
            switch (upper.DataTypeCode)
            {
                // Codes "03" and "04" convert limits through ConvertUtil.ToNumber, whose third
                // argument is true only for "03"; other codes use decimal.Parse, which throws on
                // non-numeric text.
                case "03":
                case "04":
                    LimitUpperU = SetupSystem.SS00001.ConvertUtil.ToNumber(upper.LimitUpper, 0, upper.DataTypeCode == "03");
                    LimitLowerU = SetupSystem.SS00001.ConvertUtil.ToNumber(upper.LimitLower, 0, upper.DataTypeCode == "03");
                    break;

                default:
                    LimitUpperU = decimal.Parse(upper.LimitUpper);
                    LimitLowerU = decimal.Parse(upper.LimitLower);
                    break;
            }
            // Same limit rules applied to the lower row and dLowerEdit.
            switch (lower.DataTypeCode)
            {
                case "03":
                case "04":
                    LimitUpperL = SetupSystem.SS00001.ConvertUtil.ToNumber(lower.LimitUpper, 0, lower.DataTypeCode == "03");
                    LimitLowerL = SetupSystem.SS00001.ConvertUtil.ToNumber(lower.LimitLower, 0, lower.DataTypeCode == "03");
                    break;

                default:
                    LimitUpperL = decimal.Parse(lower.LimitUpper);
                    LimitLowerL = decimal.Parse(lower.LimitLower);
                    break;
            }

            // パラメータヘルプ
            ParameterInfo = new SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo(lower);
            // The handler captures axis and reads ParameterInfo only at click time, so the help
            // shows whatever ParameterInfo holds then.
            dInfo.Click += (s, a) =>
            {
                ShowParamHelp(axis, this.ParameterInfo);
            };

            // デフォルト値退避用
            TagU = upper;
            TagL = lower;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, so at most one message is shown;
        /// title is passed through as the message caption. The ordering check compares the editors'
        /// current Values and is strict, so equal bounds pass, while upper 10.0 with lower 20.0
        /// fails.
        /// </summary>
        public bool IsError(string title)
        {
            if (this.dUpperEdit.IsError)
            {
                // Both editor-error cases show the same message, naming the parameter.
                SetupSystem.SS00002.MessageManager.Show("MSG_W311", title, new string[] { this.ParameterName });
                return true;
            }

            if (this.dLowerEdit.IsError)
            {
                SetupSystem.SS00002.MessageManager.Show("MSG_W311", title, new string[] { this.ParameterName });
                return true;
            }

            if (this.dUpperEdit.Value < this.dLowerEdit.Value)
            {
                SetupSystem.SS00002.MessageManager.Show("MSG_06300_W202", title, new string[] { this.ParameterName });
                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the help dialog modally over this control; the using block disposes it once
        /// ShowDialog returns.
        /// </summary>
        private void ShowParamHelp(SetupSystem.SS00090.AxisManager axis, SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            using (SS00100.Dialog.ParamHelpForm form = new SS00100.Dialog.ParamHelpForm())
            {
                // Reads the pattern code from the first row of the axis's TBL010Amp table, so that
                // table needs at least one row.
                form.PatternCode = axis.TBL010Amp[0][axis.TBL010Amp.PatternCodeColumn].ToString();
                form.AmpID = axis.AmpId;
                form.AmpModel = axis.AmpModel;
                form.MotorModel = axis.MotorModel;
                form.ParameterHelpInfo = new SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrHelpItem(addrInfo);
                form.ShowStandardValue = true;
                form.ShowAddress = false;
                form.ShowRange = true;
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Keeping out-of-range input in ValueU leaves validation to IsError rather than rejecting
        /// values as they are typed.
        /// </summary>
        private void UpperValueChanged(object sender, EventArgs e)
        {
            // エラーでも入力値を登録する
            this.ValueU = this.dUpperEdit.Value;

            // The delegate is null while there are no subscribers, hence the check before
            // invoking.
            if (valueChanged != null)
            {
                valueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Same as UpperValueChanged, for the lower editor and ValueL.
        /// </summary>
        private void LowerValueChanged(object sender, EventArgs e)
        {
            // エラーでも入力値を登録する
            this.ValueL = this.dLowerEdit.Value;

            if (valueChanged != null)
            {
                valueChanged(this, EventArgs.Empty);
            }
        }
    }
}
