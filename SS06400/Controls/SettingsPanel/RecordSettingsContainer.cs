/*
 * Holds four record-setting parts: method, trigger, analog channels and digital channels. It moves
 * values between them and a RecordCondition. SetControlData stores the lookup tables and the
 * condition, passes the tables to the channel parts, builds the choice lists, and then calls
 * ResetDisplay to push the condition into the parts. Any change event from a part marks the
 * container as changed, but only in edit mode and never while the display is being refilled. Apply
 * builds a new condition from the parts, validates it, lets SettingUpdating handlers cancel, and
 * only then copies the result into the held condition. As an IExtenderProvider it gives the four
 * parts a ParentControl property, so they can be moved into other containers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06400.Controls.SettingsParts;
using CalvaVik.SetupSystem.SS06400.Properties;

namespace CalvaVik.SetupSystem.SS06400.Controls.SettingsPanel
{
    /// <summary>
    /// 記録条件の設定部品（方式・トリガ・アナログCH・デジタルCH）を持ち、
    /// 記録条件との受け渡し・編集状態・変更状態を管理する基底コントロール。
    /// 派生クラスは SetParentControl で各部品を自分のパネルへ配置する。
    /// </summary>
    [ProvideProperty("ParentControl", typeof(Control))]
    public class RecordSettingsContainer : UserControl, IExtenderProvider
    {
        #region Fields
        /// <summary>
        /// The parts are created in the constructor and live for the life of this control; derived
        /// classes only move them, they never replace them.
        /// </summary>
        protected RecordMethodSettings dSettingMethodCtrl;
        protected RecordTriggerSettings dSettingTriggerCtrl;
        protected RecordAnalogChSettings dSettingAnalogChCtrl;
        protected RecordDigitalChSettings dSettingDigitalChCtrl;

        /// <summary>
        /// These stay null until SetControlData; tableItems, validation and part setup all read
        /// them from here.
        /// </summary>
        protected DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable;
        protected DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable selectParamList;
        protected DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems;
        protected AxisManager axis;
        /// <summary>
        /// Apply overwrites this object in place, and getDisplaySettings copies from it as the base
        /// of every new condition.
        /// </summary>
        protected RecordCondition recordCondition;
        protected Dictionary<Channel, Color> dispColors;
        protected DSTraceInfo.ChannelInfoDataTable channelInfoTable;

        /// <summary>
        /// EnableEdit is kept apart from EditMode: onPartModified checks EditMode, not this flag.
        /// </summary>
        private bool enableEdit = true;
        private bool changed;
        // 表示更新中は部品の変更通知で変更状態にしない
        private bool displayUpdating;
        #endregion

        public RecordSettingsContainer()
        {
            // Each part starts as a direct child of this control; SetParentControl with a null
            // parent puts a part back here.
            dSettingMethodCtrl = new RecordMethodSettings { Name = "dSettingMethodCtrl" };
            dSettingTriggerCtrl = new RecordTriggerSettings { Name = "dSettingTriggerCtrl" };
            dSettingAnalogChCtrl = new RecordAnalogChSettings { Name = "dSettingAnalogChCtrl" };
            dSettingDigitalChCtrl = new RecordDigitalChSettings { Name = "dSettingDigitalChCtrl" };
            Controls.AddRange(new Control[] { dSettingMethodCtrl, dSettingTriggerCtrl, dSettingAnalogChCtrl, dSettingDigitalChCtrl });

            // One shared handler sends every method and trigger event through onPartModified, so
            // all changes share one rule for when they count.
            EventHandler modified = (s, a) => onPartModified();
            dSettingMethodCtrl.TraceModeChanged += modified;
            dSettingMethodCtrl.SamplingDivisionChanged += modified;
            dSettingTriggerCtrl.TriggerChChanged += modified;
            dSettingTriggerCtrl.TriggerSlopeChanged += modified;
            dSettingTriggerCtrl.TriggerPositionChanged += modified;
            dSettingTriggerCtrl.TriggerLevelChanged += modified;
            // Any edit in either channel editor also counts as a change of the whole container.
            dSettingAnalogChCtrl.ChannelParameterChanged += (s, a) => onPartModified();
            dSettingDigitalChCtrl.ChannelParameterChanged += (s, a) => onPartModified();
        }

        #region Events
        /// <summary>適用の直前に発生する。UpdateCanceled で適用を取り消せる。</summary>
        public event EventHandler<SettingUpdatingEventArgs> SettingUpdating;
        /// <summary>
        /// Raised only when IsChanged actually flips, not on every part edit.
        /// </summary>
        public event EventHandler ModifyStateChanged;
        public event EventHandler EnableEditChanged;
        public event EventHandler EditModeChanged;
        #endregion

        #region Properties
        [DefaultValue(true)]
        public bool EnableEdit
        {
            get { return enableEdit; }
            set
            {
                // Setting the same value again raises nothing.
                if (enableEdit == value) return;
                enableEdit = value;
                raise(EnableEditChanged);
            }
        }

        [DefaultValue(false)]
        public bool EditMode
        {
            // Only the method part is read; the setter writes to all four, so they agree as long
            // as the mode is set through here.
            get { return dSettingMethodCtrl.EditMode; }
            set { SetSettingEditMode(value); }
        }

        [Browsable(false)]
        public bool IsChanged
        {
            get { return changed; }
            protected set
            {
                // Because of this guard, ResetDisplay on a container that is already unchanged
                // raises no ModifyStateChanged.
                if (changed == value) return;
                changed = value;
                raise(ModifyStateChanged);
            }
        }

        [DefaultValue(true)]
        public bool ChannelColorEditable
        {
            // The getter reports the analog part only; the setter updates both channel parts
            // together.
            get { return dSettingAnalogChCtrl.ChannelColorEditable; }
            set
            {
                dSettingAnalogChCtrl.ChannelColorEditable = value;
                dSettingDigitalChCtrl.ChannelColorEditable = value;
            }
        }

        protected string MessageTitle
        {
            get { return Resources.RecordConditionMessageTitle; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// 参照テーブル・軸・記録条件・表示色を受け取り、表示を作り直す。
        /// </summary>
        public void SetControlData(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
            DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable selectParamList,
            DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable conditionTableItems,
            AxisManager axis, RecordCondition recordCondition, Dictionary<Channel, Color> dispColors,
            DSTraceInfo.ChannelInfoDataTable channelInfoTable)
        {
            // Values are stored even when null, so a later SetControlData with nulls clears what
            // an earlier call set.
            this.appAddrTable = appAddrTable;
            this.selectParamList = selectParamList;
            this.conditionTableItems = conditionTableItems;
            this.axis = axis;
            this.recordCondition = recordCondition;
            this.dispColors = dispColors;
            this.channelInfoTable = channelInfoTable;

            // If any of the three tables is null, part setup and choice lists are skipped, but
            // ResetDisplay below still runs.
            if (appAddrTable != null && selectParamList != null && conditionTableItems != null)
            {
                dSettingAnalogChCtrl.SetControlData(appAddrTable, selectParamList, conditionTableItems, axis);
                dSettingDigitalChCtrl.SetControlData(appAddrTable, conditionTableItems, axis);
                setSelectItems();
            }
            // This clears IsChanged on every call, whether or not the tables were present.
            ResetDisplay();
        }

        /// <summary>現在の記録条件で表示を戻し、変更状態を解除する。</summary>
        public virtual void ResetDisplay()
        {
            // Without a condition or tables the parts keep their current content, but the changed
            // state is still cleared.
            if (recordCondition != null && appAddrTable != null)
            {
                SetDisplaySettings(recordCondition, dispColors);
            }
            IsChanged = false;
        }

        /// <summary>
        /// 表示中の内容を記録条件に反映する。forceApply が false なら変更の無い時は何もしない。
        /// 検査に失敗するか SettingUpdating で取り消されると false。
        /// </summary>
        public bool Apply(bool forceApply)
        {
            // Returns true without doing anything when there is nothing to apply and no force; a
            // missing condition gives false even when forced.
            if (!forceApply && !IsChanged) return true;
            if (recordCondition == null) return false;

            RecordCondition newCondition = getDisplaySettings();
            if (!DriveRecordUtils.ValidateCondition(newCondition, appAddrTable, conditionTableItems, selectParamList))
            {
                // Returning false here leaves recordCondition and IsChanged untouched, so the user
                // can correct the values and apply again.
                MessageBox.Show(this, MessageManager.GetMessage("MSG_W714"), MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // These colours go only to SettingUpdating handlers; dispColors is not updated by
            // Apply.
            var colors = new Dictionary<Channel, Color>();
            foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
                colors[ch] = dSettingAnalogChCtrl.ChannelAttributes[ch].Color;
            foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
                colors[ch] = dSettingDigitalChCtrl.ChannelAttributes[ch].Color;

            var args = new SettingUpdatingEventArgs
            {
                ConditionInfo = newCondition,
                ChannelInfoTable = channelInfoTable,
                ChannelColors = colors,
            };
            // A handler that sets UpdateCanceled stops the copy, and IsChanged stays true.
            if (SettingUpdating != null) SettingUpdating(this, args);
            if (args.UpdateCanceled) return false;

            // The new values are copied into the existing object, so any other holder of that
            // reference sees them.
            DriveRecordUtils.CopyRecordCondition(newCondition, recordCondition);
            IsChanged = false;
            return true;
        }
        #endregion

        #region Protected methods
        protected void SetSettingEditMode(bool editMode)
        {
            // The old mode is read from the method part before the write, so EditModeChanged fires
            // only when that part's mode really differs.
            bool old = dSettingMethodCtrl.EditMode;
            dSettingMethodCtrl.EditMode = editMode;
            dSettingTriggerCtrl.EditMode = editMode;
            dSettingAnalogChCtrl.EditMode = editMode;
            dSettingDigitalChCtrl.EditMode = editMode;
            if (old != editMode) raise(EditModeChanged);
        }

        /// <summary>記録条件と表示色を各部品に表示する（変更状態は変えない）。</summary>
        protected void SetDisplaySettings(RecordCondition condition, Dictionary<Channel, Color> colors)
        {
            // Setting part properties raises their change events; this flag stops onPartModified
            // from treating them as user edits, and the finally block resets it even if a setter
            // throws.
            displayUpdating = true;
            try
            {
                // Each Unknown flag is set from whether the value is null, so a null value is
                // shown as unknown, not as a default.
                dSettingMethodCtrl.IsTraceModeUnknown = !condition.RecordMode.HasValue;
                dSettingMethodCtrl.TraceMode = condition.RecordMode;
                dSettingMethodCtrl.IsSamplingDivisionUnknown = !condition.SamplingCycle.HasValue;
                dSettingMethodCtrl.SamplingDivision = condition.SamplingCycle;
                dSettingMethodCtrl.IsSamplingBaseTimeUnknown = !condition.BaseSampling.HasValue;
                dSettingMethodCtrl.SamplingBaseTime = condition.BaseSampling;

                dSettingTriggerCtrl.IsTriggerChUnknown = !condition.TriggerCh.HasValue;
                dSettingTriggerCtrl.TriggerCh = condition.TriggerCh;
                dSettingTriggerCtrl.IsTriggerSlopeUnknown = !condition.TriggerSlope.HasValue;
                dSettingTriggerCtrl.TriggerSlope = condition.TriggerSlope;
                dSettingTriggerCtrl.IsTriggerPositionUnknown = !condition.TriggerPercent.HasValue;
                dSettingTriggerCtrl.TriggerPosition = condition.TriggerPercent;
                // The level is converted using the trigger channel's condition, so it counts as
                // known only when both are present; for example, a level with no trigger channel
                // is shown as unknown.
                bool levelKnown = condition.TriggerLevel.HasValue && condition.TriggerCh.HasValue;
                dSettingTriggerCtrl.IsTriggerLevelUnknown = !levelKnown;
                dSettingTriggerCtrl.TriggerLevel = levelKnown
                    ? RecordCondition.GetTriggerLevelValue(condition.TriggerLevel.Value, condition[condition.TriggerCh.Value])
                    : (decimal?)null;

                foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
                {
                    var attr = dSettingAnalogChCtrl.ChannelAttributes[ch];
                    var cc = condition[ch];
                    attr.Enable = cc.Enabled;
                    attr.Parameter = toChannelParameter(cc, ChannelParameter.SettingType.Select);
                    // Colours are optional, and a channel missing from the dictionary keeps the
                    // colour it already shows.
                    if (colors != null && colors.ContainsKey(ch)) attr.Color = colors[ch];
                    // Range and offset are set only for analog channels, and only when the info
                    // table has a row for that channel.
                    var info = channelInfoTable == null ? null : channelInfoTable.SelectChannelInfoRow(ch);
                    if (info != null)
                    {
                        attr.Range = info.Range;
                        attr.Offset = info.Offset;
                    }
                }
                foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
                {
                    var attr = dSettingDigitalChCtrl.ChannelAttributes[ch];
                    var cc = condition[ch];
                    attr.Enable = cc.Enabled;
                    attr.Parameter = toChannelParameter(cc, ChannelParameter.SettingType.Select);
                    if (colors != null && colors.ContainsKey(ch)) attr.Color = colors[ch];
                }
            }
            finally
            {
                displayUpdating = false;
            }
        }

        protected virtual bool CanExtend(object extendee)
        {
            // The ParentControl property is offered only to the four parts; derived classes can
            // widen this by overriding.
            return extendee == dSettingMethodCtrl || extendee == dSettingTriggerCtrl ||
                   extendee == dSettingAnalogChCtrl || extendee == dSettingDigitalChCtrl;
        }

        bool IExtenderProvider.CanExtend(object extendee)
        {
            return CanExtend(extendee);
        }

        [DefaultValue(null)]
        public Control GetParentControl(Control control)
        {
            return control.Parent;
        }

        /// <summary>部品の置き場所（親コントロール）を変える。</summary>
        public void SetParentControl(Control control, Control parent)
        {
            // Does nothing when the part is already there; otherwise it detaches the part from its
            // old parent before adding it, and a null parent means this container.
            if (control.Parent == parent) return;
            if (control.Parent != null) control.Parent.Controls.Remove(control);
            (parent ?? this).Controls.Add(control);
        }
        #endregion

        #region Private methods
        private void onPartModified()
        {
            // Edits made while the display is refilled, or outside edit mode, never mark the
            // container as changed.
            if (displayUpdating || !EditMode) return;
            IsChanged = true;
        }

        private void raise(EventHandler handler)
        {
            if (handler != null) handler(this, EventArgs.Empty);
        }

        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] tableItems(string code)
        {
            // A null lookup result becomes an empty array, so the Select calls below yield empty
            // choice lists.
            return SS06000MDBMng.Get_ExtAmpTableItemValueRow(appAddrTable, conditionTableItems, "190", code)
                   ?? new DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[0];
        }

        /// <summary>記録モード・トリガCH・トリガスロープの選択肢をテーブルから作る。</summary>
        private void setSelectItems()
        {
            // Each list is built from the table rows for its code, with TableValue read by the
            // matching FromHex; trigger channel entries read "TableSymbol:TableValueNameString".
            dSettingMethodCtrl.TraceModeItems = tableItems("012")
                .Select(r => new TraceModeItem(TraceModeExtensions.FromHex(r.TableValue), r.TableValueNameString)).ToArray();
            dSettingTriggerCtrl.TriggerChItems = tableItems("013")
                .Select(r => new TriggerChItem(ChannelExtensions.FromHex(r.TableValue), r.TableSymbol + ":" + r.TableValueNameString)).ToArray();
            dSettingTriggerCtrl.TriggerSlopeItems = tableItems("014")
                .Select(r => new TriggerSlopeItem(TriggerSlopeExtensions.FromHex(r.TableValue), r.TableValueNameString, null)).ToArray();
        }

        private static ChannelParameter toChannelParameter(RecordCondition.ChannnelCondition cc, ChannelParameter.SettingType selectType)
        {
            // InitValues runs first so fields not copied below keep their initial values; every
            // field is copied whatever the type.
            var p = new ChannelParameter();
            p.InitValues();
            p.ParamType = cc.IsAddressSpecify ? ChannelParameter.SettingType.Address : selectType;
            p.ParamID = cc.ParamID;
            p.Address = cc.Address ?? string.Empty;
            p.DataType = cc.DataType;
            p.DecimalPlace = cc.DecimalPlaces;
            p.BitPosition = cc.BitPos;
            return p;
        }

        private static void fromChannelParameter(RecordCondition.ChannnelCondition cc, bool enable, ChannelParameter p)
        {
            // A disabled channel gets only Enabled = false; its other fields keep the values
            // copied from the base condition.
            if (!enable)
            {
                cc.Enabled = false;
                return;
            }
            cc.Enabled = true;
            // Address-type parameters write the address fields and set IsAddressSpecify; any other
            // type writes only ParamID.
            if (p.ParamType == ChannelParameter.SettingType.Address)
            {
                cc.IsAddressSpecify = true;
                cc.Address = p.Address;
                cc.DataType = p.DataType;
                cc.DecimalPlaces = p.DecimalPlace;
                cc.BitPos = p.BitPosition;
            }
            else
            {
                cc.ParamID = p.ParamID;
            }
        }

        /// <summary>表示中の内容から新しい記録条件を作る。</summary>
        private RecordCondition getDisplaySettings()
        {
            // Starting from a copy means fields not read back from the parts, such as the base
            // sampling time and the trigger level when unknown, keep their current values.
            var c = new RecordCondition();
            DriveRecordUtils.CopyRecordCondition(recordCondition, c);
            c.RecordMode = dSettingMethodCtrl.IsTraceModeUnknown ? null : dSettingMethodCtrl.TraceMode;
            c.SamplingCycle = dSettingMethodCtrl.IsSamplingDivisionUnknown ? null : dSettingMethodCtrl.SamplingDivision;
            c.TriggerCh = dSettingTriggerCtrl.IsTriggerChUnknown ? null : dSettingTriggerCtrl.TriggerCh;
            c.TriggerSlope = dSettingTriggerCtrl.IsTriggerSlopeUnknown ? null : dSettingTriggerCtrl.TriggerSlope;
            foreach (Channel ch in ChannelExtensions.RecordableAnalogChannels)
            {
                var attr = dSettingAnalogChCtrl.ChannelAttributes[ch];
                fromChannelParameter(c[ch], attr.Enable, attr.Parameter);
            }
            foreach (Channel ch in ChannelExtensions.RecordableDigitalChannels)
            {
                var attr = dSettingDigitalChCtrl.ChannelAttributes[ch];
                fromChannelParameter(c[ch], attr.Enable, attr.Parameter);
            }
            // The position is always stored as a percent; an unknown or empty position becomes
            // null.
            c.IsTriggerPositionPercent = true;
            c.TriggerPercent = dSettingTriggerCtrl.IsTriggerPositionUnknown || !dSettingTriggerCtrl.TriggerPosition.HasValue
                ? (ushort?)null : (ushort)dSettingTriggerCtrl.TriggerPosition.Value;
            // The level is replaced only when it is known, has a value and a trigger channel is
            // set, because it is converted using that channel's condition; otherwise the copied
            // level stays.
            if (!dSettingTriggerCtrl.IsTriggerLevelUnknown && dSettingTriggerCtrl.TriggerLevel.HasValue && c.TriggerCh.HasValue)
            {
                c.TriggerLevel = RecordCondition.GetTriggerLevelCondition(dSettingTriggerCtrl.TriggerLevel.Value, c[c.TriggerCh.Value]);
            }
            return c;
        }
        #endregion
    }
}
