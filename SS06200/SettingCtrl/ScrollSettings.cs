/*
 * Edits scroll trace conditions (the sampling period plus the analog and digital channel
 * selections) against tables that the caller owns, and works on copies of the axis data while
 * editing. SetControlData stores the caller's objects and calls ResetDisplay. ResetDisplay copies
 * the axis info and per-axis reference tables into currentAxisInfoTable and currentAxisTables,
 * then pushes values into the three child editors. Child editor events set the changed flag and
 * refresh the buttons. Apply, or the Edit button while editing, validates the UI and pulls its
 * values into copies, which SettingUpdating handlers may cancel. It then writes them back,
 * rebuilds the axis reference tables, raises SettingUpdated and leaves edit mode. Loading a file
 * replaces the working axis data, shows the file's settings, marks them changed and enters edit
 * mode without touching the caller's data.
 */
namespace CalvaVik.SetupSystem.SS06200.SettingCtrl
{
    using CalvaVik.SetupSystem.SS06000;
    using CalvaVik.SetupSystem.SS06000.Data;
    using CalvaVik.SetupSystem.SS06000.Extensions;
    using CalvaVik.SetupSystem.SS06000.FileManager;
    using CalvaVik.SetupSystem.SS06000.Util;
    using CalvaVik.SetupSystem.SS06200.ChCtrl;
    using CalvaVik.SetupSystem.SS06200.Properties;
    using CalvaVik.SetupSystem.SS00001;
    using CalvaVik.SetupSystem.SS00001.Extensions;
    using CalvaVik.SetupSystem.SS00002;
    using CalvaVik.SetupSystem.SS00070;
    using CalvaVik.SetupSystem.SS00080;
    using CalvaVik.SetupSystem.SS00090;
    using CalvaVik.SetupSystem.SS00100.Control;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using CommonConstant = CalvaVik.SetupSystem.SS00000.SystemConstant;
    using Messages = CalvaVik.SetupSystem.SS00002.MessageManager;

    /// <summary>スクロール条件設定UIコントロールを表すクラスです。
    /// </summary>
    public class ScrollSettings : UserControl
    {
        /// <summary>
        /// Handlers for SettingUpdating. applySettings raises it with copies of the pending
        /// settings and abandons the apply when a handler sets UpdateCanceled.
        /// </summary>
        private EventHandler<SettingUpdatingEventArgs> updating;
        /// <summary>
        /// Handlers for SettingUpdated, raised only after the caller's tables and reference tables
        /// have been overwritten.
        /// </summary>
        private EventHandler updated;
        /// <summary>
        /// Set when a child editor reports a change or a file is loaded; cleared by ResetDisplay
        /// and by a successful applySettings. While false, Apply returns true without validating;
        /// while true, the EditMode setter refuses to leave edit mode.
        /// </summary>
        private bool changed = false;
        /// <summary>
        /// Caller's axis table. During editing only currentAxisInfoTable changes; this table is
        /// cleared and refilled from that copy in applySettings.
        /// </summary>
        private DSTraceInfo.AxisInfoDataTable axisInfoTable;
        /// <summary>
        /// Caller's per-axis reference tables. They are read into currentAxisTables by ResetDisplay
        /// and rebuilt from currentAxisTables on apply.
        /// </summary>
        private ClsReferenceTables axisTableManager;
        /// <summary>
        /// Axes keyed by axis number string. validateSettings builds the key with ToString("X"), so
        /// axis 12 is looked up as "C".
        /// </summary>
        private AxisList axisList;
        /// <summary>
        /// Caller's trace info. Only the sampling cycle and its unknown flag are written back to
        /// it, and ResetUnknownFlag runs on it after an apply.
        /// </summary>
        private ClsTraceInfo scrollInfo;
        private DSTraceInfo.ChannelSelectDataTable channelSelectTable;
        private DSTraceInfo.ChannelInfoDataTable channelInfoTable;
        /// <summary>
        /// Per-channel display colors; may be null, in which case ResetColors does nothing.
        /// </summary>
        protected Dictionary<Channel, Color> channelColors = null;
        private bool enableEdit = true;
        /// <summary>
        /// Working reference tables for the axes in use. They are refilled by ResetDisplay and
        /// changed when a channel's axis changes or a file is loaded, and reach axisTableManager
        /// only through applySettings.
        /// </summary>
        private ClsReferenceTables currentAxisTables = new ClsReferenceTables(false);
        /// <summary>
        /// Working copy of axisInfoTable, created by ResetDisplay, so it stays null until
        /// ResetDisplay has run with all five data objects set.
        /// </summary>
        private DSTraceInfo.AxisInfoDataTable currentAxisInfoTable;
        private string messageTitle;

        /// <summary>コンストラクタ
        /// </summary>
        public ScrollSettings()
        {
            this.InitializeComponent();
            // When hosted by the designer, the control returns before the runtime setup below.
            if (this.DesignMode)
            {
                return;
            }

            // Starts with a known but empty sampling period; colors cannot be edited in the
            // channel grids, and ResetColors sets them instead.
            this.dSettingMethodCtrl.IsSamplingPeriodUnknown = false;
            this.dSettingMethodCtrl.SamplingPeriod = null;
            this.dSettingAnalogChCtrl.EnableColorEdit = false;
            this.dSettingDigitalChCtrl.EnableColorEdit = false;
            // No data has been set yet, so hasData is false and all three buttons start disabled.
            this.updateControlButtons();
            this.messageTitle = Resources.ScrollConditionMessageTitle;
        }

        /// <summary>
        /// Exposes the private updating delegate so that applySettings can check for subscribers
        /// and read UpdateCanceled after invoking them.
        /// </summary>
        public event EventHandler<SettingUpdatingEventArgs> SettingUpdating
        {
            add { this.updating += value; }
            remove { this.updating -= value; }
        }

        public event EventHandler SettingUpdated
        {
            add { this.updated += value; }
            remove { this.updated -= value; }
        }

        /// <summary>トレース設定の編集が可能か否かを取得・設定します。
        /// </summary>
        /// <value>
        ///		true     ：編集可能
        ///		false    ：編集不可
        /// </value>
        [Category("TraceSettings")]
        [DefaultValue(true)]
        [Description("トレース設定の編集が可能か否かを設定する")]
        public bool EnableEdit
        {
            get
            {
                return this.enableEdit;
            }
            set
            {
                // updateControlButtons reads enableEdit, so the field must be assigned before the
                // call for the buttons to reflect the new value.
                this.enableEdit = value;
                this.updateControlButtons();

                // 編集終了直後にSetControlDataの呼び出しがないため、入力状態をOFFにしておく
                if (!this.enableEdit && this.dSettingMethodCtrl.EditMode)
                {
                    this.ResetDisplay();
                    this.setSettingEditMode(false);
                }
            }
        }

        [Category("TraceSettings")]
        [Description("コントロールの編集モードを取得・設定する")]
        [DefaultValue(true)]
        public bool EditMode
        {
            get
            {
                return this.dSettingMethodCtrl.EditMode;
            }
            set
            {
                // Entering edit mode follows the Edit button: if the button is disabled (no data,
                // editing not allowed, or already editing without changes), the request is
                // ignored.
                if (value)
                {
                    if (this.dSettingsEdit.Enabled)
                    {
                        this.setSettingEditMode(value);
                    }
                }
                else
                {
                    //編集モードの終了時には，変更を反映し終えているべきなので
                    if (!this.changed)
                    {
                        // Leaving edit mode is silently refused while changes are pending; the
                        // caller must Apply or ResetDisplay first.
                        this.setSettingEditMode(value);
                    }
                }
            }
        }

        /// <summary>トレース条件に変更があるかを取得します。
        /// </summary>
        /// <value>
        ///		true     ：変更あり
        ///		false    ：変更なし
        /// </value>
        [Category("TraceSettings")]
        [Browsable(false)]
        [Description("トレース条件に変更があるかを取得する")]
        public bool IsChanged
        {
            get
            {
                return this.changed;
            }
        }

        /// <summary>
        /// Keeps references to the caller's objects (not copies); applySettings later writes into
        /// them. None of the arguments is checked for null, and ResetDisplay shows nothing until
        /// every table it needs is present.
        /// </summary>
        public void SetControlData(DSTraceInfo.AxisInfoDataTable axisInfoTable, ClsReferenceTables axisTableManager, AxisList axisList, ClsTraceInfo scrollInfo, DSTraceInfo.ChannelSelectDataTable channelSelectTable, DSTraceInfo.ChannelInfoDataTable channelInfoTable, Dictionary<Channel, Color> chColors)
        {
            this.axisInfoTable = axisInfoTable;
            this.axisTableManager = axisTableManager;
            this.axisList = axisList;
            // The row-change subscription moves from the previous channel info table to the new
            // one, so only the current table pushes Range and Offset into the analog editor. This
            // must happen before the field is overwritten.
            if (this.channelInfoTable != null)
            {
                this.channelInfoTable.ChannelInfoRowChanged -= this.channelInfoTable_ChannelInfoRowChanged;
            }
            this.scrollInfo = scrollInfo;
            this.channelSelectTable = channelSelectTable;
            this.channelInfoTable = channelInfoTable;
            this.channelColors = chColors;
            if (this.channelInfoTable != null)
            {
                this.channelInfoTable.ChannelInfoRowChanged += this.channelInfoTable_ChannelInfoRowChanged;
            }

            // Rebuilds the working axis copies, refreshes every editor and clears the changed
            // flag.
            this.ResetDisplay();
        }

        /// <summary>チャネル入力デバイスの軸状態を最新に更新する
        /// </summary>
        /// <param name="axisList">チャネル入力デバイスの軸番号リスト</param>
        public void UpdateAxisStatus(AxisList axisList)
        {
            // Only the axis drop-down items are refreshed; channel values and the working axis
            // tables are left as they are.
            this.axisList = axisList;
            this.setAxisSelectItems();
        }

