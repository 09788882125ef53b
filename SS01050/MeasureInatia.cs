/*
 * Runs an inertia measurement dialog for one axis. PrepareLoad checks the password, looks up the
 * address rows for the end-processing setting, the estimated-inertia parameter and four condition
 * parameters, fills the screen and readies a TestOperationManager; OnLoad then writes the end
 * setting and starts a periodic monitor that feeds the value label and history graph. A
 * measurement is a small state machine: startMeasure builds an OperationInfo from the command,
 * count and rest time and sends Plus or Minus, and the response codes then drive Continue polling,
 * direction flips, cycle counting, rest-time waits on a threading Timer, and stop. Operation
 * responses and timer ticks are posted to the UI thread through asyncUIMethodInvoke and dropped
 * once the form has closed. The user latches the current estimate as a candidate and accepts it,
 * which closes with OK; unexpected codes and manager errors go through abortForm, which forces the
 * close and shows its message afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00100.Control;
using CalvaVik.SetupSystem.SS00100.Dialog;
using CalvaVik.SetupSystem.SS00100.Utils;
using CalvaVik.SetupSystem.SS00510;
using CalvaVik.SetupSystem.SS04000;
using CalvaVik.SetupSystem.SS04000.Communication;
using CalvaVik.SetupSystem.SS01050.Properties;
using CalvaVik.SetupSystem.SS00001.Extensions;
using CalvaVik.SetupSystem.SS00001.WinForms;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00000;
using AppAddrInfo = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrInfo;
using AppAddrHelpItem = CalvaVik.SetupSystem.SS00080.ApplicationAddressInfoManager.AppAddrHelpItem;
using Timer = System.Threading.Timer;

namespace CalvaVik.SetupSystem.SS01050
{
	/// <summary>イナーシャ計測用のフォーム。</summary>
	public partial class MeasureInatia : FrmSS00101
	{
		#region Constants

		/// <summary>
		/// Message IDs resolved by MessageManager: the confirm-execute ID is shown by PrepareLoad
		/// when StartupConfirm is set, the illegal-database ID whenever a required address row or
		/// table is missing, the invalid-value ID by the decide button, and the can't-exec IDs by
		/// readyTestOperation and the error paths, mostly formatted with funcName.
		/// </summary>
		private const string MsgID_ConfirmExecute = "MSG_C060";
		private const string MsgID_ConfirmExit = "MSG_C069";
		private const string MsgID_ErrorIllegalDatabaseContent = "MSG_E020";
		private const string MsgID_WarningCantExec = "MSG_W062";
		private const string MsgID_WarningCantExecAlarm = "MSG_W064";
		private const string MsgID_WarningCantExecNotReady = "MSG_W060";
		private const string MsgID_WarningCantExecNotSupport = "MSG_W061";
		private const string MsgID_WarningInvalidValue = "MSG_W310";

		/// <summary>
		/// Division keys for TBL500SetupApplicationAddress.SelectRow: the first selects the
		/// end-processing row (code 010) and the four condition rows (310 to 340), the second the
		/// estimated-inertia row (022).
		/// </summary>
		private const string DBAppDivTestWork = "150";
		private const string DBAppDivTuneCondition = "301";

		/// <summary>
		/// Initial values for the count and rest-time boxes; initForm assigns them after widening
		/// each box's range to 0..int.MaxValue with no decimals.
		/// </summary>
		private const int Default_OperationCount = 1;
		private const int Default_OperationRestTime = 1000;

		/// <summary>
		/// Polling interval handed to dParamMonitor.Interval for the estimated-inertia read.
		/// </summary>
		private const int ParamMonitorInterval = 1000;

		/// <summary>
		/// Repeat interval passed with the Continue request, which is resent until a response code
		/// of 0C arrives.
		/// </summary>
		private const int PositioningContinueInterval = 50;

		/// <summary>
		/// Shown in the candidate label by loadForm until the latch button copies a real estimate
		/// there.
		/// </summary>
		private const string NoInatiaCandidate = "-";

		#endregion

		#region Enumerations

		/// <summary>
		/// Measurement phase: Idle allows Start, Running lets Plus/Minus and Continue responses
		/// advance the sequence, and StopWaiting, set by stopMeasure, makes those responses ignored
		/// until a Stop response of 00 returns to Idle through resetMeasure.
		/// </summary>
		private enum CommandState
		{
			Idle,
			Running,
			StopWaiting,
		}

		/// <summary>
		/// イナーシャ計測の運転指令。
		/// </summary>
		private enum OperationCommand
		{
			/// <summary>正方向指令による運転</summary>
			Positive,
			/// <summary>逆方向指令による運転</summary>
			Negative,
			/// <summary>正方向から逆方向への指令による運転</summary>
			PositiveToNegative,
			/// <summary>逆方向から正方向への指令による運転</summary>
			NegativeToPositive,
		}

		#endregion

		#region Data structure

		/// <summary>
		/// Progress of one measurement run: fixed conditions taken from the UI plus the current
		/// direction and completed cycle count, advanced by positioningComplete.
		/// </summary>
		private class OperationInfo
		{
			public OperationInfo(OperationCommand cmd, int count, int restTime)
			{
				this.ConditionCommand = cmd;
				// A negative count is turned into 1; zero is kept and makes IsCompleted never
				// true, so a zero-count run repeats until it is stopped or the servo is turned
				// off.
				this.ConditionCount = count < 0 ? 1 : count;
				this.ConditionRestTime = restTime;
				// 指令の方向
				this.initCommandDirection();
			}

			/// <summary>運転の指令条件</summary>
			public OperationCommand ConditionCommand { get; private set; }
			/// <summary>運転の反復回数</summary>
			public int ConditionCount { get; private set; }
			/// <summary>運転の休止時間</summary>
			public int ConditionRestTime { get; private set; }
			/// <summary>現在の指令方向
			///   - <c>true</c>: Positive 方向
			///   - <c>false</c>: Negative 方向</summary>
			public bool CurrentComand { get; set; }
			/// <summary>現在の反復回数</summary>
			public int CurrentCount { get; set; }
			/// <summary>現在の運転が往復運転の前半かどうか</summary>
			public bool IsLeading
			{
				// True only while a round-trip command is on its first leg: for PositiveToNegative
				// that is while the direction is positive, for NegativeToPositive while it is
				// negative; the one-way commands always give false, so each of their legs counts
				// as a full cycle.
				get
				{
					bool status = false;
					switch (this.ConditionCommand) {
					case OperationCommand.NegativeToPositive:
						status = ! this.CurrentComand;
						break;
					case OperationCommand.PositiveToNegative:
						status = this.CurrentComand;
						break;
					}
					return status;
				}
			}
			/// <summary>運転が終了しているかどうか</summary>
			public bool IsCompleted
			{
				// Compares completed cycles with the requested count. Example: with count 3 it
				// becomes true after the third Increment (CurrentCount 3); with count 0 it always
				// returns false.
				get
				{
					if (this.ConditionCount <= 0) {
						return false;
					}
					return (this.ConditionCount <= this.CurrentCount);
				}
			}
			/// <summary>
			/// 反復回数を進め、指令方向を初期化します。
			/// </summary>
			public void Increment()
			{
				// Wraps to zero instead of overflowing; in the shown flows this can only happen on
				// a zero-count run, because a count of int.MaxValue completes at that value first.
				if (int.MaxValue <= this.CurrentCount) {
					this.CurrentCount = 0;
				} else {
					this.CurrentCount += 1;
				}
				// Each new cycle starts again from the command's first direction, so a round trip
				// always begins with its leading leg.
				this.initCommandDirection();
			}

			/// <summary>
			/// Sets the starting direction: negative for Negative and NegativeToPositive, positive
			/// for everything else, including PositiveToNegative through the default branch.
			/// </summary>
			private void initCommandDirection()
			{
				switch (this.ConditionCommand) {
				case OperationCommand.Negative:
				case OperationCommand.NegativeToPositive:
					this.CurrentComand = false;
					break;
				case OperationCommand.Positive:
				default:
					this.CurrentComand = true;
					break;
				}
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// Copy of the form caption taken in initForm and passed as the argument of most messages.
		/// </summary>
		private string funcName;

		/// <summary>
		/// Set in OnFormClosed; posted callbacks check it so work queued before closing does
		/// nothing afterwards.
		/// </summary>
		private bool isClosed = false;
		/// <summary>
		/// Set by abortForm so OnFormClosing lets the close through even while the servo is on.
		/// </summary>
		private volatile bool fatalClosing = false;
		/// <summary>
		/// Message shown by OnFormClosed after resources are released; stays null for a normal
		/// close.
		/// </summary>
		private string fatalMessage = null;

		/// <summary>
		/// Created in initForm, readied in PrepareLoad, and ended, disposed and nulled by
		/// terminateTestOperation; null from then on.
		/// </summary>
		private TestOperationManager testOperator = null;
		/// <summary>
		/// One-shot rest-time timer: created with no schedule, armed by positioningComplete,
		/// disarmed by stopMeasure; its callback runs off the UI thread and marshals through
		/// asyncUIMethodInvoke.
		/// </summary>
		private Timer positioningRestTimer = null;

		/// <summary>
		/// Current CommandState, read and written only through CommandStatus.
		/// </summary>
		private CommandState commandStatus = CommandState.Idle;
		/// <summary>
		/// Non-null from startMeasure until resetMeasure; its presence decides whether SERVO OFF
		/// must stop a run first.
		/// </summary>
		private OperationInfo runningOperation = null;

		/// <summary>
		/// Address and value table for the end-processing setting, both filled by
		/// initEndAlarmSetting; OnLoad writes the table's second row through this address.
		/// </summary>
		private AppAddrInfo endAlarmAddrInfo = null;
		private DSAmpInfo.EXT_TBL_121_AmpTableItemValueDataTable endAlarmTable = null;

		/// <summary>
		/// Estimated-inertia parameter address, set by initParamMonitor and used for the monitor,
		/// the initial read and the graph limits.
		/// </summary>
		private AppAddrInfo estInatiaAddrInfo = null;

		#endregion

		/// <summary>
		/// MeasureInatia クラスの新しいインスタンスを初期化します。
		/// </summary>
		public MeasureInatia()
		{
			// The controls must exist before initForm configures and wires them.
			this.InitializeComponent();
			this.initForm();
		}

		#region Properties

		/// <summary>
		/// この画面と排他とする画面の一覧を取得します。
		/// </summary>
		/// <returns>排他とする画面の一覧</returns>
		/// <seealso cref="IsNewFormOpen(FrmSS00101)"/>
		public override SS00100.FrmSS00101.FORM_TYPE ExclusiveForms
		{
			// Returned as a bitwise OR of form types; in this class's IsNewFormOpen only the
			// lowest bit of an opening form's value is tested.
			get {
				return
					SS00100.FrmSS00101.FORM_TYPE.TestOperation |
					SS00100.FrmSS00101.FORM_TYPE.TestOperation |
					SS00100.FrmSS00101.FORM_TYPE.SystemAnalysis |
					SS00100.FrmSS00101.FORM_TYPE.ServoTuning |
					SS00100.FrmSS00101.FORM_TYPE.Autotuning |
					SS00100.FrmSS00101.FORM_TYPE.Tuning;
			}
		}

		/// <summary>フォームの開始時の確認メッセージを表示するかどうかを示す値を取得または設定します。</summary>
		public bool StartupConfirm { get; set; }
		/// <summary>計測された慣性モーメント値</summary>
		public decimal EstimateInatia { get; private set; }
		/// <summary>候補として計測された慣性モーメント値</summary>
		public decimal CandidateInatia { get; private set; }
		/// <summary>計測された慣性モーメント値を受理するかどうかを示す値。非所有時は false。</summary>
		public bool AcceptInatia { get; private set; }

		#endregion

		#region SubWindow 関連のオーバーライド

		/// <summary>
		/// 指定された画面を開いてよいかどうかを判定します。
		/// </summary>
		/// <param name="openingForm">開こうとしている画面</param>
		/// <returns>開いてよいかどうかを示す true/false 値。</returns>
		public override bool IsNewFormOpen(FrmSS00101 openingForm)
		{
			// Refuses a form opened for an amplifier on this same axis when the lowest bit of its
			// ExclusiveForms is set; another instance of this form is refused silently, a
			// different form type gets the exclusive message. Every other form may open.
			if (openingForm.OpenKBN == OPEN_KBN.AMP && openingForm.Axis != null && openingForm.Axis.AxisNo == this.Axis.AxisNo) {
				if ((((int)openingForm.ExclusiveForms) & 1) == 1) {
					if (!openingForm.GetType().Equals(this.GetType())) {
						this.ShowExclusiveMessage();
					}
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// フォームのデータを一覧に読み込ませる前に行う準備処理を実行します。
		/// </summary>
		/// <returns>読み込んでよい場合は true。それ以外 false。</returns>
		public override bool PrepareLoad()
		{
			// 開始前の確認
			if (this.StartupConfirm) {
				// Declining the confirmation returns false before any device access.
				var r = MessageManager.Show(MsgID_ConfirmExecute, this.Text, this.funcName);
				if (r != DialogResult.OK) {
					return false;
				}
			}
			// フォーム表示準備
			bool status = false;
			// Order matters: the end-processing table must be loaded before OnLoad writes it,
			// initParamMonitor sets estInatiaAddrInfo that loadForm reads, and
			// initConditionParameter tags the editors that loading and saving rely on;
			// readyTestOperation runs last and can still reject the start.
			try {
				if (! this.Axis.PasswordCheck(this)) {
					throw new SetupApplicationException(Resources.Msg_ErrCantExecProtect);
				}
				this.initEndAlarmSetting();
				this.initParamMonitor();
				this.initConditionParameter();
				this.loadForm();
				this.readyTestOperation();
				status = true;
			} catch (SetupApplicationException ex) {
				// Warning-level exceptions, such as those from readyTestOperation, show as
				// warnings and any other level as an error; every failure leaves status false.
				var msgType =
					ex.ErrorType == SetupApplicationException.ErrorLevel.Warning ?
					MessageManager.MessageType.Warning :
					MessageManager.MessageType.Error;
				MessageManager.Show(ex.Message, this.Text, msgType);
			} catch (Exception ex) {
				// Other exceptions, including IOException from parameter reads and a
				// FormatException from short.Parse on a non-numeric table number, are logged and
				// reported with the generic can't-execute message.
				LogManager.WriteErrorLog(ex);
				MessageManager.Show(MsgID_WarningCantExec, this.Text, this.funcName);
			}
			return status;
		}

		#endregion

		/// <summary>
		/// フォームが最初にアクティブ化される前に発生するイベントを処理します。
		/// </summary>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Nothing device-related runs in design mode.
			if (this.BelongControlDesignMode()) {
				return;
			}

			// FontFamilyKnowns に応じた FontFamily を適用する
			this.ResetFontFamilyKnowns();
			// 終期処理の設定を初期化する
			var strtmp = this.endAlarmTable[1].TableValue;
			// Writes the table's second row, which initEndAlarmSetting made sure exists by
			// requiring at least two rows; a failed write throws out of OnLoad.
			bool status = AxisUtils.WriteParameter(this.AxisNo, this.endAlarmAddrInfo, strtmp);
			if (! status) {
				strtmp = MessageManager.GetMessage(MsgID_WarningCantExec, this.funcName);
				throw new SetupApplicationException(strtmp);
			}
			// 軸の状態変更でフォームも状態変更する
			this.Axis.ConnectStateChanged += this.axis_ConnectStateChanged;

			// InitializeComponent enables the info parts of the four editors; at runtime they are
			// hidden and disabled here.
			this.dConditionNumEdit1.InfoVisible = false;
			this.dConditionNumEdit2.InfoVisible = false;
			this.dConditionNumEdit3.InfoVisible = false;
			this.dConditionNumEdit4.InfoVisible = false;
			this.dConditionNumEdit1.InfoEnabled = false;
			this.dConditionNumEdit2.InfoEnabled = false;
			this.dConditionNumEdit3.InfoEnabled = false;
			this.dConditionNumEdit4.InfoEnabled = false;

			// Monitoring starts last, once the end setting is written and the handler is wired, so
			// the first ReceiveValue finds estInatiaAddrInfo set.
			this.dParamMonitor.Start();
		}

		/// <summary>
		/// フォームが閉じられる前に発生するイベントを処理します。
		/// </summary>
		/// <param name="e">イベント データを格納している <see cref="FormClosingEventArgs"/>。</param>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Base handlers run first; the checks below then decide e.Cancel.
			base.OnFormClosing(e);
			// 致命的なエラーの場合の close は許可する
			if (this.fatalClosing) {
				// An abort must close even with the servo on, so any earlier cancel is cleared.
				e.Cancel = false;
				return;
			}
			// With the axis disconnected the servo state is not checked and the close proceeds.
			if (! this.Axis.IsConnected) {
				return;
			}

			// SERVO ON 中は終了を禁止する
			if (this.testOperator.ServoState) {
				// 計測結果は無効
				e.Cancel = true;
				// Closing is refused while the servo is on and any accepted result is withdrawn:
				// pressing accept with the servo on sets AcceptInatia and DialogResult, but this
				// cancel keeps the form open with AcceptInatia false.
				this.AcceptInatia = false;
				MessageBox.Show(this, Resources.Msg_WrnDisallowExitServoOn, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// フォームが閉じられた後に発生するイベントを処理します。
		/// </summary>
		/// <param name="e">イベント データを格納している <see cref="FormClosedEventArgs"/>。</param>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// The flag is set first so already posted callbacks stop before resources go away; the
			// fatal message appears only after the test operation has ended.
			this.isClosed = true;
			this.disposeResources();
			if (this.fatalMessage != null) {
				MessageBox.Show(this.fatalMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			base.OnFormClosed(e);
		}

		/// <summary>
		/// アンマネージ リソースを解放し、オプションでマネージ リソースも解放します。
		/// </summary>
		/// <param name="disposing">
		/// マネージおよびアンマネージ両方のリソースを解放する場合は true。
		/// アンマネージ リソースだけを解放する場合は false。
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// disposeResources may already have run from OnFormClosed; it nulls what it releases,
			// so a second call only repeats the event removal.
			if (disposing) {
				this.disposeResources();
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 運転パラメータのコントロールの一覧を表す <see cref="IEnumerable&lt;NumberParameterEdit&gt;"/>。
		/// </summary>
		private IEnumerable<NumberParameterEdit> ConditionEditors
		{
			// Only NumberParameterEdit children, in Controls order; the button panel in the same
			// container is skipped. This order decides which condition row each editor receives.
			get {
				return this.dConditionParameterPanel.Controls.OfType<NumberParameterEdit>();
			}
		}

		private CommandState CommandStatus
		{
			get { return this.commandStatus; }
			set { this.commandStatus = value; }
		}

		/// <summary>
		/// コンポーネントの初期化を行います。
		/// </summary>
		private void initForm()
		{
			// コンボボックス等に限らず1か所しか初期化しない項目はここで行う

			this.testOperator = new TestOperationManager(SystemConstant.ApplicationCulture);
			// Both events are subscribed once per form; terminateTestOperation disposes the
			// manager rather than unsubscribing.
			this.testOperator.Error += this.testOperator_Error;
			this.testOperator.OperationResponseReceived += this.testOperator_OperationResponseReceived;

			// No due time is given, so the timer stays idle until Change is called.
			this.positioningRestTimer = new Timer(this.positioningResume);

			// Taken after InitializeComponent has applied the caption from resources.
			this.funcName = this.Text;
			this.StartupConfirm = true;
			this.AcceptInatia = false;

			// Start does not toggle itself (AutoCheck off); its Checked state is driven by
			// startMeasure and updateOperationControlState.
			this.dMeasureServoOff.Checked = true;
			this.dMeasureStart.AutoCheck = false;
			this.dMeasureStart.Checked = false;
			this.dMeasureStop.Enabled = false;
			this.dMeasureCountValue.Text = string.Empty;
			this.dMeasureInatiaValue.Text = string.Empty;
			this.dMeasureInatiaHistRangeMin.Text = string.Empty;
			this.dMeasureInatiaHistRangeMax.Text = string.Empty;

			// Zero is allowed for both: a zero count repeats endlessly and a zero rest time skips
			// the timer.
			this.dConditionCountValue.DecimalPlaces = 0;
			this.dConditionCountValue.Minimum = 0;
			this.dConditionCountValue.Maximum = int.MaxValue;
			this.dConditionCountValue.Value = Default_OperationCount;
			this.dConditionRestTimeValue.DecimalPlaces = 0;
			this.dConditionRestTimeValue.Minimum = 0;
			this.dConditionRestTimeValue.Maximum = int.MaxValue;
			this.dConditionRestTimeValue.Value = Default_OperationRestTime;

			// Pairs each OperationCommand with its caption; the combo binds display to Disp and
			// value to Value, so SelectedValue yields the OperationCommand that startMeasure
			// casts.
			var opCmdData = new [] {
				CommonUtil.Gen(OperationCommand.Positive, Resources.OperationCommand_Positive),
				CommonUtil.Gen(OperationCommand.Negative, Resources.OperationCommand_Nagative),
				CommonUtil.Gen(OperationCommand.PositiveToNegative, Resources.OperationCommand_PositiveToNegative),
				CommonUtil.Gen(OperationCommand.NegativeToPositive, Resources.OperationCommand_NegativeToPositive),
			};
			this.dConditionCommandValue.DisplayMember = CommonUtil.GetPropertyName(() => opCmdData[0].Disp);
			this.dConditionCommandValue.ValueMember = CommonUtil.GetPropertyName(() => (OperationCommand)opCmdData[0].Value);
			this.dConditionCommandValue.DataSource = opCmdData;
			this.dConditionCommandValue.SelectedIndex = 0;
			this.dConditionCommandValue.AdjustDropDownWidth();

			// The servo radio handlers attached here are temporarily detached by
			// updateServoControlState.
			this.dCondCtrlEdit.Click += this.dCondCtrlEdit_Click;
			this.dCondCtrlDecision.Click += this.dCondCtrlDecision_Click;
			this.dCondCtrlCancel.Click += this.dCondCtrlCancel_Click;
			this.dMeasureServoOn.CheckedChanged += this.dMeasureServoOn_CheckedChanged;
			this.dMeasureServoOff.CheckedChanged += this.dMeasureServoOff_CheckedChanged;
			this.dMeasureStart.Click += this.dMeasureStart_Click;
			this.dMeasureStop.Click += this.dMeasureStop_Click;
			this.dMeasureInatiaLatch.Click += this.dMeasureInatiaLatch_Click;
			this.dAcceptInatia.Click += this.dAcceptInatia_Click;
			this.dMeasureInatiaInfo.Click += this.dMeasureInatiaInfo_Click;
		}

		/// <summary>
		/// データを画面に読み込ませます。
		/// </summary>
		private void loadForm()
		{
			// 表示データ
			decimal estimateInatia;
			string stringUnit;
			{
				decimal? valueRead;
				// A failed read returns null and falls back to zero instead of aborting the load.
				valueRead = AxisUtils.ReadParameterValue(this.AxisNo, this.estInatiaAddrInfo);
				estimateInatia = valueRead.HasValue ? valueRead.GetValueOrDefault() : 0;
				stringUnit = ParamUtils.FormatParamUnit(this.estInatiaAddrInfo);
			}

			// 計測結果
			this.EstimateInatia = estimateInatia;
			this.dMeasureInatiaValue.Text = estimateInatia.ToString();
			this.dMeasureInatiaUnit.Text = stringUnit;

			// 記憶値
			this.CandidateInatia = estimateInatia;
			// The candidate property starts equal to the estimate, but the label shows the
			// placeholder and accept stays disabled until the latch button is used.
			this.dMeasureInatiaCandidateValue.Text = NoInatiaCandidate;
			this.dMeasureInatiaCandidateUnit.Text = stringUnit;

			// 慣性モーメント受理ボタンの状態
			this.dAcceptInatia.Enabled = false;

			// 慣性モーメント推定値の推移グラフの範囲
			decimal histMax;
			decimal histMin;
			// The graph's limits come from the parameter's own upper and lower limits, parsed with
			// its data type; the first point is the value just read.
			histMax = AxisUtils.ParseNumericDataTypeValue(this.estInatiaAddrInfo.Row.LimitUpper, this.estInatiaAddrInfo.Row);
			histMin = AxisUtils.ParseNumericDataTypeValue(this.estInatiaAddrInfo.Row.LimitLower, this.estInatiaAddrInfo.Row);
			this.dMeasureInatiaHistValue.GraphMaxValue = histMax;
			this.dMeasureInatiaHistValue.GraphMinValue = histMin;
			this.dMeasureInatiaHistValue.AddData(this.EstimateInatia);

			// 各コントロールの状態
			this.updateConditionEditState(false);
			// Controls follow whatever servo state the manager reports now; CommandStatus is still
			// Idle, so Stop is disabled.
			this.updateServoControlState(this.testOperator.ServoState);
			this.updateOperationControlState(this.testOperator.ServoState);
			this.updateMeasureCount();
		}

		/// <summary>
		/// 終期処理の設定データを読み込みます。
		/// </summary>
		private void initEndAlarmSetting()
		{
			// 終期処理を格納するアドレス情報
			var endAlarmAddrRow = this.Axis.TBL500SetupApplicationAddress.SelectRow(DBAppDivTestWork, "010");
			// The row must exist and carry data type code 10, otherwise the database content is
			// rejected.
			if (endAlarmAddrRow == null || endAlarmAddrRow.DataTypeCode != "10") {
				var message = MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent);
				throw new SetupApplicationException(message);
			}
			// 終期処理のテーブルを参照可能な状態に設定
			var ampMainID = this.Axis.TBL010Amp[0].AmpMainID;
			var ampSubID = this.Axis.TBL010Amp[0].AmpSubID;
			// MasterCode holds the table number; the amplifier IDs come from the axis's first
			// amplifier row.
			var tableNo = short.Parse(endAlarmAddrRow.MasterCode);
			var ampInfo = new DSAmpInfo();
			ampInfo.LoadTBL_121_AmpTableItemValue(ampMainID, ampSubID, tableNo);
			// At least two rows are required because OnLoad uses index 1.
			if (ampInfo.EXT_TBL_121_AmpTableItemValue.Count < 2) {
				var message = MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent);
				throw new SetupApplicationException(message);
			}
			this.endAlarmAddrInfo = new AppAddrInfo(endAlarmAddrRow);
			this.endAlarmTable = ampInfo.EXT_TBL_121_AmpTableItemValue;
		}

		/// <summary> 慣性モーメント推定値の監視パラメータを初期化する。</summary>
		private void initParamMonitor()
		{
			var estInatiaAddrRow = this.Axis.TBL500SetupApplicationAddress.SelectRow(DBAppDivTuneCondition, "022");
			// Without this row nothing can be monitored or displayed, so loading is refused.
			if (estInatiaAddrRow == null) {
				var msg = MessageManager.GetMessage(MsgID_ErrorIllegalDatabaseContent);
				throw new SetupApplicationException(msg);
			}
			this.estInatiaAddrInfo = new AppAddrInfo(estInatiaAddrRow);
			// One address, polled every ParamMonitorInterval; polling itself starts later in
			// OnLoad.
			this.dParamMonitor.AxisNo = this.AxisNo;
			this.dParamMonitor.Interval = ParamMonitorInterval;
			this.dParamMonitor.Add(this.estInatiaAddrInfo);
			this.dParamMonitor.ReceiveValue += this.dParamMonitor_ReceiveValue;
		}

		/// <summary>
		/// 運転パラメータのコントロールの初期化を行います。
		/// </summary>
		private void initConditionParameter()
		{
			var appAddrTable = this.Axis.TBL500SetupApplicationAddress;
			// Looks up the four condition rows; missing ones become null entries.
			var condParamRows = new [] { "310", "320", "330", "340" }.Select(
				code => appAddrTable.SelectRow(DBAppDivTestWork, code)).ToArray();
			// Pairs editors with rows by position; ElementAtOrDefault yields null for any editor
			// beyond the rows found.
			var ctrlRow = this.ConditionEditors.Select(
				(ctrl, i) => new { Ctrl = ctrl, Row = condParamRows.ElementAtOrDefault(i) });
			foreach (var e in ctrlRow) {
				// 使用する行がなければ無効化
				if (e.Row == null) {
					// A hidden editor with a null Tag is skipped by loadConditionParameter and
					// saveConditionParameter.
					e.Ctrl.Visible = false;
					e.Ctrl.Tag = null;
					continue;
				}
				// 指定行の初期化
				var addrInfo = new AppAddrInfo(e.Row);
				ParamUtils.InitNumberEditControl(addrInfo, e.Ctrl, true);
				// The Tag carries the address that later reads and writes use.
				e.Ctrl.Tag = addrInfo;
				// パラメータ情報へのリンクを生成
				LinkLabelLinkClickedEventHandler linkLabelLinkClickedEvent = (s, a) =>
					showParamHelp(addrInfo);
				e.Ctrl.LinkClicked -= linkLabelLinkClickedEvent;
				e.Ctrl.LinkClicked += linkLabelLinkClickedEvent;
				// ツールチップを生成
				string td = string.Format(Resources.TipText_ParameterInfo,
					addrInfo.ParameterName,
					ParamUtils.FormatParamUnit(addrInfo),
					ParamUtils.FormatParamRange(addrInfo, false));
				// Tooltip text combines the parameter name, unit and range.
				e.Ctrl.NameTip = td;
				// KeyDown イベントを登録する
				this.attachInputCtrlKeyDown(e.Ctrl);
			}
			// Fills the editors from the device; a failed read throws IOException up to
			// PrepareLoad.
			loadConditionParameter();
		}

		/// <summary>
		/// 慣性モーメント計測の実行準備を行う。
		/// </summary>
		private void readyTestOperation()
		{
			// Result codes: 00, 07, 08 and 09 allow the measurement; 01 is rejected as an alarm
			// when one is detected and otherwise breaks out of the switch to the not-ready
			// warning; 02 is not supported; any other code gets the generic warning. Every
			// rejection is a warning-level exception.
			var receviceCode = this.testOperator.Ready(this.AxisNo, TestOperationTuningService.TestOperationTuningType.Inertia, false);
			switch (receviceCode) {
			case "01":
				if (this.isAlarmOccurred()) {
					var message = MessageManager.GetMessage(MsgID_WarningCantExecAlarm, this.funcName);
					throw new SetupApplicationException(message, SetupApplicationException.ErrorLevel.Warning);
				}
				break;
			case "02":
				{
					var message = MessageManager.GetMessage(MsgID_WarningCantExecNotSupport, this.funcName);
					throw new SetupApplicationException(message, SetupApplicationException.ErrorLevel.Warning);
				}
			default:
				{
					var message = MessageManager.GetMessage(MsgID_WarningCantExec, this.funcName);
					throw new SetupApplicationException(message, SetupApplicationException.ErrorLevel.Warning);
				}
			case "00":
			case "07":
			case "08":
			case "09":
				return;
			}
			{
				// Reached only from the 01 case when no alarm is found.
				var message = MessageManager.GetMessage(MsgID_WarningCantExecNotReady, this.funcName);
				throw new SetupApplicationException(message, SetupApplicationException.ErrorLevel.Warning);
			}
		}

		/// <summary>
		/// 慣性モーメント計測の終了処理を行う。
		/// </summary>
		private void terminateTestOperation()
		{
			if (this.testOperator != null)
			{
				// End comes before Dispose; nulling makes the repeated calls from OnFormClosed and
				// Dispose harmless.
				this.testOperator.End();
				this.testOperator.Dispose();
				this.testOperator = null;
			}
		}

		/// <summary>
		/// 運転パラメータを読み込みます。
		/// </summary>
		private void loadConditionParameter()
		{
			foreach (var condEdit in this.ConditionEditors)
			{
				var paramInfo = condEdit.Tag as AppAddrInfo;
				if (paramInfo != null)
				{
					var nullableValue = AxisUtils.ReadParameterValue(this.AxisNo, paramInfo);
					// One unreadable parameter stops the whole load; editors filled before it keep
					// their new values.
					if (! nullableValue.HasValue) {
						throw new IOException("Parameter read error.");
					}
					condEdit.Value = nullableValue.Value;
				}
			}
		}

		/// <summary>
		/// 動作パラメータを保存します。
		/// </summary>
		private void saveConditionParameter()
		{
			foreach (var condEdit in this.ConditionEditors)
			{
				var paramInfo = condEdit.Tag as AppAddrInfo;
				if (paramInfo != null)
				{
					// Writes stop at the first failure; parameters written before it stay changed
					// on the device.
					var status = AxisUtils.WriteParameterValue(this.AxisNo, paramInfo, condEdit.Value);
					if (! status) {
						throw new IOException("Parameter write error.");
					}
				}
			}
		}

		/// <summary>
		/// 運転パラメータのコントロールの編集状態を更新します。
		/// </summary>
		/// <param name="editState">編集状態を示す true/false 値。</param>
		private void updateConditionEditState(bool editState)
		{
			// Redraw and layout are suspended while all editors change, so the panel updates once.
			using (new RedrawSuppressor(this.dConditionParameterPanel))
			using (new LayoutSuspender(this.dConditionParameterPanel))
			{
				foreach (var numEdit in this.ConditionEditors)
				{
					numEdit.LinkEnabled = editState;
					numEdit.ValueEnabled = editState;
				}
			}
			// Edit is available only outside edit mode, decide and cancel only inside it.
			this.dCondCtrlEdit.Enabled = ! editState;
			this.dCondCtrlDecision.Enabled = editState;
			this.dCondCtrlCancel.Enabled = editState;
		}

		/// <summary>
		/// 条件設定の操作ボタン部の状態を更新する
		/// </summary>
		/// <param name="enabled">有効かあるかを表す true/false</param>
		private void updateConditionCtrlState(bool enabled)
		{
			// Disabled during a run so the condition parameters cannot be edited while the axis
			// moves.
			this.dConditionControlPanel.Enabled = enabled;
		}

		/// <summary>
		/// 指令・回数・間隔の各コントロールの状態を更新する。
		/// </summary>
		/// <param name="enabled">有効かどうかを示す <see cref="bool"/> 値</param>
		private void updateConditionOptionState(bool enabled)
		{
			// startMeasure reads these three once; locking them keeps the screen matching the
			// running conditions.
			this.dConditionCommandValue.Enabled = enabled;
			this.dConditionCountValue.Enabled = enabled;
			this.dConditionRestTimeValue.Enabled = enabled;
		}

		/// <summary>
		/// サーボ制御ボタンの各スイッチの状態を更新します。
		/// </summary>
		/// <param name="servoState">サーボ状態を示す true/false 値。</param>
		private void updateServoControlState(bool servoState)
		{
			// イベントを発生させる必要はない
			this.dMeasureServoOn.CheckedChanged -= this.dMeasureServoOn_CheckedChanged;
			this.dMeasureServoOff.CheckedChanged -= this.dMeasureServoOff_CheckedChanged;
			// The handlers were removed so reflecting device state sends no further servo request;
			// checking one radio unchecks its partner in dMeasureGroup, and finally restores both
			// handlers even if setting Checked throws.
			try {
				var onButton = servoState ? this.dMeasureServoOn : this.dMeasureServoOff;
				onButton.Checked = true;
			} finally {
				this.dMeasureServoOn.CheckedChanged += this.dMeasureServoOn_CheckedChanged;
				this.dMeasureServoOff.CheckedChanged += this.dMeasureServoOff_CheckedChanged;
			}
		}

		/// <summary>
		/// 動作制御ボタンの各スイッチの状態を更新します。
		/// </summary>
		/// <param name="servoState">サーボ状態を示す true/false 値。</param>
		private void updateOperationControlState(bool servoState)
		{
			// Start is enabled whenever the servo is on, but is forced unchecked when the servo is
			// off or the state is Idle; Stop needs servo on and a non-idle state. Example: servo
			// on while StopWaiting leaves Start enabled and still checked, with Stop enabled.
			bool idle = (this.CommandStatus == CommandState.Idle);
			this.dMeasureStart.Enabled = servoState;
			if (! servoState || idle)
			{
				this.dMeasureStart.Checked = false;
			}
			this.dMeasureStop.Enabled = servoState && ! idle;
		}

		/// <summary>
		/// 回数表示を更新する。
		/// </summary>
		private void updateMeasureCount()
		{
			// Shows 0 when no run exists, otherwise the completed cycles.
			int currentCount = 0;
			if (this.runningOperation != null) {
				currentCount = this.runningOperation.CurrentCount;
			}
			this.dMeasureCountValue.Text = currentCount.ToString();
		}

		#region UI 関連イベント処理

		/// <summary>
		/// [編集する] ボタンがクリックされた時に発生するイベントを処理します。
		/// </summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void dCondCtrlEdit_Click(object sender, EventArgs e)
		{
			this.updateConditionEditState(true);
			// Focus goes to the first editor in Controls order.
			var firstEditor = this.ConditionEditors.FirstOrDefault();
			if (firstEditor != null) {
				firstEditor.Focus();
			}
		}

		/// <summary>
		/// [決定] ボタンがクリックされた時に発生するイベントを処理します。
		/// </summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void dCondCtrlDecision_Click(object sender, EventArgs e)
		{
			// Any editor flagging an invalid value blocks the save and keeps edit mode open.
			var existInvalidData = this.ConditionEditors.Any(
				numEdit => numEdit.ValueError);
			if (existInvalidData) {
				MessageManager.Show(MsgID_WarningInvalidValue, this.Text, this.dConditionGroup.Text);
				return;
			}
			// Saving and then reloading shows the values as read back from the device; an
			// IOException from either step leaves edit mode on.
			this.saveConditionParameter();
			this.loadConditionParameter();
			this.updateConditionEditState(false);
		}

		/// <summary>
		/// [キャンセル] ボタンがクリックされた時に発生するイベントを処理します。
		/// </summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void dCondCtrlCancel_Click(object sender, EventArgs e)
		{
			// Discards edits by reading the device values again.
			this.loadConditionParameter();
			this.updateConditionEditState(false);
		}

		/// <summary>
		/// [SERVO OFF] ボタンによるチェック状態の変更時に発生するイベントを処理します。
		/// </summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void dMeasureServoOff_CheckedChanged(object sender, EventArgs e)
		{
			var r = (RadioButton)sender;
			// CheckedChanged also fires for the radio losing its check; only the newly checked one
			// acts.
			if (! r.Checked) {
				return;	// ON 側は無視
			}
			// Start and Stop are disabled at once, before the device replies. A running
			// measurement is stopped first and SERVO OFF is sent only once the stop is accepted;
			// otherwise SERVO OFF is sent directly.
			this.updateOperationControlState(false);
			if (this.runningOperation != null) {
				this.stopMeasure(true);
			} else {
				this.requestServoOff();
			}
		}

		/// <summary>
		/// [SERVO ON] ボタンによるチェック状態の変更時に発生するイベントを処理します。
		/// </summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void dMeasureServoOn_CheckedChanged(object sender, EventArgs e)
		{
			var r = (RadioButton)sender;
			if (! r.Checked) {
				return;
			}
			this.requestServoOn();
		}

		/// <summary>
		/// [START] ボタンのクリック時に発生するイベントを処理します。
		/// </summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void dMeasureStart_Click(object sender, EventArgs e)
		{
			// With AutoCheck off, a checked Start means a run is already in progress, so the click
			// is ignored.
			if (this.dMeasureStart.Checked)
			{
				return;
			}
			// A start while not idle is a state error that the control states should have
			// prevented.
			if (this.runningOperation != null || this.CommandStatus != CommandState.Idle) {
				throw new InvalidOperationException("Illegal state");
			}
			// 入力データは取り消す
			this.dCondCtrlCancel.PerformClick();
			// Pending condition edits were discarded just before, so the run uses the conditions
			// saved on the device.
			this.startMeasure();
		}

		/// <summary>
		/// [STOP] ボタンのクリック時に発生するイベントを処理します。
		/// </summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void dMeasureStop_Click(object sender, EventArgs e)
		{
			this.stopMeasure(false);
		}

		/// <summary>
		/// [慣性モーメント記憶] ボタンのクリック時に発生するイベントを処理します。
		/// </summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void dMeasureInatiaLatch_Click(object sender, EventArgs e)
		{
			// Latches the most recent monitored value; later readings change EstimateInatia but
			// not the candidate.
			this.CandidateInatia = this.EstimateInatia;
			this.dMeasureInatiaCandidateValue.Text = this.CandidateInatia.ToString();
			this.dAcceptInatia.Enabled = true;
		}

		/// <summary>
		/// [計測値を受理する] ボタンのクリック時に発生するイベントを処理します。
		/// </summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void dAcceptInatia_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes a modal form; OnFormClosing can still cancel that and
			// clear AcceptInatia while the servo is on.
			this.AcceptInatia = true;
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// [慣性モーメントの推定について] ボタンのクリック時に発生するイベントを処理します。
		/// </summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void dMeasureInatiaInfo_Click(object sender, EventArgs e)
		{
			WebManager.Instance.Exce_WebPage(this, SS00510.Properties.Resources_HtmlFilePath.HelpPage_MeasureInatia);
		}

		/// <summary>
		/// 定期的な慣性モーメント値の取得要求での待機が解け、応答を通知する時に発生するイベントを処理します。
		/// </summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void dParamMonitor_ReceiveValue(object sender, ParameterValueMonitor<AppAddrInfo, decimal>.ReceiveValueEventArgs e)
		{
			// The monitor event is marshalled to the UI thread and ignored once the form has
			// closed.
			this.asyncUIMethodInvoke(() => {
				if (! this.IsHandleCreated || this.isClosed) {
					return;
				}
				// 計測値監視処理で受けた慣性モーメント値を常に反映する
				this.EstimateInatia = e.ReceiveData[this.estInatiaAddrInfo].Value;
				this.dMeasureInatiaValue.Text = this.EstimateInatia.ToString();
				// 慣性モーメントの値推移の表示
				this.dMeasureInatiaHistValue.AddData(this.EstimateInatia);
				// The range labels take the graph's DataMin and DataMax after the new point is
				// added.
				this.dMeasureInatiaHistRangeMin.Text = this.dMeasureInatiaHistValue.DataMin.ToString();
				this.dMeasureInatiaHistRangeMax.Text = this.dMeasureInatiaHistValue.DataMax.ToString();
			});
		}

		/// <summary>軸が使用できるかどうかの状態が変化した時</summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/></param>
		private void axis_ConnectStateChanged(object sender, EventArgs e)
		{
			// Polling stops on disconnect and is not restarted by this handler.
			if (! this.Axis.IsConnected) {
				// 監視を止める
				this.dParamMonitor.Stop();
			}
		}

		/// <summary>OperationResponseReceived が発生した時に実行する。</summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void testOperator_OperationResponseReceived(object sender, TestOperationManager.ResponseOperationEventArgs e)
		{
			this.asyncUIMethodInvoke(() =>
			{
				// Checked again inside the posted call because the form may close between posting
				// and running.
				if (! this.IsHandleCreated || this.isClosed) {
					return;
				}
				// フォームに通知された応答イベントの反映を行う
				foreach (var rspData in e.ResponseData) {
					this.onOperationResponse(rspData);
				}
			});
		}

		/// <summary>Error が発生した時に実行する。</summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void testOperator_Error(object sender, TestOperationManager.TestOperationErrorEventArgs e)
		{
			if (! this.IsHandleCreated || this.isClosed) {
				return;
			}
			// The manager is asked to stop before the form aborts; an attached exception is logged
			// and selects the generic message.
			this.testOperator.StopRequest();
			if (e.Exception != null) {
				LogManager.WriteDebugLog(e.Exception);
			}
			var message = this.getOperationErrorMessage(e);
			this.abortForm(message);
		}

		#endregion

		/// <summary>
		/// 運転の開始処理。
		/// </summary>
		private void startMeasure()
		{
			// Status becomes Running before any request so the first Plus/Minus response is not
			// ignored.
			this.CommandStatus = CommandState.Running;
			this.dMeasureStart.Checked = true;
			this.updateConditionCtrlState(false);
			this.updateConditionOptionState(false);
			// Conditions are captured from the option controls, which were locked just above.
			this.runningOperation = new OperationInfo(
				(OperationCommand)this.dConditionCommandValue.SelectedValue,
				(int)this.dConditionCountValue.Value,
				(int)this.dConditionRestTimeValue.Value);
			this.updateMeasureCount();
			this.positioningRequest();
		}

		/// <summary>
		/// 運転の終止処理。
		/// </summary>
		/// <param name="servoOff">サーボオフ要求かどうか指定する。
		///   - <c>true</c>: サーボオフ要求
		///   - <c>false</c>: 停止要求</param>
		private void stopMeasure(bool servoOff)
		{
			// StopWaiting makes later positioning responses and a pending rest-timer callback do
			// nothing; the timer is also disarmed here.
			this.CommandStatus = CommandState.StopWaiting;
			this.positioningRestTimer.Change(Timeout.Infinite, Timeout.Infinite);
			if (servoOff) {
				this.requestStopAndServoOff();
			} else {
				this.requestStop();
			}
		}

		/// <summary>
		/// 運転の回復処理。
		/// </summary>
		private void resetMeasure()
		{
			// Back to Idle with the option controls unlocked and the run dropped, so the count
			// display reads 0 at its next update.
			this.CommandStatus = CommandState.Idle;
			this.updateConditionCtrlState(true);
			this.updateConditionOptionState(true);
			this.runningOperation = null;
		}

		/// <summary>
		/// 位置決め機能の開始要求処理
		/// </summary>
		private void positioningRequest()
		{
			// 指令パターンの方向から使用する機能を決める
			if (this.runningOperation.CurrentComand) {
				// True means the positive direction.
				this.requestPlusPositioning();
			} else {
				this.requestMinusPositioning();
			}
		}

		/// <summary>
		/// 位置決め機能の完了処理
		/// </summary>
		private void positioningComplete()
		{
			// Called for code 0C. Trace for PositiveToNegative with count 2: the first Plus
			// completes while leading, so the direction flips and Minus follows; that Minus
			// completes, Increment makes CurrentCount 1 and resets to positive, not yet completed,
			// so after the rest time Plus starts again; the second Minus completion makes
			// CurrentCount 2 and IsCompleted stops the run.
			var operation = this.runningOperation;
			var stopReq = false;
			// 往復運転の前半かどうかを調べる
			if (operation.IsLeading) {
				operation.CurrentComand = ! operation.CurrentComand;
			} else {
				operation.Increment();
				this.updateMeasureCount();
				stopReq = operation.IsCompleted;
			}
			if (stopReq) {
				this.stopMeasure(false);
				return;
			}
			// A zero rest time requests the next leg immediately; otherwise a one-shot timer fires
			// after ConditionRestTime and positioningResume sends it.
			if (operation.ConditionRestTime == 0) {
				this.positioningRequest();
			} else {
				this.positioningRestTimer.Change(this.runningOperation.ConditionRestTime, Timeout.Infinite);
			}
		}

		/// <summary>
		/// 休止時間の経過後に位置決めを再開する。
		/// </summary>
		/// <param name="obj">引数は使用しない。</param>
		private void positioningResume(object obj)
		{
			this.asyncUIMethodInvoke(() => {
				if (! this.IsHandleCreated || this.isClosed) {
					return;
				}
				// Skips resuming if a stop began or the servo went off during the rest.
				if (this.CommandStatus != CommandState.Running || ! this.testOperator.ServoState) {
					return;
				}
				this.positioningRequest();
			});
		}

		/// <summary> SERVO OFF 要求を行う。</summary>
		private void requestServoOff()
		{
			this.testOperator.RequestOperation(TestOperationManager.Operation.ServoOff);
		}

		/// <summary> SERVO ON 要求を行う。</summary>
		private void requestServoOn()
		{
			this.testOperator.RequestOperation(TestOperationManager.Operation.ServoOn);
		}

		/// <summary> 正方向位置決め開始要求を行う。</summary>
		private void requestPlusPositioning()
		{
			this.testOperator.RequestOperation(TestOperationManager.Operation.Plus);
		}

		/// <summary> 負方向位置決め開始要求を行う。</summary>
		private void requestMinusPositioning()
		{
			this.testOperator.RequestOperation(TestOperationManager.Operation.Minus);
		}

		/// <summary> 位置決め完了の応答を受けるまで、位置決め継続要求を繰り返し送信する。</summary>
		private void requestPositioningContinue()
		{
			this.testOperator.RequestOperation(
				TestOperationManager.Operation.Continue, PositioningContinueInterval,
				(rspCode) => {
					// Continue is resent every PositioningContinueInterval while this callback
					// returns true, which it does for every code except 0C.
					var keepRequest = rspCode != "0C";
					return keepRequest;
				});
		}

		/// <summary> 動作中の検出負荷機能を中止する。</summary>
		private void requestStop()
		{
			this.testOperator.RequestOperation(TestOperationManager.Operation.Stop);
		}

		/// <summary> 停止要求後にサーボオフする。
		/// 停止要求が受理されるまで停止要求を繰り返す。</summary>
		private void requestStopAndServoOff()
		{
			// Stop is resent every 500 until a response code of 00; that response triggers SERVO
			// OFF and ends the repetition.
			this.testOperator.RequestOperation(
				TestOperationManager.Operation.Stop, 500,
				rspCode =>
				{
					bool nextRun;
					if (rspCode == "00") {
						this.requestServoOff();
						nextRun = false;
					} else {
						nextRun = true;
					}
					return nextRun;
				});
		}

		#region 検出負荷機能の応答処理

		private void onOperationResponse(TestOperationManager.ResponseData rspData)
		{
			// Dispatches on the operation each response belongs to; an operation this form never
			// sends aborts the form.
			switch (rspData.RequestOperation) {
			case TestOperationManager.Operation.ServoOn:
				this.onOperationResponse_ServoOn(rspData);
				break;
			case TestOperationManager.Operation.ServoOff:
				this.onOperationResponse_ServoOff(rspData);
				break;
			case TestOperationManager.Operation.Plus:
			case TestOperationManager.Operation.Minus:
				this.onOperationResponse_PlusMinus(rspData);
				break;
			case TestOperationManager.Operation.Continue:
				this.onOperationResponse_Continue(rspData);
				break;
			case TestOperationManager.Operation.Stop:
				this.onOperationResponse_Stop(rspData);
				break;
			default:
				var message = this.getUnexpectedErrorMessage(rspData);
				this.abortForm(message);
				break;
			}
		}

		private void onOperationResponse_ServoOn(TestOperationManager.ResponseData rspData)
		{
			// After SERVO ON the radios and Start/Stop follow the manager's servo state.
			this.updateServoControlState(this.testOperator.ServoState);
			this.updateOperationControlState(this.testOperator.ServoState);
		}

		private void onOperationResponse_ServoOff(TestOperationManager.ResponseData rspData)
		{
			// Only the radios are refreshed; Start and Stop were already disabled by the SERVO OFF
			// handler.
			this.updateServoControlState(this.testOperator.ServoState);
		}

		private void onOperationResponse_PlusMinus(TestOperationManager.ResponseData rspData)
		{
			// Responses arriving after a stop began are dropped.
			if (this.CommandStatus != CommandState.Running) {
				return;
			}
			switch (rspData.ResultCode)
			{
			// 00 starts the repeating Continue requests; 0C completes the leg at once; 09 stops;
			// 07 and 08 stop and turn the servo off.
			case "00":
				this.requestPositioningContinue();
				break;
			case "0C":
				this.positioningComplete();
				break;
			case "09":
				this.stopMeasure(false);
				break;
			case "07":
			case "08":
				this.stopMeasure(true);
				break;
			default:
				var message = this.getUnexpectedErrorMessage(rspData);
				this.abortForm(message);
				// Returns without refreshing controls because the form is closing.
				return;
			}
			this.updateServoControlState(this.testOperator.ServoState);
			this.updateOperationControlState(this.testOperator.ServoState);
		}

		private void onOperationResponse_Continue(TestOperationManager.ResponseData rspData)
		{
			if (this.CommandStatus != CommandState.Running) {
				return;
			}
			switch (rspData.ResultCode)
			{
			// On 00 nothing is done; the repeating Continue request carries on by itself.
			case "00":
				// keep moving
				break;
			case "0C":
				// 0C also ends the Continue repetition through the callback in
				// requestPositioningContinue.
				this.positioningComplete();
				break;
			case "09":
				this.stopMeasure(false);
				break;
			default:
				var message = this.getUnexpectedErrorMessage(rspData);
				this.abortForm(message);
				break;
			}
		}

		private void onOperationResponse_Stop(TestOperationManager.ResponseData rspData)
		{
			// Stop responses are handled in any state: 00 finishes the stop by returning to Idle,
			// 07 and 08 send SERVO OFF, anything else aborts.
			switch (rspData.ResultCode)
			{
			case "00":
				this.resetMeasure();
				break;
			case "07":
			case "08":
				// keep ServoOff
				this.requestServoOff();
				break;
			default:
				var message = this.getUnexpectedErrorMessage(rspData);
				this.abortForm(message);
				break;
			}
			this.updateServoControlState(this.testOperator.ServoState);
			this.updateOperationControlState(this.testOperator.ServoState);
		}

		#endregion

		/// <summary>
		/// このフォームが扱ったリソースを破棄します。
		/// </summary>
		private void disposeResources()
		{
			// Ends and releases the manager first, then the timer, then the axis event; each step
			// checks for null, so the method can run twice.
			this.terminateTestOperation();
			if (this.positioningRestTimer != null) {
				this.positioningRestTimer.Dispose();
				this.positioningRestTimer = null;
			}
			if (this.Axis != null) {
				this.Axis.ConnectStateChanged -= this.axis_ConnectStateChanged;
			}
		}

		/// <summary>
		/// アラーム発生の要因ビットを調べて、アラーム発生が検出されれば true を返す。
		/// </summary>
		/// <returns><c>true</c>: アラーム発生
		/// <c>false</c>: アラーム未発生</returns>
		private bool isAlarmOccurred()
		{
			// Delegates to AxisUtils with the axis's address table.
			return AxisUtils.IsAlarmOccurred(this.AxisNo, this.Axis.TBL500SetupApplicationAddress);
		}

		/// <summary>
		/// 指定パラメータのヘルプ情報を表示します。
		/// </summary>
		/// <param name="addrInfo">ヘルプ情報を表示するパラメータ情報。</param>
		private void showParamHelp(AppAddrInfo addrInfo)
		{
			// Modal help dialog for one condition parameter, filled from the axis's amplifier and
			// motor data and disposed when closed.
			using (var paramHelpForm = new ParamHelpForm()) {
				paramHelpForm.PatternCode = this.Axis.TBL010Amp[0].PatternCode;
				paramHelpForm.AmpID = this.Axis.AmpId;
				paramHelpForm.AmpModel = this.Axis.AmpModel;
				paramHelpForm.MotorModel = this.Axis.MotorModel;
				paramHelpForm.ParameterHelpInfo = new AppAddrHelpItem(addrInfo);
				paramHelpForm.ShowStandardValue = true;
				paramHelpForm.ShowRange = true;
				paramHelpForm.StartPosition = FormStartPosition.CenterParent;
				paramHelpForm.ShowDialog(this);
			}
		}

		/// <summary>フォームが有効な場合に、非同期に Invoke メソッドを呼ぶ。</summary>
		private void asyncUIMethodInvoke(MethodInvoker action)
		{
			MethodInvoker callMethod = null;
			// Drops work when there is no handle or the form has closed; BeginInvoke can still
			// throw if closing races with this check, which is logged and ignored.
			if (! this.IsHandleCreated || this.isClosed) {
				return;
			}
			try
			{
				if (callMethod == null) {
					callMethod = new MethodInvoker(() => {
						action();
					});
				}
				this.BeginInvoke(callMethod);
			} catch (Exception ex) {
				LogManager.WriteDebugLog(ex);
				;	// このポイントは、フォーム終了後に発生することがあります。
			}
		}

		#region 各エラーメッセージの作成

		/// <summary>
		/// A thrown exception yields the generic can't-execute text; otherwise the request and
		/// result codes go into the unexpected-result message.
		/// </summary>
		private string getOperationErrorMessage(TestOperationManager.TestOperationErrorEventArgs errArgs)
		{
			string message = null;
			if (message == null) {
				if (errArgs.Exception != null) {
					message = MessageManager.GetMessage(MsgID_WarningCantExec, this.funcName);
				} else {
					message = string.Format(Resources.Msg_ErrUnexpectResultError,
						errArgs.RequestCode, errArgs.ResultCode);
				}
			}
			return message;
		}

		private string getUnexpectedErrorMessage(TestOperationManager.ResponseData rspData)
		{
			string message = null;
			if (message == null) {
				// Formats the request code for the response's operation together with its result
				// code.
				message = string.Format(Resources.Msg_ErrUnexpectResultError,
					TestOperationManager.GetOperationRequestCode(rspData.RequestOperation),
					rspData.ResultCode);
			}
			return message;
		}

		/// <summary>フォームを終了し、かつ引数のメッセージを表示する。
		/// 頻繁には使わない。</summary>
		/// <param name="message">表示するエラーメッセージ</param>
		private void abortForm(string message)
		{
			MethodInvoker callOnceForm = null;
			// Called off the UI thread, the abort reposts itself through BeginInvoke and returns;
			// a failure to post is logged.
			if (this.InvokeRequired) {
				// UI スレッドで再実行する。
				try
				{
					if (callOnceForm == null) {
						callOnceForm = new MethodInvoker(() => {
							this.abortForm(message);
						});
					}
					this.BeginInvoke(callOnceForm);
				} catch (Exception ex) {
					LogManager.WriteDebugLog(ex);
					;   // このポイントは、フォーム終了後に発生することがあります。
				}
				return;
			}

			// fatalClosing lets OnFormClosing allow the close while the servo is on; the message
			// is shown by OnFormClosed after resources are released.
			this.fatalClosing = true;
			this.fatalMessage = message;
			this.Close();
		}

		#endregion

		/// <summary>運転パラメータ入力編集コントロールにキーイベント処理を加える。</summary>
		private void attachInputCtrlKeyDown(NumberParameterEdit condCtrl)
		{
			// Attaches the Return handler to the text and spin boxes inside the editor, where key
			// presses actually land.
			condCtrl.ApplyDescendant((ctrl) =>
			{
				if (ctrl is TextBox || ctrl is NumericUpDown) {
					ctrl.KeyDown += this.conditionEditKeyDown;
				}
			});
		}

		/// <summary>運転パラメータ入力編集コントロールで <keycode>Return</keycode> が押された時。</summary>
		/// <param name="sender">イベント ソース</param>
		/// <param name="e">イベント データを格納している <see cref="EventArgs"/>。</param>
		private void conditionEditKeyDown(object sender, KeyEventArgs e)
		{
			// Return acts like the decide button, validating and saving all condition parameters.
			if (e.KeyCode == Keys.Return) {
				this.dCondCtrlDecision.PerformClick();
			}
		}
	}
}
