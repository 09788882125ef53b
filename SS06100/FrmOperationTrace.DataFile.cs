/*
 * Loads a saved waveform trace into the operation trace form from either a CSV file or a binary
 * file, then refreshes the display. The CSV path lets traceFileManager fill the shared trace info,
 * axis, channel, measure tables and point hashtables directly, fills unset cursor positions and
 * colors, and restores the window state read from the file. The binary path reads through a
 * BinaryFileManager and rebuilds the same shared tables and point hashtables itself, through
 * setBinaryData, readBinUpdateChSelectInfo and setBinaryRecordData, then applies default window
 * settings. Both paths call loadTable for the amp-dependent tables, and in finally they close the
 * file, refresh cursor values and restore the mouse cursor. confirmSaveChanges offers to save
 * changed data before the file is closed.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00082;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Cursor;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.FileManager;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;

namespace CalvaVik.SetupSystem.SS06100
{
	public partial class FrmOperationTrace : SS00100.FrmSS00101
	{
		/// <summary>
		/// CSV波形データファイルの読み込み
		/// </summary>
		/// <param name="filePath">CSVファイルパス</param>
		/// <returns>波形読込成否</returns>
		private bool loadDataFile_csv(string filePath)
		{
			// The outer try makes sure the finally block closes traceFileManager on every exit,
			// including the early return false below.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.traceFileManager.Open(filePath, SS00070.ApplicationSettingsManager.Instance.ApplicationEncoding, true);
				this.traceFileManager.ReadFileInfo(this.traceInfo, this.axisInfoTable,
																this.channelSelectTable,
																this.channelInfoTable,
																this.measureInfoTable,
																ref this.analogMeasurePoints,
																ref this.digitalMeasurePoints,
																true);
				// The axis row can only be selected after ReadFileInfo has filled axisInfoTable.
				DSTraceInfo.AxisInfoRow recAxisInfo = this.axisInfoTable.SelectAxisInfoRowToTrace();

				// Any failure in the amp tables or cursor setup is logged and rethrown as a
				// SetupApplicationException carrying MSG_E021, so the outer handler shows that
				// text instead of the generic MSG_W030.
				try
				{	// アンプ依存テーブル
					// AmpID holds the main ID in its first four characters and the sub ID after
					// them, e.g. "00120003" gives "00120" split as "0012" and "0003"; an AmpID
					// shorter than four characters throws here and ends up as MSG_E021.
					loadTable(recAxisInfo, recAxisInfo.AmpID.Substring(0, 4), recAxisInfo.AmpID.Substring(4));
					// Cursor値読込
					SS00070.ApplicationSettingsManager appSettings = SS00070.ApplicationSettingsManager.Instance;
					// The file's cursors are paired with the cursor form's cursors by position
					// through ElementAt(i), so the form must have at least as many cursors as the
					// file.
					for (int i = 0; i < this.traceFileManager.Cursors.Length; i++)
					{
						TraceFileManager.CursorInfo cursorInfo = this.traceFileManager.Cursors[i];
						MeasureCursorForm.IMeasurementInfo measureInfo = this.cursorForm.Cursors.ElementAt(i);
						CursorPanel.ICursorAttributes attributes = measureInfo.CursorAttributes;
						// A negative stored position counts as unset and is replaced by the index
						// the cursor panel currently holds.
						if (cursorInfo.TPositions[0] < 0)
						{
							cursorInfo.TPositions[0] = attributes.T1Index;
						}
						if (cursorInfo.TPositions[1] < 0)
						{
							cursorInfo.TPositions[1] = attributes.T2Index;
						}
						if (cursorInfo.VPositions[0] < 0)
						{
							cursorInfo.VPositions[0] = attributes.V1Index;
						}
						if (cursorInfo.VPositions[1] < 0)
						{
							cursorInfo.VPositions[1] = attributes.V2Index;
						}
						// An empty stored color is replaced by the application default pair for
						// cursor i.
						if (cursorInfo.TColors[0].IsEmpty)
						{
							cursorInfo.TColors[0] = appSettings.AnyTCursorColors[i][0];
						}
						if (cursorInfo.TColors[1].IsEmpty)
						{
							cursorInfo.TColors[1] = appSettings.AnyTCursorColors[i][1];
						}
						if (cursorInfo.VColors[0].IsEmpty)
						{
							cursorInfo.VColors[0] = appSettings.AnyVCursorColors[i][0];
						}
						if (cursorInfo.VColors[1].IsEmpty)
						{
							cursorInfo.VColors[1] = appSettings.AnyVCursorColors[i][1];
						}
					}

					// More than one visible measurement turns on overlapping waveforms; this
					// method only ever sets OverlapWaveform to true, never back to false.
					int measureCount = this.measureInfoTable.Count(item => item.MeasureVisible);
					if (1 < measureCount)
					{
						this.traceFileManager.OverlapWaveform = true;
					}
					// When AlwaysTraceHistory is off, more than one measurement row of any
					// visibility is also enough to overlap.
					if (!appSettings.AlwaysTraceHistory)
					{
						if (1 < this.measureInfoTable.Rows.Count)
						{
							this.traceFileManager.OverlapWaveform = true;
						}
					}
				}
				catch (Exception ex)
				{
					LogManager.WriteErrorLog(ex);
					throw new SetupApplicationException(MessageManager.GetMessage("MSG_E021"));
				}

				// ----- 表示制御値を更新 -----
				this.ampMotorTypeFlame.AmpTypeName = recAxisInfo.AmpType;
				this.ampMotorTypeFlame.MotorTypeName = recAxisInfo.MotorType;

				// トレース条件ラベル等の文字列更新
				if (!this.updateTraceConditionsDisplayStrings())
				{
					// On failure the controls are reset to the empty state and false is returned;
					// the finally block still closes the file.
					this.updateControls(DisplayStatus.None);
					updateUIStatus(false);
					return false;
				}

				// ----- 共通側との連携コントロールへの値設定 -----
				this.FilePath = filePath;
				// These values feed the form title built by GetFormTitle on the next line, so they
				// must be set first.
				this.AxisNoHex = recAxisInfo.AxisNo;
				this.AxisName = recAxisInfo.AxisNM;
				this.Text = GetFormTitle();

				// ----- 表示コントロールの有効/無効設定 -----
				this.updateControls(DisplayStatus.DataFile);

				//保存していた情報を復元する
				updateWindowFromDataFile();
				// This runs after the window state is restored, so the auto range is computed
				// against the restored layout.
				updateChInfoAutoRange();

				// 読み込みに成功
				return true;
			}
			catch (SetupApplicationException ex)
			{
				// Messages raised on purpose, such as MSG_E021, are shown as errors with their own
				// text.
				MessageManager.Show(this, ex.Message, this.Text, SS00002.MessageManager.MessageType.Error);
				return false;
			}
			catch (Exception ex)
			{
				// Any other exception is logged and reported with the generic MSG_W030.
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(this, "MSG_W030", this.Text);
				return false;
			}
			finally
			{
				// The file is closed before cursor values are refreshed, on success and failure
				// alike.
				this.traceFileManager.Close();
				this.refreshAllCursorValues();
				updateUIStatus(false);
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// アンプ依存テーブル更新
		/// </summary>
		/// <param name="recAxisInfo"></param>
		/// <param name="strAmpMainID"></param>
		/// <param name="strAmpSubID"></param>
		private void loadTable(DSTraceInfo.AxisInfoRow recAxisInfo, String strAmpMainID, String strAmpSubID)
		{
			// The main and sub IDs are stored on targetInfo first, because the table loads below
			// read them back from there.
			this.targetInfo.AmpMainID = strAmpMainID;
			this.targetInfo.AmpSubID = strAmpSubID;

			var dsAmpInfo = new DSAmpInfo();
			dsAmpInfo.LoadTBL_500_SetupApplicationAddress(this.targetInfo.AmpMainID, this.targetInfo.AmpSubID,
				recAxisInfo.Var1Figure, recAxisInfo.Var1Unit,
				recAxisInfo.Var2Figure, recAxisInfo.Var2Unit);
			// AppAddrTable must be assigned here, before the next load, which takes it as an
			// argument.
			this.targetInfo.AppAddrTable = dsAmpInfo.TBL_500_SetupApplicationAddress;

			// The channel select parameter table is built from the full AmpID and the address
			// table just loaded, with the same Var1/Var2 figures and units.
			dsAmpInfo.LoadEXT_TBL_400_AddressList_AnalogChannelSelPrm("160", "030", "161", recAxisInfo.AmpID,
				this.targetInfo.AppAddrTable,
					recAxisInfo.Var1Figure, recAxisInfo.Var1Unit,
					recAxisInfo.Var2Figure, recAxisInfo.Var2Unit);
			this.targetInfo.ChannelSelectParamTable = dsAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrm;
			this.targetInfo.AmpDependItemTable = this.loadAmpDependTable(recAxisInfo.AmpID);
		}

		/// <summary>
		/// バイナリ波形データファイルの読み込み
		/// </summary>
		/// <param name="filePath">バイナリファイルパス</param>
		/// <returns>波形読込成否</returns>
		private bool loadDataFile_binary(string filePath)
		{
			// The manager is created outside the try so the finally block can always close it.
			BinaryFileManager binaryMng = new BinaryFileManager();
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// The progress bar counts to 100: reading the binary data takes it to half,
				// setBinaryData adds a quarter, and the end sets it full.
				using (FrmProcessBar progressbar = new FrmProcessBar())
				{
					progressbar.Owner = this;
					progressbar.Text = this.Text;
					progressbar.MaxValue = 100;
					progressbar.Show(this);

					binaryMng.Open(filePath);
					binaryMng.ReadBinaryData(progressbar, progressbar.MaxValue / 2);
					//トレースデータのみ受付可能とする
					if (!binaryMng.DataKind.Equals("trace"))
					{
						// Only files whose DataKind equals "trace" are accepted; anything else is
						// rejected with MSG_W701.
						throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
					}

					// setBinaryData fills axisInfoTable, so the axis row below can only be
					// selected after this call.
					this.setBinaryData(binaryMng);
					progressbar.Value += (progressbar.MaxValue / 4);

					// ----- 表示制御値を更新 -----
					DSTraceInfo.AxisInfoRow recAxisInfo = this.axisInfoTable.SelectAxisInfoRowToTrace();
					this.ampMotorTypeFlame.AmpTypeName = recAxisInfo.AmpType;
					this.ampMotorTypeFlame.MotorTypeName = recAxisInfo.MotorType;

					// トレース条件ラベル等の文字列更新
					if (!this.updateTraceConditionsDisplayStrings())
					{
						// Unlike the CSV path, a failure here is raised as MSG_W714 and reported
						// by the catch below after the controls are reset.
						this.updateControls(DisplayStatus.None);
						updateUIStatus(false);
						throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
					}

					// ----- 共通側との連携コントロールへの値設定 -----
					base.FilePath = filePath;
					// These values feed GetFormTitle on the next lines.
					base.AxisNoHex = recAxisInfo.AxisNo;
					base.AxisName = recAxisInfo.AxisNM;
					this.Text = GetFormTitle();

					// ----- 表示コントロールの有効/無効設定 -----
					this.updateControls(DisplayStatus.DataFile);
					// Binary loads apply the default window settings rather than window values
					// read from the file.
					this.initWindowSetting();
					this.updateChInfoAutoRange();

					progressbar.Value = progressbar.MaxValue;
				}

				// 読み込みに成功
				return true;
			}
			catch (SetupApplicationException ex)
			{
				MessageManager.Show(this, ex.Message, this.Text, SS00002.MessageManager.MessageType.Error);
				return false;
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(this, "MSG_W030", this.Text);
				return false;
			}
			finally
			{
				// Closes the binary file on every exit path before cursor values are refreshed.
				binaryMng.Close();
				this.refreshAllCursorValues();
				updateUIStatus(false);
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// バイナリデータをそれぞれの構造体に格納する。
		/// </summary>
		/// <param name="binaryMng"></param>
		private void setBinaryData(BinaryFileManager binaryMng)
		{
			// A file without any record info is rejected with MSG_W705.
			if (binaryMng.RecordInfo == null || binaryMng.RecordInfo.Count == 0)
			{
				throw new SetupApplicationException(MessageManager.GetMessage("MSG_W705"));
			}

			// Only the first record is used; any further records are ignored.
			RecordInfoData record = binaryMng.RecordInfo[0];

			// The axis table is cleared, so after the add below it holds only the row built here.
			this.axisInfoTable.Rows.Clear();
			DSTraceInfo.AxisInfoRow axisRow = this.axisInfoTable.NewAxisInfoRow();
			// The axis number is written in hex without padding, e.g. 10 becomes "A".
			axisRow.AxisNo = binaryMng.AxisNo.ToString("X");
			axisRow.AxisNM = string.Empty;
			// Main and sub IDs are each padded to four hex digits, e.g. 0x12 and 0x3 give
			// "00120003", which loadTable splits back into "0012" and "0003".
			axisRow.AmpID = binaryMng.AmpMainID.ToString("X4") + binaryMng.AmpSubID.ToString("X4");
			axisRow.AmpType = binaryMng.AmpType.TrimEnd();
			axisRow.MotorType = binaryMng.MotorType.TrimEnd();
			axisRow.SoftVer = binaryMng.SoftVer.TrimEnd();
			string moduleVer = string.Empty;
			// Module versions are joined as four-digit hex groups with dashes, e.g. {0x0102,
			// 0x0A00} gives "0102-0A00"; an empty list leaves an empty string.
			foreach (ushort module in binaryMng.ModuleVer)
			{
				if (!moduleVer.Equals(string.Empty))
				{
					moduleVer += "-";
				}
				moduleVer += module.ToString("X4");
			}
			axisRow.ModuleVer = moduleVer;
			axisRow.Var1Figure = binaryMng.PointUnderLen1;
			axisRow.Var1Unit = String.Empty;
			axisRow.Var2Figure = binaryMng.PointUnderLen2;
			axisRow.Var2Unit = String.Empty;
			this.axisInfoTable.AddAxisInfoRow(axisRow);
			// The same MSG_E021 handling as the CSV path applies when the amp tables fail to load.
			try
			{	// アンプ依存テーブル
				loadTable(axisRow, axisRow.AmpID.Substring(0, 4), axisRow.AmpID.Substring(4));
			}
			catch (Exception ex)
			{
				LogManager.WriteErrorLog(ex);
				throw new SetupApplicationException(MessageManager.GetMessage("MSG_E021"));
			}

			// When the address table has a matching row, its PointUnderLen sets how many decimal
			// places are used to convert the four-digit hex sampling cycle; with no row,
			// SamplingStandard keeps its previous value.
			DataRow[] appAddressRows = this.targetInfo.AppAddrTable.Select(SS06000FilterStr.Create_SetupAppliAddress("160", "020"));
			if (0 < appAddressRows.Length)
			{
				DSAmpInfo.TBL_500_SetupApplicationAddressRow pointRow = (DSAmpInfo.TBL_500_SetupApplicationAddressRow)appAddressRows[0];
				byte pointUnderLen = Convert.ToByte(pointRow.PointUnderLen);
				this.traceInfo.SamplingStandard = Convert.ToDouble(ConvertUtil.ToNumber(binaryMng.SamplingCycle.ToString("X4"), pointUnderLen, false));
			}

			// トレース条件設定:トレースモード
			this.traceInfo.TraceMode = (TraceMode)record.Mode;
			// トレース条件設定:サンプリング周期
			this.traceInfo.SamplingCycle = record.SamplingTimeDiv;
			// トレース開始方式とトリガ条件
			this.traceInfo.TriggerMode = TriggerMode.Auto;
			// トリガ条件:トリガチャンネル
			this.traceInfo.TriggerCh = (Channel)record.TriggerCHSelect;
			// トリガ条件:トリガ設定
			this.traceInfo.TriggerSlope = (TriggerSlope)binaryMng.RecordInfo[0].TriggerSlope;

			// The trigger horizon position is accepted only when it lies within a nonzero buffer
			// size; otherwise both trigger values fall back to 0.
			int bufferingPoints = this.traceInfo.TraceMode.GetBufferingPoints();
			decimal autoTriggerPointDouble = (decimal)record.TriggerHorizonPosition;
			if (autoTriggerPointDouble <= bufferingPoints && bufferingPoints != 0)
			{
				this.traceInfo.TriggerBufferPoint = (ushort)(autoTriggerPointDouble);                                               //バッファ位置設定
				// TriggerIndex is the position as a percentage of the buffer: 128 of 512 gives 25,
				// which the int cast keeps as 25 after the 0.1 is added. Math.Round on decimal
				// rounds halves to even, so 64 of 512 gives 12.5, which rounds to 12.
				this.traceInfo.TriggerIndex = (int)(Math.Round(autoTriggerPointDouble * 100 / bufferingPoints) + 0.1M);	//トリガインデックス設定。少数第一位で四捨五入。
			}
			else
			{
				this.traceInfo.TriggerBufferPoint = (ushort)(0);                                             //バッファ位置0
				this.traceInfo.TriggerIndex = 0;                                                          //トリガインデックス0
			}
			// トリガ条件:しきい値設定
			this.traceInfo.TriggerLevel = (decimal)record.TrigLevel;
			// 連続自動トリガ
			this.traceInfo.ContinuousAutoMode = false;

			// Channel名称取得:配列初期化
			this.channelInfoTable.ClearAddChannelInfoRow(6, 4);

			// dataLength, setPointChAlready and pointChUsedLength carry state from one analog
			// channel to the next in the loop below.
			int dataLength = 0;
			bool setPointChAlready = false;
			int pointChUsedLength = 0;
			int maxAnalogChCount = 1;
			Channel maxAnalogCh = Channel.AnalogChannel_1;
			// maxAnalogChCount is a budget of data-length units shared by the analog channels: 24
			// for the 256-point modes, 12 for the 512-point modes, and 6 for every other mode.
			switch (this.traceInfo.TraceMode)
			{
				case TraceMode.Buffering256P:
				case TraceMode.Buffering256Px2:
					{
						maxAnalogChCount = 24;
						break;
					}
				case TraceMode.Buffering512P:
				case TraceMode.Buffering512Px2:
					{
						maxAnalogChCount = 12;
						break;
					}
				default:
					{
						maxAnalogChCount = 6;
						break;
					}
			}

			// The highest analog channel that may be enabled depends on the trace mode as well as
			// on the budget.
			maxAnalogCh = (Channel)this.traceInfo.TraceMode.GetMaxEnableAnalogCh();

			string axisNo = binaryMng.AxisNo.ToString("X").ToUpper();
			// Every traceable channel is visited, so each one's select row is either filled or
			// cleared.
			foreach (Channel channel in ChannelExtensions.TraceableAnyChannels)
			{
				if ((channel.IsAnalogChannel()))
				{
					// A channel whose data length is over 4 disables the next analog channel,
					// which then returns 0 and re-enables the one after it. E.g. lengths 8, x, 4
					// give channel 1 used, channel 2 cleared, and channel 3 used.
					if (channel <= maxAnalogCh && pointChUsedLength < maxAnalogChCount)
					{
						dataLength = readBinUpdateChSelectInfo(record, channel, axisNo, !setPointChAlready);
						setPointChAlready = (4 < dataLength);
						pointChUsedLength += dataLength;
						// Once the total exceeds the budget, the channel just read is cleared
						// again. The total stays over budget, so every later analog channel takes
						// the else branch, e.g. budget 6 with lengths 4 and 4 keeps channel 1 and
						// clears channel 2 onward.
						if (maxAnalogChCount < pointChUsedLength)
						{
							readBinUpdateChSelectInfo(record, channel, axisNo, false);
						}
					}
					else
					{
						readBinUpdateChSelectInfo(record, channel, axisNo, false);
					}
				}
				else
				{
					// Digital channels are always enabled.
					readBinUpdateChSelectInfo(record, channel, axisNo, true);
				}
			}

			// These are the same 6 analog and 4 digital counts used when the channel info rows
			// were cleared above.
			int indexAnalog = 6;
			int indexDigital = 4;
			this.channelSelectTable.AddChannelSelectRowNoExists(indexAnalog, indexDigital);

			// A single visible measurement with index 0 is created, which matches the single
			// measurement key 0 that setBinaryRecordData stores.
			this.measureInfoTable.Rows.Clear();
			DSTraceInfo.MeasureCommentRow measureRow = this.measureInfoTable.NewMeasureCommentRow();
			// Multiplying by 10000 treats DrvTime as milliseconds, since one millisecond is 10000
			// ticks; when DrvTime itself lies outside the DateTime tick range, DateTime.MinValue
			// is used instead.
			decimal measureLong = record.DrvTime * 10000;
			decimal driveTimeSpan = record.DrvTime;
			if ((decimal)DateTime.MinValue.Ticks <= driveTimeSpan && driveTimeSpan <= DateTime.MaxValue.Ticks)
			{
				// 処理なし
			}
			else
			{
				measureLong = DateTime.MinValue.Ticks;
			}
			measureRow.Index = 0;
			measureRow.Comment = String.Empty;
			measureRow.MeasureDate = new DateTime((long)measureLong) ;
			measureRow.MeasureVisible = true;
			this.measureInfoTable.Rows.Add(measureRow);

			// A separate TraceFileManager is used only to validate the rebuilt tables; any
			// exception it raises becomes MSG_W714.
			TraceFileManager fileManager = new TraceFileManager();
			try
			{
				fileManager.CheckTraceData(this.traceInfo, this.channelSelectTable, this.axisInfoTable);
			}
			catch
			{
				throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
			}

			// The axis number must be 1 to 15; this check runs after the tables have already been
			// filled.
			if(!(1 <= binaryMng.AxisNo && binaryMng.AxisNo <= 15))
			{
				throw new SetupApplicationException(MessageManager.GetMessage("MSG_W714"));
			}

			// バッファに生データを格納する
			this.analogMeasurePoints = null;
			// Both point buffers are dropped before the graph is updated, and setBinaryRecordData
			// then builds new ones.
			this.digitalMeasurePoints = null;
			this.updateGraphControl();
			this.setBinaryRecordData(record);
		}

		/// <summary>
		/// 対象波形パラメータテーブルの更新処理
		/// </summary>
		/// <param name="traceRecord">呼出元からアサインされる構造体の配列</param>
		/// <param name="channel">波形採取のチャンネル</param>
		/// <param name="axisNo">波形採取の機器番号</param>
		/// <returns>データ長(チャンネル無効時は0)</returns>
		private int readBinUpdateChSelectInfo(RecordInfoData traceRecord, Channel channel, string axisNo, bool chEnable)
		{
			// ----- Channel名称取得 -----
			DSTraceInfo.ChannelInfoRow chInfoRow = this.channelInfoTable.SelectChannelInfoRow(channel);
			// Every call first clears the select value and hides the channel, so a disabled call
			// returns 0 and leaves the channel cleared.
			DSTraceInfo.ChannelSelectRow chSelectRow = this.channelSelectTable.SelectChannelSelectRow(channel);
			chSelectRow.SetValueNull();

			chInfoRow.ChannelVisible = false;
			if (!chEnable)
			{
				return 0;
			}

			// ----- CHにセットされているチャンネル番号を取得 -----
			int dataLength = 0;
			// The try/finally makes sure EndEdit closes the BeginEdit below even if a lookup
			// throws.
			try
			{
				chSelectRow.BeginEdit();

				// The channel number minus one indexes both the analog and the digital arrays of
				// the record.
				int analogCHsValuesIndex = channel.GetNo() - 1;

				string value = string.Empty;
				if (channel.IsAnalogChannel())
				{
					// The selector byte is kept as two uppercase hex digits, e.g. 5 becomes "05".
					value = traceRecord.AnalogCHsel[analogCHsValuesIndex].ToString("X2").ToUpper();
				}
				else
				{
					value = traceRecord.DigitalCHsel[analogCHsValuesIndex].ToString("X2").ToUpper();
				}
				chSelectRow.Value = value;
				chSelectRow.AxisNo = axisNo;
				chSelectRow.NM_Value = string.Empty;
				chSelectRow.PointUnderLen = 0;

				// ----- アドレス、データ種別、小数点以下桁数を取得 -----
				if (value == "FF")
				{
					// With selector "FF", the address and data type come straight from the record;
					// an analog channel takes its length from the data type, while a digital
					// channel always counts as 1.
					if (channel.IsAnalogChannel())
					{
						chSelectRow.Address = traceRecord.PchAnalog[analogCHsValuesIndex].ToString("X8").ToUpper();
						chSelectRow.DataType = traceRecord.AnalogDataType[analogCHsValuesIndex].ToString("X2").ToUpper();
						BytesLength bytesLength = CalvaVik.SetupSystem.SS06000.Extensions.BytesLengthExtensions.FromHex(chSelectRow.DataType);
						dataLength = bytesLength.GetDataLength();
					}
					else
					{
						chSelectRow.Address = traceRecord.PchDigital[analogCHsValuesIndex].ToString("X8").ToUpper();
						chSelectRow.DataType = traceRecord.DigitalDataBit[analogCHsValuesIndex].ToString("X2").ToUpper();
						dataLength = 1;
					}
				}
				else
				{
					// For any other selector, address, data type and decimal places are nulled. An
					// analog channel looks up its length in the channel select parameter table and
					// uses 1 when no row matches; a digital channel uses 1.
					chSelectRow.SetAddressNull();
					chSelectRow.SetDataTypeNull();
					chSelectRow.SetPointUnderLenNull();
					if (channel.IsAnalogChannel())
					{
						byte selectValue = Convert.ToByte(value, 16);
						var paramTable = targetInfo.ChannelSelectParamTable;
						DSAmpInfo.EXT_TBL_400_AddressList_ChannelSelPrmRow paramRow = SS06000MDBMng.Get_ExtAddressListChannelSelPrmRow(paramTable, selectValue);
						if (paramRow == null)
						{
							dataLength = 1;
						}
						else
						{
							dataLength = paramRow.DataLen;
						}
					}
					else
					{
						dataLength = 1;
					}
				}

				// The channel is shown only if every step above finished without throwing.
				chInfoRow.ChannelVisible = true;
			}
			finally
			{
				chSelectRow.EndEdit();
			}
			// The returned length is what setBinaryData counts against the analog budget.
			return dataLength;
		}

		/// <summary>
		/// バッファに生データ(正負の符号あり10進数)を格納し、数値変換時に画面に表示する単位に変換する。
		/// </summary>
		/// <param name="traceRecord">生データを格納したレコード情報の構造体</param>
		private void setBinaryRecordData(RecordInfoData traceRecord)
		{
			// setBinaryData sets TriggerMode to Auto before calling this method, so on that path
			// beforePoint is always taken from the record.
			bool isTriggerSingle = (TriggerMode.Single == this.traceInfo.TriggerMode);
			int triggerPos = traceRecord.TriggerPoint;
			int beforePoint = 0;
			if (!isTriggerSingle)
			{
				beforePoint = traceRecord.TriggerPointBefore;
			}
			int afterPoint = traceRecord.TriggerPointAfter;
			int bufferingPoints = this.traceInfo.TraceMode.GetBufferingPoints();
			byte pointDataLen = this.traceInfo.TraceMode.GetLengthPointData();

			//データ先頭位置を算出
			int headPos = triggerPos - beforePoint;
			// The buffer is circular, so a negative head wraps around, e.g. trigger 100 with 200
			// points before in a 512-point buffer gives a head of 412.
			if (headPos < 0)
			{
				headPos = headPos + bufferingPoints;
			}

			//データ格納処理
			Hashtable analogPointHash = new Hashtable();		//アナログのトレース点格納ハッシュテーブル
			// Both hashtables are keyed by 1-based channel number, as filled by parseTracePoint.
			Hashtable digitalPointHash = new Hashtable();		//ディジタルのトレース点格納ハッシュテーブル
			int addr = headPos;
			//取込み点数ｘトレース点数分の点を格納する
			int totalPointMax = (bufferingPoints <= (beforePoint + afterPoint + 1)) ? bufferingPoints : (beforePoint + afterPoint + 1);
			for (int i = 0; i < totalPointMax; i++)
			{
				// アドレスがバッファ点数を超える場合は0にリセットする
				if (bufferingPoints <= addr)
				{
					addr = 0;
				}
				// Each point takes pointDataLen bytes in RecordData, e.g. point 412 with 16-byte
				// points starts at byte 6592.
				int logAddr = addr * pointDataLen;
				//CHごと、バイナリの生データを取る
				string bindata = getBinTraceDatas(traceRecord, logAddr, pointDataLen);
				//CHごと、バイナリの生データを数値に変換
				parseTracePoint(analogPointHash, digitalPointHash, bindata);
				// Together with the reset at the top of the loop, this walks the circular buffer
				// from the head, wrapping at bufferingPoints.
				addr++;
			}

			// シングルトリガ以外の場合
			if (!isTriggerSingle)
			{
				//補正を行う
				tracePointCompensate(beforePoint, ref analogPointHash, ref digitalPointHash);
			}

			// トレース点ハッシュテーブルをトレースファイルの構造のハッシュテーブルに格納する
			this.analogMeasurePoints = new Hashtable();
			// Fresh tables replace the ones cleared in setBinaryData.
			this.digitalMeasurePoints = new Hashtable();

			// アナログチャンネルハッシュテーブル
			foreach (DictionaryEntry pair in analogPointHash)
			{
				// Channel keys become 0-based, and each channel holds its points under measurement
				// index 0 only.
				Hashtable valHash = new Hashtable();
				int chIndex = Convert.ToInt16(pair.Key) - 1;
				valHash.Add(0, pair.Value);
				this.analogMeasurePoints.Add(chIndex, valHash);
			}
			// ディジタルチャンネルハッシュテーブル
			foreach (DictionaryEntry pair in digitalPointHash)
			{
				// Digital channels follow the same layout as the analog channels above.
				Hashtable valHash = new Hashtable();
				int chIndex = Convert.ToInt16(pair.Key) - 1;
				valHash.Add(0, pair.Value);
				this.digitalMeasurePoints.Add(chIndex, valHash);
			}

		}

		/// <summary>
		/// 探索ポイントからBlockDataSizeごとバイナリの生データを取り出し、文字列に変換を行う
		/// </summary>
		/// <param name="traceRecord">生データを格納したレコード情報の構造体</param>
		/// <param name="addr">探索ポイント（配列のインデックス）</param>
		/// <param name="pointDataLen">レコード情報の構造体のが使用している容量</param>
		/// <returns>トレース点を表示用の単位にした場合の文字列</returns>
		private string getBinTraceDatas(RecordInfoData traceRecord, int addr, byte pointDataLen)
		{
			// Reads pointDataLen bytes from the offset in 4-byte blocks and writes each block's
			// bytes last-first as hex, e.g. bytes 01 02 03 04 become "04030201". A length that is
			// not a multiple of 4 still reads whole blocks.
			int startAddr = addr;
			int BlockDataSize = 4;
			string MixBindata = string.Empty;
			int CHindex = 0;
			while (CHindex < pointDataLen)
			{
				for (int j = BlockDataSize - 1; j >= 0; j--)
				{
					int value = startAddr + j;
					MixBindata = MixBindata + traceRecord.RecordData[value].ToString("X2");
				}
				startAddr = startAddr + BlockDataSize;
				CHindex = CHindex + BlockDataSize;
			}
			return MixBindata;
		}

		/// <summary>
		/// Applies the window size, time range, scale channel, cursor settings, front selection and
		/// graph scroll state stored in the data file. loadDataFile_csv calls it after the missing
		/// cursor values have been filled in.
		/// </summary>
		private void updateWindowFromDataFile()
		{
			//ウィンドウサイズ
			this.Width = this.traceFileManager.WindowWidth;
			// The window size from the file is applied before the graph state set at the end.
			this.Height = this.traceFileManager.WindowHeight;

			this.selectTimeRangeValue((double)this.traceFileManager.TimeRange);

			//チャンネル重ね合わせ表示CHの確定
			this.selectScaleChValue(CalvaVik.SetupSystem.SS06000.Extensions.ChannelExtensions.FromAnalogChNo((int)traceFileManager.ScaleCH));

			//カーソル
			foreach (MeasureCursorForm.IMeasurementInfo measureInfo in this.cursorForm.Cursors)
			{
				// Here the file's cursors are matched by CursorType rather than by position.
				var cursorInfo = this.traceFileManager.Cursors[(int)measureInfo.CursorType];

				measureInfo.CursorAttributes.TEnabled = cursorInfo.TEnable;
				measureInfo.CursorAttributes.T1Color = cursorInfo.TColors[0];
				measureInfo.CursorAttributes.T2Color = cursorInfo.TColors[1];
				// Stored positions are passed through getInboundValue together with the T/V
				// maximum and minimum before being applied.
				measureInfo.CursorAttributes.T1Index = this.getInboundValue(cursorInfo.TPositions[0], measureInfo.CursorAttributes.TMaximum, measureInfo.CursorAttributes.TMinimum);
				measureInfo.CursorAttributes.T2Index = this.getInboundValue(cursorInfo.TPositions[1], measureInfo.CursorAttributes.TMaximum, measureInfo.CursorAttributes.TMinimum);
				measureInfo.CursorAttributes.VEnabled = cursorInfo.VEnable;
				measureInfo.CursorAttributes.V1Color = cursorInfo.VColors[0];
				measureInfo.CursorAttributes.V2Color = cursorInfo.VColors[1];
				measureInfo.CursorAttributes.V1Index = this.getInboundValue(cursorInfo.VPositions[0], measureInfo.CursorAttributes.VMaximum, measureInfo.CursorAttributes.VMinimum);
				measureInfo.CursorAttributes.V2Index = this.getInboundValue(cursorInfo.VPositions[1], measureInfo.CursorAttributes.VMaximum, measureInfo.CursorAttributes.VMinimum);
			}

			//表側のチャンネルセレクタ
			selectFrontMeasDataValue((byte)traceFileManager.ActiveTrace);
			// Requests a repaint; the graph's window state is applied after this call.
			Invalidate();  //再描画

			//タイムチャートと縦のスクロールバー
			dGraph.SetWindowState(traceFileManager.ScaleWidth, traceFileManager.GraphLocaltionX, traceFileManager.GraphLocaltionY);
		}

		/// <summary>
		/// Used after a binary load to apply default sizes, selector positions, cursor colors and
		/// ranges, and channel colors.
		/// </summary>
		private void initWindowSetting()
		{
			//ウィンドウサイズ
			this.Width = WindowWidth;
			// WindowWidth and WindowHeight are the form's own values, not values read from a file.
			this.Height = WindowHeight;

			this.dGraphScaleSelector.SelectedIndex = 0;
			this.dMeasureGraphFrontSelector.SelectedIndex = 0;

			//タイムチャートと縦のスクロールバー
			this.dGraph.GraphPropertyLeftWidth = propertyLeftWidth;

			//カーソル
			foreach (MeasureCursorForm.IMeasurementInfo measureInfo in this.cursorForm.Cursors)
			{
				CursorPanel.ICursorAttributes attributes = measureInfo.CursorAttributes;
				attributes.TEnabled = true;
				attributes.VEnabled = true;
				int measureInfoTypeIndex = (int)measureInfo.CursorType;
				attributes.T1Color = SS00070.ApplicationSettingsManager.Instance.AnyTCursorColors[measureInfoTypeIndex][0];
				attributes.T2Color = SS00070.ApplicationSettingsManager.Instance.AnyTCursorColors[measureInfoTypeIndex][1];
				attributes.V1Color = SS00070.ApplicationSettingsManager.Instance.AnyVCursorColors[measureInfoTypeIndex][0];
				attributes.V2Color = SS00070.ApplicationSettingsManager.Instance.AnyVCursorColors[measureInfoTypeIndex][1];
				// In WinForms the largest value a user can reach on a scroll bar is Maximum -
				// LargeChange + 1, e.g. 1000 and 100 give 901.
				attributes.TMaximum = dGraph.ScrollT1.Maximum - dGraph.ScrollT1.LargeChange + 1;
				attributes.TMinimum = dGraph.ScrollT1.Minimum;
				attributes.VMaximum = dGraph.ScrollV1.Maximum - dGraph.ScrollV1.LargeChange + 1;
				attributes.VMinimum = dGraph.ScrollV1.Minimum;
				// Cursor positions start at the graph scroll bars' current values.
				attributes.T1Index = dGraph.ScrollT1.Value;
				attributes.T2Index = dGraph.ScrollT2.Value;
				attributes.V1Index = dGraph.ScrollV1.Value;
				attributes.V2Index = dGraph.ScrollV2.Value;

				// チャンネル色の設定
				foreach (CursorPanel.IAnalogChCursorValue analogValues in measureInfo.AnalogChValues)
				{
					// channelColors must contain an entry for every channel shown on the cursor
					// panel.
					analogValues.Color = channelColors[analogValues.Channel];
				}
				foreach (CursorPanel.IDigitalChCursorValue digitalValues in measureInfo.DigitalChValues)
				{
					digitalValues.Color = channelColors[digitalValues.Channel];
				}
			}

			// Requests a repaint so the new defaults are drawn.
			Invalidate();  //再描画
		}

		/// <summary>
		/// 画面イベント：ファイルを閉じる前のチェック
		/// </summary>
		/// <returns>チェックOK(ブレーク無し)=true、チェックNG(ブレーク有り)=false</returns>
		private bool confirmSaveChanges()
		{
			// 変更無し、ファイルに保存されたものはそのままブレーク無し。
			bool retVal = true;
			// The question is asked only when the graph holds data that has changed; otherwise
			// true is returned and closing goes ahead.
			if (0 < this.dGraph.DataCount && isDataFileChanged())
			{
				DialogResult dialogRet;
				while (true)
				{
					// Answering Yes saves the data; if the save fails, the question is asked
					// again.
					dialogRet = MessageManager.Show(this, "MSG_Q101", this.Text, this.moduleName);
					if (dialogRet != DialogResult.Yes)
					{
						break;
					}
					else
					{
						// A successful save returns true immediately.
						retVal = this.saveDataFile();
						if (retVal)
						{
							return retVal;
						}
					}
				}
				// Any answer other than Yes ends the loop, and only No gives true; any other
				// answer gives false so the caller stops closing.
				retVal = (dialogRet == DialogResult.No);
			}
			return retVal;
		}

	}
}
