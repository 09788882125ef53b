/*
 * Keeps the operation trace form's view in step with its data. It sets which menus, toolbar
 * buttons and trace buttons are enabled from the display status, whether a trace is running and
 * whether the graph holds data, and it shows text and progress on the two status bars. It loads
 * the measured points into the graph, rebuilds the bound lists for time ranges, channel scales and
 * history, and builds the cursor form, whose events push cursor positions and colours onto the
 * graph. The shared state is dGraph, displayStatus, traceInfo and the channel and measure tables.
 * In updateUIStatus the menu items are set first, and both the toolbar and the trace execute
 * buttons are then derived from them.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06100.Properties;

namespace CalvaVik.SetupSystem.SS06100 {
	public partial class FrmOperationTrace : FrmSS00101 {
		#region View定義

		#region 共通メソッド

		/// <summary>
		/// View状態をカレントデータに合わせて更新します。
		/// </summary>
		/// <param name="measuring">
		/// アンプ側で波形計測中かどうか<para />
		/// （<see cref="FrmOperationTrace.displayStatus"/>を<see cref="DisplayStatus.Axis"/>に変更した場合、情報を引き継いで閉じて再度開いた場合のみ意味を持つ。）
		/// </param>
		private void updateUIStatus(bool measuring) {
			// InvokeRequiredの場合、自分自身をInvokeで呼び出し直す。
			if (InvokeRequired) {
				// The current call returns right after Invoke, so the UI thread runs the body once
				// with the same measuring value.
				MethodInvoker invoker = delegate() { this.updateUIStatus(measuring); };
				Invoke(invoker);
				return;
			}

			// データをグラフに追可能な状態かどうか
			bool hasData = 0 < this.dGraph.DataCount;

			// None and Invalid share one branch: only open, data file and close are offered.
			// Invalid differs only in also enabling the Trace menu and its condition setting item.
			switch (this.displayStatus) {
				case DisplayStatus.None:
				case DisplayStatus.Invalid:
					dTopMenuItemFile.Enabled = true;
					dTopMenuItemFile_Open.Enabled = true;
					dTopMenuItemFile_Save.Enabled = false;
					dTopMenuItemFile_SaveAs.Enabled = false;
					dTopMenuItemFile_DataFile.Enabled = true;
					dTopMenuItemFile_AddProject.Enabled = false;
					dTopMenuItemFile_PrintPreview.Enabled = false;
					dTopMenuItemFile_Print.Enabled = false;
					dTopMenuItemFile_ToClipboard.Enabled = false;
					dTopMenuItemFile_Close.Enabled = true;
					dTopMenuItemTrace.Enabled = (this.displayStatus == DisplayStatus.Invalid);
					dTopMenuItemTrace_Start.Enabled = false;
					dTopMenuItemTrace_Stop.Enabled = false;
					dTopMenuItemTrace_Clear.Enabled = false;
					dTopMenuItemTrace_ConditionSetting.Enabled = (this.displayStatus == DisplayStatus.Invalid);
					dTopMenuItemJump.Enabled = false;
					dTopMenuItemJump_ToTriggerPos.Enabled = false;
					break;
				case DisplayStatus.Axis:
					dTopMenuItemFile.Enabled = true;
					// While measuring, every file action except close is disabled. Otherwise the
					// data-dependent items follow hasData: for example, with measuring false and
					// DataCount 0, Save is off but Start is on.
					dTopMenuItemFile_Open.Enabled = !measuring;
					dTopMenuItemFile_Save.Enabled = (measuring) ? false : hasData;
					dTopMenuItemFile_SaveAs.Enabled = (measuring) ? false : hasData;
					dTopMenuItemFile_DataFile.Enabled = !measuring;
					dTopMenuItemFile_AddProject.Enabled = (measuring) ? false : hasData;
					dTopMenuItemFile_PrintPreview.Enabled = (measuring) ? false : hasData;
					dTopMenuItemFile_Print.Enabled = (measuring) ? false : hasData;
					dTopMenuItemFile_ToClipboard.Enabled = (measuring) ? false : hasData;
					dTopMenuItemFile_Close.Enabled = true;
					dTopMenuItemTrace.Enabled = true;
					dTopMenuItemTrace_Start.Enabled = !measuring;
					dTopMenuItemTrace_Stop.Enabled = measuring;
					dTopMenuItemTrace_Clear.Enabled = (measuring) ? false : hasData;
					dTopMenuItemTrace_ConditionSetting.Enabled = !measuring;
					dTopMenuItemJump.Enabled = hasData;
					// Jumping to the trigger position needs data and a trigger mode other than
					// Auto.
					dTopMenuItemJump_ToTriggerPos.Enabled = (hasData && this.traceInfo.TriggerMode != TriggerMode.Auto);
					break;
				// A loaded data file cannot be traced, so every Trace item is off while the file
				// items follow hasData.
				case DisplayStatus.DataFile:
					dTopMenuItemFile.Enabled = true;
					dTopMenuItemFile_Open.Enabled = true;
					dTopMenuItemFile_Save.Enabled = hasData;
					dTopMenuItemFile_SaveAs.Enabled = hasData;
					dTopMenuItemFile_DataFile.Enabled = true;
					dTopMenuItemFile_AddProject.Enabled = hasData;
					dTopMenuItemFile_PrintPreview.Enabled = hasData;
					dTopMenuItemFile_Print.Enabled = hasData;
					dTopMenuItemFile_ToClipboard.Enabled = hasData;
					dTopMenuItemFile_Close.Enabled = true;
					dTopMenuItemTrace.Enabled = false;
					dTopMenuItemTrace_Start.Enabled = false;
					dTopMenuItemTrace_Stop.Enabled = false;
					dTopMenuItemTrace_Clear.Enabled = false;
					dTopMenuItemTrace_ConditionSetting.Enabled = false;
					dTopMenuItemJump.Enabled = hasData;
					dTopMenuItemJump_ToTriggerPos.Enabled = (hasData && this.traceInfo.TriggerMode != TriggerMode.Auto);
					break;
				default:
					// An unknown status leaves every menu item as it was. Debug.Fail only acts in
					// debug builds, so release builds just carry on.
					Debug.Fail($"FrmOperationTrace.displayStatus is unknown state：{(byte)displayStatus}");
					break;
			}

			// This must come after the switch because it copies the menu states that were just
			// set.
			syncToolbarState();

			// The trace execute buttons are disabled when neither Start nor Stop is available.
			// Otherwise they show Start if Start is enabled and Stop if it is not. For example, in
			// Axis while measuring, Start is off and Stop is on, so the stop icon and tooltip are
			// shown.
			if (!dTopMenuItemTrace_Start.Enabled && !dTopMenuItemTrace_Stop.Enabled) {
				this.dGraphTraceExecuteButton.Enabled = false;
				this.dGraphTraceExecute.Enabled = false;
			} else {
				this.dGraphTraceExecuteButton.Enabled = true;
				this.dGraphTraceExecute.Enabled = true;
				if (dTopMenuItemTrace_Start.Enabled) {
					this.dGraphTraceExecuteButton.Image = Resources.ToolIcon_TraceStart;
					this.dGraphTraceExecuteButton.Text = Resources.ToolTip_TraceStart;
					this.dControlsHint.SetToolTip(this.dGraphTraceExecuteButton, Resources.ToolTip_TraceStart);
					this.dGraphTraceExecute.Image = Resources.Button_TraceStart;
					this.dControlsHint.SetToolTip(this.dGraphTraceExecute, Resources.ToolTip_TraceStart);
				} else {
					this.dGraphTraceExecuteButton.Image = Resources.ToolIcon_TraceStop;
					this.dGraphTraceExecuteButton.Text = Resources.ToolTip_TraceStop;
					this.dControlsHint.SetToolTip(this.dGraphTraceExecuteButton, Resources.ToolTip_TraceStop);
					this.dGraphTraceExecute.Image = Resources.Button_TraceStop;
					this.dControlsHint.SetToolTip(this.dGraphTraceExecute, Resources.ToolTip_TraceStop);
				}
			}
			// Trace settings can be edited exactly when the condition setting menu item is
			// enabled, which in Axis means not measuring.
			dTraceSettings.EnableEdit = dTopMenuItemTrace_ConditionSetting.Enabled;
		}

		/// <summary>
		/// ツールバーのEnabled状態をメニューの状態に同期させます。
		/// </summary>
		private void syncToolbarState() {
			// Each toolbar button listed here mirrors one menu item, so callers change the menu
			// state and then call this method. The method does not set the menu items itself.
			dToolbarFile_Open.Enabled = dTopMenuItemFile_Open.Enabled;
			dToolbarFile_Save.Enabled = dTopMenuItemFile_Save.Enabled;
			dToolbarFile_AddProject.Enabled = dTopMenuItemFile_AddProject.Enabled;
			dToolbarFile_PrintPreview.Enabled = dTopMenuItemFile_PrintPreview.Enabled;
			dToolbarFile_Print.Enabled = dTopMenuItemFile_Print.Enabled;
			dToolbarFile_Copy.Enabled = dTopMenuItemFile_ToClipboard.Enabled;

			dToolbarTrace_Start.Enabled = dTopMenuItemTrace_Start.Enabled;
			dToolbarTrace_Stop.Enabled = dTopMenuItemTrace_Stop.Enabled;
			dToolbarTrace_Clear.Enabled = dTopMenuItemTrace_Clear.Enabled;
			// The info pane toggle stays enabled in every display status.
			dToolbarTrace_DisplayInfoPane.Enabled = true;
		}

		/// <summary>
		/// ステータスバーのテキストと進捗を更新します。
		/// </summary>
		/// <param name="statusText">ステータスバーに表示するテキスト</param>
		/// <param name="progressPercent">
		/// プログレスバーの進捗[%]<para />
		/// 非表示にしたい場合は引数に<c>null</c>を指定してください。
		/// </param>
		private void updateStatusBar(string statusText, double? progressPercent) {
			// The percent is clamped to the bar's range before use. For example, -5 becomes
			// Minimum, 150 becomes Maximum, and 42.7 is truncated to 42.
			this.dStatusText.Text = statusText;

			if (progressPercent != null) {
				dStatusProgress.Visible = true;
				if (progressPercent.Value < dStatusProgress.Minimum) {
					dStatusProgress.Value = dStatusProgress.Minimum;
				} else if (dStatusProgress.Maximum < progressPercent.Value) {
					dStatusProgress.Value = dStatusProgress.Maximum;
				} else {
					dStatusProgress.Value = (int)progressPercent.Value;
				}
				// 暫定対策：見た目を回す
				dStatusProgress.Invalidate();
			} else {
				// Passing null only hides the bar; its last Value is kept for the next time it is
				// shown.
				dStatusProgress.Visible = false;
			}
		}

		/// <summary>
		/// グラフビュー上のトレース状態表示を更新します。
		/// </summary>
		/// <param name="statusText">
		/// トレース状態のテキスト
		/// </param>
		/// <param name="statusColor">
		/// トレース状態テキストの表示色
		/// </param>
		/// <param name="progressPercent">
		/// プログレスバーの進捗[%]<para />
		/// 非表示にしたい場合は引数に<c>null</c>を指定してください。
		/// </param>
		private void updateTraceStatus(string statusText, Color statusColor, double? progressPercent) {
			dTraceStatusLabel.Text = statusText;
			dTraceStatusLabel.ForeColor = statusColor;
			if (progressPercent != null) {
				dTraceStatusProgress.Visible = true;
				// This truncates before clamping, unlike updateStatusBar, so 99.9 becomes 99 and
				// then goes through the range checks.
				int percent = (int)progressPercent.Value;
				if (percent < dTraceStatusProgress.Minimum) {
					percent = dTraceStatusProgress.Minimum;
				} else if (dTraceStatusProgress.Maximum < percent) {
					percent = dTraceStatusProgress.Maximum;
				}

				// 暫定対応：Progress Barの値を調整することにより、見た目を進める
				// ちゃんと数値を見て進めるプログレスバーではなく、処理が入っているイメージで動かす様に変更
				if (percent < dTraceStatusProgress.Maximum) {
					// The bar is first set one step above the target and then back to percent, so
					// the final Value is still percent. At Maximum the extra step is skipped,
					// because a ProgressBar rejects a Value above its Maximum.
					dTraceStatusProgress.Value = percent + 1;
				}

				// 暫定対応ここまで

				dTraceStatusProgress.Value = percent;
			} else {
				dTraceStatusProgress.Visible = false;
			}
		}
		#endregion

		#region データ取得用メソッド

		/// <summary>
		/// トレース設定用コントロール
		/// </summary>
		private void setChSettingControlsData() {
			// This hands the current target tables, axis, trace info, channel selection, channel
			// info and colours to the settings control. Call it again after any of these is
			// replaced so the control does not keep stale data.
			this.dTraceSettings.SetControlData(
					this.targetInfo.AppAddrTable,
					this.targetInfo.ChannelSelectParamTable,
					this.targetInfo.AmpDependItemTable,
					base.Axis,
					this.traceInfo,
					this.channelSelectTable,
					this.channelInfoTable,
					this.channelColors);
		}
		#endregion

		#region データ表示用メソッド

		#region 取得
		/// <summary>
		/// グラフに現在の測定データを登録します。
		/// </summary>
		private void measureDataToGraph() {
			// The graph is suspended while points and history flags are added, and Resume sits in
			// finally so the graph is resumed even if a cast or conversion throws.
			try {
				dGraph.Suspend();

				// analog
				if (analogMeasurePoints != null && digitalMeasurePoints != null) {
					// Sixteen AddPoints calls are made, for indexes 15 down to 0, each with the
					// lists for one index from every channel. If either point table is null, no
					// points are added, but history visibility below is still applied.
					for (int index = 15; 0 <= index; index--) {
						Hashtable analog = new Hashtable();
						Hashtable digital = new Hashtable();
						foreach (DictionaryEntry o1 in analogMeasurePoints) {
							// Convert.ToByte throws for a key outside 0 to 255. The key is then
							// incremented, so source key 0 becomes channel 1 in the graph.
							byte channel = Convert.ToByte(o1.Key);
							Hashtable analogTable = (Hashtable)o1.Value;
							channel++;
							// If a channel has no list stored under this index, the Hashtable
							// returns null and null is what gets added for that channel.
							ArrayList analogPoints = (ArrayList)analogTable[index];
							analog.Add(channel, analogPoints);
						}
						foreach (DictionaryEntry o1 in digitalMeasurePoints) {
							byte channel = Convert.ToByte(o1.Key);
							Hashtable digitalTable = (Hashtable)o1.Value;
							channel++;
							ArrayList digitalpoints = (ArrayList)digitalTable[index];
							digital.Add(channel, digitalpoints);
						}
						// The analog and digital tables for one index go to the graph together in
						// one call.
						this.dGraph.AddPoints(analog, digital);
					}
				}

				// 過去波形の表示設定
				foreach (DSTraceInfo.MeasureCommentRow measInfo in measureInfoTable) {
					// Reading fields of a Deleted DataRow throws, so deleted history rows must be
					// skipped before Index is read.
					if (measInfo.RowState == DataRowState.Deleted) {
						continue;
					}
					// Runs for every row in measureInfoTable that is not deleted. Index is cast to
					// byte, so it is expected to be within 0 to 255.
					this.dGraph.SetHistoryVisible((byte)measInfo.Index, measInfo.MeasureVisible);
				}
			} finally {
				dGraph.Resume(false);
			}
		}
		#endregion
		#endregion

		#region サブメソッド

		#region リスト
		/// <summary>
		/// Timeスケールの拡大率リストを再作成します。
		/// データグリッドビューの指定トレース時間に近く、初期タイムスケールに相応しいと思われる時間を戻り値として返します。
		/// </summary>
		/// <param name="divTime">データグリッドビューの指定トレース時間</param>
		/// <returns>初期タイムスケールに相応しいと思われる時間</returns>
		private double remakeTimeRangeItems(double divTime) {
			// -1 marks that no range has been chosen yet; a real time range is never negative
			// here.
			double timeRange_Proper = -1.0;
			try {
				// List-changed events are turned off while the list is rebuilt, so bound controls
				// are not updated once per Add. They get one ResetBindings at the end.
				this.timeRangeItems.RaiseListChangedEvents = false;

				// Clear
				timeRangeItems.Clear();

				// count RangesTimeValue
				// timeScale[time]
				double[] timeScale = SS06000Util.GetExtRanges(divTime);
				// The array is walked from its last entry to its first, so the list holds the
				// values in reverse order. The chosen range is the first value met in that order
				// that is at least divTime. For example, with [1, 2, 5, 10] and divTime 3, the
				// value 10 is met first and chosen.
				for (int index = timeScale.Length - 1; 0 <= index; index--) {
					string viewName = "";
					// displayValue
					double value = timeScale[index];
					// The label is in ms below 1000 and in seconds otherwise: 500 gives "500ms",
					// 2000 gives "2sec" and 1500 gives "1.5sec". The number is formatted with the
					// current culture.
					if (value < 1000.0) {
						viewName = value + "ms";
					} else {
						viewName = (value / 1000) + "sec";
					}
					// TimeRangeItem is a value type, so each Add stores its own copy of the filled
					// item.
					FrmOperationTrace.TimeRangeItem item = default(TimeRangeItem);
					item.Display = viewName;
					item.Time = value;
					// Add
					this.timeRangeItems.Add(item);

					// calc propar timeRange
					if (timeRange_Proper < 0 && divTime <= value) {
						timeRange_Proper = value;
					}
				}

				// not found ProperTimeRange
				if (timeRange_Proper < 0) {
					// If no value reaches divTime, the first array entry is returned.
					timeRange_Proper = timeScale[0];
				}
			} finally {
				// Events are turned back on in finally, so an exception during the rebuild does
				// not leave the list silent for good.
				this.timeRangeItems.RaiseListChangedEvents = true;
				timeRangeItems.ResetBindings();
			}
			return timeRange_Proper;
		}

		/// <summary>
		/// ChannelScaleの拡大率リストを再作成します。
		/// </summary>
		private void remakeScaleChItems() {
			try {
				this.scaleChItems.RaiseListChangedEvents = false;

				// Clear
				this.scaleChItems.Clear();

				// count ScaleInfo
				foreach (Channel channel in ChannelExtensions.TraceableAnalogChannels) {
					// A channel is listed only if its selection row exists with a non-null Value
					// and its info row exists with ChannelVisible set. Channels that fail either
					// check get no scale entry.
					DSTraceInfo.ChannelSelectRow channelSelectRow = channelSelectTable.FindByChannel(channel.ToHex());
					if (channelSelectRow == null || channelSelectRow.IsValueNull()) {
						continue;
					}

					var channelInfoRow = this.channelInfoTable.FindByChannel(channel.ToHex());
					if (channelInfoRow == null || !channelInfoRow.ChannelVisible) {
						continue;
					}

					FrmOperationTrace.ScaleChItem item = default(ScaleChItem);

					// The label uses the channel's number from GetNo, for example "CH1".
					item.Display = string.Format("CH{0}", channel.GetNo());
					item.Channel = channel;

					// Add
					this.scaleChItems.Add(item);
				}
			} finally {
				this.scaleChItems.RaiseListChangedEvents = true;
				this.scaleChItems.ResetBindings();
			}
		}

		/// <summary>
		/// 履歴表示リストを再作成します。
		/// </summary>
		private void remakeMeasureHistItems() {
			try {
				measureHistItems.RaiseListChangedEvents = false;

				// Clear
				measureHistItems.Clear();

				// count MeasureHistItems
				var measures = this.measureInfoTable.Where(measInfo => measInfo.RowState != DataRowState.Deleted).OrderBy(measInfo => measInfo.Index);
				// Deleted rows are filtered out before OrderBy reads Index, because reading a
				// deleted row would throw. The items come out in ascending Index order.
				foreach (DSTraceInfo.MeasureCommentRow measInfo in measures) {
					FrmOperationTrace.MeasureHistItem item = default(MeasureHistItem);

					item.Display = "No." + measInfo.Index;
					// Index is cast to byte, so the list and measureDataToGraph identify a history
					// entry by the same byte value.
					item.Index = (byte)measInfo.Index;

					// Add
					this.measureHistItems.Add(item);
				}
			} finally {
				this.measureHistItems.RaiseListChangedEvents = true;
				this.measureHistItems.ResetBindings();
			}
		}
		#endregion

		#region カーソル
		/// <summary>
		/// カーソルフォームを生成します。
		/// </summary>
		private void createCursorForm() {
			// カーソル設定のカーソル範囲を、グラフのスクロールバーの範囲に合わせる。
			dGraph.ScrollT1.ExtMaximumChanged += new EventHandler(graphScrollbar_ExtMaximumChanged);
			// All four scroll bars share one handler, so a change to any of their maximums reaches
			// the same cursor-range update.
			dGraph.ScrollT2.ExtMaximumChanged += new EventHandler(graphScrollbar_ExtMaximumChanged);
			dGraph.ScrollV1.ExtMaximumChanged += new EventHandler(graphScrollbar_ExtMaximumChanged);
			dGraph.ScrollV2.ExtMaximumChanged += new EventHandler(graphScrollbar_ExtMaximumChanged);

			// フォーム生成
			cursorForm = new MeasureCursorForm(ChannelExtensions.TraceableAnyChannels);
			// Making this form the owner keeps the cursor form above it and has it minimize and
			// close together with it.
			cursorForm.Owner = this;
			cursorForm.Text = Resources.CursorFormTitle;

			// 測定結果の取得項目を選択している場合のカラーと取得する座標範囲を設定しておく。
			foreach(var info in cursorForm.Cursors) {
				//Cursor
				var cursorAttr = info.CursorAttributes;
				// Each cursor type in the cursor form is set up, and its colours are read by
				// CursorType from the settings. Entry [0] holds cursor 1 and entry [1] holds
				// cursor 2.
				cursorAttr.TEnabled = true;
				cursorAttr.VEnabled = true;
				var index =  (int) info.CursorType;
				cursorAttr.T1Color = ApplicationSettingsManager.Instance.AnyTCursorColors[index][0];
				cursorAttr.T2Color = ApplicationSettingsManager.Instance.AnyTCursorColors[index][1];
				cursorAttr.V1Color = ApplicationSettingsManager.Instance.AnyVCursorColors[index][0];
				cursorAttr.V2Color = ApplicationSettingsManager.Instance.AnyVCursorColors[index][1];
				// Maximum - LargeChange + 1 is the highest value a user can reach by scrolling.
				// For example, Maximum 108 with LargeChange 10 gives 99.
				cursorAttr.TMaximum = this.dGraph.ScrollT1.Maximum - this.dGraph.ScrollT1.LargeChange + 1; // min:0 - max:99等 (counts)
				cursorAttr.TMinimum = this.dGraph.ScrollT1.Minimum;
				cursorAttr.VMaximum = this.dGraph.ScrollV1.Maximum - this.dGraph.ScrollV1.LargeChange + 1; // min:0 - max:99等 (counts)
				cursorAttr.VMinimum = this.dGraph.ScrollV1.Minimum;
				// Every cursor type starts from the graph's current scroll positions, so switching
				// types at first keeps the cursors where they are.
				cursorAttr.T1Index = dGraph.ScrollT1.Value;
				cursorAttr.T2Index = dGraph.ScrollT2.Value;
				cursorAttr.V1Index = dGraph.ScrollV1.Value;
				cursorAttr.V2Index = dGraph.ScrollV2.Value;

				// 測定値計算対象アナログチャンネルの指定色を設定
				foreach (var x in info.AnalogChValues) {
					// Each measured channel gets the same colour as its trace on the graph.
					x.Color = this.channelColors[x.Channel];
				}
				//  測定値計算対象ディジタルチャンネルの指定色を設定
				foreach (var y in info.DigitalChValues) {
					y.Color = this.channelColors[y.Channel];
				}
			}

			// イベント登録
			cursorForm.VisibleChanged += new EventHandler(traceCursorForm_VisibleChanged);
			// Closing is handled so the cursor form is hidden rather than destroyed; see
			// traceCursorForm_FormClosing.
			cursorForm.FormClosing += new FormClosingEventHandler(traceCursorForm_FormClosing);
			cursorForm.CursorTypeChanged += new EventHandler(traceCursorForm_CursorTypeChanged);
			//  T
			cursorForm.TCursorEnabledChanged += new EventHandler(traceCursorForm_TCursorEnableChanged);
			cursorForm.T1CursorMoved += new EventHandler(traceCursorForm_T1CursorMoved);
			cursorForm.T2CursorMoved += new EventHandler(traceCursorForm_T2CursorMoved);
			// A colour change is applied to the graph at once. It is written back to the shared
			// settings only when the form was opened with OPEN_KBN.AMP, so in other modes it is
			// not stored in the settings. The same pattern repeats for T2, V1 and V2.
			cursorForm.T1CursorColorChanged += new EventHandler((s, arg) => {
				var measurementInfo = this.cursorForm.CurrentMeasurementInfo;
				dGraph.T1Color = measurementInfo.CursorAttributes.T1Color;
				if (base.OpenKBN == global::CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP) {
					var index= (int)measurementInfo.CursorType;
					ApplicationSettingsManager.Instance.AnyTCursorColors[index][0] = measurementInfo.CursorAttributes.T1Color;
				}
			});
			// The T2 colour goes to slot [1] of the T colours for the current cursor type.
			cursorForm.T2CursorColorChanged += new EventHandler((s, arg) => {
				var measurementInfo = this.cursorForm.CurrentMeasurementInfo;
				dGraph.T2Color = measurementInfo.CursorAttributes.T2Color;
				if (base.OpenKBN == global::CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP) {
					var index = (int)measurementInfo.CursorType;
					ApplicationSettingsManager.Instance.AnyTCursorColors[index][1] = measurementInfo.CursorAttributes.T2Color;
				}
			});
			// V
			cursorForm.VCursorEnabledChanged += new EventHandler(traceCursorForm_VCursorEnabledChanged);
			cursorForm.V1CursorMoved += new EventHandler(traceCursorForm_V1CursorMoved);
			cursorForm.V2CursorMoved += new EventHandler(traceCursorForm_V2CursorMoved);
			// The V1 colour goes to slot [0] of the V colours.
			cursorForm.V1CursorColorChanged += new EventHandler((s, arg) => {
				var measurementInfo = this.cursorForm.CurrentMeasurementInfo;
				dGraph.V1Color = measurementInfo.CursorAttributes.V1Color;
				if (base.OpenKBN == global::CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP) {
					var index = (int)measurementInfo.CursorType;
					ApplicationSettingsManager.Instance.AnyVCursorColors[index][0] = measurementInfo.CursorAttributes.V1Color;
				}
			});
			// The V2 colour goes to slot [1] of the V colours.
			cursorForm.V2CursorColorChanged += new EventHandler((s, arg) => {
				var measurementInfo = this.cursorForm.CurrentMeasurementInfo;
				dGraph.V2Color = measurementInfo.CursorAttributes.V2Color;
				if (base.OpenKBN == global::CalvaVik.SetupSystem.SS00100.FrmSS00101.OPEN_KBN.AMP) {
					var index = (int)measurementInfo.CursorType;
					ApplicationSettingsManager.Instance.AnyVCursorColors[index][1] = measurementInfo.CursorAttributes.V2Color;
				}
			});
		}
		/// <summary>
		/// カーソルフォームのVisible変更に伴うグラフへの処理
		/// </summary>
		/// <param name="sender">イベントを発生させたコントロールに関するオブジェクト</param>
		/// <param name="e">イベントデータが格納されている System.EventArgs</param>
		private void traceCursorForm_VisibleChanged(object sender, EventArgs e) {
			// When the form is shown, the graph cursors follow the current type's enabled flags
			// and all values are refreshed. When it is hidden, all four graph cursors are hidden
			// whatever their flags are.
			if (cursorForm.Visible) {
				var cursorAttr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
				dGraph.T1Visible = cursorAttr.TEnabled;
				dGraph.T2Visible = cursorAttr.TEnabled;
				dGraph.V1Visible = cursorAttr.VEnabled;
				dGraph.V2Visible = cursorAttr.VEnabled;

				// 測定結果表示
				this.refreshAllCursorValues();

				// ウインドウ最小化の時は、ウィンドウの表示状態を通常に設定。
				if (cursorForm.WindowState != FormWindowState.Normal) {
					// Restoring a minimized or maximized cursor form to Normal makes it appear at
					// its normal size when it is shown.
					cursorForm.WindowState = FormWindowState.Normal;
				}
			} else { //非表示
				// Hiding the cursors here keeps the graph from showing cursors while no cursor
				// form is visible.
				dGraph.T1Visible = false;
				dGraph.T2Visible = false;
				dGraph.V1Visible = false;
				dGraph.V2Visible = false;
			}

			// FFTボタンの有効/無効を更新する
			this.dGraphOpenFFT.Enabled = this.isPossibleFFT();
		}

		/// <summary>
		/// フォームクローズ時のキャンセル
		/// </summary>
		/// <param name="sender">イベントを発生させたコントロールに関するオブジェクト</param>
		/// <param name="e">イベントデータが格納されている System.Windows.Forms.FormClosingEventArgs</param>
		/// <remarks>
		/// XボタンやAlt+F4でのクローズ時に不許可に変更
		/// </remarks>
		private void traceCursorForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Only a user close is turned into a hide. Other close reasons, such as the owner
			// closing, go ahead, while the hide keeps the same cursorForm instance in use.
			if (e.CloseReason == CloseReason.UserClosing) {
				//Xボタンやシステムメニューでのクローズ処理キャンセル
				e.Cancel = true;
				cursorForm.Visible = false;
			}
		}

		/// <summary>
		/// 測定結果テーブルの切り替わり処理
		/// </summary>
		/// <param name="sender">イベントを発生させたコントロールに関するオブジェクト</param>
		/// <param name="e">イベントデータが格納されている System.EventArgs</param>
		private void traceCursorForm_CursorTypeChanged(object sender, EventArgs e) {
			// Switching the cursor type restores that type's stored visibility, positions and
			// colours onto the graph, so each type keeps its own cursor setup.
			var measurementInfo = this.cursorForm.CurrentMeasurementInfo;
			// 値の取得
			var valueInfo = measurementInfo.CursorAttributes;

			// グラフへの反映
			dGraph.T1Visible = valueInfo.TEnabled;
			dGraph.ScrollT1.Value = valueInfo.T1Index;
			dGraph.T1Color = valueInfo.T1Color;
			dGraph.T2Visible = valueInfo.TEnabled;
			dGraph.ScrollT2.Value = valueInfo.T2Index;
			dGraph.T2Color = valueInfo.T2Color;

			dGraph.V1Visible = valueInfo.VEnabled;
			dGraph.ScrollV1.Value = valueInfo.V1Index;
			dGraph.V1Color = valueInfo.V1Color;
			dGraph.V2Visible = valueInfo.VEnabled;
			dGraph.ScrollV2.Value = valueInfo.V2Index;
			dGraph.V2Color = valueInfo.V2Color;

			// FFTボタンの有効/無効を更新する
			this.dGraphOpenFFT.Enabled = this.isPossibleFFT();
		}

		/// <summary>
		/// T カーソルの有効/無効切り替わり時処理
		/// </summary>
		/// <param name="sender">イベントを発生させたコントロールに関するオブジェクト</param>
		/// <param name="e">イベントデータが格納されている System.EventArgs</param>
		private void traceCursorForm_TCursorEnableChanged(object sender, EventArgs e) {
			// Changes made while the form is hidden are ignored here. Showing the form reapplies
			// the flags in traceCursorForm_VisibleChanged.
			if (cursorForm.Visible == false) {
				return;
			}
			// 値
			var cursorAttr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
			// グラフ
			dGraph.T1Visible = cursorAttr.TEnabled;
			// After the T cursors are shown or hidden, the period, cursor values and measurements
			// are recalculated. The FFT button is then re-evaluated because its availability
			// depends on the cursor state.
			dGraph.T2Visible = cursorAttr.TEnabled;

			// 周期表示
			this.refreshTimeCursorPeriod();
			// カーソル値
			this.refreshTimeCursorValue();
			// 演算結果
			this.refreshTimeCursorMeasurement();

			// FFTボタンの有効/無効を更新する
			this.dGraphOpenFFT.Enabled = this.isPossibleFFT();
		}

		/// <summary>
		/// V カーソルの有効/無効切り替わり時処理
		/// </summary>
		/// <param name="sender">イベントを発生させたコントロールに関するオブジェクト</param>
		/// <param name="e">イベントデータが格納されている System.EventArgs</param>
		private void traceCursorForm_VCursorEnabledChanged(object sender, EventArgs e) {
			// Only the V cursor values are refreshed here; the period and time measurements do not
			// depend on the V cursors.
			if (cursorForm.Visible == false) {
				return;
			}
			// 値
			var cursorAttr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
			// グラフ
			dGraph.V1Visible = cursorAttr.VEnabled;
			// Both V cursors share one enabled flag.
			dGraph.V2Visible = cursorAttr.VEnabled;

			// カーソル値
			this.refreshValueCursorValue();
		}

		/// <summary>
		/// T1カーソル移動時処理
		/// </summary>
		/// <param name="sender">イベントを発生させたコントロールに関するオブジェクト</param>
		/// <param name="e">イベントデータが格納されている System.EventArgs</param>
		private void traceCursorForm_T1CursorMoved(object sender, EventArgs e) {
			// カーソル情報
			var cursorAttr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
			// グラフ更新
			dGraph.ScrollT1.Value = getInboundValue(cursorAttr.T1Index, dGraph.ScrollT1.Maximum, dGraph.ScrollT1.Minimum);
		}
		/// <summary>
		/// T2カーソル移動時処理
		/// </summary>
		/// <param name="sender">イベントを発生させたコントロールに関するオブジェクト</param>
		/// <param name="e">イベントデータが格納されている System.EventArgs</param>
		private void traceCursorForm_T2CursorMoved(object sender, EventArgs e) {
			// カーソル情報
			var cursorAttr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
			// グラフ更新
			dGraph.ScrollT2.Value = getInboundValue(cursorAttr.T2Index, dGraph.ScrollT2.Maximum, dGraph.ScrollT2.Minimum);
		}

		/// <summary>
		/// V1カーソル移動時処理
		/// </summary>
		/// <param name="sender">イベントを発生させたコントロールに関するオブジェクト</param>
		/// <param name="e">イベントデータが格納されている System.EventArgs</param>
		private void traceCursorForm_V1CursorMoved(object sender, EventArgs e) {
			// カーソル情報
			var cursorAttr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
			// グラフ更新
			dGraph.ScrollV1.Value = getInboundValue(cursorAttr.V1Index, dGraph.ScrollV1.Maximum, dGraph.ScrollV1.Minimum);
		}
		/// <summary>
		/// V2カーソル移動時処理
		/// </summary>
		/// <param name="sender">イベントを発生させたコントロールに関するオブジェクト</param>
		/// <param name="e">イベントデータが格納されている System.EventArgs</param>
		private void traceCursorForm_V2CursorMoved(object sender, EventArgs e) {
			// カーソル情報
			var cursorAttr = cursorForm.CurrentMeasurementInfo.CursorAttributes;
			// グラフ更新
			dGraph.ScrollV2.Value = getInboundValue(cursorAttr.V2Index, dGraph.ScrollV2.Maximum, dGraph.ScrollV2.Minimum);
		}
		#endregion
		#endregion
		#endregion
	}
}
