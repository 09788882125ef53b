/*
 * Edits one channel's settings as a panel holding an axis selector, a colour swatch and two child
 * editors, only one of which is meant to be shown at a time: a select editor built from table 400
 * and an address editor built from table 121. btnAddress.ImageIndex holds the mode, 0 for the
 * select editor and 1 for the address editor, and the Parameter getter and setter both pick the
 * child for that mode. Changes in either child, and mode toggles, are re-raised as
 * Channel_ParameterChanged with this control as sender. A new axis selection is raised as
 * Channel_AxisChanged with the old and new axis numbers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;

using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class CtrlAnalogSetting : UserControl, IParameterSettings, IChannelSettings
    {
        /// <summary>
        /// Zero-based channel this control edits; it is passed to the address child and carried in
        /// each axis-change event.
        /// </summary>
        private Channel channel;

        /// <summary>
        /// The axis table must hold string axis numbers in column 0 and the matching names in
        /// column 1, since the selection handler casts SelectedValue to string and reads column 1
        /// by row index.
        /// </summary>
        public CtrlAnalogSetting(Channel ch, DataTable tblAxisList,
                                 DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121DataType,
                                 DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tbl400,
                                 AxisManager axis)
        {
            InitializeComponent();
            channel = ch;
            // The label's resource text is used as a format string, and the channel is shown
            // one-based, so channel value 0 appears as 1.
            lblChannel.Text = string.Format(lblChannel.Text, ((int)channel) + 1);

            cmbAxisNo.Items.Clear();
            // Column 0 holds the axis number, used as both value and text; column 1 holds the name
            // shown in txtAxisNM. 値の列は DataSource より先に指定する（先に結び付けると選択変更のハンドラが行そのものを受け取る）
            cmbAxisNo.ValueMember = tblAxisList.Columns[0].ColumnName;
            cmbAxisNo.DisplayMember = cmbAxisNo.ValueMember;
            cmbAxisNo.DataSource = tblAxisList;
            // Binding to the table selects its first row; clearing it leaves no axis chosen until
            // Parameter is set or the control becomes enabled, and the selection handler resets
            // strOldAxisNo.
            cmbAxisNo.SelectedIndex = -1;

            // The mode logic below tests which child is the select editor instead of trusting its
            // index, but it needs exactly these two children in the panel, each implementing
            // IParameterSettings.
            CtrlAnalogSettingSelect ctrlAnalogSettingSelect = new CtrlAnalogSettingSelect(tbl400);
            ctrlAnalogSettingSelect.Channel_ParameterChanged += new EventHandler(Ctrl_Channel_ParameterChanged);
            pnlParameterInput.Controls.Add(ctrlAnalogSettingSelect);

            CtrlAnalogSettingAddress ctrlAnalogSettingAddress = new CtrlAnalogSettingAddress(channel, tbl121DataType, axis);
            ctrlAnalogSettingAddress.Channel_ParameterChanged += new EventHandler(Ctrl_Channel_ParameterChanged);
            pnlParameterInput.Controls.Add(ctrlAnalogSettingAddress);
        }

        // IParameterSettingsのIsPossible8Byteを継承
        bool IParameterSettings.IsPossible8Byte
        {
            // Both children get the flag, not just the shown one, so a later mode toggle still
            // honours it.
            set
            {
                ((IParameterSettings)pnlParameterInput.Controls[0]).IsPossible8Byte = value;
                ((IParameterSettings)pnlParameterInput.Controls[1]).IsPossible8Byte = value;
            }
        }

        // IParameterSettingsのParameterを継承
        ChannelParam IParameterSettings.Parameter
        {
            // Example: in select mode (ImageIndex 0) with the select editor at index 0, both sides
            // of the test are true and index 0 is read; in address mode the left side is false,
            // the sides differ, and index 1 is read.
            get
            {
                ChannelParam cp = new ChannelParam();
                // Reads the panel of the current mode (btnAddress.ImageIndex), since Visible reads
                // false while this control or a parent is hidden. AxisNo always comes from this
                // control and is null while no axis is selected.
                if ((btnAddress.ImageIndex != 1) == (pnlParameterInput.Controls[0] is CtrlAnalogSettingSelect))
                {
                    cp = ((IParameterSettings)pnlParameterInput.Controls[0]).Parameter;
                }
                else
                {
                    cp = ((IParameterSettings)pnlParameterInput.Controls[1]).Parameter;
                }
                cp.AxisNo = (string)cmbAxisNo.SelectedValue;
                return cp;
            }
            set
            {
                // A null AxisNo clears the selection, which resets strOldAxisNo through the
                // selection handler without raising Channel_AxisChanged.
                if (value.AxisNo == null)
                {
                    cmbAxisNo.SelectedIndex = -1;
                }
                else
                {
                    cmbAxisNo.SelectedValue = value.AxisNo;
                }

                // "FF" is the Value the address editor reports, so a parameter read in address
                // mode restores address mode. While btnAddress is hidden, select mode is always
                // chosen; while it is shown, Value must not be null or Equals throws.
                if (btnAddress.Visible && value.Value.Equals("FF"))
                {
                    this.btnAddress.ImageIndex = 1;
                    if (this.pnlParameterInput.Controls[0] is CtrlAnalogSettingSelect)
                    {
                        this.pnlParameterInput.Controls[0].Visible = false;
                        this.pnlParameterInput.Controls[1].Visible = true;
                    }
                    else
                    {
                        this.pnlParameterInput.Controls[0].Visible = true;
                        this.pnlParameterInput.Controls[1].Visible = false;
                    }
                }
                else
                {
                    this.btnAddress.ImageIndex = 0;
                    if (this.pnlParameterInput.Controls[0] is CtrlAnalogSettingSelect)
                    {
                        this.pnlParameterInput.Controls[0].Visible = true;
                        this.pnlParameterInput.Controls[1].Visible = false;
                    }
                    else
                    {
                        this.pnlParameterInput.Controls[0].Visible = false;
                        this.pnlParameterInput.Controls[1].Visible = true;
                    }
                }

                // 表示されている方(どちらか一方)を設定する
                if ((this.btnAddress.ImageIndex != 1) == (this.pnlParameterInput.Controls[0] is CtrlAnalogSettingSelect))
                {
                    ((IParameterSettings)pnlParameterInput.Controls[0]).Parameter = value;
                }
                else
                {
                    ((IParameterSettings)pnlParameterInput.Controls[1]).Parameter = value;
                }
            }
        }

        /// <summary>
        /// Each child gets the table it was built from, matched by type rather than by index; the
        /// axis table and the current axis selection are left as they are.
        /// </summary>
        public void ChangeDataTable(DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121,
                                    DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tbl400,
                                    AxisManager axis)
        {
            foreach (Control ctrl in pnlParameterInput.Controls)
            {
                if (ctrl is CtrlAnalogSettingAddress)
                {
                    ((CtrlAnalogSettingAddress)ctrl).ChangeDataTable(tbl121, axis);
                }
                else if (ctrl is CtrlAnalogSettingSelect)
                {
                    ((CtrlAnalogSettingSelect)ctrl).ChangeDataTable(tbl400);
                }
            }
        }

        /// <summary>
        /// Subscribers are held in explicit delegate fields so the handlers below can test for null
        /// and invoke them directly.
        /// </summary>
        private AxisChangedEventHandler axisChanged;
        public event AxisChangedEventHandler Channel_AxisChanged
        {
            add
            {
                axisChanged += value;
            }
            remove
            {
                axisChanged -= value;
            }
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
        /// Toggles the mode and swaps which child is visible. Listeners are notified because
        /// Parameter now reads from the other child, even though no value was edited.
        /// </summary>
        private void btnAddress_Click(object sender, EventArgs e)
        {
            if (btnAddress.ImageIndex == 0)
            {
                btnAddress.ImageIndex = 1;
                if (pnlParameterInput.Controls[0] is CtrlAnalogSettingSelect)
                {
                    pnlParameterInput.Controls[0].Visible = false;
                    pnlParameterInput.Controls[1].Visible = true;
                }
                else
                {
                    pnlParameterInput.Controls[0].Visible = true;
                    pnlParameterInput.Controls[1].Visible = false;
                }
            }
            else
            {
                btnAddress.ImageIndex = 0;
                if (pnlParameterInput.Controls[0] is CtrlAnalogSettingSelect)
                {
                    pnlParameterInput.Controls[0].Visible = true;
                    pnlParameterInput.Controls[1].Visible = false;
                }
                else
                {
                    pnlParameterInput.Controls[0].Visible = false;
                    pnlParameterInput.Controls[1].Visible = true;
                }
            }
            // リスナーへの変更通達
            if (parameterChanged != null)
            {
                parameterChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// The sender is the swatch label. The dialog opens on its current colour, and only OK
        /// writes the new colour, which ChannelColor then reports.
        /// </summary>
        private void lblColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = ((Control)sender).BackColor;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ((Control)sender).BackColor = dlg.Color;
                }
            }
        }

        /// <summary>
        /// Last axis number reported through Channel_AxisChanged, or empty while none is selected;
        /// it becomes the old value in the next event.
        /// </summary>
        private string strOldAxisNo = "";
        private void cmbAxisNo_SelectedValueChanged(object sender, EventArgs e)
        {
            // Clearing the selection only forgets the last axis, so choosing that same axis again
            // afterwards raises the event again; txtAxisNM keeps its old text.
            if (cmbAxisNo.SelectedIndex < 0)
            {
                strOldAxisNo = "";
                return;
            }

            string selectAxisNo = (string)cmbAxisNo.SelectedValue;

            // 以前と同じならイベントを発生しない
            if (strOldAxisNo.Equals(selectAxisNo))
            {
                return;
            }

            // The name comes from column 1 of the bound table's row at the combo's index, so the
            // list order must match the row order.
            txtAxisNM.Text = ((DataTable)cmbAxisNo.DataSource).Rows[cmbAxisNo.SelectedIndex][1].ToString();

            //  リスナーへの変更通達
            if (axisChanged != null)
            {
                // Raised before strOldAxisNo is updated, so listeners receive the previous axis,
                // which is empty on the first selection.
                axisChanged(this, new AxisChangedEventArgs(strOldAxisNo, selectAxisNo, channel));
            }

            strOldAxisNo = selectAxisNo;

        }

        /// <summary>
        /// Re-raises a child's change with this control as sender, so listeners never see the child
        /// editors themselves.
        /// </summary>
        private void Ctrl_Channel_ParameterChanged(object sender, EventArgs e)
        {
            // リスナーへの変更通達
            if (parameterChanged != null)
            {
                parameterChanged(this, new EventArgs());
            }
        }

        #region IChannelSettings メンバ

        Channel IChannelSettings.CH
        {
            get { return channel; }
        }

        Color IChannelSettings.ChannelColor
        {
            get
            {
                return lblColor.BackColor;
            }
            set
            {
                lblColor.BackColor = value;
            }
        }

        bool IChannelSettings.IsMaintenace
        {
            set
            {
                // Showing the button allows the mode toggle and lets the Parameter setter restore
                // address mode from a "FF" value.
                btnAddress.Visible = value;
            }
        }

        bool IChannelSettings.IsTriggerCH
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        bool IChannelSettings.IsTriggerEnabled
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Once enabled with axes available and none selected, the first axis is chosen, which
            // raises Channel_AxisChanged through the selection handler.
            if (this.Enabled && (cmbAxisNo.Items.Count > 0) && (cmbAxisNo.SelectedIndex < 0))
            {
                cmbAxisNo.SelectedIndex = 0;
            }
        }

        #endregion
    }
}
