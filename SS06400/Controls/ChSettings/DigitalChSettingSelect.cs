/*
 * Lets the user pick one digital parameter for a channel from a drop-down, and keeps a Select-type
 * ChannelParameter in step with that choice, raising ParameterChanged when its ParamID or unknown
 * state changes. Items and the parameter can be assigned before the handle exists; they are only
 * stored then, and OnLoad binds the list, attaches the index handler and shows the stored
 * parameter. User selections flow through pullControlParameters into the field, while values set
 * from code flow through updateParameter out to the selector. silentControlChange detaches the
 * handler while the list is rebound, so that rebinding causes no pulls part-way through.
 */
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Util;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS06400.Controls.ChSettings {

    [ToolboxItem(false)]
    public partial class DigitalChSettingSelect : UserControl, IRecordChSetting {

        private Channel propCh;
        public DigitalParameterItem[] propParameterItems;
        /// <summary>
        /// The Parameter setter accepts only values whose ParamType is Select.
        /// </summary>
        private ChannelParameter propParameter;

        public DigitalChSettingSelect(Channel ch) {
            InitializeComponent();

            propCh = ch;
            // InitValues runs before ParamType is set, so the control starts out holding a Select
            // parameter.
            propParameter.InitValues();
            propParameter.ParamType = ChannelParameter.SettingType.Select;
        }

        #region OnParameterChanged
        public event EventHandler ParameterChanged;
        #endregion

        #region Public Property
        public DigitalParameterItem[] ParameterItems {
            get { return propParameterItems; }
            set { changeParameterItems(value); }
        }

        public Channel Channel {
            get { return propCh; }
        }

        public ChannelParameter Parameter {
            get { return propParameter; }
            set {
                // A value of any other setting type is ignored, with no change and no event.
                if (value.ParamType != ChannelParameter.SettingType.Select) return;
                updateParameter(ref value);
            }
        }
        #endregion

        /* Call immediately when user control is load being finalized */
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            /* Digital parameter selector */
            dParameterSelector.ValueMember = CommonUtil.GetPropertyName<DigitalParameterItem>(o => o.Value);
            dParameterSelector.DisplayMember = CommonUtil.GetPropertyName<DigitalParameterItem>(o => o.Display);
            // Items assigned before load were only stored, so they are bound here.
            dParameterSelector.DataSource = propParameterItems;
            // The handler is attached after DataSource is set, so the index changes that binding
            // causes do not pull.
            handleControlChanged();
            dParameterSelector.AdjustDropDownWidth();
            // Selecting the stored ParamID now fires the handler, which pulls back the same ID, so
            // normally no event is raised.
            updateParameterControls();
        }

        #region Control changed handler
        /* Assign parameter changed handlers */
        private void handleControlChanged() {
            dParameterSelector.SelectedIndexChanged += parameterChangedHandler;
        }

        /* Unassign parameter changed handlers */
        private void unhandleControlChanged() {
            dParameterSelector.SelectedIndexChanged -= parameterChangedHandler;
        }

        /* Change control data by silent action */
        private void silentControlChange(Action action) {
            // The finally block reattaches the handler even if the action throws.
            try {
                unhandleControlChanged();
                action.Invoke();
            } finally {
                handleControlChanged();
            }
        }

        /// <summary>
        /// Every index change made while the handler is attached, by the user or by code, is pulled
        /// into the parameter.
        /// </summary>
        private void parameterChangedHandler(object sender, EventArgs e) {
            pullControlParameters();
        }
        #endregion

        #region Update control
        /* Update ui control display data by internal member data 
        |   - No invoke parameter changed handler here */
        private void updateParameterControls() {
            // Before the handle exists nothing is shown; OnLoad calls this again later.
            if (!this.IsHandleCreated) return;

            // An unknown parameter marks the selector as an error and leaves its current selection
            // as it is.
            if (propParameter.HasUnknown) {
                dParameterSelector.IsError = true;
                return;
            }
            dParameterSelector.SelectedValue = propParameter.ParamID;
        }

        /* Update Member data */
        private void updateParameter(ref ChannelParameter newValue) {
            ChannelParameter old = propParameter;

            // The new value is stored even before load, but it is only pushed to the selector and
            // announced once the handle exists.
            propParameter = newValue;
            if (!this.IsHandleCreated) return;

            // Setting SelectedValue inside updateParameterControls triggers a pull against the
            // value already stored, so this is the only event raised.
            if (propParameter.HasUnknown != old.HasUnknown || propParameter.ParamID != old.ParamID) {
                updateParameterControls();
                raiseParameterChanged();
            }
        }

        /* Change ParameterItems */
        private void changeParameterItems(DigitalParameterItem[] value) {
            propParameterItems = value;
            if (!this.IsHandleCreated) return;

            byte? curPram = null;
            // The cast works because ValueMember is the byte Value of DigitalParameterItem.
            if (dParameterSelector.SelectedValue != null) curPram = (byte)dParameterSelector.SelectedValue;

            silentControlChange(() => {
                dParameterSelector.DataSource = propParameterItems;
                dParameterSelector.AdjustDropDownWidth();
                // The previous value is reselected only if the new list still contains it; for
                // example, 3 is kept with items {1,3,5}, but with {1,2} the selection is left as
                // binding set it.
                if (curPram.HasValue && propParameterItems != null
                && propParameterItems.Any((item) => item.Value == curPram)) {
                    dParameterSelector.SelectedValue = curPram.Value;
                }
            });

            // A single pull after the silent rebind raises at most one event, and only if the
            // effective selection changed.
            pullControlParameters();
        }
        #endregion

        #region Pull control parameters
        /* Pull control parameters to internal member data
        |   - Invoke parameter changed handler here */
        private void pullControlParameters() {
            ChannelParameter oldVal = propParameter;

            propParameter.HasUnknown = false;
            // An error state or no selection (for example, an empty or null item list) gives
            // HasUnknown true and ParamID 0.
            if (dParameterSelector.IsError || dParameterSelector.SelectedItem == null) {
                propParameter.HasUnknown = true;
                propParameter.ParamID = 0;

            } else {
                var item = (DigitalParameterItem)dParameterSelector.SelectedItem;
                propParameter.ParamID = item.Value;
            }

            if (propParameter.HasUnknown != oldVal.HasUnknown || propParameter.ParamID != oldVal.ParamID) {
                raiseParameterChanged();
            }
        }
        #endregion

        private void raiseParameterChanged() {
            if (ParameterChanged != null) ParameterChanged(this, new EventArgs());
        }
    }
}
