/*
 * Defines the list items and the two editors that AnalogChSetting hosts, plus a read-only view of
 * a channel's setting. The owner fills ParameterItems and DataTypeItems. Each read of an editor's
 * Parameter builds a new ChannelParameter from that editor's controls, and any change to those
 * controls raises ParameterChanged. Each editor keeps the last value it was given (pending,
 * pendingType). A reload of the lists can then reselect that value, and a value missing from the
 * list is still returned while nothing is selected. The address editor gets a RAM-map address from
 * its owner through ReferenceRamMap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06000.Extensions;

namespace CalvaVik.SetupSystem.SS06100.ChCtrl {
    /// <summary>
    /// アナログCHの選択パラメータ項目（波形チャンネル選択パラメータの1行）
    /// </summary>
    public class AnalogParameterItem {
        /// <summary>
        /// Built from one row of the channel-select parameter table; the values cannot be changed
        /// after construction.
        /// </summary>
        public AnalogParameterItem(byte paramID, string display, string unit, BytesLength dataType, int decimalPlace) {
            this.ParamID = paramID;
            this.Display = display;
            this.Unit = unit;
            this.DataType = dataType;
            this.DecimalPlace = decimalPlace;
        }
        public byte ParamID { get; private set; }
        public string Display { get; private set; }
        public string Unit { get; private set; }
        public BytesLength DataType { get; private set; }
        public int DecimalPlace { get; private set; }
        /// <summary>
        /// The combo box shows this text: Display and Unit joined by one space, with Unit already
        /// wrapped in brackets by the owner.
        /// </summary>
        public override string ToString() { return Display + " " + Unit; }
    }

    /// <summary>
    /// 直接アドレス指定のデータ型項目
    /// </summary>
    public class DataTypeItem {
        public DataTypeItem(BytesLength value, string display) {
            this.Value = value;
            this.Display = display;
        }
        /// <summary>
        /// selectType matches this value by equality to find the entry to select.
        /// </summary>
        public BytesLength Value { get; private set; }
        public string Display { get; private set; }
        public override string ToString() { return Display; }
    }

    /// <summary>
    /// アナログCH パラメータ選択エディタ
    /// </summary>
    [ToolboxItem(false)]
    internal class AnalogChSettingSelect : UserControl {
        public event EventHandler ParameterChanged;
        private readonly Channel channel;
        private readonly ComboBox dParameter = new ComboBox();
        private ChannelParameter pending;

        public AnalogChSettingSelect(Channel ch) {
            this.channel = ch;
            dParameter.DropDownStyle = ComboBoxStyle.DropDownList;
            dParameter.Dock = DockStyle.Top;
            // Every selection change raises ParameterChanged, including one made through select().
            dParameter.SelectedIndexChanged += (s, e) => { if (ParameterChanged != null) { ParameterChanged(this, EventArgs.Empty); } };
            this.Controls.Add(dParameter);
        }

        /// <summary>選択できるパラメータ</summary>
        public AnalogParameterItem[] ParameterItems {
            set {
                // The current value is read before Clear drops the selection, and select finds it
                // again by ParamID. If the new list lacks that ID, nothing is selected, so
                // Parameter returns the kept value through pending.
                ChannelParameter keep = this.Parameter;
                dParameter.Items.Clear();
                if (value != null) { dParameter.Items.AddRange(value); }
                select(keep);
            }
        }

        /// <summary>選択中のパラメータ</summary>
        public ChannelParameter Parameter {
            get {
                var item = dParameter.SelectedItem as AnalogParameterItem;
                // With nothing selected, the last value given to select is returned as it is. That
                // can be null before any value was set, or an address-type parameter.
                if (item == null) { return pending; }
                // Each read builds a new Select-type parameter from the item; fields not set here
                // keep whatever InitValues leaves.
                var p = new ChannelParameter();
                p.InitValues();
                p.ParamType = ChannelParameter.SettingType.Select;
                p.ParamID = item.ParamID;
                p.DataType = item.DataType;
                p.DecimalPlace = item.DecimalPlace;
                return p;
            }
            set { select(value); }
        }

        private void select(ChannelParameter value) {
            // pending is stored for every type, but only Select values change the selection. If no
            // item has the ParamID, the previous selection stays, and Parameter returns that item
            // rather than pending.
            pending = value;
            if (value.ParamType != ChannelParameter.SettingType.Select) { return; }
            var item = dParameter.Items.Cast<AnalogParameterItem>().FirstOrDefault(i => i.ParamID == value.ParamID);
            if (item != null && !ReferenceEquals(dParameter.SelectedItem, item)) { dParameter.SelectedItem = item; }
        }
    }

    /// <summary>
    /// アナログCH 直接アドレス入力エディタ（アドレス・データ型・小数点以下桁数）
    /// </summary>
    [ToolboxItem(false)]
    internal class AnalogChSettingAddress : UserControl {
        public event EventHandler ParameterChanged;
        public event EventHandler<ReferenceRamMapEventArgs> ReferenceRamMap;
        private readonly Channel channel;
        private readonly TextBox dAddress = new TextBox();
        private readonly Button dRamMap = new Button();
        private readonly ComboBox dDataType = new ComboBox();
        private readonly NumericUpDown dDecimal = new NumericUpDown();
        /// <summary>
        /// This type is returned while no list entry is selected, for example before DataTypeItems
        /// is set or after a reload drops the type.
        /// </summary>
        private BytesLength pendingType = BytesLength.Byte2_OnSign;

        public AnalogChSettingAddress(Channel ch) {
            this.channel = ch;
            dAddress.SetBounds(0, 0, 70, 20);
            // An address has at most 8 characters and is turned to upper case as it is typed.
            dAddress.MaxLength = 8;
            dAddress.CharacterCasing = CharacterCasing.Upper;
            dRamMap.SetBounds(72, 0, 24, 20);
            dRamMap.Text = "...";
            dDataType.SetBounds(98, 0, 90, 20);
            dDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            dDecimal.SetBounds(190, 0, 40, 20);
            // Minimum keeps its default of 0, so the decimal places run from 0 to 9.
            dDecimal.Maximum = 9;
            EventHandler changed = (s, e) => { if (ParameterChanged != null) { ParameterChanged(this, EventArgs.Empty); } };
            dAddress.TextChanged += changed;
            dDataType.SelectedIndexChanged += changed;
            dDecimal.ValueChanged += changed;
            // The owner answers by filling arg before the call returns. With no handler, Selected
            // stays false and nothing changes. Setting the address raises ParameterChanged before
            // the type is chosen, and the type change may raise it again.
            dRamMap.Click += (s, e) => {
                var arg = new ReferenceRamMapEventArgs();
                if (ReferenceRamMap != null) { ReferenceRamMap(this, arg); }
                if (arg.Selected) {
                    dAddress.Text = arg.SelectAddress;
                    // The current data type decides the signedness; the RAM map supplies only the
                    // byte length.
                    var sign = this.Parameter.DataType.IsSigned();
                    selectType(BytesLengthExtensions.FromLength(arg.DataLength, sign));
                }
            };
            this.Controls.AddRange(new Control[] { dAddress, dRamMap, dDataType, dDecimal });
        }

        /// <summary>選択できるデータ型</summary>
        public DataTypeItem[] DataTypeItems {
            set {
                // A type missing from the new list, such as an 8-byte type under the reduced list,
                // ends up with no entry selected. It is still returned through pendingType.
                BytesLength keep = this.Parameter.DataType;
                dDataType.Items.Clear();
                if (value != null) { dDataType.Items.AddRange(value); }
                selectType(keep);
            }
        }

        /// <summary>入力中のパラメータ</summary>
        public ChannelParameter Parameter {
            get {
                var p = new ChannelParameter();
                p.InitValues();
                p.ParamType = ChannelParameter.SettingType.Address;
                p.Address = dAddress.Text;
                var item = dDataType.SelectedItem as DataTypeItem;
                p.DataType = item != null ? item.Value : pendingType;
                p.DecimalPlace = (int)dDecimal.Value;
                return p;
            }
            set {
                // Values that are not address-type are ignored, and the fields keep what they
                // held.
                if (value.ParamType != ChannelParameter.SettingType.Address) { return; }
                // データ型を先に（アドレスの変更通知で読まれる）
                selectType(value.DataType);
                // NumericUpDown rejects values outside 0..9, so 12 becomes 9 and -1 becomes 0.
                dDecimal.Value = Math.Max(0, Math.Min(9, value.DecimalPlace));
                dAddress.Text = value.Address;
            }
        }

        private void selectType(BytesLength type) {
            pendingType = type;
            // If no entry matches, the previous selection stays, and Parameter returns that entry
            // rather than pendingType.
            var item = dDataType.Items.Cast<DataTypeItem>().FirstOrDefault(i => i.Value == type);
            if (item != null) { dDataType.SelectedItem = item; }
        }
    }

    /// <summary>
    /// アナログCH 設定の表示（閲覧モード）
    /// </summary>
    [ToolboxItem(false)]
    internal class AnalogChSettingView : UserControl {
        private readonly Channel channel;
        private readonly Label dColor = new Label();
        private readonly Label dName = new Label();
        private readonly Label dInfo = new Label();
        private readonly Label dUnit = new Label();

        public AnalogChSettingView(Channel ch) {
            this.channel = ch;
            // Fixed layout: a 36-pixel colour square labelled with the channel number, the name on
            // the first row, and the info and unit on the second row.
            this.Height = 40;
            dColor.SetBounds(2, 2, 36, 36);
            dColor.Text = "CH" + ch.GetNo();
            dColor.TextAlign = ContentAlignment.MiddleCenter;
            dName.SetBounds(42, 2, 290, 18);
            dInfo.SetBounds(42, 20, 150, 18);
            dUnit.SetBounds(194, 20, 60, 18);
            this.Controls.AddRange(new Control[] { dColor, dName, dInfo, dUnit });
        }

        public Channel Channel { get { return channel; } }
        public string ParameterName { get { return dName.Text; } set { dName.Text = value; } }
        public string ParameterInfo { get { return dInfo.Text; } set { dInfo.Text = value; } }
        public string ParameterUnit { get { return dUnit.Text; } set { dUnit.Text = value; } }
        /// <summary>
        /// The channel colour is shown as the background of the CH label.
        /// </summary>
        public Color ChannelColor { get { return dColor.BackColor; } set { dColor.BackColor = value; } }
    }
}
