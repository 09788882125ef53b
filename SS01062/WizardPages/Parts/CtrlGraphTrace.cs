/*
 * Hosts a trace graph with two selectors, one for the scale channel and one for the time per
 * division, and keeps the graph, the shared TuningCommonInfo tables and the selectors in step.
 * OnPrepareLoad must store the context first, and CreateGraphTables then builds any missing
 * tables, the per-channel graph properties and the TraceFileManager that the save and load paths
 * use. Trace points are written to CSV by SaveDataFile_csv, or read on a worker thread started by
 * LoadingDataFile_csv, which reports through FinishLoadTraceDataCsvEvent.
 * DisplayGraphLoadedTraceData then redraws from the loaded points and closes the file. History
 * entries pass to and from callers through a locked SavingHistoryData object that the plotting
 * step both consumes and fills.
 */
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000;
using CalvaVik.SetupSystem.SS06000.Data;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06000.FileManager;
using CalvaVik.SetupSystem.SS06000.Graph;
using CalvaVik.SetupSystem.SS06000.Util;
using CalvaVik.SetupSystem.SS01062.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Parts
{
	/// <summary>
	/// トレース機能制御コントロールクラス
	/// </summary>
	public class CtrlGraphTrace : UserControl
	{
		#region Constants

		/// <summary>
		/// Left property width given to the graph in initControls; it replaces the 120 that the
		/// designer code sets.
		/// </summary>
		private const int propertyLeftWidth = 88;

		#endregion Constants

		#region Fields

		/// <summary>
		/// Divisor in calcTimeRangeForDiv. It starts at 11 and is replaced by the count passed to
		/// OnPrepareLoad.
		/// </summary>
		private int graphDivCount = 11;
		/// <summary>
		/// Shared between the UI thread and the worker thread: which thread runs, the file path and
		/// the stop request, always read or written inside its ReadLock/WriteLock callbacks.
		/// </summary>
		private LoadInfo loadThreadInfo = new LoadInfo();
		/// <summary>
		/// Comment rows passed to both Save and ReadFileInfo, so a load fills the same table a
		/// later save writes.
		/// </summary>
		private DSTraceInfo.MeasureCommentDataTable measureInfoTable = new DSTraceInfo.MeasureCommentDataTable();

		/// <summary>
		/// Exchange area for history data. Callers request and add entries here, and
		/// measureDataToGraph reads and fills it during plotting.
		/// </summary>
		private SavingHistoryData savingHist = new SavingHistoryData();

		/// <summary>
		/// Data source of the time-range selector, rebuilt by remakeTimeRangeItems.
		/// </summary>
		private BindingList<TimeRangeItem> timeRangeItems = new BindingList<TimeRangeItem>();

		// Fields
		private BindingList<ScaleChItem> scaleChItems = new BindingList<ScaleChItem>();

		#endregion Fields

		#region Constructors

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CtrlGraphTrace()
		{
			InitializeComponent();
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// 表示開始本目、終了本日チェック状態の取得、設定を行う
		/// </summary>
		public bool VisibleWaveSelect
		{
			get
			{
				return pnlGrpSel.Visible;
			}
			// Whatever the value, the checks are reset to the default of "after" on and "before"
			// off. This setter does not attach the CheckedChanged handlers; only OnPrepareLoad
			// does that.
			set
			{
				bool showChecker = value;

				dBeforeGraphCheck.Checked = false;
				dAfterGraphCheck.Checked = true;

				dBeforeGraphCheck.Enabled = showChecker;
				dBeforeGraphCheck.Visible = showChecker;
				dAfterGraphCheck.Enabled = showChecker;
				dAfterGraphCheck.Visible = showChecker;
				pnlGrpSel.Visible = showChecker;

			}
		}

		#endregion Properties

		#region Delegates

		#endregion Delegates

		#region Methods

		/// <summary>
		/// グラフ操作制御
		/// </summary>
		/// <param name="enable">true=許可 false=不許可</param>
		public void EnableScaleTimeRange(bool enable)
		{
			// The same flag also decides whether offset drags on the graph are accepted, in
			// dGraph_OffsetChanging and dGraph_OffsetChanged.
			this.enableGraphOperate = enable;

			this.dGraphScaleSelector.Enabled = enable;
			this.dGraphTimeRangeSelector.Enabled = enable;
			this.dGraph.Enabled = enable;

		}

		/// <summary>
		/// データ読込み画面遷移時の最初の初期設定
		/// </summary>
		/// <param name="axis">軸別アプリケーションデータベース</param>
		/// <param name="tuningInfo">セットアップウィザード起動に必要な情報</param>
		/// <param name="appAddrInfo">アプリアドレス情報</param>
		public void OnPrepareLoad(AxisManager axis, TuningCommonInfo tuningInfo, ApplicationAddressInfoManager appAddrInfo, int cntGraphDiv, bool visibleSelGraph)
		{
			// These references must be set before any other method here runs, because almost every
			// method reads tuningInfo or axis.
			this.axis = axis;
			this.tuningInfo = tuningInfo;
			this.appAddrInfo = appAddrInfo;

			graphDivCount = cntGraphDiv;

			dBeforeGraphCheck.Checked = false;
			dAfterGraphCheck.Checked = true;

			// Only when selection is shown are the checkboxes wired to raise DisplayWaveEvent.
			// When it is hidden, the panel is also set to zero width so it takes no room in the
			// layout.
			if (visibleSelGraph)
			{
				dBeforeGraphCheck.CheckedChanged += new EventHandler(dGraphCheck_CheckedChanged);
				dAfterGraphCheck.CheckedChanged += new EventHandler(dGraphCheck_CheckedChanged);
			}
			else
			{
				dBeforeGraphCheck.Enabled = false;
				dBeforeGraphCheck.Visible = false;
				dAfterGraphCheck.Enabled = false;
				dAfterGraphCheck.Visible = false;
				pnlGrpSel.Width = 0;
				pnlGrpSel.Visible = false;
			}
		}

		// Methods

		/// <summary>
		/// グラフのチャンネルをセットする
		/// </summary>
		/// <param name="ch">チャンネル番号</param>
		/// <param name="visible">(true=表示する、false=表示しない)</param>
		public void SetVisibleCh(Channel ch, bool visible)
		{
			dGraph.SetVisibleCh(ch, visible);
		}

		/// <summary>
		/// グラフの履歴表示、非表示を設定する
		/// </summary>
		/// <param name="histIdx">履歴番号</param>
		/// <param name="visible">履歴の表示、非表示(表示=true、非表示=false)</param>
		public void SetHistoryVisible(int histIdx, bool visible)
		{
			dGraph.SetHistoryVisible(histIdx, visible);
		}

		/// <summary>
		/// グラフの履歴を最前面に表示する
		/// </summary>
		/// <param name="histIdx">履歴番号</param>
		public void SetHistoryFront(int histIdx)
		{
			dGraph.SetHistoryFront(histIdx);
		}

		/// <summary>
		/// 履歴数の取得・設定を行う
		/// </summary>
		public byte HistoryMaximum
		{
			get
			{
				return dGraph.HistoryMaximum;
			}
			set
			{
				dGraph.HistoryMaximum = value;
			}
		}

		/// <summary>Analogチャネル選択の変更中イベント</summary>
		public event AnalogChChangingEventHandler AnalogChChanging;

		/// <summary>CSVファイル読込完了イベント</summary>
		public event FinishLoadTraceDataCsvEventHandler FinishLoadTraceDataCsvEvent;

		/// <summary>
		/// 波形表示設定ラジオボタン変更イベントイベント
		/// </summary>
		public event DisplayWaveEventHandler DisplayWaveEvent;

		/// <summary>
		/// グラフ表示に必須のテーブルデータを作成する
		/// </summary>
		public void CreateGraphTables()
		{
			// Each table is built only while it is still null, so tables that a caller has already
			// set up, or that a load has filled, are kept as they are.
			if (tuningInfo.AxisInfoTable == null)
			{
				tuningInfo.AxisInfoTable = new DSTraceInfo.AxisInfoDataTable();
				tuningInfo.AxisInfoTable.InitRowOperationTrace(axis);
			}

			if (tuningInfo.ChannelSelectTable == null)
			{
				tuningInfo.ChannelSelectTable = new DSTraceInfo.ChannelSelectDataTable();
				tuningInfo.ChannelSelectTable.InitRowOperationTrace(axis, ChannelExtensions.TraceableAnyChannels);
				foreach (var ch in ChannelExtensions.TraceableAnyChannels)
				{
					// Default parameter ID for channels found in neither dictionary. Digital
					// values are written as two upper-case hex digits, so 10 becomes "0A".
					var paramId = TraceAnalogChInfo.ToHexParamId(0);
					if (tuningInfo.DicAnalogCh.ContainsKey(ch))
					{
						paramId = tuningInfo.DicAnalogCh[ch].ParamIdHex;
					}
					else if (tuningInfo.DicDigitalCh.ContainsKey(ch))
					{
						paramId = tuningInfo.DicDigitalCh[ch].ToString("X2").ToUpper();
					}

					tuningInfo.ChannelSelectTable.SetParameterIdValue(ch, paramId);
				}
			}

			if (tuningInfo.ChannelInfoTable == null)
			{
				tuningInfo.ChannelInfoTable = new DSTraceInfo.ChannelInfoDataTable();
				tuningInfo.ChannelInfoTable.InitRowOperationTrace(ChannelExtensions.TraceableAnyChannels);
				foreach (var ch in ChannelExtensions.TraceableAnyChannels)
				{
					// Only analog channels flagged Visible start out visible in the info table;
					// digital and unlisted channels start hidden.
					bool visible = false;
					if (tuningInfo.DicAnalogCh.ContainsKey(ch))
					{
						visible = tuningInfo.DicAnalogCh[ch].Visible;
					}
					var row = tuningInfo.ChannelInfoTable.SelectChannelInfoRow(ch);
					row.ChannelVisible = visible;
				}
			}

			// The array is sized by the number of analog entries but indexed by channel number
			// minus one. Channel numbers are therefore expected to run from 1 up to that count.
			tuningInfo.AnalogGraphProperties = new ChannelProperty[tuningInfo.DicAnalogCh.Count()];
			foreach (var ch in tuningInfo.DicAnalogCh.Keys)
			{
				var selectRow = tuningInfo.ChannelSelectTable.SelectChannelSelectRow(ch);
				if (selectRow != null)
				{
					var idx = (byte)(ch.GetNo() - 1);
					byte dataPhysicalSize = 0;
					bool isSignedData = false;
					byte decimalPointPos = 0;
					bool isNotRealTime = false;

					// Data size, sign, decimal point and real-time flag are looked up only when
					// the select row holds a parameter. Otherwise they keep the zero and false
					// defaults set above.
					if (selectRow.IsValueNull() == false)
					{
						SS06000Util.GetChannelDataType(
							axis.TBL400AddressList_TraceAnalogParameter,
							selectRow,
							ref dataPhysicalSize,
							ref isSignedData,
							ref decimalPointPos,
							ref isNotRealTime);
					}

					var graphTmpProperty = new ChannelProperty(
						ch.GetNo(),
						tuningInfo.DicAnalogCh[ch].DefaultColor,
						(ushort)tuningInfo.TraceCondition.TraceMode.GetBufferingPoints(),
						selectRow.IsValueNull() == false,
						isSignedData,
						dataPhysicalSize,
						decimalPointPos,
						isNotRealTime);
					graphTmpProperty.Visible = tuningInfo.DicAnalogCh[ch].Visible;
					// The property is built first, so it keeps the "has parameter" flag taken from
					// the row before this clears the row's value.
					if (tuningInfo.DicAnalogCh[ch].Visible == false)
					{
						//表示がオフならトレース設定をクリアする
						selectRow.SetValueNull();
					}
					graphTmpProperty.ValueRange = tuningInfo.DicAnalogCh[ch].Range;
					graphTmpProperty.Offset = tuningInfo.DicAnalogCh[ch].Offset;
					tuningInfo.AnalogGraphProperties[idx] = graphTmpProperty;
				}
			}

			// Every traceable digital channel gets a black, always-visible property with no
			// data-type details. Its index is also the channel number minus one.
			tuningInfo.DigitalGraphProperties = new ChannelProperty[ChannelExtensions.TraceableDigitalChannels.Count()];
			foreach (var ch in ChannelExtensions.TraceableDigitalChannels)
			{
				var idx = (byte)(ch.GetNo() - 1);
				var graphTmpProperty = new ChannelProperty(
					ch.GetNo(),
					Color.Black,
					(ushort)tuningInfo.TraceCondition.TraceMode.GetBufferingPoints(),
					true,
					false,
					0,
					0,
					false);
				graphTmpProperty.Visible = true;
				tuningInfo.DigitalGraphProperties[idx] = graphTmpProperty;
			}

			// A new manager is created on every call, which replaces any file state left from an
			// earlier load.
			traceFileManager = new TraceFileManager();

			// ターゲットプログラム情報テーブル作成
			createDefaultTargetInfo();

			// チャネル表示情報の更新
			updateChDisplayString();
		}

		/// <summary>
		/// Set by EnableScaleTimeRange. While it is false, offset changes made on the graph are
		/// cancelled and not recorded.
		/// </summary>
		bool enableGraphOperate;
		TraceFileManager traceFileManager = null;
		/// <summary>
		/// Loaded or saved points as Hashtables keyed by channel index (channel number minus one).
		/// Each value is an inner Hashtable whose key 0 holds the point array. measureDataToGraph
		/// plots only when both tables are non-null.
		/// </summary>
		Hashtable analogMeasurePoints = null;
		Hashtable digitalMeasurePoints = null;


		AxisManager axis;
		TuningCommonInfo tuningInfo;
		ApplicationAddressInfoManager appAddrInfo;




		/// <summary>
		/// ファイル保存処理系
		/// 取り込んだトレース情報をCSVファイルに保存する
		/// </summary>
		/// <param name="filePath">指定ファイルパス(フルパス)</param>
		/// <param name="analogPoints">取得したトレース情報(analogPoints[ch番号][オフセット取得点数(ここでは0)][本点数]) ((表示用))</param>
		/// <param name="digitalPoints">取得したトレース情報(digitalPoints[ch番号][オフセット取得点数(ここでは0)][本点数]) ((表示用))</param>
		/// <returns>処理結果</returns>
		public TuningResultInfo SaveDataFile_csv(string filePath, Hashtable analogPoints, Hashtable digitalPoints)
		{
			// Needs the traceFileManager that CreateGraphTables creates. The result reports OK, or
			// OtherError with the MSG_W031 text after the exception has been logged.
			var ret = new TuningResultInfo();
			try
			{
				traceFileManager.SetupVersion = ApplicationSettingsManager.Instance.ApplicationVersion;
				traceFileManager.DatabaseVersion = ApplicationSettingsManager.Instance.DatabaseVersion;
				traceFileManager.Date = DateTime.Now.ToString();
				traceFileManager.WindowWidth = this.Width;
				traceFileManager.WindowHeight = this.Height;
				traceFileManager.ScaleWidth = dGraph.GraphPropertyLeftWidth;
				traceFileManager.GraphLocaltionX = dGraph.GraphPropertyLocationX;
				traceFileManager.GraphLocaltionY = dGraph.GraphPropertyLocationY;
				// The stored time range is the per-division value from calcTimeRangeForDiv, not
				// the total trace time.
				traceFileManager.TimeRange = Convert.ToDecimal(calcTimeRangeForDiv());
				traceFileManager.ScaleCH = dGraph.ScaleChannel;

				// Every cursor is written disabled, with zero positions and black colours, so the
				// file never records cursor state.
				foreach (var cur in traceFileManager.Cursors)
				{
					cur.TEnable = false;

					cur.TPositions[0] = 0;
					cur.TPositions[1] = 0;

					cur.TColors[0] = Color.Black;
					cur.TColors[1] = Color.Black;

					cur.VEnable = false;

					cur.VPositions[0] = 0;
					cur.VPositions[1] = 0;

					cur.VColors[0] = Color.Black;
					cur.VColors[1] = Color.Black;
				}

				traceFileManager.OverlapWaveform = false;
				traceFileManager.ActiveTrace = 0;

				// The finally block always closes the manager, including when Open or Save throws.
				traceFileManager.Open(filePath, ApplicationSettingsManager.Instance.ApplicationEncoding, false);

				// These fields are replaced by the data being saved, so a later measureDataToGraph
				// plots this data.
				analogMeasurePoints = new Hashtable();
				digitalMeasurePoints = new Hashtable();

				// チャンネル数分のGraphDataHashtableを作成し、
				// 保存するデータを格納する
				foreach (var ch in ChannelExtensions.TraceableAnalogChannels)
				{
					var chNo = ch.GetNo();
					var graphData = new Hashtable();
					// A channel missing from the input still gets an entry, an empty inner
					// Hashtable, so every traceable channel index is present. For example, input
					// key 3 becomes outer key 2 mapping to {0: points}.
					if (analogPoints.ContainsKey(chNo))
					{
						// Input values are expected to be ArrayLists keyed by channel number.
						var list = analogPoints[chNo] as ArrayList;
						var analogData = list.ToArray();

						// Offset描画点数は０なのでとりあえず、Key = 0 で対応
						graphData.Add(0, analogData);
					}
					analogMeasurePoints.Add(chNo - 1, graphData);
				}

				foreach (var ch in ChannelExtensions.TraceableDigitalChannels)
				{
					var chNo = ch.GetNo();
					var graphData = new Hashtable();
					if (digitalPoints.ContainsKey(chNo))
					{
						var list = digitalPoints[chNo] as ArrayList;
						var analogData = list.ToArray();

						// Offset描画点数は０なのでとりあえず、Key = 0 で対応
						graphData.Add(0, analogData);
					}
					digitalMeasurePoints.Add(chNo - 1, graphData);
				}

				// CSVファイル保存
				traceFileManager.Save(
					SS00000.SystemConstant.FILE_KBN.OperationTrace,
					tuningInfo.TraceCondition,
					tuningInfo.AxisInfoTable,
					tuningInfo.ChannelSelectTable,
					tuningInfo.ChannelInfoTable,
					measureInfoTable,
					analogMeasurePoints,
					digitalMeasurePoints);

				ret.Result = TuningResultInfo.ResultKind.OK;
			}
			catch (Exception e)
			{
				// 例外ログ
				LogManager.WriteErrorLog(e);

				ret.Result = TuningResultInfo.ResultKind.OtherError;
				ret.OtherErrorMsg = MessageManager.GetMessage("MSG_W031");
			}
			finally
			{
				traceFileManager.Close();
			}

			return ret;
		}

		/// <summary>
		/// CSVファイルを読み込むための別スレッド挙動
		///   別スレッドから読み込むCSVファイルFilePathとstring[][][]のgraphDataの生成状態を更新する
		/// </summary>
		private void loadThread()
		{
			// Worker body. State 1 checks that the file exists, 2 opens it, 3 reads it into the
			// shared tables and point fields, and 0 ends the loop. A stop request is checked
			// before each step, so a read already running in state 3 completes before the stop
			// takes effect.
			bool isFileOpened = false;
			string errorMessage = null;
			bool bSuspend = false;
			string filePath = "";
			// The path is copied once under the lock, so a later change to loadThreadInfo does not
			// affect this run.
			loadThreadInfo.ReadLock(() =>
				{
					filePath = loadThreadInfo.FilePath;
				});
			try
			{
				for (int state = 1; state != 0; )
				{
					// Yields the rest of the time slice between steps.
					Thread.Sleep(0);

					// 別スレッドからの操作リクエストチェック
					loadThreadInfo.ReadLock(() =>
					{
						bSuspend = loadThreadInfo.Suspend;
					});
					if (bSuspend)
					{
						state = 0;
					}

					switch (state)
					{
						case 1:
							if (System.IO.File.Exists(filePath))
							{
								state++;
							}
							else
							{
								errorMessage = string.Format(MessageManager.GetMessage("MSG_W039"), filePath);
								state = 0;
							}
							break;
						case 2:		// Reading
							// On success the file is left open here; DisplayGraphLoadedTraceData
							// closes it in its finally block.
							traceFileManager.Open(filePath, ApplicationSettingsManager.Instance.ApplicationEncoding, true);
							isFileOpened = true;
							state++;
							break;
						case 3:
							traceFileManager.ReadFileInfo(tuningInfo.TraceCondition, tuningInfo.AxisInfoTable, tuningInfo.ChannelSelectTable, tuningInfo.ChannelInfoTable, measureInfoTable, ref analogMeasurePoints, ref digitalMeasurePoints, true);
							// Channel name strings are refreshed from the newly read select table.
							// This needs GrpTargetInfo, which createDefaultTargetInfo set up.
							updateChDisplayString();
							state = 0;
							break;

					}
				}
			}
			catch (SetupApplicationException e)
			{
				// 例外ログ 
				LogManager.WriteErrorLog(e);
				// Application exceptions pass on their own message, while any other exception is
				// reported with the generic MSG_W030 text.
				errorMessage = e.Message;
			}
			catch (Exception e)
			{
				LogManager.WriteErrorLog(e);
				errorMessage = MessageManager.GetMessage("MSG_W030");
			}
			finally
			{
				FinishLoadTraceDataCsvEventArgs args = new FinishLoadTraceDataCsvEventArgs();

				// The file is closed here only after a stop or an error. A successful load keeps
				// it open for the display step.
				if (bSuspend)
				{
					args.bSuspended = true;

					if (isFileOpened)
					{
						traceFileManager.Close();
					}
				}
				else
				{
					args.ErrorMessage = errorMessage;
					if (args.ErrorOccured)
					{
						if (isFileOpened)
						{
							traceFileManager.Close();
						}
					}
				}

				// Clearing the shared info sets Thread to null, which lets StopLoadTraceData
				// report that no load is running.
				loadThreadInfo.WriteLock(() =>
				{
					loadThreadInfo.Clear();
				});

				// 処理が終了したイベントを送信
				if (FinishLoadTraceDataCsvEvent != null)
				{
					// Raised on the worker thread, not the UI thread. The event args tell a stop
					// (bSuspended) apart from an error (ErrorMessage) and from success (neither
					// set).
					FinishLoadTraceDataCsvEvent(this, args);
				}

			}
		}

		/// <summary>
		/// CSVファイルの読込みを別スレッドで開始する
		/// </summary>
		/// <param name="filePath">CSV読み込みファイルフルパス</param>
		public void LoadingDataFile_csv(string filePath)
		{
			// The thread, a cleared stop flag and the path are all stored under the lock before
			// Start, so loadThread always reads the path for this request.
			var t = new Thread(loadThread);
			CommonUtil.SetCulture(t);

			loadThreadInfo.WriteLock(()=>
			{
				loadThreadInfo.Thread = t;
				loadThreadInfo.Suspend = false;
				loadThreadInfo.FilePath = filePath;
			});

			t.Start();
		}

		/// <summary>
		/// CSVファイルの読込みを中断する
		/// </summary>
		/// <returns>true=読込み処理なし false=中断を要求した</returns>
		public bool StopLoadTraceData()
		{
			// Returns true when no load thread is recorded. Otherwise it only sets the stop flag
			// and returns false; the actual finish is reported later through
			// FinishLoadTraceDataCsvEvent.
			bool bFinish = false;
			loadThreadInfo.WriteLock(() =>
			{
				bFinish = loadThreadInfo.Thread == null;
				if (!bFinish)
				{
					loadThreadInfo.Suspend = true;
				}
			});
			return bFinish;
		}


		/// <summary>
		/// 追加保存用データを要求する
		/// </summary>
		/// <param name="hist">本目リスト</param>
		public void OrderSavingTraceRawData(List<int> hist)
		{
			savingHist.WriteLock(() =>
			{
				// The listed history numbers are collected into ReadPointData the next time
				// measureDataToGraph plots.
				savingHist.HistIndex = hist;
			});
		}

		/// <summary>
		/// 保存用データを読込む
		/// </summary>
		/// <param name="histOffset">本目のオフセット量</param>
		/// <returns>保存用データ ≠null：成功 =null：データなし</returns>
		public IList<TraceRawData> GetSavingTraceRawData(int histOffset)
		{
			// Returns null until a plot has gathered the requested data. Once data is returned,
			// both the request and the result are cleared, so the same data is handed out only
			// once.
			IList<TraceRawData> ret = null;
			savingHist.ReadLock(() =>
			{
				ret = savingHist.ReadPointData;
			});

			if (ret == null)
			{
				return null;
			}

			savingHist.WriteLock(() =>
			{
				savingHist.HistIndex = null;
				savingHist.ReadPointData = null;
			});

			// Each returned entry is produced by OffsetHistoryIndex with the caller's offset.
			return ret.Select(dt => dt.OffsetHistoryIndex(histOffset)).ToList();
		}

		/// <summary>
		/// 保存用データを書き込む
		/// </summary>
		/// <param name="data">赤本目データリスト</param>
		public void OrderAddingTraceRawData(IList<TraceRawData> data)
		{
			savingHist.WriteLock(() =>
			{
				// Consumed once by the next measureDataToGraph, which plots these entries in place
				// of data built from the measured points.
				savingHist.WritePointData = data;
			});

			// 保存している最大履歴を調べる
			int maxHistIndex = 0;
			// HistoryMaximum becomes the highest HistoryIndex plus one. For indices 0, 2 and 5 it
			// is 6, and for an empty list it is 1.
			foreach (var dt in data)
			{
				maxHistIndex = maxHistIndex < dt.HistoryIndex ? dt.HistoryIndex : maxHistIndex;
			}
			HistoryMaximum = (byte)(maxHistIndex + 1);
		}

		/// <summary>
		/// グラフ状態を更新する
		/// </summary>
		/// <returns>エラーメッセージ(正常時はnull)</returns>
		public string DisplayGraphLoadedTraceData()
		{
			string ret = null;
			try
			{
				// The order matters. The scale channel is chosen first, the time range is set
				// before the trace condition and plotting, the saved window state is applied next,
				// and the auto range runs last because it needs plotted data.
				dGraph.Clear();

				// グラフ描画に必要なパラメータを作成する
				UpdateScaleChSelector();
				updateTimeRangeSelector();
				updateGraphControl(); // updateTimeRangeSelectotより後に呼ぶ

				updateWindowFromDataFile();

				// RangeとOffsetを更新する。グループ間での整合性が問題だがとりあえず行う
				// RangeMaxが必要なので、updateGraphControlより後に呼ぶ
				updateChInfoAutoRange();

				// 画面を再描画する
				dGraph.RefleshGraph();

				// Listeners receive the flag true with a default channel and offset 0, to signal
				// that ranges may have changed for all channels.
				this.Invalidate();

				// Ranの変更が行われているので、上位をそのように修正する
				if (AnalogChChanging != null)
				{
					AnalogChChanging(this, new AnalogChChangingEventArgs(true, default(Channel), 0));
				}

			}
			catch (SetupApplicationException e)
			{
				ret = e.Message;
			}
			catch (System.Exception)
			{
				// Any exception other than an application exception becomes the MSG_W030 text. In
				// every case the finally block closes the file that the load left open.
				ret = MessageManager.GetMessage("MSG_W030");
			}
			finally
			{
				traceFileManager.Close();
			}
			return ret;
		}

		/// <summary>
		/// グラフをファイルに保存されている状態にする
		/// </summary>
		private void updateWindowFromDataFile()
		{
			// Applies the scale width and graph position read from the file.
			dGraph.SetWindowState(
				traceFileManager.ScaleWidth,
				traceFileManager.GraphLocaltionX,
				traceFileManager.GraphLocaltionY);
		}

		/// <summary>
		/// グラフトレース条件再計算
		/// 波形表示状態を更新する
		/// </summary>
		private void updateGraphControl()
		{
			byte idx;

			// 表示チャンネルごとの範囲とオフセットを再設定する
			foreach (var ch in tuningInfo.DicAnalogCh.Keys)
			{

				idx = (byte)(ch.GetNo() - 1);
				var graphTmpProperty = tuningInfo.AnalogGraphProperties[idx];
				graphTmpProperty.ValueRange = tuningInfo.DicAnalogCh[ch].Range;
				graphTmpProperty.Offset = tuningInfo.DicAnalogCh[ch].Offset;
			}

			byte? triggerChNo = null;
			decimal triggerLevel = 0;
			// The trigger channel number is the Channel value plus one. A level is sent only for
			// analog triggers, so digital triggers and the no-trigger case use 0.
			if (tuningInfo.TraceCondition.RequiredTriggerCH == true)
			{
				triggerChNo = (byte)((byte)tuningInfo.TraceCondition.TriggerCh + 1);
				if (tuningInfo.TraceCondition.TriggerCh.IsAnalogChannel())
				{
					triggerLevel = tuningInfo.TraceCondition.TriggerLevel;
				}
			}

			// Sampling standard times sampling cycle gives the time of one sample point, which is
			// passed to the graph.
			var samplingRange = tuningInfo.TraceCondition.SamplingStandard * tuningInfo.TraceCondition.SamplingCycle;

			dGraph.SetTraceCondition(
				samplingRange,
				tuningInfo.AnalogGraphProperties,
				tuningInfo.DigitalGraphProperties,
				triggerChNo,
				tuningInfo.TraceCondition.TriggerBufferPoint,
				triggerLevel);

			// グラフ状態をプロットする
			measureDataToGraph();
		}

		/// <summary>
		/// 測定データをプロットする
		/// </summary>
		private void measureDataToGraph()
		{
			try
			{
				// Graph 操作規制開始
				this.dGraph.Suspend();

				// 保存済み履歴Noデータ
				if (analogMeasurePoints != null && digitalMeasurePoints != null)
				{
					// 保存用データ(Saving History Data)
					List<TraceRawData> savingData = null;
					IList<int> histIndex = null;
					savingHist.ReadLock(() =>
					{
						histIndex = savingHist.HistIndex;
					});

					// The added history data is taken and cleared in a single write lock, so each
					// batch is used for only one plot.
					IList<TraceRawData> writeDatas = null;
					savingHist.WriteLock(() =>
					{
						writeDatas = savingHist.WritePointData;
						savingHist.WritePointData = null;
					});

					// 履歴情報をプロットする
					for (int histNo = HistoryMaximum - 1; 0 <= histNo; --histNo)
					{
						// 書込み済みの履歴データを探す
						TraceRawData dt = null;
						if (writeDatas != null)
						{
							dt = writeDatas.FirstOrDefault(dp => dp.HistoryIndex == histNo);
						}

						TraceRawData historyData;
						if (dt != null)
						{
							// 作成済みの履歴
							historyData = dt;
						}
						else
						{
							// 新規に作成する
							historyData = new TraceRawData(histNo);
							historyData.CreateGraphData(analogMeasurePoints, digitalMeasurePoints);
						}

						dGraph.AddPoints(historyData.AnalogPoints, historyData.DigitalPoints);

						// 保存中ならば保存用データへ追加する
						if (histIndex != null && histIndex.Contains(histNo))
						{
							if (savingData == null)
							{
								savingData = new List<TraceRawData>();
							}
							savingData.Add(historyData);
						}
					}

					// 保存用データがあったら書き込む
					if (savingData != null)
					{
						savingHist.WriteLock(() =>
						{
							savingHist.ReadPointData = savingData;
						});
					}
				}

				// 履歴の表示状態を設定する
				for (byte hist = 0; hist < 16; ++hist)
				{
					this.dGraph.SetHistoryVisible(hist, hist < 1);
				}

			}
			finally
			{
				// Graph 操作規制終了
				this.dGraph.Resume(false);
			}
		}

		/// <summary>
		/// トレース時間選択肢の更新
		/// </summary>
		private void updateTimeRangeSelector()
		{
			// When the sampling base, cycle or trace mode is unknown, the selector and the graph's
			// time range stay as they were.
			if (tuningInfo.TraceCondition.IsUnknownSamplingBase ||
				tuningInfo.TraceCondition.IsUnknownSamplingCycle ||
				tuningInfo.TraceCondition.IsUnknownTraceMode)
			{
				return;
			}

			var reqTimeRange = calcTimeRangeForDiv();
			var newTimeRange = remakeTimeRangeItems(reqTimeRange);

			// 適正なものが追加されたら変更する
			selectTimeRangeValue((uint)newTimeRange);

			// 現在のTimeRangeの値を反映
			dGraph.TimeRangeMs = (uint)newTimeRange;
		}

		/// <summary>
		///  Tuning設定保存時のトレース時間を算出する
		///   本数ごとの幅なので、後でグラフの本数に合わせてトレース時間に変換する
		/// </summary>
		private double calcTimeRangeForDiv()
		{
			// Total trace time divided by the division count. For example, standard 1, cycle 2 and
			// 1000 buffering points with 10 divisions give 2000 / 10 = 200.
			var range = tuningInfo.TraceCondition.SamplingStandard * tuningInfo.TraceCondition.SamplingCycle * tuningInfo.TraceCondition.TraceMode.GetBufferingPoints();
			return range / (double)graphDivCount;
		}

		/// <summary>
		/// トレース時間で指定した数値が選択肢にあれば選択する
		/// </summary>
		/// <param name="timeRange">指定要求値</param>
		private void selectTimeRangeValue(uint timeRange)
		{
			// A value that is not in the list leaves the current selection unchanged.
			if (timeRangeItems.Where(item => item.Time == timeRange).Count() <= 0)
			{
				return;
			}

			dGraphTimeRangeSelector.SelectedValue = timeRange;
		}

		/// <summary>
		///  トレース時間の選択肢を再構成する
		/// </summary>
		/// <param name="divTime">本数あたりのトレース時間</param>
		/// <returns>スローアウト適正値</returns>
		private double remakeTimeRangeItems(double divTime)
		{
			try
			{
				// スローアウト点を探すため、リストはすべて算出してから
				// Add（選択肢の更新）
				timeRangeItems.RaiseListChangedEvents = false;
				timeRangeItems.Clear();

				var throwoutTime = -1.0;
				var ranges = SS06000Util.GetRanges(divTime);
				// Walks the candidate ranges from last to first. The first value not below divTime
				// is returned. For example, with values 100, 200, 500 in that walk order and
				// divTime 181.8, 200 is returned.
				foreach (var range in Enumerable.Reverse(ranges))
				{
					var time = range;
					string disp;
					// Values under 1000 are labelled with "ms"; larger values are divided by 1000
					// and labelled with "sec".
					if (time < 1000)
					{
						disp = time + "ms";
					}
					else
					{
						disp = (time / 1000) + "sec";
					}


					var item = new TimeRangeItem
					{
						Display = disp,
						Time = (uint)time,
					};
					timeRangeItems.Add(item);

					// スローアウト点の計算
					if (throwoutTime < 0 && divTime <= time)
					{
						throwoutTime = time;
					}
				}
				// When no candidate reaches divTime, ranges[0] is used.
				if (throwoutTime < 0)
				{
					// 算出不明な場合は最大値とする
					throwoutTime = ranges[0];
				}
				return throwoutTime;
			}
			finally
			{
				// 表示を更新する
				timeRangeItems.RaiseListChangedEvents = true;
				timeRangeItems.ResetBindings();
			}
		}


		/// <summary>
		/// スケールCHコンボボックス選択肢の再生成
		/// </summary>
		public void UpdateScaleChSelector()
		{
			// The previous channel is kept if it is still in the rebuilt list. Otherwise the first
			// item is chosen, and if the list is empty nothing is selected.
			object currentValue = dGraphScaleSelector.SelectedValue;
			remakeScaleChItems();
			if (currentValue != null)
			{
				dGraphScaleSelector.SelectedValue = currentValue;
			}
			if (dGraphScaleSelector.SelectedValue == null && 0 < this.dGraphScaleSelector.Items.Count)
			{
				this.dGraphScaleSelector.SelectedIndex = 0;
			}

			// スケールCHをグラフへ反映する
			onScaleChChanged();
		}

		/// <summary>
		/// CH"の最大値を更新する。
		/// 外部から最大値が更新された時に呼び出す
		/// </summary>
		/// <param name="ch">Channel</param>
		/// <param name="range">最大値</param>
		public void UpdateRange(Channel ch, decimal range)
		{
			// Changes only the graph. The dictionary and the info table are not updated here.
			dGraph.SetRange(ch.GetNo(), range);
		}

		/// <summary>
		/// CH"のオフセット値を更新する。
		/// 外部からオフセット値が更新された時に呼び出す
		/// </summary>
		/// <param name="ch">Channel</param>
		/// <param name="offset">オフセット値</param>
		public void UpdateOffset(Channel ch, decimal offset)
		{
			dGraph.SetOffset(ch.GetNo(), offset);
		}

		/// <summary>
		/// グラフの左上スケールフィールドに情報付与するチャンネルの
		///  選択肢を再生成する（表示チャネル数が変わった時点）
		/// </summary>
		private void remakeScaleChItems()
		{
			// 選択肢の再生成中は表示してもちらつくだけなので、リストはすべて算出してから
			// Add（選択肢の更新）
			try
			{
				scaleChItems.RaiseListChangedEvents = false;
				scaleChItems.Clear();

				// AnalogChのみ表示対象。DigitalChは追加できない
				foreach (var item in tuningInfo.DicAnalogCh.Where(x => x.Value.Visible))
				{
					var chInfo = tuningInfo.ChannelInfoTable.FindByChannel(item.Key.ToHex());
					if (chInfo != null && chInfo.ChannelVisible)
					{
						var newItem = new ScaleChItem
						{
							Display = string.Format("CH{0}", item.Value.ChNo),
							Channel = item.Key,
						};
						scaleChItems.Add(newItem);
					}
				}
			}

			finally
			{
				// 表示を更新する
				scaleChItems.RaiseListChangedEvents = true;
				scaleChItems.ResetBindings();
			}
		}

		/// <summary>
		/// 表示CH"のRange/Offsetを再設定する
		/// </summary>
		private void updateChInfoAutoRange()
		{
			// Does nothing when the graph has no data.
			if (dGraph.DataCount <= 0)
			{
				return;
			}

			// 最大値の算出用に一周目は1/0を取りあえず設定する（上位でチャネル変えた時に異常に大きくなるので）
			foreach (var item in tuningInfo.DicAnalogCh.Where(x => x.Value.Visible))
			{
				var chNo = item.Value.Ch.GetNo();
				dGraph.SetRange(chNo, 1m);
				dGraph.SetOffset(chNo, 0m);
			}

			foreach (var item in tuningInfo.DicAnalogCh.Where(x => x.Value.Visible))
			{
				ReflectRangeAuto(item.Value.Ch);
			}
		}

		/// <summary>
		/// 指定CHのRange/Offsetを波形データから自動設定する
		/// </summary>
		/// <param name="ch">Channel</param>
		public void ReflectRangeAuto(Channel ch)
		{
			if (dGraph.DataCount <= 0)
			{
				return;
			}

			// A lookup that finds nothing returns the default pair, which is how missing or hidden
			// channels are detected.
			var chInfo = tuningInfo.DicAnalogCh.FirstOrDefault(x => x.Value.Ch == ch && x.Value.Visible);
			if (chInfo.Equals(default(KeyValuePair<Channel, TraceAnalogChInfo>)))
			{
				return;
			}

			var chHex = chInfo.Value.Ch.ToHex();
			var chInfoRow = tuningInfo.ChannelInfoTable.FirstOrDefault(row => row.Channel == chHex);

			// 波形表示範囲の更新
			decimal offset = 0;
			decimal range = 0;

			var chNo = chInfo.Value.Ch.GetNo();
			// The graph returns an offset and a range for the channel's data, starting from
			// MaxValue/MinValue seeds.
			dGraph.GetGraphData(chNo,
				decimal.MaxValue, decimal.MinValue,
				out offset, out range);

			range = normalizeTraceRange(range);

			// The rounded range and offset are written in three places, the dictionary entry, the
			// info-table row and the graph, so all three stay equal.
			chInfo.Value.Range = range;
			chInfoRow.Range = range;
			dGraph.SetRange(chNo, range);

			// Math.Round with default rounding, which rounds to even: 2.5 becomes 2 and 3.5
			// becomes 4.
			offset = Math.Round(offset);
			chInfo.Value.Offset = offset;
			chInfoRow.Offset = offset;
			dGraph.SetOffset(chNo, offset);

			dGraph.Adjustment_ScrollBar(chNo);
		}

		/// <summary>
		/// トレース範囲を最上位桁で切り上げた値に丸める
		/// </summary>
		/// <param name="range">トレース範囲</param>
		/// <returns>丸められたトレース範囲</returns>
		private decimal normalizeTraceRange(decimal range)
		{
			// Rounds up to the next step of the leading digit, even when the value is already
			// exact. For example, 347 gives digit 2, floor(3.47) = 3 and 4 × 100 = 400. An exact
			// 500 becomes 600.
			range = Math.Abs(range);

			int digit = 0;
			int limitPoint = 0;

			// Zero is treated as 1, and then rounds up to 2.
			if (range == 0)
			{
				range = 1;
			}

			if (1 <= range)
			{
				var tr = range;
				digit = -1;
				while (1 <= tr)
				{
					tr /= 10;
					digit++;
				}
			}
			else
			{
				// Below 1 the digit goes negative. For example, 0.034 gives digit -2 and
				// limitPoint 2, floor(3.4) = 3, and 4 × 0.01 rounded to 2 places = 0.04.
				var tr = range;
				digit = 0;
				while (tr < 1)
				{
					tr *= 10;
					digit--;
				}
				limitPoint = Math.Abs(digit);
			}

			decimal normalizedRange = 1;
			try
			{
				double rangeD = Convert.ToDouble(range);
				double tenPower = Math.Pow(10, digit);

				int devided = Convert.ToInt32(Math.Floor(rangeD / tenPower));
				double doubleVal = Convert.ToDouble(devided + 1);
				doubleVal *= tenPower;
				doubleVal = Math.Round(doubleVal, limitPoint);
				normalizedRange = Convert.ToDecimal(doubleVal);

				normalizedRange = Convert.ToDecimal((normalizedRange == 0 ? 1 : normalizedRange));
			}
			catch
			{
			}

			return normalizedRange;
		}


		/// <summary>
		/// グループ、名称マッピング情報の作成
		///   ターゲットプログラム情報生成（各PAGE）
		/// </summary>
		private void createDefaultTargetInfo()
		{
			if (tuningInfo.GrpTargetInfo == null)
			{
				DSTraceInfo.AxisInfoRow axisInfoRow = tuningInfo.AxisInfoTable.SelectAxisInfoRowToTrace();
				try
				{
					// AmpID is split into its first 4 characters and the remainder. Any failure,
					// including an AmpID shorter than 4 characters, is rethrown as a
					// SetupApplicationException with the same message.
					var targetInfo = new GraphTargetInfo(axisInfoRow, axisInfoRow.AmpID.Substring(0, 4), axisInfoRow.AmpID.Substring(4));
					tuningInfo.GrpTargetInfo = targetInfo;
				}
				catch (Exception e)
				{
					throw new SetupApplicationException(e.Message);
				}
			}
		}

		/// <summary>
		/// CHネーム再表示
		/// </summary>
		private void updateChDisplayString()
		{
			// Only visible analog channels get a name string, while every digital channel does.
			// Each name is looked up using the channel's select value and the target's tables.
			foreach (var p in tuningInfo.DicAnalogCh)
			{
				if (p.Value.Visible)
				{
					var ch = p.Key;
					var chInfo = tuningInfo.ChannelSelectTable.SelectChannelSelectRow(ch);
					chInfo.NM_Value = SS06000MDBMng.Get_TableValueNameString(
						tuningInfo.GrpTargetInfo.AppAddrTable,
						tuningInfo.GrpTargetInfo.AmpDependItemTable,
						"160",
						ch.GetTraceSelectParamCode(),
						chInfo.Value,
						SS06000MDBMng.DisplayedType.NameString
						);


				}
			}
			foreach (var p in tuningInfo.DicDigitalCh)
			{
				var ch = p.Key;
				var chInfo = tuningInfo.ChannelSelectTable.SelectChannelSelectRow(ch);
				chInfo.NM_Value = SS06000MDBMng.Get_TableValueNameString(
					tuningInfo.GrpTargetInfo.AppAddrTable,
					tuningInfo.GrpTargetInfo.AmpDependItemTable,
					"160",
					ch.GetTraceSelectParamCode(),
					chInfo.Value,
					SS06000MDBMng.DisplayedType.NameString
					);

			}
		}


		/// <summary>ロード時の処理</summary>
		protected override void OnLoad(EventArgs ev)
		{
			base.OnLoad(ev);

			// Bindings and graph handlers are set up at load time, after InitializeComponent has
			// created the controls.
			initControls();
		}

		#region 初期化イベント

		/// <summary>
		/// 画面の初期化処理
		/// </summary>
		private void initControls()
		{
			// スケールCH
			dGraphScaleSelector.DisplayMember = CommonUtil.GetPropertyName<ScaleChItem>(item => item.Display);
			// The ValueMember is the Channel, so SelectedValue holds a Channel value, which
			// getScaleChValue casts back.
			dGraphScaleSelector.ValueMember = CommonUtil.GetPropertyName<ScaleChItem>(item => item.Channel);
			dGraphScaleSelector.DataSource = this.scaleChItems;
			dGraphScaleSelector.SelectedValueChanged += (s, arg) =>
			{
				this.onScaleChChanged();
			};

			// トレース時間
			this.dGraphTimeRangeSelector.DisplayMember = CommonUtil.GetPropertyName<TimeRangeItem>(item => item.Display);
			// The ValueMember is the uint Time, which getTimeRangeValue unboxes.
			this.dGraphTimeRangeSelector.ValueMember = CommonUtil.GetPropertyName<TimeRangeItem>(item => item.Time);
			this.dGraphTimeRangeSelector.DataSource = this.timeRangeItems;
			this.dGraphTimeRangeSelector.SelectedValueChanged += (s, arg) =>
			{
				this.onTimeRangeChanged();
			};

			// 波形表示
			dGraph.OffsetChanging += this.dGraph_OffsetChanging;
			dGraph.OffsetChanged += this.dGraph_OffsetChanged;
			dGraph.GraphPropertyLeftWidth = CtrlGraphTrace.propertyLeftWidth;
		}

		/// <summary>
		/// スケールCH選択値変更時の処理
		/// </summary>
		private void onScaleChChanged()
		{
			// Ignores a null or non-Channel selection, for example while the list is empty or
			// being rebuilt.
			if (!(dGraphScaleSelector.SelectedValue is Channel))
			{
				return;
			}

			var ch = getScaleChValue();

			dGraph.ScaleChannel = ch.GetNo();
		}

		/// <summary>
		/// トレース時間選択値変更時の処理
		/// </summary>
		private void onTimeRangeChanged()
		{
			// No selection, index -1, leaves the graph's time range unchanged.
			if (dGraphTimeRangeSelector.SelectedIndex < 0)
			{
				return;
			}

			dGraph.TimeRangeMs = getTimeRangeValue();
		}

		/// <summary>
		/// グラフのOffset値操作イベント前処理
		/// </summary>
		private void dGraph_OffsetChanging(object sender, OffsetChangingEventArgs args)
		{
			// An offset drag is cancelled unless graph operation is enabled and the channel is a
			// Visible analog channel in the dictionary.
			var isPreCanceled = true;
			if (enableGraphOperate)
			{
				var ch = ChannelExtensions.FromAnalogChNo(args.CH);
				if (tuningInfo.DicAnalogCh.ContainsKey(ch))
				{
					var chInfo = tuningInfo.DicAnalogCh[ch];
					if (chInfo.Visible)
					{
						// 許可
						isPreCanceled = false;
					}
				}
			}

			args.Cancel = isPreCanceled;
		}



		/// <summary>
		/// グラフのOffset値操作イベント後処理
		/// </summary>
		private void dGraph_OffsetChanged(object sender, OffsetChangedEventArgs args)
		{
			if (enableGraphOperate)
			{
				var ch = ChannelExtensions.FromAnalogChNo(args.ChangedCH);
				if (tuningInfo.DicAnalogCh.ContainsKey(ch))
				{
					var chInfo = tuningInfo.DicAnalogCh[ch];
					{
						// The new offset is stored in the dictionary entry and the info-table row,
						// and listeners receive the flag false together with the channel and the
						// offset.
						chInfo.Offset = args.NewOffset;

						var chInfoRow = tuningInfo.ChannelInfoTable.SelectChannelInfoRow(ch);
						chInfoRow.Offset = args.NewOffset;

						// 上位へイベントで通知する
						if (AnalogChChanging != null)
						{
							AnalogChChanging(this, new AnalogChChangingEventArgs(false, ch, args.NewOffset));
						}
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// 本目数、終了本目数が変更された時
		/// </summary>
		private void dGraphCheck_CheckedChanged(object sender, EventArgs e)
		{
			if (this.DisplayWaveEvent != null)
			{
				// Reports the state of both checkboxes on every change.
				var args = new DisplayWaveEventArgs();
				args.CheckedBefore = dBeforeGraphCheck.Checked;
				args.CheckedAfter = dAfterGraphCheck.Checked;
				this.DisplayWaveEvent(this, args);
			}
		}

		/// <summary>
		/// スケールX部分の値を取得する
		/// </summary>
		/// <returns>TimeRangeValue</returns>
		private uint getTimeRangeValue()
		{
			// Throws if nothing is selected; onTimeRangeChanged checks the index before calling
			// it.
			return (uint)this.dGraphTimeRangeSelector.SelectedValue;
		}

		/// <summary>
		/// スケールチャネルの値を取得する
		/// </summary>
		/// <returns>チャネル</returns>
		private Channel getScaleChValue()
		{
			return (Channel)dGraphScaleSelector.SelectedValue;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Methods

		#region Designer

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Panel pnlGraph;
		private GraphPTuningTrace dGraph;
		private System.Windows.Forms.Label dGraphScaleLabel;
		private System.Windows.Forms.ComboBox dGraphScaleSelector;
		private System.Windows.Forms.Label dGraphTimeRangeLabel;
		private System.Windows.Forms.Label dGraphTimeRangeUnitLabel;
		private ExtTextAlignDropDownList dGraphTimeRangeSelector;
		private System.Windows.Forms.Panel pnlGrpSel;
		private System.Windows.Forms.Panel pnlChTime;
		private System.Windows.Forms.CheckBox dAfterGraphCheck;
		private System.Windows.Forms.CheckBox dBeforeGraphCheck;

		/// <summary>
		/// Builds the child controls, applies their layout from the resource file and sets the
		/// graph's designer defaults, which include one history entry.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlGraphTrace));
			this.pnlTop = new System.Windows.Forms.Panel();
			this.pnlChTime = new System.Windows.Forms.Panel();
			this.dGraphTimeRangeUnitLabel = new System.Windows.Forms.Label();
			this.dGraphTimeRangeSelector = new ExtTextAlignDropDownList();
			this.dGraphTimeRangeLabel = new System.Windows.Forms.Label();
			this.dGraphScaleSelector = new System.Windows.Forms.ComboBox();
			this.dGraphScaleLabel = new System.Windows.Forms.Label();
			this.pnlGrpSel = new System.Windows.Forms.Panel();
			this.dAfterGraphCheck = new System.Windows.Forms.CheckBox();
			this.dBeforeGraphCheck = new System.Windows.Forms.CheckBox();
			this.pnlGraph = new System.Windows.Forms.Panel();
			this.dGraph = new GraphPTuningTrace();
			this.pnlTop.SuspendLayout();
			this.pnlChTime.SuspendLayout();
			this.pnlGrpSel.SuspendLayout();
			this.pnlGraph.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.pnlChTime);
			this.pnlTop.Controls.Add(this.pnlGrpSel);
			resources.ApplyResources(this.pnlTop, "pnlTop");
			this.pnlTop.Name = "pnlTop";
			// 
			// pnlChTime
			// 
			this.pnlChTime.Controls.Add(this.dGraphTimeRangeUnitLabel);
			this.pnlChTime.Controls.Add(this.dGraphTimeRangeSelector);
			this.pnlChTime.Controls.Add(this.dGraphTimeRangeLabel);
			this.pnlChTime.Controls.Add(this.dGraphScaleSelector);
			this.pnlChTime.Controls.Add(this.dGraphScaleLabel);
			resources.ApplyResources(this.pnlChTime, "pnlChTime");
			this.pnlChTime.Name = "pnlChTime";
			// 
			// dGraphTimeRangeUnitLabel
			// 
			resources.ApplyResources(this.dGraphTimeRangeUnitLabel, "dGraphTimeRangeUnitLabel");
			this.dGraphTimeRangeUnitLabel.Name = "dGraphTimeRangeUnitLabel";
			// 
			// dGraphTimeRangeSelector
			// 
			resources.ApplyResources(this.dGraphTimeRangeSelector, "dGraphTimeRangeSelector");
			this.dGraphTimeRangeSelector.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.dGraphTimeRangeSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dGraphTimeRangeSelector.FormattingEnabled = true;
			this.dGraphTimeRangeSelector.IsError = false;
			this.dGraphTimeRangeSelector.Name = "dGraphTimeRangeSelector";
			this.dGraphTimeRangeSelector.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// dGraphTimeRangeLabel
			// 
			resources.ApplyResources(this.dGraphTimeRangeLabel, "dGraphTimeRangeLabel");
			this.dGraphTimeRangeLabel.Name = "dGraphTimeRangeLabel";
			// 
			// dGraphScaleSelector
			// 
			resources.ApplyResources(this.dGraphScaleSelector, "dGraphScaleSelector");
			this.dGraphScaleSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dGraphScaleSelector.FormattingEnabled = true;
			this.dGraphScaleSelector.Name = "dGraphScaleSelector";
			// 
			// dGraphScaleLabel
			// 
			resources.ApplyResources(this.dGraphScaleLabel, "dGraphScaleLabel");
			this.dGraphScaleLabel.Name = "dGraphScaleLabel";
			// 
			// pnlGrpSel
			// 
			this.pnlGrpSel.Controls.Add(this.dAfterGraphCheck);
			this.pnlGrpSel.Controls.Add(this.dBeforeGraphCheck);
			resources.ApplyResources(this.pnlGrpSel, "pnlGrpSel");
			this.pnlGrpSel.Name = "pnlGrpSel";
			// 
			// dAfterGraphCheck
			// 
			resources.ApplyResources(this.dAfterGraphCheck, "dAfterGraphCheck");
			this.dAfterGraphCheck.Checked = true;
			this.dAfterGraphCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dAfterGraphCheck.Name = "dAfterGraphCheck";
			this.dAfterGraphCheck.UseVisualStyleBackColor = true;
			// 
			// dBeforeGraphCheck
			// 
			resources.ApplyResources(this.dBeforeGraphCheck, "dBeforeGraphCheck");
			this.dBeforeGraphCheck.Name = "dBeforeGraphCheck";
			this.dBeforeGraphCheck.UseVisualStyleBackColor = true;
			// 
			// pnlGraph
			// 
			this.pnlGraph.Controls.Add(this.dGraph);
			resources.ApplyResources(this.pnlGraph, "pnlGraph");
			this.pnlGraph.Name = "pnlGraph";
			// 
			// dGraph
			// 
			resources.ApplyResources(this.dGraph, "dGraph");
			this.dGraph.GraphPropertyLeftWidth = 120;
			this.dGraph.HistoryMaximum = ((byte)(1));
			this.dGraph.LocationX = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.dGraph.LocationY = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.dGraph.Name = "dGraph";
			this.dGraph.ScaleChannel = ((byte)(0));
			this.dGraph.TimeRangeMs = 1D;
			// 
			// CtrlGraphTrace
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlGraph);
			this.Controls.Add(this.pnlTop);
			this.Name = "CtrlGraphTrace";
			this.pnlTop.ResumeLayout(false);
			this.pnlChTime.ResumeLayout(false);
			this.pnlChTime.PerformLayout();
			this.pnlGrpSel.ResumeLayout(false);
			this.pnlGrpSel.PerformLayout();
			this.pnlGraph.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion Designer

		#region NestedType

		/// <summary>
		/// Result of a load. bSuspended is set only after a stop request, and ErrorMessage only
		/// when there was no stop.
		/// </summary>
		public class FinishLoadTraceDataCsvEventArgs : EventArgs
		{
			/// <summary>CSV読込中断完了時</summary>
			public bool bSuspended;

			/// <summary>エラーメッセージ</summary>
			public string ErrorMessage;

			public bool ErrorOccured
			{
				get
				{
					// Any non-empty message counts as an error.
					return !string.IsNullOrEmpty(ErrorMessage);
				}
			}
		}

		public delegate void FinishLoadTraceDataCsvEventHandler(
			object sender, FinishLoadTraceDataCsvEventArgs args);
		/// <summary>
		/// 波形表示設定イベントargs
		/// </summary>
		public class DisplayWaveEventArgs : EventArgs
		{

			/// <summary>前回波形本数を表示するかどうか</summary>
			public bool CheckedBefore;

			/// <summary>最新波形本数を表示するかどうか</summary>
			public bool CheckedAfter;

		}

		/// <summary>
		/// 波形表示設定イベントハンドラ
		/// </summary>
		public delegate void DisplayWaveEventHandler(object sender, DisplayWaveEventArgs args);

		/// <summary>
		/// A null Thread means no load is running. Clear runs both at construction and at the end
		/// of each load.
		/// </summary>
		private class LoadInfo : FastLock
		{
			public Thread Thread;
			public bool Suspend;
			public string FilePath;

			public LoadInfo()
			{
				Clear();
			}

			public void Clear()
			{
				Thread = null;
				Suspend = false;
				FilePath = null;
			}
		}

		private class SavingHistoryData : FastLock
		{
			/// <summary>
			/// HistIndex holds the history numbers a caller wants to save, ReadPointData the
			/// matching plotted data, and WritePointData the data a caller supplies for the next
			/// plot.
			/// </summary>
			public IList<int> HistIndex;
			public IList<TraceRawData> ReadPointData;
			public IList<TraceRawData> WritePointData;
		}

		/// <summary>
		/// トレース時間Index生成用データ
		/// </summary>
		private struct TimeRangeItem
		{
			public string Display { get; set; }

			public uint Time { get; set; }
		}

		/// <summary>
		/// スケールCH番号Index生成用データ
		/// </summary>
		private struct ScaleChItem
		{
			public string Display { get; set; }

			public Channel Channel { get; set; }
		}

		#endregion NestedType
	}
}
