/*
 * Builds and refreshes the controls of the scroll-mode window. It wires menu and toolbar items to
 * shared click handlers, creates one display control per scrollable channel, and switches the
 * information tabs, graph, menus and status bar to match a display status. updateControls is the
 * central entry: it stores the status and, for Axis or DataFile, refreshes channel controls,
 * condition data, scale-channel and time-range lists, graph trace conditions and cursor settings
 * in that order. updateUIStatus then sets the menus from the stored status and a measuring flag,
 * and the toolbar and the scroll button copy the menu state. Buffered measurement points held in
 * two hashtables reach the graph in one suspended batch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06200.ComManager;

namespace CalvaVik.SetupSystem.SS06200
{
    /// <summary>
    /// スクロールモード
    /// </summary>
    public partial class FrmOperationScroll : SetupSystem.SS00100.FrmSS00101
    {
        #region - Method
        /// <summary>
        /// メニューバーとツールバーの初期化
        /// </summary>
        private void initMenuToolbar()
        {
            // イメージ設定
            this.dTopMenuItemFile_Open.Image = this.dToolbarFile_Open.Image;
            // Each menu item takes its image from the matching toolbar button, so changing a
            // toolbar icon changes the menu icon as well.
            this.dTopMenuItemFile_Save.Image = this.dToolbarFile_Save.Image;
            this.dTopMenuItemFile_AddProject.Image = this.dToolbarFile_AddProject.Image;
            this.dTopMenuItemFile_ToClipboard.Image = this.dToolbarFile_Copy.Image;
            this.dTopMenuItemFile_Print.Image = this.dToolbarFile_Print.Image;
            this.dTopMenuItemFile_PrintPreview.Image = this.dToolbarFile_PrintPreview.Image;
            this.dTopMenuItemScroll_Start.Image = this.dToolbarScroll_Start.Image;
            this.dTopMenuItemScroll_Stop.Image = this.dToolbarScroll_Stop.Image;
            this.dTopMenuItemScroll_Clear.Image = this.dToolbarScroll_Clear.Image;
            // Scroll settings has no toolbar button, so its image comes straight from the
            // resources.
            this.dTopMenuItemScroll_Setting.Image = Properties.Resources.ToolIcon_ScrollSettings;

            // イベントハンドラの追加
            this.dTopMenuItemFile_Open.Click += this.dTopMenuItemFile_Open_Click;
            // SaveAs, PageSetup, Close, scroll settings and the help manual are wired only on the
            // menu; the other actions are also reachable from the toolbar below.
            this.dTopMenuItemFile_Save.Click += this.dTopMenuItemFile_Save_Click;
            this.dTopMenuItemFile_SaveAs.Click += this.dTopMenuItemFile_SaveAs_Click;
            this.dTopMenuItemFile_AddProject.Click += this.dTopMenuItemFile_AddProject_Click;
            this.dTopMenuItemFile_PageSetup.Click += this.dTopMenuItemFile_PageSetup_Click;
            this.dTopMenuItemFile_PrintPreview.Click += this.dTopMenuItemFile_PrintPreview_Click;
            this.dTopMenuItemFile_Print.Click += this.dTopMenuItemFile_Print_Click;
            this.dTopMenuItemFile_ToClipboard.Click += this.dTopMenuItemFile_ToClipboard_Click;
            this.dTopMenuItemFile_Close.Click += this.dTopMenuItemFile_Close_Click;
            this.dTopMenuItemScroll_Start.Click += this.dTopMenuItemScroll_Start_Click;
            this.dTopMenuItemScroll_Stop.Click += this.dTopMenuItemScroll_Stop_Click;
            this.dTopMenuItemScroll_Clear.Click += this.dTopMenuItemScroll_Clear_Click;
            this.dTopMenuItemScroll_Setting.Click += this.dTopMenuItemScroll_ConditionSetting_Click;
            this.dTopMenuItemHelpManual.Click += this.dTopMenuItemHelpManual_Click;

            // Toolbar buttons subscribe to the same handlers as their menu items, so an action
            // behaves the same from either place.
            this.dToolbarFile_Open.Click += this.dTopMenuItemFile_Open_Click;
            this.dToolbarFile_Save.Click += this.dTopMenuItemFile_Save_Click;
            this.dToolbarFile_AddProject.Click += this.dTopMenuItemFile_AddProject_Click;
            this.dToolbarFile_PrintPreview.Click += this.dTopMenuItemFile_PrintPreview_Click;
            this.dToolbarFile_Print.Click += this.dTopMenuItemFile_Print_Click;
            this.dToolbarFile_Copy.Click += this.dTopMenuItemFile_ToClipboard_Click;

            this.dToolbarScroll_Start.Click += this.dTopMenuItemScroll_Start_Click;
            this.dToolbarScroll_Stop.Click += this.dTopMenuItemScroll_Stop_Click;
            this.dToolbarScroll_Clear.Click += this.dTopMenuItemScroll_Clear_Click;

            // The information-pane toggle has no menu counterpart and uses its own handler.
            this.dToolbarDisplayInfoPane.Click += this.dToolbarDisplayInfoPane_Click;

            // ファイルメニューを開こうとしたとき
            this.dTopMenuItemFile.DropDownOpening += this.dTopMenuItemFile_DropDownOpening;

            // CheckOnClick lets the button flip its Checked state by itself; it starts checked to
            // match the information tab host, which starts visible.
            this.dToolbarDisplayInfoPane.CheckOnClick = true;
            this.dToolbarDisplayInfoPane.Checked = true;
            this.dInformationTabHost.Visible = true;
        }

        /// <summary>
        /// チャンネル情報表示コントロール生成
        /// </summary>
        private void createChControls()
        {
            // ボタンが上に流れていく感じに見せたいので、チャンネルの降順で追加
            foreach (var channel in Enumerable.Reverse(ChannelExtensions.ScrollableAnyChannels))
            {
                // Channels are walked highest first, and every control is docked to the top, so
                // the order of addition decides the vertical order. TabIndex follows the channel
                // number, so tabbing still runs in channel order. Analog controls get range,
                // offset and auto-range events in addition to visibility and colour; digital
                // controls get only visibility and colour.
                if (ChannelExtensions.IsAnalogChannel(channel))
                {
                    // アナログ
                    var chCtrl = new Ctrl.CtrlAnalogDisp(this.axisInfoTable, this.channelSelectTable, this.channelInfoTable) { CH = channel, ChannelColor = this.channelColors[channel], CtrlType = ControlDispType.Screen, Dock = DockStyle.Top, TabIndex = (int)channel };
                    // Each control is given the form's axis, channel-select and channel-info
                    // tables and the colour for its channel from channelColors.
                    this.dInfoAnalogChGroup.Controls.Add(chCtrl);

                    // All analog controls share one set of form handlers for these events.
                    chCtrl.Channel_VisibledChanged += this.chCtrl_Channel_VisibledChanged;
                    chCtrl.ChannelRange_ValueChanged += this.chCtrl_ChannelRange_ValueChanged;
                    chCtrl.ChannelOffset_ValueChanged += this.chCtrl_ChannelOffset_ValueChanged;
                    chCtrl.ChannelColorChanged += this.chCtrl_ChannelColorChanged;
                    chCtrl.AutoRange_Clicked += this.analogChCtrl_AutoRange_Clicked;
                }
                else
                {
                    // デジタル
                    var chCtrl = new Ctrl.CtrlDigitalDisp(this.axisInfoTable, this.channelSelectTable, this.channelInfoTable) { CH = channel, ChannelColor = this.channelColors[channel], CtrlType = ControlDispType.Screen, Dock = DockStyle.Top, TabIndex = (int)channel };
                    this.dInfoDigitalChGroup.Controls.Add(chCtrl);

                    chCtrl.Channel_VisibledChanged += this.chCtrl_Channel_VisibledChanged;
                    chCtrl.ChannelColorChanged += this.chCtrl_ChannelColorChanged;
                }
            }
        }

        /// <summary>
        /// コントロールを更新する
        /// </summary>
        /// <param name="updateStatus">表示状態</param>
        private void updateControls(DisplayStatus updateStatus)
        {
            // The status is stored first because updateUIStatus reads displayStatus to decide
            // which menu items to enable. Passing a null progress hides the progress bar while the
            // text is cleared.
            this.displayStatus = updateStatus;
            this.updateStatusBar(string.Empty, null);

            switch (updateStatus)
            {
                // With no status, the condition tab is shown, the graph controls are disabled and
                // the whole tab host is greyed out.
                case DisplayStatus.None:
                    this.dInformationTabHost.SelectedTab = this.dScrollConditionTab;
                    this.updateGraphControlsStatus(false);
                    this.dInformationTabHost.Enabled = false;
                    break;

                // With an invalid status the tab host stays usable so conditions can be edited,
                // but the channel and measurement tabs are taken out.
                case DisplayStatus.Invalid:
                    this.dInformationTabHost.SelectedTab = this.dScrollConditionTab;
                    this.updateGraphControlsStatus(false);
                    this.dInformationTabHost.Enabled = true;

                    // チャンネル情報、計測情報タブは削除
                    this.dInformationTabHost.TabPages.Remove(this.dChInfoTab);
                    this.dInformationTabHost.TabPages.Remove(this.dMeasureInfoTab);

                    this.setChSettingControlsData();
                    break;

                // Axis and DataFile share one refresh. The tabs are re-added only when missing,
                // because Invalid may have removed them and the Contains check keeps them from
                // being added twice.
                case DisplayStatus.Axis:
                case DisplayStatus.DataFile:
                    this.dInformationTabHost.Enabled = true;

                    // チャンネル・計測情報タブは追加
                    if (!this.dInformationTabHost.TabPages.Contains(this.dChInfoTab))
                    {
                        this.dInformationTabHost.TabPages.Add(this.dChInfoTab);
                    }
                    if (!this.dInformationTabHost.TabPages.Contains(this.dMeasureInfoTab))
                    {
                        this.dInformationTabHost.TabPages.Add(this.dMeasureInfoTab);
                    }

                    // updateTimeRangeSelector sets dGraph.TimeRangeMs before updateGraphControl
                    // calls SetTraceCondition and RefleshGraph, so the redraw uses the new range.
                    this.updateChInfoControls();
                    this.setChSettingControlsData();
                    this.updateScaleChSelector();
                    this.updateTimeRangeSelector();
                    this.updateGraphControl();
                    this.updateCursorChSettings();
                    break;
            }
        }

        /// <summary>
        /// チャンネル情報の入力コントロール更新
        /// </summary>
        private void updateChInfoControls()
        {
            // アナログ
            foreach (Control ctrl in this.dInfoAnalogChGroup.Controls)
            {
                // The as cast skips any child of the group that is not an analog display control.
                var chCtrl = ctrl as Ctrl.CtrlAnalogDisp;
                if (chCtrl != null)
                {
                    DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable extTbl400AddressList_ChannelSelPrm = null;
                    // Rows are matched on the hex form of the channel. If there is no row, or the
                    // row's value is null, the control receives a null table. Otherwise the table
                    // comes from axisTableManager for that row's axis number.
                    var scrollChannel = this.channelSelectTable.FirstOrDefault(chSel => chSel.Channel == chCtrl.CH.ToHex());
                    if (scrollChannel != null && !scrollChannel.IsValueNull())
                    {
                        extTbl400AddressList_ChannelSelPrm = this.axisTableManager.GetExtTBL400(scrollChannel.AxisNo);
                    }
                    chCtrl.TBLExt400AddressList_ScrollChannelSelPrm = extTbl400AddressList_ChannelSelPrm;
                    // Changed_Parameter is called after the table assignment, so it runs against
                    // the current table.
                    chCtrl.Changed_Parameter();

                    // The colour is reapplied from channelColors so the control matches the form's
                    // colour map.
                    chCtrl.ChannelColor = this.channelColors[chCtrl.CH];
                }
            }

            // デジタル
            foreach (Control ctrl in this.dInfoDigitalChGroup.Controls)
            {
                var chCtrl = ctrl as Ctrl.CtrlDigitalDisp;
                if (chCtrl != null)
                {
                    // Digital controls get no address table; they are only notified and
                    // recoloured.
                    chCtrl.Changed_Parameter();

                    chCtrl.ChannelColor = this.channelColors[chCtrl.CH];
                }
            }
        }

        /// <summary>
        /// 時間レンジの選択状態を更新する
        /// </summary>
        private void updateTimeRangeSelector()
        {
            // With an unknown sampling cycle the list and the graph range are left as they are.
            if (this.scrollInfo.IsUnknownSamplingCycle)
            {
                return;
            }

            // 1点集める時間 * 10点分(1/10)
            var unitTime = this.scrollInfo.SamplingCycle * SS06000ConstVal.BufferlingPointScroll;
            // The period covered by the scroll buffer is the cycle times the buffer point count,
            // and a tenth of it is the base for the range list. For example, a cycle of 2 with 500
            // points gives unitTime 1000 and divTime 100.
            var divTime = unitTime / 10d;

            // The list is rebuilt from divTime, and the range chosen by remakeTimeRangeItems comes
            // back.
            var nearRange = this.remakeTimeRangeItems(divTime);

            // The selector and the graph receive the same range value, cast to uint.
            this.selectTimeRangeValue((uint)nearRange);
            this.dGraph.TimeRangeMs = (uint)nearRange;
        }

        /// <summary>
        /// 拡大チャンネルの選択候補を作成し、選択状態を更新する
        /// </summary>
        private void updateScaleChSelector()
        {
            // The previous selection is kept across the rebuild. It is restored if it is still
            // offered; if nothing ends up selected, the first item is taken, and an empty list
            // leaves no selection.
            var prevSelectedValue = this.dGraphScaleSelector.SelectedValue;
            this.remakeScaleChItems();
            if (prevSelectedValue != null)
            {
                this.dGraphScaleSelector.SelectedValue = prevSelectedValue;
            }
            if (this.dGraphScaleSelector.SelectedValue == null)
            {
                if (0 < this.dGraphScaleSelector.Items.Count)
                {
                    this.dGraphScaleSelector.SelectedIndex = 0;
                }
            }
            // onScaleChChanged runs every time, even when the list is empty and nothing is
            // selected.
            this.onScaleChChanged();
        }

        /// <summary>
        /// グラフコントロールの表示条件を更新する
        /// </summary>
        private void updateGraphControl()
        {
            // The arrays are sized by the counts of scrollable analog and digital channels. Each
            // property is stored at GetNo() minus one, so a channel with number 3 lands at index
            // 2.
            this.analogGraphProperties = new ChannelProperty[ChannelExtensions.ScrollableAnalogChannels.Count()];
            this.digitalGraphProperties = new ChannelProperty[ChannelExtensions.ScrollableDigitalChannels.Count()];
            foreach (Channel channel in ChannelExtensions.ScrollableAnyChannels)
            {
                var chHex = channel.ToHex();
                // Both rows are used below without a null check, so each scrollable channel is
                // expected to have a row in both tables.
                var chInfo = this.channelInfoTable.FirstOrDefault(row => row.Channel == chHex);
                var chSelect = this.channelSelectTable.FirstOrDefault(row => row.Channel == chHex);

                // The slot index is cast to byte after subtracting one from the channel number.
                var chGraphIndex = (byte)(channel.GetNo() - 1);
                if (channel.IsAnalogChannel())
                {
                    byte chDecimalDigit = 0;
                    bool chIsBitSelect = false;
                    byte chBitSelPos = 0;
                    bool chIsBitEbt40Lv = false;
                    // The data type is read only for channels with a selected value; otherwise
                    // zero decimals and no bit selection are kept.
                    if (!chSelect.IsValueNull())
                    {
                        SS06000Util.GetChannelDataType(
                            this.axisTableManager.GetExtTBL400(chSelect.AxisNo),
                            chSelect,
                            ref chDecimalDigit,
                            ref chIsBitSelect,
                            ref chBitSelPos,
                            ref chIsBitEbt40Lv);
                    }
                    // The validity flag is whether a value is selected, and each channel buffers
                    // BufferlingPointScroll points.
                    var graphProperty = new ChannelProperty(channel.GetNo(), this.channelColors[channel], SS06000ConstVal.BufferlingPointScroll, !chSelect.IsValueNull(), chIsBitSelect, chDecimalDigit, chBitSelPos, chIsBitEbt40Lv);

                    // 表示設定
                    graphProperty.Visible = chInfo.ChannelVisible;

                    // 表示レンジ
                    graphProperty.ValueRange = chInfo.Range;
                    graphProperty.Offset = chInfo.Offset;
                    this.analogGraphProperties[chGraphIndex] = graphProperty;
                }
                else
                {
                    // Digital channels never use bit selection or decimals, so those arguments are
                    // fixed at false and zero.
                    var graphProperty = new ChannelProperty(channel.GetNo(), this.channelColors[channel], SS06000ConstVal.BufferlingPointScroll, !chSelect.IsValueNull(), false, 0, 0, false);
                    graphProperty.Visible = chInfo.ChannelVisible;
                    this.digitalGraphProperties[chGraphIndex] = graphProperty;
                }
            }

            var samplingCycle = this.scrollInfo.SamplingCycle;
            // Scroll mode passes zero for the trigger channel, trigger point and level.
            this.dGraph.SetTraceCondition(samplingCycle, analogProperties: this.analogGraphProperties, digitalProperties: this.digitalGraphProperties, triggerChannelNo: (byte)0, triggerPoint: 0, valueLevel: 0);

            // Buffered points are loaded before DataCount is read, so the graph controls are
            // enabled only if data actually arrived.
            this.measureDataToGraph();

            var enable = 0 < this.dGraph.DataCount;
            this.updateGraphControlsStatus(enable);
            this.dGraph.RefleshGraph();
        }

        /// <summary>
        /// グラフコントロールの状態を更新する
        /// </summary>
        /// <param name="enable">使用可 or 使用不可</param>
        private void updateGraphControlsStatus(bool enable)
        {
            // グラフ時間レンジ・拡大チャンネル
            this.dGraphScaleSelector.Enabled = enable;

            // カーソル
            var scrollPoster = this.scrollMeasurer;
            // During a scroll measurement the cursor form is hidden and the cursor button is
            // disabled whatever enable says.
            var isScrolling = scrollPoster != null && scrollPoster.IsRunning;
            if (isScrolling)
            {
                this.cursorForm.Visible = false;
                this.dGraphCursor.Enabled = false;
            }
            else
            {
                this.dGraphCursor.Enabled = enable;
            }
            // A disabled cursor button is also unchecked, so the cursor is never left on while it
            // cannot be toggled.
            if (!this.dGraphCursor.Enabled)
            {
                this.dGraphCursor.Checked = false;
            }

            // グラフ
            this.dGraph.Enabled = enable;
        }

        /// <summary>
        /// スクロール測定状態を更新する
        /// </summary>
        /// <param name="measuring">測定中か</param>
        private void updateUIStatus(bool measuring)
        {
            // Off the UI thread, the method runs itself again through Invoke, which waits until
            // the UI thread has finished, and then returns.
            if (this.InvokeRequired)
            {
                MethodInvoker act2Main = null;
                if (act2Main == null)
                {
                    // スクロール測定中で実行が要求された場合
                    act2Main = () =>
                    {
                        this.updateUIStatus(measuring);
                    };
                }
                this.Invoke(act2Main);
                return;
            }

            // データの有無
            var enbale = 0 < this.dGraph.DataCount;

            switch (this.displayStatus)
            {
                // With no status or an invalid one, only open, data file and close are usable. The
                // scroll menu and its settings are available only when the status is Invalid.
                case DisplayStatus.None:
                case DisplayStatus.Invalid:
                    this.dTopMenuItemFile.Enabled = true;
                    this.dTopMenuItemFile_Open.Enabled = true;
                    this.dTopMenuItemFile_Save.Enabled = false;
                    this.dTopMenuItemFile_SaveAs.Enabled = false;
                    this.dTopMenuItemFile_DataFile.Enabled = true;
                    this.dTopMenuItemFile_AddProject.Enabled = false;
                    this.dTopMenuItemFile_PrintPreview.Enabled = false;
                    this.dTopMenuItemFile_Print.Enabled = false;
                    this.dTopMenuItemFile_ToClipboard.Enabled = false;
                    this.dTopMenuItemFile_Close.Enabled = true;
                    this.dTopMenuItemScroll.Enabled = this.displayStatus == DisplayStatus.Invalid;
                    this.dTopMenuItemScroll_Start.Enabled = false;
                    this.dTopMenuItemScroll_Stop.Enabled = false;
                    this.dTopMenuItemScroll_Clear.Enabled = false;
                    this.dTopMenuItemScroll_Setting.Enabled = this.displayStatus == DisplayStatus.Invalid;
                    break;

                // For an axis, start and stop are mutually exclusive through measuring. Open and
                // settings are locked while measuring.
                case DisplayStatus.Axis:
                    this.dTopMenuItemFile.Enabled = true;
                    this.dTopMenuItemFile_Open.Enabled = !measuring;
                    this.dTopMenuItemFile_Save.Enabled = enbale;
                    this.dTopMenuItemFile_SaveAs.Enabled = enbale;
                    this.dTopMenuItemFile_DataFile.Enabled = true;
                    this.dTopMenuItemFile_AddProject.Enabled = enbale;
                    // Print preview and clear need data and no running measurement, while print
                    // and clipboard need only data.
                    this.dTopMenuItemFile_PrintPreview.Enabled = measuring ? false : enbale;
                    this.dTopMenuItemFile_Print.Enabled = enbale;
                    this.dTopMenuItemFile_ToClipboard.Enabled = enbale;
                    this.dTopMenuItemFile_Close.Enabled = true;
                    this.dTopMenuItemScroll.Enabled = true;
                    this.dTopMenuItemScroll_Start.Enabled = !measuring;
                    this.dTopMenuItemScroll_Stop.Enabled = measuring;
                    this.dTopMenuItemScroll_Clear.Enabled = measuring ? false : enbale;
                    this.dTopMenuItemScroll_Setting.Enabled = !measuring;
                    break;

                // A data file cannot be scrolled, so the whole scroll menu is disabled and the
                // file items follow the data.
                case DisplayStatus.DataFile:
                    this.dTopMenuItemFile.Enabled = true;
                    this.dTopMenuItemFile_Open.Enabled = true;
                    this.dTopMenuItemFile_Save.Enabled = enbale;
                    this.dTopMenuItemFile_SaveAs.Enabled = enbale;
                    this.dTopMenuItemFile_DataFile.Enabled = true;
                    this.dTopMenuItemFile_AddProject.Enabled = enbale;
                    this.dTopMenuItemFile_PrintPreview.Enabled = enbale;
                    this.dTopMenuItemFile_Print.Enabled = enbale;
                    this.dTopMenuItemFile_ToClipboard.Enabled = enbale;
                    this.dTopMenuItemFile_Close.Enabled = true;
                    this.dTopMenuItemScroll.Enabled = false;
                    this.dTopMenuItemScroll_Start.Enabled = false;
                    this.dTopMenuItemScroll_Stop.Enabled = false;
                    this.dTopMenuItemScroll_Clear.Enabled = false;
                    this.dTopMenuItemScroll_Setting.Enabled = false;
                    break;
            }

            // The toolbar copies the menu state, so it has to run after the menu items are set
            // above.
            this.syncToolbarState();

            // スクロール測定の開始・終了メニューの状態から、ボタンを切り替える
            if (!this.dTopMenuItemScroll_Start.Enabled && !this.dTopMenuItemScroll_Stop.Enabled)
            {
                this.dGraphScrollExecute.Enabled = false;
            }
            else
            {
                this.dGraphScrollExecute.Enabled = true;
                if (this.dTopMenuItemScroll_Start.Enabled)
                {
                    this.dGraphScrollExecute.Image = Properties.Resources.Button_ScrollStart;
                    this.dControlsHint.SetToolTip(this.dGraphScrollExecute, Properties.Resources.ToolTip_ScrollStart);
                }
                else
                {
                    this.dGraphScrollExecute.Image = Properties.Resources.Button_ScrollStop;
                    this.dControlsHint.SetToolTip(this.dGraphScrollExecute, Properties.Resources.ToolTip_ScrollStop);
                }
            }

            // 条件編集
            this.dScrollConditions.EnableEdit = this.dTopMenuItemScroll_Setting.Enabled;
        }

        /// <summary>
        /// 失敗ポイントの状態を更新する
        /// </summary>
        private void updateFailedPoints()
        {
            // With no points the status text is cleared, which also keeps the division below from
            // dividing by zero.
            if (this.dGraph.PointTotal <= 0)
            {
                this.updateStatusBar(string.Empty);
                return;
            }

            var pointTotal = (double)this.dGraph.PointTotal;
            var pointFailed = (double)this.dGraph.PointFaild;
            // The percentage is rounded up, so any failure shows at least 1%. For example, 3
            // failed of 200 gives 1.5, the ceiling is 2, adding 0.1 gives 2.1, and the uint cast
            // prints "Failed 2%".
            var percentage = pointFailed / pointTotal * 100d;
            var statusText = string.Format("Failed {0}%", (uint)(Math.Ceiling(percentage) + 0.1));
            this.updateStatusBar(statusText);
        }

        /// <summary>
        /// ツールバーの状態を、メニューバーと同期する
        /// </summary>
        private void syncToolbarState()
        {
            // Each toolbar button copies the enabled state of its menu item, and the
            // information-pane button is always enabled.
            this.dToolbarFile_Open.Enabled = this.dTopMenuItemFile_Open.Enabled;
            this.dToolbarFile_Save.Enabled = this.dTopMenuItemFile_Save.Enabled;
            this.dToolbarFile_AddProject.Enabled = this.dTopMenuItemFile_AddProject.Enabled;
            this.dToolbarFile_PrintPreview.Enabled = this.dTopMenuItemFile_PrintPreview.Enabled;
            this.dToolbarFile_Print.Enabled = this.dTopMenuItemFile_Print.Enabled;
            this.dToolbarFile_Copy.Enabled = this.dTopMenuItemFile_ToClipboard.Enabled;

            this.dToolbarScroll_Start.Enabled = this.dTopMenuItemScroll_Start.Enabled;
            this.dToolbarScroll_Stop.Enabled = this.dTopMenuItemScroll_Stop.Enabled;
            this.dToolbarScroll_Clear.Enabled = this.dTopMenuItemScroll_Clear.Enabled;

            this.dToolbarDisplayInfoPane.Enabled = true;
        }

        /// <summary>
        /// ステータスバーを更新する
        /// </summary>
        /// <param name="statusText">ステータス文字</param>
        /// <param name="progressPercent">進捗率</param>
        private void updateStatusBar(string statusText, double? progressPercent = null)
        {
            // The text is replaced on every call, even when only the progress changes.
            this.dStatusText.Text = statusText;

            // A null progress hides the bar. Otherwise the value is clamped to Minimum and Maximum
            // and truncated, so with 0 to 100, -5 shows 0, 150 shows 100 and 42.7 shows 42.
            if (progressPercent != null)
            {
                this.dStatusProgress.Visible = true;

                if (progressPercent.Value < this.dStatusProgress.Minimum)
                {
                    this.dStatusProgress.Value = this.dStatusProgress.Minimum;
                }
                else if (this.dStatusProgress.Maximum < progressPercent.Value)
                {
                    this.dStatusProgress.Value = this.dStatusProgress.Maximum;
                }
                else
                {
                    this.dStatusProgress.Value = (int)progressPercent.Value;
                }

                // The bar is invalidated so the new value is repainted at once.
                this.dStatusProgress.Invalidate();
            }
            else
            {
                this.dStatusProgress.Visible = false;
            }
        }

        /// <summary>
        /// AutoRangeの有効/無効を設定する
        /// </summary>
        /// <param name="enable">有効/無効</param>
        private void setEnableAutoRange(bool enable)
        {
            // The setting is applied to every analog control; digital controls have no auto range.
            foreach (Control ctrl in this.dInfoAnalogChGroup.Controls)
            {
                var chCtrl = ctrl as Ctrl.CtrlAnalogDisp;
                if (chCtrl != null)
                {
                    chCtrl.EnableAutoRange = enable;
                }
            }
        }

        /// <summary>
        /// チャンネル情報に表示するデータをセットする
        /// </summary>
        private void setChSettingControlsData()
        {
            AxisList projectAxisInfo = null;
            // Project axis information is passed only when OpenKBN is OPEN_KBN.AMP; in every other
            // case the conditions control receives a null axis list.
            if (this.OpenKBN == OPEN_KBN.AMP)
            {
                projectAxisInfo = this.ProjectManager.AxisInfo;
            }
            this.dScrollConditions.SetControlData(
                axisInfoTable: this.axisInfoTable,
                axisTableManager: this.axisTableManager,
                axisList: projectAxisInfo,
                scrollInfo: this.scrollInfo,
                channelSelectTable: this.channelSelectTable,
                channelInfoTable: this.channelInfoTable,
                chColors: this.channelColors);
        }

        /// <summary>
        /// 計測中のデータをグラフに表示する
        /// </summary>
        private void measureDataToGraph()
        {
            try
            {
                // Drawing is suspended for the whole batch, and Resume(false) in the finally block
                // runs even if adding points throws.
                this.dGraph.Suspend();

                // Points are added only when both the analog and the digital sets exist; otherwise
                // nothing is added, though Resume is still called.
                if (this.analogMeasurePoints != null && this.digitalMeasurePoints != null)
                {
                    // 受信処理から、デジタルアナログ双方が同時に更新される可能性がある
                    // 受信処理からの Invoke で、計測点の参照が変わる可能性がある
                    // そのため、計測点参照後、1つの処理内ですべて表示することとする。
                    for (var index = 15; 0 <= index; index--)
                    {
                        var dicAnalogBuffs = new Hashtable();
                        var dicDigitalBuffs = new Hashtable();
                        foreach (DictionaryEntry analogEntry in this.analogMeasurePoints)
                        {
                            // Convert.ToByte throws an OverflowException for a key above 255.
                            byte channel = Convert.ToByte(analogEntry.Key);
                            var chBuffs = (Hashtable)analogEntry.Value;
                            channel++;
                            var dataBuff = (ArrayList)chBuffs[index];
                            dicAnalogBuffs.Add(channel, dataBuff);
                        }
                        foreach (DictionaryEntry digitalEntry in this.digitalMeasurePoints)
                        {
                            byte channel = Convert.ToByte(digitalEntry.Key);
                            var chBuffs = (Hashtable)digitalEntry.Value;
                            channel++;
                            var dataBuff = (ArrayList)chBuffs[index];
                            dicDigitalBuffs.Add(channel, dataBuff);
                        }

                        // The analog and digital buffers for the same slot go to the graph in one
                        // call.
                        this.dGraph.AddPoints(dicAnalogBuffs, dicDigitalBuffs);
                    }
                }
            }
            finally
            {
                this.dGraph.Resume(false);
            }
        }

        /// <summary>
        /// 時間レンジ一覧を再構築する
        /// </summary>
        /// <param name="divTime">リスト作成の基本となる値（ここから1桁降りた値が最小値になる)</param>
        /// <returns>基本となる値に最も近い時間レンジ</returns>
        private double remakeTimeRangeItems(double divTime)
        {
            // A nearRange of -1 marks that no range has matched yet.
            double nearRange;
            try
            {

                // Change notifications are off during the rebuild. The finally block turns them
                // back on and resets the bindings, so bound controls refresh once, even after an
                // exception.
                this.timeRangeItems.RaiseListChangedEvents = false;
                this.timeRangeItems.Clear();

                nearRange = -1;

                // The array is walked from its last entry to its first, so the list holds the
                // ranges in reverse array order.
                var ranges = SS06000Util.GetRanges(divTime);
                for (var index = ranges.Length - 1; 0 <= index; index--)
                {
                    var rangeMs = ranges[index];
                    string rangeText;
                    // Values under 1000 are shown in ms and the rest in seconds, so 500 shows
                    // "500ms", 1500 "1.5sec" and 2000 "2sec".
                    if (rangeMs < 1000)
                    {
                        rangeText = rangeMs + "ms";
                    }
                    else
                    {
                        rangeText = (rangeMs / 1000d) + "sec";
                    }

                    var item = new TimeRangeItem { Display = rangeText, Time = (uint)rangeMs };

                    this.timeRangeItems.Add(item);

                    // The first range met in this walk that is at least divTime is kept, and later
                    // matches are ignored.
                    if (nearRange < 0 && divTime <= rangeMs)
                    {
                        nearRange = rangeMs;
                    }
                }

                // If no range reaches divTime, the first array entry is used, so GetRanges is
                // expected to return at least one value.
                if (nearRange < 0)
                {
                    nearRange = ranges[0];
                }
            }
            finally
            {
                this.timeRangeItems.RaiseListChangedEvents = true;
                this.timeRangeItems.ResetBindings();
            }
            return nearRange;
        }

        /// <summary>
        /// 拡大チャンネル一覧を再構築する
        /// </summary>
        private void remakeScaleChItems()
        {
            try
            {
                // The same suspend-and-reset pattern as the time-range list keeps the scale
                // selector from refreshing once per added item.
                this.scaleChItems.RaiseListChangedEvents = false;
                this.scaleChItems.Clear();

                foreach (var channel in ChannelExtensions.ScrollableAnalogChannels)
                {
                    // A channel is offered for scaling only when its select row holds a value and
                    // its info row marks it visible. It is shown as "CH" followed by its number.
                    var selectRow = this.channelSelectTable.FindByChannel(channel.ToHex());
                    if (selectRow != null && !selectRow.IsValueNull())
                    {
                        var channelInfoRow = this.channelInfoTable.FindByChannel(channel.ToHex());
                        if (channelInfoRow != null && channelInfoRow.ChannelVisible)
                        {
                            var item = new ScaleChItem { Display = string.Format("CH{0}", channel.GetNo()), Channel = channel };

                            this.scaleChItems.Add(item);
                        }
                    }
                }
            }
            finally
            {
                this.scaleChItems.RaiseListChangedEvents = true;
                this.scaleChItems.ResetBindings();
            }
        }
        #endregion - Method
    }
}
