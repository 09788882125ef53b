/*
 * Runs the recommended-value tuning sequence and mirrors its progress on screen. OnPrepareLoad
 * checks for the analysis DLL, looks up the step counts for the selected mode, builds the progress
 * table, graph, trace channels and monitor, and creates the sequence. It must run before
 * OnPageEntered, which subscribes to the sequence events and starts it. Events are marshalled to
 * the UI thread through invokeUI, and the finish event stores the result and moves the wizard
 * forward.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS01062.Properties;
using CalvaVik.SetupSystem.SS01062.WizardPages.Sequence;

namespace CalvaVik.SetupSystem.SS01062.WizardPages
{
	/// <summary>
	/// 推奨値導出チューニング実行中のページです。
	/// 実行シーケンス（DuringTuningSeq）を起動し、進捗表・モニタ・トレース波形を更新して、終了したら次へ進みます。
	/// </summary>
	public partial class DuringTuningPage : PageBase
	{
		/// <summary>
		/// Null until OnPrepareLoad gets past both checks; the leave and axis-state handlers test
		/// for null.
		/// </summary>
		private DuringTuningSeq sequence;
		private PositionTuningStepCount stepCount;
		private string dllPath;

		public DuringTuningPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 実行シーケンスの終了結果です。
		/// </summary>
		public TuningResultInfo ResultDuringTuning { get; private set; }

		protected override void OnPrepareLoad()
		{
			// 解析DLLがなければ実行できない
			dllPath = Path.Combine(Path.Combine(Application.StartupPath, Resources.Name_Directory_PTuning_Analysis), Resources.Name_File_Analysis_Dll);
			if (!System.IO.File.Exists(dllPath))
			{
				throw new SetupApplicationException(Resources.Msg_ErrNotExistAnalysisExe);
			}
			// モード選択に対応したステップ数・ステップ実行回数
			int mode = (int)ReadAppParameter(AppAddrInfo["610", "001"]);
			// The mode read from parameter 610/001 must be a key in the step-count list, otherwise
			// setup stops with a parameter error.
			if (!ApplicationSettingsManager.Instance.PositionTuningStepCountList.TryGetValue(mode, out stepCount))
			{
				throw new SetupApplicationException(Resources.Msg_ErrParamInit);
			}
			// Cleared so a result from an earlier run on this page is not reported again.
			ResultDuringTuning = null;
			lblStatus.Text = Resources.Str_TuningPage_Start;
			ctrlProgressTable.CreateProgressTable(stepCount);
			ctrlGraphTrace.OnPrepareLoad(Axis, TuningInfo, AppAddrInfo, 1, false);

			sequence = new DuringTuningSeq();
			sequence.PrepareExecuteSequence(Axis, AxisNo, TuningInfo, AppAddrInfo, ctrlGraphTrace);
			// 往路の向きのトリガ条件（設定の 1: 正方向の立上り、2: 負方向の立下り）でトレースを取る。オートのままでは動く前に取り終える
			TuningInfo.TraceCondition.SetTraceTriggerCondition(Convert.ToBoolean(TuningInfo.TraceCondition.CommandDirectionValue)
				? SS06000.Util.ClsTraceInfo.TriggerKind.TrigerCondition2 : SS06000.Util.ClsTraceInfo.TriggerKind.TrigerCondition1);
			// 読み込んだトレース条件から、グラフと通信が使う CH 情報を作る
			TuningInfo.DicAnalogCh.Clear();
			// Both channel dictionaries are cleared before being rebuilt, so repeated loads do not
			// keep channels from the previous trace condition.
			TuningInfo.TraceCondition.CreateTraceAnalogChInfo(ApplicationSettingsManager.Instance, TuningInfo.DicAnalogCh);
			TuningInfo.DicDigitalCh.Clear();
			TuningInfo.TraceCondition.CreateTraceDigitalChInfo(TuningInfo.DicDigitalCh);
			// The monitor shows the sequence's own alarm-lamp and monitor-data objects, so this
			// must come after the sequence is created.
			ctrlMonitor.InitParamterInfo(Axis, sequence.InfoAlarmLamp, sequence.InfoMonitorData);
			ctrlTraceAnalogChs.CreateAnalogChs(TuningInfo.DicAnalogCh);
		}

		protected override void OnPageEntered(PageBase prevPage, TuningCommonInfo.Navigate reason)
		{
			// Handlers are attached before StartSequence so events raised right after the start
			// are not missed.
			sequence.UpdateProgressEvent += sequence_UpdateProgress;
			sequence.UpdateMonitorEvent += sequence_UpdateMonitor;
			sequence.UpdateGraphEvent += sequence_UpdateGraph;
			sequence.FinishThreadEvent += sequence_FinishThread;
			sequence.StartSequence(stepCount, dllPath);
		}

		protected override bool OnPageLeaving(PageBase nextPage, TuningCommonInfo.Navigate reason)
		{
			// 実行中なら中断を要求し、終了通知で改めて閉じる
			TuningResultInfo cancel = new TuningResultInfo();
			cancel.Result = TuningResultInfo.ResultKind.Cancel;
			// With no sequence, leaving is always allowed; otherwise RequestExit's answer decides
			// whether the page may close now.
			return sequence == null || sequence.RequestExit(cancel);
		}

		protected override void OnPageLeaved(PageBase nextPage, TuningCommonInfo.Navigate reason)
		{
			// Detaching stops later sequence events from updating or navigating this page after it
			// has been left.
			if (sequence == null) return;
			sequence.UpdateProgressEvent -= sequence_UpdateProgress;
			sequence.UpdateMonitorEvent -= sequence_UpdateMonitor;
			sequence.UpdateGraphEvent -= sequence_UpdateGraph;
			sequence.FinishThreadEvent -= sequence_FinishThread;
		}

		protected override bool OnAxisStateChanged()
		{
			// 接続が切れた：シーケンスに切断を伝え、終了通知を待つ
			if (sequence != null && !Axis.IsConnected)
			{
				sequence.Disconnect();
				// True reports the state change as handled; the page then waits for
				// FinishThreadEvent.
				return true;
			}
			return false;
		}

		private void invokeUI(MethodInvoker mi)
		{
			if (IsDisposed) return;
			// Without a created handle, the delegate runs directly on the calling thread.
			if (InvokeRequired && IsHandleCreated) BeginInvoke(mi);
			else mi();
		}

		private void sequence_UpdateProgress(object sender, DuringTuningSeq.UpdateProgressEventArgs args)
		{
			invokeUI(delegate
			{
				// A finished update fills the table and returns without touching the count label.
				if (args.Finished)
				{
					ctrlProgressTable.CompleteProgressValue();
					lblStatus.Text = Resources.Str_TuningPage_Finish;
					return;
				}
				// A table-only update refreshes the table and count but keeps the current status
				// text.
				if (!args.TableOnly)
				{
					lblStatus.Text = Resources.Str_TuningPage_OnTuning;
				}
				ctrlProgressTable.UpdateProgressValue(args.CounterStep, args.CounterExec, args.Status);
				// For example, step 2 and execution 3 fill the format's two placeholders with 2
				// and 3.
				lblCount.Text = string.Format(Resources.Str_TuningPage_Count, args.CounterStep, args.CounterExec);
			});
		}

		private void sequence_UpdateMonitor(object sender, EventArgs e)
		{
			invokeUI(delegate { ctrlMonitor.Monitor(); });
		}

		private void sequence_UpdateGraph(object sender, EventArgs e)
		{
			invokeUI(delegate
			{
				string err = ctrlGraphTrace.DisplayGraphLoadedTraceData();
				// A non-null string is an error message; it is logged and the ranges are still
				// refreshed.
				if (err != null)
				{
					LogManager.WriteErrorLog(new ApplicationException(err));
				}
				ctrlTraceAnalogChs.UpdateAllRangeOffset(TuningInfo.DicAnalogCh);
			});
		}

		private void sequence_FinishThread(object sender, DuringTuningSeq.FinishThreadEventArgs args)
		{
			// Set on the raising thread before invoking, so the result is kept even if the page is
			// disposed and the delegate is dropped.
			ResultDuringTuning = args.ResultInfo;
			invokeUI(delegate
			{
				lblStatus.Text = Resources.Str_TuningPage_Finish;
				// 結果画面を出さない終了（その他のエラー）はここで知らせる
				if (args.ResultInfo.Result == TuningResultInfo.ResultKind.OtherError && !string.IsNullOrEmpty(args.ResultInfo.OtherErrorMsg))
				{
					MessageManager.Show(args.ResultInfo.OtherErrorMsg, ParentForm == null ? string.Empty : ParentForm.Text, args.MsgType);
				}
				// Reached for every result kind, including cancel and disconnection.
				WizardHost.NavigateNext();
			});
		}
	}
}
