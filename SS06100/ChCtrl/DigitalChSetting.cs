/*
 * Edits one digital trace channel, either as a parameter chosen from a drop-down list or, when
 * maintenance mode allows it, as a direct address plus a bit position from 0 to 31. SetControlData
 * fills the list from the category 160 item values that match the channel's trace-select code. The
 * Parameter property reads or loads whichever editor is active. The mode button switches between
 * the two editors, which share one place on the row. Every edit, mode switch and list selection
 * raises ParameterChanged, and a confirmed new colour raises ColorChanged. DigitalChSettingView is
 * a display-only row with the channel label, its colour and a parameter name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00091;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06100.ChCtrl {
    /// <summary>
    /// デジタルCH 設定エディタ。選択パラメータ（区分160・トレース選択パラメータコード）か、
    /// メンテモードではアドレス＋ビット位置を指定する。
    /// </summary>
    [ToolboxItem(false)]
    internal class DigitalChSetting : UserControl, ITraceChSetting {
        public event EventHandler ParameterChanged;
        public event EventHandler ColorChanged;

        private readonly Channel channel;
        private readonly Button dColorButton = new Button();
        private readonly Button dModeButton = new Button();
        private readonly ComboBox dParameter = new ComboBox();
        private readonly TextBox dAddress = new TextBox();
        private readonly NumericUpDown dBit = new NumericUpDown();
        /// <summary>
        /// True while the address and bit editor is shown instead of the list; it decides which
        /// form of ChannelParameter the getter builds.
        /// </summary>
        private bool addressEditMode;
        /// <summary>
        /// Set from IsMaintenace; the Parameter setter only enters address mode when this is true.
        /// </summary>
        private bool enableDirectAddr;
        /// <summary>
        /// Last value given to the Parameter setter; the getter falls back to it when the list has
        /// no selection, for example before SetControlData has filled the list.
        /// </summary>
        private ChannelParameter pending;

        public DigitalChSetting(Channel ch) {
            this.channel = ch;
            this.Height = 26;
            dColorButton.SetBounds(2, 2, 44, 22);
            dColorButton.Text = "CH" + ch.GetNo();
            dModeButton.SetBounds(48, 2, 22, 22);
            dModeButton.Text = "A";
            dModeButton.Visible = false;
            dParameter.SetBounds(72, 2, 200, 22);
            dParameter.DropDownStyle = ComboBoxStyle.DropDownList;
            dParameter.DisplayMember = "Display";
            dAddress.SetBounds(72, 2, 80, 22);
            dAddress.MaxLength = 8;
            dAddress.CharacterCasing = CharacterCasing.Upper;
            dBit.SetBounds(154, 2, 44, 22);
            dBit.Maximum = 31;
            dAddress.Visible = dBit.Visible = false;
            dColorButton.Click += (s, e) => selectColor();
            // Switching mode changes what Parameter returns, so the change is reported even though
            // no value was edited.
            dModeButton.Click += (s, e) => { addressEditMode = !addressEditMode; updateEditControl(); raiseParameterChanged(); };
            dParameter.SelectedIndexChanged += (s, e) => raiseParameterChanged();
            dAddress.TextChanged += (s, e) => raiseParameterChanged();
            dBit.ValueChanged += (s, e) => raiseParameterChanged();
            this.Controls.AddRange(new Control[] { dColorButton, dModeButton, dParameter, dAddress, dBit });
        }

        public Channel Channel { get { return channel; } }

        /// <summary>トレースチャンネルパラメータ</summary>
        public ChannelParameter Parameter {
            get {
                var p = new ChannelParameter();
                p.InitValues();
                // In address mode the list selection is ignored, and the result carries the typed
                // address and the bit value.
                if (addressEditMode) {
                    p.ParamType = ChannelParameter.SettingType.Address;
                    p.Address = dAddress.Text;
                    p.BitPosition = (byte)dBit.Value;
                    return p;
                }
                var item = dParameter.SelectedItem as DigitalParameterItem;
                if (item == null) { return pending; }
                p.ParamType = ChannelParameter.SettingType.Select;
                p.ParamID = item.Value;
                return p;
            }
            set {
                pending = value;
                // Address values load into the hidden address fields even outside maintenance
                // mode, but the editor only switches to them when direct addresses are allowed.
                // The mode is set before the fields change, so ParameterChanged handlers fired by
                // those changes read the new mode.
                addressEditMode = enableDirectAddr && value.ParamType == ChannelParameter.SettingType.Address;
                if (value.ParamType == ChannelParameter.SettingType.Address) {
                    dAddress.Text = value.Address;
                    // Clamps the bit to the spin box limit of 31, so a stored 40 shows as 31.
                    dBit.Value = Math.Min(dBit.Maximum, value.BitPosition);
                } else {
                    selectItem(value.ParamID);
                }
                updateEditControl();
            }
        }

        public bool EnableColorEdit {
            get { return dColorButton.Enabled; }
            set { dColorButton.Enabled = value; dColorButton.FlatStyle = value ? FlatStyle.Standard : FlatStyle.Flat; }
        }

        public Color ChannelColor {
            get { return dColorButton.BackColor; }
            set { dColorButton.BackColor = value; }
        }

        /// <summary>メンテモード（アドレス指定の許可）</summary>
        public bool IsMaintenace {
            set {
                enableDirectAddr = value;
                dModeButton.Visible = value;
                // Leaving maintenance mode while editing an address falls back to the list view,
                // and the change is announced because Parameter now comes from the list.
                if (!value && addressEditMode) {
                    addressEditMode = false;
                    updateEditControl();
                    raiseParameterChanged();
                }
            }
        }

        /// <summary>選択パラメータの一覧を作成する。</summary>
        public void SetControlData(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
                                   DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable,
                                   AxisManager axis) {
            if (appAddrTable == null || ampDependItemTable == null) { return; }
            // Remembers the current ID so the same entry is selected again after the rebuild; if
            // the new list lacks it, nothing is selected and Parameter returns the pending value.
            byte keep = this.Parameter.ParamID;
            dParameter.Items.Clear();
            foreach (var row in SS06000MDBMng.Get_ExtAmpTableItemValueRow(appAddrTable, ampDependItemTable, "160", channel.GetTraceSelectParamCode())) {
                // TableValue is hex text, so "1A" becomes ID 26; the display text is the symbol
                // and the name joined by a colon.
                dParameter.Items.Add(new DigitalParameterItem(Convert.ToByte(row.TableValue, 16),
                    string.Format("{0}:{1}", row.TableSymbol, row.TableValueNameString)));
            }
            selectItem(keep);
        }

        private void selectItem(byte id) {
            var item = dParameter.Items.Cast<DigitalParameterItem>().FirstOrDefault(i => i.Value == id);
            // Leaves the selection as it is when no item has the ID, and does not assign an item
            // that is already selected.
            if (item != null && !ReferenceEquals(item, dParameter.SelectedItem)) { dParameter.SelectedItem = item; }
        }

        private void updateEditControl() {
            dParameter.Visible = !addressEditMode;
            // The list and the address/bit pair sit on the same bounds, so only one set is visible
            // at a time.
            dAddress.Visible = dBit.Visible = addressEditMode;
        }

        private void selectColor() {
            using (var dialog = new ColorDialog()) {
                dialog.AnyColor = true;
                dialog.Color = dColorButton.BackColor;
                // ColorChanged is raised only when the dialog is confirmed with a colour that
                // differs from the current one.
                if (dialog.ShowDialog(this) == DialogResult.OK && !dColorButton.BackColor.Equals(dialog.Color)) {
                    dColorButton.BackColor = dialog.Color;
                    if (ColorChanged != null) { ColorChanged(this, EventArgs.Empty); }
                }
            }
        }

        private void raiseParameterChanged() {
            if (ParameterChanged != null) { ParameterChanged(this, EventArgs.Empty); }
        }
    }

    /// <summary>
    /// デジタルCH 設定の表示（閲覧モード）
    /// </summary>
    [ToolboxItem(false)]
    internal class DigitalChSettingView : UserControl {
        private readonly Label dColor = new Label();
        private readonly Label dName = new Label();

        /// <summary>
        /// Display-only row with no events; callers set the name text and the colour directly.
        /// </summary>
        public DigitalChSettingView(Channel ch) {
            this.Height = 24;
            dColor.SetBounds(2, 2, 44, 20);
            dColor.Text = "CH" + ch.GetNo();
            dColor.TextAlign = ContentAlignment.MiddleCenter;
            dName.SetBounds(50, 4, 220, 18);
            this.Controls.AddRange(new Control[] { dColor, dName });
        }

        public string ParameterName { get { return dName.Text; } set { dName.Text = value; } }
        public Color ChannelColor { get { return dColor.BackColor; } set { dColor.BackColor = value; } }
    }
}
