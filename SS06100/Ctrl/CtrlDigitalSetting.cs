/*
 * Provides the WinForms controls for one digital trace channel: a settings row, its two parameter
 * editors, and a value display. CtrlDigitalSetting holds the colour swatch, the trigger radio
 * button and a panel in which either CtrlDigitalSettingSelect (pick a parameter from a list) or
 * CtrlDigitalSettingAddress (type a hex address and a data width) is visible. Its Parameter get
 * and set are passed on to whichever of the two is visible. A Value of "FF" means address mode,
 * and btnAddress.ImageIndex records which mode is showing. The two editors are created in the Load
 * handler, so Parameter works only after Load. CtrlDigitalValue shows a single measured value,
 * keeps it in objVal1 while the control is disabled, and redraws it when the control is enabled
 * again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01030;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06100.Ctrl
{
    /// <summary>
    /// One settings row for a digital channel, serving both IParameterSettings and
    /// IChannelSettings; the channel is fixed by the constructor and cannot be changed through the
    /// interface.
    /// </summary>
    [ToolboxItem(false)]
    internal class CtrlDigitalSetting : UserControl, IParameterSettings, IChannelSettings
    {
        #region Delegate

        /// <summary>
        /// Raised with this row as sender each time its trigger radio button becomes checked,
        /// whether by a click or by setting IsTriggerCH to true.
        /// </summary>
        public event EventHandler Channel_TriggerChanged;
        #endregion Delegate

        /// <summary>
        /// Digital channels ignore this setting.
        /// </summary>
        bool IParameterSettings.IsPossible8Byte { set { } }

        ChannelParam IParameterSettings.Parameter
        {
            get
            {
                // This reads whichever child is visible. Both children are only added in Load, so
                // Parameter must not be used before Load runs.
                if (pnlParameterInput.Controls[0].Visible)
                { return (pnlParameterInput.Controls[0] as IParameterSettings).Parameter; }
                // Only two children exist, so when Controls[0] is hidden the visible editor is
                // taken to be Controls[1].
                return (pnlParameterInput.Controls[1] as IParameterSettings).Parameter;
            }
            // Example: the list editor is Controls[0], btnAddress is visible and the incoming
            // Value is "FF". ImageIndex becomes 1, Controls[1] is shown, and the test (true ==
            // false) is false, so the value goes to Controls[1], the address editor.
            set
            {
                // A Value of "FF" marks an address-mode parameter, the marker
                // CtrlDigitalSettingAddress writes. It only selects address mode while btnAddress
                // is visible (maintenance mode). Otherwise the parameter list is shown.
                if (btnAddress.Visible && value.Value.Equals("FF"))
                {
                    // ImageIndex 1 shows the image keyed "Select.ico" and index 0 the one keyed
                    // "Write.ico", so the button's icon also shows which mode is active.
                    btnAddress.ImageIndex = 1;
                    // The child is picked by type rather than by position, so the toggle works
                    // whichever order the two children sit in the panel.
                    if (pnlParameterInput.Controls[0] is CtrlDigitalSettingSelect)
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
                    if (pnlParameterInput.Controls[0] is CtrlDigitalSettingSelect)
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
                // The value is handed on only after visibility is settled, so it always reaches
                // the child that will be read back by the getter.
                if ((pnlParameterInput.Controls[0] is CtrlDigitalSettingSelect) == (btnAddress.ImageIndex == 0))
                { (pnlParameterInput.Controls[0] as IParameterSettings).Parameter = value; }
                else
                { (pnlParameterInput.Controls[1] as IParameterSettings).Parameter = value; }
            }
        }

        Channel IChannelSettings.CH { get { return channel; } }

        /// <summary>
        /// The colour lives only in the swatch's BackColor, so a colour picked in the dialog is
        /// what this getter returns afterwards.
        /// </summary>
        Color IChannelSettings.ChannelColor
        {
            get { return lblColor.BackColor; }
            set { lblColor.BackColor = value; }
        }

        /// <summary>
        /// Setting this to true checks the radio button, which runs rdoTriggerCH_CheckedChanged and
        /// so raises Channel_TriggerChanged.
        /// </summary>
        bool IChannelSettings.IsTriggerCH
        {
            get { return rdoTriggerCH.Checked; }
            set { rdoTriggerCH.Checked = value; }
        }

        /// <summary>
        /// Only enables or disables the radio button; its checked state is kept.
        /// </summary>
        bool IChannelSettings.IsTriggerEnabled
        {
            get { return rdoTriggerCH.Enabled; }
            set { rdoTriggerCH.Enabled = value; }
        }

        /// <summary>
        /// Maintenance mode only shows or hides the address toggle; the current mode is not read
        /// back here.
        /// </summary>
        bool IChannelSettings.IsMaintenace { set { btnAddress.Visible = value; } }      // ¸ÞÀÎÅÐ½º ÇÑÁ¤.

        #region ---------- [³»ºÎº¯¼ö] ----------

        /// <summary>
        /// The label and colour arithmetic in this file treat 128 as the first digital channel.
        /// </summary>
        private Channel channel;

        /// <summary>
        /// Feeds the data-width list of CtrlDigitalSettingAddress.
        /// </summary>
        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblEXT121DataType;
        /// <summary>
        /// Feeds the parameter list of CtrlDigitalSettingSelect.
        /// </summary>
        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblEXT121Parameter;
        /// <summary>
        /// Passed on to CtrlDigitalSettingAddress, which keeps its shared search form on it.
        /// </summary>
        private AxisManager _axis;
        #endregion [³»ºÎº¯¼ö]

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.RadioButton rdoTriggerCH;
        private System.Windows.Forms.Panel pnlParameterInput;
        /// <summary>
        /// Supplies the two btnAddress icons, at index 0 and index 1.
        /// </summary>
        private System.Windows.Forms.ImageList imgLst;
        private System.Windows.Forms.Button btnAddress;

        /// <summary>
        /// The tables and the axis are only stored here; they are first used in the Load handler to
        /// build the two editors.
        /// </summary>
        internal CtrlDigitalSetting(
            Channel ch,
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121DataType,
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121Parameter,
            AxisManager axis)
        {
            this.InitializeComponent();

            this.channel = ch;
            // Channel values start at 128 for digital channels, so 128 shows as 1. Format replaces
            // the placeholder in the resource text, so formatting a second time would find no
            // placeholder.
            lblChannel.Text = string.Format(lblChannel.Text, (int)this.channel - 127);

            tblEXT121DataType = tbl121DataType;
            tblEXT121Parameter = tbl121Parameter;

            _axis = axis;
        }

        #region ---------- [Ä¿½ºÅÒ ÀÌº¥Æ®] ----------

        /// <summary>
        /// The list editor is added first, so it starts as Controls[0] and the address editor as
        /// Controls[1].
        /// </summary>
        private void CtrlDegitalSetting_Load(object sender, EventArgs e)
        {
            // Adding the controls here rather than in the constructor means Controls[0] and
            // Controls[1] do not exist until the control is first shown.
            pnlParameterInput.Controls.Add(new CtrlDigitalSettingSelect(tblEXT121Parameter));
            pnlParameterInput.Controls.Add(new CtrlDigitalSettingAddress(tblEXT121DataType, _axis));
        }

        /// <summary>
        /// Swaps the mode the same way the Parameter setter does. Example: with ImageIndex 0 and
        /// the list editor at Controls[0], ImageIndex becomes 1, the list is hidden and the address
        /// editor is shown.
        /// </summary>
        private void btnAddress_Click(object sender, EventArgs e)
        {
            // ImageIndex is the mode flag: 0 means the parameter list is shown, 1 means address
            // entry is shown. The Parameter setter keeps it in step.
            if (btnAddress.ImageIndex == 0)
            {
                btnAddress.ImageIndex = 1;
                if (pnlParameterInput.Controls[0] is CtrlDigitalSettingSelect)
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
                if (pnlParameterInput.Controls[0] is CtrlDigitalSettingSelect)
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
        }

        /// <summary>
        /// Radio buttons clear each other only inside one container, and each channel's button sits
        /// alone in its own row, so checking this one does not by itself clear another channel's
        /// button.
        /// </summary>
        private void rdoTriggerCH_CheckedChanged(object sender, EventArgs e)
        {
            // This fires only on becoming checked, so switching the trigger between channels
            // raises one event, from the newly chosen channel.
            if (rdoTriggerCH.Checked && Channel_TriggerChanged != null) { Channel_TriggerChanged(this, new EventArgs()); }
        }
        #endregion [Ä¿½ºÅÒ ÀÌº¥Æ®]

        #region ---------- [»ö»ó¼³Á¤ ÀÌº¥Æ®] ----------

        /// <summary>
        /// Works for any Label that raises the event; cancelling the dialog leaves the colour as it
        /// was, and the using block disposes the dialog either way.
        /// </summary>
        private void lblColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = (sender as Label).BackColor;
                if (cd.ShowDialog() == DialogResult.OK)
                { (sender as Label).BackColor = cd.Color; }
            }
        }
        #endregion [»ö»ó¼³Á¤ ÀÌº¥Æ®]

        /// <summary>
        /// components holds only the image list; the controls on this row are disposed by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The format text of lblChannel, including the placeholder the constructor fills in, comes
        /// from the resources applied here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDigitalSetting));
            this.lblChannel = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.rdoTriggerCH = new System.Windows.Forms.RadioButton();
            this.pnlParameterInput = new System.Windows.Forms.Panel();
            this.imgLst = new System.Windows.Forms.ImageList(this.components);
            this.btnAddress = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblChannel.AccessibleDescription = null;
            this.lblChannel.AccessibleName = null;
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.Font = null;
            this.lblChannel.ForeColor = System.Drawing.Color.Black;
            this.lblChannel.Name = "lblChannel";
            this.lblColor.AccessibleDescription = null;
            this.lblColor.AccessibleName = null;
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.BackColor = System.Drawing.Color.Red;
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColor.Font = null;
            this.lblColor.Name = "lblColor";
            this.lblColor.Click += new System.EventHandler(this.lblColor_Click);
            this.rdoTriggerCH.AccessibleDescription = null;
            this.rdoTriggerCH.AccessibleName = null;
            resources.ApplyResources(this.rdoTriggerCH, "rdoTriggerCH");
            this.rdoTriggerCH.BackgroundImage = null;
            this.rdoTriggerCH.Font = null;
            this.rdoTriggerCH.Name = "rdoTriggerCH";
            this.rdoTriggerCH.TabStop = true;
            this.rdoTriggerCH.UseVisualStyleBackColor = true;
            this.rdoTriggerCH.CheckedChanged += new System.EventHandler(this.rdoTriggerCH_CheckedChanged);
            this.pnlParameterInput.AccessibleDescription = null;
            this.pnlParameterInput.AccessibleName = null;
            resources.ApplyResources(this.pnlParameterInput, "pnlParameterInput");
            this.pnlParameterInput.BackgroundImage = null;
            this.pnlParameterInput.Font = null;
            this.pnlParameterInput.Name = "pnlParameterInput";
            this.imgLst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLst.ImageStream")));
            this.imgLst.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLst.Images.SetKeyName(0, "Write.ico");
            this.imgLst.Images.SetKeyName(1, "Select.ico");
            this.btnAddress.AccessibleDescription = null;
            this.btnAddress.AccessibleName = null;
            resources.ApplyResources(this.btnAddress, "btnAddress");
            this.btnAddress.BackgroundImage = null;
            this.btnAddress.Font = null;
            this.btnAddress.ImageList = this.imgLst;
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.UseVisualStyleBackColor = true;
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnAddress);
            this.Controls.Add(this.pnlParameterInput);
            this.Controls.Add(this.rdoTriggerCH);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblChannel);
            this.Font = null;
            this.Name = "CtrlDigitalSetting";
            this.Load += new System.EventHandler(this.CtrlDegitalSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Address-mode editor: a hex address box limited to 00000000–FFFFFFFF and shown in upper case,
    /// plus a data-width list built from a table.
    /// </summary>
    [ToolboxItem(false)]
    internal class CtrlDigitalSettingAddress : UserControl, IParameterSettings
    {
        /// <summary>
        /// The 8-byte flag has no effect on this editor.
        /// </summary>
        bool IParameterSettings.IsPossible8Byte { set { } }

        ChannelParam IParameterSettings.Parameter
        {
            // Example: address text " 1A2B " with a valid width gives Value "FF", Address "1A2B"
            // and DataType set to that entry's val column.
            get
            {
                ChannelParam result = new ChannelParam();
                result.InitValues();
                // When the width cannot be resolved, only the InitValues defaults are returned,
                // with no Value, Address or DataType.
                result.HasUnknown = cmbBit.IsError;

                // ¾Ë¼ö¾øÀ½ 
                if (result.HasUnknown) { return result; }

                // This "FF" is the marker the parent's Parameter setter uses to switch back to
                // address mode when the setting is restored.
                result.Value = "FF";
                // Surrounding spaces are removed so they are not passed on as part of the address.
                result.Address = txtAddress.Text.Trim();
                // The as cast yields null rather than throwing when SelectedValue is not a string,
                // for instance when nothing is selected.
                result.DataType = cmbBit.SelectedValue as String;
                return result;
            }
            // Value is not read; only the address and the width are restored.
            set
            {
                txtAddress.Text = value.Address;
                cmbBit.SelectedValue = value.DataType;
            }
        }

        private AxisManager _axis;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Data.DataSet dsDigitalAddress;
        private System.Data.DataTable tblBit;
        private System.Data.DataColumn colVal;
        private System.Data.DataColumn colText;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ToolTip ttpDigitalAddress;
        /// <summary>
        /// Bound to tblBit, showing its text column and returning its val column; the Parameter
        /// getter reads its IsError flag.
        /// </summary>
        private ExtUnknownDropDownList cmbBit;
        private AddressTextbox txtAddress;

        /// <summary>
        /// The list is filled after InitializeComponent because tblBit is created there.
        /// </summary>
        internal CtrlDigitalSettingAddress(
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblEXT121,
            AxisManager axis)
        {
            InitializeComponent();

            Init_CmbItemBit(tblEXT121);

            _axis = axis;
        }

        #region ---------- [Ä¿½ºÅÒ ÀÌº¥Æ®] ----------
        /// <summary>
        /// Opens the address search form. When a selection is confirmed, the chosen address is
        /// copied in and the data width is reset.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            FrmAddressSearch form = null;
            // One search form is kept per axis under "TraceRamMap" and reused on every later
            // search. ShowDialog hides the form on close rather than disposing it.
            if (_axis.AxisObject.ContainsKey("TraceRamMap")) { form = _axis.AxisObject["TraceRamMap"] as FrmAddressSearch; }
            else
            {
                form = new FrmAddressSearch();
                // Kept under the axis so later clicks, from this control or any other using the
                // same axis, reopen the same form.
                _axis.AxisObject["TraceRamMap"] = form;
            }
            form.StartPosition = FormStartPosition.CenterParent;
            // Both Cancel and a close with nothing chosen leave the address and the width
            // unchanged.
            if (form.ShowDialog() == DialogResult.Cancel) return;

            if (!form.IsSelectedAddress) return;
            txtAddress.Text = form.Addr;
            // The data width resets to the first entry after each new address. This assumes the
            // width table has at least one row; SelectedIndex 0 on an empty list throws.
            cmbBit.SelectedIndex = 0;
        }
        #endregion [Ä¿½ºÅÒ ÀÌº¥Æ®]

        #region ---------- [³»ºÎÇÔ¼ö] ----------

        /// <summary>
        /// Each source row becomes one entry, in table order, with TableValue as its value and
        /// TableValueNameString as its text.
        /// </summary>
        private void Init_CmbItemBit(DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblEXT121)
        {
            // The table is cleared first so that a repeat call does not duplicate rows.
            tblBit.Clear();

            foreach (DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow dr in tblEXT121)
            {
                Add_Bit(dr.TableValue, dr.TableValueNameString);
            }
        }

        /// <summary>
        /// Adds one entry to tblBit, which the bound width list shows as soon as it is added.
        /// </summary>
        private void Add_Bit(String val, String text)
        {
            DataRow dr = tblBit.NewRow();
            dr[colVal] = val;
            dr[colText] = text;
            tblBit.Rows.Add(dr);
        }

        #endregion [³»ºÎÇÔ¼ö]

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-table DataSet whose val and text columns back the width list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDigitalSettingAddress));
            this.dsDigitalAddress = new System.Data.DataSet();
            this.tblBit = new System.Data.DataTable();
            this.colVal = new System.Data.DataColumn();
            this.colText = new System.Data.DataColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnSearch = new System.Windows.Forms.Button();
            this.ttpDigitalAddress = new System.Windows.Forms.ToolTip(this.components);
            this.cmbBit = new ExtUnknownDropDownList();
            this.txtAddress = new AddressTextbox();
            ((System.ComponentModel.ISupportInitialize)(this.dsDigitalAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBit)).BeginInit();
            this.SuspendLayout();
            this.dsDigitalAddress.DataSetName = "NewDataSet";
            this.dsDigitalAddress.Tables.AddRange(new System.Data.DataTable[] { this.tblBit });
            this.tblBit.Columns.AddRange(new System.Data.DataColumn[] { this.colVal, this.colText });
            this.tblBit.TableName = "tblBit";
            this.colVal.ColumnName = "val";
            this.colText.ColumnName = "text";
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Select.ico");
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.ttpDigitalAddress.SetToolTip(this.btnSearch, resources.GetString("btnSearch.ToolTip"));
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 表に直接つなぐ（Mono は DataSet からの「表名.列名」をたどらず、一覧が表の行にならない）
            this.cmbBit.DataSource = this.tblBit;
            this.cmbBit.DisplayMember = "text";
            resources.ApplyResources(this.cmbBit, "cmbBit");
            this.cmbBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBit.FormattingEnabled = true;
            this.cmbBit.IsError = false;
            this.cmbBit.Name = "cmbBit";
            this.cmbBit.ValueMember = "val";
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.IsSign = false;
            this.txtAddress.MaxValue = "FFFFFFFF";
            this.txtAddress.MinValue = "00000000";
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.TextEditMode = AddressTextbox.EditMode.Hex;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbBit);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtAddress);
            this.Name = "CtrlDigitalSettingAddress";
            ((System.ComponentModel.ISupportInitialize)(this.dsDigitalAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// List-mode editor: a drop-down of parameters whose selected value becomes the Value of the
    /// ChannelParam.
    /// </summary>
    [ToolboxItem(false)]
    internal class CtrlDigitalSettingSelect : UserControl, IParameterSettings
    {
        /// <summary>
        /// The 8-byte flag has no effect on this editor.
        /// </summary>
        bool IParameterSettings.IsPossible8Byte { set { } }

        ChannelParam IParameterSettings.Parameter
        {
            get
            {
                ChannelParam result = new ChannelParam();
                result.InitValues();
                result.HasUnknown = cmbParameter.IsError;

                // ¾Ë¼ö¾øÀ½ 
                if (result.HasUnknown) { return result; }
                // Only Value is filled; Address and DataType keep the InitValues defaults.
                result.Value = cmbParameter.SelectedValue as String;
                return result;
            }
            set
            {
                // An address-mode parameter ("FF") has no entry in the list, so the first entry is
                // selected instead.
                if (value.Value.Equals("FF")) { cmbParameter.SelectedIndex = 0; }
                else { cmbParameter.SelectedValue = value.Value; }
            }
        }

        private System.ComponentModel.IContainer components;
        private System.Data.DataSet dsDigitalSelect;
        private System.Data.DataTable tblParameter;
        private System.Data.DataColumn colVal;
        private System.Data.DataColumn colText;
        private ExtUnknownDropDownList cmbParameter;

        /// <summary>
        /// The list is filled after InitializeComponent because tblParameter is created there.
        /// </summary>
        internal CtrlDigitalSettingSelect(DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblEXT121)
        {
            InitializeComponent();

            Init_CmbItem(tblEXT121);
        }

        #region ---------- [³»ºÎÇÔ¼ö] ----------

        /// <summary>
        /// Clearing first means a repeat call replaces the entries instead of adding them twice.
        /// </summary>
        private void Init_CmbItem(DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblEXT121)
        {
            tblParameter.Clear();
            // BeginInit/EndInit bracket the fill so the bound combo box is updated once, not per
            // row.
            tblParameter.BeginInit();

            DataRow dr = null;
            foreach (DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow row in tblEXT121)
            {
                dr = tblParameter.NewRow();
                dr[colVal] = row.TableValue;
                // The text is the symbol, a colon and the name; the value stored is the raw table
                // value.
                dr[colText] = row.TableSymbol + ":" + row.TableValueNameString;
                tblParameter.Rows.Add(dr);
            }
            tblParameter.EndInit();
        }
        #endregion [³»ºÎÇÔ¼ö]

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-table DataSet whose val and text columns back the parameter list.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDigitalSettingSelect));
            this.dsDigitalSelect = new System.Data.DataSet();
            this.tblParameter = new System.Data.DataTable();
            this.colVal = new System.Data.DataColumn();
            this.colText = new System.Data.DataColumn();
            this.cmbParameter = new ExtUnknownDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.dsDigitalSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParameter)).BeginInit();
            this.SuspendLayout();
            this.dsDigitalSelect.DataSetName = "NewDataSet";
            this.dsDigitalSelect.Tables.AddRange(new System.Data.DataTable[] { this.tblParameter });
            this.tblParameter.Columns.AddRange(new System.Data.DataColumn[] { this.colVal, this.colText });
            this.tblParameter.TableName = "tblParameter";
            this.colVal.ColumnName = "val";
            this.colText.ColumnName = "text";
            // 表に直接つなぐ（Mono は DataSet からの「表名.列名」をたどらず、一覧が表の行にならない）
            this.cmbParameter.DataSource = this.tblParameter;
            this.cmbParameter.DisplayMember = "text";
            resources.ApplyResources(this.cmbParameter, "cmbParameter");
            this.cmbParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParameter.FormattingEnabled = true;
            this.cmbParameter.IsError = false;
            this.cmbParameter.Name = "cmbParameter";
            this.cmbParameter.ValueMember = "val";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbParameter);
            this.Name = "CtrlDigitalSettingSelect";
            ((System.ComponentModel.ISupportInitialize)(this.dsDigitalSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParameter)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Display for a digital channel, carrying one value where CtrlAnalogValue carries two.
    /// </summary>
    [ToolboxItem(false)]
    public class CtrlDigitalValue : UserControl, ITraceMeasure
    {
        private Channel channel;

        /// <summary> [1] -> Ã¤³Î 1æÎ?——</summary>
        private Object objVal1;

        /// <summary>
        /// Looked up by channel in Changed_Parameter to find the parameter name to show.
        /// </summary>
        private DSTraceInfo.ChannelSelectDataTable tblCHSel;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox txtParameter;

        private Boolean isChannelVisible = true;
        private Boolean isActiveVisible = true;

        /// <summary>
        /// Remembered while the control is disabled so OnEnabledChanged can apply it again.
        /// </summary>
        private Boolean isValue1Enabled = true;

        internal CtrlDigitalValue(DSTraceInfo.ChannelSelectDataTable tblChannelSelect)
        {
            InitializeComponent();

            tblCHSel = tblChannelSelect;
        }

        #region ---------- [¼Ó¼º] ----------

        /// <summary>
        /// Enabled is true only while both IsChannelVisible and IsActiveVisible are true. When the
        /// other flag is false, Enabled is already false and is left alone.
        /// </summary>
        internal Boolean IsChannelVisible
        {
            set
            {
                this.isChannelVisible = value;
                if (!this.isActiveVisible) { return; }
                Enabled = this.isChannelVisible;
            }
        }

        /// <summary>
        /// This mirrors IsChannelVisible; both flags must be true for the control to be enabled.
        /// </summary>
        internal Boolean IsActiveVisible
        {
            set
            {
                this.isActiveVisible = value;
                if (!this.isChannelVisible) { return; }
                Enabled = this.isActiveVisible;
            }
        }

        /// <summary>
        /// There is no Enabled check here, so txtValue is rewritten from objVal1 even while the
        /// control is disabled.
        /// </summary>
        internal Boolean IsValue1Enabled
        {
            set
            {
                isValue1Enabled = value;
                lblValue.Enabled = this.isValue1Enabled;
                txtValue.Enabled = this.isValue1Enabled;
                if (!this.isValue1Enabled) { txtValue.Text = String.Empty; }
                else
                {
                    // objVal1 must box a decimal, or the unboxing throws InvalidCastException;
                    // ToString uses the current culture, matching the Convert.ToDecimal in the
                    // Value1 getter.
                    if (this.objVal1 == null) { txtValue.Text = String.Empty; }
                    else { txtValue.Text = ((decimal)this.objVal1).ToString(); }
                }
            }
        }
        #endregion [¼Ó¼º]

        #region ---------- [ITraceMeasure ¸â¹ö] ----------

        Channel ITraceMeasure.CH
        {
            get { return channel; }
            set
            {
                channel = value;
                // Formatting consumes the resource placeholder, so only the first channel assigned
                // changes the label. Channel 129 shows as 2.
                lblChannel.Text = String.Format(lblChannel.Text, (int)value - 127);
            }
        }

        Object ITraceMeasure.Value1
        {
            get
            {
                // Empty text gives null; otherwise the text is parsed back with the current
                // culture, so it round-trips the ToString output.
                if (txtValue.Text.Length == 0) { return null; }
                else { return Convert.ToDecimal(txtValue.Text); }
            }
            set
            {
                this.objVal1 = value;
                // The value is stored even while hidden. OnEnabledChanged and IsValue1Enabled
                // redraw it from objVal1 later.
                if (!this.Enabled) { return; }
                // While value display is turned off, txtValue keeps the empty text that
                // IsValue1Enabled gave it; the new value waits in objVal1.
                if (!this.isValue1Enabled) { return; }
                if (this.objVal1 == null) { txtValue.Text = String.Empty; }
                else { txtValue.Text = ((decimal)this.objVal1).ToString(); }
            }
        }

        Object ITraceMeasure.Value2
        {
            // Digital channels carry only one value. Reads always give null and writes are
            // discarded.
            get { return null; }
            set { }
        }
        #endregion [ITraceMeasure ¸â¹ö]

        /// <summary>
        /// Only refreshes the colour and the parameter name. Unlike CtrlAnalogValue, it sets no
        /// data type and does not disable itself when the row is missing.
        /// </summary>
        internal void Changed_Parameter()
        {
            // The colour index is channel minus 128, so channel 128 uses DigitalColors[0].
            lblColor.BackColor = ApplicationSettingsManager.Instance.DigitalColors[(int)this.channel - 128];

            DSTraceInfo.ChannelSelectRow rs = tblCHSel.SelectChannelSelectRow(this.channel);
            // A missing row or a null value clears both the parameter name and the measured value.
            if (rs == null || rs.IsValueNull()) { Init_Contorl(); return; }

            // The measured value in txtValue is not touched here.
            txtParameter.Text = rs.NM_Value;
        }

        private void Init_Contorl()
        {
            txtParameter.Text = string.Empty;
            txtValue.Text = string.Empty;
        }

        /// <summary>
        /// The re-enable path runs the IsValue1Enabled setter, so the enabled state of lblValue and
        /// txtValue is refreshed along with the text.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Disabling blanks the value. Re-enabling goes through IsValue1Enabled so the stored
            // objVal1 is shown again.
            if (!Enabled) { txtValue.Text = string.Empty; }
            else { IsValue1Enabled = this.isValue1Enabled; }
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
        /// The format text of lblChannel, which ITraceMeasure.CH fills in, comes from the resources
        /// applied here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlDigitalValue));
            this.lblColor = new System.Windows.Forms.Label();
            this.lblChannel = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.lblColor.AccessibleDescription = null;
            this.lblColor.AccessibleName = null;
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.BackColor = System.Drawing.Color.Red;
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColor.Font = null;
            this.lblColor.Name = "lblColor";
            this.lblChannel.AccessibleDescription = null;
            this.lblChannel.AccessibleName = null;
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.Font = null;
            this.lblChannel.Name = "lblChannel";
            this.txtValue.AccessibleDescription = null;
            this.txtValue.AccessibleName = null;
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.BackColor = System.Drawing.SystemColors.Control;
            this.txtValue.BackgroundImage = null;
            this.txtValue.Font = null;
            this.txtValue.Name = "txtValue";
            this.lblValue.AccessibleDescription = null;
            this.lblValue.AccessibleName = null;
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.Font = null;
            this.lblValue.ForeColor = System.Drawing.Color.Black;
            this.lblValue.Name = "lblValue";
            this.txtParameter.AccessibleDescription = null;
            this.txtParameter.AccessibleName = null;
            resources.ApplyResources(this.txtParameter, "txtParameter");
            this.txtParameter.BackColor = System.Drawing.SystemColors.Control;
            this.txtParameter.BackgroundImage = null;
            this.txtParameter.Font = null;
            this.txtParameter.Name = "txtParameter";
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblChannel);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.txtParameter);
            this.Font = null;
            this.Name = "CtrlDigitalValue";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
