/*
 * Drives serial communication with amplifiers on one COM port through a single background thread.
 * Start opens the port and launches SendThread. On each pass SendThread first sends NOP checks to
 * axes whose connection check is due, then starts any due amplifier-status fetch through
 * axisState, then takes one queued RequestProcess and sends its services frame by frame. Callers
 * hand requests to EntryRequestProcess, which queues them, wakes the thread through waitBuffer and
 * blocks until the request's AutoResetEv is set. The serial error handler and the thread share
 * sendingRequest under objLockErrorRecieved, and isComportClose, set by Stop, makes every loop
 * leave at its next check.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;

namespace CalvaVik.SetupSystem.SS00050 {
  /// <summary>
  /// COMポート送受信制御スレッドクラス
  /// </summary>
  internal class COMPortThread : ICommunicationThread, IDisposable {

    #region プライベート変数

    /// <summary>触れ合い停止通信イベントハンドラ</summary>
    private EventHandler<DisconnectAxisEventArgs> disconnectNOP;
    /// <summary>送信エリア</summary>
    private SendBufferManager buffer = new SendBufferManager();
    /// <summary>アンプ状態取得のためのスレッド</summary>
    private Thread thSend;
    /// <summary>触れ合い停止時のアンプ状態取得してからのスレッド</summary>
    public delegate_GetAxisState axisState;
    /// <summary>現在処理中のリクエスト</summary>
    private RequestProcess sendingRequest;
    /// <summary>アンプモニター取得のバッファ</summary>
    private AmpStatusManager mAmpStatusBuff = new AmpStatusManager();
    /// <summary>COMポートオブジェクト</summary>
    private System.IO.Ports.SerialPort spCOMPort;
    /// <summary>受信データ格納用</summary>
    private ArrayList arlRecv = new ArrayList();
    /// <summary>シリアル通信のエラー受信確認時にロックをかけるためのオブジェクト</summary>
    private object objLockErrorRecieved = new object();
    /// <summary>COMポートクローズ選択時の追加送受信処理状態</summary>
    private bool isComportClose = false;

    #endregion

    #region 公開プロパティー

    /// <summary>
    /// 触れ合い停止
    /// </summary>
    public event EventHandler<DisconnectAxisEventArgs> DisconnectNOP {
      add { disconnectNOP += value; }
      remove { disconnectNOP -= value; }
    }

    /// <summary>現在使用しているCOMポート名</summary>
    internal string COMPort {
      get {
        // Reads as empty once Stop has released the port.
        if (spCOMPort == null)
          return string.Empty;
        return spCOMPort.PortName;
      }
    }

    /// <summary>現在使用しているCOMポートボーレート</summary>
    internal uint BaudRate {
      get { return (uint)spCOMPort.BaudRate; }
    }

    /// <summary>アンプが存在しているか確認</summary>
    public bool ExistsAxis {
      // True while the send buffer holds at least one axis; AddAxis and RemoveAxis change it.
      get { return this.buffer.GetAxisBuffers().Count > 0; }
    }
    /// <summary>
    /// Sets the delegate that SendGetAmpStatusRequest invokes asynchronously; it must be assigned
    /// before any axis comes due for a status fetch, because that call uses it directly.
    /// </summary>
    public delegate_GetAxisState getState {
      get {
        return this.axisState;
      }
      set {
        this.axisState = value;
      }
    }
    #endregion

    #region コンストラクタ

    /// <summary>
    /// 既定のコンストラクタ
    /// </summary>
    private COMPortThread() {
    }

    /// <summary>
    /// COMポートオブジェクトを初期化する
    /// </summary>
    /// <param name="portName"></param>
    /// <param name="baudRate"></param>
    internal COMPortThread(string portName, uint baudRate) {
      // Settings other than name and baud rate come from CommunicationSetting; the port stays
      // closed and the thread unstarted until Start.
      this.spCOMPort = new System.IO.Ports.SerialPort(portName, (int)baudRate, CommunicationSetting.PORT_PARITY, CommunicationSetting.PORT_DATA_BITS, CommunicationSetting.PORT_STOP_BITS);
      // SerialPort raises ErrorReceived on its own thread, so the handler coordinates with
      // SendThread through objLockErrorRecieved.
      this.spCOMPort.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(SerialPort_ErrorReceived);
      this.thSend = new System.Threading.Thread(new System.Threading.ThreadStart(SendThread));
      CommonUtil.SetCulture(thSend);
    }

    /// <summary>
    /// リソース领域
    /// </summary>
    public void Dispose() {
      Stop();
    }
    #endregion

    #region 公開メソッド

    /// <summary>
    /// スレッドを開始する
    /// </summary>
    /// <returns></returns>
    public bool Start() {
      try {
        // Closing first lets Start reopen a port that is already open, where Open alone would
        // throw.
        this.spCOMPort.Close();
        this.spCOMPort.Open();
        this.spCOMPort.ReadTimeout = CommunicationSetting.NO_RESPONSE_TIMEOUT;
        this.spCOMPort.WriteTimeout = CommunicationSetting.NO_RESPONSE_TIMEOUT;
        this.isComportClose = false;
        // A Thread object can be started only once, and Stop drops the port, so each instance can
        // be started at most once.
        this.thSend.Start();
      } catch (Exception) {
        // On any failure the port is released before the exception goes on to the caller.
        this.Stop();
        throw;
      }
      return true;
    }
    public void Stop() {
      // Setting the flag before waking the thread makes SendThread leave at its next check instead
      // of idling through its 10 ms wait.
      this.isComportClose = true;
      this.waitBuffer.Set();

      if (this.spCOMPort != null) {
        try {
          // Exceptions from Close are ignored so Stop always clears the port reference.
          this.spCOMPort.Close();
        } catch {
        }
        this.spCOMPort = null;
      }
    }

    delegate void Test(byte axis, EventArgs e);
    /// <summary>
    /// Set by EntryRequestProcess when a request is queued and by Stop; SendThread waits on it for
    /// up to 10 ms when the queue is empty.
    /// </summary>
    private AutoResetEvent waitBuffer = new AutoResetEvent(false);

    /// <summary>
    /// 送受信処理を行うスレッド
    /// </summary>
    private void SendThread() {
      try {
        while (true) {
          if (this.isComportClose) {
            break;	// スレッドを正常に終了させるためにbreakをつける
          }
          // 切断対象アンプの確認
          this.SendNOPRequest();
          // アンプ状態取得の確認
          this.SendGetAmpStatusRequest();

          // Clearing the signal before fetching the next request means a request queued after the
          // fetch still sets it and cuts the following wait short.
          this.waitBuffer.Reset();	// waitBufferシグナル状態を非シグナル状態にする

          if (this.isComportClose) {
            break;	// スレッドを正常に終了させるためにbreakをつける
          }
          // 送受信要求の確認
          lock (this.objLockErrorRecieved) {
            // Assigned under the lock the error handler uses, so the handler sees either no
            // request or the one about to be sent.
            this.sendingRequest = this.buffer.GetNextRequest();
          }
          if (this.sendingRequest == null) {
            this.waitBuffer.WaitOne(10, false);	// バッファイベントを待つ
          } else {
            this.SendRequest();
            if (this.isComportClose) {
              // A request cut off by Stop is reported as disconnected; the finally block still
              // signals its waiter.
              this.sendingRequest.Result = CommunicationResult.DisconnectAxisError;
              break;
            }

            // エラー時なら切断対象へ追加
            if (this.sendingRequest.Result != CommunicationResult.Success &&
                this.sendingRequest.Result != CommunicationResult.ServiceResponseError) {
              // The axis is dropped only for communication failures; a service error response
              // means the amplifier did answer.
              this.RemoveAxis(this.sendingRequest.Axis);
            }
            // 単体の送信処理要求側でシグナルを待っているため、シグナルをセットして処理を完了する
            this.sendingRequest.AutoResetEv.Set();

            lock (this.objLockErrorRecieved) {
              // Cleared under the lock so a late serial error is not applied to a finished
              // request.
              this.sendingRequest = null;
            }
          }
        }
      } catch (ThreadAbortException) {
      } finally {
        // However the loop ends, a request still held is signalled so its caller does not keep
        // waiting.
        if (this.sendingRequest != null) {
          // 送受信処理要求スレッド側をブロックしないように通知
          this.sendingRequest.AutoResetEv.Set();
        }
        // EntryRequestProcess reads a null or dead thread, together with isComportClose, as the
        // sign to stop waiting.
        this.thSend = null;
      }
    }
    /// <summary>
    /// １コマンド分の送受信
    /// </summary>
    /// <param name="command"></param>
    private void SendCommand(string command) {
      // Retries up to RETRY_COUNT times; Success, HardwareError and ServiceResponseError end the
      // retries, while results such as FrameTimeout, CheckSumError or ReceiveDataError try again.
      for (int i = 0; i < CommunicationSetting.RETRY_COUNT; i++) {
        if (this.isComportClose) {
          this.sendingRequest.Result = CommunicationResult.DisconnectAxisError;
          return;
        }
        // Result goes back to None for each try; the reply loop treats any other value, such as
        // one set by SerialPort_ErrorReceived or CancelRequest, as the end of the try.
        this.sendingRequest.Result = CommunicationResult.None;
        this.arlRecv.Clear();
        if (this.isComportClose) {
          this.sendingRequest.Result = CommunicationResult.DisconnectAxisError;
          return;
        }

        // 通信バッファのクリア
        this.spCOMPort.DiscardInBuffer();
        this.spCOMPort.DiscardOutBuffer();

        // 送信データを書き込む
        if (this.sendingRequest.Cancel) {
          this.sendingRequest.Result = CommunicationResult.Success;
          return;
        }
        if (this.isComportClose) {
          this.sendingRequest.Result = CommunicationResult.DisconnectAxisError;
          return;
        }
        // データを書き込む
        this.spCOMPort.Write(command);
        // Deadline is now plus a transmit allowance of command.Length*11*1000/BaudRate (integer
        // division) plus FRAME_TIMEOUT, e.g. a 20-character command at 9600 baud adds 22.
        long timeout = WinmmTimer.GetTime() + command.Length * 11 * 1000 / BaudRate + CommunicationSetting.FRAME_TIMEOUT;
        while (true) {
          // 受信データを読み込む
          if (this.sendingRequest.Result != CommunicationResult.None)
            return;

          if (this.isComportClose) {
            this.sendingRequest.Result = CommunicationResult.DisconnectAxisError;
            return;
          }

          if (this.spCOMPort.BytesToRead > 0) {
            // 受信データが存在する場合
            byte[] recvBuff = new byte[this.spCOMPort.BytesToRead];
            // 受信データをバッファに入れる
            this.spCOMPort.Read(recvBuff, 0, recvBuff.Length);
            this.sendingRequest.ErrorPacket = null;
            // The expected axis byte is the first uppercase hex character of the axis, e.g. axis
            // 10 gives 'A'; partial data builds up in arlRecv across passes.
            CommunicationResult res = Packet.CheckRecvComplete(recvBuff, this.arlRecv, (byte)this.sendingRequest.Axis.ToString("X").ToCharArray()[0]);

            if (res == CommunicationResult.None) {
              // ユーザによるキャンセル確認
              if (this.sendingRequest.Cancel) {
                // 正常終了扱いで返す
                this.sendingRequest.Result = CommunicationResult.Success;
                return;
              }
              // フレームタイムアウトは受信タイミングでストップから再スタート
              timeout = WinmmTimer.GetTime() + CommunicationSetting.FRAME_TIMEOUT;
              continue;
            }

            // 正常終了なら受信先頭アドレスより32ビットフォーマット文字列に変換して配列に格納する。
            if (res == CommunicationResult.Success) {
              // 完了
              byte[] recievedCommand = (byte[])this.arlRecv.ToArray(typeof(byte));
              // Only the service part is stored, one string per answered command, without header,
              // CRC, ETX or BCC.
              this.sendingRequest.RecvService.Add(Encoding.ASCII.GetString(Packet.GetCommandServise(recievedCommand)));
              this.sendingRequest.Result = res;
            } else {
              this.sendingRequest.Result = res;
              if (this.arlRecv.Count > 0) {
                // The bytes gathered so far are kept so the caller can inspect a failed reply.
                this.sendingRequest.ErrorPacket = (byte[])this.arlRecv.ToArray(typeof(byte));
              }
            }
            break;
          } else {
            // フレームタイムアウトチェック

            if (this.isComportClose) {
              this.sendingRequest.Result = CommunicationResult.DisconnectAxisError;
              return;
            }
            uint endTime = WinmmTimer.GetTime();
            // No data before the deadline ends this try with FrameTimeout, which is retried.
            if (timeout < endTime) {
              this.sendingRequest.Result = CommunicationResult.FrameTimeout;
              this.sendingRequest.ErrorPacket = null;
              break;
            }
          }
          // ユーザによるキャンセル確認
          if (this.sendingRequest.Cancel) {
            // 正常終了扱いで返す
            this.sendingRequest.Result = CommunicationResult.Success;
            return;
          }
        }
        // ハードウェアエラーではないならbreakしておく
        if (this.sendingRequest.Result == CommunicationResult.Success ||
            this.sendingRequest.Result == CommunicationResult.HardwareError ||
            this.sendingRequest.Result == CommunicationResult.ServiceResponseError) {
          break;	// for()
        }
      }
    }
    /// <summary>
    /// 切断対象のアンプにNOPコマンドを送信する
    /// </summary>
    private void SendNOPRequest() {
      // Loops until the buffer reports no overdue axis (0), so several overdue axes are all
      // checked within one SendThread pass.
      while (true) {
        byte retAxis = 0;

        if (this.isComportClose) return;
        retAxis = this.buffer.GetConnectCheckOverTimeAxis();

        if (retAxis <= 0) {
          break;
        } else {

          // The NOP request goes straight into sendingRequest, so SerialPort_ErrorReceived can
          // mark it too; it stays there until SendThread fetches the next queued request.
          this.sendingRequest = new RequestProcess(retAxis);
          this.sendingRequest.SendService.Add(Service.MakeNopServiceString());
          // 送受信中に次コマンドの送信タイミングを迎えないように先に時刻をセットしておく
          this.buffer.RefleshLastConnection(retAxis, DateTime.Now);
          // 送受信処理
          try {
            if (this.isComportClose) break;
            this.SendCommand(Packet.MakeCommandString(this.sendingRequest.Axis, this.sendingRequest.SendService[0]));
          } catch (Exception ex) {
            LogManager.WriteErrorLog(ex);
            this.sendingRequest.ErrorPacket = null;
            // Port exceptions, such as a failed write, become HardwareError just like a serial
            // error event.
            this.sendingRequest.Result = CommunicationResult.HardwareError;
          }

          if (this.sendingRequest != null) {
            // エラー時なら切断対象へ追加
            if (this.sendingRequest.Result != CommunicationResult.Success) {
              // サーボサポート機能非対応は未接続扱いにしない
              if (this.sendingRequest.Result != CommunicationResult.ServiceResponseError) {
                this.RemoveAxis(this.sendingRequest.Axis);
                // 触れ合い停止通信確認の場合
                if (this.disconnectNOP != null) {
                  // BeginInvoke hands the event to another thread, so polling continues without
                  // waiting for subscribers.
                  EventHandler<DisconnectAxisEventArgs> ad = this.disconnectNOP;
                  //通信エラー時の処理が非同期メソッドの処理後にしないように変更
                  ad.BeginInvoke(
                        this,                       // 送信者
                        new DisconnectAxisEventArgs(this.sendingRequest),   // イベントデータ
                        null,                       // コールバック処理
                        null);                      // コールバック処理に渡すオブジェクト
                }
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// 切断対象のアンプにアンプ状態取得リクエストを送信する
    /// </summary>
    private void SendGetAmpStatusRequest() {
      // At most one due axis is handled per SendThread pass, unlike the NOP loop above.
      byte retAxis = this.mAmpStatusBuff.GetAmpStatusCheckOverTimeAxis();
      if (retAxis > 0) {
        // アンプ状態取得
        this.axisState.BeginInvoke(retAxis, null, null);
        // The timestamp is refreshed right after starting the fetch, so the axis's due time counts
        // from now.
        this.mAmpStatusBuff.RefleshLastAmpStatus(retAxis, DateTime.Now);
      }
    }

    /// <summary>
    /// 送受信処理
    /// </summary>
    private void SendRequest() {
      // Replies from an earlier run are cleared, so RecvService holds one entry per answered
      // service, in send order.
      this.sendingRequest.RecvService.Clear();
      foreach (string send in this.sendingRequest.SendService) {
        // Services are upper-cased before framing; LastSendCommand keeps the last frame tried,
        // including one that failed.
        this.sendingRequest.LastSendCommand = Packet.MakeCommandString(this.sendingRequest.Axis, send.ToUpper());
        try {
          this.SendCommand(this.sendingRequest.LastSendCommand);
        } catch (Exception ex) {
          LogManager.WriteErrorLog(ex);
          this.sendingRequest.ErrorPacket = null;
          this.sendingRequest.Result = CommunicationResult.HardwareError;
        }
        // The first failure or a cancellation skips the remaining services, leaving that failure
        // in Result.
        if (this.sendingRequest.Result != CommunicationResult.Success
          || this.sendingRequest.Cancel) {
          break;
        }
        // 送受信完了したら最終送信時刻を更新する
        this.buffer.RefleshLastConnection(this.sendingRequest.Axis, DateTime.Now);
      }

      // 戻り値が空の場合はServiceResponseErrorにしない
      if (!this.sendingRequest.IsReturnCheck &&
          this.sendingRequest.Result != CommunicationResult.Success) {
        // With IsReturnCheck false every failure, HardwareError and FrameTimeout included, is
        // reported as Success, so SendThread neither drops the axis nor reports an error.
        this.sendingRequest.Result = CommunicationResult.Success;
      }
    }

    /// <summary>
    /// シリアル通信のエラー受信時のイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SerialPort_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e) {
      // The lock orders this handler against SendThread's assignments of sendingRequest.
      lock (this.objLockErrorRecieved) {
        // リクエスト終了しているか、終了処理中ならすぐ返す
        if ((this.sendingRequest == null) || (this.sendingRequest.Result != CommunicationResult.None) || this.isComportClose)
          return;
        // リクエスト終了とするためにすぐに処理を終了させる
        LogManager.WriteErrorLog("SerialPort_ErrorReceived[" + e.EventType.ToString() + "]");
        this.sendingRequest.ErrorPacket = null;
        // Setting Result ends SendCommand's reply loop at its next check, and Set releases the
        // waiting caller at once.
        this.sendingRequest.Result = CommunicationResult.HardwareError;
        this.sendingRequest.AutoResetEv.Set();
      }
    }
    /// <summary>
    /// 新規アンプ接続
    /// </summary>
    /// <param name="axis"></param>
    public void AddAxis(byte axis) {
      // Both buffers change together so connection checks and status fetches cover the same axes.
      this.buffer.AddAxis(axis);
      this.mAmpStatusBuff.AddAxis(axis);
    }

    /// <summary>
    /// 切断アンプ
    /// </summary>
    /// <param name="axis"></param>
    public void RemoveAxis(byte axis) {
      // Also called by SendThread after a failed request or NOP.
      this.buffer.RemoveAxis(axis);
      this.mAmpStatusBuff.RemoveAxis(axis);
    }
    /// <summary>
    /// 送受信要求
    /// </summary>
    /// <param name="request"></param>
    public void EntryRequestProcess(RequestProcess request) {
      // Blocks the calling thread until SendThread finishes the request, so it must not be called
      // from SendThread itself.
      this.buffer.EntrySendRequest(request);
      // Wakes SendThread from its idle wait so the request is picked up without the 10 ms delay.
      this.waitBuffer.Set();

      // 単体用のシグナルを待つ
      while (!request.AutoResetEv.WaitOne(10, false)) {
        // A local copy is needed because SendThread sets thSend to null as it exits.
        Thread worker = this.thSend;
        // Gives up only after Stop and once the worker is gone or finished; a request in progress
        // keeps the caller waiting.
        if (this.isComportClose && (worker == null || !worker.IsAlive)) {
          // A final zero-wait check keeps a result signalled just before the thread ended instead
          // of overwriting it.
          if (!request.AutoResetEv.WaitOne(0, false)) {
            request.Result = CommunicationResult.DisconnectAxisError;
          }
          return;
        }
      }
    }
    #endregion

    /// <summary>
    /// アンプ状態取得処理
    /// </summary>
    /// <param name="axis"></param>
    public delegate void delegate_GetAxisState(byte axis);
  }
}
