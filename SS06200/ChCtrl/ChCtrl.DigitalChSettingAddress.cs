/*
 * Edits one channel's address-type parameter: a hex address box (00000000 to FFFFFFFF, upper case)
 * plus a bit-position drop-down, with a button that asks a subscriber for an address from a RAM
 * map. The Parameter setter stores a value and, once the handle exists, pushes it into the
 * controls. User edits flow back through pullControlParameters, which raises ParameterChanged only
 * when the address, bit position or unknown flag differs. Values and item lists set before the
 * handle exists are only stored and are applied in OnLoad.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;
using SS06200 = CalvaVik.SetupSystem.SS06200;

namespace CalvaVik.SetupSystem.SS06200.ChCtrl {
    /// <summary>
    /// ch地址數位控制方塊
    /// </summary>
    [ToolboxItem(false)]
    public partial class DigitalChSettingAddress : UserControl, IScrollChSetting {
        private Channel propCh;
        private BitPositionItem[] propBitPositionItems;
        private ChannelParameter propParameter;

        //建構元
        public DigitalChSettingAddress(Channel ch) {
            InitializeComponent();

            // The parameter starts from InitValues and is tagged as Address type, which is the
            // only type the Parameter setter accepts afterwards.
            propCh = ch;
            propParameter.InitValues();
            propParameter.ParamType = ChannelParameter.SettingType.Address;
        }

        //傳遞CH給Scroll區塊
        public Channel Channel { get { return propCh; } }

        public event EventHandler ParameterChanged;

        // ReferenceRamMap專用事件Handle
        public event EventHandler<ReferenceRamMapEventArgs> ReferenceRamMap;

        #region Properties

        //定義資料型別的說明格式的Items
        public BitPositionItem[] BitPositionItems {
            get { return propBitPositionItems; }
            set { changeBitPositionItems(value); }
        }

        public ChannelParameter Parameter {
            get { return propParameter; }
            set {
                // A parameter of any other setting type is ignored without error, so the control
                // keeps its current value.
                if (value.ParamType != ChannelParameter.SettingType.Address) return;
                updateParameter(ref value);
            }
        }

        #endregion Properties

        #region
        //事件註冊
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            // Handlers are attached after DataSource is bound, so the binding itself does not
            // pull the parameter.
            dDataTypeSelector.DisplayMember = CommonUtil.GetPropertyName<BitPositionItem>(item => item.Display);
            dDataTypeSelector.ValueMember = CommonUtil.GetPropertyName<BitPositionItem>(item => item.Value);
            // This binds any items given to BitPositionItems before the handle existed, because
            // changeBitPositionItems skips binding until then.
            dDataTypeSelector.DataSource = propBitPositionItems;
            handleControlChanged(); //註冊事件

            // The click only raises ReferenceRamMap; the chosen address comes back in the event
            // args.
            dSelectAddress.Click += (s, arg) => { selectReferenceRamMap(); };

            //更新地址選擇畫面
            updateParameterControls();
        }

        private void handleControlChanged() {
            dAddressInput.TextChanged += parameterChangedHandler;
            dDataTypeSelector.SelectedValueChanged += parameterChangedHandler;
        }

        private void unhandleControlChanged() {
            dAddressInput.TextChanged -= parameterChangedHandler;
            dDataTypeSelector.SelectedValueChanged -= parameterChangedHandler;
        }

        /// <summary>
        /// The change handlers are detached around the action so that writes made in code do not
        /// each trigger pullControlParameters; callers pull once afterwards.
        /// </summary>
        private void silentControlChange(Action action) {
            unhandleControlChanged();
            action();
            handleControlChanged();
        }

        private void parameterChangedHandler(object sender, EventArgs e) {
            pullControlParameters();
        }

        private void updateParameterControls() {
            if (!IsHandleCreated) return;

            silentControlChange(delegate() {
                if (propParameter.HasUnknown) {
                    dAddressInput.Text = string.Empty;
                    // With an unknown parameter the address is cleared and the selector is
                    // flagged, which also clears the previous bit selection.
                    dDataTypeSelector.IsError = true;
                }
                else {
                    dAddressInput.Text = propParameter.Address;
                    dDataTypeSelector.SelectedValue = propParameter.BitPosition;
                }
            });

            // The controls are read back once, so propParameter ends up equal to what they show,
            // and ParameterChanged fires if that differs from the stored value.
            pullControlParameters();
        }

        //開啟記憶體對應表
        private void selectReferenceRamMap() {
            ReferenceRamMapEventArgs refEventArg = new ReferenceRamMapEventArgs();
            // A subscriber fills Selected and SelectAddress; with no subscriber Selected stays
            // false and nothing changes.
            raiseReferenceRamMap(refEventArg);
            if (refEventArg.Selected) {
                silentControlChange(
                    delegate {
                        dAddressInput.Text = refEventArg.SelectAddress;
                        // A newly picked address resets the bit selector to its first item.
                        dDataTypeSelector.SelectedIndex = 0;
                    }
                );
                //上傳資料
                pullControlParameters();
            }
        }

        //更新ChannelParam
        private void updateParameter(ref ChannelParameter newValue) {
            var oldValue = propParameter;
            propParameter = newValue;

            // Before the handle exists the value is only stored; OnLoad shows it later.
            if (!IsHandleCreated) return;

            // Only these three fields count as a change, so other ChannelParameter fields can
            // differ without refreshing the controls or raising the event.
            if (propParameter.HasUnknown != oldValue.HasUnknown || propParameter.Address != oldValue.Address ||
                propParameter.BitPosition != oldValue.BitPosition) {
                updateParameterControls();
                raiseParameterChanged();
            }
        }

        //變更選單PostionItem項目
        private void changeBitPositionItems(BitPositionItem[] value) {
            propBitPositionItems = value;
            if (!IsHandleCreated) return;

            byte? prevValue = null;
            // The old selection is kept as a byte so that it can be restored by value: if both the
            // old and the new list contain an item with Value 3, bit 3 stays selected.
            if (dDataTypeSelector.SelectedValue != null) prevValue = (byte)dDataTypeSelector.SelectedValue;

            silentControlChange(
                delegate {
                    dDataTypeSelector.DataSource = propBitPositionItems;

                    if (prevValue.HasValue && propBitPositionItems != null
                        && propBitPositionItems.Any(item => item.Value == prevValue.GetValueOrDefault() && prevValue.HasValue)) {
                        dDataTypeSelector.SelectedValue = prevValue;
                    }
                }
            );
            // The parameter is pulled once after rebinding, since the selection may have changed
            // under the silent update.
            pullControlParameters();
        }

        //由控制區讀取Parameter
        private void pullControlParameters() {

            ChannelParameter oldValue = propParameter;

            // The unknown flag is recomputed from scratch and is true only when no bit position is
            // selected, in which case BitPosition is forced to 0.
            propParameter.HasUnknown = false;
            // The text is trimmed, so " 1A2B " is stored as "1A2B" and surrounding spaces alone do
            // not count as a change.
            var newAddress = dAddressInput.Text.Trim();
            propParameter.Address = newAddress;
            if (dDataTypeSelector.SelectedValue == null) {
                propParameter.HasUnknown = true;
                propParameter.BitPosition = 0;
            }
            else
                propParameter.BitPosition = (byte)dDataTypeSelector.SelectedValue;

            // oldValue is the snapshot taken before these writes, so comparing the three fields
            // detects whether the controls actually changed the parameter.
            if (propParameter.HasUnknown != oldValue.HasUnknown || propParameter.Address != oldValue.Address || propParameter.BitPosition != oldValue.BitPosition)
                raiseParameterChanged();
        }

        private void raiseParameterChanged() {
            var arg = new EventArgs();
            if (ParameterChanged != null) ParameterChanged(this, arg);
        }

        private void raiseReferenceRamMap(ReferenceRamMapEventArgs refEventArg) {
            if (ReferenceRamMap != null) ReferenceRamMap(this, refEventArg);
        }

        #endregion
    }

    /// <summary>
    /// Item for the bit-position drop-down: Value is bound as the value member and read back as
    /// BitPosition, and Display is the shown text.
    /// </summary>
    public class BitPositionItem {
        public BitPositionItem(byte value, string display) {
            Value = value;
            Display = display;
        }

        public byte Value { get; set; }
        public string Display { get; set; }
    }
}
