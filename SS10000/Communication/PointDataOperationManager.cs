/*
 * Runs a test-operation session with a servo amplifier for one axis by sending request codes
 * through a service call and parsing the four-field replies. Ready sends a ready request on the
 * caller's thread and, only on a success result, starts a communication thread and a notify
 * thread. The communication thread wakes on a timer or on RequestOperation and sends either the
 * pending or active operation, or a keep-alive ServoOn/ServoOff request that matches the current
 * servo state. Servo state, internal status and a queue of responses are shared under dataSync and
 * raised as events by the notify thread. End or Dispose stops both threads before anything else.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS10000.Communication
{
	/// <summary>
	/// ポイントテーブル値の設定時に使用する、テスト運転情報の取得を行うクラスです。
	/// </summary>
	public class PointDataOperationManager : IDisposable
	{
		/// <summary>
		/// デフォルトの取得間隔
		/// </summary>
		public const int DefaultTestOperationKeepAlive = 500;

		/// <summary>
		/// スレッド終了待ちのタイムアウト
		/// </summary>
		private const int ThreadTerminateTimeout = 500;

		/// <summary>
		/// 応答データ内のコマンドコードの位置
		/// </summary>
		private const int OpRspCmdCode = 0;
		/// <summary>
		/// 応答データ内の種別の位置
		/// </summary>
		private const int OpRspType = 1;
		/// <summary>
		/// 応答データ内の応答情報の位置
		/// </summary>
		private const int OpRspResult = 2;
		/// <summary>
		/// 応答データ内の内部状態の位置
		/// </summary>
		private const int OpRspStatus = 3;

		#region 内部構造クラス＆列挙型

		/// <summary>
		/// 定周期運転操作の応答を受け取るハンドラ
		/// </summary>
		/// <param name="resultCode">応答情報</param>
		/// <returns>定周期の操作を継続するか</returns>
		public delegate bool TestOperationResponder(string resultCode);

		/// <summary>
		/// 定周期運転操作の通知要求
		/// </summary>
		private class TestOperationRequest
		{
			/// <summary>
			/// サーボ操作情報
			/// </summary>
			public Operation Operation;
			/// <summary>
			/// 要求情報通知周期
			/// </summary>
			public int CycleTime;
			/// <summary>
			/// 通知応答
			/// </summary>
			public TestOperationResponder Responder;

			/// <summary>
			/// テスト運転要求情報のコンストラクタです。
			/// </summary>
			/// <param name="operation">サーボ操作情報</param>
			public TestOperationRequest(Operation operation)
				: this(operation, -1, null)
			{
			}
			
			/// <summary>
			/// テスト運転要求情報のコンストラクタです。
			/// </summary>
			/// <param name="operation">サーボ操作情報</param>
			/// <param name="cycleTime">要求情報通知周期。負の値で一回きり</param>
			public TestOperationRequest(Operation operation, int cycleTime)
				: this(operation, cycleTime, null)
			{
			}

			/// <summary>
			/// テスト運転要求情報のコンストラクタです。
			/// </summary>
			/// <param name="operation">サーボ操作情報</param>
			/// <param name="cycleTime">要求情報通知周期。負の値で一回きり</param>
			/// <param name="responder">通知応答を行なうハンドラ。nullで通知しない。定周期時のみ意味を持つ</param>
			public TestOperationRequest(Operation operation, int cycleTime, TestOperationResponder responder)
			{
				// The shorter constructors pass a CycleTime of -1 and a null Responder.
				// dispatchCommand treats only exactly -1 as one-shot.
				Operation = operation;
				CycleTime = cycleTime;
				Responder = responder;
			}
		}

		/// <summary>
		/// サーボアンプの操作種別を表します。
		/// </summary>
		public enum Operation
		{
			/// <summary>
			/// サーボＯＦＦ
			/// </summary>
			ServoOff,
			/// <summary>
			/// サーボＯＮ
			/// </summary>
			ServoOn,
			/// <summary>
			/// 連続動作開始
			/// </summary>
			Continue,
			/// <summary>
			/// 停止
			/// </summary>
			Stop,
			/// <summary>
			/// 一時停止
			/// </summary>
			Pause,
			/// <summary>
			/// 再スタート
			/// </summary>
			Restart,
			/// <summary>
			/// 高速ＪＯＧ＋
			/// </summary>
			Jog_HighSpeedPlus,
			/// <summary>
			/// 高速ＪＯＧ－
			/// </summary>
			Jog_HighSpeedMinus,
			/// <summary>
			/// 低速ＪＯＧ＋
			/// </summary>
			Jog_SlowSpeedPlus,
			/// <summary>
			/// 低速ＪＯＧ－
			/// </summary>
			Jog_SlowSpeedMinus,
			/// <summary>
			/// 高速ＯＮＥＳＴＥＰ＋
			/// </summary>
			OneStep_HighSpeedPlus,
			/// <summary>
			/// 高速ＯＮＥＳＴＥＰ－
			/// </summary>
			OneStep_HighSpeedMinus,
			/// <summary>
			/// 低速ＯＮＥＳＴＥＰ＋
			/// </summary>
			OneStep_SlowSpeedPlus,
			/// <summary>
			/// 低速ＯＮＥＳＴＥＰ－
			/// </summary>
			OneStep_SlowSpeedMinus,
			/// <summary>
			/// 原点復帰開始
			/// </summary>
			Start_ReturnOrigin,
			/// <summary>
			/// ポイント動作開始
			/// </summary>
			Start_PointMove,
			/// <summary>
			/// オーバーライド操作開始
			/// </summary>
			OverrideStart,
			/// <summary>
			/// オーバーライド操作終了
			/// </summary>
			OverrideStop,
		}

		/// <summary>
		/// 要求に対する応答情報
		/// </summary>
		public class ResponseData
		{
			/// <summary>
			/// Holds one exchange. The communication thread queues it, and the notify thread later
			/// delivers it in a batch.
			/// </summary>
			public ResponseData(Operation requestOp, string resultCode, string internalStatus)
			{
				RequestOperation = requestOp;
				ResultCode = resultCode;
				InternalStatus = internalStatus;
			}

			/// <summary>
			/// サーボ操作
			/// </summary>
			public Operation RequestOperation { get; private set; }
			/// <summary>
			/// 応答情報
			/// </summary>
			public string ResultCode { get; private set; }
			/// <summary>
			/// 内部状態
			/// </summary>
			public string InternalStatus { get; private set; }
		}

		/// <summary>
		/// サーボアンプのサーボ状態
		/// </summary>
		public class ServoStateChangedEventArgs : EventArgs
		{
			/// <summary>
			/// Carries the state after the change. At notify-thread start it carries the initial
			/// state instead.
			/// </summary>
			public ServoStateChangedEventArgs(bool servoState)
			{
				ServoState = servoState;
			}

			/// <summary>
			/// サーボアンプのサーボ状態
			/// </summary>
			public bool ServoState { get; private set; }
		}

		/// <summary>
		/// サーボアンプの内部状態
		/// </summary>
		public class InternalStatusChangedEventArgs : EventArgs
		{
			/// <summary>
			/// Holds the status field of the latest reply as received.
			/// </summary>
			public InternalStatusChangedEventArgs(string status)
			{
				InternalStatus = status;
			}

			/// <summary>
			/// サーボアンプの内部状態
			/// </summary>
			public string InternalStatus { get; private set; }
		}

		/// <summary>
		/// 操作応答の受信通知イベント用のイベント引数
		/// </summary>
		public class ResponseOperationEventArgs : EventArgs
		{
			/// <summary>
			/// The array is a snapshot of every response queued since the previous notification,
			/// oldest first.
			/// </summary>
			public ResponseOperationEventArgs(ResponseData[] rspData)
			{
				ResponseData = rspData;
			}

			/// <summary>
			/// サーボアンプの情報
			/// </summary>
			public ResponseData[] ResponseData { get; private set; }
		}

		/// <summary>
		/// 情報取得エラー通知イベント用のイベント引数
		/// </summary>
		public class TestOperationErrorEventArgs : EventArgs
		{
			/// <summary>
			/// Any of the three codes can be null when the failure happened before it was known.
			/// For example, a communication failure leaves resultCode and internalStatus null.
			/// </summary>
			public TestOperationErrorEventArgs(string requestCode, string resultCode, string internalStatus, Exception ex)
			{
				RequestCode = requestCode;
				ResultCode = resultCode;
				InternalStatus = internalStatus;
				Exception = ex;
			}
			/// <summary>
			/// サーボ操作
			/// </summary>
			public string RequestCode { get; private set; }
			/// <summary>
			/// 応答情報
			/// </summary>
			public string ResultCode { get; private set; }
			/// <summary>
			/// 内部状態
			/// </summary>
			public string InternalStatus { get; private set; }
			/// <summary>
			/// 発生した例外
			/// </summary>
			public Exception Exception { get; private set; }
		}

		/// <summary>
		/// サーボアンプの操作要求コード
		/// </summary>
		public static class RequestCode
		{
			/// <summary>
			/// End and Ready have no Operation member and are sent only by End() and Ready().
			/// makeTestOperationRequest maps each of these strings to a service code.
			/// </summary>
			public const string End = "00";
			public const string Ready = "01";
			public const string ServoOff = "02";
			public const string ServoOn = "03";
			public const string Continue = "06";
			public const string Stop = "07";
			public const string Pause = "08";
			public const string Restart = "10";
			public const string Jog_HighSpeedPlus = "14";
			public const string Jog_HighSpeedMinus = "15";
			public const string Jog_SlowSpeedPlus = "24";
			public const string Jog_SlowSpeedMinus = "25";
			public const string OneStep_HighSpeedPlus = "34";
			public const string OneStep_HighSpeedMinus = "35";
			public const string OneStep_SlowSpeedPlus = "44";
			public const string OneStep_SlowSpeedMinus = "45";
			public const string Start_ReturnOrigin = "11";
			public const string Start_PointMove = "09";
			public const string OverrideStart = "50";
			public const string OverrideStop = "51";
		}

		/// <summary>
		/// These are the values of the result field of a reply. getNextServoState and
		/// postOperationResponse decide state and continuation from them.
		/// </summary>
		public static class ResultCode
		{
			public const string Success = "00";
			public const string NotReady = "01";
			public const string NotSupported = "02";
			public const string NotExecuted = "03";
			public const string Executing = "04";
			public const string SuccessedComplete = "05";
			public const string FailedComplete = "06";
			public const string Alarm = "07";
			public const string CantServoOn = "08";
			public const string OverTravel = "09";
			public const string INP = "0C";
			public const string MotorNotSupported = "10";
		}

		#endregion

		#region イベント

		/// <summary>
		/// サーボアンプの状態変更通知イベント
		/// </summary>
		public event EventHandler<ServoStateChangedEventArgs> ServoStateChanged;

		/// <summary>
		/// サーボアンプの内部状態変更通知イベント
		/// </summary>
		public event EventHandler<InternalStatusChangedEventArgs> InternalStatusChanged;

		/// <summary>
		/// 操作応答の受信通知イベント
		/// </summary>
		public event EventHandler<ResponseOperationEventArgs> OperationResponseReceived;

		/// <summary>
		/// 情報取得エラーの通知イベント
		/// </summary>
		public event EventHandler<TestOperationErrorEventArgs> Error;

		#endregion

		#region クラスが使用するフィールド＆プロパティ

		/// <summary>
		/// A manual-reset event set by termTestOperation or StopRequest. It wakes both thread loops
		/// and waitNotifyError, and it stays set until termTestOperation resets it.
		/// </summary>
		private ManualResetEvent threadStopRequireEvent = new ManualResetEvent(false);
		/// <summary>
		/// An auto-reset event set by the timer and by RequestOperation. Several sets before a wait
		/// collapse into a single dispatch.
		/// </summary>
		private AutoResetEvent requireTestOperationEvent = new AutoResetEvent(false);
		/// <summary>
		/// Set by the communication thread after each successful exchange, so the notify thread
		/// publishes the new state.
		/// </summary>
		private AutoResetEvent requireNotifyEvent = new AutoResetEvent(false);
		/// <summary>
		/// A manual-reset event that stays set until the notify thread has raised Error and reset
		/// it. waitNotifyError polls it for that reset.
		/// </summary>
		private ManualResetEvent errorResultEvent = new ManualResetEvent(false);

		private Thread commThread;
		private Thread notifyThread;
		/// <summary>
		/// May be null, in which case the threads keep their default culture.
		/// </summary>
		private CultureInfo threadCulture;

		/// <summary>
		/// The operation being repeated. Only the communication thread reads or writes it, and null
		/// means keep-alive mode.
		/// </summary>
		private TestOperationRequest currentTestOpInfo;

		//排他制御したいフィールド
		private volatile byte axisNo;
		/// <summary>
		/// Ready writes these fields only after termTestOperation, so no worker thread is running
		/// at that moment.
		/// </summary>
		private volatile SS00051.Services.TestOperationTuningService.TestOperationTuningType operationType;
		private volatile bool servoState;
		private volatile string internalStatus;

		/// <summary>
		/// dataSync guards servoState, internalStatus and operationResponses between the
		/// communication thread, the notify thread and the property getters. requestSync guards
		/// only requestTestOpInfo.
		/// </summary>
		private object dataSync = new object();
		private object requestSync = new object();

		/// <summary>
		/// Holds the latest pending request. A second RequestOperation before the next dispatch
		/// overwrites the first.
		/// </summary>
		private TestOperationRequest requestTestOpInfo;

		private volatile Queue<ResponseData> operationResponses = new Queue<ResponseData>();

		/// <summary>
		/// Passes the error from the communication thread to the notify thread. It is cleared after
		/// Error is raised.
		/// </summary>
		private TestOperationErrorEventArgs operationErrorEventArgs;

		/// <summary>
		/// サーボアンプの状態を取得します。
		/// </summary>
		public bool ServoState
		{
			// Reads the value last published by dispatchCommand or set by Ready.
			get
			{
				lock (dataSync)
				{
					return servoState;
				}
			}
		}

		/// <summary>
		/// サーボアンプの内部状態を取得します。
		/// </summary>
		public string InternalStatus
		{
			get
			{
				lock (dataSync)
				{
					return internalStatus;
				}
			}
		}

		#endregion

		#region クラスが使用するメソッド

		/// <summary>
		/// テスト運転要求の入力パラメータを作成します。
		/// </summary>
		/// <param name="operation">テスト運転の操作</param>
		/// <returns>操作のコード</returns>
		public static string GetOperationRequestCode(Operation operation)
		{
			// Each Operation member maps to its request code. A value outside the enum leaves
			// null, which dispatchCommand treats as "drop the request and return to keep-alive".
			string requestCode = null;
			switch (operation)
			{
				case Operation.ServoOn:
					requestCode = RequestCode.ServoOn;
					break;
				case Operation.ServoOff:
					requestCode = RequestCode.ServoOff;
					break;
				case Operation.Continue:
					requestCode = RequestCode.Continue;
					break;
				case Operation.Stop:
					requestCode = RequestCode.Stop;
					break;
				case Operation.Pause:
					requestCode = RequestCode.Pause;
					break;
				case Operation.Restart:
					requestCode = RequestCode.Restart;
					break;
				case Operation.Jog_HighSpeedPlus:
					requestCode = RequestCode.Jog_HighSpeedPlus;
					break;
				case Operation.Jog_HighSpeedMinus:
					requestCode = RequestCode.Jog_HighSpeedMinus;
					break;
				case Operation.Jog_SlowSpeedPlus:
					requestCode = RequestCode.Jog_SlowSpeedPlus;
					break;
				case Operation.Jog_SlowSpeedMinus:
					requestCode = RequestCode.Jog_SlowSpeedMinus;
					break;
				case Operation.OneStep_HighSpeedPlus:
					requestCode = RequestCode.OneStep_HighSpeedPlus;
					break;
				case Operation.OneStep_HighSpeedMinus:
					requestCode = RequestCode.OneStep_HighSpeedMinus;
					break;
				case Operation.OneStep_SlowSpeedPlus:
					requestCode = RequestCode.OneStep_SlowSpeedPlus;
					break;
				case Operation.OneStep_SlowSpeedMinus:
					requestCode = RequestCode.OneStep_SlowSpeedMinus;
					break;
				case Operation.Start_ReturnOrigin:
					requestCode = RequestCode.Start_ReturnOrigin;
					break;
				case Operation.Start_PointMove:
					requestCode = RequestCode.Start_PointMove;
					break;
				case Operation.OverrideStart:
					requestCode = RequestCode.OverrideStart;
					break;
				case Operation.OverrideStop:
					requestCode = RequestCode.OverrideStop;
					break;
			}
			return requestCode;
		}

		#endregion

		#region 公開される機能

		/// <summary>
		/// オペレーション情報設定のコンストラクタです。
		/// </summary>
		/// <param name="threadCulture">制御スレッドで使用するカルチャ情報</param>
		public PointDataOperationManager(CultureInfo threadCulture)
		{
			// Only stores the culture. No thread runs until Ready succeeds.
			this.threadCulture = threadCulture;
		}

		/// <summary>
		/// テスト運転の操作情報取得を準備します。
		/// </summary>
		/// <param name="axisNo">送信先のAxisNoの値</param>
		/// <param name="operationType">操作情報の取得時に使用する、取得方法を識別する情報</param>
		/// <param name="initialServoState">サーボアンプの状態の初期値</param>
		/// <returns>受付可能な状態かを表す情報</returns>
		public string Ready(byte axisNo, SS00051.Services.TestOperationTuningService.TestOperationTuningType operationType, bool initialServoState)
		{
			// Stops any running threads first, so the fields below are written with no worker
			// thread reading them.
			termTestOperation();

			this.axisNo = axisNo;
			this.operationType = operationType;
			servoState = initialServoState;
			// Cleared so that a failed Ready leaves no stale status.
			internalStatus = null;

			// Null means the request could not be built or the communication result was not a
			// success.
			string[] resultData = requestTestOperation(RequestCode.Ready);
			if (resultData == null)
			{
				return null;
			}

			// Reply layout: index 0 is the command code, 1 the type, 2 the result and 3 the
			// internal status.
			internalStatus = resultData[OpRspStatus];

			string recvResult = resultData[OpRspResult];

			// Only Success starts the threads. Any other code is just returned, and the session
			// stays idle.
			if (recvResult == ResultCode.Success)
			{
				initTestOperation();
			}

			return recvResult;
		}

		/// <summary>
		/// テスト運転の操作情報取得を終了します。
		/// </summary>
		/// <returns>正常に動作しているかを表す情報</returns>
		public string End()
		{
			// Threads are stopped first so the End request does not interleave with a keep-alive
			// from the communication thread.
			termTestOperation();

			string[] resultData = requestTestOperation(RequestCode.End);
			if (resultData == null)
			{
				return null;
			}
			
			// Written without dataSync because both threads have already been stopped.
			internalStatus = resultData[OpRspStatus];

			return resultData[OpRspResult];
		}
		
		/// <summary>
		/// 一回のみ、テスト運転情報を取得します。
		/// </summary>
		/// <param name="operation">サーボアンプ操作</param>
		public void RequestOperation(Operation operation)
		{
			// A cycle time of -1 makes the operation run once. The active operation then returns
			// to keep-alive after one exchange.
			RequestOperation(operation, -1);
		}

		/// <summary>
		/// テスト運転情報取得の通知周期情報を設定し、定周期送信処理を開始させます。
		/// </summary>
		/// <param name="operation">サーボアンプ操作</param>
		/// <param name="cycleTime">テスト運転情報通知の周期。0以下は初期化処理終了まで移動のループ</param>
		public void RequestOperation(Operation operation, int cycleTime)
		{
			RequestOperation(operation, cycleTime, null);
		}
		
		/// <summary>
		/// テスト運転情報取得の通知周期情報を設定し、定周期送信処理を開始させます。
		/// </summary>
		/// <param name="operation">サーボアンプ操作</param>
		/// <param name="cycleTime">テスト運転情報通知の周期。0以下は初期化処理終了まで移動のループ</param>
		/// <param name="responder">アンプ動作停止要求のコールバック。戻り値がfalseの場合処理停止。nullで通知しない</param>
		public void RequestOperation(Operation operation, int cycleTime, TestOperationResponder responder)
		{
			// Setting the event wakes the communication thread at once instead of waiting for the
			// next timer tick. Nothing clears the pending request when no thread runs, so it is
			// picked up by the first dispatch after the next successful Ready.
			lock (requestSync)
			{
				requestTestOpInfo = new TestOperationRequest(operation, cycleTime, responder);
				requireTestOperationEvent.Set();
			}
		}

		/// <summary>
		/// スレッドに停止要求を発行します。
		/// </summary>
		/// <remarks>Endは呼び出さないでください</remarks>
		public void StopRequest()
		{
			// Both thread loops exit on this signal. It stays set until the next termTestOperation
			// resets it, so a later Ready first clears it.
			threadStopRequireEvent.Set();
		}

		/// <summary>
		/// サーボ操作用スレッドを破棄します。
		/// </summary>
		/// <remarks>Endは呼び出さないでください</remarks>
		public void Dispose()
		{
			// The threads are stopped before the wait handles they wait on are closed.
			termTestOperation();

			threadStopRequireEvent.Close();
			requireTestOperationEvent.Close();
			requireNotifyEvent.Close();
		}
		#endregion

		#region 内部処理を使用するメソッド

		/// <summary>
		/// テスト運転制御用スレッドを作成し、制御を開始します
		/// </summary>
		private void initTestOperation()
		{
			// Both threads share this instance's fields and events. The notify thread reports the
			// initial servo state as soon as it runs.
			commThread = new Thread(commandSendWork);
			notifyThread = new Thread(responseNotifierWork);

			if (threadCulture != null)
			{
				notifyThread.CurrentCulture = threadCulture;
				notifyThread.CurrentUICulture = threadCulture;
				commThread.CurrentCulture = threadCulture;
				commThread.CurrentUICulture = threadCulture;
			}

			notifyThread.Name = "TestOperation Notify Thread";
			commThread.Name = "TestOperation Communication Thread";

			notifyThread.Start();
			commThread.Start();
		}

		/// <summary>
		/// テスト運転制御用スレッドのスレッドに、停止要求を送信します
		/// </summary>
		private void termTestOperation()
		{
			// Locking the event object serialises concurrent stops from Ready, End and Dispose.
			lock (threadStopRequireEvent)
			{
				try
				{
					// Wakes WaitAny in both threads and the polling loop in waitNotifyError.
					threadStopRequireEvent.Set();

					using (ManualResetEvent commTermEvent = new ManualResetEvent(false))
					{
						// Each thread is joined on a pool thread for up to 500 ms and aborted if
						// still alive. Because the two joins run in parallel, the wait is bounded
						// by one timeout rather than two.
						ThreadPool.QueueUserWorkItem(state =>
						{
							if (commThread != null)
							{
								if (!commThread.Join(ThreadTerminateTimeout))
								{
									commThread.Abort();
								}
								commThread = null;
							}
							commTermEvent.Set();
						});

						using (ManualResetEvent notifyTermEvent = new ManualResetEvent(false))
						{
							ThreadPool.QueueUserWorkItem(state =>
							{
								if (notifyThread != null)
								{
									if (!notifyThread.Join(ThreadTerminateTimeout))
									{
										notifyThread.Abort();
									}
									notifyThread = null;
								}
								notifyTermEvent.Set();
							});

							// A third work item waits for both join results. The caller then waits
							// on it, so the using blocks dispose the events only after they have
							// been set.
							using (ManualResetEvent termEvent = new ManualResetEvent(false))
							{
								ThreadPool.QueueUserWorkItem(state =>
								{
									WaitHandle.WaitAll(new ManualResetEvent[] { commTermEvent, notifyTermEvent });
									termEvent.Set();
								});

								termEvent.WaitOne();
							}
						}
					}

				}
				finally
				{
					// The reset sits in finally so the next set of threads starts with a clear
					// stop signal even if the joins threw.
					threadStopRequireEvent.Reset();
				}
			}
		}

		#endregion

		#region テスト運転情報取得スレッドが使用するメソッド

		/// <summary>
		/// テスト運転情報を取得する処理を担当する、情報取得スレッドの処理実態を提供します。
		/// </summary>
		private void commandSendWork()
		{
			// WaitAny returns the lowest signalled index, so a stop wins over a pending operation.
			WaitHandle[] handles = new WaitHandle[] { threadStopRequireEvent, requireTestOperationEvent };

			// The callback only sets the event, so every send happens on this thread. A due time
			// of 0 makes the first dispatch immediate, then one every 500 ms.
			System.Threading.TimerCallback timerCallback = state => { requireTestOperationEvent.Set(); };

			using (Timer timer = new Timer(timerCallback))
			{
				timer.Change(0, DefaultTestOperationKeepAlive);

				while (true)
				{
					int result = WaitHandle.WaitAny(handles);

					if (result == 0)
					{
						break;
					}

					int? changedPeriod;
					// A false result follows any exception in dispatch. The thread then exits, and
					// no keep-alive is sent until Ready is called again.
					bool r = dispatchCommand(out changedPeriod);

					if (!r)
					{
						break;
					}
					if (changedPeriod.HasValue)
					{
						// Due time and period both take the new value. For example, a cyclic
						// request with CycleTime 100 makes the next ticks 100 ms apart until it
						// ends, and then the period returns to 500.
						timer.Change(changedPeriod.Value, changedPeriod.Value);
					}
				}
			}
		}

		/// <summary>
		/// コマンド送信を振り分けます
		/// </summary>
		/// <param name="changedPeriod">定周期を変更する必要が発生した場合、変更後の値が格納されます。発生しなかった場合、未設定です</param>
		private bool dispatchCommand(out int? changedPeriod)
		{
			changedPeriod = null;

			bool result = true;

			string requestCode = null;
			string resultCode = null;
			string internalStatus = null;
			try
			{
				// Kept to detect at the end whether this dispatch changed the active request, and
				// so whether the timer period must change.
				TestOperationRequest prev = currentTestOpInfo;

				TestOperationRequest req;

				// Takes and clears the pending request in one step. A new request replaces the
				// active one, even a cyclic one.
				lock (requestSync)
				{
					req = requestTestOpInfo;

					requestTestOpInfo = null;
				}

				if (req != null)
				{
					currentTestOpInfo = req;
				}

				if (currentTestOpInfo == null)
				{
					// Keep-alive repeats the request that matches the current servo state, for
					// example ServoOn while the servo is on.
					requestCode = servoState ? RequestCode.ServoOn : RequestCode.ServoOff;
				}
				else
				{
					requestCode = convertRequestType(currentTestOpInfo.Operation);

					if (requestCode == null)
					{
						// An unmappable operation is dropped. changedPeriod restores the 500 ms
						// keep-alive interval.
						currentTestOpInfo = null;
						changedPeriod = DefaultTestOperationKeepAlive;
						requestCode = servoState ? RequestCode.ServoOn : RequestCode.ServoOff;
					}

				}

				string[] resultData = requestTestOperation(requestCode);

				if (resultData == null)
				{
					// Thrown so the catch reports the failure together with the request code that
					// was sent.
					throw new Exception("Communication error");
				}

				resultCode = resultData[OpRspResult];

				internalStatus = resultData[OpRspStatus];

				// Computed before the lock, so the new state and the queued response are published
				// together below.
				bool nextServoState = getNextServoState(requestCode, resultCode);

				ResponseData opRspData = null;
				
				if (currentTestOpInfo != null)
				{
					opRspData = new ResponseData(currentTestOpInfo.Operation, resultCode, internalStatus);
				}
				else
				{
					// Keep-alive replies are tagged with the servo operation whose code was sent.
					// requestCode here is always one of those two.
					switch (requestCode)
					{
						case RequestCode.ServoOn:
							opRspData = new ResponseData(Operation.ServoOn, resultCode, internalStatus);
							break;
						case RequestCode.ServoOff:
							opRspData = new ResponseData(Operation.ServoOff, resultCode, internalStatus);
							break;
					}
				}

				// The notify thread reads this state under the same lock, so it never sees a new
				// servo state paired with an old status.
				lock (dataSync)
				{
					this.servoState = nextServoState;
					this.internalStatus = internalStatus;

					if (opRspData != null)
					{
						operationResponses.Enqueue(opRspData);
					}
				}

				if (currentTestOpInfo != null)
				{
					// A one-shot (-1) ends after this exchange. A cyclic request continues while
					// there is no responder, or while the responder returns true. For example, a
					// responder that returns false on SuccessedComplete ends the cycle.
					bool reset = currentTestOpInfo.CycleTime != -1;

					if (currentTestOpInfo.Responder != null)
					{
						reset &= currentTestOpInfo.Responder(resultCode);
					}

					if (!reset)
					{
						currentTestOpInfo = null;
					}
				}

				// Signalled before postOperationResponse. The notifier reads only the dataSync
				// fields, not currentTestOpInfo.
				requireNotifyEvent.Set();

				// A result not on the continuing list clears the active operation here, even if
				// the responder wanted to continue.
				postOperationResponse(requestCode, resultCode);

				// A one-shot that starts and ends in the same dispatch leaves both references
				// null, so the period stays unchanged. A new cyclic request switches to its
				// CycleTime, and a return to keep-alive switches to 500.
				if (!Object.ReferenceEquals(currentTestOpInfo, prev))
				{
					changedPeriod = currentTestOpInfo == null ? DefaultTestOperationKeepAlive : currentTestOpInfo.CycleTime;
				}

			}
			catch (Exception ex)
			{
				// Hands the error to the notify thread and waits until it has been raised or a
				// stop is requested. The false result then ends the communication thread.
				waitNotifyError(new TestOperationErrorEventArgs(requestCode, resultCode, internalStatus, ex));
				result = false;
			}

			return result;
		}

		private bool getNextServoState(string requestCode, string resultCode)
		{
			// Starts from the current state. Success on a ServoOn or ServoOff request sets it
			// accordingly, Alarm and CantServoOn force it off, and every other code keeps it.
			bool servoState = this.servoState;

			switch (resultCode)
			{
				case ResultCode.Success:
					if (requestCode == RequestCode.ServoOn)
					{
						servoState = true;
					}
					else if (requestCode == RequestCode.ServoOff)
					{
						servoState = false;
					}
					break;

				case ResultCode.Alarm:
				case ResultCode.CantServoOn:
					servoState = false;
					break;
			}

			return servoState;
		}

		private void postOperationResponse(string requestCode, string resultCode)
		{
			// The codes in the first group leave the active operation running. The listed failure
			// codes, and any code not listed at all, fall through and clear it. For example, Alarm
			// during a cyclic jog ends the jog.
			switch (resultCode)
			{
				case ResultCode.Success:
				case ResultCode.Executing:
				case ResultCode.SuccessedComplete:
				case ResultCode.OverTravel:
				case ResultCode.INP:
					return;
				case ResultCode.NotReady:
				case ResultCode.NotSupported:
				case ResultCode.NotExecuted:
				case ResultCode.FailedComplete:
				case ResultCode.Alarm:
				case ResultCode.CantServoOn:
				case ResultCode.MotorNotSupported:
					break;
			}

			currentTestOpInfo = null;
		}

		private string convertRequestType(Operation operation)
		{
			return GetOperationRequestCode(operation);
		}

		#endregion

		#region エラー返却関係の機能
		/// <summary>
		/// 通知スレッドにイベント発生要求し、完了を待ちます。
		/// </summary>
		/// <param name="errorArgs">イベントの発生要因情報。nullではない</param>
		/// <returns>処理が正常に完了したか</returns>
		private bool waitNotifyError(TestOperationErrorEventArgs errorArgs)
		{
			// The arguments are stored before the event is set, so the notify thread never sees
			// the event without arguments.
			operationErrorEventArgs = errorArgs;
			errorResultEvent.Set();
			bool result = true;
			bool isRunning;

			do
			{
				// Polls every 1 ms. The loop ends with true once the notify thread has reset
				// errorResultEvent, or with false on a stop request.
				bool signaled = threadStopRequireEvent.WaitOne(1, false);
				if (signaled)
				{
					result = false;
					break;
				}

				isRunning = errorResultEvent.WaitOne(0, false);

			} while (isRunning);

			return result;
		}

		/// <summary>
		/// 状態変化と応答をイベントで通知する、通知スレッドの処理実態を提供します。
		/// </summary>
		private void responseNotifierWork()
		{
			// The stop event is first so that it wins over pending notifications.
			WaitHandle[] handles = new WaitHandle[] { threadStopRequireEvent, requireNotifyEvent, errorResultEvent };
			bool orgServoState;
			string orgInternalStatus;
			// Takes the start-up snapshot. The servo state is always announced once, and the
			// internal status only if it is non-empty.
			lock (dataSync)
			{
				orgServoState = servoState;
				orgInternalStatus = internalStatus;
			}

			if (ServoStateChanged != null)
			{
				ServoStateChanged(this, new ServoStateChangedEventArgs(orgServoState));
			}

			if (InternalStatusChanged != null && !string.IsNullOrEmpty(orgInternalStatus))
			{
				InternalStatusChanged(this, new InternalStatusChangedEventArgs(orgInternalStatus));
			}

			while (true)
			{
				int result = WaitHandle.WaitAny(handles);

				if (handles[result] == threadStopRequireEvent)
				{
					return;
				}

				if (handles[result] == requireNotifyEvent)
				{
					bool newServoState;
					string newInternalStatus;
					ResponseData[] opRsps;
					// The queue is drained under the lock, and the events are raised outside it,
					// so slow handlers do not hold dataSync against the communication thread.
					lock (dataSync)
					{
						newServoState = servoState;
						newInternalStatus = internalStatus;
						opRsps = operationResponses.ToArray();
						operationResponses.Clear();
					}

					// Events fire only when the value differs from the last one reported. String
					// != compares by value.
					if (orgServoState != newServoState && ServoStateChanged != null)
					{
						ServoStateChanged(this, new ServoStateChangedEventArgs(newServoState));
					}

					if (orgInternalStatus != newInternalStatus && InternalStatusChanged != null)
					{
						InternalStatusChanged(this, new InternalStatusChangedEventArgs(newInternalStatus));
					}

					if (opRsps.Length != 0 && OperationResponseReceived != null)
					{
						OperationResponseReceived(this, new ResponseOperationEventArgs(opRsps));
					}

					orgServoState = newServoState;
					orgInternalStatus = newInternalStatus;
				}
				else if (handles[result] == errorResultEvent)
				{
					if (Error != null)
					{
						// Raising Error and then resetting the event is what releases
						// waitNotifyError on the communication thread.
						if (operationErrorEventArgs != null)
						{
							Error(this, operationErrorEventArgs);
							operationErrorEventArgs = null;
							errorResultEvent.Reset();
						}
					}
				}
			}
		}

		#endregion

		#region 汎用機能

		/// <summary>
		/// テスト運転要求の入力パラメータを作成します。
		/// </summary>
		/// <param name="requestCode">テスト運転の操作要求コード</param>
		/// <returns>送信時に使用する情報</returns>
		private RequestProcess makeTestOperationRequest(string requestCode)
		{
			// Copies the volatile field once so the packet is built with a single value.
			TestOperationTuningService.TestOperationTuningType operationType = this.operationType;
			TestOperationTuningService.RequestCode request;
			// An unknown code returns null, and requestTestOperation passes that on as a null
			// reply.
			switch (requestCode)
			{
				case RequestCode.End:
					request = TestOperationTuningService.RequestCode.Code_00;
					break;
				case RequestCode.Ready:
					request = TestOperationTuningService.RequestCode.Code_01;
					break;
				case RequestCode.ServoOff:
					request = TestOperationTuningService.RequestCode.Code_02;
					break;
				case RequestCode.ServoOn:
					request = TestOperationTuningService.RequestCode.Code_03;
					break;
				case RequestCode.Continue:
					request = TestOperationTuningService.RequestCode.Code_06;
					break;
				case RequestCode.Stop:
					request = TestOperationTuningService.RequestCode.Code_07;
					break;
				case RequestCode.Pause:
					request = TestOperationTuningService.RequestCode.Code_08;
					break;
				case RequestCode.Restart:
					request = TestOperationTuningService.RequestCode.Code_10;
					break;
				case RequestCode.Jog_HighSpeedPlus:
					request = TestOperationTuningService.RequestCode.Code_14;
					break;
				case RequestCode.Jog_HighSpeedMinus:
					request = TestOperationTuningService.RequestCode.Code_15;
					break;
				case RequestCode.Jog_SlowSpeedPlus:
					request = TestOperationTuningService.RequestCode.Code_24;
					break;
				case RequestCode.Jog_SlowSpeedMinus:
					request = TestOperationTuningService.RequestCode.Code_25;
					break;
				case RequestCode.OneStep_HighSpeedPlus:
					request = TestOperationTuningService.RequestCode.Code_34;
					break;
				case RequestCode.OneStep_HighSpeedMinus:
					request = TestOperationTuningService.RequestCode.Code_35;
					break;
				case RequestCode.OneStep_SlowSpeedPlus:
					request = TestOperationTuningService.RequestCode.Code_44;
					break;
				case RequestCode.OneStep_SlowSpeedMinus:
					request = TestOperationTuningService.RequestCode.Code_45;
					break;
				case RequestCode.Start_ReturnOrigin:
					request = TestOperationTuningService.RequestCode.Code_11;
					break;
				case RequestCode.Start_PointMove:
					request = TestOperationTuningService.RequestCode.Code_09;
					break;
				case RequestCode.OverrideStart:
					request = TestOperationTuningService.RequestCode.Code_50;
					break;
				case RequestCode.OverrideStop:
					request = TestOperationTuningService.RequestCode.Code_51;
					break;
				default:
					return null;
			}

			string operationPacket = TestOperationTuningService.CreateSendServiceString(operationType, request);

			// Builds a request for the stored axis at Priority level, with the single service
			// packet added through a collection initializer.
			return new RequestProcess(axisNo, PriorityLevel.Priority) { SendService = { operationPacket } };
		}

		/// <summary>
		/// テスト運転要求を送信し、応答データを取得します。
		/// </summary>
		/// <param name="requestCode">テスト運転の操作要求コード</param>
		/// <returns>応答データ。失敗時はnull</returns>
		private string[] requestTestOperation(string requestCode)
		{
			RequestProcess req = makeTestOperationRequest(requestCode);
			if (req == null)
			{
				return null;
			}

			// After this call the code reads req.Result and req.RecvService, which the call is
			// expected to fill.
			AxisUtils.LoggedCommandRequest(req);

			if (req.Result != CommunicationResult.Success)
			{
				return null;
			}

			// Only the first received service is parsed. The OpRsp constants index its fields.
			string[] resultData = SS00051.Services.TestOperationTuningService.ParseRecieveData(req.RecvService[0]);
			return resultData;
		}
		#endregion
	}
}
