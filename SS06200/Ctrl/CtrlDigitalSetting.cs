/*
 * Edits one channel's settings: an axis chosen from a bound list, a colour swatch, and a parameter
 * entered through one of two child inputs stacked in one panel, a select control and an address
 * control. btnAddress's ImageIndex records which child is active, and the toggle shows that child
 * and hides the other. The Parameter property reads from and writes to the active child and adds
 * the chosen axis number. A change of axis selection raises Channel_AxisChanged with the previous
 * and new axis numbers, which strOldAxisNo tracks. ChangeDataTable passes replacement tables down
 * to each child.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS06200.Ctrl
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class CtrlDigitalSetting : UserControl, IParameterSettings, IChannelSettings
    {
        /// <summary>
        /// Raised only when the selected axis number differs from the last one reported.
        /// </summary>
        public event AxisChangedEventHandler Channel_AxisChanged;

        /// <summary>
        /// These are indexes into imgLst. Write is shown while the select input is active, and
        /// Select while the address input is active.
        /// </summary>
        private const int Image_Write = 0;
        private const int Image_Select = 1;

        /// <summary>
        /// Holds the last reported axis number; it starts empty, so the first non-empty selection
        /// counts as a change.
        /// </summary>
        private String strOldAxisNo = "";

        #region IChannelSetting メンバ
        /// <summary>
        /// Set only by the constructor; the interface exposes it read-only.
        /// </summary>
        private Channel channel;

        Channel IChannelSettings.CH
        {
            get { return this.channel; }
        }

        /// <summary>
        /// Reads and writes the swatch's back colour directly, the same property the colour dialog
        /// updates, and raises no event.
        /// </summary>
        Color IChannelSettings.ChannelColor
        {
            get { return lblColor.BackColor; }
            set { lblColor.BackColor = value; }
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
        #endregion

        #region Constructor
        internal CtrlDigitalSetting(Channel ch, DataTable tblAxisList, DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblChannel, DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblBit, AxisManager axis)
        {
            InitializeComponent();

            channel = ch;
            // The label text is a format string filled with the channel's integer value minus 127,
            // so a value of 130 shows 3.
            lblScrollChannel.Text = String.Format(lblScrollChannel.Text, (Int32)channel - 127);

            this.cmbAxisNo.Items.Clear();
            // The first column of tblAxisList serves as both value and display text. The
            // axis-change handler reads the name from the second column, so the table needs at
            // least two columns, and the first column must hold strings because SelectedValue is
            // cast to String.
            this.cmbAxisNo.ValueMember = tblAxisList.Columns[0].ColumnName;
            this.cmbAxisNo.DisplayMember = this.cmbAxisNo.ValueMember;
            this.cmbAxisNo.DataSource = tblAxisList;

            // The select input is added first and the address input second. The rest of the code
            // uses Controls[0] and Controls[1] and tests the type at index 0 instead of trusting
            // this order.
            CtrlDigitalSettingSelect ctrlSelect = new CtrlDigitalSettingSelect(tblChannel);
            this.pnlParameterInput.Controls.Add(ctrlSelect);

            CtrlDigitalSettingAddress ctrlAddress = new CtrlDigitalSettingAddress(tblBit, axis);
            this.pnlParameterInput.Controls.Add(ctrlAddress);
        }
        #endregion

        public void ChangeDataTable(DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblEXT121Bit, DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblEXT121Parameter, AxisManager axis)
        {
            // Each child gets only the table it uses: the address input gets the bit table and the
            // axis manager, and the select input gets the parameter table. Any other child is
            // skipped.
            foreach (Control ctrl in this.pnlParameterInput.Controls)
            {
                if (ctrl is CtrlDigitalSettingAddress)
                {
                    ((CtrlDigitalSettingAddress)ctrl).ChangeDataTable(tblEXT121Bit, axis);
                }
                else if (ctrl is CtrlDigitalSettingSelect)
                {
                    ((CtrlDigitalSettingSelect)ctrl).ChangeDataTable(tblEXT121Parameter);
                }
            }
        }

        #region Events

        /// <summary>
        /// [Address]ボタンクリック時イベント処理
        /// </summary>
        private void btnAddress_Click(object sender, EventArgs e)
        {
            // A click flips between the two inputs. From Write it switches to Select and shows the
            // address input; from Select it goes back to Write and shows the select input. The
            // type test at index 0 maps that choice to the right child.
            if( this.btnAddress.ImageIndex == Image_Write )
            {
                this.btnAddress.ImageIndex = Image_Select;

                if (this.pnlParameterInput.Controls[0] is CtrlDigitalSettingSelect)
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
                this.btnAddress.ImageIndex = Image_Write;

                if (this.pnlParameterInput.Controls[0] is CtrlDigitalSettingSelect)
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
        }

        private void lblColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                // The dialog starts from the current swatch colour, and only OK changes it.
                cd.Color = ((Control)sender).BackColor;
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    ((Control)sender).BackColor = cd.Color;
                }
            }
        }

        private void cmbAxisNo_SelectedValueChanged(object sender, EventArgs e)
        {
            // A cleared selection (index -1) returns early and leaves strOldAxisNo unchanged, so
            // selecting that same axis again later raises nothing.
            if (this.cmbAxisNo.SelectedIndex < 0)
            {
                return;
            }

            String strNewAxisNo;
            DataTable dt;

            strNewAxisNo = (String)this.cmbAxisNo.SelectedValue;
            // Selecting the axis number already reported is ignored, including when the Parameter
            // setter assigns the same AxisNo.
            if (this.strOldAxisNo.Equals(strNewAxisNo))
            {
                return;
            }

            dt = (DataTable)this.cmbAxisNo.DataSource;
            // The name comes from the second column of the bound table's row at SelectedIndex.
            this.txtAxisNM.Text = dt.Rows[this.cmbAxisNo.SelectedIndex][1].ToString();

            if (this.Channel_AxisChanged != null)
            {
                // Handlers receive the old number before it is replaced; on the first selection
                // that is the empty string, followed by the new number.
                this.Channel_AxisChanged(this, new AxisChangedEventArgs(this.strOldAxisNo, strNewAxisNo, this.channel));
            }
            this.strOldAxisNo = strNewAxisNo;
        }

        #endregion

        bool IParameterSettings.IsPossible8Byte { set { } }
        ChannelParam IParameterSettings.Parameter
        {
            get
            {
                ChannelParam prm;

                // This placeholder is always replaced by the active child's ChannelParam before
                // AxisNo is set on it.
                prm = new ChannelParam();
                // The button's ImageIndex decides the active input, since Visible reads false
                // while this control or any parent is hidden.
                if ((this.btnAddress.ImageIndex != Image_Select) == (this.pnlParameterInput.Controls[0] is CtrlDigitalSettingSelect))
                {
                    prm = ((IParameterSettings)this.pnlParameterInput.Controls[0]).Parameter;
                }
                else
                {
                    prm = ((IParameterSettings)this.pnlParameterInput.Controls[1]).Parameter;
                }
                // AxisNo always comes from the combo box and overrides whatever the child
                // returned. With no selection, SelectedValue is null, and so is AxisNo.
                prm.AxisNo = (String)this.cmbAxisNo.SelectedValue;

                return prm;
            }
            set
            {
                // Selecting the axis first can raise Channel_AxisChanged through
                // cmbAxisNo_SelectedValueChanged. A null AxisNo clears the selection and raises no
                // event.
                if (value.AxisNo == null)
                {
                    this.cmbAxisNo.SelectedIndex = -1;
                }
                else
                {
                    this.cmbAxisNo.SelectedValue = value.AxisNo;
                }

                // The value FF selects the address input, but only while btnAddress is visible.
                // Every other value, or a hidden button, selects the select input. Both branches
                // set ImageIndex and visibility the same way btnAddress_Click does.
                if (this.btnAddress.Visible == true && value.Value.Equals("FF"))
                {
                    this.btnAddress.ImageIndex = Image_Select;

                    if (this.pnlParameterInput.Controls[0] is CtrlDigitalSettingSelect)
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
                    this.btnAddress.ImageIndex = Image_Write;

                    if (this.pnlParameterInput.Controls[0] is CtrlDigitalSettingSelect)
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

                // This is the same test as the getter's: the value goes only to the child just
                // made active, after its visibility has been set.
                if ((this.btnAddress.ImageIndex != Image_Select) == (this.pnlParameterInput.Controls[0] is CtrlDigitalSettingSelect))
                {
                    ((IParameterSettings)this.pnlParameterInput.Controls[0]).Parameter = value;
                }
                else
                {
                    ((IParameterSettings)this.pnlParameterInput.Controls[1]).Parameter = value;
                }
            }
        }

        bool IChannelSettings.IsMaintenace
        {
            set
            {
                // Button visibility also gates the FF branch of the Parameter setter, so when this
                // is set to false the select input is always used.
                this.btnAddress.Visible = value;
            }
        }
    }
}
