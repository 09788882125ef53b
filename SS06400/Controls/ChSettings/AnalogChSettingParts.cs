/*
 * Defines the list items that feed the analog channel editors, plus three editor controls: a
 * parameter selector combo, an address box with a data-type combo, and a read-only display row.
 * The selector and the address input each hold one ChannelParameter. Assigning it pushes it into
 * their child controls, and user edits pull it back out. ParameterChanged is raised only when the
 * compared fields differ. Assign the item lists first, because showing a parameter means finding
 * its matching item among the combo items. The address input sets a silent flag around its own
 * control writes so that those writes do not feed back into pullControlParameters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06400.Controls.ChSettings {

    /// <summary>
    /// アナログCH 選択パラメータ項目（EXT_TBL_400 の1行）
    /// </summary>
    public class AnalogParameterItem {
        public AnalogParameterItem(byte value, string display, string unit, BytesLength dataType, int decimalPlace) {
            Value = value;
            Display = display;
            Unit = unit;
            DataType = dataType;
            DecimalPlace = decimalPlace;
        }
        public byte Value { get; set; }
        public string Display { get; set; }
        public string Unit { get; set; }
        public BytesLength DataType { get; set; }
        public int DecimalPlace { get; set; }
        /// <summary>
        /// This is the text the combo shows. AnalogChSetting wraps the unit in brackets, so Display
        /// "Speed" with Unit "[rpm]" is shown as "Speed [rpm]".
        /// </summary>
        public override string ToString() { return Display + " " + Unit; }
    }

    /// <summary>
    /// 直接アドレス指定のデータ型項目（EXT_TBL_121 の1行）
    /// </summary>
    public class DataTypeItem {
        public DataTypeItem(BytesLength value, string display) {
            Value = value;
            Display = display;
        }
        public BytesLength Value { get; set; }
        public string Display { get; set; }
        public override string ToString() { return Display; }
    }

    /// <summary>
    /// アナログCH パラメータ選択部品（DigitalChSettingSelect のアナログ版）
    /// </summary>
    [ToolboxItem(false)]
    public class AnalogChSettingSelect : UserControl {
        private readonly Channel propCh;
        private readonly ComboBox dParameterSelector = new ComboBox();
        private AnalogParameterItem[] propParameterItems;
        private ChannelParameter propParameter;

        public AnalogChSettingSelect(Channel ch) {
            propCh = ch;
            // It starts as a Select-type parameter, so Parameter reports the Select type even
            // before anything is chosen.
            propParameter.InitValues();
            propParameter.ParamType = ChannelParameter.SettingType.Select;
            dParameterSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            dParameterSelector.Dock = DockStyle.Top;
            Controls.Add(dParameterSelector);
            // A programmatic SelectedItem assignment in updateParameterControls also lands here.
            dParameterSelector.SelectedIndexChanged += (s, e) => pullControlParameters();
        }

        public Channel Channel { get { return propCh; } }

        public event EventHandler ParameterChanged;

        public AnalogParameterItem[] ParameterItems {
            get { return propParameterItems; }
            // Clearing drops the current selection, and updateParameterControls then reselects the
            // item whose Value equals the held ParamID. If the new list has no such item, the
            // combo stays empty while Parameter keeps its old ID. For example, turning off 8-byte
            // items removes a selected 8-byte parameter from view but not from Parameter.
            set {
                propParameterItems = value;
                dParameterSelector.Items.Clear();
                if (value != null) dParameterSelector.Items.AddRange(value);
                updateParameterControls();
                // When an item was reselected, this copies that item's data type and decimal
                // places into the parameter. With no selection it changes nothing.
                pullControlParameters();
            }
        }

        public ChannelParameter Parameter {
            get { return propParameter; }
            set {
                // 選択型以外は受け付けない.
                if (value.ParamType != ChannelParameter.SettingType.Select) return;
                // Parameters of other types return above unchanged. AnalogChSetting relies on this
                // when it passes one value to both editors.
                var oldValue = propParameter;
                propParameter = value;
                updateParameterControls();
                // Only HasUnknown and ParamID count as a change, so a value that differs only in
                // DataType or DecimalPlace raises nothing.
                if (propParameter.HasUnknown != oldValue.HasUnknown || propParameter.ParamID != oldValue.ParamID) raiseParameterChanged();
            }
        }

        private void updateParameterControls() {
            var item = dParameterSelector.Items.Cast<AnalogParameterItem>().FirstOrDefault(i => i.Value == propParameter.ParamID);
            // An unknown parameter, or an ID missing from the list, leaves the combo's selection
            // as it is. The ReferenceEquals test skips reassigning the item that is already
            // selected.
            if (!propParameter.HasUnknown && item != null && !ReferenceEquals(dParameterSelector.SelectedItem, item)) dParameterSelector.SelectedItem = item;
        }

        // 選択内容からパラメータを作る.
        private void pullControlParameters() {
            var item = dParameterSelector.SelectedItem as AnalogParameterItem;
            // With nothing selected, for example just after Items.Clear, the parameter is left
            // untouched.
            if (item == null) return;
            ChannelParameter oldValue = propParameter;
            propParameter.HasUnknown = false;
            propParameter.ParamID = item.Value;
            propParameter.DataType = item.DataType;
            propParameter.DecimalPlace = item.DecimalPlace;
            // This uses the same change test as the Parameter setter, so a reselect that keeps the
            // same ID raises nothing here.
            if (propParameter.HasUnknown != oldValue.HasUnknown || propParameter.ParamID != oldValue.ParamID) raiseParameterChanged();
        }

        private void raiseParameterChanged() {
            if (ParameterChanged != null) ParameterChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// アナログCH 直接アドレス入力部品（アドレス・データ型）
    /// </summary>
    [ToolboxItem(false)]
    public class AnalogChSettingAddress : UserControl {
        private readonly Channel propCh;
        private readonly TextBox dAddressInput = new TextBox();
        private readonly ComboBox dDataTypeSelector = new ComboBox();
        private readonly Button dSelectAddress = new Button();
        private DataTypeItem[] propDataTypeItems;
        private ChannelParameter propParameter;
        private bool silent;

        public AnalogChSettingAddress(Channel ch) {
            propCh = ch;
            propParameter.InitValues();
            propParameter.ParamType = ChannelParameter.SettingType.Address;
            // The fixed layout runs left to right: a 60-pixel address box, the data-type combo at
            // 62, and the "..." button at 184.
            dAddressInput.SetBounds(0, 0, 60, 20);
            dDataTypeSelector.SetBounds(62, 0, 120, 20);
            dDataTypeSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            dSelectAddress.SetBounds(184, 0, 24, 20);
            dSelectAddress.Text = "...";
            Controls.AddRange(new Control[] { dAddressInput, dDataTypeSelector, dSelectAddress });
            dAddressInput.TextChanged += (s, e) => pullControlParameters();
            dDataTypeSelector.SelectedIndexChanged += (s, e) => pullControlParameters();
            dSelectAddress.Click += (s, e) => selectReferenceRamMap();
        }

        public Channel Channel { get { return propCh; } }

        public event EventHandler ParameterChanged;

        public event EventHandler<ReferenceRamMapEventArgs> ReferenceRamMap;

        public DataTypeItem[] DataTypeItems {
            get { return propDataTypeItems; }
            set {
                propDataTypeItems = value;
                // The flag suppresses the pull while the combo is cleared. Otherwise the empty
                // selection would mark the parameter HasUnknown.
                silent = true;
                dDataTypeSelector.Items.Clear();
                if (value != null) dDataTypeSelector.Items.AddRange(value);
                silent = false;
                updateParameterControls();
            }
        }

        public ChannelParameter Parameter {
            get { return propParameter; }
            set {
                // アドレス型以外は受け付けない.
                if (value.ParamType != ChannelParameter.SettingType.Address) return;
                var oldValue = propParameter;
                propParameter = value;
                updateParameterControls();
                if (propParameter.HasUnknown != oldValue.HasUnknown || propParameter.Address != oldValue.Address || propParameter.DataType != oldValue.DataType) raiseParameterChanged();
            }
        }

        private void updateParameterControls() {
            silent = true;
            // These Text and SelectedItem writes raise TextChanged or SelectedIndexChanged, and
            // the silent flag stops them from re-deriving the parameter.
            dAddressInput.Text = propParameter.HasUnknown ? string.Empty : propParameter.Address;
            var item = dDataTypeSelector.Items.Cast<DataTypeItem>().FirstOrDefault(i => i.Value == propParameter.DataType);
            // If no item matches, the combo keeps whatever selection it had, which after a list
            // reload is none.
            if (item != null) dDataTypeSelector.SelectedItem = item;
            silent = false;
        }

        private void selectReferenceRamMap() {
            var arg = new ReferenceRamMapEventArgs();
            if (ReferenceRamMap != null) ReferenceRamMap(this, arg);
            // The handler in AnalogChSetting sets Selected to true only when the search dialog
            // returns OK with an address chosen. Otherwise the box is left as it was.
            if (!arg.Selected) return;
            silent = true;
            dAddressInput.Text = arg.SelectAddress;
            silent = false;
            // The text write was silenced, so the parameter is built exactly once here from the
            // new address and the current data type.
            pullControlParameters();
        }

        // 入力内容からパラメータを作る.
        private void pullControlParameters() {
            if (silent) return;
            ChannelParameter oldValue = propParameter;
            var item = dDataTypeSelector.SelectedItem as DataTypeItem;
            // The address is trimmed and compared as a string. For example, "  1A00 " is stored as
            // "1A00", and re-entering it with different spacing raises no change.
            propParameter.Address = dAddressInput.Text.Trim();
            // With no data type selected the parameter is marked HasUnknown, and DataType keeps
            // its previous value.
            propParameter.HasUnknown = (item == null);
            if (item != null) propParameter.DataType = item.Value;
            if (propParameter.HasUnknown != oldValue.HasUnknown || propParameter.Address != oldValue.Address || propParameter.DataType != oldValue.DataType) raiseParameterChanged();
        }

        private void raiseParameterChanged() {
            if (ParameterChanged != null) ParameterChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// アナログCH 表示部品（読み取り専用モードの1行: CH番号・色・パラメータ名/追加情報/単位）
    /// </summary>
    [ToolboxItem(false)]
    public class AnalogChSettingView : UserControl {
        private readonly Channel propCh;
        private readonly Label dChLabel = new Label();
        private readonly Label dColorLabel = new Label();
        private readonly Label dParameterName = new Label();
        private readonly Label dParameterInfo = new Label();
        private readonly Label dParameterUnit = new Label();

        public AnalogChSettingView(Channel ch) {
            propCh = ch;
            // The row is a fixed 350 by 23 pixels. Its columns are colour 0–16, channel 16–52,
            // name 52–212, info 212–302 and unit 302–350.
            Size = new Size(350, 23);
            dColorLabel.SetBounds(0, 0, 16, 23);
            dChLabel.SetBounds(16, 0, 36, 23);
            // This uses the channel's own number, so a channel whose GetNo returns 3 is shown as
            // "CH3".
            dChLabel.Text = string.Format("CH{0}", propCh.GetNo());
            dParameterName.SetBounds(52, 0, 160, 23);
            dParameterInfo.SetBounds(212, 0, 90, 23);
            dParameterUnit.SetBounds(302, 0, 48, 23);
            foreach (var l in new[] { dChLabel, dParameterName, dParameterInfo, dParameterUnit }) l.TextAlign = ContentAlignment.MiddleLeft;
            Controls.AddRange(new Control[] { dColorLabel, dChLabel, dParameterName, dParameterInfo, dParameterUnit });
        }

        public Channel Channel { get { return propCh; } }
        public Color ChannelColor { get { return dColorLabel.BackColor; } set { dColorLabel.BackColor = value; } }
        public bool ChannelColorVisible { get { return dColorLabel.Visible; } set { dColorLabel.Visible = value; } }
        /// <summary>追加情報（レンジ・オフセット）を表示するか</summary>
        public bool ShowExtentInfo { get { return dParameterInfo.Visible; } set { dParameterInfo.Visible = value; } }
        public string ParameterName { get { return dParameterName.Text; } set { dParameterName.Text = value; } }
        public string ParameterInfo { get { return dParameterInfo.Text; } set { dParameterInfo.Text = value; } }
        public string ParameterUnit { get { return dParameterUnit.Text; } set { dParameterUnit.Text = value; } }
    }
}
