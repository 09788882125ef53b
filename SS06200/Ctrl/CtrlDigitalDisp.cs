/*
 * Shows one trace channel as a row with its axis number and name, parameter name, a measured
 * value, a visibility check box and a colour swatch. Changed_Parameter fills the row from three
 * shared trace tables, and it must run after CH has been set. The check box writes its state back
 * to the channel table and raises Channel_VisibledChanged. Colour picked in the swatch's dialog
 * goes through ChannelColor, which raises ChannelColorChanged only on a real change. Clone builds
 * a copy in Print mode that uses the same tables.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class CtrlDigitalDisp : UserControl, ITraceMeasure, ICloneable
    {
        public event EventHandler<ChannelDisplaydArgs> Channel_VisibledChanged;
        public event EventHandler ChannelColorChanged;

        // Field
        private Channel channel;

        /// <summary>
        /// The three tables are held by reference, so this control and its clones read and write
        /// the same rows.
        /// </summary>
        private DSTraceInfo.AxisInfoDataTable tblAxisInfo = null;
        private DSTraceInfo.ChannelSelectDataTable tblCHSel = null;
        private DSTraceInfo.ChannelInfoDataTable tblCHInfo = null;

        #region Constractor
        internal CtrlDigitalDisp(DSTraceInfo.AxisInfoDataTable axisInfoTable, DSTraceInfo.ChannelSelectDataTable chSelectTable, DSTraceInfo.ChannelInfoDataTable chInfoTable)
        {
            InitializeComponent();
            this.tblAxisInfo = axisInfoTable;
            this.tblCHSel = chSelectTable;
            this.tblCHInfo = chInfoTable;

            this.lblColor.Click += new EventHandler(lblColor_Click);
        }

        #endregion

        #region Property
        /// <summary>
        /// Write-only: None hides the value title and the value box, and every other value shows
        /// both.
        /// </summary>
        internal ControlDispType CtrlType
        {
            set
            {
                this.lblValueTitle.Visible = (value != ControlDispType.None);
                this.txtValue.Visible = (value != ControlDispType.None);
            }
        }

        /// <summary>
        /// Setting a different value fires chkEffective_CheckedChanged, which updates the channel
        /// table and raises Channel_VisibledChanged.
        /// </summary>
        internal bool ScrollChannelEffectived
        {
            get { return chkEffective.Checked; }
            set { chkEffective.Checked = value; }
        }
        /// <summary>
        /// Setting the colour already shown does nothing; only a change updates the swatch and
        /// raises ChannelColorChanged.
        /// </summary>
        public Color ChannelColor
        {
            get { return lblColor.BackColor; }
            set { if (lblColor.BackColor.Equals(value) == false) { lblColor.BackColor = value; if (ChannelColorChanged != null) { ChannelColorChanged(this, new EventArgs()); } } }
        }
        #endregion

        #region Method
        public object Clone()
        {
            CtrlDigitalDisp ctrl = new CtrlDigitalDisp(this.tblAxisInfo, this.tblCHSel, this.tblCHInfo);
            ctrl.Dock = this.Dock;
            // CH is set before Changed_Parameter because its lookups use the channel.
            // ScrollChannelEffectived is applied afterwards, so the source's check state overrides
            // the one loaded from the table.
            ctrl.CH = this.channel;
            ctrl.ChannelColor = this.ChannelColor;
            ctrl.Changed_Parameter();
            ctrl.ScrollChannelEffectived = ScrollChannelEffectived;
            // Print is not None, so the clone always shows the value title and the value box.
            ctrl.CtrlType = ControlDispType.Print;

            return ctrl;
        }
        #endregion

        #region ITraceMeasure メンバ

        public Channel CH
        {
            get
            {
                return this.channel;
            }
            set
            {
                this.channel = value;
                // The label text is used as a format string and filled with the channel's integer
                // value minus 127, so a channel whose value is 130 shows 3.
                this.lblScrollChannel.Text = String.Format(lblScrollChannel.Text, (Int32)channel - 127);
            }
        }

        public object Value1
        {
            get
            {
                return txtValue.Text;
            }
            set
            {
                // Null clears the box. Any other value must be a boxed decimal, because the cast
                // throws for other types. The getter returns the box text as a string, not a
                // decimal.
                if (value == null)
                {
                    txtValue.Text = String.Empty;
                }
                else
                {
                    txtValue.Text = ((decimal)value).ToString();
                }
            }
        }

        public object Value2
        {
            get
            {
                return null;
            }
            set
            { }
        }

        internal void Changed_Parameter()
        {
            // The select row decides everything below: a null Value means no item is assigned to
            // this channel.
            DSTraceInfo.ChannelSelectRow tableSel = this.tblCHSel.SelectChannelSelectRow(channel);

            // Enable チャンネル選択無の場合は使用不可とする。
            this.Enabled = (tableSel.IsValueNull() == false);

            if (tableSel.IsValueNull())
            {
                // アイテム無しの場合はクリア
                this.txtAxisNo.Text = String.Empty;
                this.txtAxisNM.Text = String.Empty;
                // When the box was checked, clearing it fires chkEffective_CheckedChanged, so the
                // channel table's ChannelVisible is set to false as well.
                this.chkEffective.Checked = false;
                this.txtParameter.Text = String.Empty;
                this.txtValue.Text = String.Empty;
            }
            else
            {
                // The axis row is looked up by the axis number stored in the select row.
                DSTraceInfo.AxisInfoRow tableAxis = this.tblAxisInfo.SelectAxisInfoRow(tableSel.AxisNo);

                this.txtAxisNo.Text = tableAxis.AxisNo;
                this.txtAxisNM.Text = tableAxis.AxisNM;

                DSTraceInfo.ChannelInfoRow tableCh = this.tblCHInfo.SelectChannelInfoRow(this.channel);
                // When the state changes, this assignment also fires the check-box handler, which
                // writes the same value back and raises Channel_VisibledChanged.
                this.chkEffective.Checked = tableCh.ChannelVisible;

                this.txtParameter.Text = tableSel.NM_Value;
                // The measured value is cleared in both branches, and only Value1 fills it again.
                this.txtValue.Text = String.Empty;
            }
        }
        #endregion

        #region Events

        private void chkEffective_CheckedChanged(object sender, EventArgs e)
        {
            // ChannelVisible in the shared table is brought in step with the check box before
            // listeners are told.
            DSTraceInfo.ChannelInfoRow tableCh = this.tblCHInfo.SelectChannelInfoRow(this.channel);
            tableCh.ChannelVisible = chkEffective.Checked;

            if (this.Channel_VisibledChanged != null)
            {
                this.Channel_VisibledChanged(this, new ChannelDisplaydArgs(channel, chkEffective.Checked));
            }
        }

        void lblColor_Click(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            using (ColorDialog cd = new ColorDialog())
            {
                cd.AnyColor = true;
                cd.Color = ctrl.BackColor;
                DialogResult dr = cd.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    // Going through ChannelColor means Cancel, or picking the colour already
                    // shown, raises no event.
                    this.ChannelColor = cd.Color;
                }
            }

        }

        #endregion
    }
}
