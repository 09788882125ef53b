/*
 * Edits one channel's select-type parameter through a single drop-down of DigitalParameterItem
 * entries, storing the chosen item's Value as ParamID. The Parameter setter stores a value and,
 * once the handle exists, pushes it into the drop-down. User selections come back through
 * pullControlParameters, which raises ParameterChanged only when ParamID or the unknown flag
 * changes. Item lists and parameters set before OnLoad are only stored and are applied there.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;
using SS06200 = CalvaVik.SetupSystem.SS06200;

namespace CalvaVik.SetupSystem.SS06200.ChCtrl {

    /// <summary>
    /// ch參數區塊
    /// </summary>
    [ToolboxItem(false)]
    public partial class DigitalChSettingSelect : UserControl, IScrollChSetting {
        private Channel propCh;
        public DigitalParameterItem[] propParameterItems;
        private ChannelParameter propParameter;
        //建構元
        public DigitalChSettingSelect(Channel ch) {
            InitializeComponent();

            propCh = ch;

            propParameter.InitValues();
            // The parameter is tagged as Select type; the Parameter setter ignores values of any
            // other type.
            propParameter.ParamType = ChannelParameter.SettingType.Select;
        }

        //傳遞CH給Scroll區塊
        public Channel Channel { get { return propCh; } }

        // ParameterChanged專用事件Handle
        public event EventHandler ParameterChanged;

        #region Properties

        //訂閱參數項目
        public DigitalParameterItem[] ParameterItems {
            get { return propParameterItems; }
            set { changeParameterItems(value); }
        }

        public ChannelParameter Parameter {
            get { return propParameter; }
            set {
                if (value.ParamType != ChannelParameter.SettingType.Select) return;
                updateParameter(ref value);
            }
        }

        #endregion Properties

        #region
        //事件註冊
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            dParameterSelector.ValueMember = CommonUtil.GetPropertyName<DigitalParameterItem>(o => o.Value);
            dParameterSelector.DisplayMember = CommonUtil.GetPropertyName<DigitalParameterItem>(o => o.Display);
            dParameterSelector.DataSource = propParameterItems;
            handleControlChanged();


            dParameterSelector.AdjustDropDownWidth();

            //更新參數選擇畫面
            updateParameterControls();
        }

        private void handleControlChanged() {
            dParameterSelector.SelectedIndexChanged += parameterChangedHandler;
        }

        private void unhandleControlChanged() {
            dParameterSelector.SelectedIndexChanged -= parameterChangedHandler;
        }

        private void silentControlChange(Action action) {
            try {
                unhandleControlChanged();
                action();
            }
            finally {
                // finally reattaches the handler even when the action throws, so the drop-down
                // keeps reporting user changes.
                handleControlChanged();
            }
        }

        private void parameterChangedHandler(object sender, EventArgs e) {
            pullControlParameters();
        }

        private void updateParameterControls() {
            if (!IsHandleCreated) return;
            // An unknown parameter only flags the drop-down as an error and does not touch
            // SelectedValue.
            if (propParameter.HasUnknown) {
                dParameterSelector.IsError = true;
                return;
            }
            // This is not wrapped in silentControlChange: selecting a different item fires
            // SelectedIndexChanged, which pulls the parameter through the handler.
            dParameterSelector.SelectedValue = propParameter.ParamID;
        }

        //更新ChannelParam
        private void updateParameter(ref ChannelParameter newValue) {
            var oldValue = propParameter;
            propParameter = newValue;

            if (!IsHandleCreated) return;

            // Only HasUnknown and ParamID count as a change.
            if (propParameter.HasUnknown != oldValue.HasUnknown || propParameter.ParamID != oldValue.ParamID) {
                updateParameterControls();
                raiseParameterChanged();
            }
        }

        private void changeParameterItems(DigitalParameterItem[] value) {
            propParameterItems = value;
            if (!IsHandleCreated) return;

            byte? curPram = null;
            // The current selection is remembered so that it can be restored when the new list
            // still has an item with the same Value; otherwise the binding's default selection
            // stands.
            if (dParameterSelector.SelectedValue != null) curPram = (byte)dParameterSelector.SelectedValue;

            silentControlChange(
                 delegate {
                     dParameterSelector.DataSource = propParameterItems;
                     dParameterSelector.AdjustDropDownWidth();

                     if (curPram.HasValue && propParameterItems != null && propParameterItems.Any(item => item.Value == curPram.GetValueOrDefault() && curPram.HasValue)) {
                         dParameterSelector.SelectedValue = curPram.Value;
                     }
                 }
             );

            // The parameter is pulled once after rebinding, because the silent update may have
            // changed the selection.
            pullControlParameters();
        }

        //由控制區讀取Parameter
        private void pullControlParameters() {
            ChannelParameter oldValue = propParameter;

            propParameter.HasUnknown = false;
            // While IsError is set the parameter reads as unknown with ParamID 0, whatever item is
            // selected.
            if (dParameterSelector.IsError || dParameterSelector.SelectedItem == null) {
                propParameter.HasUnknown = true;
                propParameter.ParamID = 0;
            } else {
                DigitalParameterItem selectedItem = (DigitalParameterItem)dParameterSelector.SelectedItem;
                propParameter.ParamID = selectedItem.Value;
            }

            if (propParameter.HasUnknown != oldValue.HasUnknown || propParameter.ParamID != oldValue.ParamID)
                raiseParameterChanged();
        }

        private void raiseParameterChanged() {
            var arg = new EventArgs();
            if (ParameterChanged != null) ParameterChanged(this, arg);
        }

        #endregion

    }

    /// <summary>
    /// Item for the parameter drop-down: Value becomes ParamID when selected, and Display is the
    /// shown text.
    /// </summary>
    public class DigitalParameterItem {
        public DigitalParameterItem(byte value, string display) {
            Value = value;
            Display = display;
        }

        public byte Value { get; set; }
        public string Display { get; set; }
    }
}
