/*
 * Provides a trace-condition editing panel that stacks method, trigger, analog-channel and
 * digital-channel sub-controls under an Edit/Apply/Cancel tool strip. SetControlData keeps
 * references to the caller's tables, trace info and colors, fills the combo items and calls
 * ResetDisplay. ResetDisplay pushes the current values into the sub-controls while the handling
 * flag stops change tracking. Sub-control change events set the changed flag and refresh the
 * button states. Apply pulls the UI into copies, raises SettingUpdating so a handler can cancel,
 * and only then writes the copies back into the caller's objects and raises SettingUpdated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06100.SettingCtrl {
    /// <summary>
    /// トレース条件設定パネル。トレース方法・トリガ・アナログCH・デジタルCH の各設定コントロールを
    /// まとめ、編集 → 適用（SettingUpdating → テーブルへ反映 → SettingUpdated）／取消を行う。
    /// </summary>
    public class TraceSettings : UserControl {
        /// <summary>適用前に発生する。UpdateCanceled を立てると適用を取りやめる。</summary>
        public event EventHandler<SettingUpdatingEventArgs> SettingUpdating;
        /// <summary>トレース情報・チャンネルテーブルに適用した後に発生する。</summary>
        public event EventHandler SettingUpdated;

        /// <summary>
        /// The sub-controls and buttons are created once here and live as long as the panel; all
        /// data arrives later through SetControlData.
        /// </summary>
        private readonly ToolStrip dToolStrip = new ToolStrip();
        private readonly ToolStripButton dSettingsEdit = new ToolStripButton("Edit");
        private readonly ToolStripButton dSettingsApply = new ToolStripButton("Apply");
        private readonly ToolStripButton dSettingsCancel = new ToolStripButton("Cancel");
        private readonly Panel dSettingsPanel = new Panel();
        private readonly TraceMethodSettings dSettingMethodCtrl = new TraceMethodSettings();
        private readonly TraceTriggerSettings dSettingTriggerCtrl = new TraceTriggerSettings();
        private readonly TraceAnalogChSettings dSettingAnalogChCtrl = new TraceAnalogChSettings();
        private readonly TraceDigitalChSettings dSettingDigitalChCtrl = new TraceDigitalChSettings();

        /// <summary>
        /// References stored by SetControlData and passed on to the channel sub-controls; while
        /// traceInfo or either trace table is null, ResetDisplay and Apply do nothing and Edit
        /// stays disabled.
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable;
        private DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable channelSelectParamTable;
        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable;
        private AxisManager axis;
        private ClsTraceInfo traceInfo;
        private DSTraceInfo.ChannelSelectDataTable channelSelectTable;
        private DSTraceInfo.ChannelInfoDataTable channelInfoTable;
        private Dictionary<Channel, Color> channelColors;
        /// <summary>
        /// Gates entry into edit mode and the Edit/Apply buttons; turning it off while editing
        /// discards pending edits.
        /// </summary>
        private bool enableEdit = true;
        /// <summary>
        /// Set by any sub-control change outside ResetDisplay; cleared by ResetDisplay and by a
        /// successful Apply. While set, EditMode cannot be turned off.
        /// </summary>
        private bool changed;
        /// <summary>
        /// True only while ResetDisplay is loading values, so the change events it triggers are not
        /// counted as user edits.
        /// </summary>
        private bool handling;

        public TraceSettings() {
            dToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            dToolStrip.Items.AddRange(new ToolStripItem[] { dSettingsEdit, dSettingsApply, dSettingsCancel });
            dSettingsPanel.Dock = DockStyle.Fill;
            dSettingsPanel.AutoScroll = true;
            // Controls docked Top are laid out with the last added at the top, so adding digital
            // first leaves the method settings on top and the digital channels at the bottom.
            foreach (Control c in new Control[] { dSettingDigitalChCtrl, dSettingAnalogChCtrl, dSettingTriggerCtrl, dSettingMethodCtrl }) {
                c.Dock = DockStyle.Top;
                dSettingsPanel.Controls.Add(c);
            }
            // The Fill panel is added before the tool strip so the strip claims its top edge first
            // and the panel fills the rest.
            this.Controls.Add(dSettingsPanel);
            this.Controls.Add(dToolStrip);
            dSettingsEdit.Click += (s, e) => { this.EditMode = true; };
            dSettingsApply.Click += (s, e) => { this.Apply(); };
            // Cancel reloads the display from the current trace info, which also clears the
            // changed flag, so the following exit from edit mode is not blocked.
            dSettingsCancel.Click += (s, e) => { this.ResetDisplay(); setSettingEditMode(false); };

            EventHandler onChanged = (s, e) => settingChanged();
            // A trace mode change first re-evaluates which analog channels may be enabled, then
            // marks the edit.
            dSettingMethodCtrl.TraceModeChanged += (s, e) => { updateChannelEnable(); settingChanged(); };
            dSettingMethodCtrl.SamplingDivisionChanged += onChanged;
            dSettingTriggerCtrl.TriggerModeChanged += onChanged;
            // Changing the trigger channel or an analog channel's parameter alters the data type,
            // decimal places and unit that bound the trigger level, so the trigger target is
            // recomputed.
            dSettingTriggerCtrl.TriggerChChanged += (s, e) => { updateTriggerTarget(); settingChanged(); };
            dSettingTriggerCtrl.TriggerSlopeChanged += onChanged;
            dSettingTriggerCtrl.TriggerPositionChanged += onChanged;
            dSettingTriggerCtrl.TriggerLevelChanged += onChanged;
            dSettingTriggerCtrl.ContinuousAutoModeChanged += onChanged;
            dSettingAnalogChCtrl.ChannelParameterChanged += (s, e) => { updateTriggerTarget(); settingChanged(); };
            dSettingAnalogChCtrl.ChannelColorChanged += (s, e) => settingChanged();
            dSettingDigitalChCtrl.ChannelParameterChanged += (s, e) => settingChanged();
            dSettingDigitalChCtrl.ChannelColorChanged += (s, e) => settingChanged();
            // Sets the initial button state; with no trace info loaded yet, Edit starts disabled.
            updateControlButtons();
        }

        /// <summary>トレース設定の編集が可能か否か</summary>
        [DefaultValue(true)]
        public bool EnableEdit {
            get { return enableEdit; }
            set {
                // Leaving EnableEdit on while editing keeps the current edits; turning it off
                // discards them through ResetDisplay before leaving edit mode.
                enableEdit = value;
                // 編集できなくなったら、変更を取り消して表示モードに戻す
                if (!enableEdit && this.EditMode) {
                    ResetDisplay();
                    setSettingEditMode(false);
                }
                updateControlButtons();
            }
        }

        /// <summary>編集モード。変更が残っている間は表示モードに戻さない。</summary>
        [DefaultValue(false)]
        public bool EditMode {
            // The method control's mode stands for all four, since setSettingEditMode always sets
            // them together.
            get { return dSettingMethodCtrl.EditMode; }
            set {
                // Setting true is ignored when editing is disabled; setting false is ignored while
                // changes are pending, so a caller must Apply or ResetDisplay first.
                if (value) {
                    if (enableEdit) { setSettingEditMode(true); }
                } else if (!changed) {
                    setSettingEditMode(false);
                }
            }
        }

        /// <summary>トレース条件に変更があるか</summary>
        [Browsable(false)]
        public bool IsChanged { get { return changed; } }

        /// <summary>
        /// 編集に使うテーブルと現在のトレース条件を設定し、表示を初期化する。
        /// </summary>
        public void SetControlData(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable,
                                   DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable channelSelectParamTable,
                                   DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable ampDependItemTable,
                                   AxisManager axis, ClsTraceInfo traceInfo,
                                   DSTraceInfo.ChannelSelectDataTable channelSelectTable,
                                   DSTraceInfo.ChannelInfoDataTable channelInfoTable,
                                   Dictionary<Channel, Color> channelColors) {
            // References, not copies, are kept; Apply later writes the edited values back into
            // these same objects.
            this.appAddrTable = appAddrTable;
            this.channelSelectParamTable = channelSelectParamTable;
            this.ampDependItemTable = ampDependItemTable;
            this.axis = axis;
            this.traceInfo = traceInfo;
            this.channelSelectTable = channelSelectTable;
            this.channelInfoTable = channelInfoTable;
            this.channelColors = channelColors;
            // The selection lists are filled only when both lookup tables exist, because itemRows
            // reads from them.
            if (appAddrTable != null && ampDependItemTable != null) {
                dSettingMethodCtrl.TraceModeItems = itemRows("010").Select(r => new TraceModeItem(TraceModeExtensions.FromHex(r.TableValue), r.TableValueNameString)).ToArray();
                dSettingTriggerCtrl.TriggerModeItems = itemRows("070").Select(r => new TriggerModeItem((TriggerMode)Convert.ToByte(r.TableValue, 16), r.TableValueNameString)).ToArray();
                dSettingTriggerCtrl.TriggerSlopeItems = itemRows("100").Select(r => new TriggerSlopeItem(TriggerSlopeExtensions.FromHex(r.TableValue), r.TableValueNameString, null)).ToArray();
                // Trigger channel entries are labelled "CH" for analog and "DCH" for digital
                // channels, followed by GetNo().
                dSettingTriggerCtrl.TriggerChItems = ChannelExtensions.TraceableAnyChannels
                    .Select(ch => new TriggerChItem(ch, (ch.IsAnalogChannel() ? "CH" : "DCH") + ch.GetNo())).ToArray();
            }
            // The channel sub-controls receive the tables even when some are null.
            dSettingAnalogChCtrl.SetControlData(appAddrTable, channelSelectParamTable, ampDependItemTable, channelSelectTable, channelInfoTable, axis);
            dSettingDigitalChCtrl.SetControlData(appAddrTable, ampDependItemTable, channelSelectTable, channelInfoTable, axis);
            // Loads the display; it returns early without clearing state if traceInfo or a trace
            // table is null.
            ResetDisplay();
        }

        /// <summary>UI 上の内容でトレース設定を更新する。変更がなければ何もしない。</summary>
        public bool Apply() {
            // Returns true without raising any event when nothing changed; returns false when data
            // is missing or a handler cancels.
            if (!changed) { return true; }
            if (traceInfo == null || channelSelectTable == null || channelInfoTable == null) { return false; }
            // All edits go into fresh copies so a cancelled update leaves the caller's trace info,
            // tables and colors untouched.
            ClsTraceInfo storeTraceInfo = new ClsTraceInfo();
            var storeChSelTable = (DSTraceInfo.ChannelSelectDataTable)channelSelectTable.Copy();
            var storeChInfoTable = (DSTraceInfo.ChannelInfoDataTable)channelInfoTable.Copy();
            var storeColors = channelColors != null ? new Dictionary<Channel, Color>(channelColors) : new Dictionary<Channel, Color>();
            pullSettings(storeTraceInfo, storeChSelTable, storeChInfoTable, storeColors);

            var args = new SettingUpdatingEventArgs {
                TraceInfo = storeTraceInfo,
                ChannelSelectTable = storeChSelTable,
                ChannelInfoTable = storeChInfoTable,
                ChannelColors = storeColors,
                UpdateCanceled = false,
            };
            // The trigger data type and decimal places are filled only for a known analog trigger
            // channel whose parameter passes tryAnalogParameter; otherwise they keep the args
            // defaults.
            ChannelParameter trgParam;
            if (!storeTraceInfo.IsUnknownTriggerCH && storeTraceInfo.TriggerCh.IsAnalogChannel()
                && tryAnalogParameter(storeTraceInfo.TriggerCh, out trgParam)) {
                args.TriggerDataType = trgParam.DataType;
                args.TriggerDecimalPlace = trgParam.DecimalPlace;
            }
            // The args hold the same objects that are copied back below, so a handler's changes to
            // those objects are applied; replacing an args property is not.
            if (SettingUpdating != null) {
                SettingUpdating(this, args);
                if (args.UpdateCanceled) { return false; }
            }
            // Writes into the existing objects in place so every holder of these references sees
            // the new settings.
            copyTraceInfo(storeTraceInfo, traceInfo);
            copyTable(storeChSelTable, channelSelectTable);
            copyTable(storeChInfoTable, channelInfoTable);
            if (channelColors != null) {
                // Merged key by key; storeColors began as a copy of channelColors, so entries not
                // rewritten by pullSettings keep their old colors.
                foreach (var kv in storeColors) { channelColors[kv.Key] = kv.Value; }
            }
            // Cleared before leaving edit mode so the button refresh inside setSettingEditMode
            // sees no pending change.
            changed = false;
            setSettingEditMode(false);
            if (SettingUpdated != null) { SettingUpdated(this, EventArgs.Empty); }
            return true;
        }

        /// <summary>現在のトレース設定で UI の表示を初期化する。</summary>
        public void ResetDisplay() {
            if (traceInfo == null || channelSelectTable == null || channelInfoTable == null) { return; }
            // The property sets below raise change events; handling makes settingChanged ignore
            // them, and finally restores the flag even if a setter throws.
            handling = true;
            try {
                dSettingMethodCtrl.TraceMode = traceInfo.TraceMode;
                dSettingMethodCtrl.IsTraceModeUnknown = traceInfo.IsUnknownTraceMode;
                dSettingMethodCtrl.SamplingDivision = traceInfo.SamplingCycle;
                dSettingMethodCtrl.IsSamplingDivisionUnknown = traceInfo.IsUnknownSamplingCycle;
                dSettingMethodCtrl.SamplingBaseTime = traceInfo.SamplingStandard;
                dSettingMethodCtrl.IsSamplingBaseTimeUnknown = traceInfo.IsUnknownSamplingBase;
                dSettingTriggerCtrl.TriggerMode = traceInfo.TriggerMode;
                dSettingTriggerCtrl.IsTriggerModeUnknown = traceInfo.IsUnknownTriggerMode;
                dSettingTriggerCtrl.TriggerCh = traceInfo.TriggerCh;
                dSettingTriggerCtrl.IsTriggerChUnknown = traceInfo.IsUnknownTriggerCH;
                dSettingTriggerCtrl.TriggerSlope = traceInfo.TriggerSlope;
                dSettingTriggerCtrl.IsTriggerSlopeUnknown = traceInfo.IsUnknownTriggerSlope;
                dSettingTriggerCtrl.TriggerPosition = traceInfo.TriggerIndex;
                dSettingTriggerCtrl.IsTriggerPositionUnknown = traceInfo.IsUnknownTriggerIndex;
                dSettingTriggerCtrl.TriggerLevel = traceInfo.TriggerLevel;
                dSettingTriggerCtrl.IsTriggerLevelUnknown = traceInfo.IsUnknownTriggerLevel;
                dSettingTriggerCtrl.ContinuousAutoMode = traceInfo.ContinuousAutoMode;

                foreach (Channel ch in ChannelExtensions.TraceableAnyChannels) {
                    ChannelParameter param;
                    // When the channel has no select row or its Value is null, the attribute keeps
                    // its previous parameter.
                    bool has = makeChParameter(ch, out param);
                    // A channel with no color entry gets Color.Empty.
                    Color color = channelColors != null && channelColors.ContainsKey(ch) ? channelColors[ch] : Color.Empty;
                    if (ch.IsAnalogChannel()) {
                        var attr = dSettingAnalogChCtrl.ChannelAttributes[ch];
                        if (has) { attr.Parameter = param; }
                        attr.Color = color;
                        var info = channelInfoTable.SelectChannelInfoRow(ch);
                        // Range and offset come only from the channel info row; without one, the
                        // attribute keeps its old values.
                        if (info != null) { attr.Range = info.Range; attr.Offset = info.Offset; }
                    } else {
                        var attr = dSettingDigitalChCtrl.ChannelAttributes[ch];
                        // Digital channels are all re-enabled here; analog enablement is decided
                        // by updateChannelEnable below.
                        attr.Enable = true;
                        if (has) { attr.Parameter = param; }
                        attr.Color = color;
                    }
                }
                // Runs after all parameters are loaded so the trigger target uses the freshly
                // loaded analog parameter.
                updateChannelEnable();
                updateTriggerTarget();
            } finally {
                handling = false;
            }
            // Clears any edit made before the reset so the display now matches the stored
            // settings.
            changed = false;
            updateControlButtons();
        }

        /// <summary>チャンネルの表示色を現在の設定の色に戻す。</summary>
        public void ResetColors() {
            // Only colors change; channels with no entry in channelColors keep their current
            // color.
            if (channelColors == null) { return; }
            foreach (Channel ch in ChannelExtensions.TraceableAnalogChannels) {
                if (channelColors.ContainsKey(ch)) { dSettingAnalogChCtrl.ChannelAttributes[ch].Color = channelColors[ch]; }
            }
            foreach (Channel ch in ChannelExtensions.TraceableDigitalChannels) {
                if (channelColors.ContainsKey(ch)) { dSettingDigitalChCtrl.ChannelAttributes[ch].Color = channelColors[ch]; }
            }
        }

        // ------------------------------------ 内部処理

        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueRow[] itemRows(string code) {
            // Looks up the selectable value rows for the given item code under the fixed group
            // "160".
            return SS06000MDBMng.Get_ExtAmpTableItemValueRow(appAddrTable, ampDependItemTable, "160", code);
        }

        private void settingChanged() {
            // Events raised while ResetDisplay is loading are not user edits.
            if (handling) { return; }
            changed = true;
            updateControlButtons();
        }

        private void setSettingEditMode(bool edit) {
            dSettingMethodCtrl.EditMode = edit;
            dSettingTriggerCtrl.EditMode = edit;
            dSettingAnalogChCtrl.EditMode = edit;
            dSettingDigitalChCtrl.EditMode = edit;
            updateControlButtons();
        }

        private void updateControlButtons() {
            // Edit needs editing allowed, no edit in progress and loaded data; Apply needs editing
            // allowed, edit mode and pending changes; Cancel needs only edit mode.
            bool edit = dSettingMethodCtrl.EditMode;
            dSettingsEdit.Enabled = enableEdit && !edit && traceInfo != null;
            dSettingsApply.Enabled = enableEdit && edit && changed;
            dSettingsCancel.Enabled = edit;
        }

        /// <summary>トレースモードが使えるアナログCHだけを有効にする。</summary>
        private void updateChannelEnable() {
            TraceMode? mode = dSettingMethodCtrl.TraceMode;
            // With no trace mode selected, the channel enable states are left as they are.
            if (!mode.HasValue) { return; }
            Channel maxAnalog = mode.Value.GetMaxEnableAnalogCh();
            foreach (Channel ch in ChannelExtensions.TraceableAnalogChannels) {
                var attr = dSettingAnalogChCtrl.ChannelAttributes[ch];
                // Compares the enum values, so every analog channel whose value does not exceed
                // the mode's maximum is enabled; for example, with a maximum value of 2, a channel
                // with value 3 is disabled.
                attr.Enable = (int)ch <= (int)maxAnalog;
                attr.PossibleLargeData = mode.Value.IsChannelEnableLargeData(ch);
            }
        }

        /// <summary>トリガレベル入力の対象（トリガCHのデータ型・桁・単位）を更新する。</summary>
        private void updateTriggerTarget() {
            Channel? ch = dSettingTriggerCtrl.TriggerCh;
            ChannelParameter param;
            // An unknown or digital trigger channel, or an analog parameter rejected by
            // tryAnalogParameter, clears the trigger target info.
            if (!ch.HasValue || !ch.Value.IsAnalogChannel() || !tryAnalogParameter(ch.Value, out param)) {
                dSettingTriggerCtrl.SetTriggerTargetInfo(null);
                return;
            }
            string unit = string.Empty;
            byte paramID = param.ParamID;
            // Only select-type parameters have a unit row; address-type parameters keep an empty
            // unit.
            if (param.ParamType == ChannelParameter.SettingType.Select && channelSelectParamTable != null) {
                var row = channelSelectParamTable.FirstOrDefault(r => r.ParamID == paramID);
                if (row != null) { unit = row.Unit; }
            }
            // 上下限はデータ型の範囲を小数点以下桁数でスケールした値。初期値は今のレベルを範囲に収めたもの
            decimal scale = (decimal)Math.Pow(10, param.DecimalPlace);
            decimal max = param.DataType.GetMaxValue() / scale;
            decimal min = param.DataType.GetMinValue() / scale;
            decimal level = dSettingTriggerCtrl.TriggerLevel ?? 0m;
            dSettingTriggerCtrl.SetTriggerTargetInfo(new TriggerParamInfo {
                DataType = param.DataType.GetAppDataType(),
                DecimalPlace = param.DecimalPlace,
                Unit = unit,
                EnableProperInfo = true,
                MaxValue = max,
                MinValue = min,
                DefaultValue = Math.Max(min, Math.Min(max, level)),
            });
        }

        private bool tryAnalogParameter(Channel ch, out ChannelParameter param) {
            param = dSettingAnalogChCtrl.ChannelAttributes[ch].Parameter;
            // Usable only without unknown flags, and either address-type or select-type with a
            // ParamID other than 0xFE.
            return !param.HasUnknown && (param.ParamType == ChannelParameter.SettingType.Address || param.ParamID != 0xFE);
        }

        /// <summary>チャンネル選択行からチャンネルパラメータを作る。行がなければ false。</summary>
        private bool makeChParameter(Channel ch, out ChannelParameter param) {
            // The out value is initialized before any early return so callers always receive a
            // defined parameter.
            param = new ChannelParameter();
            param.InitValues();
            var row = channelSelectTable.SelectChannelSelectRow(ch);
            if (row == null || row.IsValueNull()) { return false; }
            // A Value of "FF" marks an address-type row; its DataType column is a hex byte read as
            // the data width for analog channels and as the bit position for digital ones, e.g.
            // "0A" gives 10.
            if (row.Value == "FF") {
                param.ParamType = ChannelParameter.SettingType.Address;
                param.Address = row.Address;
                param.DecimalPlace = row.PointUnderLen;
                byte val = Convert.ToByte(row.DataType, 16);
                if (ch.IsAnalogChannel()) { param.DataType = (BytesLength)val; } else { param.BitPosition = val; }
            } else {
                param.ParamType = ChannelParameter.SettingType.Select;
                // Otherwise Value holds the parameter ID in hex, e.g. "1C" gives 28.
                byte paramID = Convert.ToByte(row.Value, 16);
                param.ParamID = paramID;
                if (ch.IsAnalogChannel()) {
                    var prm = channelSelectParamTable == null ? null : channelSelectParamTable.FirstOrDefault(r => r.ParamID == paramID);
                    // A missing parameter row, or no parameter table, flags the parameter as
                    // unknown, so tryAnalogParameter later rejects it.
                    if (prm == null) {
                        param.HasUnknown = true;
                    } else {
                        param.DataType = BytesLengthExtensions.FromLength((int)prm.DataLen, SS06000Util.IsChannelDataSigned(prm));
                        param.DecimalPlace = prm.PointUnderLen;
                    }
                }
            }
            return true;
        }

        /// <summary>UI の内容をトレース情報・チャンネルテーブル・色に書き出す。</summary>
        private void pullSettings(ClsTraceInfo store, DSTraceInfo.ChannelSelectDataTable chSel, DSTraceInfo.ChannelInfoDataTable chInfo, Dictionary<Channel, Color> colors) {
            // Starts from a full copy of the current trace info, so properties this panel does not
            // edit keep their values, and a null UI value leaves the copied value in place.
            copyTraceInfo(traceInfo, store);
            if (dSettingMethodCtrl.TraceMode.HasValue) { store.TraceMode = dSettingMethodCtrl.TraceMode.Value; }
            store.IsUnknownTraceMode = dSettingMethodCtrl.IsTraceModeUnknown;
            if (dSettingMethodCtrl.SamplingDivision.HasValue) { store.SamplingCycle = dSettingMethodCtrl.SamplingDivision.Value; }
            store.IsUnknownSamplingCycle = dSettingMethodCtrl.IsSamplingDivisionUnknown;
            if (dSettingTriggerCtrl.TriggerMode.HasValue) { store.TriggerMode = dSettingTriggerCtrl.TriggerMode.Value; }
            store.IsUnknownTriggerMode = dSettingTriggerCtrl.IsTriggerModeUnknown;
            if (dSettingTriggerCtrl.TriggerCh.HasValue) { store.TriggerCh = dSettingTriggerCtrl.TriggerCh.Value; }
            store.IsUnknownTriggerCH = dSettingTriggerCtrl.IsTriggerChUnknown;
            if (dSettingTriggerCtrl.TriggerSlope.HasValue) { store.TriggerSlope = dSettingTriggerCtrl.TriggerSlope.Value; }
            store.IsUnknownTriggerSlope = dSettingTriggerCtrl.IsTriggerSlopeUnknown;
            if (dSettingTriggerCtrl.TriggerPosition.HasValue) {
                // トリガ位置はバッファに対する % 。バッファ位置 = % × バッファ点数 / 100
                store.TriggerIndex = dSettingTriggerCtrl.TriggerPosition.Value;
                // Uses store.TraceMode, which was already updated above, so this step must stay
                // after it. Example: 25 % of 2000 buffering points gives 500, then cast to ushort.
                store.TriggerBufferPoint = (ushort)(store.TriggerIndex * store.TraceMode.GetBufferingPoints() / 100);
            }
            store.IsUnknownTriggerIndex = dSettingTriggerCtrl.IsTriggerPositionUnknown;
            if (dSettingTriggerCtrl.TriggerLevel.HasValue) { store.TriggerLevel = dSettingTriggerCtrl.TriggerLevel.Value; }
            store.IsUnknownTriggerLevel = dSettingTriggerCtrl.IsTriggerLevelUnknown;
            store.ContinuousAutoMode = dSettingTriggerCtrl.ContinuousAutoMode;

            foreach (Channel ch in ChannelExtensions.TraceableAnyChannels) {
                var row = chSel.SelectChannelSelectRow(ch);
                var info = chInfo.SelectChannelInfoRow(ch);
                bool enable;
                ChannelParameter p;
                Color color;
                if (ch.IsAnalogChannel()) {
                    var attr = dSettingAnalogChCtrl.ChannelAttributes[ch];
                    enable = attr.Enable; p = attr.Parameter; color = attr.Color;
                } else {
                    var attr = dSettingDigitalChCtrl.ChannelAttributes[ch];
                    enable = attr.Enable; p = attr.Parameter; color = attr.Color;
                }
                // Channels with no select row are skipped entirely, including their visibility and
                // color.
                if (row == null) { continue; }
                if (info != null) { info.ChannelVisible = enable; }
                // A disabled channel has all four select columns nulled, and its color in the
                // store dictionary is left unchanged.
                if (!enable) {
                    row.SetValueNull(); row.SetAddressNull(); row.SetDataTypeNull(); row.SetPointUnderLenNull();
                    continue;
                }
                // Mirrors makeChParameter: "FF" plus address, with the data width or bit position
                // written as a two-digit hex byte.
                if (p.ParamType == ChannelParameter.SettingType.Address) {
                    row.Value = "FF";
                    row.Address = p.Address;
                    row.DataType = ch.IsAnalogChannel() ? p.DataType.ToHex() : p.BitPosition.ToString("X2");
                } else {
                    // For select type, only Value is rewritten; Address and DataType keep whatever
                    // the copied row held.
                    row.Value = p.ParamID.ToString("X2");
                }
                row.PointUnderLen = p.DecimalPlace;
                colors[ch] = color;
            }
        }

        private static void copyTraceInfo(ClsTraceInfo src, ClsTraceInfo dest) {
            // Copies every public readable and writable property except those whose names end in
            // "Hex"; the copy is shallow, so reference-typed values are shared.
            foreach (var prop in typeof(ClsTraceInfo).GetProperties()) {
                if (prop.CanRead && prop.CanWrite && !prop.Name.EndsWith("Hex")) { prop.SetValue(dest, prop.GetValue(src, null), null); }
            }
        }

        private static void copyTable(DataTable src, DataTable dest) {
            // Replaces all rows, then AcceptChanges marks the imported rows Unchanged, so the
            // caller's table does not show the update as pending edits.
            dest.Clear();
            foreach (DataRow row in src.Rows) { dest.ImportRow(row); }
            dest.AcceptChanges();
        }
    }
}
