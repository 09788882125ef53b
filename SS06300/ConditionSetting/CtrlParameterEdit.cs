/*
 * Edits one setup parameter in one of two modes, numeric entry through numEdit or selection from a
 * list through tblEdit, and keeps the current value as a decimal. SetParamterInfo or
 * SetParamterInfoDeltaLog configures the control from a TBL_500 row. It sets IsNumberParameter
 * first because every later setter branches on that flag, and it stores the row in Tag last. In
 * list mode the selected item is a hex string: TableValueChanged parses it into Value, and the
 * Value setter turns the decimal back into hex using the row in Tag. Both editors forward edits
 * through ValueChanged, and IsError validates the visible control before its value is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00080;
using static CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager;
using static CalvaVik.SetupSystem.SS00080.DSAmpInfo;
using static CalvaVik.SetupSystem.SS00080.DSTableItemManager;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Dialog;
using CalvaVik.SetupSystem.SS06300;

namespace CalvaVik.SetupSystem.SS06300.ConditionSetting
{
    /// <summary>
    /// 波形表示調整の条件設定用のパラメータ入力UserControl。
    /// </summary>
    public class CtrlParameterEdit : CalvaVik.SetupSystem.SS06300.ScreenMain.UserControlWithContainer
    {
        /// <summary>
        /// パラメータ値の変更イベントハンドラ。
        /// </summary>
        private EventHandler valueChanged;

        /// <summary>
        /// Defaults to numeric mode until a SetParamterInfo variant assigns IsNumberParameter.
        /// </summary>
        private bool isNumberParameter = true;
        private string paramName = string.Empty;
        private string unit = string.Empty;
        private DataType dataTypeCode;
        private int decimalPlaces;
        private decimal limitUpper;
        private decimal limitLower;
        private AppAddrInfo parameterInfo;
        /// <summary>
        /// Holds the value for both modes; in list mode it is the integer parsed from the selected
        /// item's hex string.
        /// </summary>
        private decimal value;
        /// <summary>
        /// Combined help delegate; the InfoClicked setter also subscribes it to the active editor.
        /// </summary>
        private EventHandler infoClicked;

        private IContainer components;
        private NumberParameterEdit numEdit;
        private TableParameterEdit tblEdit;
        private TableLayoutPanel layoutPanel;
        private Panel pnlTopRow;
        private Panel pnlBottomRow;
        private Label lblRange;

        /// <summary>
        /// CtrlParameterEditクラスのインスタンスを初期化します。
        /// </summary>
        public CtrlParameterEdit()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// パラメータ値の変更イベントメンバ。
        /// </summary>
        public event EventHandler ValueChanged
        {
            add
            {
                // Stored in a private delegate that NumValueChanged and TableValueChanged raise
                // with this control as sender.
                this.valueChanged += value;
            }

            remove
            {
                this.valueChanged -= value;
            }
        }

        /// <summary>
        /// 数値のパラメータ入力かどうか。
        /// </summary>
        public bool IsNumberParameter
        {
            get
            {
                return this.isNumberParameter;
            }

            private set
            {
                // Only the editor for the chosen mode, and its unit, stays visible; the range
                // label is shown only for numbers.
                this.isNumberParameter = value;
                this.numEdit.Visible = this.isNumberParameter;
                this.numEdit.UnitVisible = this.numEdit.Visible;
                this.tblEdit.Visible = !this.isNumberParameter;
                this.tblEdit.UnitVisible = this.tblEdit.Visible;
                this.lblRange.Visible = this.isNumberParameter;

                // These adjustments are relative, so each assignment widens the value fields by
                // another 30 and narrows the units by another 20, and each assignment also adds
                // another subscription below.
                this.numEdit.ValueWidth += 30;
                this.tblEdit.ValueWidth += 30;
                this.numEdit.UnitWidth -= 20;
                this.tblEdit.UnitWidth -= 20;

                if (this.isNumberParameter)
                {
                    // A numeric edit is committed when focus leaves the field, not on each
                    // keystroke.
                    this.numEdit.Leave += this.NumValueChanged;
                }
                else
                {
                    this.tblEdit.ValueChanged += this.TableValueChanged;
                }
            }
        }

        /// <summary>
        /// パラメータ名称。
        /// </summary>
        public string ParameterName
        {
            get
            {
                return this.paramName;
            }

            private set
            {
                this.paramName = value;
                // The name goes to whichever editor the current mode selects, so the mode must
                // already be set.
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
        /// パラメータ値入力フィールドの単位表記。
        /// </summary>
        public string Unit
        {
            get
            {
                return this.unit;
            }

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

                // Reapplies unit visibility after the text, so only the active editor shows its
                // unit.
                this.numEdit.UnitVisible = this.isNumberParameter;
                this.tblEdit.UnitVisible = !this.numEdit.UnitVisible;
            }
        }

        /// <summary>
        /// パラメータ値入力フィールドで入力できる値のタイプ。
        /// </summary>
        public DataType DataTypeCode
        {
            get
            {
                return this.dataTypeCode;
            }

            private set
            {
                this.dataTypeCode = value;
                // Only the numeric editor uses a data type; in list mode the code is stored but
                // not pushed anywhere.
                if (this.isNumberParameter)
                {
                    this.numEdit.ValueDataType = this.dataTypeCode;
                }
            }
        }

        /// <summary>
        /// パラメータ値入力フィールドで入力できる小数部の桁数。
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                return this.decimalPlaces;
            }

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
        /// パラメータ値入力フィールドで入力できる値の上限。
        /// </summary>
        public decimal LimitUpper
        {
            get
            {
                return this.limitUpper;
            }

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
        /// パラメータ値入力フィールドで入力できる値の下限。
        /// </summary>
        public decimal LimitLower
        {
            get
            {
                return this.limitLower;
            }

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
        /// パラメータ説明情報。
        /// </summary>
        public AppAddrInfo ParameterInfo
        {
            get
            {
                return this.parameterInfo;
            }

            private set
            {
                this.parameterInfo = value;
            }
        }

        /// <summary>
        /// パラメータ説明情報の表示を求めるイベントハンドラ。
        /// </summary>
        public EventHandler InfoClicked
        {
            get
            {
                return this.infoClicked;
            }

            private set
            {
                this.infoClicked = value;
                // The whole current delegate is added to the child event. SetParamterInfo's +=
                // first reads the getter and then assigns the combination, so on the first call
                // infoClicked is null and only the new lambda is subscribed.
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
        /// 現在入力されているパラメータ値。
        /// </summary>
        public decimal Value
        {
            get
            {
                return this.value;
            }

            set
            {
                // The field is updated before the editor, so the getter and the editor agree once
                // the setter finishes.
                this.value = value;
                if (this.isNumberParameter)
                {
                    this.numEdit.Value = this.value;
                }
                else
                {
                    // Tag is assigned only at the end of configuration, so a list-mode value set
                    // earlier reaches only the field, not tblEdit.
                    if (this.Tag != null)
                    {
                        // Signedness, byte length and decimal digits all come from the row and
                        // drive the hex formatting that matches the list items' values.
                        bool signed = CommonUtil.IsDataTypeSigned(((TBL_500_SetupApplicationAddressRow)this.Tag).DataTypeCode);
                        byte length = Convert.ToByte(((TBL_500_SetupApplicationAddressRow)this.Tag).DataLen);
                        byte pointUnderLen = 0;
                        if (!((TBL_500_SetupApplicationAddressRow)this.Tag).IsPointUnderLenNull())
                        {
                            pointUnderLen = Convert.ToByte(((TBL_500_SetupApplicationAddressRow)this.Tag).PointUnderLen);
                        }

                        this.tblEdit.Value = ConvertUtil.ToHex(this.value, length, signed, pointUnderLen);
                    }
                }
            }
        }

        /// <summary>
        /// 入力値が不正か。
        /// </summary>
        public bool ValueError
        {
            get
            {
                // Reports the validity of whichever editor the mode makes visible.
                if (this.isNumberParameter)
                {
                    return this.numEdit.ValueError;
                }

                return this.tblEdit.ValueError;
            }
        }

        /// <summary>
        /// UserControlの状態をパラメータ説明情報で初期化します。
        /// </summary>
        /// <param name="axis">操作対象軸。</param>
        /// <param name="row">パラメータ説明情報。</param>
        public void SetParamterInfo(AxisManager axis, TBL_500_SetupApplicationAddressRow row)
        {
            // With no row the control hides itself, and IsError then always returns false for it.
            if (row == null)
            {
                this.Visible = false;
                return;
            }

            // Data type code "10" marks a list parameter; every other code is numeric.
            this.IsNumberParameter = (row.DataTypeCode.Equals("10")) ? false : true;

            this.ParameterName = row.ParameterName;
            // An empty unit would show as "[]", so that case is cleared to an empty string.
            this.Unit = string.Format("[{0}]", row.Unit);

            if (this.Unit.Equals("[]"))
            {
                this.Unit = string.Empty;
            }

            if (this.IsNumberParameter)
            {
                // The label shows the row's raw limit strings, before they are parsed for the
                // editor.
                this.lblRange.Text = string.Format("({0} - {1})", row.LimitLower, row.LimitUpper);
            }

            short dataLen;
            ContextTableItemsDataTable paramItem;
            if (this.IsNumberParameter)
            {
                // These five codes pass false as the second argument to GetDataType; every other
                // code passes true. DataLen gives the size in both cases.
                switch (row.DataTypeCode)
                {
                    case "02":
                    case "04":
                    case "08":
                    case "40":
                    case "20":
                        this.DataTypeCode = DataTypeUtil.GetDataType(int.Parse(row.DataLen), false);
                        break;

                    default:
                        this.DataTypeCode = DataTypeUtil.GetDataType(int.Parse(row.DataLen), true);
                        break;
                }

                switch (row.DataTypeCode)
                {
                    // Codes "80" and "81" take their decimal places from the axis's variable
                    // settings; other codes use PointUnderLen, or 0 when it is null.
                    case "80":
                        this.DecimalPlaces = axis.VariableDecimalPlace1;
                        break;
                    case "81":
                        this.DecimalPlaces = axis.VariableDecimalPlace2;
                        break;
                    default:
                        this.DecimalPlaces = row.IsPointUnderLenNull() ? 0 : int.Parse(row.PointUnderLen);
                        break;
                }

                // 上下限（下限上限値は小数点以下も込み、最大最小がどうなるか求める）
                this.LimitLower = AxisUtils.ParseNumericDataTypeValue(row.LimitLower, row);
                this.LimitUpper = AxisUtils.ParseNumericDataTypeValue(row.LimitUpper, row);
            }
            else
            {
                // The row's MasterCode, parsed as a short, selects which context table supplies
                // the list items.
                dataLen = short.Parse(row.MasterCode);
                string patternCode = axis.TBL010Amp[0][axis.TBL010Amp.PatternCodeColumn].ToString();
                paramItem = this.container.TblItemManager.GetContextTableItems(dataLen, null);

                // The display member and value member name the items table's columns, so tblEdit
                // shows names and yields the hex value strings.
                this.tblEdit.ValueSourceDisplayMember = paramItem.NameColumn.ColumnName;
                this.tblEdit.ValueSourceValueMember = paramItem.ValueColumn.ColumnName;
                this.tblEdit.ValueSource = paramItem;
                // The designer creates tblEdit read-only; configuration makes it selectable.
                this.tblEdit.ReadOnly = false;
            }

            // The help lambda captures axis, so the dialog shows the amplifier and motor of the
            // axis given at configuration.
            this.ParameterInfo = new AppAddrInfo(row);
            this.InfoClicked += (s, a) =>
            {
                this.ShowParamHelp(axis, this.ParameterInfo);
            };

            // Stored last; the list-mode Value setter casts Tag back to this row type.
            this.Tag = row;
        }

        public void SetParamterInfoDeltaLog(AxisManager axis, TBL_500_SetupApplicationAddressRow row)
        {
            // This variant accepts only list-type rows; a missing or numeric row hides the
            // control.
            if (row == null || !row.DataTypeCode.Equals("10"))
            {
                this.Visible = false;
                return;
            }

            // The operation level decides whether the restricted item is offered.
            bool maintenance = SetupSystem.SS00070.ApplicationSettingsManager.Instance.OperationLevel.Maintenance;

            this.IsNumberParameter = false;
            this.ParameterName = row.ParameterName;
            this.Unit = string.Empty;

            string patternCode = axis.TBL010Amp[0][axis.TBL010Amp.PatternCodeColumn].ToString();
            ContextTableItemsDataTable paramItem = this.container.TblItemManager.GetContextTableItems(short.Parse(row.MasterCode), null);
            List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
            foreach (ContextTableItemsRow item in paramItem.Rows)
            {
                // The item whose value equals 0x04 formatted as two hex digits ("04") is left out
                // unless the maintenance level is active.
                if ((maintenance || item.Value != 0x04.ToString("X2")))
                {
                    items.Add(new KeyValuePair<string, string>(item.Name, item.Value));
                }
            }

            // The list holds KeyValuePair items, so the display and value members are the pair's
            // Key and Value properties.
            this.tblEdit.ValueSourceDisplayMember = "Key";
            this.tblEdit.ValueSourceValueMember = "Value";
            this.tblEdit.ValueSource = items;
            this.tblEdit.ReadOnly = false;

            this.ParameterInfo = new AppAddrInfo(row);
            this.InfoClicked += (s, a) =>
            {
                this.ShowParamHelp(axis, this.ParameterInfo);
            };

            this.Tag = row;
        }

        /// <summary>
        /// 入力に明確なエラーがあり、なおかつ、UserControlが表示されているかどうか。
        /// </summary>
        /// <param name="title">エラーメッセージのタイトル。</param>
        /// <returns>エラーがある場合はtrue。</returns>
        public bool IsError(string title)
        {
            // Hidden controls never report errors, so unused parameter slots do not block the
            // caller.
            if (this.Visible)
            {
                if (this.ValueError)
                {
                    // Shows warning MSG_W311 with the parameter name inserted, under the caller's
                    // title.
                    MessageManager.Show("MSG_W311", title, new string[] { this.ParameterName });
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; child controls are
            // released by the base class.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// パラメータ説明情報を表示します。
        /// </summary>
        /// <param name="axis">操作対象軸。</param>
        /// <param name="addrInfo">パラメータ説明情報。</param>
        private void ShowParamHelp(AxisManager axis, AppAddrInfo addrInfo)
        {
            // The dialog is modal, and the using block disposes it once ShowDialog returns.
            using (ParamHelpForm f = new ParamHelpForm())
            {
                // The pattern code comes from the first row of the axis's amplifier table, so that
                // table must hold at least one row.
                f.PatternCode = axis.TBL010Amp[0][axis.TBL010Amp.PatternCodeColumn].ToString();
                f.AmpID = axis.AmpId;
                f.AmpModel = axis.AmpModel;
                f.MotorModel = axis.MotorModel;
                f.ParameterHelpInfo = new AppAddrHelpItem(addrInfo);
                f.ShowStandardValue = true;
                f.ShowAddress = false;
                f.ShowRange = true;
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// 数値パラメータの入力値が変更された時の内部処理。
        /// </summary>
        /// <param name="sender">イベントハンドラの引数。</param>
        /// <param name="e">イベントハンドラの引数。</param>
        private void NumValueChanged(object sender, EventArgs e)
        {
            // The value is written back only when it differs, which avoids pushing the same number
            // into numEdit again.
            if (this.Value != this.numEdit.Value)
            {
                this.Value = this.numEdit.Value;
            }

            // ValueChanged is raised on every Leave, even when the value did not change.
            if (this.valueChanged != null)
            {
                this.valueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// リストパラメータの入力値が変更された時の内部時処理。
        /// </summary>
        /// <param name="sender">イベントハンドラの引数。</param>
        /// <param name="e">イベントハンドラの引数。</param>
        private void TableValueChanged(object sender, EventArgs e)
        {
            // The selected value is a hex string, for example "1A" becomes 26. A null selection
            // skips the update but still raises ValueChanged.
            if (this.tblEdit.Value != null && this.Value != Convert.ToInt64((string)this.tblEdit.Value, 16))
            {
                // Assigning Value in list mode formats the number back to hex and writes it into
                // tblEdit.
                this.Value = Convert.ToInt64((string)this.tblEdit.Value, 16);
            }

            if (this.valueChanged != null)
            {
                this.valueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlParameterEdit));
            this.tblEdit = new TableParameterEdit();
            this.numEdit = new NumberParameterEdit();
            this.layoutPanel = new TableLayoutPanel();
            this.pnlTopRow = new Panel();
            this.pnlBottomRow = new Panel();
            this.lblRange = new Label();
            this.layoutPanel.SuspendLayout();
            this.pnlTopRow.SuspendLayout();
            this.pnlBottomRow.SuspendLayout();
            this.SuspendLayout();

            // tblEdit
            resources.ApplyResources(this.tblEdit, "tblEdit");
            this.tblEdit.InfoEnabled = true;
            this.tblEdit.InfoVisible = true;
            this.tblEdit.Name = "tblEdit";
            this.tblEdit.RangeVisible = false;
            this.tblEdit.ReadOnly = true;
            this.tblEdit.Value = null;
            this.tblEdit.ValueEnabled = true;
            this.tblEdit.ValueSource = null;
            this.tblEdit.ValueSourceDisplayMember = string.Empty;
            this.tblEdit.ValueSourceValueMember = string.Empty;

            // numEdit
            resources.ApplyResources(this.numEdit, "numEdit");
            this.numEdit.InfoEnabled = true;
            this.numEdit.InfoVisible = true;
            this.numEdit.Name = "numEdit";
            this.numEdit.RangeVisible = false;
            this.numEdit.ValueEnabled = true;

            // layoutPanel
            resources.ApplyResources(this.layoutPanel, "layoutPanel");
            this.layoutPanel.Controls.Add(this.pnlTopRow, 0, 0);
            this.layoutPanel.Controls.Add(this.pnlBottomRow, 0, 1);
            this.layoutPanel.Name = "layoutPanel";

            // pnlTopRow
            this.pnlTopRow.Controls.Add(this.numEdit);
            this.pnlTopRow.Controls.Add(this.tblEdit);
            resources.ApplyResources(this.pnlTopRow, "pnlTopRow");
            this.pnlTopRow.Name = "pnlTopRow";

            // pnlBottomRow
            this.pnlBottomRow.Controls.Add(this.lblRange);
            resources.ApplyResources(this.pnlBottomRow, "pnlBottomRow");
            this.pnlBottomRow.Name = "pnlBottomRow";

            // lblRange
            this.lblRange.AutoEllipsis = true;
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";

            // CtrlParameterEdit
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutPanel);
            this.Name = "CtrlParameterEdit";
            this.layoutPanel.ResumeLayout(false);
            this.pnlTopRow.ResumeLayout(false);
            this.pnlBottomRow.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
