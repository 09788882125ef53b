/*
 * Edits one parameter described by a setup application address row, showing either a numeric
 * editor or a list editor depending on the row's data type code. SetParameterInfo must run first:
 * it stores the row in Tag, sets IsNumberParameter, which picks the editor, sets visibility and
 * wires the change handler, and then fills in the name, unit, type, decimals and limits or the
 * list items. The other private setters check IsNumberParameter to decide which editor to update,
 * so they depend on that order. Value is kept as a decimal; for list parameters it is written to
 * the editor as a hex string built from the row, and edits come back through NumValueChanged or
 * TableValueChanged, which raise ValueChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100.Dialog;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;

namespace CalvaVik.SetupSystem.SS01061.ConditionSetting
{
    public class CtrlParameterEdit : UserControl
    {
        /// <summary>
        /// Defaults to true, so until SetParameterInfo runs, writes to Value go to the numeric
        /// editor.
        /// </summary>
        private bool isNumberParameter = true;
        private string paramName = string.Empty;
        private string unit = string.Empty;
        private DataType dataTypeCode;
        private int decimalPlaces = 0;
        private decimal limitUpper = 0;
        private decimal limitLower = 0;
        private ApplicationAddressInfoManager.AppAddrInfo parameterInfo = null;
        /// <summary>
        /// Cached value returned by the Value getter; the editors' own values are copied in only by
        /// the change handlers.
        /// </summary>
        private decimal value = 0;
        private EventHandler infoClicked = null;
        private EventHandler valueChanged = null;

        private System.ComponentModel.IContainer components = null;
        private CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit numEdit;
        private CalvaVik.SetupSystem.SS00100.Control.TableParameterEdit tblEdit;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Panel pnlTopRow;
        private System.Windows.Forms.Panel pnlBottomRow;
        private System.Windows.Forms.Label lblRange;

        public CtrlParameterEdit()
        {
            InitializeComponent();

            // Hides the info button on the numeric editor; the list editor keeps the designer
            // setting, which is visible and enabled.
            numEdit.InfoVisible = false;
            numEdit.InfoEnabled = false;
        }

        public event EventHandler ValueChanged
        {
            add { this.valueChanged += value; }
            remove { this.valueChanged -= value; }
        }

        public bool IsNumberParameter
        {
            get { return this.isNumberParameter; }
            // Width changes are relative to the current widths and a handler is added on every
            // call, so setting this again widens the value area another 30, narrows the unit area
            // another 20 and adds a second subscription.
            private set
            {
                this.isNumberParameter = value;

                this.numEdit.Visible = this.isNumberParameter;
                this.numEdit.UnitVisible = this.numEdit.Visible;

                this.tblEdit.Visible = !this.isNumberParameter;
                this.tblEdit.UnitVisible = this.tblEdit.Visible;

                this.lblRange.Visible = this.isNumberParameter;

                this.numEdit.ValueWidth += 30;
                this.tblEdit.ValueWidth += 30;

                this.numEdit.UnitWidth -= 20;
                this.tblEdit.UnitWidth -= 20;

                if (this.isNumberParameter)
                {
                    // The numeric editor reports through Leave, so a change is seen only when
                    // focus leaves the editor, not on each keystroke.
                    this.numEdit.Leave += new EventHandler(NumValueChanged);
                }
                else
                {
                    this.tblEdit.ValueChanged += new EventHandler(TableValueChanged);
                }
            }
        }

        public string ParameterName
        {
            get { return this.paramName; }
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

        public string Unit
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

                // Unit visibility follows the editor type, so only the active editor shows its
                // unit.
                this.numEdit.UnitVisible = this.isNumberParameter;
                this.tblEdit.UnitVisible = !this.numEdit.UnitVisible;
            }
        }

        /// <summary>
        /// Only the numeric editor receives the type; for list parameters the value is stored but
        /// not used by this control.
        /// </summary>
        public CalvaVik.SetupSystem.SS00020.DataType DataTypeCode
        {
            get { return this.dataTypeCode; }
            private set
            {
                this.dataTypeCode = value;

                if (this.isNumberParameter)
                {
                    this.numEdit.ValueDataType = this.dataTypeCode;
                }
            }
        }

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

        public ApplicationAddressInfoManager.AppAddrInfo ParameterInfo
        {
            get { return this.parameterInfo; }
            private set { this.parameterInfo = value; }
        }

        /// <summary>
        /// The setter adds the delegate to the active editor's InfoClicked event, so assigning
        /// again adds another handler and does not replace the first.
        /// </summary>
        public EventHandler InfoClicked
        {
            get { return this.infoClicked; }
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

        public decimal Value
        {
            get { return this.value; }
            // For list parameters without a row in Tag, the value is only cached and the editor is
            // left unchanged.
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
                        // Sign, byte length and decimal start come from the row, with the decimal
                        // start 0 when PointUnderLen is null. ConvertUtil.ToHex uses them to turn
                        // the decimal into the hex string the list editor holds.
                        bool signed = CommonUtil.IsDataTypeSigned(
                            ((DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.Tag).DataTypeCode);

                        byte length = Convert.ToByte(
                            ((DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.Tag).DataLen);

                        byte decimalStart = 0;
                        if (!((DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.Tag).IsPointUnderLenNull())
                        {
                            decimalStart = Convert.ToByte(
                                ((DSAmpInfo.TBL_500_SetupApplicationAddressRow)this.Tag).PointUnderLen);
                        }

                        this.tblEdit.Value = ConvertUtil.ToHex(
                            this.value,
                            length,
                            signed,
                            decimalStart);
                    }
                }
            }
        }

        /// <summary>
        /// Specify a value whether this parameter value is between lower limit and upper limit.
        /// </summary>
        public bool ValueError
        {
            // Reads the range flag of whichever editor is active.
            get
            {
                return (this.IsNumberParameter == true) ?
                    this.numEdit.ValueError : this.tblEdit.ValueError;
            }
        }

        /// <summary>
        /// Configures the control from a row; a null row only hides the control and leaves all
        /// other state unchanged.
        /// </summary>
        public void SetParameterInfo(AxisManager axis, DSAmpInfo.TBL_500_SetupApplicationAddressRow row)
        {
            if (row == null)
            {
                Visible = false;
                return;
            }

            Tag = row;

            // Data type code "10" selects the list editor; every other code selects the numeric
            // editor.
            IsNumberParameter = (row.DataTypeCode.Equals("10") == false);
            ParameterName = row.ParameterName;
            // The unit is shown in brackets, so "mm" becomes "[mm]", while "-" gives "[-]", which
            // is then cleared to an empty unit.
            Unit = "[" + row.Unit + "]";
            if (Unit.Equals("[-]"))
            {
                Unit = string.Empty;
            }

            if (IsNumberParameter == true)
            {
                // The label shows the raw limit strings from the row, so limits "0" and "100"
                // display as "(0 - 100)".
                lblRange.Text = "(" + row.LimitLower + " - " + row.LimitUpper + ")";
            }

            if (IsNumberParameter == true)
            {
                // Codes 02, 04, 08, 40 and 20 pass false to GetDataType and every other code
                // passes true; DataLen must be an integer string or int.Parse throws.
                switch (row.DataTypeCode)
                {
                    case "02":
                    case "04":
                    case "08":
                    case "40":
                    case "20":
                        {
                            DataTypeCode = DataTypeUtil.GetDataType(int.Parse(row.DataLen), false);
                        }
                        break;

                    default:
                        {
                            DataTypeCode = DataTypeUtil.GetDataType(int.Parse(row.DataLen), true);
                        }
                        break;
                }

                // Codes 80 and 81 take their decimal places from the axis's variable settings;
                // other codes use PointUnderLen, or 0 when it is null.
                switch (row.DataTypeCode)
                {
                    case "80":
                        {
                            DecimalPlaces = axis.VariableDecimalPlace1;
                        }
                        break;

                    case "81":
                        {
                            DecimalPlaces = axis.VariableDecimalPlace2;
                        }
                        break;

                    default:
                        {
                            DecimalPlaces =
                                 ((DSAmpInfo.TBL_500_SetupApplicationAddressRow)row).IsPointUnderLenNull() == false ?
                                        int.Parse(row.PointUnderLen) : 0;
                        }
                        break;
                }

                // These setters also pass the limits to the numeric editor as its minimum and
                // maximum.
                LimitLower = AxisUtils.ParseNumericDataTypeValue(row.LimitLower, row);
                LimitUpper = AxisUtils.ParseNumericDataTypeValue(row.LimitUpper, row);
            }
            else
            {
                // MasterCode must parse as a short. The pattern code is read from the first row of
                // the axis's TBL010Amp, so that table must not be empty.
                short masterCode = short.Parse(row.MasterCode);
                string sPatCode = axis.TBL010Amp[0][axis.TBL010Amp.PatternCodeColumn].ToString();

                DSTableItemManager setupItem = new DSTableItemManager(
                            sPatCode, axis.AmpId, ApplicationSettingsManager.Instance.DbLanguageCode);

                // The list items come from the pattern code, amp id, database language and master
                // code. Their name and value columns are bound as the display text and the stored
                // value.
                DSTableItemManager.ContextTableItemsDataTable dataTable = setupItem.GetContextTableItems(masterCode, null);

                this.tblEdit.ValueSourceDisplayMember = dataTable.NameColumn.ColumnName;
                this.tblEdit.ValueSourceValueMember = dataTable.ValueColumn.ColumnName;
                this.tblEdit.ValueSource = dataTable;
                // The designer creates the list editor as read-only; it becomes editable only
                // after a source has been bound.
                this.tblEdit.ReadOnly = false;
            }

            ParameterInfo = new ApplicationAddressInfoManager.AppAddrInfo(row);
            // Each call to this method adds another help handler to the editor.
            InfoClicked += delegate(object s, EventArgs a)
            {
                ShowParamHelp(axis, ParameterInfo);
            };

            Tag = row;
        }

        /// <summary>
        /// Validates an error whether a value over limit of parameter and show message.
        /// </summary>
        /// <returns>true if the value is out of range and the message was shown.</returns>
        public bool IsError()
        {
            // A hidden control, such as one given a null row, never reports an error.
            if (this.Visible == true)
            {
                if (this.ValueError == true)
                {
                    // Shows warning MSG_W311 with the parameter name, then tells the caller the
                    // value is out of range.
                    MessageManager.Show("MSG_W311", this.Text, new string[] { this.ParameterName });
                    return true;
                }
                return false;
            }

            return false;
        }

        private void ShowParamHelp(
            AxisManager         axis,
            ApplicationAddressInfoManager.AppAddrInfo addrInfo)
        {
            // Modal help dialog owned by this control and disposed when it closes; it shows the
            // standard value and range but hides the address.
            using (ParamHelpForm form = new ParamHelpForm())
            {
                form.PatternCode = axis.TBL010Amp[0][axis.TBL010Amp.PatternCodeColumn].ToString();
                form.AmpID = axis.AmpId;
                form.AmpModel = axis.AmpModel;
                form.MotorModel = axis.MotorModel;
                form.ParameterHelpInfo = new ApplicationAddressInfoManager.AppAddrHelpItem(addrInfo);
                form.ShowStandardValue = true;
                form.ShowAddress = false;
                form.ShowRange = true;
                form.ShowDialog(this);
            }
        }

        private void NumValueChanged(object sender, EventArgs e)
        {
            // Value's setter writes back to the numeric editor, so the copy is made only when the
            // values differ. ValueChanged is still raised on every Leave.
            if (this.Value != this.numEdit.Value)
            {
                this.Value = this.numEdit.Value;
            }

            if (this.valueChanged != null) { this.valueChanged(this, EventArgs.Empty); }
        }

        private void TableValueChanged(object sender, EventArgs e)
        {
            // The list editor's value is a hex string, as the Value setter writes it. When it is
            // null the stored value is kept, but ValueChanged is still raised.
            if (this.tblEdit.Value != null && this.Value != Convert.ToInt64(( string )tblEdit.Value, 16))
            {
                // The hex text is parsed in base 16, so "1F" gives 31.
                this.Value = Convert.ToInt64(( string )tblEdit.Value, 16);
            }

            if (this.valueChanged != null) { this.valueChanged(this, EventArgs.Empty); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both editors share the top row panel and the range label sits in the
        /// bottom row, with sizes and positions taken from resources. The list editor starts
        /// read-only with no source.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlParameterEdit));
            this.tblEdit = new CalvaVik.SetupSystem.SS00100.Control.TableParameterEdit();
            this.numEdit = new CalvaVik.SetupSystem.SS00100.Control.NumberParameterEdit();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTopRow = new System.Windows.Forms.Panel();
            this.pnlBottomRow = new System.Windows.Forms.Panel();
            this.lblRange = new System.Windows.Forms.Label();
            this.layoutPanel.SuspendLayout();
            this.pnlTopRow.SuspendLayout();
            this.pnlBottomRow.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblEdit
            // 
            this.tblEdit.AccessibleDescription = null;
            this.tblEdit.AccessibleName = null;
            resources.ApplyResources(this.tblEdit, "tblEdit");
            this.tblEdit.BackgroundImage = null;
            this.tblEdit.Font = null;
            this.tblEdit.InfoEnabled = true;
            this.tblEdit.InfoVisible = true;
            this.tblEdit.Name = "tblEdit";
            this.tblEdit.RangeVisible = false;
            this.tblEdit.ReadOnly = true;
            this.tblEdit.Value = null;
            this.tblEdit.ValueEnabled = true;
            this.tblEdit.ValueSource = null;
            this.tblEdit.ValueSourceDisplayMember = "";
            this.tblEdit.ValueSourceValueMember = "";
            // 
            // numEdit
            // 
            this.numEdit.AccessibleDescription = null;
            this.numEdit.AccessibleName = null;
            resources.ApplyResources(this.numEdit, "numEdit");
            this.numEdit.BackgroundImage = null;
            this.numEdit.Font = null;
            this.numEdit.InfoEnabled = true;
            this.numEdit.InfoVisible = true;
            this.numEdit.Name = "numEdit";
            this.numEdit.RangeVisible = false;
            this.numEdit.ValueEnabled = true;
            // 
            // layoutPanel
            // 
            this.layoutPanel.AccessibleDescription = null;
            this.layoutPanel.AccessibleName = null;
            resources.ApplyResources(this.layoutPanel, "layoutPanel");
            this.layoutPanel.BackgroundImage = null;
            this.layoutPanel.Controls.Add(this.pnlTopRow, 0, 0);
            this.layoutPanel.Controls.Add(this.pnlBottomRow, 0, 1);
            this.layoutPanel.Font = null;
            this.layoutPanel.Name = "layoutPanel";
            // 
            // pnlTopRow
            // 
            this.pnlTopRow.AccessibleDescription = null;
            this.pnlTopRow.AccessibleName = null;
            resources.ApplyResources(this.pnlTopRow, "pnlTopRow");
            this.pnlTopRow.BackgroundImage = null;
            this.pnlTopRow.Controls.Add(this.numEdit);
            this.pnlTopRow.Controls.Add(this.tblEdit);
            this.pnlTopRow.Font = null;
            this.pnlTopRow.Name = "pnlTopRow";
            // 
            // pnlBottomRow
            // 
            this.pnlBottomRow.AccessibleDescription = null;
            this.pnlBottomRow.AccessibleName = null;
            resources.ApplyResources(this.pnlBottomRow, "pnlBottomRow");
            this.pnlBottomRow.BackgroundImage = null;
            this.pnlBottomRow.Controls.Add(this.lblRange);
            this.pnlBottomRow.Font = null;
            this.pnlBottomRow.Name = "pnlBottomRow";
            // 
            // lblRange
            // 
            this.lblRange.AccessibleDescription = null;
            this.lblRange.AccessibleName = null;
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.AutoEllipsis = true;
            this.lblRange.Font = null;
            this.lblRange.Name = "lblRange";
            // 
            // CtrlParameterEdit
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.layoutPanel);
            this.Font = null;
            this.Name = "CtrlParameterEdit";
            this.layoutPanel.ResumeLayout(false);
            this.pnlTopRow.ResumeLayout(false);
            this.pnlBottomRow.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
