/*
 * Runs a software reset of one axis on a thread-pool worker while the page shows a waiting
 * animation. The worker polls the drive until it is ready, then polls until it executes the reset,
 * disconnects, keeps reconnecting until the drive answers, and checks its status. A 30-second
 * timer or AbortReboot sets cancelRequire, which the worker sees only at its waitSleep and
 * waitAbort checks. A lock-guarded one-shot token decides whether the worker posts its result to
 * the UI thread.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS01050.Properties;

namespace CalvaVik.SetupSystem.SS01050.WizardPages.Reboot
{
	[ToolboxItem(false)]
	public partial class SoftwareResetPanel : UserControl,
		IResetWaitingPanel
	{
		// SW異常リセット動作仕様書
		private const int SoftwareResetTimeout = 30 * 1000;	// ms
		private const int SoftwareResetBusyPollTime = 50;	// ms
		/// <summary>
		/// This is the gap between reconnect attempts; the 30 000 ms timeout therefore allows at
		/// most 15, and fewer, since the same timer covers the earlier steps.
		/// </summary>
		private const int SoftwareResetBootPollTime = 2000;	// ms

		private ManualResetEvent cancelRequire;
		private ManualResetEvent processComplete;
		private System.Windows.Forms.Timer dropTimer;
		/// <summary>
		/// It is true from BeginReboot until the first getResetTermToken call; whoever takes it
		/// decides how the reset ends.
		/// </summary>
		private volatile bool resetTermToken;
		private object syncTermToken = new object();

		/// <summary>
		/// Initializes a new instance of the <see cref="SoftwareResetPanel"/> class.
		/// </summary>
		public SoftwareResetPanel()
		{
			InitializeComponent();
			dWatingImage.Visible = true;
			dTimeoutMessage.Visible = false;
		}

		#region IResetWaitingPanel メンバ

		/// <summary>
		/// 再起動成功またはタイムアウト時に発生するイベントです。
		/// </summary>
		public event EventHandler RebootCompleted;

		/// <summary>
		/// 再起動対象の軸を参照または設定します。
		/// </summary>
		public AxisManager Axis { get; set; }

		public Control Control { get { return this; } }

		/// <summary>
		/// リセットタイマーを初期化し、軸を切断して、リセットを開始します。
		/// </summary>
		public void BeginReboot()
		{
			dTimeoutMessage.Visible = false;
			dWatingImage.Visible = true;
			initSyncObjects();
			ThreadPool.QueueUserWorkItem(_ =>
			{
				// Pool threads do not take the UI thread's culture, and the worker reads its error
				// messages from Resources.
				CommonUtil.SetCulture(Thread.CurrentThread);
				softwareReset();
			});
			dropTimer.Tick += (s, a) =>
			{
				dropTimer.Stop();
				resetTimeout();
			};
			// One timer spans the whole sequence; firing only signals cancelRequire, which the
			// worker turns into the timeout message at its next wait.
			dropTimer.Interval = SoftwareResetTimeout;
			dropTimer.Start();
		}

		/// <summary>
		/// リセット処理の終了を待って、リセット動作をキャンセルします。
		/// </summary>
		public void AbortReboot()
		{
			// There is nothing to cancel when no reset is running or resetCompleted has already
			// destroyed the objects.
			if (cancelRequire == null) { return; }
			// Taking the token first stops the worker from posting resetCompleted, so no event
			// follows an abort.
			getResetTermToken();
			cancelRequire.Set();
			// This blocks the caller until the worker reaches processComplete.Set; a request
			// already in progress must finish first, because cancellation is checked only between
			// steps.
			processComplete.WaitOne();
			destroySyncObjects();
		}

		#endregion

		/// <summary>
		/// リセットスレッドと、メインスレッドの非同期イベント受付オブジェクト等を初期化します。
		/// </summary>
		private void initSyncObjects()
		{
			processComplete = new System.Threading.ManualResetEvent(false);
			cancelRequire = new System.Threading.ManualResetEvent(false);
			dropTimer = new System.Windows.Forms.Timer();
			resetTermToken = true;
		}

		/// <summary>
		/// リセットスレッドと、メインスレッドの非同期イベント受付オブジェクト等を破棄します。
		/// </summary>
		private void destroySyncObjects()
		{
			if (dropTimer != null)
			{
				dropTimer.Dispose();
				dropTimer = null;
			}

			if (cancelRequire != null)
			{
				cancelRequire.Close();
				cancelRequire = null;
			}

			if (processComplete != null)
			{
				processComplete.Close();
				processComplete = null;
			}

			resetTermToken = false;
		}

		/// <summary>
		/// SW正常・異常リセットを行います。
		/// </summary>
		private void softwareReset()
		{
			// 待ち合わせ＆終了判定(Force Invoke)メソッド
			Action<int> waitSleep = timeout =>
			{
				// WaitOne is also the poll delay: false after timeout ms with no cancel, true at
				// once when the timer or AbortReboot set the event.
				if (cancelRequire.WaitOne(timeout, false)) {
					// タイムアウト
					throw new SetupApplicationException(Resources.Msg_ErrRebootTimeout);
				}
			};

			Action waitAbort = () => waitSleep(0);

			bool rebootSuccess = false;
			string errorMsg = null;

			try
			{
				byte axisNo = byte.Parse(Axis.AxisNo, System.Globalization.NumberStyles.HexNumber);
				waitAbort();

				// SW正常リセット (p.29)
				string command = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Prepare);
				RequestProcess process = new RequestProcess(axisNo);
				process.SendService.Add(command);

				// 正常リセット
				while (true)
				{
					process.RecvService.Clear();
					AxisUtils.LoggedCommandRequest(process);
					if (process.Result != CommunicationResult.Success)
					{
						// 通信要求失敗
						throw new SetupApplicationException(Resources.Msg_ErrRebootCmdFail);
					}

					string fmt = null;
					SoftResetService.StatusCode status = SoftResetService.ParseStatus(process.RecvService[0]);
					// ResetReady ends the loop, Busy repeats the request every 50 ms, and any
					// other status is an error.
					if (status == SoftResetService.StatusCode.ResetReady) { break; } // 正常
					else if (status != SoftResetService.StatusCode.Busy)
					{
						// BUSY以外の場合は異常 (サーボアンプにアクセスできない場合だと思われる)
						if (status == SoftResetService.StatusCode.ErrServoOn)
						{
							fmt = Resources.Msg_ErrRebootServoStat;
						}
						else if ((status & SoftResetService.StatusCode.StatCodeDetect) == SoftResetService.StatusCode.ErrServoOn)
						{
							// Any other status whose bits under StatCodeDetect equal ErrServoOn
							// selects the servo-reset message.
							fmt = Resources.Msg_ErrRebootServoReset;
						}
						else
						{
							fmt = Resources.Msg_ErrRebootStatusError;
						}
						// The status byte is shown as two hex digits, so 10 becomes "0A".
						string message = string.Format(fmt, ((byte)status).ToString("X2"));
						throw new SetupApplicationException(message);
					}
					// BUSY時はポーリングを継続する
					// Force Invokeを起動して終了指示を受け付ける
					waitSleep(SoftwareResetBusyPollTime);
				}
				waitAbort();

				// EEPROMデータ確定ライトを実行 (p.31)
				command = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Execute);
				process = new RequestProcess(axisNo);
				process.SendService.Add(command);

				while (true)
				{
					process.RecvService.Clear();
					AxisUtils.LoggedCommandRequest(process);
					if (process.Result != CommunicationResult.Success)
					{
						// 通信要求失敗
						throw new SetupApplicationException(Resources.Msg_ErrRebootCmdFail);
					}

					string fmt = null;
					SoftResetService.StatusCode status = SoftResetService.ParseStatus(process.RecvService[0]);
					if (status == SoftResetService.StatusCode.ResetExecute) { break; } // 正常
					else if (status != SoftResetService.StatusCode.Busy)
					{
						// BUSY以外の場合は異常 (サーボアンプにアクセスできない場合だと思われる)
						if (status == SoftResetService.StatusCode.ErrServoOn)
						{
							fmt = Resources.Msg_ErrRebootServoStat;
						}
						else if ((status & SoftResetService.StatusCode.StatCodeDetect) == SoftResetService.StatusCode.ErrServoOn)
						{
							fmt = Resources.Msg_ErrRebootServoReset;
						}
						else
						{
							fmt = Resources.Msg_ErrRebootStatusError;
						}
						string message = string.Format(fmt, ((byte)status).ToString("X2"));
						throw new SetupApplicationException(message);
					}
					// BUSY時はポーリングを継続する
					// Force Invokeを起動して終了指示を受け付ける
					waitSleep(SoftwareResetBusyPollTime);
				}
				waitAbort();

				// close serial
				Axis.DisConnect();
				waitAbort();

				// wait complete boot
				while (true)
				{
					// Sleeping before each Connect gives the drive time to restart; failures are
					// swallowed and retried until cancelRequire is set.
					waitSleep(SoftwareResetBootPollTime);
					try
					{
						Axis.Connect();
						break;
					}
					catch
					{
						// ignore.
					}
				}

				// CheckRebootCompleted
				command = SoftResetService.MakeSendCommand(SoftResetService.RequestCode.Status);
				process = new RequestProcess(axisNo);
				process.SendService.Add(command);
				AxisUtils.LoggedCommandRequest(process);
				// 通信確認
				if (process.Result != CommunicationResult.Success)
				{
					// 通信要求失敗
					throw new SetupApplicationException(Resources.Msg_ErrRebootCmdFail);
				}

				// リセット確認
				SoftResetService.StatusCode status_ = SoftResetService.ParseStatus(process.RecvService[0]);
				// Only a drive still reporting ResetExecute counts as not restarted; every other
				// status counts as success.
				if (status_ == SoftResetService.StatusCode.ResetExecute)
				{
					// 再起動失敗
					throw new SetupApplicationException(Resources.Msg_ErrRebootCmdFail);
				}

				rebootSuccess = true;
			}
			catch (SetupApplicationException ex)
			{
				LogManager.WriteDebugLog(ex);
				errorMsg = ex.Message;
			}
			catch (Exception ex2)
			{
				LogManager.WriteDebugLog(ex2);
				// Other exceptions, such as a failed hex parse of AxisNo, show only the generic
				// failure message.
				errorMsg = Resources.Msg_ErrRebootFail;
			}
			// This is set on every path, so AbortReboot's wait ends once the worker gets here.
			processComplete.Set();

			bool invokeFlag = getResetTermToken();
			if (invokeFlag)
			{
				try
				{
					// メッセージループでspin-waitさせて適当に終わらせる
					this.BeginInvoke(new MethodInvoker(() => resetCompleted(rebootSuccess, errorMsg)));
				}
				catch
				{
					// ignore.
				}
			}
		}

		/// <summary>
		/// タイマーによるリセットのタイムアウトを通知します。
		/// </summary>
		private void resetTimeout()
		{
			if (cancelRequire == null) { return; }
			cancelRequire.Set();
		}

		/// <summary>
		/// リセットスレッドからメッセージループにソフトウェアリセットの終了を行います。
		/// </summary>
		private void resetCompleted(bool rebootSuccess, string errMsg)
		{
			// A call posted before AbortReboot destroyed the objects can still arrive; the null
			// check makes it do nothing.
			if (cancelRequire == null) { return; }
			destroySyncObjects();
			// An error replaces the animation with its text, and without success no event is
			// raised, so the page stays on the error.
			if (errMsg != null)
			{
				dTimeoutMessage.Text = errMsg;
				dWatingImage.Visible = false;
				dTimeoutMessage.Visible = true;
			}
			if (rebootSuccess && RebootCompleted != null)
			{
				RebootCompleted(this, new EventArgs());
			}
		}

		/// <summary>
		/// リセットが継続可能かどうかを返します。
		/// </summary>
		private bool getResetTermToken()
		{
			bool result = false;
			// Reading and clearing under one lock lets at most one caller see true per
			// BeginReboot.
			lock (syncTermToken)
			{
				result = resetTermToken;
				resetTermToken = false;
			}
			return result;
		}
	}
}
