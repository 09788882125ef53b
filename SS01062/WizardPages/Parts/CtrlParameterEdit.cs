/*
 * Shows one servo-amplifier parameter, taken from a setup-address database row, in either a
 * numeric editor or a table (drop-down) editor, and keeps a decimal Value in step with whichever
 * editor is shown. SetParameterInfo drives setup: it sets IsNumberParameter first, because the
 * other private setters (name, unit, type, decimal places, limits, info handler) check
 * isNumberParameter to decide which child editor they write to. Edits flow back through
 * NumValueChanged or TableValueChanged, which update Value and raise ValueChanged; the table path
 * converts between decimal and hex text using the row stored in Tag. IsError lets the hosting page
 * check input and warn the user.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Dialog;
using CalvaVik.SetupSystem.SS00100.Control;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Parts
{
    public partial class CtrlParameterEdit : UserControl
    {

        /// <summary>
        /// Backing delegate for ValueChanged; the add and remove accessors below are its only
        /// writers, and both change handlers invoke it.
        /// </summary>
        private EventHandler bv;
        private CalvaVik.SetupSystem.SS00020.DataType dataTypeCode;
        private int decimalPlaces;
        private decimal limitUpper;
        private decimal limitLower;
        private ApplicationAddressInfoManager.AppAddrInfo parameterInfo;
        private decimal value;
        private EventHandler infoClicked;

        /// <summary>
        /// Defaults to true, so until SetParameterInfo runs, the setters below write to numEdit.
        /// </summary>
        private bool isNumberParameter = true;
        private string paramName = string.Empty;
        private string unit = string.Empty;
        private bool infoEnabled = true;
        private bool infoVisible = true;

        public CtrlParameterEdit()
        {
            this.InitializeComponent();
            numEdit.InfoVisible = false;  // このクラス側で配置設定
            numEdit.InfoEnabled = false;  // 右端が書きクリックにならないようにする
            
        }

        /// <summary>
        /// パラメータ値が変更されたときのイベント
        /// </summary>
        public event EventHandler ValueChanged
        {
            // Synchronized locks on this instance, so subscribing and unsubscribing from several
            // threads do not lose handlers.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { this.bv += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { this.bv -= value; }
        }

        /// <summary>
        /// 数値パラメータかどうかを示します。
        /// </summary>
        /// <remarks>数値パラメータではないとき、テーブルパラメータとして扱います。</remarks>
        public bool IsNumberParameter
        {
            get { return this.isNumberParameter; }
            // Switches which child editor is visible and hooks its change notification; the
            // visible editor also shows its unit field, the hidden one does not.
            private set 
            {
                this.isNumberParameter = value;
                this.numEdit.Visible = this.isNumberParameter;
                this.numEdit.UnitVisible = this.numEdit.Visible;
                this.tblEdit.Visible = !this.isNumberParameter;
                this.tblEdit.UnitVisible = this.tblEdit.Visible;

                // Runs on every set; each time, both editors' value columns get 30 wider and their
                // unit columns 20 narrower.
                this.numEdit.ValueWidth += 30;
                this.tblEdit.ValueWidth += 30;
                this.numEdit.UnitWidth -= 20;
                this.tblEdit.UnitWidth -= 20;

                // The numeric editor reports through Leave, so Value is updated when focus leaves
                // it rather than on every keystroke; the table editor reports through its own
                // ValueChanged.
                if (isNumberParameter)
                {
                    this.numEdit.Leave += NumValueChanged;
                }
                else
                {
                    this.tblEdit.ValueChanged += TableValueChanged;
                }
            }
        }
        /// <summary>
        /// パラメータ名を表します
        /// </summary>
        public string ParameterName
        {
            get { return this.paramName; }
            // Writes the name only to the editor chosen by isNumberParameter, so IsNumberParameter
            // must be set before this.
            private set 
            { 
                this.paramName = value;
                if (this.isNumberParameter)
                {
                    this.numEdit.NameText = this.paramName;
                }
                else
                {
                    this.tblEdit.NameText = this.paramName;
                }
            }
        }
        /// <summary>
        /// パラメータの単位を表します
        /// </summary>
        public String Unit
        {
            get { return this.unit; }
            private set 
            { 
                this.unit = value;
                if (this.isNumberParameter)
                {
                    this.numEdit.UnitText = this.unit;
                }
                else
                {
                    this.tblEdit.UnitText = this.unit;
                }

                // Re-applies visibility after setting the text, so only the active editor's unit
                // field is shown, even when the text is empty.
                this.numEdit.UnitVisible = this.isNumberParameter;
                this.tblEdit.UnitVisible = !this.numEdit.UnitVisible;
            }
        }

        /// <summary>
        /// データ型を表します
        /// </summary>
        public DataType DataTypeCode
        {
            get { return this.dataTypeCode; }
            private set 
            { 
                // Data type, decimal places and limits reach numEdit only; for a table parameter
                // they are stored here but not shown.
                this.dataTypeCode = value;
                if (this.isNumberParameter)
                {
                    this.numEdit.ValueDataType = this.dataTypeCode;
                }
            }
        }

        /// <summary>
        /// 小数点以下の桁数を表します
        /// </summary>
        public int DecimalPlaces
        {
            get { return this.decimalPlaces; }
            private set 
            { 
                this.decimalPlaces = value;
                if (this.isNumberParameter)
                {
                    this.numEdit.ValueDecimalPlaces = this.decimalPlaces;
                }
            }
        }

        /// <summary>
        /// データ上限値を表します
        /// </summary>
        public decimal LimitUpper
        {
            get { return this.limitUpper; }
            private set 
            { 
                this.limitUpper = value;
                if (this.isNumberParameter)
                {
                    this.numEdit.ValueMax = this.limitUpper;
                }
            }
        }

        /// <summary>
        /// データ下限値を表します
        /// </summary>
        public decimal LimitLower
        {
            get { return this.limitLower; }
            private set 
            { 
                this.limitLower = value;
                if (this.isNumberParameter)
                {
                    this.numEdit.ValueMin = this.limitLower;
                }
            }
        }

        /// <summary>
        /// パラメータ情報を表します
        /// </summary>
        public ApplicationAddressInfoManager.AppAddrInfo ParameterInfo
        {
            get { return this.parameterInfo; }
            private set { this.parameterInfo = value; }
        }

        /// <summary>
        /// 解説ボタンを押せるかを示します
        /// </summary>
        [Description("詳細説明ボタンの使用有無を設定・取得する。")]
        public bool InfoEnable
        {
            get { return this.infoEnabled; }
            // Stores the flag and forwards it to the active editor only; a later change of
            // IsNumberParameter does not copy it to the other editor.
            set
            {
                this.infoEnabled = value;

                if (this.isNumberParameter)
                {
                    this.numEdit.InfoEnabled = value;
                }
                else
                {
                    this.tblEdit.InfoEnabled = value;
                }
            }
        }

        /// <summary>
        /// 解説ボタンが表示されているかを示します
        /// </summary>
        [Description("詳細説明ボタンの表示有無を設定・取得する。")]
        public bool InfoVisible
        {
            get { return this.infoVisible; }
            set
            {
                this.infoVisible = value;

                if (this.isNumberParameter)
                {
                    this.numEdit.InfoVisible = value;
                }
                else
                {
                    this.tblEdit.InfoVisible = value;
                }
            }
        }

        /// <summary>
        /// 解説ボタンをクリックしたら実行する処理を設定します
        /// </summary>
        public EventHandler InfoClicked
        {
            get
            {
                return this.infoClicked;
            }
            // Subscribes the whole assigned delegate to the active editor's InfoClicked; earlier
            // subscriptions on the child are not removed.
            private set
            {
                this.infoClicked = value;
                if (this.isNumberParameter)
                {
                    this.numEdit.InfoClicked += this.infoClicked;
                }
                else
                {
                    this.tblEdit.InfoClicked += this.infoClicked;
                }
            }
        }

        /// <summary>
        /// パラメータの値を表します
        /// </summary>
        public decimal Value
        {
            get { return this.value; }
            // The numeric editor takes the decimal directly; the table editor takes text built
            // from the row kept in Tag, and nothing is sent to it while Tag is null.
            set 
            { 
                this.value = value;
                if (this.isNumberParameter)
                {
                    this.numEdit.Value = this.value;
                }
                else
                {
                    if (this.Tag != null)
                    {
                        // Sign, byte length and decimal digits all come from the row; the digit
                        // count stays 0 when PointUnderLen is null.
                        bool signed = CommonUtil.IsDataTypeSigned(((DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.Tag).DataTypeCode);
                        byte dataLen = Convert.ToByte(((DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.Tag).DataLen);
                        byte pointLen = 0;

                        if(!((DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.Tag).IsPointUnderLenNull())
                            pointLen = Convert.ToByte(((DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.Tag).PointUnderLen);

                        // TableValueChanged parses this text back as base 16, so the format
                        // written here and the parse there must match.
                        this.tblEdit.Value = ConvertUtil.ToHex(this.value, dataLen, signed, pointLen);
                    }
                }
            }
        }
        /// <summary>
        /// 入力値にエラーがあるかどうか調べます
        /// </summary>
        public bool ValueError
        {
            get
            {
                if (this.isNumberParameter)
                {
                    return this.numEdit.ValueError;
                }
                else
                {
                    return this.tblEdit.ValueError;
                }
            }
        }

        /// <summary>
        /// パラメータ情報を設定します
        /// </summary>
        /// <param name="axis">対象サーボアンプ</param>
        /// <param name="row">パラメータを表わすデータベースの１行</param>
        public void SetParameterInfo(
            AxisManager axis,
            DSAmpInfo.TBL_500_SetupApplicationAddressRow row)
        {
            // A missing row hides the control, and IsError then reports no error because it skips
            // invisible controls.
            if (row == null)
            {
                this.Visible = false;
                return;
            }
            // Tag must hold the row before any Value assignment, since the table branch of the
            // Value setter reads it.
            this.Tag = row;

            // データ型コードが "10" 以外なら数値パラメータ
            this.IsNumberParameter = !row.DataTypeCode.Equals("10");
            // 表示設定
            this.ParameterName = row.ParameterName;

            // Wraps the unit in brackets, e.g. "mm" becomes "[mm]"; a unit of "-" gives "[-]" and
            // an empty or null unit gives "[]", and both are cleared to an empty string below.
            this.Unit = String.Format("[{0}]", row.Unit);
            if (this.Unit.Equals("[-]") || String.IsNullOrEmpty(row.Unit))
            {
                this.Unit = String.Empty;
            }

            if (this.IsNumberParameter)
            {
                // Codes 02, 04, 08, 20 and 40 call GetDataType with false, and every other numeric
                // code calls it with true; DataLen is parsed as an int, so non-numeric text throws
                // FormatException.
                switch (row.DataTypeCode)
                {
                    case "02":
                    case "04":
                    case "08":
                    case "20":
                    case "40":
                        this.DataTypeCode =
                            DataTypeUtil.GetDataType(int.Parse(row.DataLen), false);
                        break;
                    default:
                        this.DataTypeCode =
                            DataTypeUtil.GetDataType(int.Parse(row.DataLen), true);
                        break;
                }
                // Codes 80 and 81 take their decimal places from the axis, so they follow the
                // amplifier's current setting; other codes use PointUnderLen, or 0 when it is
                // null.
                switch (row.DataTypeCode)
                {
                    case "80":
                        this.DecimalPlaces = axis.VariableDecimalPlace1;
                        break;
                    case "81":
                        this.DecimalPlaces = axis.VariableDecimalPlace2;
                        break;
                    default:
                        this.DecimalPlaces = row.IsPointUnderLenNull() ? 
                            0 : int.Parse(row.PointUnderLen);
                        break;
                }

                // Both limits are parsed against the same row, so they follow its data type.
                this.LimitLower =
                    AxisUtils.ParseNumericDataTypeValue(row.LimitLower, row);
                this.LimitUpper =
                    AxisUtils.ParseNumericDataTypeValue(row.LimitUpper, row);
            }
            else
            {
                // For a table parameter, the choices come from the table-item master given by
                // MasterCode, read for the amplifier's pattern code (first row of TBL010Amp), its
                // AmpId and the configured database language.
                short tableItemMasterCode = short.Parse(row.MasterCode);
                string patternCode =
                    axis.TBL010Amp[0][axis.TBL010Amp.PatternCodeColumn].ToString();
                DSTableItemManager tableItemManager =
                    new DSTableItemManager(
                        patternCode, axis.AmpId,
                        ApplicationSettingsManager.Instance.DbLanguageCode);
                DSTableItemManager.ContextTableItemsDataTable tableItems =
                    tableItemManager.GetContextTableItems(tableItemMasterCode, null);
                // Items show the name column and carry the value column; the editor becomes
                // writable only here, because the designer starts it read-only.
                this.tblEdit.ValueSourceDisplayMember =
                    tableItems.NameColumn.ColumnName;
                this.tblEdit.ValueSourceValueMember =
                    tableItems.ValueColumn.ColumnName;
                this.tblEdit.ValueSource = tableItems;
                this.tblEdit.ReadOnly = false;
            }

            this.ParameterInfo = new ApplicationAddressInfoManager.AppAddrInfo(row);
            // The lambda captures axis and reads ParameterInfo only when clicked, so the help it
            // shows matches the row most recently set here.
            this.InfoClicked += (s, a) =>
                {
                    ShowParamHelp(axis, this.ParameterInfo);
                };
            this.Tag = row;
        }
 
        /// <summary>
        /// パラメータの入力値にエラーがあるかを調べます
        /// </summary>
        /// <returns>入力値にエラーがあるとき true</returns>
        public bool IsError()
        {
            // Checks only a visible control; on an input error it shows warning MSG_W311 with the
            // parameter name, then returns true so the caller can stop.
            if (this.Visible)
            {
                if (this.ValueError)
                {
                    MessageManager.Show(
                        "MSG_W311", this.Text, new string[] { this.ParameterName });
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// パラメータの説明を表示します
        /// </summary>
        /// <param name="axis">サーボアンプ</param>
        /// <param name="addrInfo">調整パラメータ情報</param>
        private void ShowParamHelp(AxisManager axis, ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            // Opens a modal help dialog owned by this control, filled with the amplifier's pattern
            // code, IDs and models; the standard value and range are shown, the address is not,
            // and the using block disposes the form once ShowDialog returns.
            using (ParamHelpForm f = new ParamHelpForm())
            {
                f.PatternCode =
                    axis.TBL010Amp[0][axis.TBL010Amp.PatternCodeColumn].ToString();
                f.AmpID = axis.AmpId;
                f.AmpModel = axis.AmpModel;
                f.MotorModel = axis.MotorModel;
                f.ParameterHelpInfo = new ApplicationAddressInfoManager.AppAddrHelpItem(addrInfo);
                f.ShowStandardValue = true;
                f.ShowAddress = false;
                f.ShowRange = true;
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// 数値パラメータにて値が変更されたとき
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">発生したイベントデータ</param>
        private void NumValueChanged(object sender, EventArgs e)
        {
            // Copies the editor value only when it differs, but ValueChanged is raised on every
            // Leave, whether or not the value changed.
            if (this.Value != this.numEdit.Value)
            {
                this.Value = this.numEdit.Value;
            }

            if (this.bv != null)
            {
                this.bv(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// テーブルパラメータにて値が変更されたとき
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">発生したイベントデータ</param>
        private void TableValueChanged(object sender, EventArgs e)
        {
            if (this.tblEdit.Value != null)
            {
                // tblEdit.Value holds a hex string, as the Value setter writes it. A null
                // selection skips the update but still raises ValueChanged.
                if (this.Value != Convert.ToInt64((string)this.tblEdit.Value, 16))
                {
                    // For example, a selected value of "FF" becomes 255; the Value setter then
                    // writes it back to tblEdit as text.
                    this.Value = Convert.ToInt64((string)this.tblEdit.Value, 16);
                }
            }

            if (this.bv != null)
            {
                this.bv(this, EventArgs.Empty);
            }
        }
    }
}
