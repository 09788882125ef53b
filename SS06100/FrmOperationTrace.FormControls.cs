/*
 * Sets up and later refreshes the controls of the operation trace form. At setup, initFormControls
 * builds one display control per traceable channel, wires the menu, toolbar, selectors and
 * measurement list to their handlers, and puts every graph-related control into its no-data state.
 * After that, updateControls is the entry point for each change of DisplayStatus: it shows or
 * removes information tabs and, for loaded data, rebuilds the selectors, the graph channel
 * properties and the cursor settings. The overlap controls form a group of three and the cursor
 * controls a group of two, plus the cursor window; each member's handler copies its Checked state
 * to the others. updateGraphControl gives dGraph the channel and trigger conditions first, then
 * loads measured data, and enables the graph controls only when dGraph reports data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06100.Ctrl;
using CalvaVik.SetupSystem.SS06100.Properties;

namespace CalvaVik.SetupSystem.SS06100
{
    /// <summary>
    /// OPERATION TRACEのメイン画面
    /// </summary>
    public partial class FrmOperationTrace : FrmSS00101
    {
        #region メソッド

        #region フォームコントロール実施メソッド

        /// <summary>
        /// フォームコントロールの初期化を行う
        /// </summary>
        void initFormControls()
        {
            // The try/finally pairs SuspendLayoutDescendant with ResumeLayoutDescendant, so layout
            // is resumed even if building the channel controls or any later step throws.
            try
            {
                // レイアウト調整用のSuspend/Resume呼び出しは、
                // デザイナで見た目同じにするためにここに記述する
                this.SuspendLayoutDescendant();
                // 各チャンネルコントロールの作成
                createChControls();
                // Toolbar初期化
                initMenuToolbar();

                // 計測波形の重ね描き
                dMeasureGraphOverlap.Checked = false;
                // The named handler is attached before the sync lambda, and handlers run in the
                // order they were attached, so it runs before the other overlap controls change.
                // updateWaveformOverlapControl detaches and reattaches only this named handler, so
                // the lambda below keeps running in that case.
                dMeasureGraphOverlap.CheckedChanged += new EventHandler(dMeasureGraphOverlap_CheckedChanged);
                dMeasureGraphOverlap.CheckedChanged += (s, arg) =>
                {
                    // The three overlap controls copy their state to each other. The chain stops
                    // after one round because setting Checked to the value it already has raises
                    // no CheckedChanged.
                    dGraphOverlap.Checked = dGraphOverlapButton.Checked = dMeasureGraphOverlap.Checked;
                };
                // 前面に表示する計測データ選択
                dMeasureGraphFrontSelector.DisplayMember = CommonUtil.GetPropertyName<MeasureHistItem>(item => item.Display);
                dMeasureGraphFrontSelector.ValueMember = CommonUtil.GetPropertyName<MeasureHistItem>(item => item.Index);
                // DataSource is assigned after DisplayMember and ValueMember, and
                // SelectedValueChanged is hooked only afterwards, so binding the list does not
                // call the handler.
                dMeasureGraphFrontSelector.DataSource = measureHistItems;
                dMeasureGraphFrontSelector.SelectedValueChanged += new EventHandler(dMeasureGraphFrontSelector_SelectedValueChanged);
                // 計測履歴情報
                dMeasureDataList.AutoGenerateColumns = false;
                // With AutoGenerateColumns off, only the designer columns appear, and each is
                // mapped to one MeasureCommentRow column by name.
                dMeasureDataList_VisibleColumn.DataPropertyName = CommonUtil.GetPropertyName<DSTraceInfo.MeasureCommentRow>(measInfo => measInfo.MeasureVisible);
                dMeasureDataList_NoColumn.DataPropertyName = CommonUtil.GetPropertyName<DSTraceInfo.MeasureCommentRow>(measInfo => measInfo.Index);
                dMeasureDataList_DateColumn.DataPropertyName = CommonUtil.GetPropertyName<DSTraceInfo.MeasureCommentRow>(measInfo => measInfo.MeasureDate);
                dMeasureDataList_CommentColumn.DataPropertyName = CommonUtil.GetPropertyName<DSTraceInfo.MeasureCommentRow>(measInfo => measInfo.Comment);
                dMeasureDataList.DataSource = measureInfoTable;
                // The glyph is cleared and the list is then sorted ascending on the No column, so
                // rows start out in ascending Index order.
                dMeasureDataList_NoColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                dMeasureDataList.Sort(dMeasureDataList_NoColumn, ListSortDirection.Ascending);
                dMeasureDataList.CurrentCellDirtyStateChanged += new EventHandler(dMeasureDataList_CurrentCellDirtyStateChanged);
                dMeasureDataList.MouseDown += new MouseEventHandler(dMeasureDataList_MouseDown);
                dMeasureDataList.CellDoubleClick += new DataGridViewCellEventHandler(dMeasureDataList_CellDoubleClick);
                dMeasureInfoContextMenu.Opening += new CancelEventHandler(dMeasureInfoContextMenu_Opening);
                dMeasureInfoContextMenu_ShowData.Click += new EventHandler(dMeasureInfoContextMenu_ShowData_Click);
                dMeasureInfoContextMenu_HideData.Click += new EventHandler(dMeasureInfoContextMenu_HideData_Click);
                dMeasureInfoContextMenu_InputComment.Click += new EventHandler(dMeasureInfoContextMenu_InputComment_Click);
                dMeasureInfoContextMenu_DeleteData.Click += new EventHandler(dMeasureInfoContextMenu_DeleteData_Click);
                dMeasureHistoryDelete.Click += new EventHandler(dMeasureHistoryDelete_Click);

                // トレース状況
                dTraceStatusPanel.Visible = this.OpenKBN == OPEN_KBN.AMP;
                // The range 0 to 100 makes the trace status bar's Value a percentage, starting
                // empty.
                dTraceStatusProgress.Minimum = 0;
                dTraceStatusProgress.Maximum = 100;
                dTraceStatusProgress.Value = 0;
                // The status starts as the idle text in black, with null passed as the third
                // argument.
                updateTraceStatus(Resources.TraceStatusIdle, Color.Black, null);

                // 波形の拡大・縮小表示選択
                dGraphScaleSelector.DisplayMember = CommonUtil.GetPropertyName<ScaleChItem>(item => item.Display);
                dGraphScaleSelector.ValueMember = CommonUtil.GetPropertyName<ScaleChItem>(item => item.Channel);
                dGraphScaleSelector.DataSource = scaleChItems;
                // The lambda ignores the sender and arguments; any change of selected scale
                // channel is handled by onScaleChChanged.
                dGraphScaleSelector.SelectedValueChanged += (s, arg) =>
                {
                    onScaleChChanged();
                };
                // 時間軸スケール選択
                dGraphTimeRangeSelector.DisplayMember = CommonUtil.GetPropertyName<TimeRangeItem>(item => item.Display);
                dGraphTimeRangeSelector.ValueMember = CommonUtil.GetPropertyName<TimeRangeItem>(item => item.Time);
                dGraphTimeRangeSelector.DataSource = timeRangeItems;
                dGraphTimeRangeSelector.SelectedValueChanged += (s, arg) =>
                {
                    onTimeRangeChanged();
                };
                // カーソル表示モード
                dGraphCursor.Checked = false;
                dGraphCursor.CheckedChanged += (s, arg) =>
                {
                    // Checking the cursor menu item checks the cursor button and shows cursorForm;
                    // the button's handler below does the same the other way round.
                    cursorForm.Visible = dGraphCursorButton.Checked = dGraphCursor.Checked;
                };
                // The button is set false before its handler is attached, so this first assignment
                // cannot show or hide cursorForm.
                dGraphCursorButton.Checked = false;
                dGraphCursorButton.CheckedChanged += (s, arg) =>
                {
                    cursorForm.Visible = dGraphCursor.Checked = dGraphCursorButton.Checked;
                };
                // トレース実行
                dGraphTraceExecute.Click += new EventHandler(dGraphControl_TraceExecute);
                // The trace-execute menu item and the toolbar button share one handler, so both
                // run the same action.
                dGraphTraceExecuteButton.Click += new EventHandler(dGraphControl_TraceExecute);
                // 波形の重ね書き
                dGraphOverlap.Checked = false;
                dGraphOverlap.CheckedChanged += (s, arg) =>
                {
                    dMeasureGraphOverlap.Checked = dGraphOverlapButton.Checked = dGraphOverlap.Checked;
                };
                dGraphOverlapButton.Checked = false;
                dGraphOverlapButton.CheckedChanged += (s, arg) =>
                {
                    dMeasureGraphOverlap.Checked = dGraphOverlap.Checked = dGraphOverlapButton.Checked;
                };
                // フーリエ変換
                dGraphOpenFFT.Click += new EventHandler(dGraphOpenFFT_Click);
                // This only sets the starting state; updateFFTRelationButton later also disables
                // FFT while measuring.
                dGraphOpenFFT.Enabled = isPossibleFFT();
                // 位置をトリガーへ移動
                dGraphJumpToTrigger.Click += new EventHandler(dTopMenuItemJump_ToTriggerPos_Click);
                dGraphJumpToTriggerButton.Click += new EventHandler(dTopMenuItemJump_ToTriggerPos_Click);
                // ゼロオリジン
                dGraphZeroOrder.Checked = false;
                dGraphZeroOrder.CheckedChanged += new EventHandler(dGraphZeroOrder_CheckedChanged);
                // カーソル画面の表示状態を同期
                cursorForm.VisibleChanged += (s, arg) =>
                {
                    // This writes the cursor form's visibility back to both cursor controls, so
                    // hiding the form by other means unchecks them.
                    dGraphCursorButton.Checked = dGraphCursor.Checked = cursorForm.Visible;
                };
                // Overlap was just set unchecked, so this yields a history maximum of 1 unless
                // AlwaysTraceHistory is on.
                updateGraphHistoryMaximum();

                // Indexes 0 and 1 of each cursor color setting go to the first and second cursor,
                // so each setting must hold at least two colors.
                dGraph.T1Color = ApplicationSettingsManager.Instance.TCursorColors[0];
                dGraph.T2Color = ApplicationSettingsManager.Instance.TCursorColors[1];
                dGraph.V1Color = ApplicationSettingsManager.Instance.VCursorColors[0];
                dGraph.V2Color = ApplicationSettingsManager.Instance.VCursorColors[1];
                dGraph.OffsetChanging += new SS06000.Graph.OffsetChangingEventHandler(dGraph_OffsetChanging);
                dGraph.OffsetChanged += new SS06000.Graph.OffsetChangedEventHandler(dGraph_OffsetChanged);
                dGraph.CursorMoved += new EventHandler(dGraph_CursorMoved);
                // propertyLeftWidth is passed to the graph's GraphPropertyLeftWidth.
                dGraph.GraphPropertyLeftWidth = propertyLeftWidth;

                // ステータス プログレスバー
                dStatusProgress.Minimum = 0;
                dStatusProgress.Maximum = 100;
                dStatusProgress.Value = 0;

                // 制御状態の初期化
                updateUIStatus(false);
                // No measurement exists yet, so the UI and the graph controls both start in their
                // disabled state.
                updateGraphControlsStatus(false);

                // 画面サイズの初期化
                base.Width = WindowWidth;
                // The stored WindowWidth and WindowHeight are applied while layout is still
                // suspended, so the form is laid out once, in finally.
                base.Height = WindowHeight;
            }
            finally
            {
                // レイアウト調整用のSuspend/Resume呼び出しは、
                // デザイナで見た目同じにするためにここに記述する
                this.ResumeLayoutDescendant();
            }
        }

        /// <summary>
        /// Toolbarの初期化を行う
        /// </summary>
        void initMenuToolbar()
        {
            // ToolStrip画像登録
            dTopMenuItemFile_Open.Image = dToolbarFile_Open.Image;
            // Each menu item takes its image from the matching toolbar button, so both show the
            // same icon.
            dTopMenuItemFile_Save.Image = dToolbarFile_Save.Image;
            dTopMenuItemFile_AddProject.Image = dToolbarFile_AddProject.Image;
            dTopMenuItemFile_ToClipboard.Image = dToolbarFile_Copy.Image;
            dTopMenuItemFile_Print.Image = dToolbarFile_Print.Image;
            dTopMenuItemFile_PrintPreview.Image = dToolbarFile_PrintPreview.Image;
            dTopMenuItemTrace_Start.Image = dToolbarTrace_Start.Image;
            dTopMenuItemTrace_Stop.Image = dToolbarTrace_Stop.Image;
            dTopMenuItemTrace_Clear.Image = dToolbarTrace_Clear.Image;
            // The condition-setting item has no toolbar counterpart and takes its icon from the
            // resources instead.
            dTopMenuItemTrace_ConditionSetting.Image = Resources.ToolIcon_TraceSettings;

            // ファイルメニュー
            dTopMenuItemFile_Open.Click += new EventHandler(dTopMenuItemFile_Open_Click);
            // The File menu items get separate handlers; SaveAs, PageSetup and Close have no
            // toolbar button.
            dTopMenuItemFile_Save.Click += new EventHandler(dTopMenuItemFile_Save_Click);
            dTopMenuItemFile_SaveAs.Click += new EventHandler(dTopMenuItemFile_SaveAs_Click);
            dTopMenuItemFile_AddProject.Click += new EventHandler(dTopMenuItemFile_AddProject_Click);
            dTopMenuItemFile_PageSetup.Click += new EventHandler(dTopMenuItemFile_PageSetup_Click);
            dTopMenuItemFile_PrintPreview.Click += new EventHandler(dTopMenuItemFile_PrintPreview_Click);
            dTopMenuItemFile_Print.Click += new EventHandler(dTopMenuItemFile_Print_Click);
            dTopMenuItemFile_ToClipboard.Click += new EventHandler(dTopMenuItemFile_ToClipboard_Click);
            dTopMenuItemFile_Close.Click += new EventHandler(dTopMenuItemFile_Close_Click);
            // トレースメニュー
            dTopMenuItemTrace_Start.Click += new EventHandler(dTopMenuItemTrace_Start_Click);
            // The Trace menu handlers are also used by the toolbar buttons below, so each action
            // is written only once.
            dTopMenuItemTrace_Stop.Click += new EventHandler(dTopMenuItemTrace_Stop_Click);
            dTopMenuItemTrace_Clear.Click += new EventHandler(dTopMenuItemTrace_Clear_Click);
            dTopMenuItemTrace_ConditionSetting.Click += new EventHandler(dTopMenuItemTrace_ConditionSetting_Click);
            dTopMenuItemJump_ToTriggerPos.Click += new EventHandler(dTopMenuItemJump_ToTriggerPos_Click);
            // ヘルプメニュー
            dTopMenuItemHelpManual.Click += new EventHandler(dTopMenuItemHelpManual_Click);

            // ToolStrip
            dToolbarFile_Open.Click += new EventHandler(dTopMenuItemFile_Open_Click);
            // The toolbar buttons reuse the menu handlers, so a toolbar click and a menu click
            // behave the same.
            dToolbarFile_Save.Click += new EventHandler(dTopMenuItemFile_Save_Click);
            dToolbarFile_AddProject.Click += new EventHandler(dTopMenuItemFile_AddProject_Click);
            dToolbarFile_PrintPreview.Click += new EventHandler(dTopMenuItemFile_PrintPreview_Click);
            dToolbarFile_Print.Click += new EventHandler(dTopMenuItemFile_Print_Click);
            dToolbarFile_Copy.Click += new EventHandler(dTopMenuItemFile_ToClipboard_Click);
            dToolbarTrace_Start.Click +=new EventHandler(dTopMenuItemTrace_Start_Click);
            dToolbarTrace_Stop.Click +=new EventHandler(dTopMenuItemTrace_Stop_Click);
            dToolbarTrace_Clear.Click += new EventHandler(dTopMenuItemTrace_Clear_Click);
            dToolbarTrace_DisplayInfoPane.Click += new EventHandler(dToolbarTrace_DisplayInfoPane_Click);

            // The File menu runs a handler each time its drop-down opens, before the items are
            // shown.
            dTopMenuItemFile.DropDownOpening += new EventHandler(dTopMenuItemFile_DropDownOpening); 
            // With CheckOnClick, the info-pane button toggles itself. It starts checked while
            // dInformationTabHost is visible, so the two agree from the start.
            dToolbarTrace_DisplayInfoPane.CheckOnClick = true;
            dToolbarTrace_DisplayInfoPane.Checked = true;
            dInformationTabHost.Visible = true;
        }

        /// <summary>
        /// 各チャンネル表示コントロールを動的に構築する
        /// </summary>
        void createChControls()
        {
            // Controls docked Top and added later are placed above earlier ones, so the list is
            // walked in reverse to put the first traceable channel at the top of its group.
            foreach (Channel ch in ChannelExtensions.TraceableAnyChannels.Reverse<Channel>())
            {
                // Analog channels get a display control with range, offset and auto-range events.
                // Digital channels get only visibility and color events.
                if (ch.IsAnalogChannel())
                {
                    // Both kinds of control are given the form's channelSelectTable and
                    // channelInfoTable.
                    CtrlAnalogDisp analogDisp = new CtrlAnalogDisp(channelSelectTable, channelInfoTable);
                    analogDisp.CH = ch;
                    // The color is looked up in channelColors by channel; updateChInfoControls
                    // repeats this lookup when data changes.
                    analogDisp.ChannelColor = channelColors[ch];
                    analogDisp.CtrlType = ControlDispType.Screen;
                    analogDisp.Dock = DockStyle.Top;
                    // TabIndex is the channel's numeric value, so the tab order follows the
                    // channel order.
                    analogDisp.TabIndex = (int)ch;

                    dInfoAnalogChGroup.Controls.Add(analogDisp);

                    analogDisp.Channel_VisibledChanged += new EventHandler<ChannelDisplaydArgs>(chCtrl_Channel_VisibledChanged);
                    analogDisp.ChannelRange_ValueChanged += new EventHandler<ChannelDisplaydArgs>(chCtrl_ChannelRange_ValueChanged);
                    analogDisp.ChannelOffset_ValueChanged += new EventHandler<ChannelDisplaydArgs>(chCtrl_ChannelOffset_ValueChanged);
                    analogDisp.ChannelColorChanged += new EventHandler(chCtrl_ChannelColorChanged);
                    analogDisp.AutoRange_CheckedChanged += new EventHandler<ChannelDisplaydArgs>(chCtrl_AutoRange_CheckedChanged);
                }
                else
                {
                    CtrlDigitalDisp digitalDisp = new CtrlDigitalDisp(channelSelectTable, channelInfoTable);
                    digitalDisp.CH = ch;
                    digitalDisp.ChannelColor = channelColors[ch];
                    digitalDisp.CtrlType = ControlDispType.Screen;
                    digitalDisp.Dock = DockStyle.Top;
                    digitalDisp.TabIndex = (int)ch;

                    dInfoDigitalChGroup.Controls.Add(digitalDisp);

                    digitalDisp.Channel_VisibledChanged += new EventHandler<ChannelDisplaydArgs>(chCtrl_Channel_VisibledChanged);
                    digitalDisp.ChannelColorChanged += new EventHandler(chCtrl_ChannelColorChanged);
                }
            }
        }

        /// <summary>
        /// 各コントロール状態を更新する
        /// </summary>
        void updateControls(DisplayStatus updateStatus)
        {
            // The new status is stored before any other step, because updateWaveformOverlapControl
            // reads displayStatus further down. Status values without a case below change only
            // this field.
            displayStatus = updateStatus;

            switch (updateStatus)
            {
                // None: the trace settings tab is selected, the graph controls are disabled and
                // the whole information area is greyed out.
                case DisplayStatus.None:
                    dInformationTabHost.SelectedTab = dTraceSettingTab;
                    updateGraphControlsStatus(false);
                    dInformationTabHost.Enabled = false;
                    break;

                // Invalid: the information area stays usable, but the channel-info and
                // measure-info tabs are removed and the trace settings are reset.
                case DisplayStatus.Invalid:
                    dInformationTabHost.SelectedTab = dTraceSettingTab;
                    updateGraphControlsStatus(false);
                    dInformationTabHost.Enabled = true;
                    // ファイル情報を消去
                    dInformationTabHost.TabPages.Remove(dSettingChInfoTab);
                    // Removing the tabs here means they must be re-added in the DataFile or Axis
                    // case before they can show again.
                    dInformationTabHost.TabPages.Remove(dSettingMeasureInfoTab);
                    setChSettingControlsData();     // トレース設定を初期化
                    break;

                // DataFile and Axis take the same path. The tabs are added back only when missing,
                // so repeated calls do not add duplicates, and a re-added tab goes after any tabs
                // already present.
                case DisplayStatus.DataFile:
                case DisplayStatus.Axis:
                    dInformationTabHost.Enabled = true;
                    if (!dInformationTabHost.TabPages.Contains(dSettingChInfoTab)) { dInformationTabHost.TabPages.Add(dSettingChInfoTab); }
                    if (!dInformationTabHost.TabPages.Contains(dSettingMeasureInfoTab)) { dInformationTabHost.TabPages.Add(dSettingMeasureInfoTab); }                    
                    // The channel display controls are refreshed before the selectors and the
                    // graph are rebuilt from the same trace information.
                    updateChInfoControls();
                    setChSettingControlsData();

                    updateScaleChSelector();
                    updateTimeRangeSelector();
                    updateWaveformOverlapControl();
                    updateMeasHistSelector();
                    // A non-null traceThread is passed as measuring, which keeps the delete button
                    // disabled while it exists.
                    updateMeasHistDeleteButton(!(traceThread == null));
                    // updateGraphControl loads the data into dGraph, so updateCursorChSettings
                    // runs after the graph holds the current channels.
                    updateGraphControl();
                    updateCursorChSettings();

                    break;
            }
        }

        /// <summary>
        /// チャンネル情報エリアを更新する
        /// </summary>
        void updateChInfoControls()
        {
            // アナログCH
            foreach (Control c in dInfoAnalogChGroup.Controls)
            {
                // The as-cast skips any child of the group that is not an analog display control.
                CtrlAnalogDisp chDisp = c as CtrlAnalogDisp;
                if (chDisp != null)
                {
                    // Analog controls receive the current ChannelSelectParamTable before
                    // Changed_Parameter, so they refresh from the loaded target's parameters.
                    chDisp.TBLExt400AddressList_ChannelSelPrm = targetInfo.ChannelSelectParamTable;
                    chDisp.Changed_Parameter();
                    chDisp.ChannelColor = channelColors[chDisp.CH];
                }
            }

            // デジタルCH 
            foreach (Control c in dInfoDigitalChGroup.Controls)
            {
                CtrlDigitalDisp chDisp = c as CtrlDigitalDisp;
                if (chDisp != null)
                {
                    // Digital controls need no parameter table; they only refresh and take their
                    // color again.
                    chDisp.Changed_Parameter();
                    chDisp.ChannelColor = channelColors[chDisp.CH];
                }
            }
        }

        /// <summary>
        /// 時間軸の目盛り選択を更新する
        /// </summary>
        void updateTimeRangeSelector()
        {
            // If the sampling base, sampling cycle or trace mode is unknown, nothing is changed,
            // so the selector and dGraph.TimeRangeMs keep their earlier values.
            if (traceInfo.IsUnknownSamplingBase || traceInfo.IsUnknownSamplingCycle || traceInfo.IsUnknownTraceMode)
            {
                return;
            }

            // サンプリング時間[ms]
            var samplingTimeMs = traceInfo.SamplingStandard * traceInfo.SamplingCycle;
            // トレース時間[ms]
            var traceTimeMs = samplingTimeMs * traceInfo.TraceMode.GetBufferingPoints();
            // 1目盛当たりの時間[ms]
            var unitTimeMs = traceTimeMs / 10;

            // 時間軸の目盛りを再作成する
            var nearTimeMs = remakeTimeRangeItems(unitTimeMs);

            // 時間の目盛選択に近い時間範囲を設定して、グラフエリアも更新する
            selectTimeRangeValue(nearTimeMs);
            // The graph gets the snapped value, not the raw unit time. For example, a sampling
            // standard of 0.5 ms and a cycle of 4 give 2 ms per sample; with 1000 buffering points
            // the trace lasts 2000 ms, so each of the 10 divisions is 200 ms, and that 200 is what
            // remakeTimeRangeItems receives.
            dGraph.TimeRangeMs = nearTimeMs;
        }

        /// <summary>
        /// 拡大・縮小表示チャンネルの目盛りを更新する
        /// </summary>
        void updateScaleChSelector()
        {
            // 直前に選択されていたチャンネルを記憶
            var recentSelectedValue = dGraphScaleSelector.SelectedValue;

            // 拡大・縮小表示チャンネルを再作成する
            remakeScaleChItems();

            // 直前に選択されていたチャンネルを保持
            if (recentSelectedValue != null)
            {
                // The earlier channel is selected again after the rebuild. If nothing ends up
                // selected, the check below falls back to the first item, and an empty list leaves
                // no selection.
                dGraphScaleSelector.SelectedValue = recentSelectedValue;
            }

            // 未選択の場合、リストの先頭を選択する
            if(dGraphScaleSelector.SelectedValue == null && 0 < dGraphScaleSelector.Items.Count)
            {
                // onScaleChChanged is then called directly, so the graph follows the selection
                // even when the rebuild raised no SelectedValueChanged.
                dGraphScaleSelector.SelectedIndex = 0;
            }

            // 選択状態を反映するため、明示的にイベント呼び出し
            onScaleChChanged();
        }

        /// <summary>
        /// 波形の重ね描き作業領域の状態を更新する
        /// </summary>
        void updateWaveformOverlapControl()
        {
            // データファイル表示中は、常時履歴設定が無効なら波形の重ね書きボタンを無効化する
            var alwaysTraceHistory = ApplicationSettingsManager.Instance.AlwaysTraceHistory;
            // Both overlap controls stay enabled except while a data file is shown and
            // AlwaysTraceHistory is off.
            dMeasureGraphOverlap.Enabled = alwaysTraceHistory || (displayStatus != DisplayStatus.DataFile);
            dGraphOverlap.Enabled = alwaysTraceHistory || (displayStatus != DisplayStatus.DataFile);
            if(displayStatus == DisplayStatus.DataFile)
            {
                // The named handler is detached while Checked is set to the file's
                // OverlapWaveform, so it does not run. The sync lambda stays attached, so
                // dGraphOverlap and its button still follow. Detaching works with a new delegate
                // because delegates with the same target and method compare equal.
                dMeasureGraphOverlap.CheckedChanged -= new EventHandler(dMeasureGraphOverlap_CheckedChanged);
                dMeasureGraphOverlap.Checked = traceFileManager.OverlapWaveform;
                dMeasureGraphOverlap.CheckedChanged += new EventHandler(dMeasureGraphOverlap_CheckedChanged);

                // The history limit is recomputed here from the restored checked state.
                updateGraphHistoryMaximum();
            }
        }

        /// <summary>
        /// The graph keeps only one history entry unless AlwaysTraceHistory is set or overlap is
        /// checked; in those cases it keeps 16.
        /// </summary>
        void updateGraphHistoryMaximum()
        {
            if (!ApplicationSettingsManager.Instance.AlwaysTraceHistory && !dMeasureGraphOverlap.Checked)
            {
                // With a limit of 1, only the latest waveform is kept, so nothing is overlaid.
                dGraph.HistoryMaximum = 1;
            }
            else
            {
                // モニタサイズからしてこれ以上表示できないと思われる
                dGraph.HistoryMaximum = 16;
            }
        }

        /// <summary>
        /// 前面に表示する計測データ選択を更新する
        /// </summary>
        void updateMeasHistSelector()
        {
            // 前面表示選択目盛りを再作成する
            remakeMeasureHistItems();
            // 計測したデータ情報のチェック状態から表示を同期する
            syncSelectedFrontData();
            // 選択目盛りの状態を変更する
            dMeasureGraphFrontSelector.Enabled = dMeasureGraphOverlap.Checked && (2 <= dMeasureGraphFrontSelector.Items.Count);
        }

        /// <summary>
        /// 計測データ削除ボタンの状態を更新する
        /// </summary>
        /// <param name="measuring"></param>
        void updateMeasHistDeleteButton(bool measuring)
        {
            // Deleting needs four things: no measurement running, at least two rows in
            // measureInfoTable, and a selected row in the list. With only one measurement the
            // button is disabled, so the last entry cannot be deleted.
            bool isDeleteButtonEnabled = !measuring
                                      && (2 <= measureInfoTable.Count)
                                      && (dMeasureDataList.SelectedRows != null)
                                      && (0 < dMeasureDataList.SelectedRows.Count);
            // This is also called from updateControls with the traceThread check as the measuring
            // flag.
            dMeasureHistoryDelete.Enabled = isDeleteButtonEnabled;
        }

        /// <summary>
        /// 波形計測依存の機能ボタン群を更新する
        /// </summary>
        /// <param name="measuring"></param>
        void updateFFTRelationButton(bool measuring)
        {
            // FFT is offered only when not measuring and when isPossibleFFT allows it.
            dGraphOpenFFT.Enabled = (!measuring && isPossibleFFT());
        }

        /// <summary>
        /// グラフエリアに関連する情報欄を更新する
        /// </summary>
        void updateGraphControl()
        {
            // The arrays are sized by the count of traceable analog and digital channels and
            // filled at index GetNo() - 1. Each group must therefore be numbered from 1 with no
            // gaps; for example, channel number 3 goes to index 2.
            analogGraphProperties = new SS06000.Graph.ChannelProperty[ChannelExtensions.TraceableAnalogChannels.Count()];
            digitalGraphProperties = new SS06000.Graph.ChannelProperty[ChannelExtensions.TraceableDigitalChannels.Count()];

            foreach (Channel ch in ChannelExtensions.TraceableAnyChannels)
            {
                string chHex = ch.ToHex();

                // Rows are matched on the channel's hex string. Both rows are used below without a
                // null check, so every traceable channel needs a row in both tables.
                DSTraceInfo.ChannelInfoRow chInfoRow = channelInfoTable.FirstOrDefault(row => row.Channel == chHex);
                DSTraceInfo.ChannelSelectRow chSelectRow = channelSelectTable.FirstOrDefault(row => row.Channel == chHex);
                byte type = (byte)(ch.GetNo() - 1);

                if (ch.IsAnalogChannel())
                {
                    // 表示データタイプ情報取得
                    byte dispDataType = (byte)0;
                    bool dispSign = false;
                    byte dispDecimalPoint = (byte)0;
                    bool dispDataTypeDecided = false;
                    // The display data type is worked out only when a value is selected for the
                    // channel; otherwise it stays type 0, unsigned, 0 decimals and not decided.
                    if (!chSelectRow.IsValueNull())
                    {
                        SS06000Util.GetChannelDataType(targetInfo.ChannelSelectParamTable,
                                                       chSelectRow,
                                                       ref dispDataType, ref dispSign, ref dispDecimalPoint, ref dispDataTypeDecided);
                    }

                    // The fourth argument marks whether the channel has a selected value, and the
                    // buffer length comes from the trace mode.
                    SS06000.Graph.ChannelProperty prop = new SS06000.Graph.ChannelProperty(ch.GetNo(), channelColors[ch], 
                                                                           (ushort)traceInfo.TraceMode.GetBufferingPoints(),
                                                                           !chSelectRow.IsValueNull(),
                                                                           dispSign, dispDataType, dispDecimalPoint, dispDataTypeDecided);

                    // Visibility, value range and offset are copied from the channel info row, so
                    // changes made in the channel controls reach the graph here.
                    prop.Visible = chInfoRow.ChannelVisible;
                    prop.ValueRange = chInfoRow.Range;
                    prop.Offset = chInfoRow.Offset;
                    analogGraphProperties[type] = prop;
                }
                else
                {
                    // Digital channels carry no sign, data type or decimal point, so fixed
                    // defaults are passed.
                    SS06000.Graph.ChannelProperty prop = new SS06000.Graph.ChannelProperty(ch.GetNo(), channelColors[ch], 
                                                                           (ushort)traceInfo.TraceMode.GetBufferingPoints(),
                                                                           !chSelectRow.IsValueNull(),
                                                                           false, (byte)0, (byte)0, false);
                    prop.Visible = chInfoRow.ChannelVisible;
                    digitalGraphProperties[type] = prop;
                }
            }

            // In Auto trigger mode there is no trigger channel, so the target stays null and the
            // level stays 0.
            byte? triggerTarget = null;
            decimal triggerLevel = 0;
            if (traceInfo.TriggerMode != TriggerMode.Auto)
            {
                // The trigger target is the trigger channel's value plus one; for example, a
                // channel value of 0 gives target 1.
                triggerTarget = (byte)(traceInfo.TriggerCh + 1);
                
                // デジタルchの場合レベルは使用しないので、0 を渡しておく
                if (traceInfo.TriggerCh.IsAnalogChannel())
                {
                    // Only an analog trigger channel passes its level; a digital one keeps 0.
                    triggerLevel = traceInfo.TriggerLevel;
                }
            }

            // サンプリング時間[ms]
            var samplingTimeMs = traceInfo.SamplingStandard * traceInfo.SamplingCycle;

            // The trace condition is set before measureDataToGraph, so the data is loaded against
            // the current channel properties.
            dGraph.SetTraceCondition(samplingTimeMs, analogGraphProperties, digitalGraphProperties,
                                     triggerTarget, traceInfo.TriggerBufferPoint, triggerLevel); 

            // DataCount is read after the data is loaded, so the check below reflects the new
            // data.
            measureDataToGraph();
        
                // 波形エリアの状態更新ためにデータ有無を取得
            if (dGraph.DataCount > 0)
            {
                // With data loaded, scale selection, cursors, jump-to-trigger and graph
                // interaction are enabled.
                updateGraphControlsStatus(true);
            }
            else
            {
                // Without data, these controls are disabled, which also unchecks the cursor.
                updateGraphControlsStatus(false);
            }

            // 描画更新
            dGraph.RefleshGraph();
        }

        /// <summary>
        /// チャネル情報の自動レンジ機能を更新する
        /// </summary>
        void updateChInfoAutoRange()
        {
            // 計測データが無い場合は何もしない
            if (dGraph.DataCount <= 0)
            {
                // Without data there is nothing to fit a range to, so every range stays as it is.
                return;
            }

            // Only the analog group is walked, because only analog controls have a range.
            foreach (Control c in dInfoAnalogChGroup.Controls)
            {
                CtrlAnalogDisp chDisp = c as CtrlAnalogDisp;
                if (chDisp != null)
                {
                    // Only enabled controls with auto range on are changed; all others keep the
                    // range they were given by hand.
                    if (chDisp.Enabled && chDisp.IsRangeAuto)
                    {
                        // The range comes from the graph's fit range for the channel number, so it
                        // follows the data currently loaded.
                        chDisp.Range = dGraph.GetFitRange(chDisp.CH.GetNo());
                    }
                }
            }
        }
        // 波形エリアの状態を更新する
        void updateGraphControlsStatus(bool existMeasData)
        {
            // 拡大縮小チャネルの選択
            dGraphScaleSelector.Enabled = existMeasData;
            // カーソルボタン
            dGraphCursor.Enabled = existMeasData;
            // The cursor menu item and button are enabled and disabled together.
            dGraphCursorButton.Enabled = existMeasData;
            // Unchecking a disabled cursor runs its CheckedChanged lambda, which hides cursorForm
            // and unchecks the cursor button.
            if (!dGraphCursor.Enabled)
            {
                // This keeps the cursor window from staying open over an empty graph.
                dGraphCursor.Checked = false;
            }
            // トリガー位置に移動
            dGraphJumpToTrigger.Enabled = existMeasData;
            // Both jump-to-trigger controls follow whether data exists, and the graph itself is
            // disabled without data, which blocks interaction with it.
            dGraphJumpToTriggerButton.Enabled = existMeasData;
            // グラフ操作を制限
            this.dGraph.Enabled = existMeasData;
        }


        #endregion
        #endregion
    }
}
