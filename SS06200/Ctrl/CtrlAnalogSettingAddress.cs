/*
 * Edits a channel parameter given by memory address, using a hex address box, a data type list
 * bound to table 121 and a count of digits after the point. The data type list is rebuilt from a
 * fresh DataView whenever the table or the 8-byte flag changes, and the inputs are reset
 * afterwards. Edits to the data type or the digit count raise Channel_ParameterChanged. The search
 * button fills the address and data type from a dialog kept per axis.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00020;  // Ext***系のコントロール、拡張入力系のコントロールのDLL
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;

using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS01030;

namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class CtrlAnalogSettingAddress : UserControl, IParameterSettings
    {
        DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblExt121;
        private Channel channel;
        /// <summary>
        /// Supplies the per-axis object store where the search dialog is cached.
        /// </summary>
        private AxisManager _axis;

        internal CtrlAnalogSettingAddress(Channel ch,
                                          DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121,
                                          AxisManager axis)
            : base()
        {
            InitializeComponent();
            channel = ch;
            ChangeDataTable(tbl121, axis);
        }

        public void ChangeDataTable(DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121,
                                    AxisManager axis)
        {
            // Init_CmbItemDataType reads this table, so it must be stored before the list is
            // rebuilt.
            tblExt121 = tbl121;

            Init_CmbItemDataType();

            InitInputValues();

            _axis = axis;
        }

        private EventHandler parameterChanged;
        public event EventHandler Channel_ParameterChanged
        {
            add
            {
                parameterChanged += value;
            }
            remove
            {
                parameterChanged -= value;
            }
        }

        /// <summary>
        /// Starts true, so the first list built holds every row of table 121.
        /// </summary>
        private bool isPossible8Byte = true;

        // IParameterSettingsのIsPossible8Byteを継承
        bool IParameterSettings.IsPossible8Byte
        {
            set
            {
                // An unchanged flag returns early, keeping the current list and selection.
                if (this.isPossible8Byte == value)
                {
                    return;
                }
                this.isPossible8Byte = value;
                Init_CmbItemDataType();

                cmbDataType.Clear();
                // Index 3 is the default type whenever the list has more than three entries;
                // otherwise the selection is left as the rebind set it.
                if (this.cmbDataType.Items.Count > 3)
                {
                    this.cmbDataType.SelectedIndex = 3;
                }
            }
        }

        // IParameterSettingsのParameterを継承
        ChannelParam IParameterSettings.Parameter
        {
            get
            {
                ChannelParam cp = new ChannelParam();
                cp.InitValues();
                // With an unknown data type the result carries only HasUnknown on top of the
                // InitValues defaults, without the "FF" marker.
                cp.HasUnknown = this.cmbDataType.IsError;
                if (cp.HasUnknown)
                {
                    return cp;
                }
                // The "FF" marker tells CtrlAnalogSetting's Parameter setter to restore address
                // mode.
                cp.Value = "FF";
                cp.Address = this.txtAddress.Text.Trim();
                // The cast needs the value column to hold strings.
                cp.DataType = (string)cmbDataType.SelectedValue;
                cp.PointUnderLen = (int)numUnderPointLen.Value;
                return cp;
            }
            set
            {
                // Editing the address raises no change event here, while changing the list or the
                // digits does through the handlers below. The digit count must lie within the
                // NumericUpDown range, or assigning it throws.
                txtAddress.Text = value.Address;
                cmbDataType.SelectedValue = value.DataType;
                numUnderPointLen.Value = value.PointUnderLen;
            }
        }

        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // リスナーへの変更通達
            if (parameterChanged != null)
            {
                parameterChanged(this, new EventArgs());
            }
        }

        private void numUnderPointLen_ValueChanged(object sender, EventArgs e)
        {
            if (parameterChanged != null)
            {
                parameterChanged(this, new EventArgs());
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FrmAddressSearch dlg = null;
            // One dialog per axis is kept in AxisObject under "TraceRamMap" and reused, so its
            // state carries over between searches on the same axis.
            if (_axis.AxisObject.ContainsKey("TraceRamMap"))
            {
                dlg = (FrmAddressSearch)_axis.AxisObject["TraceRamMap"];
            }
            else
            {
                dlg = new FrmAddressSearch();
                _axis.AxisObject["TraceRamMap"] = dlg;
            }
            dlg.StartPosition = FormStartPosition.CenterParent;
            // Cancel, or closing without choosing an address, leaves the inputs unchanged.
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            if (!dlg.IsSelectedAddress)
            {
                return;
            }

            this.txtAddress.Text = dlg.Addr;
            // Maps the chosen data length in bytes to a two-digit hex type code: 1 gives "00", 2
            // gives "02", 4 gives "04", 8 gives "06" (or "04" when 8-byte types are disallowed),
            // and any other length gives "00".
            switch (dlg.DataLen)
            {
                case 0x01:
                    this.cmbDataType.SelectedValue = ((byte)0x00).ToString("X2");
                    break;
                case 0x02:
                    this.cmbDataType.SelectedValue = ((byte)0x02).ToString("X2");
                    break;
                case 0x04:
                    this.cmbDataType.SelectedValue = ((byte)0x04).ToString("X2");
                    break;
                case 0x08:
                    if (isPossible8Byte)
                    {
                        this.cmbDataType.SelectedValue = ((byte)0x06).ToString("X2");
                    }
                    else
                    {
                        this.cmbDataType.SelectedValue = ((byte)0x04).ToString("X2");
                    }
                    break;
                default:
                    this.cmbDataType.SelectedValue = ((byte)0x00).ToString("X2");
                    break;
            }
        }

        private void Init_CmbItemDataType()
        {
            DataView dv = new DataView(tblExt121);

            if (!isPossible8Byte)
            {
                // 8バイトのデータ型（BytesLength の 07, 08, 0A）を除く
                dv.RowFilter = tblExt121.TableValueColumn.ColumnName + " NOT IN ('" + BytesLength.Byte8_OffSign.ToHex() + "', '"
                    + BytesLength.Byte8_OnSign.ToHex() + "', '" + BytesLength.Byte8_Double.ToHex() + "')";
            }
            // Unbinding first lets the display and value columns be set before the new view is
            // bound.
            this.cmbDataType.DataSource = null;

            this.cmbDataType.DisplayMember = tblExt121.TableValueNameStringColumn.ColumnName;
            this.cmbDataType.ValueMember = tblExt121.TableValueColumn.ColumnName;

            this.cmbDataType.DataSource = dv;
        }

        /// <summary>
        /// 入力部品の初期化
        /// </summary>
        private void InitInputValues()
        {
            txtAddress.Text = string.Empty;
            if (cmbDataType.DataSource != null)
            {
                var dv = cmbDataType.DataSource as DataView;
                if (dv != null)
                {
                    int cnt = dv.Count;
                    // With more than three rows the fourth is selected, for example five rows give
                    // index 3; with three or fewer the selection stays where binding put it.
                    if (cnt > 3)
                    {
                        this.cmbDataType.SelectedIndex = 3;
                    }
                }
            }
            // The digit count goes back to the lowest value the control allows.
            numUnderPointLen.Value = numUnderPointLen.Minimum;
        }
    }
}