        /// <summary>現在UI上にある情報で，トレース設定を更新する。
        /// </summary>
        /// <returns>
        ///		true    ：設定更新成功
        ///		false   ：設定更新失敗
        /// </returns>
        /// <remarks>
        /// データの検証及び転送後、UI状態をViewModeにして、
        /// DisplaySettingsUpdateイベントを発生させる。
        /// </remarks>
        public bool Apply()
        {
            // With nothing changed, this reports success without validating, raising events or
            // leaving edit mode.
            if (!this.changed)
            {
                return true;
            }

            return this.applySettings();
        }

        /// <summary>現在のトレース設定で，UI上の表示を初期化する。
        /// </summary>
        public void ResetDisplay()
        {
            // All five data objects are required; if any is null, the display, the working copies
            // and the changed flag stay as they were.
            if (this.scrollInfo == null ||
                this.axisInfoTable == null ||
                this.axisTableManager == null ||
                this.channelSelectTable == null ||
                this.channelInfoTable == null)
            {
                return;
            }

            // 現状の軸データコピー
            this.currentAxisInfoTable = (DSTraceInfo.AxisInfoDataTable)this.axisInfoTable.Copy();

            // 現状のパラメータテーブルコピー
            this.currentAxisTables.ClearTables();
            // For each axis in the copied table, the manager's current TBL500, EXT_TBL400 and
            // EXT_TBL121 tables go into the working set. Later axis edits then change only
            // currentAxisTables until applySettings copies them back.
            foreach (DSTraceInfo.AxisInfoRow axis in this.currentAxisInfoTable)
            {
                this.currentAxisTables.SetTables(axis.AxisNo,
                                                axis.AmpID,
                                                this.axisTableManager.GetTBL500(axis.AxisNo),
                                                this.axisTableManager.GetExtTBL400(axis.AxisNo),
                                                this.axisTableManager.GetExtTBL121(axis.AxisNo));
            }

            // 編集UIのデータと表示を更新
            this.setSettingControlsData(this.channelSelectTable);
            // Runs after setSettingControlsData has given each channel editor its axis tables, and
            // assigns the attribute values (enable, axis, parameter, color, range, offset) from
            // the stored settings.
            this.setDisplaySettings(this.scrollInfo, this.channelSelectTable, this.channelColors);

            // 状態管理の取消とボタン制御更新
            this.changed = false;
            // With changed now false, the Edit and Cancel buttons follow only canEdit and the
            // current edit mode.
            this.updateControlButtons();

            // 編集モード終了はしない
        }

        /// <summary>チャネルの表示色を現在の設定の色に戻す。
        /// </summary>
        public void ResetColors()
        {
            // Returns when no colors were supplied; otherwise each scrollable analog and digital
            // channel gets its color from the dictionary through GetValue.
            if (this.channelColors == null)
            {
                return;
            }

            // アナログチャネル
            ScrollAnalogChSettings.IChannelAttributes attr;
            foreach (Channel ch in ChannelExtensions.ScrollableAnalogChannels)
            {
                attr = this.dSettingAnalogChCtrl.ChannelAttributes[ch];
                attr.Color = this.channelColors.GetValue(ch);
            }

            // デジタルチャネル
            ScrollDigitalChSettings.IChannelAttributes dAttr;
            foreach (Channel ch in ChannelExtensions.ScrollableDigitalChannels)
            {
                dAttr = this.dSettingDigitalChCtrl.ChannelAttributes[ch];
                dAttr.Color = this.channelColors.GetValue(ch);
            }
        }

        /// <summary>Control の loading 時，必要な Property の読込を行う
        /// </summary>
        /// <param name="e">呼び出し元から渡された EventArgs オブジェクト</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The font reset is skipped when this control or a container is in design mode.
            if (ControlExtension.BelongControlDesignMode(this) == false)
            {
                this.ResetFontFamilyKnowns();
            }

            // Each header's button toggles the visibility of the editor below it, and its icon
            // follows that editor's visibility.
            this.bindToolButtonAndEditCtrl(this.dSettingMethodExpand, this.dSettingMethodCtrl);
            this.bindToolButtonAndEditCtrl(this.dSettingAnalogChExpand, this.dSettingAnalogChCtrl);
            this.bindToolButtonAndEditCtrl(this.dSettingDigitalChExpand, this.dSettingDigitalChCtrl);

            // Hooks mouse-down on the editors' background surfaces so that clicking empty space
            // moves focus away from an input field.
            this.handleSurfaceClick();
        }

