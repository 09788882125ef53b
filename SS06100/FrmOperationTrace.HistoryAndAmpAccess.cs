/*
 * Implements part of the operation-trace form: the waveform-history grid and its context menu,
 * choosing the front waveform and overlap mode, reading trace conditions from the amplifier into
 * traceInfo and the channel tables, and building the display names for those conditions.
 * loadTraceConditions sets every "unknown" flag and clears each one only when its read succeeds.
 * updateTraceConditionsDisplayStrings therefore refuses to build names while any flag is still
 * set. Every amplifier read and write goes through the readAmpParameter/writeAmpParameter
 * overloads. These resolve a code to an address row, send an address-parameter service through
 * base.Send, and throw SetupApplicationException when communication fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;
using Util = CalvaVik.SetupSystem.SS06000.Util;
using Services = CalvaVik.SetupSystem.SS00051.Services;

namespace CalvaVik.SetupSystem.SS06100 {
    /// <summary>
    /// 波形トレース画面の処理を実装したクラスです。
    /// </summary>
    public partial class FrmOperationTrace : FrmSS00101 {

        #region イベントハンドラ

        #region メジャー波形履歴情報の表示に関するイベント
        /// <summary>
        /// 「No」「日時」のセルをダブルクリックすると、その行に対応した履歴をフロント波形として選択します。
        /// </summary>
        private void dMeasureDataList_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // Clicks on header cells report an index of -1, so they end here, as does an empty
            // grid.
            if (dMeasureDataList.Rows.Count <= 0 || e.RowIndex < 0 || e.ColumnIndex < 0) {
                return;
            }

            // Only the number and date columns select the front waveform, so double-clicking the
            // comment column can still be used to edit it.
            if (e.ColumnIndex == dMeasureDataList_NoColumn.Index ||
                e.ColumnIndex == dMeasureDataList_DateColumn.Index) {

                // ダブルクリックしたセルの行に対応したレコードのデータを選択
                var row = dMeasureDataList.Rows[e.RowIndex].DataBoundItem as DataRowView;
                // The as-cast yields null for a bound row of another type, which the following
                // check skips.
                var rec = row.Row as DSTraceInfo.MeasureCommentRow;
                if (rec != null) {
                    // 既に選択されている履歴をダブルクリックした場合にも反応する
                    this.selectFrontMeasDataValue((byte)rec.Index);
                }
            }
        }

        /// <summary>
        /// コンテキストメニューを開く際、キャンセル指定時は開かず、
        /// 現在行の表示状態に応じてメニュー項目を切り替えます。
        /// </summary>
        private void dMeasureInfoContextMenu_Opening(object sender, CancelEventArgs e) {
            // measInfoMenuCanceled is a one-shot flag: it suppresses exactly one opening and is
            // reset here so the next right-click opens the menu normally.
            if (this.measInfoMenuCanceled) {
                e.Cancel = true;
                this.measInfoMenuCanceled = false;
                return;
            }

            // Without a current row there is nothing for the show, hide, comment or delete items
            // to act on, so the menu is suppressed.
            if (this.dMeasureDataList == null || this.dMeasureDataList.CurrentRow == null) {
                e.Cancel = true;
                return;
            }

            // A current row exists here. The grid and its current row are null-checked above.
            DataRowView row = (DataRowView)this.dMeasureDataList.Rows[this.dMeasureDataList.CurrentRow.Index].DataBoundItem;
            var rec = (DSTraceInfo.MeasureCommentRow)row.Row;

            // Only one of Show and Hide is offered, the one that toggles the row's current
            // MeasureVisible state.
            this.dMeasureInfoContextMenu_ShowData.Visible = !rec.MeasureVisible;
            this.dMeasureInfoContextMenu_HideData.Visible = rec.MeasureVisible;
            // Deleting is allowed only while no trace thread is running and at least two history
            // entries exist, so the last remaining history can never be deleted from this menu.
            bool deleteMenuEnabled = this.traceThread == null && 2 <= this.measureInfoTable.Count;
            this.dMeasureInfoContextMenu_DeleteData.Enabled = deleteMenuEnabled;
        }

        /// <summary>
        /// 現在行のメジャー波形を表示します。
        /// </summary>
        private void dMeasureInfoContextMenu_ShowData_Click(object sender, EventArgs e) {
            // Setting MeasureVisible on the bound row is the whole action; the grid and graph are
            // expected to react to the row change rather than being redrawn here.
            DataRowView row = (DataRowView)this.dMeasureDataList.Rows[this.dMeasureDataList.CurrentRow.Index].DataBoundItem;
            var rec = (DSTraceInfo.MeasureCommentRow)row.Row;

            rec.MeasureVisible = true;
        }

        /// <summary>
        /// 現在行のメジャー波形を非表示にします。
        /// </summary>
        private void dMeasureInfoContextMenu_HideData_Click(object sender, EventArgs e) {
            // Mirrors the show handler, clearing MeasureVisible on the record behind the current
            // row.
            DataRowView row = (DataRowView)this.dMeasureDataList.Rows[this.dMeasureDataList.CurrentRow.Index].DataBoundItem;
            var rec = (DSTraceInfo.MeasureCommentRow)row.Row;

            rec.MeasureVisible = false;
        }

        /// <summary>
        /// 現在行の「コメント」の列を選択して編集を開始します。
        /// </summary>
        private void dMeasureInfoContextMenu_InputComment_Click(object sender, EventArgs e) {
            // The comment cell must be made current before BeginEdit so that editing starts in
            // that column.
            this.dMeasureDataList.CurrentCell = this.dMeasureDataList.CurrentRow.Cells[this.dMeasureDataList_CommentColumn.Index];
            // Passing true selects all of the cell's text when editing begins.
            this.dMeasureDataList.BeginEdit(true);
        }

        /// <summary>
        /// メジャー波形履歴データを削除します。
        /// </summary>
        private void dMeasureInfoContextMenu_DeleteData_Click(object sender, EventArgs e) {
            // The context-menu item and the delete button share deleteMeasureHistory, so both
            // follow the same deletion rules.
            deleteMeasureHistory();
        }

        /// <summary>
        /// メジャー波形履歴データを削除します。
        /// </summary>
        private void dMeasureHistoryDelete_Click(object sender, EventArgs e) {
            // Same deletion path as the context-menu item.
            deleteMeasureHistory();
        }
        #endregion メジャー波形履歴情報の表示に関するイベント


        #region フロント波形選択に関するイベント
        /// <summary>
        /// Every change of the front-waveform selector is forwarded to syncSelectedFrontData.
        /// </summary>
        private void dMeasureGraphFrontSelector_SelectedValueChanged(object sender, EventArgs e) {
            syncSelectedFrontData();
        }

        /// <summary>
        /// dMeasureGraphFrontSelectorの値からsetup側のデータを同期をとるメソッド
        /// </summary>
        private void syncSelectedFrontData() {
            // The selector reports null while it is empty or being rebound, and the graph is left
            // unchanged in that case.
            if (this.dMeasureGraphFrontSelector.SelectedValue == null) {
                return;
            }

            // The unboxing cast only works when the selector's values are boxed bytes, which is
            // how history indexes are stored in it.
            this.dGraph.FrontHistory = (byte)this.dMeasureGraphFrontSelector.SelectedValue;

            // In single-waveform mode, choosing a front history also makes it the only one shown;
            // in overlap mode all histories remain visible.
            if (!this.dMeasureGraphOverlap.Checked) {
                this.selectSingleMeasInfo(this.dGraph.FrontHistory);
            }

            // Cursor readouts depend on which history is in front, so they are recomputed after
            // every change.
            this.refreshAllCursorValues();
        }

        /// <summary>
        /// dMeasureGraphOverlapのチェック状態を監視して波形履歴の表示を制御する
        /// </summary>
        private void dMeasureGraphOverlap_CheckedChanged(object sender, EventArgs e) {
            // The selector is usable only in overlap mode and only when there are at least two
            // histories to choose between; with one item or none it stays disabled.
            this.dMeasureGraphFrontSelector.Enabled = this.dMeasureGraphOverlap.Checked && !(2 > this.dMeasureGraphFrontSelector.Items.Count);

            // Overlap mode keeps up to 16 histories in the graph and makes every stored history
            // visible; -1 is passed as the index argument.
            if (this.dMeasureGraphOverlap.Checked) {
                this.dGraph.HistoryMaximum = 16;
                this.setMeasureInfosVisible(true, -1);
            } else {
                var settings = ApplicationSettingsManager.Instance;
                // When the AlwaysTraceHistory setting is on, history is kept even outside overlap
                // mode, so only the visible waveform changes. Otherwise the graph is cut to one
                // history and the stored ones are cleared, without keeping the latest.
                if (!settings.AlwaysTraceHistory) {
                    this.dGraph.HistoryMaximum = 1;
                    this.clearMeasureInfo(keepLatestData: false);
                    this.updateMeasHistSelector();
                    // The delete and FFT buttons depend on the history count that was just
                    // changed, and on whether a trace is running.
                    this.updateMeasHistDeleteButton(measuring: this.traceThread != null);
                    this.updateFFTRelationButton(measuring: this.traceThread != null);
                }

                int selH = -1; //再描画の前に波形履歴データ数を変化させてしまうとSelectedValueが見切れた値を保持することがあるため予め参照しておいて再描画してから制御する
                if (dMeasureGraphFrontSelector.SelectedValue != null) {
                    selH = getFrontMeasDataValue();
                }

                // selH stays -1 when no front history was selected, and that value is passed on as
                // it is.
                this.selectSingleMeasInfo(selH);
            }
        }

        private void dGraphZeroOrder_CheckedChanged(object sender, EventArgs e) {
            // Setting the flag alone does not redraw, so the graph is refreshed explicitly.
            this.dGraph.Display0thOrder = this.dGraphZeroOrder.Checked;
            this.dGraph.RefleshGraph();
        }
        #endregion フロント波形選択に関するイベント

        #endregion イベントハンドラ



        /// <summary>
        /// トレース条件を読み出して取り込む。
        /// </summary>
        private void loadTraceConditions() {
            // 取得用に一旦フラグを全部立てておく
            this.traceInfo.IsUnknownSamplingBase = true;
            // These flags feed traceInfo.HasUnknownValue. Each one is cleared only after its own
            // read succeeds, so a failed item stays marked unknown and blocks
            // updateTraceConditionsDisplayStrings.
            this.traceInfo.IsUnknownTraceMode = true;
            this.traceInfo.IsUnknownSamplingCycle = true;
            this.traceInfo.IsUnknownTriggerMode = true;
            this.traceInfo.IsUnknownTriggerCH = true;
            this.traceInfo.IsUnknownTriggerSlope = true;
            this.traceInfo.IsUnknownTriggerIndex = true;
            this.traceInfo.IsUnknownTriggerLevel = true;
            this.traceInfo.TriggerMode = TriggerMode.Auto; //値変更後は再表示を行うのでText系はここではNullのまま


            // 基本情報読み込み

            // サンプリング基準
            {
                // Every item is read in its own try block, so one failed read (a communication
                // error or an unparsable value) does not stop the remaining items.
                try {
                    byte pointUnderLen;
                    string sStr = readAmpParameter("020", out pointUnderLen);
                    // The raw value is converted as unsigned, with the decimal-place count taken
                    // from the parameter's address row.
                    this.traceInfo.SamplingStandard = Convert.ToDouble(ConvertUtil.ToNumber(sStr, pointUnderLen, false));
                    this.traceInfo.IsUnknownSamplingBase = false;
                    // OK
                }
                catch {
                    // NG、特に何もしない
                }
            }

            // トレースモード
            {
                try {
                    // The trace mode must be read before the channel block and the trigger-time
                    // block, because both derive limits from traceInfo.TraceMode.
                    this.traceInfo.TraceModeHex = readAmpParameter("010");
                    this.traceInfo.IsUnknownTraceMode = false;
                    // OK
                }
                catch {
                    // NG、特に何もしない
                }
            }

            //サンプリング周期
            {
                try {
                    var samplingCycleHex = readAmpParameter("025");
                    ushort sCycle;
                    // The cycle is hexadecimal text, e.g. "00FA" gives 250. A value that is not
                    // valid hex leaves the cycle unknown without throwing.
                    if (ushort.TryParse(samplingCycleHex, System.Globalization.NumberStyles.HexNumber, null, out sCycle)) {
                        this.traceInfo.SamplingCycle = sCycle;
                        this.traceInfo.IsUnknownSamplingCycle = false;
                    }
                }
                catch {
                    // NG、特に何もしない
                }
            }

            // チャンネル毎の設定情報
            {
                try {
                    // Analog channels above the hardware limit of the current trace mode, and
                    // those beyond the byte budget, are cleared rather than read.
                    Channel maxHardwareCh = this.traceInfo.TraceMode.GetMaxEnableAnalogCh();
                    int maxCountAnalog;
                    // maxCountAnalog is a per-sample byte budget for analog channels: 24 for the
                    // 256-point modes, 12 for the 512-point modes and 6 for 1024 points or any
                    // other mode.
                    switch (this.traceInfo.TraceMode) {
                        case TraceMode.Buffering256P:
                        case TraceMode.Buffering256Px2:
                            maxCountAnalog = 24;
                            break;
                        case TraceMode.Buffering512P:
                        case TraceMode.Buffering512Px2:
                            maxCountAnalog = 12;
                            break;
                        case TraceMode.Buffering1024P:
                        default:
                            maxCountAnalog = 6;
                            break;
                    }
                    int loadCountAnalog = 0;
                    bool loadedArea2 = false;
                    // TraceableAnyChannels fixes the visiting order, and that order matters
                    // because the budget and loadedArea2 carry over from one analog channel to the
                    // next.
                    foreach (var ch in ChannelExtensions.TraceableAnyChannels) {
                        if (ch.IsAnalogChannel()) {
                            if (ch <= maxHardwareCh && loadCountAnalog < maxCountAnalog) {
                                // When the previous analog channel used more than 4 bytes (e.g.
                                // 8), this channel is passed chEnable false and is cleared without
                                // being read. That returns 0, so loadedArea2 resets and the
                                // channel after it is read normally.
                                int ch32ByteCount = this.readAmpUpdateChSelectInfo(ch, !loadedArea2);
                                loadedArea2 = 4 < ch32ByteCount;
                                loadCountAnalog += ch32ByteCount;
                                // Example with a budget of 6: a first channel of 4 bytes brings
                                // the count to 4, and a second of 4 bytes brings it to 8, so the
                                // second is cleared again. The count still includes its 4 bytes,
                                // so every later analog channel also ends up cleared.
                                if (maxCountAnalog < loadCountAnalog) {
                                    // ch128B読み込んでてオーバーしているので表示しない。
                                    this.readAmpUpdateChSelectInfo(ch, false);
                                }
                            } else {
                                // 接続チャンネル外なのですべてNull
                                this.readAmpUpdateChSelectInfo(ch, false);
                            }
                        }
                        else {
                            // ユニットチャンネルなので読み出し先アドレスなどを設定
                            this.readAmpUpdateChSelectInfo(ch, true);
                        }
                    }
                }
                catch {
                    // NG、特に何もしない
                }
            }


            // トリガ情報
            {
                // トリガ方式 070h
                {
                    try {
                        this.traceInfo.TriggerModeHex = readAmpParameter("070");
                        this.traceInfo.IsUnknownTriggerMode = false;
                        // OK
                    }
                    catch {
                        // NG、特に何もしない
                    }
                }

                // トリガCH 80h
                {
                    try {
                        this.traceInfo.TriggerChHex = readAmpParameter("080");
                        this.traceInfo.IsUnknownTriggerCH = false;
                        // OK
                    }
                    catch {
                        // NG、特に何もしない
                    }
                }

                // トリガレベル 90h
                {
                    try {
                        // A digital trigger channel needs no level, so its level counts as known
                        // at once. A trigger channel that is neither digital nor analog leaves the
                        // level unknown.
                        if (this.traceInfo.TriggerCh.IsDigitalChannel()) {
                            // OK
                            this.traceInfo.IsUnknownTriggerLevel = false;
                        } else if (this.traceInfo.TriggerCh.IsAnalogChannel()) {

                            // 読み込んだcodeから情報を算出
                            var selRow = this.channelSelectTable.SelectChannelSelectRow(this.traceInfo.TriggerCh);

                            bool isSigned;
                            decimal maximumValue;
                            decimal minimumValue;
                            byte dataBytes;
                            byte pointUnderLen;
                            string unit;

                            // For the free setting, the data-type code gives the limits, and the
                            // level is taken as an integer with no decimal places.
                            if (selRow.Value == "FF") {
                                var code = BytesLengthExtensions.FromHex(selRow.DataType);
                                isSigned = code.IsSigned();
                                maximumValue = code.GetMaxValue();
                                minimumValue = code.GetMinValue();
                                dataBytes = code.GetDataLength();
                                code.GetDMaxValue();
                                code.GetDMinValue();
                                code.IsFloatingPoint();
                                pointUnderLen = 0;
                                unit = String.Empty;
                            } else {
                                // The select value is a hex byte that identifies the
                                // channel-select parameter row in the target's table.
                                byte selAddrByte = Convert.ToByte(selRow.Value, 16);
                                var selAmpAddr = Util.SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(this.targetInfo.ChannelSelectParamTable, selAddrByte);

                                isSigned = Util.SS06000Util.IsChannelDataSigned(selAmpAddr);
                                maximumValue = selAmpAddr.LimitUpper;
                                minimumValue = selAmpAddr.LimitLower;
                                dataBytes = (byte)selAmpAddr.DataLen;
                                pointUnderLen = (byte)selAmpAddr.PointUnderLen;
                                unit = selAmpAddr.Unit;
                            }

                            string triggerData = readAmpParameter("090");
                            // Each data byte is two hex characters, so e.g. a 2-byte level allows
                            // 4 characters.
                            int xByteStringMaxLen = dataBytes * 2;
                            string readLevel;
                            if (triggerData.Length <= xByteStringMaxLen) {
                                // Shorter text is left-padded with spaces to the full width, e.g.
                                // "12" becomes "  12" for 2 bytes. Longer text keeps only its
                                // lowest digits, e.g. "001234" becomes "1234".
                                readLevel = triggerData.PadLeft(xByteStringMaxLen);
                            } else {
                                readLevel = triggerData.Substring(triggerData.Length - xByteStringMaxLen); // 超えていた場合は下位側
                            }

                            decimal readLevelValue = new decimal(0);
                            readLevelValue = ConvertUtil.ToNumber(readLevel, pointUnderLen, isSigned);


                            // A decoded level outside [minimumValue, maximumValue] is discarded
                            // and the level stays unknown.
                            if (minimumValue <= readLevelValue && readLevelValue <= maximumValue) {
                                this.traceInfo.TriggerLevel = readLevelValue;
                                this.traceInfo.IsUnknownTriggerLevel = false;

                            }
                        }
                    }
                    catch {
                        // NG
                    }
                }


                // トリガ傾斜 100h
                {
                    try {
                        this.traceInfo.TriggerSlopeHex = readAmpParameter("100");
                        this.traceInfo.IsUnknownTriggerSlope = false;
                        // OK
                    }
                    catch {
                        // NG、特に何もしない
                    }
                }


                // トリガ時刻 110h
                {
                    try {
                        var triggerPointHex = readAmpParameter("110");
                        // An invalid hex value throws here, and the catch leaves the trigger index
                        // unknown.
                        decimal triggerBufferPoint = ushort.Parse(triggerPointHex, System.Globalization.NumberStyles.HexNumber);
                        int max = this.traceInfo.TraceMode.GetBufferingPoints();

                        // The max != 0 check prevents a division by zero when the trace mode
                        // reports no buffering points.
                        if (triggerBufferPoint <= max && max != 0) {
                            this.traceInfo.TriggerBufferPoint = (ushort)triggerBufferPoint;
                            // The trigger point is turned into a percentage of the buffer. For
                            // example, 128 of 256 points gives 50, which Round keeps at 50; adding
                            // 0.1 makes 50.1, and the cast to int truncates it to 50. Math.Round
                            // on decimal rounds halves to even, so 12.5 becomes 12.
                            this.traceInfo.TriggerIndex = (int)(Math.Round(triggerBufferPoint * 100 / (decimal)max) + new decimal(0.1));
                            this.traceInfo.IsUnknownTriggerIndex = false;
                        }
                        // OK
                    }
                    catch {
                        // NG、特に何もしない
                    }
                }

                {
                    // ContinuousAutoMode comes from the application settings, not from the
                    // amplifier, and it has no unknown flag.
                    var settings = ApplicationSettingsManager.Instance;
                    this.traceInfo.ContinuousAutoMode = settings.TraceAutoModeContinuous;
                }
            }
        }

        /// <summary>
        /// AMPから情報を読み出して内部保持のトレース条件の更新を行います
        /// 戻り値で更新したCh情報が使ったデータ量[byte]を返す
        /// </summary>
        private int readAmpUpdateChSelectInfo(Channel channel, bool chEnable) {
            // Both rows are looked up by channel. The select value is cleared and the channel
            // hidden first, so a disabled channel, or a read that throws before the end, leaves
            // the channel hidden.
            var chInfo = this.channelInfoTable.SelectChannelInfoRow(channel);
            var selRow = this.channelSelectTable.SelectChannelSelectRow(channel);
            selRow.SetValueNull();
            chInfo.ChannelVisible = false;

            if (!chEnable) {
                // A disabled channel uses no bytes, so the caller's byte count is unaffected.
                return 0;
            }

            int ch32ByteCount = 0;

            try {
                // The edit is closed in the finally block even when a read throws, so values set
                // before the failure are still committed; e.g. Value may be "FF" while
                // ChannelVisible stays false.
                selRow.BeginEdit();

                var chSelCode = channel.GetTraceSelectParamCode();
                var chAddrCode = channel.GetTraceAddressCode();
                var chTypeCode = channel.GetTraceDataTypeCode();

                var selectValue = readAmpParameter(chSelCode);
                selRow.Value = selectValue;

                // For the free setting, the address and data type are read from their own
                // parameters, and the byte count comes from the data-type code.
                if (selectValue == "FF") {
                    var selAddr = readAmpParameter(chAddrCode);
                    var selType = readAmpParameter(chTypeCode);
                    selRow.Address = selAddr;
                    selRow.DataType = selType;
                    selRow.PointUnderLen = 0;

                    if (channel.IsAnalogChannel()) {
                        var _code = BytesLengthExtensions.FromHex(selType);
                        ch32ByteCount = _code.GetDataLength();
                    } else {
                        // DIの場合は1byte占有
                        ch32ByteCount = 1;
                    }
                } else {
                    // For a predefined selection the free-setting fields do not apply and are set
                    // to null.
                    selRow.SetAddressNull();
                    selRow.SetDataTypeNull();
                    selRow.SetPointUnderLenNull();

                    if (channel.IsAnalogChannel()) {
                        byte selAddrByte = Convert.ToByte(selectValue, 16);
                        var selAmpAddr = Util.SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(this.targetInfo.ChannelSelectParamTable, selAddrByte);
                        // A select value with no matching parameter row is counted as 1 byte, the
                        // same as a digital channel.
                        if (selAmpAddr == null) {
                            ch32ByteCount = 1;
                        } else {
                            ch32ByteCount = selAmpAddr.DataLen;
                        }
                    } else {
                        // DIの場合は1byte占有
                        ch32ByteCount = 1;
                    }
                }

                // Reached only when every read succeeded, so visibility marks a channel whose
                // selection was fully loaded.
                chInfo.ChannelVisible = true;
            }
            finally {
                selRow.EndEdit();
            }

            return ch32ByteCount;
        }

        /// <summary>
        /// 名称文字列を更新し、更新できたかどうかを返します。
        /// </summary>
        private bool updateTraceConditionsDisplayStrings() {
            // Names are not built while any trace condition is unknown, so false here means "not
            // loaded" as well as "a name is missing".
            if (this.traceInfo.HasUnknownValue) {
                return false;
            }

            // トレース条件の名称文字列を更新
            this.traceInfo.TraceModeName = Util.SS06000MDBMng.Get_TableValueNameString(this.targetInfo.AppAddrTable, this.targetInfo.AmpDependItemTable, "160", "010", this.traceInfo.TraceModeHex, Util.SS06000MDBMng.DisplayedType.NameString);

            // The trace-mode and trigger-mode names are looked up from their raw hex values
            // through the address and amp-dependent tables.
            this.traceInfo.TriggerModeName = Util.SS06000MDBMng.Get_TableValueNameString(this.targetInfo.AppAddrTable, this.targetInfo.AmpDependItemTable, "160", "070", this.traceInfo.TriggerModeHex, Util.SS06000MDBMng.DisplayedType.NameString);

            // Trigger channel and slope matter only for a non-Auto trigger. In Auto mode their
            // names are neither updated nor required.
            if (this.traceInfo.TriggerMode != TriggerMode.Auto) {
                this.traceInfo.TriggerChName = Util.SS06000MDBMng.Get_TableValueNameString(this.targetInfo.AppAddrTable, this.targetInfo.AmpDependItemTable, "160", "080", this.traceInfo.TriggerChHex, Util.SS06000MDBMng.DisplayedType.NameString);

                this.traceInfo.TriggerSlopeName = Util.SS06000MDBMng.Get_TableValueNameString(this.targetInfo.AppAddrTable, this.targetInfo.AmpDependItemTable, "160", "100", this.traceInfo.TriggerSlopeHex, Util.SS06000MDBMng.DisplayedType.NameString);
            }

            bool flgChSelected = true;
            // Rows whose select value is null (disabled or cleared channels) are skipped and do
            // not affect flgChSelected.
            foreach (DSTraceInfo.ChannelSelectRow r in this.channelSelectTable.Rows) {
                if (r.IsValueNull() == false) {
                    var ch = ChannelExtensions.FromHex(r.Channel);

                    if (r.Value == "FF") {
                        // 自由設定
                        var name = Util.SS06000MDBMng.Get_TableValueNameString(this.targetInfo.AppAddrTable,
                                                                                this.targetInfo.AmpDependItemTable,
                                                                                "160",
                                                                                ch.GetTraceDataTypeCode(),
                                                                                r.DataType,
                                                                                Util.SS06000MDBMng.DisplayedType.NameString);

                        // A free-setting data type without a name gives an empty display string.
                        // That empty string then makes flgChSelected false.
                        if (string.IsNullOrEmpty(name)) {
                            r.NM_Value = string.Empty;
                        }
                        else if (ch.IsAnalogChannel()) {
                            // Analog free settings show as address[type name](decimal places), and
                            // digital ones as address[type name]. Both come from the values read
                            // by readAmpUpdateChSelectInfo.
                            r.NM_Value = string.Format("{0}[{1}]({2})", r.Address, name, r.PointUnderLen);
                        }
                        else {
                            r.NM_Value = string.Format("{0}[{1}]", r.Address, name);
                        }
                    } else {
                        // A predefined selection is shown using the symbol-and-name form of its
                        // select value.
                        r.NM_Value = Util.SS06000MDBMng.Get_TableValueNameString(this.targetInfo.AppAddrTable,
                                                                                    this.targetInfo.AmpDependItemTable,
                                                                                    "160", ch.GetTraceSelectParamCode(),
                                                                                    r.Value,
                                                                                    Util.SS06000MDBMng.DisplayedType.Symbol_NameString);
                    }

                    // One channel with an empty name is enough to mark the whole channel selection
                    // as invalid.
                    flgChSelected = flgChSelected && r.NM_Value.Length != 0;
                }
            }

            // The result is true only when every required name is non-empty. With a non-Auto
            // trigger, the trigger channel and slope names are also required.
            bool trsw = (this.traceInfo.TraceModeName.Length != 0)
                && (this.traceInfo.TriggerModeName.Length != 0)
                && flgChSelected;
            if (this.traceInfo.TriggerMode != TriggerMode.Auto) {
                trsw = trsw && (this.traceInfo.TriggerChName.Length != 0);
                trsw = trsw && (this.traceInfo.TriggerSlopeName.Length != 0);
            }

            return trsw;
        }

        #region Ampアクセス

        /// <summary>
        /// Convenience overload for callers that need only the value and not the address row.
        /// </summary>
        private string readAmpParameter(string code) {
            DSAmpInfo.TBL_500_SetupApplicationAddressRow dummy;
            return this.readAmpParameter(code, out dummy);
        }

        /// <summary>
        /// アンプのパラメータを読みます。
        /// </summary>
        /// <returns></returns>
        private string readAmpParameter(string code, out byte point_under_len) {
            DSAmpInfo.TBL_500_SetupApplicationAddressRow readParamInfo;
            var ret = this.readAmpParameter(code, out readParamInfo);
            // The decimal-place count comes from the address row located by the inner overload.
            point_under_len = Convert.ToByte(readParamInfo.PointUnderLen);
            return ret;
        }

        /// <summary>
        /// アンプのパラメータを読みます。
        /// </summary>
        /// <returns></returns>
        private string readAmpParameter(string code, out DSAmpInfo.TBL_500_SetupApplicationAddressRow readParamInfo) {
            // The code is looked up among the application addresses, and only the first matching
            // row is used.
            var filter = Util.SS06000FilterStr.Create_SetupAppliAddress("160", code);
            DataRow[] emRows = this.targetInfo.AppAddrTable.Select(filter);

            // An unknown code performs no communication and returns an empty string, with
            // readParamInfo set to null.
            if (emRows.Length < 1) {
                readParamInfo = null;
                return string.Empty;
            }

            readParamInfo = (DSAmpInfo.TBL_500_SetupApplicationAddressRow)emRows[0];

            // The form's axis number is stored as hex text and parsed for each read.
            Byte axis = Byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
            int readAddr = readParamInfo.Address;
            Byte readDataLen = Convert.ToByte(readParamInfo.DataLen);

            return readAmpParameter(axis, readAddr, readDataLen);
        }

        /// <summary>
        /// アンプのパラメータを読みます。
        /// </summary>
        /// <returns></returns>
        private string readAmpParameter(byte axisNo, int readAddr, byte readDataLen) {
            // Each call sends a single address-read service on its own request and waits in
            // base.Send for its result.
            var reqCmd = new RequestProcess(axisNo);
            // The address is sent as six hex digits, e.g. 0x1234 becomes "001234".
            var sendService = Services.AddressParameterReadService.CreateSendServiceString(readAddr.ToString("X6"), readDataLen);
            reqCmd.SendService.Add(sendService);

            base.Send(reqCmd);

            // Any failed communication surfaces as SetupApplicationException. This is what the try
            // blocks in loadTraceConditions absorb.
            if (reqCmd.Result != CommunicationResult.Success) {
                var errMsg = this.getCommErrorMessage(reqCmd);
                throw new SetupApplicationException(errMsg);
            }

            var recvCmd = Services.AddressParameterReadService.ParseRecieveData(readDataLen, reqCmd.RecvService[0]);
            // Element 0 of the parsed reply holds the command's address, so the value read is
            // element 1.
            return recvCmd[1];
        }

        /// <summary>
        /// アンプのパラメータを指定回数分読みます。
        /// </summary>
        /// <returns></returns>
        private string[] readAmpParameter(byte axisNo, int readAddr, byte readDataLen, byte readCount) {
            // Like the single-value read, except that readCount values of readDataLen bytes each
            // are requested in one service.
            var reqCmd = new RequestProcess(axisNo);
            var sendService = Services.AddressParameterReadService.CreateSendServiceString(readAddr.ToString("X6"), readDataLen, readCount);
            reqCmd.SendService.Add(sendService);

            base.Send(reqCmd);

            if (reqCmd.Result != CommunicationResult.Success) {
                var errMsg = this.getCommErrorMessage(reqCmd);
                throw new SetupApplicationException(errMsg);
            }

            var recvCmd = Services.AddressParameterReadService.ParseRecieveData(readDataLen, reqCmd.RecvService[0]);
            // The result holds every parsed element after the address, so its length is the reply
            // length minus one.
            var retList = new string[recvCmd.Length - 1]; // [0]はコマンドのアドレスなので飛ばす

            Array.Copy(recvCmd, 1, retList, 0, retList.Length);

            return retList;
        }

        /// <summary>
        /// アンプのパラメータに値を書きます。
        /// </summary>
        private void writeAmpParameter(string code, string writeValue) {
            // Unlike reading, an unknown code throws here instead of being skipped, so a write is
            // never silently dropped.
            var filter = Util.SS06000FilterStr.Create_SetupAppliAddress("160", code);
            DataRow[] emRows = this.targetInfo.AppAddrTable.Select(filter);

            if (emRows.Length < 1) {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_06000_W100"));
            }

            var emInfo = (DSAmpInfo.TBL_500_SetupApplicationAddressRow)emRows[0];

            Byte axis = Byte.Parse(this.Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
            int readAddr = emInfo.Address;
            Byte readDataLen = Convert.ToByte(emInfo.DataLen);

            // Writes go to the address and data length from the address row, on the form's axis.
            this.writeAmpParameter(axis, readAddr, readDataLen, writeValue);
        }

        /// <summary>
        /// アンプのパラメータに値を書きます。
        /// </summary>
        private void writeAmpParameter(byte axisNo, int writeAddr, byte writeDataLen, string writeValue) {
            // Only the communication result is checked; the write returns no data.
            var reqCmd = new RequestProcess(axisNo);
            var sendService = Services.AddressParameterWriteService.CreateSendServiceString(writeAddr.ToString("X6"), writeDataLen, writeValue);
            reqCmd.SendService.Add(sendService);

            base.Send(reqCmd);

            if (reqCmd.Result != CommunicationResult.Success) {
                string errMsg = this.getCommErrorMessage(reqCmd);
                throw new SetupApplicationException(errMsg);
            }
        }

        /// <summary>
        /// Builds the text carried by SetupApplicationException for a failed request.
        /// </summary>
        private string getCommErrorMessage(RequestProcess reqCmd) {
            string ret = CommunicationThreadManager.GetComErrorMessage(reqCmd);
            if (string.IsNullOrEmpty(ret)) {
                // When the communication layer gives no message, a generic one is built with the
                // axis in hex, e.g. axis 10 becomes "A".
                ret = MessageManager.GetMessage("MSG_00050_E001", new string[] { reqCmd.Axis.ToString("X"), string.Empty });
            }

            return ret;
        }

        /// <summary>
        /// Amp依存テーブルをトレース条件に必要なものだけ読み込みます。
        /// </summary>
        /// <param name="ampid"></param>
        /// <returns></returns>
        private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable loadAmpDependTable(string ampid) {
            // Management IDs are collected for the trace mode, trigger mode, trigger channel and
            // trigger slope codes. These are the codes whose names
            // updateTraceConditionsDisplayStrings looks up.
            List<short> kanriIDs = new List<short>();

            kanriIDs.Add(Util.SS06000MDBMng.Get_TBL_121_KanriID(targetInfo.AppAddrTable, "160", "010"));
            kanriIDs.Add(Util.SS06000MDBMng.Get_TBL_121_KanriID(targetInfo.AppAddrTable, "160", "070"));
            kanriIDs.Add(Util.SS06000MDBMng.Get_TBL_121_KanriID(targetInfo.AppAddrTable, "160", "080"));
            kanriIDs.Add(Util.SS06000MDBMng.Get_TBL_121_KanriID(targetInfo.AppAddrTable, "160", "100"));

            // Each traceable channel adds the IDs for its select and data-type codes, skipping any
            // ID already in the list, so no ID is requested twice.
            foreach (var ch in ChannelExtensions.TraceableAnyChannels) {
                var selCode = Util.SS06000MDBMng.Get_TBL_121_KanriID(targetInfo.AppAddrTable, "160", ch.GetTraceSelectParamCode());
                if (!kanriIDs.Contains(selCode)) {
                    kanriIDs.Add(selCode);
                }

                var typCode = Util.SS06000MDBMng.Get_TBL_121_KanriID(targetInfo.AppAddrTable, "160", ch.GetTraceDataTypeCode());
                if (!kanriIDs.Contains(typCode)) {
                    kanriIDs.Add(typCode);
                }
            }

            // Only the rows for these management IDs are loaded for the given amp ID.
            return Util.SS06000MDBMng.Get_ExtAmpTableItemValueTable(ampid, kanriIDs.ToArray());
        }

        #endregion Ampアクセス


        /// <summary>
        /// ファイルからトレース情報を復元する
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private bool loadDataFile(string filePath) {
            // A missing file shows a warning naming the path and returns false before any loading
            // starts.
            if (!System.IO.File.Exists(filePath)) {
                MessageManager.Show(this, "MSG_W039", this.Text, new string[] { filePath });
                return false;
            }

            bool ret = false;
            // isBinFile decides the format: binary files go to the binary loader and everything
            // else is read as CSV. The loader's result is returned unchanged.
            if (isBinFile(filePath)) {
                ret = this.loadDataFile_binary(filePath);
            } else {
                ret = this.loadDataFile_csv(filePath);
            }

            return ret;
        }
    }
}
