/*
 * Edits one analog channel in the capture-condition dialog, as a row with a trigger radio button,
 * a colour button and either a parameter list or a direct-address editor. The parameter list comes
 * from the channel-select parameter table, which drops entries of 8 bytes or more when 8-byte data
 * is not allowed. The data-type list comes from the item-value table. Through IParameterSettings
 * the row reads and writes a ChannelParam. A direct address uses Value "FF" with the address,
 * data-type code and decimal count, and any other choice stores the parameter ID as two hex
 * digits. Edits raise Channel_ParameterChanged, becoming the trigger channel raises
 * Channel_TriggerChanged, and the address search form is kept once per axis.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01030;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06100.Ctrl
{
    /// <summary>
    /// 取込条件ダイアログのアナログCH 設定（CtrlDigitalSetting のアナログ版）。
    /// 選択パラメータ（チャンネル選択パラメータ表）か、メンテモードでは直接アドレス（Value "FF"・アドレス・
    /// データ型コード・小数点以下桁数）を指定し、トリガCH のラジオボタンを持つ。
    /// </summary>
    [ToolboxItem(false)]
    internal class CtrlAnalogSetting : UserControl, IParameterSettings, IChannelSettings
    {
        public event EventHandler Channel_TriggerChanged;
        public event EventHandler Channel_ParameterChanged;

        private readonly Channel channel;
        private readonly DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tblEXT121DataType;
        private readonly DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tbl400;
        private readonly AxisManager _axis;
        private readonly RadioButton rdoTriggerCH = new RadioButton();
        private readonly Button lblColor = new Button();
        private readonly Button btnAddress = new Button();
        private readonly ComboBox cmbParameter = new ComboBox();
        private readonly TextBox txtAddress = new TextBox();
        private readonly Button btnSearch = new Button();
        private readonly ComboBox cmbDataType = new ComboBox();
        private readonly NumericUpDown nudPoint = new NumericUpDown();
        /// <summary>
        /// True while the address editor replaces the list; the mode button toggles it and the
        /// Parameter getter reads it.
        /// </summary>
        private bool addressMode;
        /// <summary>
        /// Starts true, so the first fill lists every parameter.
        /// </summary>
        private bool possible8Byte = true;

        public CtrlAnalogSetting(Channel ch,
                                 DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable tbl121DataType,
                                 DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tbl400,
                                 AxisManager axis)
        {
            channel = ch;
            tblEXT121DataType = tbl121DataType;
            this.tbl400 = tbl400;
            _axis = axis;
            this.Height = 28;
            rdoTriggerCH.SetBounds(2, 4, 60, 20);
            rdoTriggerCH.Text = "CH" + ch.GetNo();
            lblColor.SetBounds(64, 3, 24, 22);
            btnAddress.SetBounds(90, 3, 22, 22);
            btnAddress.Text = "A";
            btnAddress.Visible = false;
            cmbParameter.SetBounds(114, 3, 220, 22);
            cmbParameter.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbParameter.DisplayMember = "Value";
            cmbParameter.ValueMember = "Key";
            txtAddress.SetBounds(114, 3, 80, 22);
            txtAddress.MaxLength = 8;
            txtAddress.CharacterCasing = CharacterCasing.Upper;
            btnSearch.SetBounds(196, 3, 24, 22);
            btnSearch.Text = "...";
            cmbDataType.SetBounds(222, 3, 104, 22);
            cmbDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            nudPoint.SetBounds(328, 3, 40, 22);
            nudPoint.Maximum = 9;
            this.Controls.AddRange(new Control[] { rdoTriggerCH, lblColor, btnAddress, cmbParameter, txtAddress, btnSearch, cmbDataType, nudPoint });

            if (tblEXT121DataType != null)
            {
                foreach (var row in tblEXT121DataType)
                {
                    // Each entry keeps the data-type code and shows its name through ToString.
                    cmbDataType.Items.Add(new DataTypeEntry(row.TableValue, row.TableValueNameString));
                }
                // 一覧の先頭を選んでおく（アドレス指定に切り替えた直後もデータ型が空にならない）
                if (cmbDataType.Items.Count > 0) { cmbDataType.SelectedIndex = 0; }
            }
            // The lists are filled and the mode set before the handlers below are attached, so
            // setup raises no change events.
            fillParameters();
            updateMode();

            // One handler serves all the edit controls; it raises Channel_ParameterChanged without
            // details, so listeners read Parameter again.
            EventHandler changed = (s, e) => { if (Channel_ParameterChanged != null) { Channel_ParameterChanged(this, EventArgs.Empty); } };
            cmbParameter.SelectedIndexChanged += changed;
            txtAddress.TextChanged += changed;
            cmbDataType.SelectedIndexChanged += changed;
            nudPoint.ValueChanged += changed;
            // Unchecking raises nothing; only becoming the trigger channel is reported.
            rdoTriggerCH.CheckedChanged += (s, e) => { if (rdoTriggerCH.Checked && Channel_TriggerChanged != null) { Channel_TriggerChanged(this, EventArgs.Empty); } };
            btnAddress.Click += (s, e) => { addressMode = !addressMode; updateMode(); changed(this, EventArgs.Empty); };
            lblColor.Click += (s, e) => {
                using (var dialog = new ColorDialog()) {
                    dialog.AnyColor = true;
                    dialog.Color = lblColor.BackColor;
                    // The colour is applied to the button only, and no event reports it.
                    if (dialog.ShowDialog(this) == DialogResult.OK) { lblColor.BackColor = dialog.Color; }
                }
            };
            btnSearch.Click += (s, e) => searchAddress();
        }

        bool IParameterSettings.IsPossible8Byte
        {
            set
            {
                // Refills only on a real change, keeping the current choice when it is still
                // listed.
                if (possible8Byte == value) { return; }
                possible8Byte = value;
                fillParameters();
            }
        }

        ChannelParam IParameterSettings.Parameter
        {
            get
            {
                var p = new ChannelParam();
                p.InitValues();
                // AxisNo is empty when no axis manager was given.
                p.AxisNo = _axis != null ? _axis.AxisNo : string.Empty;
                if (addressMode)
                {
                    var type = cmbDataType.SelectedItem as DataTypeEntry;
                    p.Value = "FF";
                    p.Address = txtAddress.Text;
                    // With no data-type entry selected, the code is empty.
                    p.DataType = type != null ? type.Code : string.Empty;
                    p.PointUnderLen = (int)nudPoint.Value;
                }
                else if (cmbParameter.SelectedItem != null)
                {
                    // The key is the parameter ID as two hex digits.
                    p.Value = ((System.Collections.Generic.KeyValuePair<string, string>)cmbParameter.SelectedItem).Key;
                }
                else
                {
                    // 未選択は null（CtrlDigitalSettingSelect と同じ。CH 入力可否の判定は null を 8 バイトでないとみなす）
                    p.Value = null;
                }
                return p;
            }
            set
            {
                // "FF" は直接アドレス。メンテモード（btnAddress 表示中）でだけアドレス入力を開く
                addressMode = btnAddress.Visible && "FF".Equals(value.Value);
                if ("FF".Equals(value.Value))
                {
                    // データ型を先に（アドレスの変更通知はデータ型を読む）
                    var type = cmbDataType.Items.Cast<DataTypeEntry>().FirstOrDefault(t => t.Code == value.DataType);
                    if (type != null) { cmbDataType.SelectedItem = type; }
                    // The decimal count is clamped to the spin box range of 0 to 9.
                    nudPoint.Value = Math.Max(0, Math.Min(9, value.PointUnderLen));
                    txtAddress.Text = value.Address;
                }
                else
                {
                    // If no entry has the key, the previous selection stays.
                    foreach (System.Collections.Generic.KeyValuePair<string, string> item in cmbParameter.Items)
                    {
                        if (item.Key == value.Value) { cmbParameter.SelectedItem = item; break; }
                    }
                }
                updateMode();
            }
        }

        Channel IChannelSettings.CH { get { return channel; } }

        Color IChannelSettings.ChannelColor
        {
            get { return lblColor.BackColor; }
            set { lblColor.BackColor = value; }
        }

        bool IChannelSettings.IsTriggerCH
        {
            get { return rdoTriggerCH.Checked; }
            set { rdoTriggerCH.Checked = value; }
        }

        bool IChannelSettings.IsTriggerEnabled
        {
            get { return rdoTriggerCH.Enabled; }
            set { rdoTriggerCH.Enabled = value; }
        }

        bool IChannelSettings.IsMaintenace
        {
            set
            {
                btnAddress.Visible = value;
                // Hiding the mode button while an address is being edited returns to the list
                // view; this path does not raise Channel_ParameterChanged.
                if (!value && addressMode) { addressMode = false; updateMode(); }
            }
        }

        /// <summary>選択パラメータ一覧（8 バイト不可のときは 8 バイトのものを除く）</summary>
        private void fillParameters()
        {
            object keep = cmbParameter.SelectedItem;
            cmbParameter.Items.Clear();
            // With no table the list stays empty, and Parameter returns a null Value.
            if (tbl400 == null) { return; }
            foreach (var row in tbl400)
            {
                // When 8-byte data is not allowed, rows with a DataLen of 8 or more are skipped.
                if (!possible8Byte && row.DataLen >= 8) { continue; }
                cmbParameter.Items.Add(new System.Collections.Generic.KeyValuePair<string, string>(
                    row.ParamID.ToString("X2"), string.Format("{0} [{1}]", row.DisplayNameString, row.Unit)));
            }
            // KeyValuePair compares by content, so a kept entry is found again in the new list;
            // otherwise nothing is selected.
            if (keep != null && cmbParameter.Items.Contains(keep)) { cmbParameter.SelectedItem = keep; }
        }

        private void updateMode()
        {
            cmbParameter.Visible = !addressMode;
            // The address box, search button, data type and decimals share the row with the list,
            // so only one set shows at a time.
            txtAddress.Visible = btnSearch.Visible = cmbDataType.Visible = nudPoint.Visible = addressMode;
        }

        /// <summary>RAM マップからアドレスを選ぶ（軸ごとに 1 つのフォームを使い回す）</summary>
        private void searchAddress()
        {
            if (_axis == null) { return; }
            // One search form per axis is stored in the axis object map under "TraceRamMap" and
            // reused; a missing entry, or one that is not a search form, is replaced by a new
            // form.
            FrmAddressSearch form = _axis.AxisObject.ContainsKey("TraceRamMap") ? _axis.AxisObject["TraceRamMap"] as FrmAddressSearch : null;
            if (form == null)
            {
                form = new FrmAddressSearch();
                _axis.AxisObject["TraceRamMap"] = form;
            }
            form.StartPosition = FormStartPosition.CenterParent;
            // The address is taken only when the dialog returns OK and an address was chosen;
            // setting it raises Channel_ParameterChanged through TextChanged.
            if (form.ShowDialog(this) != DialogResult.OK || !form.IsSelectedAddress) { return; }
            txtAddress.Text = form.Addr;
        }

        /// <summary>データ型コード（区分160 のアイテム値）と表示名</summary>
        private class DataTypeEntry
        {
            public DataTypeEntry(string code, string name) { Code = code; Name = name; }
            public string Code { get; private set; }
            public string Name { get; private set; }
            /// <summary>
            /// The data-type list has no DisplayMember, so this name is what the combo box shows.
            /// </summary>
            public override string ToString() { return Name; }
        }
    }
}
