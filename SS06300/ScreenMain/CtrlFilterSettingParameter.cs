/*
 * Edits one parameter described by an application-address row and writes it through
 * this.container. InitControls binds the row and picks the editor: DataTypeCode "10" uses a combo
 * box filled by the container, whose values are hex strings, and any other code uses the
 * numeric/hex input bounded by the row's limits. InputValue reads or sets the value being edited,
 * and CurrentValue shows the value last written. The Set button passes InputValue to
 * WriteNotchFilter and shows what it returns. Edits raise InputValueChanged and writes raise
 * CurrentValueChanged; with no row bound, the control is disabled and most members do nothing.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS06300.Properties;

using ApplAddrRow = CalvaVik.SetupSystem.SS00080.DSAmpInfo.TBL_500_SetupApplicationAddressRow;

namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    /// <summary>
    /// CtrlFilterSettingParameter
    /// </summary>
    public partial class CtrlFilterSettingParameter : UserControlWithContainer
    {
        /// <summary>
        /// InputValueChanged
        /// </summary>
        public event EventHandler InputValueChanged;
        /// <summary>
        /// CurrentValueChanged
        /// </summary>
        public event EventHandler CurrentValueChanged;

        /// <summary>
        /// Starts at 0 rather than null, so CurrentValue reads 0 until a bound row receives a
        /// value.
        /// </summary>
        private decimal? curValue = 0;
        /// <summary>
        /// Null means unbound; nearly every member checks this before touching the editors.
        /// </summary>
        private ApplAddrRow appAddrRow = null;
        /// <summary>
        /// Chooses between the read-only txtInputValue text path and the editors inside
        /// InputValue's getter and setter.
        /// </summary>
        private bool isInputEnabled = true;

        /// <summary>
        /// ctrlFilterSettingParameter
        /// </summary>
        public CtrlFilterSettingParameter()
        {
            this.InitializeComponent();
            this.txtInputValue.TextChanged += new EventHandler(this.txtInputValue_TextChanged);
            this.hexaInputValue.ValueChanged += new EventHandler(this.hexaInputValue_ValueChanged);
            this.cmbValueSelect.SelectedValueChanged += new EventHandler(this.cmbValueSelect_SelectedValueChanged);
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // No row is bound yet here, so this leaves the control disabled with an empty
            // read-only text box showing.
            this.initControl();
        }

        /// <summary>
        /// IsVisibleHelp
        /// </summary>
        public bool IsVisibleHelp
        {
            get { return this.btnHelp.Visible; }
            set { this.btnHelp.Visible = value; }
        }

        /// <summary>
        /// EnableInput
        /// </summary>
        public bool EnableInput
        {
            get { return !(this.hexaInputValue.ReadOnly); }
            set
            {
                // InitControls resets this to true through updateControlStatus, so a false setting
                // must be applied after binding a row. False routes InputValue through
                // txtInputValue's text.
                isInputEnabled = value;
                this.txtInputValue.Visible = !isInputEnabled;
                this.hexaInputValue.Visible = isInputEnabled;
                this.cmbValueSelect.Visible = isInputEnabled;
            }
        }

        /// <summary>
        /// EnableWrite
        /// </summary>
        public bool EnableWrite
        {
            get { return this.btnSet.Enabled; }
            set { this.btnSet.Enabled = value; }
        }

        /// <summary>
        /// Caption
        /// </summary>
        public string Caption
        {
            get { return this.lblParameterName.Text; }
            set { this.lblParameterName.Text = value; }
        }

        /// <summary>
        /// InputValue
        /// </summary>
        public decimal InputValue
        {
            get
            {
                // Returns 0 when no row is bound or the read-only text is empty.
                decimal val = 0;

                if (this.appAddrRow != null)
                {
                    if (!isInputEnabled)
                    {
                        if (!string.IsNullOrEmpty(this.txtInputValue.Text)) 
                        {
                            // The text must parse as a number, or Convert.ToDecimal throws.
                            val = Convert.ToDecimal(this.txtInputValue.Text);
                        }
                    }
                    else
                    {
                        // Combo values are hex strings, so "1A" reads back as 26; a selection must
                        // exist, since a null SelectedValue would throw on ToString.
                        if (appAddrRow.DataTypeCode == "10")
                        {
                            string hexString = this.cmbValueSelect.SelectedValue.ToString();
                            val = (decimal)int.Parse(hexString, NumberStyles.HexNumber);
                        }
                        else
                        {
                            val = this.hexaInputValue.Value;
                        }
                    }
                }
                return val;
            }
            set
            {
                if (this.appAddrRow != null)
                {
                    if (!isInputEnabled)
                    {
                        // The read-only path shows the display text from SysAna.GetDispText and
                        // leaves the editors untouched.
                        this.txtInputValue.Text = SysAna.GetDispText(appAddrRow, value);
                        return;
                    }

                    if (appAddrRow.DataTypeCode == "10")
                    {
                        // Formats the value as at least two uppercase hex digits to match the
                        // combo values, so 10 selects "0A"; the int cast drops any fraction.
                        this.cmbValueSelect.SelectedValue = ((int)value).ToString("X2");
                    }
                    else
                    {
                        this.hexaInputValue.Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// CurrentValue
        /// </summary>
        public decimal? CurrentValue
        {
            get { return this.curValue; }
            set
            {
                // While no row is bound, the set is ignored and curValue keeps its old value.
                if (this.appAddrRow != null)
                {
                    this.curValue = value;
                    // Null clears the display instead of formatting a value.
                    string text = value.HasValue ? SysAna.GetDispText(appAddrRow, value.Value) : string.Empty;
                    // Table rows show the value in txtValueSelected; numeric rows show it in
                    // txtValue next to the unit label.
                    if (appAddrRow.DataTypeCode == "10")
                    {
                        // 文字列
                        this.txtValueSelected.Text = text;
                    }
                    else
                    {
                        // 数値・16進
                        this.txtValue.Text = text;
                    }
                }
            }
        }

        /// <summary>
        /// InitControls
        /// </summary>
        /// <param name="row">ApplAddrRow</param>
        public void InitControls(ApplAddrRow row)
        {
            // The row is stored first because initControl and updateControlStatus both read it;
            // passing null disables the control again.
            this.appAddrRow = row;
            this.initControl();
            this.updateControlStatus();
        }

        /// <summary>
        /// ShowParameterHelp
        /// </summary>
        public void ShowParameterHelp()
        {
            // Requires a bound row, since its amp IDs are used without a null check; from the UI
            // this holds because the help button sits in a layout that is disabled while unbound.
            using (CalvaVik.SetupSystem.SS00100.Dialog.ParamHelpForm form = new CalvaVik.SetupSystem.SS00100.Dialog.ParamHelpForm())
            {

                ApplAddrRow row = this.appAddrRow;

                SS00080.DSAmpInfo phAmpInfo = new CalvaVik.SetupSystem.SS00080.DSAmpInfo();
                phAmpInfo.LoadTBL_010_Amp(row.AmpMainID, row.AmpSubID);

                // No amp record for the row's main and sub ID stops the help with a
                // SetupApplicationException carrying MSG_W501.
                if (phAmpInfo.TBL_010_Amp.Count <= 0)
                {
                    throw new SetupApplicationException(
                        MessageManager.GetMessage("MSG_W501"));
                }

                string ampId   = row.AmpMainID + row.AmpSubID;

                form.PatternCode = phAmpInfo.TBL_010_Amp[0].PatternCode;
                form.AmpID = ampId;

                // Without an axis, the help shows empty amp and motor models.
                if (this.container.Axis != null)
                {
                    form.AmpModel = this.container.Axis.AmpModel;
                    form.MotorModel = this.container.Axis.MotorModel;
                }
                else
                {
                    form.AmpModel = string.Empty;
                    form.MotorModel = string.Empty;
                }

                SS00080.ApplicationAddressInfoManager.AppAddrInfo srcInfo = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo(row);
                form.ParameterHelpInfo = new CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrHelpItem(srcInfo);
                form.ShowStandardValue = true;

                form.ShowAddress = false;
                form.ShowRange = true;

                // Modal; the using block disposes the form once it closes.
                form.ShowDialog(this);
            }
        }

        #region private methods

        private void txtInputValue_TextChanged(object sender, EventArgs e)
        {
            this.raiseInputValueChanged();
        }

        private void hexaInputValue_ValueChanged(object sender, EventArgs e)
        {
            this.raiseInputValueChanged();
        }

        private void cmbValueSelect_SelectedValueChanged(object sender, EventArgs e)
        {
            this.raiseInputValueChanged();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            this.ShowParameterHelp();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            if (this.appAddrRow != null)
            {
                // The value returned by WriteNotchFilter, not the value typed in, becomes the
                // shown current value.
                this.CurrentValue = this.container.WriteNotchFilter(appAddrRow, this.InputValue);
                // Setting CurrentValue raises no event by itself, so only a write through this
                // button notifies CurrentValueChanged listeners.
                this.raiseCurrentValueChanged();
            }
        }

        private void updateControlStatus()
        {
            if (this.appAddrRow != null)
            {
                this.layout.Enabled = true;
                this.isInputEnabled = true;
                // txtInputValue stays hidden for either data type once a row is bound; only the
                // matching editor and display box are shown.
                if (appAddrRow.DataTypeCode == "10")
                {
                    this.cmbValueSelect.Visible = true;
                    this.hexaInputValue.Visible = false;
                    this.txtInputValue.Visible = false;
                    this.txtValue.Visible = false;
                    this.txtValueSelected.Visible = true;
                    this.lblUnit.Visible = false;
                }
                else
                {
                    this.cmbValueSelect.Visible = false;
                    this.hexaInputValue.Visible = true;
                    this.txtInputValue.Visible = false;
                    this.txtValue.Visible = true;
                    this.txtValueSelected.Visible = false;
                    this.lblUnit.Visible = true;
                }
            }
            else
            {
                // Disabling the whole layout also disables the Set and help buttons, which is what
                // keeps their handlers from running without a row.
                this.layout.Enabled = false;
                this.isInputEnabled = false;
            }
        }

        private void initControl()
        {
            if (appAddrRow != null)
            {
                this.Enabled = true;
                this.setControl(appAddrRow);

                // For table rows the container fills the combo's choices; the other branch sets
                // the numeric input's type, limits and standard value.
                if (appAddrRow.DataTypeCode == "10")
                {
                    // tableの場合
                    this.container.SetTableControl(this.cmbValueSelect, appAddrRow);
                }
                else
                {
                    //数値、16進数の場合
                    this.setNumHexControl(appAddrRow);
                }
            }
            else
            {
                //未定義の場合は、非活性
                this.txtValue.Text = string.Empty;
                // The unbound state clears every display and shows only the empty read-only text
                // box.
                this.lblUnit.Text = string.Empty;
                this.hexaInputValue.Visible = false;
                this.cmbValueSelect.Visible = false;
                this.txtValueSelected.Visible = false;
                this.txtInputValue.Visible = true;
                this.txtInputValue.Text = string.Empty;
                this.Enabled = false;
            }
        }

        private void setControl(ApplAddrRow row)
        {
            // The unit is shown in brackets, so Unit "ms" gives "[ms]".
            this.lblUnit.Text = string.Format("[{0}]", row.Unit);
            this.txtInputValue.Text = string.Empty;
        }

        private void setNumHexControl(ApplAddrRow row)
        {
            //符号
            bool fugo = true;
            // Only DataTypeCode "02" passes false as the fugo flag to GetDataType; every other
            // numeric code passes true.
            if (row.DataTypeCode.Equals("02"))
            {
                fugo = false;
            }

            this.hexaInputValue.DataType = DataTypeUtil.GetDataType(byte.Parse(row.DataLen), fugo);
            // A null PointUnderLen means whole numbers only.
            this.hexaInputValue.DecimalPlaces = row.IsPointUnderLenNull() ? 0 : int.Parse(row.PointUnderLen);

            //上下限
            this.hexaInputValue.MinValue = SS00090.AxisUtils.ParseNumericDataTypeValue(row.LimitLower, row);
            // Limits are parsed against the row, so they match the data type and decimal places
            // set just above.
            this.hexaInputValue.MaxValue = SS00090.AxisUtils.ParseNumericDataTypeValue(row.LimitUpper, row);

            //初期値
            NumericClassBase cls = NumericClassBase.CreateNumericClass(hexaInputValue.DataType);
            // The standard value string is converted to the hex text for the chosen data type; it
            // must parse as a decimal.
            this.hexaInputValue.TextX = cls.ToHexa(decimal.Parse(row.StandardValue));
        }

        private void raiseInputValueChanged()
        {
            // The event is raised only when there are subscribers, each time with a new EventArgs.
            if (this.InputValueChanged != null)
            {
                this.InputValueChanged(this, new EventArgs());
            }
        }

        private void raiseCurrentValueChanged()
        {
            if (this.CurrentValueChanged != null)
            {
                this.CurrentValueChanged(this, new EventArgs());
            }
        }

        #endregion
    }
}