        /// <summary>レイアウトが実行されたときに生じます。
        /// </summary>
        /// <param name="e">呼び出し元から渡されたオブジェクト</param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // Painting is suspended while the base layout runs, and the finally block turns it
            // back on even if layout throws.
            try
            {
                this.SetRedraw(false);
                base.OnLayout(e);
            }
            finally
            {
                this.SetRedraw(true);
            }
        }

        /// <summary>指定したボタンと編集コントロールにイベントハンドラを紐づけます
        /// </summary>
        /// <param name="toolButton">ボタン</param>
        /// <param name="editCtrl">編集コントロール</param>
        private void bindToolButtonAndEditCtrl(ToolStripButton toolButton, Control editCtrl)
        {
            // The lambdas capture toolButton and editCtrl, so each pair passed in is bound for the
            // life of the control; nothing here removes these handlers.
            toolButton.Click += (s, arg) =>
            {
                // 再描画はしない。（ちらつきが出るのため）
                try
                {
                    this.SetRedraw(false);
                    editCtrl.Visible = !editCtrl.Visible;
                }
                finally
                {
                    this.SetRedraw(true);
                }
            };

            // The icon is set from the actual visibility on every VisibleChanged, so it also stays
            // right when visibility changes for reasons other than the button.
            editCtrl.VisibleChanged += (s, arg) =>
            {
                if (editCtrl.Visible)
                {
                    toolButton.Image = Resources.Icon_ToCollapse;
                }
                else
                {
                    toolButton.Image = Resources.Icon_ToExpand;
                }
            };
        }

        /// <summary>
        /// Example: with data present and editing allowed, outside edit mode Edit and Load are on
        /// and Cancel is off. In edit mode with no changes, Edit is off and Cancel and Load are on.
        /// In edit mode with changes, Edit is on and acts as Apply. A pending change in edit mode
        /// keeps Edit enabled even when enableEdit is false.
        /// </summary>
        private void updateControlButtons()
        {
            bool hasData = (this.axisInfoTable != null && this.axisTableManager != null && this.scrollInfo != null &&
                        this.channelSelectTable != null && this.channelInfoTable != null);
            bool canEdit = hasData && this.enableEdit;
            bool isEditMode = this.dSettingMethodCtrl.EditMode;
            // 編集/適用：編集可能 and 非編集時，または 変更あり and 編集時
            this.dSettingsEdit.Enabled = ((canEdit && (!isEditMode)) || (this.changed ? isEditMode : false));
            // 中止    ：編集可能 and 編集
            this.dSettingsCancel.Enabled = (!canEdit ? false : isEditMode);
            // 読込    ：編集可能
            this.dLoadSettings.Enabled = (canEdit);
        }

        /// <summary>内部設定，明示的な単位変更なので，changedの制御は行わない
        /// </summary>
        /// <param name="channelSelectTable">チャネル選択の設定</param>
        private void setSettingControlsData(DSTraceInfo.ChannelSelectDataTable channelSelectTable)
        {
            // チャネル入力デバイスに表示する軸リストのアイテムを設定
            this.setAxisSelectItems();

            // アナログチャネルを設定
            DSTraceInfo.ChannelSelectRow chParamInfo;
            // Analog channels whose select row is missing or has a null Value are skipped, so
            // their editors keep whatever tables they had before.
            foreach (Channel channel in ChannelExtensions.ScrollableAnalogChannels)
            {
                chParamInfo = channelSelectTable.SelectChannelSelectRow(channel);
                if (chParamInfo != null && chParamInfo.IsValueNull() == false)
                {
                    //軸を明示的にキーとして検索する。
                    AxisManager axis = null;
                    if (this.axisList != null)
                    {
                        // The row's AxisNo string is used directly as the axisList key; without an
                        // axis list the editor receives a null axis.
                        axis = this.axisList[chParamInfo.AxisNo];
                    }
                    // The editor gets the tables for this axis from currentAxisTables, not from
                    // the caller's manager, so it sees the working set.
                    this.dSettingAnalogChCtrl.SetControlData(channel,
                                                        this.currentAxisTables.GetTBL500(chParamInfo.AxisNo),
                                                        this.currentAxisTables.GetExtTBL400(chParamInfo.AxisNo),
                                                        this.currentAxisTables.GetExtTBL121(chParamInfo.AxisNo),
                                                        axis);
                }
            }

            // デジタルチャネルを設定
            DSTraceInfo.ChannelSelectRow dChParamInfo;
            foreach (Channel channel in ChannelExtensions.ScrollableDigitalChannels)
            {
                dChParamInfo = channelSelectTable.SelectChannelSelectRow(channel);
                // Digital rows are used whenever they exist; unlike the analog loop, a null Value
                // is not checked here.
                if (dChParamInfo != null)
                {
                    //軸を明示的にキーとして検索する。
                    AxisManager axis = null;
                    if (this.axisList != null)
                    {
                        axis = this.axisList[dChParamInfo.AxisNo];
                    }
                    this.dSettingDigitalChCtrl.SetControlData(channel,
                                                        this.currentAxisTables.GetTBL500(dChParamInfo.AxisNo),
                                                        this.currentAxisTables.GetExtTBL121(dChParamInfo.AxisNo),
                                                        axis);
                }
            }
        }

        /// <summary>チャネル入力デバイスに表示する軸リストのアイテムを設定
        /// </summary>
        private void setAxisSelectItems()
        {
            // Builds the selectable axes: only axes that are connected, not special, and support
            // drive scroll are offered.
            List<ChAxisItem> axisItemList = new List<ChAxisItem>();
            if (this.axisList != null)
            {
                foreach (KeyValuePair<String, AxisManager> keyValue in this.axisList)
                {
                    AxisManager axis = keyValue.Value;
                    if (axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.DriveScroll)
                    {
                        ChAxisItem axisItem = new ChAxisItem();
                        // The axis key is parsed as hexadecimal, so key "A" gives No 10 while
                        // Display keeps the text "A".
                        axisItem.No = byte.Parse(axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
                        axisItem.Display = axis.AxisNo;
                        if (axis.AxisName != string.Empty)
                        {
                            axisItem.Name = axis.AxisName;
                        }
                        else
                        {
                            // An axis with an empty name gets a label formatted from the resource
                            // string and the axis number.
                            axisItem.Name = string.Format(Resources.ChannelAxisDefaultLabel, axis.AxisNo);
                        }
                        axisItemList.Add(axisItem);
                    }
                }
            }
            {
                // Both channel editors receive the same array; with no axis list it is empty,
                // which clears their axis choices.
                ChAxisItem[] axisItems = axisItemList.ToArray();
                this.dSettingAnalogChCtrl.AxisItems = axisItems;
                this.dSettingDigitalChCtrl.AxisItems = axisItems;
            }
        }

        /// <summary>設定の表示を現在の編集状態に転送する。(チャネル選択をのぞく)
        /// </summary>
        /// <param name="setTraceInfo">転送する設定</param>
        private void setDisplaySettings(ClsTraceInfo setTraceInfo, DSTraceInfo.ChannelSelectDataTable setChSelTable, Dictionary<Channel, Color> chColors)
        {
            // Detaches the change handlers so that the assignments below neither set changed nor
            // trigger axis or parameter reactions; handleControlChanged reattaches them at the
            // end.
            this.unhandleControlChanged();

            // サンプリング条件
            this.dSettingMethodCtrl.SamplingPeriod = setTraceInfo.SamplingCycle;
            this.dSettingMethodCtrl.IsSamplingPeriodUnknown = setTraceInfo.IsUnknownSamplingCycle;

            // チャネル選択のPDO
            // アナログチャネル
            Channel trMaxAnalog = setTraceInfo.TraceMode.GetMaxEnableAnalogCh();
            bool isLenOver8 = false;
            byte axisNo;
            string axisName;
            ChannelParameter chParam;
            bool hasMakeParam;
            // Relies on ScrollableAnyChannels listing the analog channels in ascending order,
            // because isLenOver8 carries the previous analog channel's data length into the next
            // iteration.
            foreach (Channel ch in ChannelExtensions.ScrollableAnyChannels)
            {
                hasMakeParam = this.makeChParameter(ch, setChSelTable, out chParam, out axisNo, out axisName);
                if (ch.IsAnalogChannel())
                {
                    // Example: if channel 1 selects an 8-byte item, isLenOver8 becomes true and
                    // channel 2 is disabled. The flag is then recomputed from channel 2's own
                    // selection, so channel 3 is enabled again when channel 2 has none.
                    bool visible = ((int)ch <= (int)trMaxAnalog) && (isLenOver8 == false);
                    // Only analog channel 1 is marked as able to carry large data.
                    bool isMtrPos = (ch == Channel.AnalogChannel_1);
                    ScrollAnalogChSettings.IChannelAttributes attr = this.dSettingAnalogChCtrl.ChannelAttributes[ch];
                    attr.Enable = visible;
                    attr.AxisNo = axisNo;
                    attr.AxisName = axisName;
                    attr.PossibleLargeData = isMtrPos;
                    if (chColors != null)
                    {
                        attr.Color = chColors.GetValue(ch);
                    }
                    // When the select row has no value, the attribute keeps its previous parameter
                    // and only its axis number (0) and name (null) are reset.
                    if (hasMakeParam)
                    {
                        attr.Parameter = chParam;
                    }
                    // Range and Offset always come from the caller's channelInfoTable, even when
                    // setChSelTable comes from a loaded file.
                    DSTraceInfo.ChannelInfoRow imfoRow = this.channelInfoTable.SelectChannelInfoRow(ch);
                    if (imfoRow != null)
                    {
                        attr.Range = imfoRow.Range;
                        attr.Offset = imfoRow.Offset;
                    }

                    // 現在のch選択が合計８バイトを超過するか調べる。
                    int len = this.getChParameterLength(ch, setChSelTable);
                    isLenOver8 = (len >= 8);
                }
                else
                {
                    ScrollDigitalChSettings.IChannelAttributes dAttr = this.dSettingDigitalChCtrl.ChannelAttributes[ch];
                    // Digital channels are always enabled here, regardless of trace mode or data
                    // lengths.
                    dAttr.Enable = true;
                    dAttr.AxisNo = axisNo;
                    dAttr.AxisName = axisName;
                    if (chColors != null)
                    {
                        dAttr.Color = chColors.GetValue(ch);
                    }
                    if (hasMakeParam)
                    {
                        dAttr.Parameter = chParam;
                    }
                }
            }

            this.handleControlChanged(); // Changedの制御を明示化
        }

        /// <summary>
        /// Returns false, with axis 0, a null name and an initialized default parameter, when the
        /// channel has no select row or its Value is null; true otherwise.
        /// </summary>
        private bool makeChParameter(Channel ch, DSTraceInfo.ChannelSelectDataTable chSelTable, out ChannelParameter chParam, out byte axisNo, out string axisName)
        {
            DSTraceInfo.ChannelSelectRow chParamInfo = chSelTable.SelectChannelSelectRow(ch);
            if (chParamInfo == null || chParamInfo.IsValueNull())
            {
                axisNo = 0;
                axisName = null;
                chParam = new ChannelParameter();
                chParam.InitValues();
                return false;
            }

            // AxisNo is stored as hexadecimal text, so "C" becomes 12.
            axisNo = byte.Parse(chParamInfo.AxisNo, System.Globalization.NumberStyles.HexNumber);
            // 検索する時は、軸番号を16進数にして行った
            axisName = null;
            // The name comes from the caller's axisInfoTable, compared by the hex axis string; it
            // stays null if that axis has no row.
            DSTraceInfo.AxisInfoRow axisInfo = axisInfoTable.FirstOrDefault(info => info.AxisNo == chParamInfo.AxisNo);
            if (axisInfo != null)
            {
                axisName = axisInfo.AxisNM;
            }

            chParam = new ChannelParameter();
            chParam.InitValues();
            // Value "FF" marks a direct address setting; any other value is a hexadecimal
            // parameter ID chosen from the axis's parameter list.
            if (chParamInfo.Value == "FF")
            {
                // 直接設定
                chParam.ParamType = ChannelParameter.SettingType.Address;
                chParam.Address = chParamInfo.Address;
                chParam.DecimalPlace = chParamInfo.PointUnderLen;
                // The DataType column has two meanings: for analog channels it is cast to a data
                // length, for digital channels it is the bit position.
                Byte val = byte.Parse(chParamInfo.DataType, System.Globalization.NumberStyles.HexNumber);
                if (ch.IsAnalogChannel())
                {
                    // アナログチャネルの時はデータ長を表します。
                    chParam.DataType = (BytesLength)val;
                }
                else
                {
                    // デジタルチャネルの場合はビット位置を表します。
                    chParam.BitPosition = val;
                }
            }
            else
            {
                // 間接設定
                chParam.ParamType = ChannelParameter.SettingType.Select;
                // For example, Value "0A" gives ParamID 10.
                chParam.ParamID = byte.Parse(chParamInfo.Value, System.Globalization.NumberStyles.HexNumber);


                // アナログchの場合は、追加パラメータより、データ長、小数点以下桁数を所得
                if (ch.IsAnalogChannel())
                {
                    // The analog data length and decimal places come from the working EXT_TBL400
                    // table of that axis. If the ID is not found, HasUnknown is set, and
                    // validateSettings rejects it until the user picks another parameter.
                    DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable chParamTable = this.currentAxisTables.GetExtTBL400(chParamInfo.AxisNo);
                    DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow selectPrmRow = SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(chParamTable, chParam.ParamID);
                    if (selectPrmRow == null)
                    {
                        // 所得できなかったら未知
                        chParam.HasUnknown = true;
                    }
                    else
                    {
                        bool isSigned = SS06000Util.IsChannelDataSigned(selectPrmRow);
                        // The signedness read from the row together with DataLen selects the
                        // BytesLength value.
                        chParam.DataType = BytesLengthExtensions.FromLength(selectPrmRow.DataLen, isSigned);
                        chParam.DecimalPlace = selectPrmRow.PointUnderLen;
                    }

                }
                else
                {
                    // デジタルは、仕様上チャネル選択で定義したパラメータ番号は
                    // 全て1bitのため，アナログのような実行時の取得はしない。

                }
            }

            return true;
        }

        /// <summary>
        /// Returns the byte length of the channel's current selection in chSelTable, or 0 when the
        /// row is missing, its Value is null, or an indirect ID is not in the axis's EXT_TBL400
        /// table.
        /// </summary>
        private int getChParameterLength(Channel ch, DSTraceInfo.ChannelSelectDataTable chSelTable)
        {
            int len = 0;

            // Rows are matched by the channel's hex text instead of through
            // SelectChannelSelectRow.
            string chValue = ch.ToHex();
            var chParamRowEnumerable = chSelTable.Rows.Cast<DSTraceInfo.ChannelSelectRow>().
                        Where(chParamRow => chParamRow.Channel == chValue);
            DSTraceInfo.ChannelSelectRow chParamInfo = chParamRowEnumerable.FirstOrDefault();
            if (chParamInfo != null && !chParamInfo.IsValueNull())
            {
                if (chParamInfo.Value == "FF")
                {
                    // 直接指定なら、設定から既知
                    BytesLength dataLen = BytesLengthExtensions.FromHex(chParamInfo.DataType);
                    // Direct setting: the length follows from the stored DataType hex code.
                    len = (int)dataLen.GetDataLength();

                }
                else
                {
                    // 間接指定なら、追加パラメータより、所得
                    DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable chParamTable = this.currentAxisTables.GetExtTBL400(chParamInfo.AxisNo);
                    Byte selParamID = byte.Parse(chParamInfo.Value, System.Globalization.NumberStyles.HexNumber);
                    DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow selectPrmRow = chParamTable.Rows.Cast<DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow>().
                            FirstOrDefault(row => row.ParamID == selParamID);
                    if (selectPrmRow != null)
                    {
                        // Indirect setting: DataLen from the parameter row is used as is. A value
                        // of 8 makes setDisplaySettings disable the next analog channel.
                        len = (int)selectPrmRow.DataLen;
                    }

                }
            }
            return len;
        }

        /// <summary>設定の適用
        /// </summary>
        /// <returns>設定成功または成功かの戻り値</returns>
        private bool applySettings()
        {
            // A failed check has already shown its message; nothing is changed and the control
            // stays in edit mode.
            if (!this.validateSettings())
            {
                return false;
            }

            // UI上の設定値を適用する
            if (this.updating != null)
            {
                // 更新のために取得した値を，渡すクラスに退避する
                ClsTraceInfo storeTraceInfo = new ClsTraceInfo();
                // With subscribers, the UI values are pulled into copies, so a handler can inspect
                // or cancel the update before the caller's tables are touched.
                DSTraceInfo.ChannelSelectDataTable storeChSelTable = (DSTraceInfo.ChannelSelectDataTable)this.channelSelectTable.Copy();
                DSTraceInfo.ChannelInfoDataTable storeChInfoTable = (DSTraceInfo.ChannelInfoDataTable)this.channelInfoTable.Copy();
                // Throws if channelColors is null, since the dictionary copy constructor needs a
                // source.
                Dictionary<Channel, Color> storeChhColors = new Dictionary<Channel, Color>(this.channelColors);
                this.pullSettings(storeTraceInfo, storeChSelTable, storeChInfoTable, storeChhColors);

                var updatingArgs = new SettingUpdatingEventArgs();
                updatingArgs.ScrollInfo = storeTraceInfo;
                updatingArgs.ChannelSelectTable = storeChSelTable;
                updatingArgs.ChannelInfoTable = storeChInfoTable;
                updatingArgs.ChannelColors = storeChhColors;
                // Unlike the other fields, the axis table and reference tables passed here are the
                // working objects themselves, not copies.
                updatingArgs.AxisInfoTable = this.currentAxisInfoTable;
                updatingArgs.AxisReferTables = this.currentAxisTables;
                updatingArgs.UpdateCanceled = false;

                this.updating(this, updatingArgs);
                // On cancel, changed stays true and edit mode is kept, so the user can fix or
                // cancel the edit.
                if (updatingArgs.UpdateCanceled)
                {
                    return false;
                }

                // Only the sampling fields go into scrollInfo; the two tables are loaded row by
                // row into the caller's existing tables through LoadDataRow.
                this.copyScrollInfo(storeTraceInfo, this.scrollInfo);
                this.copyChannelSelectTable(storeChSelTable, this.channelSelectTable);
                this.copyChannelInfoTable(storeChInfoTable, this.channelInfoTable);

            }
            else
            {
                // Without subscribers, the UI values are written straight into the caller's
                // objects, including the color dictionary.
                this.pullSettings(this.scrollInfo, this.channelSelectTable, this.channelInfoTable, this.channelColors);
            }

            // 軸情報更新
            this.copyDataTable(this.currentAxisInfoTable, this.axisInfoTable);

            // 参照テーブル更新
            this.axisTableManager.ClearTables();
            // The manager is emptied and then refilled with the working tables of every axis in
            // the working copy, so axes dropped during editing disappear from it.
            foreach (DSTraceInfo.AxisInfoRow AxisInfo in this.currentAxisInfoTable)
            {
                this.axisTableManager.SetTables(AxisInfo.AxisNo,
                                                AxisInfo.AmpID,
                                                this.currentAxisTables.GetTBL500(AxisInfo.AxisNo),
                                                this.currentAxisTables.GetExtTBL400(AxisInfo.AxisNo),
                                                this.currentAxisTables.GetExtTBL121(AxisInfo.AxisNo));
            }

            // Raised while changed is still true, so SettingUpdated handlers reading IsChanged see
            // true.
            this.raiseSettingUpdated();

            // 既知としてフラグクリア
            this.scrollInfo.ResetUnknownFlag();

            this.changed = false; // 適用されるから
            // With changed false, the button states are recomputed before edit mode is left below.
            this.updateControlButtons();

            this.setSettingEditMode(false); // 適用が終わったら，表示モードに移る。

            return true;
        }

        private bool validateSettings()
        {
            // An unknown or empty sampling period blocks the apply before any channel is checked.
            if (this.dSettingMethodCtrl.IsSamplingPeriodUnknown || !this.dSettingMethodCtrl.SamplingPeriod.HasValue)
            {
                Messages.Show(this, "MSG_W310", this.messageTitle);
                return false;
            }

            // Checks that the axis key exists in axisList and that the axis is connected. Special
            // axes skip the drive-scroll support check that other axes must pass.
            Func<string, bool> checkAmpStatusAction = (axisNo) =>
                {
                    if (this.axisList.ContainsKey(axisNo) == false)
                    {
                        Messages.Show(this, "MSG_W503", this.messageTitle, axisNo);
                        return false;
                    }

                    AxisManager amp = this.axisList[axisNo];
                    if (amp.IsConnected == false)
                    {
                        Messages.Show(this, "MSG_06000_W131", this.messageTitle, axisNo);
                        return false;
                    }
                    //SpecialAmpかどうか
                    if (amp.IsSpecialAmp == false)
                    {
                        if (amp.SupportFunctionStatus.DriveScroll == false)
                        {
                            Messages.Show(this, "MSG_06000_W131", this.messageTitle, axisNo);
                            return false;
                        }
                    }
                    return true;
                };

            #region アナログチャネル
            // Only enabled analog channels are checked, and checking stops at the first failure,
            // so each attempt shows one message.
            foreach (Channel ch in ChannelExtensions.ScrollableAnalogChannels)
            {
                var attr = this.dSettingAnalogChCtrl.ChannelAttributes[ch];

                // チェックは有効なチャネルのみ行う
                if (attr.Enable)
                {
                    // Axis numbers 1 to 15 are accepted; 0 (which makeChParameter gives to unset
                    // channels) and 16 or more are rejected.
                    if (attr.AxisNo < 1 || 15 < attr.AxisNo)
                    {
                        Messages.Show(this, "MSG_06000_W132", this.messageTitle, ch.GetNo().ToString());
                        return false;
                    }
                    else
                    {
                        // The number is converted to the hexadecimal key of axisList, for example
                        // 12 becomes "C".
                        String axisNo = attr.AxisNo.ToString("X");
                        if (!checkAmpStatusAction(axisNo))
                        {
                            return false;
                        }
                    }

                    // パラメータ設定について
                    if (attr.Parameter.HasUnknown)
                    {
                        Messages.Show(this, "MSG_W310", this.messageTitle);
                        return false;
                    }
                    else if (attr.Parameter.ParamType == ChannelParameter.SettingType.Address)
                    {
                        // A direct setting needs a non-empty address, which is then parsed as
                        // hexadecimal.
                        if (attr.Parameter.Address.Length <= 0)
                        {
                            Messages.Show(this, "MSG_06000_W132", this.messageTitle, ch.GetNo().ToString());
                            return false;
                        }
                        else
                        {
                            // Alignment example: address 0x1006 with 4-byte data leaves 0x1006 % 4
                            // = 2 and is rejected, while 0x1008 passes.
                            long addr = long.Parse(attr.Parameter.Address, System.Globalization.NumberStyles.HexNumber);

                            // アドレスはデータ長で割り切れる場所から始まっているか
                            long len = attr.Parameter.DataType.GetDataLength();
                            if ((addr % len) != 0)
                            {
                                Messages.Show(this, "MSG_06000_W133", this.messageTitle, ch.GetNo().ToString());
                                return false;
                            }
                        }
                    }
                }
            }
            #endregion


            #region デジタルチャネル
            // Digital channels get the same axis-range, axis-status, unknown-parameter and
            // empty-address checks, but no alignment check.
            foreach (Channel ch in ChannelExtensions.ScrollableDigitalChannels)
            {
                var attr = this.dSettingDigitalChCtrl.ChannelAttributes[ch];

                // チェックは有効なチャネルのみ行う
                if (attr.Enable)
                {
                    if (attr.AxisNo < 1 || 15 < attr.AxisNo)
                    {
                        Messages.Show(this, "MSG_06000_W132", this.messageTitle, ch.GetNo().ToString());
                        return false;
                    }
                    else
                    {
                        var axisNo = attr.AxisNo.ToString("X");
                        if (!checkAmpStatusAction(axisNo))
                        {
                            return false;
                        }
                    }

                    // パラメータ設定について
                    if (attr.Parameter.HasUnknown)
                    {
                        Messages.Show(this, "MSG_W310", this.messageTitle);
                        return false;
                    }
                    else if (attr.Parameter.ParamType == ChannelParameter.SettingType.Address)
                    {
                        if (attr.Parameter.Address.Length <= 0)
                        {
                            Messages.Show(this, "MSG_06000_W134", this.messageTitle, ch.GetNo().ToString());
                            return false;
                        }
                    }
                }
                // デジタルチャネルにアドレスチェックがあると、操作上の不都合がある操作になるのでチェック行わない
            }
            #endregion

            // Reached only when the sampling period and every enabled channel passed.
            return true;
        }


        /// <summary>UI上の内容を外部のクラスに適用する転送を行う。
        /// </summary>
        /// <param name="storeTraceInfo">UI上の設定を収める</param>
        private void pullSettings(ClsTraceInfo storeTraceInfo, DSTraceInfo.ChannelSelectDataTable storeChSelTable, DSTraceInfo.ChannelInfoDataTable storeChInfoTable, Dictionary<Channel, Color> storeChhColors)
        {
            // サンプリング条件
            storeTraceInfo.IsUnknownSamplingCycle = this.dSettingMethodCtrl.IsSamplingPeriodUnknown;
            // Calls .Value on the sampling period; validateSettings has already rejected an empty
            // period before this runs.
            storeTraceInfo.SamplingCycle = this.dSettingMethodCtrl.SamplingPeriod.Value;

            // チャネル選択のPDO
            // アナログチャネル
            foreach (Channel ch in ChannelExtensions.ScrollableAnalogChannels)
            {
                ScrollAnalogChSettings.IChannelAttributes attr = this.dSettingAnalogChCtrl.ChannelAttributes[ch];
                DSTraceInfo.ChannelSelectRow chParamInfo = storeChSelTable.SelectChannelSelectRow(ch);
                DSTraceInfo.ChannelInfoRow chInfoRow = storeChInfoTable.SelectChannelInfoRow(ch);

                // Expects a select row and an info row for every scrollable channel in the target
                // tables, since both are dereferenced without checks.
                if (attr.Enable == false)
                {
                    // A disabled analog channel has every select column set to null and is hidden;
                    // its color entry is left as it was.
                    chParamInfo.SetAxisNoNull();
                    chParamInfo.SetValueNull();
                    chParamInfo.SetAddressNull();
                    chParamInfo.SetDataTypeNull();
                    chParamInfo.SetPointUnderLenNull();

                    chInfoRow.ChannelVisible = false;
                }
                else
                {
                    chInfoRow.ChannelVisible = true;
                    chParamInfo.AxisNo = attr.AxisNo.ToString("X");
                    if (attr.Parameter.ParamType == ChannelParameter.SettingType.Address)
                    {
                        // "FF" marks a direct address, matching the check in makeChParameter.
                        chParamInfo.Value = "FF";
                        chParamInfo.Address = attr.Parameter.Address;
                        chParamInfo.DataType = attr.Parameter.DataType.ToHex();
                        chParamInfo.PointUnderLen = attr.Parameter.DecimalPlace;
                    }
                    else
                    {
                        // The parameter ID is stored as two hex digits, for example 10 becomes
                        // "0A"; address, data type and decimal places are written in both
                        // branches.
                        chParamInfo.Value = (attr.Parameter.ParamID).ToString("X2");
                        chParamInfo.Address = attr.Parameter.Address;
                        chParamInfo.DataType = attr.Parameter.DataType.ToHex();
                        chParamInfo.PointUnderLen = attr.Parameter.DecimalPlace;
                    }
                    if (storeChhColors != null)
                    {
                        storeChhColors[ch] = attr.Color;
                    }
                }
            }

            // デジタルチャネル
            foreach (Channel ch in ChannelExtensions.ScrollableDigitalChannels)
            {
                ScrollDigitalChSettings.IChannelAttributes attr = this.dSettingDigitalChCtrl.ChannelAttributes[ch];
                DSTraceInfo.ChannelSelectRow chParamInfo = storeChSelTable.SelectChannelSelectRow(ch);
                DSTraceInfo.ChannelInfoRow chInfoRow = storeChInfoTable.SelectChannelInfoRow(ch);

                // Digital channels are always written as visible, since setDisplaySettings always
                // enables them.
                chInfoRow.ChannelVisible = true;
                chParamInfo.AxisNo = attr.AxisNo.ToString("X");
                if (attr.Parameter.ParamType == ChannelParameter.SettingType.Address)
                {
                    chParamInfo.Value = "FF";
                    chParamInfo.Address = attr.Parameter.Address;
                    // The bit position goes into DataType as two hex digits, for example bit 5
                    // becomes "05".
                    chParamInfo.DataType = attr.Parameter.BitPosition.ToString("X2");
                    chParamInfo.PointUnderLen = attr.Parameter.DecimalPlace;
                }
                else
                {
                    chParamInfo.Value = (attr.Parameter.ParamID).ToString("X2");
                    chParamInfo.Address = attr.Parameter.Address;
                    chParamInfo.DataType = attr.Parameter.BitPosition.ToString("X2");
                    chParamInfo.PointUnderLen = attr.Parameter.DecimalPlace;
                }
                if (storeChhColors != null)
                {
                    storeChhColors[ch] = attr.Color;
                }
            }
        }

        private void copyScrollInfo(ClsTraceInfo srcTraceInfo, ClsTraceInfo destTraceInfo)
        {
            // Copies only the sampling cycle and its unknown flag.
            destTraceInfo.IsUnknownSamplingCycle = srcTraceInfo.IsUnknownSamplingCycle;
            destTraceInfo.SamplingCycle = srcTraceInfo.SamplingCycle;
            // 軸関係の設定は、トレースモードに依るので，このオブジェクトでは対応しない。
        }

        private void copyChannelSelectTable(DSTraceInfo.ChannelSelectDataTable srcChSelTable, DSTraceInfo.ChannelSelectDataTable destChSelTable)
        {
            try
            {
                // Load notifications and constraints are suspended during the loop, and
                // EndLoadData in finally restores them even if a row fails.
                destChSelTable.BeginLoadData();
                //現在のテーブルに値をロードする
                //ただし登録されていない値は再構築しない
                foreach (DSTraceInfo.ChannelSelectRow chSelRecord in srcChSelTable)
                {
                    // LoadDataRow with OverwriteChanges updates or adds rows by key value; rows
                    // that exist only in the destination are kept.
                    destChSelTable.LoadDataRow(chSelRecord.ItemArray, LoadOption.OverwriteChanges);
                }
            }
            finally
            {
                destChSelTable.EndLoadData();
            }
        }

        private void copyChannelInfoTable(DSTraceInfo.ChannelInfoDataTable srcChInfoTable, DSTraceInfo.ChannelInfoDataTable destChInfoTable)
        {
            //現在のテーブルに値をロードする
            //ただし登録されていない値は再構築しない
            foreach (DSTraceInfo.ChannelInfoRow info in srcChInfoTable)
            {
                // Loads into the caller's channel info table without BeginLoadData, unlike the
                // other copy helpers.
                destChInfoTable.LoadDataRow(info.ItemArray, LoadOption.OverwriteChanges);
            }
        }

        private void copyDataTable<T>(T srcTable, T destTable) where T : DataTable
        {
            try
            {
                // Clear runs inside the load block, so the destination ends with exactly the
                // source's rows.
                destTable.BeginLoadData();
                destTable.Clear();
                foreach (DataRow row in srcTable.Rows)
                {
                    destTable.LoadDataRow(row.ItemArray, LoadOption.OverwriteChanges);
                }
            }
            finally
            {
                destTable.EndLoadData();
            }
        }

        /// <summary>
        /// Must be paired with unhandleControlChanged; calling it twice without a detach in between
        /// would subscribe each handler twice.
        /// </summary>
        private void handleControlChanged()
        {
            /* 下記で捕捉要 */
            this.dSettingAnalogChCtrl.ChannelAxisChanged += this.settingChCtrl_ChannelAxisChanged;
            // Only the analog editor's parameter changes update the enable state of the following
            // channel.
            this.dSettingAnalogChCtrl.ChannelParameterChanged += this.dSettingAnalogChCtrl_ChannelParameterChanged;
            this.dSettingDigitalChCtrl.ChannelAxisChanged += this.settingChCtrl_ChannelAxisChanged;

            /* 下記は処理後に changed = true */
            this.dSettingMethodCtrl.SamplingPeriodChanged += this.settingControls_ChengedRecorder;
            // An analog axis change reaches both settingChCtrl_ChannelAxisChanged and this change
            // recorder.
            this.dSettingAnalogChCtrl.ChannelAxisChanged += this.settingChControls_ChengedRecorder;
            this.dSettingAnalogChCtrl.ChannelParameterChanged += this.settingChControls_ChengedRecorder;
            this.dSettingAnalogChCtrl.ChannelColorChanged += this.settingChControls_ChengedRecorder;
            this.dSettingDigitalChCtrl.ChannelAxisChanged += this.settingChControls_ChengedRecorder;
            this.dSettingDigitalChCtrl.ChannelParameterChanged += this.settingChControls_ChengedRecorder;
            this.dSettingDigitalChCtrl.ChannelColorChanged += this.settingChControls_ChengedRecorder;
        }

        /// <summary>
        /// Detaches every handler attached by handleControlChanged, so programmatic updates leave
        /// changed unchanged.
        /// </summary>
        private void unhandleControlChanged()
        {
            /* 下記で捕捉要 */
            this.dSettingAnalogChCtrl.ChannelAxisChanged -= this.settingChCtrl_ChannelAxisChanged;
            this.dSettingAnalogChCtrl.ChannelParameterChanged -= this.dSettingAnalogChCtrl_ChannelParameterChanged;
            this.dSettingDigitalChCtrl.ChannelAxisChanged -= this.settingChCtrl_ChannelAxisChanged;

            /* 下記は処理後に changed = true */
            this.dSettingMethodCtrl.SamplingPeriodChanged -= this.settingControls_ChengedRecorder;
            this.dSettingAnalogChCtrl.ChannelAxisChanged -= this.settingChControls_ChengedRecorder;
            this.dSettingAnalogChCtrl.ChannelParameterChanged -= this.settingChControls_ChengedRecorder;
            this.dSettingAnalogChCtrl.ChannelColorChanged -= this.settingChControls_ChengedRecorder;
            this.dSettingDigitalChCtrl.ChannelAxisChanged -= this.settingChControls_ChengedRecorder;
            this.dSettingDigitalChCtrl.ChannelParameterChanged -= this.settingChControls_ChengedRecorder;
            this.dSettingDigitalChCtrl.ChannelColorChanged -= this.settingChControls_ChengedRecorder;
        }

        private void settingChCtrl_ChannelAxisChanged(Object sender, ChAxisChangedEventArgs e)
        {
            // Without an axis list, the working axis set is not updated when a channel's axis
            // changes.
            if (this.axisList == null)
            {
                return;
            }

            string beforeAxis = e.BeforeAxisNo.ToString("X");
            string changedAxis = e.ChangedAxisNo.ToString("X");

            // Looks for any analog or digital channel still set to the previous axis number.
            bool analogChannelExit = this.dSettingAnalogChCtrl.ChannelAttributes.Any((attr) => attr.AxisNo == e.BeforeAxisNo);
            bool digitalChannelExit = this.dSettingDigitalChCtrl.ChannelAttributes.Any((attr) => attr.AxisNo == e.BeforeAxisNo);
            bool isUsedBeforeAxis = (analogChannelExit || digitalChannelExit);

            // Example: moving a channel from axis 3 to 5 with no other channel on 3 removes the
            // rows for "3" and drops its working tables.
            if (!isUsedBeforeAxis)
            {
                // ToArray takes a snapshot so that the rows can be removed while iterating.
                var delRows = this.currentAxisInfoTable.Where(row => row.AxisNo == beforeAxis).ToArray();
                foreach (var delRow in delRows)
                {
                    this.currentAxisInfoTable.RemoveAxisInfoRow(delRow);
                }
                this.currentAxisTables.RemoveTables(beforeAxis);
            }

            var axis = this.axisList[changedAxis];
            // The new axis is added to the working table and tables from the live axis data only
            // if it is not already there.
            var exitChangedAxis = this.currentAxisInfoTable.Any(row => row.AxisNo == changedAxis);
            if (!exitChangedAxis)
            {
                SS06000AxisMng.AddAxisInfo(axis, this.currentAxisInfoTable);
                this.currentAxisTables.SetTables(axis.AxisNo, axis.AmpId, axis.TBL500SetupApplicationAddress, axis.TBL400AddressList_ScrollAnalogParameter);
            }

            // The sender decides which editor gets the new axis's tables for the changed channel.
            if (sender == this.dSettingAnalogChCtrl)
            {
                this.dSettingAnalogChCtrl.SetControlData(e.Channel,
                                    this.currentAxisTables.GetTBL500(changedAxis),
                                    this.currentAxisTables.GetExtTBL400(changedAxis),
                                    this.currentAxisTables.GetExtTBL121(changedAxis),
                                    axis);
            }
            else
            {
                this.dSettingDigitalChCtrl.SetControlData(e.Channel,
                                    this.currentAxisTables.GetTBL500(changedAxis),
                                    this.currentAxisTables.GetExtTBL121(changedAxis),
                                    axis);
            }
        }

        private void dSettingAnalogChCtrl_ChannelParameterChanged(Object sender, ChSettingChangedEventArgs e)
        {
            // The highest analog channel is the one whose number equals the count of scrollable
            // analog channels, that is, the last one.
            Channel maxAnalogChannel = ChannelExtensions.FromAnalogChNo((int)(ChannelExtensions.ScrollableAnalogChannels.Count()));
            ScrollAnalogChSettings.IChannelAttributes nowAttr = this.dSettingAnalogChCtrl.ChannelAttributes[e.Channel];
            // The next channel is taken as the enum value plus one, and is used only if it is
            // valid and not beyond the last analog channel.
            Channel nextChannelNo = (Channel)((byte)e.Channel) + 1;

            // パラメータ設定が有効な時に限る
            if (nowAttr.Enable)
            {
                var param = nowAttr.Parameter;

                if (param.HasUnknown == false && nextChannelNo.IsValid() && nextChannelNo <= maxAnalogChannel)
                {
                    // Same rule as setDisplaySettings: an 8-byte parameter disables the next
                    // channel, and a 4-byte one enables it again.
                    var nextIsEnable = nowAttr.Parameter.DataType.GetDataLength() < 8;
                    this.dSettingAnalogChCtrl.ChannelAttributes[nextChannelNo].Enable = (nextIsEnable);
                }
            }
        }

        private void settingControls_ChengedRecorder(Object sender, EventArgs e)
        {
            // Marks settings changed from a sampling period edit, which also re-enables the Edit
            // button as Apply.
            this.changed = true;
            this.updateControlButtons();
        }

        private void settingChControls_ChengedRecorder(Object sender, ChSettingChangedEventArgs e)
        {
            // Marks settings changed from any axis, parameter or color edit in either channel
            // editor.
            this.changed = true;
            this.updateControlButtons();
        }

        private void channelInfoTable_ChannelInfoRowChanged(object sender, DSTraceInfo.ChannelInfoRowChangeEvent e)
        {
            // Only row changes are handled, and only analog channels receive Range and Offset;
            // digital rows and other actions are ignored.
            if (e.Action == DataRowAction.Change)
            {
                Channel ch = ChannelExtensions.FromHex(e.Row.Channel);
                if (ch.IsAnalogChannel())
                {
                    var attr = this.dSettingAnalogChCtrl.ChannelAttributes[ch];
                    attr.Range = e.Row.Range;
                    attr.Offset = e.Row.Offset;
                }
            }
        }

        /// <summary>サーフェスのイベント発生箇所をクリックしたら，空きスペースで編集完了のイベントを呼び出す
        /// </summary>
        private void handleSurfaceClick()
        {
            // イベントを発生するが、フォーカスはUserControlに戻さないと
            // 編集が終了しない
            Action<Control> handleClickAction = (ctrl) =>
            {
                // Only UserControl, Panel and Label controls found by ApplyDescendant get the
                // handler, so clicks on input controls themselves are not redirected.
                if (ctrl is UserControl || ctrl is Panel || ctrl is Label)
                {
                    ctrl.MouseDown += this.surfaceClickedAction;
                }
            };

            // Applied to all three editors' control trees.
            this.dSettingMethodCtrl.ApplyDescendant(handleClickAction);
            this.dSettingAnalogChCtrl.ApplyDescendant(handleClickAction);
            this.dSettingDigitalChCtrl.ApplyDescendant(handleClickAction);
        }

        /// <summary>サーフェスのイベント発生箇所をクリックしたら，空きスペースで編集完了のイベントを呼び出すのを削除する。
        /// </summary>
        private void unhandleSurfaceClick()
        {
            // イベントを発生するが、フォーカスはUserControlに戻さないと
            // 編集が終了しない
            Action<Control> unhandleClickAction = (ctrl) =>
            {
                // Removes the same method delegates that handleSurfaceClick added, so calling
                // unhandle and then handle leaves exactly one subscription.
                if (ctrl is UserControl || ctrl is Panel || ctrl is Label)
                {
                    ctrl.MouseDown -= this.surfaceClickedAction;
                }
            };

            this.dSettingMethodCtrl.ApplyDescendant(unhandleClickAction);
            this.dSettingAnalogChCtrl.ApplyDescendant(unhandleClickAction);
            this.dSettingDigitalChCtrl.ApplyDescendant(unhandleClickAction);
        }

        /// <summary>サーフェスの空きをクリックして呼び出す機能
        /// </summary>
        /// <param name="sender">イベント発生対象</param>
        /// <param name="e">EventArgs</param>
        private void surfaceClickedAction(Object sender, EventArgs e)
        {
            // Moving focus to the settings panel takes it off the input field that was being
            // edited.
            this.dSettingsPanel.Focus();
        }

        /// <summary>編集モードの切替(通常時)
        /// </summary>
        /// <param name="sender">イベント発生対象</param>
        /// <param name="e">EventArgs</param>
        private void dSettingsEdit_Click(object sender, EventArgs e)
        {
            // While editing with pending changes, the button applies the settings, and
            // applySettings leaves edit mode only on success. Otherwise it toggles edit mode.
            bool nextEditMode = !this.dSettingMethodCtrl.EditMode;
            if (nextEditMode == false && this.changed)
            {
                try
                {
                    // The wait cursor is restored in finally; the apply result is not used, and a
                    // failed apply leaves edit mode on.
                    this.Cursor = Cursors.WaitCursor;
                    this.applySettings(); // 内部で編集を終了させる。
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                // Trueならば、編集の開始
                // Falseならば、ダイアログで編集の中断の確認
                this.setSettingEditMode(nextEditMode);
            }
        }

        /// <summary>編集モードの終了->中断
        /// </summary>
        /// <param name="sender">イベント発生対象</param>
        /// <param name="e">EventArgs</param>
        private void dSettingsCancel_Click(object sender, EventArgs e)
        {
            // 編集結果の取消
            this.ResetDisplay();
            // ResetDisplay has already cleared changed and restored the stored values, so edit
            // mode can be left without pending edits.
            this.setSettingEditMode(false);
        }

        /// <summary>ファイルから設定の読込
        /// </summary>
        /// <param name="sender">イベント発生対象</param>
        /// <param name="e">EventArgs</param>
        private void dLoadSettings_Click(object sender, EventArgs e)
        {
            string filePath = null;
            // The dialog is disposed before the file is read; only its chosen path is kept.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.CheckPathExists = true;
                dialog.CheckFileExists = true;
                // The filter is built from the operation-scroll file kind and the enum's default
                // value.
                dialog.Filter = CommonUtil.MakeFileFilter(new CommonConstant.FILE_KBN[] { CommonConstant.FILE_KBN.OperationScroll, default(CommonConstant.FILE_KBN) });

                if (dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                filePath = dialog.FileName;
            }

            // Runs only when the user confirmed a file.
            this.loadScrollFileSetting(filePath);
        }

        /// <summary>設定の編集状態を変更する。<para>new-line</para>
        /// 参照しているコントロールの編集状態を同様の値にするメソッド。
        /// </summary>
        /// <param name="nextEditMode">変更後の編集状態</param>
        private void setSettingEditMode(bool nextEditMode)
        {
            try
            {
                // Painting is suspended while the three editors switch mode, and the finally block
                // re-enables it.
                this.SetRedraw(false);

                // クリックイベントを削除しないと、設定と判別がつかない
                this.unhandleSurfaceClick();

                // 参照しているコントロールの状態を変更する
                this.dSettingMethodCtrl.EditMode = nextEditMode;
                // All three child editors take the same mode as the method editor, whose EditMode
                // is what EditMode and updateControlButtons read.
                this.dSettingAnalogChCtrl.EditMode = nextEditMode;
                this.dSettingDigitalChCtrl.EditMode = nextEditMode;

                // その他の変更内容
                if (nextEditMode)
                {
                    // The button caption switches between the apply label (while editing) and the
                    // edit label.
                    this.dSettingsEdit.Text = Resources.ScrollSettingsToApplyLabel;
                }
                else
                {
                    this.dSettingsEdit.Text = Resources.ScrollSettingsToEditLabel;
                }
                // Buttons are recomputed after the mode change, because their rules depend on the
                // method editor's EditMode.
                this.updateControlButtons();

                // クリックイベントを呼び出す(非編集時、空き)
                this.handleSurfaceClick();
            }
            finally
            {
                this.SetRedraw(true);
            }
        }

        /// <summary>
        /// ファイルからスクロール設定を表示状態に読み込みます。
        /// 読み込んだ表示状態は、状況に応じて適用されます。
        /// </summary>
        /// <param name="loadFilePath">
        /// 読み込んだファイルのパス
        /// </param>
        private void loadScrollFileSetting(string loadFilePath)
        {
            // The cursor is set on the owning form, so the form must exist when this runs.
            Form owner = this.BelongForm();
            try
            {
                owner.Cursor = Cursors.WaitCursor;

                // The file is read into temporary objects, so a failed check leaves the displayed
                // and working data untouched.
                ClsTraceInfo tmpTraceInfo = new ClsTraceInfo();
                DSTraceInfo.AxisInfoDataTable tmpAxisInfo = new DSTraceInfo.AxisInfoDataTable();
                DSTraceInfo.ChannelSelectDataTable tmpChSelect = new DSTraceInfo.ChannelSelectDataTable();

                // ファイル読込
                using (TraceFileManager fileManager = new TraceFileManager())
                {
                    try
                    {
                        fileManager.Open(loadFilePath, ApplicationSettingsManager.Instance.ApplicationEncoding, true);
                        // 読み込んだものが未知を含まないか
                        fileManager.ReadFileInfo(tmpTraceInfo, tmpAxisInfo, tmpChSelect, false);
                        // Every axis in the file must exist in axisList, pass the connection and
                        // scroll-support test, and match the first four characters of its AmpId.
                        foreach (DSTraceInfo.AxisInfoRow row in tmpAxisInfo)
                        {
                            // 軸情報があるか
                            AxisManager fileAxis;
                            if (this.axisList.TryGetValue(row.AxisNo, out fileAxis) == false)
                            {
                                Messages.Show(this, "MSG_W502", this.messageTitle);
                                // Returning here skips the code after the finally block, so
                                // changed stays as it was and edit mode is not entered.
                                return;
                            }

                            // ファームが対応しているか
                            if (fileAxis.IsConnected == false && fileAxis.IsSpecialAmp == false || fileAxis.SupportFunctionStatus.DriveScroll == false)
                            {
                                Messages.Show(this, "MSG_W502", this.messageTitle);
                                return;
                            }

                            // アンプIDの先頭4文字が一致しているか
                            string stampDataComp = fileAxis.AmpId.Substring(0, 4); // 使用するバージョンデータ
                            string stampDataComp2 = row.AmpID.Substring(0, 4); // 使用するバージョンデータ
                            if (stampDataComp != stampDataComp2)
                            {
                                Messages.Show(this, "MSG_W502", this.messageTitle);
                                return;
                            }
                        }
                    }
                    catch (SetupApplicationException ex)
                    {
                        // An application exception shows its own message as information; any other
                        // exception is logged and shown as MSG_W030.
                        Messages.Show(ex.Message, this.messageTitle, Messages.MessageType.Information);
                        return;
                    }
                    catch (Exception excep)
                    {
                        LogManager.WriteErrorLog(excep);
                        Messages.Show("MSG_W030", this.messageTitle);
                        return;
                    }
                }

                // 使用軸の軸情報とMDBテーブルも更新
                this.currentAxisInfoTable.Clear();
                // For each file axis, the live AxisManager is added to the cleared working axis
                // table, and its tables are set into currentAxisTables.
                foreach (DSTraceInfo.AxisInfoRow infoRow in tmpAxisInfo.OfType<DSTraceInfo.AxisInfoRow>())
                {
                    AxisManager amp = this.axisList[infoRow.AxisNo];
                    SS06000AxisMng.AddAxisInfo(amp, this.currentAxisInfoTable);

                    this.currentAxisTables.SetTables(amp.AxisNo, amp.AmpId, amp.TBL500SetupApplicationAddress, amp.TBL400AddressList_ScrollAnalogParameter);
                }

                // 取得した設定状態を表示
                this.setSettingControlsData(tmpChSelect);
                // Colors are passed as null so the current colors stay; Range and Offset still
                // come from the caller's channel info table.
                this.setDisplaySettings(tmpTraceInfo, tmpChSelect, null);
            }
            finally
            {
                owner.Cursor = Cursors.Default;
            }

            // 表示状態から設定へ
            this.changed = true;
            // Loaded settings count as changes, so Edit acts as Apply; the caller's data changes
            // only when they are applied.
            this.updateControlButtons();
            this.setSettingEditMode(true);
        }

        /// <summary>イベントSettingUpdatedを発生させる。
        /// </summary>
        private void raiseSettingUpdated()
        {
            // Raises SettingUpdated when at least one handler is attached.
            if (this.updated != null)
            {
                this.updated(this, new EventArgs());
            }
        }

        #region Component Designer generated code

        private IContainer components = null;
        private Panel dOperationPanel;
        private Button dLoadSettings;
        private Button dSettingsCancel;
        private Button dSettingsEdit;
        private Panel dSettingsPanel;
        private SetupAppToolStrip dSettingDigitalChHeader;
        private ToolStripLabel dSettingDigitalChLabel;
        private ToolStripButton dSettingDigitalChExpand;
        private SetupAppToolStrip dSettingAnalogChHeader;
        protected ToolStripLabel dSettingAnalogChLabel;
        protected ToolStripButton dSettingAnalogChExpand;
        private ScrollMethodSettings dSettingMethodCtrl;
        protected SetupAppToolStrip dSettingMethodHeader;
        private ToolStripLabel dSettingMethodLabel;
        private ToolStripButton dSettingMethodExpand;
        private ScrollAnalogChSettings dSettingAnalogChCtrl;
        private ScrollDigitalChSettings dSettingDigitalChCtrl;

        /// <summary>使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: an operation panel with the load, cancel and edit buttons, and a
        /// settings panel stacking three header-and-editor pairs. Text and layout come from the
        /// resources, and every expand button starts with the collapse icon.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScrollSettings));
            this.dOperationPanel = new Panel();
            this.dLoadSettings = new Button();
            this.dSettingsCancel = new Button();
            this.dSettingsEdit = new Button();
            this.dSettingsPanel = new Panel();
            this.dSettingDigitalChCtrl = new ScrollDigitalChSettings();
            this.dSettingDigitalChHeader = new SetupAppToolStrip();
            this.dSettingDigitalChLabel = new ToolStripLabel();
            this.dSettingDigitalChExpand = new ToolStripButton();
            this.dSettingAnalogChCtrl = new ScrollAnalogChSettings();
            this.dSettingAnalogChHeader = new SetupAppToolStrip();
            this.dSettingAnalogChLabel = new ToolStripLabel();
            this.dSettingAnalogChExpand = new ToolStripButton();
            this.dSettingMethodCtrl = new ScrollMethodSettings();
            this.dSettingMethodHeader = new SetupAppToolStrip();
            this.dSettingMethodLabel = new ToolStripLabel();
            this.dSettingMethodExpand = new ToolStripButton();
            this.dOperationPanel.SuspendLayout();
            this.dSettingsPanel.SuspendLayout();
            this.dSettingDigitalChHeader.SuspendLayout();
            this.dSettingAnalogChHeader.SuspendLayout();
            this.dSettingMethodHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // dOperationPanel
            // 
            this.dOperationPanel.AccessibleDescription = null;
            this.dOperationPanel.AccessibleName = null;
            resources.ApplyResources(this.dOperationPanel, "dOperationPanel");
            this.dOperationPanel.BackgroundImage = null;
            this.dOperationPanel.Controls.Add(this.dLoadSettings);
            this.dOperationPanel.Controls.Add(this.dSettingsCancel);
            this.dOperationPanel.Controls.Add(this.dSettingsEdit);
            this.dOperationPanel.Font = null;
            this.dOperationPanel.Name = "dOperationPanel";
            // 
            // dLoadSettings
            // 
            this.dLoadSettings.AccessibleDescription = null;
            this.dLoadSettings.AccessibleName = null;
            resources.ApplyResources(this.dLoadSettings, "dLoadSettings");
            this.dLoadSettings.BackgroundImage = null;
            this.dLoadSettings.Font = null;
            this.dLoadSettings.Name = "dLoadSettings";
            this.dLoadSettings.UseVisualStyleBackColor = true;
            this.dLoadSettings.Click += new EventHandler(this.dLoadSettings_Click);
            // 
            // dSettingsCancel
            // 
            this.dSettingsCancel.AccessibleDescription = null;
            this.dSettingsCancel.AccessibleName = null;
            resources.ApplyResources(this.dSettingsCancel, "dSettingsCancel");
            this.dSettingsCancel.BackgroundImage = null;
            this.dSettingsCancel.Font = null;
            this.dSettingsCancel.Name = "dSettingsCancel";
            this.dSettingsCancel.UseVisualStyleBackColor = true;
            this.dSettingsCancel.Click += new EventHandler(this.dSettingsCancel_Click);
            // 
            // dSettingsEdit
            // 
            this.dSettingsEdit.AccessibleDescription = null;
            this.dSettingsEdit.AccessibleName = null;
            resources.ApplyResources(this.dSettingsEdit, "dSettingsEdit");
            this.dSettingsEdit.BackgroundImage = null;
            this.dSettingsEdit.Font = null;
            this.dSettingsEdit.Name = "dSettingsEdit";
            this.dSettingsEdit.UseVisualStyleBackColor = true;
            this.dSettingsEdit.Click += new EventHandler(this.dSettingsEdit_Click);
            // 
            // dSettingsPanel
            // 
            this.dSettingsPanel.AccessibleDescription = null;
            this.dSettingsPanel.AccessibleName = null;
            resources.ApplyResources(this.dSettingsPanel, "dSettingsPanel");
            this.dSettingsPanel.BackgroundImage = null;
            this.dSettingsPanel.Controls.Add(this.dSettingDigitalChCtrl);
            this.dSettingsPanel.Controls.Add(this.dSettingDigitalChHeader);
            this.dSettingsPanel.Controls.Add(this.dSettingAnalogChCtrl);
            this.dSettingsPanel.Controls.Add(this.dSettingAnalogChHeader);
            this.dSettingsPanel.Controls.Add(this.dSettingMethodCtrl);
            this.dSettingsPanel.Controls.Add(this.dSettingMethodHeader);
            this.dSettingsPanel.Font = null;
            this.dSettingsPanel.Name = "dSettingsPanel";
            // 
            // dSettingDigitalChCtrl
            // 
            this.dSettingDigitalChCtrl.AccessibleDescription = null;
            this.dSettingDigitalChCtrl.AccessibleName = null;
            resources.ApplyResources(this.dSettingDigitalChCtrl, "dSettingDigitalChCtrl");
            this.dSettingDigitalChCtrl.AxisItems = null;
            this.dSettingDigitalChCtrl.BackgroundImage = null;
            this.dSettingDigitalChCtrl.Font = null;
            this.dSettingDigitalChCtrl.Name = "dSettingDigitalChCtrl";
            // 
            // dSettingDigitalChHeader
            // 
            this.dSettingDigitalChHeader.AccessibleDescription = null;
            this.dSettingDigitalChHeader.AccessibleName = null;
            resources.ApplyResources(this.dSettingDigitalChHeader, "dSettingDigitalChHeader");
            this.dSettingDigitalChHeader.BackColor = Color.SteelBlue;
            this.dSettingDigitalChHeader.BackgroundImage = null;
            this.dSettingDigitalChHeader.Font = null;
            this.dSettingDigitalChHeader.GripStyle = ToolStripGripStyle.Hidden;
            this.dSettingDigitalChHeader.Items.AddRange(new ToolStripItem[] {
                this.dSettingDigitalChLabel,
                this.dSettingDigitalChExpand});
            this.dSettingDigitalChHeader.Name = "dSettingDigitalChHeader";
            this.dSettingDigitalChHeader.RenderMode = ToolStripRenderMode.System;
            // 
            // dSettingDigitalChLabel
            // 
            this.dSettingDigitalChLabel.AccessibleDescription = null;
            this.dSettingDigitalChLabel.AccessibleName = null;
            resources.ApplyResources(this.dSettingDigitalChLabel, "dSettingDigitalChLabel");
            this.dSettingDigitalChLabel.BackgroundImage = null;
            this.dSettingDigitalChLabel.ForeColor = Color.White;
            this.dSettingDigitalChLabel.Name = "dSettingDigitalChLabel";
            this.dSettingDigitalChLabel.Overflow = ToolStripItemOverflow.Never;
            // 
            // dSettingDigitalChExpand
            // 
            this.dSettingDigitalChExpand.AccessibleDescription = null;
            this.dSettingDigitalChExpand.AccessibleName = null;
            this.dSettingDigitalChExpand.Alignment = ToolStripItemAlignment.Right;
            resources.ApplyResources(this.dSettingDigitalChExpand, "dSettingDigitalChExpand");
            this.dSettingDigitalChExpand.BackgroundImage = null;
            this.dSettingDigitalChExpand.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.dSettingDigitalChExpand.Image = Resources.Icon_ToCollapse;
            this.dSettingDigitalChExpand.Name = "dSettingDigitalChExpand";
            this.dSettingDigitalChExpand.Overflow = ToolStripItemOverflow.Never;
            // 
            // dSettingAnalogChCtrl
            // 
            this.dSettingAnalogChCtrl.AccessibleDescription = null;
            this.dSettingAnalogChCtrl.AccessibleName = null;
            resources.ApplyResources(this.dSettingAnalogChCtrl, "dSettingAnalogChCtrl");
            this.dSettingAnalogChCtrl.AxisItems = null;
            this.dSettingAnalogChCtrl.BackgroundImage = null;
            this.dSettingAnalogChCtrl.Font = null;
            this.dSettingAnalogChCtrl.Name = "dSettingAnalogChCtrl";
            // 
            // dSettingAnalogChHeader
            // 
            this.dSettingAnalogChHeader.AccessibleDescription = null;
            this.dSettingAnalogChHeader.AccessibleName = null;
            resources.ApplyResources(this.dSettingAnalogChHeader, "dSettingAnalogChHeader");
            this.dSettingAnalogChHeader.BackColor = Color.SteelBlue;
            this.dSettingAnalogChHeader.BackgroundImage = null;
            this.dSettingAnalogChHeader.GripStyle = ToolStripGripStyle.Hidden;
            this.dSettingAnalogChHeader.Items.AddRange(new ToolStripItem[] {
                this.dSettingAnalogChLabel,
                this.dSettingAnalogChExpand});
            this.dSettingAnalogChHeader.Name = "dSettingAnalogChHeader";
            this.dSettingAnalogChHeader.RenderMode = ToolStripRenderMode.System;
            // 
            // dSettingAnalogChLabel
            // 
            this.dSettingAnalogChLabel.AccessibleDescription = null;
            this.dSettingAnalogChLabel.AccessibleName = null;
            resources.ApplyResources(this.dSettingAnalogChLabel, "dSettingAnalogChLabel");
            this.dSettingAnalogChLabel.BackgroundImage = null;
            this.dSettingAnalogChLabel.ForeColor = Color.White;
            this.dSettingAnalogChLabel.Name = "dSettingAnalogChLabel";
            this.dSettingAnalogChLabel.Overflow = ToolStripItemOverflow.Never;
            // 
            // dSettingAnalogChExpand
            // 
            this.dSettingAnalogChExpand.AccessibleDescription = null;
            this.dSettingAnalogChExpand.AccessibleName = null;
            this.dSettingAnalogChExpand.Alignment = ToolStripItemAlignment.Right;
            resources.ApplyResources(this.dSettingAnalogChExpand, "dSettingAnalogChExpand");
            this.dSettingAnalogChExpand.BackgroundImage = null;
            this.dSettingAnalogChExpand.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.dSettingAnalogChExpand.Image = Resources.Icon_ToCollapse;
            this.dSettingAnalogChExpand.Name = "dSettingAnalogChExpand";
            this.dSettingAnalogChExpand.Overflow = ToolStripItemOverflow.Never;
            // 
            // dSettingMethodCtrl
            // 
            this.dSettingMethodCtrl.AccessibleDescription = null;
            this.dSettingMethodCtrl.AccessibleName = null;
            resources.ApplyResources(this.dSettingMethodCtrl, "dSettingMethodCtrl");
            this.dSettingMethodCtrl.BackgroundImage = null;
            this.dSettingMethodCtrl.Font = null;
            this.dSettingMethodCtrl.Name = "dSettingMethodCtrl";
            this.dSettingMethodCtrl.SamplingPeriod = ((ushort?)(65535));
            // 
            // dSettingMethodHeader
            // 
            this.dSettingMethodHeader.AccessibleDescription = null;
            this.dSettingMethodHeader.AccessibleName = null;
            resources.ApplyResources(this.dSettingMethodHeader, "dSettingMethodHeader");
            this.dSettingMethodHeader.BackColor = Color.SteelBlue;
            this.dSettingMethodHeader.BackgroundImage = null;
            this.dSettingMethodHeader.Font = null;
            this.dSettingMethodHeader.GripStyle = ToolStripGripStyle.Hidden;
            this.dSettingMethodHeader.Items.AddRange(new ToolStripItem[] {
                this.dSettingMethodLabel,
                this.dSettingMethodExpand});
            this.dSettingMethodHeader.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.dSettingMethodHeader.Name = "dSettingMethodHeader";
            this.dSettingMethodHeader.RenderMode = ToolStripRenderMode.System;
            // 
            // dSettingMethodLabel
            // 
            this.dSettingMethodLabel.AccessibleDescription = null;
            this.dSettingMethodLabel.AccessibleName = null;
            resources.ApplyResources(this.dSettingMethodLabel, "dSettingMethodLabel");
            this.dSettingMethodLabel.BackgroundImage = null;
            this.dSettingMethodLabel.ForeColor = Color.White;
            this.dSettingMethodLabel.Name = "dSettingMethodLabel";
            this.dSettingMethodLabel.Overflow = ToolStripItemOverflow.Never;
            // 
            // dSettingMethodExpand
            // 
            this.dSettingMethodExpand.AccessibleDescription = null;
            this.dSettingMethodExpand.AccessibleName = null;
            this.dSettingMethodExpand.Alignment = ToolStripItemAlignment.Right;
            resources.ApplyResources(this.dSettingMethodExpand, "dSettingMethodExpand");
            this.dSettingMethodExpand.BackgroundImage = null;
            this.dSettingMethodExpand.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.dSettingMethodExpand.Image = Resources.Icon_ToCollapse;
            this.dSettingMethodExpand.Name = "dSettingMethodExpand";
            this.dSettingMethodExpand.Overflow = ToolStripItemOverflow.Never;
            // 
            // ScrollSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.dSettingsPanel);
            this.Controls.Add(this.dOperationPanel);
            this.Font = null;
            this.Name = "ScrollSettings";
            this.dOperationPanel.ResumeLayout(false);
            this.dSettingsPanel.ResumeLayout(false);
            this.dSettingsPanel.PerformLayout();
            this.dSettingDigitalChHeader.ResumeLayout(false);
            this.dSettingDigitalChHeader.PerformLayout();
            this.dSettingAnalogChHeader.ResumeLayout(false);
            this.dSettingAnalogChHeader.PerformLayout();
            this.dSettingMethodHeader.ResumeLayout(false);
            this.dSettingMethodHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
