/*
 * Handles graph, list and menu input for the scroll operation form, and saves and restores channel
 * axis conditions in application settings. Loading the scroll conditions reads each scrollable
 * channel's selection parameter from the servo amplifier through the readAmpParameter overloads.
 * Those overloads resolve a parameter code to an address and length using the per-axis table held
 * by axisTableManager, then send an address read request. A failed request throws
 * SetupApplicationException. loadScrollConditions takes the default axis that restoreChConditions
 * returns, and its reads rely on the tables that restoreChConditions registers. loadDataFile
 * rebuilds the same tables from a saved file, and the axis-changed handler falls back to file mode
 * when an axis in use leaves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.FileManager;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS06200.SettingCtrl;
using SS00050 = CalvaVik.SetupSystem.SS00050;
using SS00070 = CalvaVik.SetupSystem.SS00070;
using SS00100 = CalvaVik.SetupSystem.SS00100;

namespace CalvaVik.SetupSystem.SS06200 {
    public partial class FrmOperationScroll : SS00100.FrmSS00101 {
        #region Constructor and Event Handler
        #region DGraph Events
        /// <summary>グラフ表示にマウスホイールを適用した場合は、表示倍率コントローラを動かします。</summary>
		private void dGraph_MouseWheel_ScaleCh(MouseEventArgs wheelArgs) {
            // Does nothing when there are no scale items, the selector is disabled or nothing is
            // selected, so the wheel never picks an index while no scale is active.
            if (scaleChItems.Count <= 0 || !dGraphScaleSelector.Enabled || dGraphScaleSelector.SelectedItem == null) { return; }

            Int32 currentIndex = dGraphScaleSelector.SelectedIndex;
            // Wheel notches become index steps with the sign flipped, so a positive Delta moves
            // toward lower indices; e.g. Delta of -2 × StandardWheelDelta gives delta +2. Integer
            // division drops partial notches, so a Delta smaller in magnitude than
            // StandardWheelDelta gives 0 and leaves the selection as it is.
            Int32 delta = -(wheelArgs.Delta / StandardWheelDelta);
            Int32 nextIndex = currentIndex + delta;

            // The index is clamped to the first and last items instead of wrapping; e.g. index 1
            // with delta -3 gives -2, which becomes 0.
            if (nextIndex < 0) {
                nextIndex = 0;
            }
            else if (scaleChItems.Count <= nextIndex) {
                nextIndex = scaleChItems.Count - 1;
            }

            dGraphScaleSelector.SelectedIndex = nextIndex;
        }
        #endregion

        #region dMeasureDataList Events
        /// <summary>
        /// A checkbox cell's value only changes once its edit is committed, so committing on the
        /// dirty state makes a click in the visible column raise CellValueChanged at once instead
        /// of when the cell loses focus.
        /// </summary>
        private void dMeasureDataList_CurrentCellDirtyStateChanged(Object sender, EventArgs e) {
			// An empty list has no current cell, so the method returns before reading CurrentCell.
			if (dMeasureDataList.Rows.Count <= 0) { return; }

			if (dMeasureDataList.IsCurrentCellDirty &&
				dMeasureDataList.CurrentCell.ColumnIndex == dMeasureDataList_VisibleColumn.Index)
			{
				// チェックボックスのクリックイベントをセルの値に確定させます
				dMeasureDataList.CommitEdit(DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// Accepting changes on the edited comment row makes the new text the row's original value,
		/// so the row no longer counts as modified.
		/// </summary>
		private void dMeasureDataList_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
		{
			// ヘッダクリック時
			if (e.RowIndex < 0 || e.ColumnIndex < 0) { return; }

			if (e.ColumnIndex == dMeasureDataList_CommentColumn.Index)
			{
				// These casts require the grid to be bound through a DataView whose rows are
				// MeasureCommentRow; any other binding makes them throw.
				DataRowView seleRowView = (DataRowView)dMeasureDataList.Rows[e.RowIndex].DataBoundItem;

				DSTraceInfo.MeasureCommentRow seledRow = (DSTraceInfo.MeasureCommentRow)seleRowView.Row;
				seledRow.AcceptChanges();
			}
		}

        /// <summary>測定データ一覧を右クリックした場合の処理</summary>
		private void dMeasureDataList_MouseDown(Object sender, MouseEventArgs e) {
			// Only right clicks are handled; left clicks keep the grid's default selection
			// behaviour.
			if (e.Button != MouseButtons.Right) { return; }

			DataGridView.HitTestInfo info = dMeasureDataList.HitTest(e.X, e.Y);

			if (info.Type == DataGridViewHitTestType.Cell)
			{
				// Moving the current cell to the clicked cell makes the context menu act on the
				// row under the pointer, because the comment command uses CurrentRow.
				dMeasureDataList.CurrentCell = dMeasureDataList[info.ColumnIndex, info.RowIndex];
				return;
			}

            // 一覧範囲外なら、コンテキストメニュー表示をしないように処理
            measInfoMenuCanceled = true;
        }
        #endregion

        #region dMeasureInfoContextMenu Events
        /// <summary>
        /// The flag set by a right click outside the cells cancels exactly one opening and is then
        /// reset, so the next right click on a cell opens the menu.
        /// </summary>
        private void dMeasureInfoContextMenu_Opening(Object sender, CancelEventArgs e) {
            if (measInfoMenuCanceled) {
                e.Cancel = true;
                measInfoMenuCanceled = false;
            }
            else {
                if (dMeasureDataList == null) { e.Cancel = true; }
            }
        }

        private void dMeasureInfoContextMenu_InputComment_Click(Object sender, EventArgs e) {
            // 測定結果リストのコメントカラムにフォーカスを強制 --> 読み取り専用を解除
            dMeasureDataList.CurrentCell = dMeasureDataList.CurrentRow.Cells[dMeasureDataList_CommentColumn.Index];
            // Passing true to BeginEdit selects the whole cell text, so typing replaces the
            // existing comment.
            dMeasureDataList.BeginEdit(true);
        }
        #endregion
        #endregion

        #region Form Methods and Event Handler*
        #region Saving/Loading Setting Values

        #region 測定情報
        /// <summary>測定情報を設定ファイルへ保存する</summary>
		private void saveChConditions()
		{
			// Saves the sampling cycle and, for each channel row, its axis number and amplifier
			// ID, keyed by the channel's integer value. A row with no value or no axis, or with no
			// amplifier ID found, stores null and so replaces any earlier entry for that channel.
			SS00070.ApplicationSettingsManager.Instance.ScrollSamplingTime = scrollInfo.SamplingCycle;
			IDictionary<Int32, SS00070.ApplicationSettingsManager.ScrollChCondition> scrollChConds = SS00070.ApplicationSettingsManager.Instance.ScrollChConditions;
			foreach (DSTraceInfo.ChannelSelectRow chSelRow in channelSelectTable) {
				// The row holds the channel as a hex string, which is converted to the enum so its
				// integer value can be the settings key.
				CalvaVik.SetupSystem.SS06000.Channel sch = ChannelExtensions.FromHex(chSelRow.Channel);
				Int32 sx = (Int32)sch;
				String ampid = null;
				if (!chSelRow.IsValueNull() && !chSelRow.IsAxisNoNull()) {
					ampid = axisInfoTable.SelectAxisInfoAmpID(chSelRow.AxisNo);
				}
				if (ampid == null) { scrollChConds[sx] = null; }
				else { scrollChConds[sx] = new SS00070.ApplicationSettingsManager.ScrollChCondition { AxisNo = chSelRow.AxisNo, AmpID = ampid }; }
			}
		}

		private String restoreChConditions()
		{
			scrollInfo.SamplingCycle = SS00070.ApplicationSettingsManager.Instance.ScrollSamplingTime;
			IDictionary<Int32, SS00070.ApplicationSettingsManager.ScrollChCondition> scrollChConds = SS00070.ApplicationSettingsManager.Instance.ScrollChConditions;
			// Only connected, non-special amplifiers that support drive scroll are candidates,
			// keyed by axis number; ToDictionary throws if two of them share an axis number.
			Dictionary<String, AxisManager> amdic = ProjectManager.AxisInfo.Values.Where(axis => axis.IsConnected && !axis.IsSpecialAmp && axis.SupportFunctionStatus.DriveScroll).ToDictionary(axis => axis.AxisNo);
			// With no candidate amplifier, null is returned and the channel rows and axis tables
			// are left untouched.
			if (amdic.Count <= 0) { return null; }
			foreach (CalvaVik.SetupSystem.SS06000.Channel ch in CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.ScrollableAnyChannels) {
				SS00070.ApplicationSettingsManager.ScrollChCondition cond = scrollChConds.GetValue((Int32)ch);
				if (cond == null || cond.AxisNo == null || cond.AmpID == null) { continue; }
				AxisManager am = amdic.GetValue(cond.AxisNo);
				// A saved condition is applied only when its axis is still a candidate and the
				// amplifier ID matches, so a different amplifier on the same axis number does not
				// inherit the saved assignment.
				if (am == null || am.AmpId != cond.AmpID) { continue; }
				DSTraceInfo.ChannelSelectRow chSelRow = channelSelectTable.SelectChannelSelectRow(ch);
				if (chSelRow != null) {
					chSelRow.AxisNo = cond.AxisNo;
				}
			}
			// The smallest axis number by string comparison becomes the default for rows without
			// an axis; e.g. keys "02" and "01" give "01".
			String defaultAxisNo = amdic.Keys.Min();
			//Table初期化
			IEnumerable<String> axisids = channelSelectTable.Select(chSelRow => chSelRow.IsAxisNoNull() ? defaultAxisNo : chSelRow.AxisNo).Distinct();
			axisInfoTable.Clear();
			foreach (String axisId in axisids) {
				AxisManager am = amdic.GetValue(axisId);
				if (am == null) { continue; }
				SS06000AxisMng.AddAxisInfo(am, axisInfoTable);
				// Registers the axis's table 500 and scroll analog parameter table by axis number,
				// where readAmpParameter and the display-string lookups find them later.
				axisTableManager.SetTables(am.AxisNo, am.AmpId, am.TBL500SetupApplicationAddress, am.TBL400AddressList_ScrollAnalogParameter);
			}
			return defaultAxisNo;
		}
		#endregion

		#region スクロール発生条件
		private void loadScrollConditions(String defaultAxis)
		{
			// Digital channels are always read. After an analog read reports a data length above
			// 4, the next analog channel is disabled without being read, and normal reading
			// resumes after it. Any exception disables only the channel that threw it.
			Boolean hasError = false;
			foreach (CalvaVik.SetupSystem.SS06000.Channel channel in CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.ScrollableAnyChannels) {
				try {
					if (channel.IsAnalogChannel()) {
						Int32 dataLen;
						if (hasError) {
							disableChSelectInfo(channel);
							dataLen = 0;
						}
						else {
							dataLen = readAmpChSelectInfo(channel, defaultAxis);
						}
						// hasError is recomputed on every analog pass, and a skipped channel gives
						// dataLen 0, which clears it. E.g. three analog channels whose reads would
						// give 8, 2 and 2: the first is read and flags the error, the second is
						// disabled, the third is read normally.
						hasError = (4 < dataLen);
						// The channel that reported the long length stays enabled only when it is
						// AnalogChannel_1.
						if (4 < dataLen && channel != CalvaVik.SetupSystem.SS06000.Channel.AnalogChannel_1) {
							disableChSelectInfo(channel);
						}
					}
					else {
						readAmpChSelectInfo(channel, defaultAxis);
					}
				}
				catch {
					// A failed read disables only this channel and leaves hasError as it was.
					disableChSelectInfo(channel);
				}
			}
		}

        /// <summary>
        /// 指定された測定チャンネルが選択している測定パラメータを読み込みます。
        /// </summary>
        /// <param name="channel">読み込むチャンネル</param>
        private Int32 readAmpChSelectInfo(CalvaVik.SetupSystem.SS06000.Channel channel, String defaultAxis) {
			DSTraceInfo.ChannelInfoRow       chInfoRow = channelInfoTable.SelectChannelInfoRow(channel);
			DSTraceInfo.ChannelSelectRow chSelRow = channelSelectTable.SelectChannelSelectRow(channel);
			String axisNo = null;
			if (!chSelRow.IsAxisNoNull()) {
				axisNo = chSelRow.AxisNo;
			}
			// The row's own axis is used first; a null or empty axis falls back to defaultAxis.
			if (String.IsNullOrEmpty(axisNo)) {
				axisNo = defaultAxis;
			}
			// The value is cleared and the channel hidden before any read, so if a read below
			// throws, the channel stays unselected and hidden. Visibility returns only at the end
			// of a successful read.
			chSelRow.SetValueNull();
			chInfoRow.ChannelVisible = false;
			Int32 dataLen = 0;
			try {
				// EndEdit runs in the finally block, so the row leaves edit mode even when an
				// amplifier read throws.
				chSelRow.BeginEdit();

				//コードの取得
				String paramCode = channel.GetScrollSelectParamCode();
				String addrParamCode = channel.GetScrollAddressCode();
				String dataTypeParamCode = channel.GetScrollDataTypeCode();

				chSelRow.AxisNo = axisNo;
				// Returns an empty string when the code is not in the axis's table 500, and throws
				// when communication fails.
				String selectedValue = readAmpParameter(axisNo, paramCode);
				chSelRow.Value = selectedValue;

				// "スクロール発生条件選択"が「その他」の場合のみ、
				// "スクロール発生条件Addr.", "スクロール発生条件データタイプ", "スクロール発生条件小数点位置"を読み込む
				if (selectedValue == "FF"){
					String addressValue = readAmpParameter(axisNo, addrParamCode);
					String dataTypeValue = readAmpParameter(axisNo, dataTypeParamCode);

					chSelRow.Address = addressValue;
					chSelRow.DataType = dataTypeValue;
					// PointUnderLen is set to 0 here rather than read; for analog channels the
					// display string shows it in parentheses.
					chSelRow.PointUnderLen = 0;

				    // データ長の取得
					if (channel.IsAnalogChannel()) {
						// For analog channels the data length comes from the data type code just
						// read; digital channels always count as length 1.
						BytesLength bytesLen = BytesLengthExtensions.FromHex(dataTypeValue);
						dataLen = bytesLen.GetDataLength();
				    }
				    else {
						dataLen = 1;
				    }
				}
				else {
					// クリア
					chSelRow.SetAddressNull();
					chSelRow.SetDataTypeNull();
					chSelRow.SetPointUnderLenNull();

				    // データ長の取得
					if (channel.IsAnalogChannel()) {
						// The selection is parsed as hex, e.g. "1A" gives 26, and looked up in the
						// axis's extended table 400, with length 1 when no row matches. A non-hex
						// value throws, and loadScrollConditions then disables the channel.
						Byte selval = Convert.ToByte(selectedValue, 16);
					    DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow ep;
						ep = SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(axisTableManager.GetExtTBL400(axisNo), selval);
						if (ep == null) {
							dataLen = 1;
						}
						else {
							dataLen = ep.DataLen;
						}
					}
					else {
						dataLen = 1;
				    }
				}
				// Reached only when every read above succeeded.
				chInfoRow.ChannelVisible = true;
			}
			finally {
				chSelRow.EndEdit();
			}
			return dataLen;
		}

		/// <summary>測定情報のチャンネル使用/未使用に関わらず
		/// 指定された測定チャンネルの情報を無効にします。</summary>
		/// <param name="channel">無効にするチャンネル</param>
		private void disableChSelectInfo(CalvaVik.SetupSystem.SS06000.Channel channel) {
			DSTraceInfo.ChannelInfoRow       chInfoRow = channelInfoTable.SelectChannelInfoRow(channel);
			DSTraceInfo.ChannelSelectRow chSelRow = channelSelectTable.SelectChannelSelectRow(channel);
			// Unlike readAmpChSelectInfo, this leaves the axis, address and data type fields as
			// they were and clears only the value and visibility.
			chSelRow.SetValueNull();
			chInfoRow.ChannelVisible = false;
		}

		/// <summary>TraceConditionsテーブルの表示用文字列を更新します。</summary>
		private Boolean updateScrollConditionsDisplayStrings()
		{
			// Returns false if any row with a value ends with an empty display name. Rows without
			// a value are skipped and do not affect the result. Only the length check
			// short-circuits, so every row is still updated after the first failure.
			Boolean retVal = true;
			foreach (DSTraceInfo.ChannelSelectRow row in channelSelectTable.Rows) {
				if (row.IsValueNull()) { continue; }
				CalvaVik.SetupSystem.SS06000.Channel ch = ChannelExtensions.FromHex(row.Channel);
				//「その他」の場合はaddress,data typeの文字列も変更する。
				if (row.Value == "FF") {
					// For the FF selection the data type is shown as code and symbol, wrapped with
					// the address. E.g. address "001234", type text "T" and PointUnderLen 2 give
					// "001234[T](2)" for an analog channel and "001234[T]" for a digital one.
					String str = SS06000MDBMng.Get_TableValueNameString(axisTableManager.GetTBL500(row.AxisNo), axisTableManager.GetExtTBL121(row.AxisNo), "170"
						, ch.GetScrollDataTypeCode(), row.DataType, SS06000MDBMng.DisplayedType.Code_Symbol_NameString);
					// An unknown data type leaves the whole name empty, which makes the method
					// return false.
					if (String.IsNullOrEmpty(str)) {
						row.NM_Value = string.Empty;
					} else {
						if (ch.IsAnalogChannel()) {
							row.NM_Value = String.Format("{0}[{1}]({2})", row.Address, str, row.PointUnderLen);
						} else {
							row.NM_Value = String.Format("{0}[{1}]", row.Address, str);
						}
					}
				} else {
					row.NM_Value = SS06000MDBMng.Get_TableValueNameString(axisTableManager.GetTBL500(row.AxisNo), axisTableManager.GetExtTBL121(row.AxisNo), "170"
						, ch.GetScrollSelectParamCode(), row.Value, SS06000MDBMng.DisplayedType.NameString);
				}
				retVal = retVal && row.NM_Value.Length != 0;
			}
			return retVal;
		}
		#endregion

		#region サーボアンプ通信

		/// <summary>
		/// サーボアンプからパラメータを読み込みます。
		/// </summary>
		/// <param name="axisNo">軸No(16進数文字列(0x付けないで)6桁、FE(上位4桁)はConvert.ToInt32(axisNo.Substring(0, 4), 16)を行って韻次数</param>
		/// <param name="code">パラメータ名の文字列もしくは16進数文字列(ex."0x004F" or "004F")</param>
		/// <returns>読み込んだ値("0034"等の短縮文字列)</returns>
		private String readAmpParameter(String axisNo, String code)
		{
			DSAmpInfo.TBL_500_SetupApplicationAddressRow readParamInfo;
			// Drops the parameter metadata and returns only the value.
			return readAmpParameter(axisNo, code, out readParamInfo);
		}

		private String readAmpParameter(String axisNo, String code, out Byte point_under_len)
		{
			DSAmpInfo.TBL_500_SetupApplicationAddressRow readParamInfo;
			String retVal = readAmpParameter(axisNo, code, out readParamInfo);
			// Returns the table row's decimal position along with the value read.
			point_under_len = Convert.ToByte(readParamInfo.PointUnderLen);
			return retVal;
		}

		/// <summary>指定された軸アドレスからパラメータが格納されたアドレスとデータ長を取得し、
		/// 値を読み込みます。</summary>
		/// <param name="axisNo">軸No(16進数文字列(0x付けないで)6桁、FE(上位4桁)はConvert.ToInt32(axisNo.Substring(0, 4), 16)を行って韻次数</param>
		/// <param name="code">パラメータ名の文字列もしくは16進数文字列(ex."0x004F" or "004F")</param>
		/// <param name="readParamInfo">読み込んだパラメータの情報</param>
		/// <returns>読み込んだ値("0034"等の短縮文字列)</returns>
		private String readAmpParameter(String axisNo, String code, out DSAmpInfo.TBL_500_SetupApplicationAddressRow readParamInfo)
		{
			DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable = axisTableManager.GetTBL500(axisNo);
			// Only the first matching row of the axis's table 500 is used.
			DSAmpInfo.TBL_500_SetupApplicationAddressRow[] res = (DSAmpInfo.TBL_500_SetupApplicationAddressRow[])appAddrTable.Select(SS06000FilterStr.Create_SetupAppliAddress("170", code));
			// An unknown code returns an empty string and null metadata instead of throwing,
			// unlike writeAmpParameter.
			if (res.Length < 1) { readParamInfo = null; return String.Empty; }
			readParamInfo = res[0];
			//読み込んだ値から軸番号、アドレス、長さを渡してアンプから値を取得
			Byte axno = Byte.Parse(axisNo, System.Globalization.NumberStyles.HexNumber);
			Int32 addr = readParamInfo.Address;
			Byte len = Convert.ToByte(readParamInfo.DataLen);

			return readAmpParameter(axno, addr, len);
		}

		/// <summary>アドレス、データ長からアンプのパラメータを読み込みます。</summary>
		/// <param name="axisNo">軸No</param>
		/// <param name="readAddr">読み込むアドレスのデクリメント文字列</param>
		/// <param name="readDataLen">読み込むデータ長</param>
		/// <returns>読み込んだ値を16進数文字列で返します</returns>
		private String readAmpParameter (Byte axisNo, Int32 readAddr, Byte readDataLen) {
			SS00050.RequestProcess reqCmd = new SS00050.RequestProcess(axisNo);
			// The address is sent as six uppercase hex digits, e.g. 4660 becomes "001234".
			String sendCmd = AddressParameterReadService.CreateSendServiceString(readAddr.ToString("X6"), readDataLen);
			reqCmd.SendService.Add(sendCmd);
			Send(reqCmd);
			// A failed request becomes a SetupApplicationException carrying the communication
			// error text, which callers such as loadScrollConditions catch per channel.
			if (reqCmd.Result != SS00050.CommunicationResult.Success) {
				String msg = getCommErrorMessage(reqCmd);
				throw new SetupApplicationException(msg);
			}
			Debug.Assert(reqCmd.RecvService.Count == 1);
			String[] response = AddressParameterReadService.ParseRecieveData(readDataLen, reqCmd.RecvService[0]);
			// Only element 1 of the parsed reply is returned as the value.
			return response[1];
		}

		/// <summary>
		/// ラスタ間でアドレスまたはデータ長が不連続な複数パラメータを複数回読み込みます。
		/// </summary>
		/// <param name="axisNo">軸番号</param>
		/// <param name="readAddr">アドレス</param>
		/// <param name="readDataLen">データ長</param>
		/// <param name="readCount">呼び出し回数</param>
		/// <returns>読み出したパラメータの16進表記が格納された配列</returns>
		private String[] readAmpParameter(Byte axisNo, Int32 readAddr, Byte readDataLen, Byte readCount)
		{
			SS00050.RequestProcess reqCmd = new SS00050.RequestProcess(axisNo);
			// readCount goes to the service, so a single request covers all the repeated reads.
			String sendCmd = AddressParameterReadService.CreateSendServiceString(readAddr.ToString("X6"), readDataLen, readCount);
			reqCmd.SendService.Add(sendCmd);
			Send(reqCmd);
			if (reqCmd.Result != SS00050.CommunicationResult.Success) {
				String msg = getCommErrorMessage(reqCmd);
				throw new SetupApplicationException(msg);
			}
			Debug.Assert(reqCmd.RecvService.Count == 1);
			// 再構築
			String[] resData = AddressParameterReadService.ParseRecieveData(readDataLen, reqCmd.RecvService[0]);
			// The first parsed element is dropped so the result holds only the values read; e.g. a
			// parsed array of 4 gives 3 values.
			String[] response = new String[resData.Length - 1];
			Array.Copy(resData, 1, response, 0, response.Length);
			return response;
		}

		/// <summary>
		/// サーボアンプへパラメータを書き込みます。</summary>
		/// <param name="axisNo">軸No(16進数文字列(0x付けないで)6桁、FE(上位4桁)はConvert.ToInt32(axisNo.Substring(0, 4), 16)を行って韻次数</param>
		/// <param name="code">パラメータ名の文字列もしくは16進数文字列(ex."0x004F" or "004F")</param>
		/// <param name="writeValue">書き込む値</param>
		private void writeAmpParameter(String axisNo, String code, String writeValue)
		{
			DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable = axisTableManager.GetTBL500(axisNo);
			writeAmpParameter(axisNo, appAddrTable, code, writeValue);
		}

		/// <summary>
		/// サーボアンプへパラメータを書き込みます。
		/// </summary>
		/// <param name="axisNo">軸No(16進数文字列(先頭に0x付けないで)6桁、FE(上位4桁)はConvert.ToInt32(axisNo.Substring(0, 4), 16)を行って整数)</param>
		/// <param name="appAddrTable">テーブル500</param>
		/// <param name="code">パラメータ名の文字列もしくは16進数文字列(ex."0x004F" or "004F")</param>
		/// <param name="writeValue">書き込む値</param>
		private void writeAmpParameter (String axisNo, DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable, String code, String writeValue) {
			DSAmpInfo.TBL_500_SetupApplicationAddressRow[] res = (DSAmpInfo.TBL_500_SetupApplicationAddressRow[])appAddrTable.Select(SS06000FilterStr.Create_SetupAppliAddress("170", code));
			// Unlike a read, an unknown code throws with a warning message rather than skipping
			// the write.
			if (res.Length < 1) { throw new SetupApplicationException(MessageManager.GetMessage("MSG_06000_W100")); }
			DSAmpInfo.TBL_500_SetupApplicationAddressRow readParamInfo = res[0];
			Byte axno = Byte.Parse(axisNo, System.Globalization.NumberStyles.HexNumber);
			Int32  addr = readParamInfo.Address;
			Byte len  = Convert.ToByte(readParamInfo.DataLen);
			writeAmpParameter(axno, addr, len, writeValue);
		}

		/// <summary>
		/// 指定したアドレスにサーボアンプのパラメータを書き込みます。
		/// </summary>
		/// <param name="axisNo">軸番号(0～FF)</param>
		/// <param name="writeAddr">書き込む先のアドレス</param>
		/// <param name="writeDataLen">書き込むデータ長</param>
		/// <param name="writeValue">書き込む値を表す16進数文字列</param>
		private void writeAmpParameter (Byte axisNo, Int32 writeAddr, Byte writeDataLen, String writeValue) {
			SS00050.RequestProcess reqCmd = new SS00050.RequestProcess (axisNo);
			// The value is sent as a hex string with the address formatted to six hex digits, as
			// for reads.
			String sendCmd = AddressParameterWriteService.CreateSendServiceString(writeAddr.ToString("X6"), writeDataLen, writeValue);
			reqCmd.SendService.Add (sendCmd);
			Send (reqCmd);
			if (reqCmd.Result != SS00050.CommunicationResult.Success) {
				String msg = getCommErrorMessage(reqCmd);
				throw new SetupApplicationException(msg);
			}
		}

		private String getCommErrorMessage(SS00050.RequestProcess reqCmd) {
			String msg = SS00050.CommunicationThreadManager.GetComErrorMessage(reqCmd);
			if (String.IsNullOrEmpty(msg)) {
				// When the communication layer gives no text, a generic message is used with the
				// axis number in hex, e.g. axis 10 as "A".
				msg = MessageManager.GetMessage("MSG_00050_E001", new String[] { reqCmd.Axis.ToString("X"), String.Empty });
			}
			return msg;
		}
		#endregion
		#endregion

		#region File Manipulation
		/// <summary>
		/// 指定のファイルからファイルを読み込み測定結果を表示します。
		/// </summary>
		/// <param name="filePath">ファイルのパス</param>
		/// <returns>ファイルの読み込みが成功したらtrue、失敗したらfalseを返します。</returns>
		private Boolean loadDataFile(String filePath) {
			// A missing file shows a warning and returns before the try block, so none of the
			// finally cleanup runs.
			if (!File.Exists(filePath)) {
				MessageManager.Show(this, "MSG_W039", Text, filePath);
				return false;
			}
			try {
				Cursor     = Cursors.WaitCursor;
				scrollFileManager.Open(filePath, SS00070.ApplicationSettingsManager.Instance.ApplicationEncoding, true);
				// Fills scrollInfo, the axis, channel and measurement tables, and the analog and
				// digital measure point values from the file.
				scrollFileManager.ReadFileInfo(scrollInfo, axisInfoTable,
					channelSelectTable, channelInfoTable, measureInfoTable,
					ref analogMeasurePoints, ref digitalMeasurePoints, false);
				//テーブル初期化
				try {
				// Errors while the tables are rebuilt are logged and reported with their own
				// message; other errors reach the outer handlers.
				DSAmpInfo info = new DSAmpInfo();
				axisTableManager.ClearTables();
				foreach (DSTraceInfo.AxisInfoRow axisInfoRow in axisInfoTable) {
					// The AmpID is split into its first four characters and the remainder, which
					// become the two leading arguments of the table load.
					String fe = axisInfoRow.AmpID.Substring(0, 4);
					String axisNo = axisInfoRow.AmpID.Substring(4);
					// One DSAmpInfo is reused for every axis, so it is cleared on each pass and
					// its tables are copied before registration; without Copy every axis would
					// share tables that the next pass refills.
					info.Clear();
					info.LoadTBL_500_SetupApplicationAddress(fe, axisNo, axisInfoRow.Var1Figure, axisInfoRow.Var1Unit, axisInfoRow.Var2Figure, axisInfoRow.Var2Unit);
					info.LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm("170", "030", "171", axisInfoRow.AmpID, info.TBL_500_SetupApplicationAddress, axisInfoRow.Var1Figure, axisInfoRow.Var1Unit, axisInfoRow.Var2Figure, axisInfoRow.Var2Unit);
					DSAmpInfo.TBL_500_SetupApplicationAddressDataTable tbl = (DSAmpInfo.TBL_500_SetupApplicationAddressDataTable)info.TBL_500_SetupApplicationAddress.Copy();
					DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable tbl400 = (DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmDataTable)info.EXT_TBL_400_AddressList_ChannelSelPrm.Copy();
					axisTableManager.SetTables(axisInfoRow.AxisNo, axisInfoRow.AmpID, tbl, tbl400);
				}
				//カーソル座標の読み込み
				SS00070.ApplicationSettingsManager settings = SS00070.ApplicationSettingsManager.Instance;
				for (int i = 0; i < scrollFileManager.Cursors.Length; i++) {
					TraceFileManager.CursorInfo cursorInfo = scrollFileManager.Cursors[i];
					CursorPanel.ICursorAttributes comp = cursorForm.Cursors.ElementAt(i).CursorAttributes;
					// Negative positions and empty colours in the file are replaced by the form's
					// current cursor positions and the configured colours for cursor i.
					// ElementAt(i) requires the form to have at least as many cursors as the file.
					if (cursorInfo.TPositions[0] < 0) { cursorInfo.TPositions[0] = comp.T1Index; }
					if (cursorInfo.TPositions[1] < 0) { cursorInfo.TPositions[1] = comp.T2Index; }
					if (cursorInfo.VPositions[0] < 0) { cursorInfo.VPositions[0] = comp.V1Index; }
					if (cursorInfo.VPositions[1] < 0) { cursorInfo.VPositions[1] = comp.V2Index; }
					if (cursorInfo.TColors[0].IsEmpty) { cursorInfo.TColors[0] = settings.AnyTCursorColors[i][0]; }
					if (cursorInfo.TColors[1].IsEmpty) { cursorInfo.TColors[1] = settings.AnyTCursorColors[i][1]; }
					if (cursorInfo.VColors[0].IsEmpty) { cursorInfo.VColors[0] = settings.AnyVCursorColors[i][0]; }
					if (cursorInfo.VColors[1].IsEmpty) { cursorInfo.VColors[1] = settings.AnyVCursorColors[i][1]; }
				}
				//測定時にoverlap実行されているか
				Int32 measureVisibleCount = measureInfoTable.Count(item => item.MeasureVisible);
				// Two or more visible measurements in the file turn on overlapped waveform
				// display.
				if (1 < measureVisibleCount) {
					scrollFileManager.OverlapWaveform = true;
				}
				}
				catch (Exception ex) {
					LogManager.WriteErrorLog(ex);
					MessageManager.Show(this, "MSG_E021", Text);
					return false;
				}

				// If any channel's display string cannot be built, the form is reset to no display
				// and false is returned, leaving FilePath unchanged.
				if (!updateScrollConditionsDisplayStrings()) {
					updateControls(DisplayStatus.None);
					updateUIStatus(false);
					return false;
				}
				else {
					FilePath = filePath;
					Text = GetFormTitle();

					updateControls(DisplayStatus.DataFile);
					updateWindowFromDataFile();

					return true;
				}
			}
			catch (SetupApplicationException ex) {
				// Application and communication errors show their own message text as an error.
				MessageManager.Show(this, ex.Message, Text, MessageManager.MessageType.Error);
				return false;
			}
			catch (Exception ex) {
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(this, "MSG_W030", Text);
				return false;
			}
			finally {
				// Runs on every path after the existence check: the file is closed, cursor values
				// are refreshed and the UI status is updated even after a failure.
				scrollFileManager.Close();
				refreshAllCursorValues();
				updateUIStatus(false);
				Cursor = Cursors.Default;
			}
		}
        #endregion
        #region scrollableAxisManager_ScrollableAxisChanged
        private void scrollableAxisManager_ScrollableAxisChanged(Object sender, ScrollableAxisManager.ScrollableAxisChangedEventArgs e) {
            // The event may arrive on another thread, so the handler calls itself again on the UI
            // thread and returns; Invoke blocks the raising thread until that call finishes.
            if (InvokeRequired) { MethodInvoker mi = delegate { scrollableAxisManager_ScrollableAxisChanged(sender, e); }; Invoke(mi); return; }
            //判定
            Boolean invokeRequired = false;
            // A Leave event matters only when the departing axis is in axisInfoTable, and Clear
            // always matters; anything else just refreshes the axis status shown in the conditions
            // control.
            if (e.Type == ScrollableAxisManager.EventType.Leave) {
	            foreach (DSTraceInfo.AxisInfoRow axisInfo in axisInfoTable) {
		            if (axisInfo.AxisNo == e.Axis.AxisNo) { invokeRequired = true; break; }
	            }
            } else if(e.Type == ScrollableAxisManager.EventType.Clear) {
	            invokeRequired = true;
            }
            //表示切り替え
            if (invokeRequired) {
	            //スクロール停止
	            stopScrolling();
	            //UIロック解除
	            scrollableAxisManager.Dispose(); scrollableAxisManager = null;
	            // Any condition edit in progress is reset before edit mode is turned off.
	            if (dScrollConditions.EditMode) {
		            dScrollConditions.ResetDisplay();
		            dScrollConditions.EditMode = false;
	            }
	            OpenKBN = SS00100.FrmSS00101.OPEN_KBN.FILE;
	            // With no collected data the form shows nothing; otherwise the status is set
	            // directly so the data already shown stays displayed as file data.
	            if (dGraph.DataCount < 1) {
		            updateControls(DisplayStatus.None);
	            } else {
		            displayStatus = DisplayStatus.DataFile;
	            }
	            //画面を更新
	            dGraph.RefleshGraph();
	            updateFailedPoints();
	            updateGraphControlsStatus(0 < dGraph.DataCount);
	            updateUIStatus(false);
            } else {
	            dScrollConditions.UpdateAxisStatus(ProjectManager.AxisInfo);
            }
        }
        #endregion
        #endregion
    }
}
