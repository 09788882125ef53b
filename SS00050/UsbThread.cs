/*
 * Runs one background thread that carries all traffic to amplifier axes over a WinUSB interrupt
 * pipe pair. Callers hand RequestProcess objects to EntryRequestProcess or EntryRoughRequest,
 * which queue them in the send buffer or the rough buffer, wake the thread through mEntryBuff and
 * block on the request's event. Each loop pass first sends keep-alive NOPs to axes whose last
 * contact is overdue, then fires the amp-status delegate for an overdue axis, then sends the next
 * queued request and reads its reply, retrying on failure. The device must be opened by Start or
 * handed in by Attach before the thread begins, and Stop, Detach and Dispose end it by clearing
 * mContinueThread and cancelling pending transfers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Text;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00052;
using CalvaVik.SetupSystem.SS00051;

namespace CalvaVik.SetupSystem.SS00050
{
    /// <summary>
    /// USB通信クラス
    /// </summary>
    internal class UsbThread : ICommunicationThread
    {
        #region "メンバー変数"
        /// <summary>通信スレッド</summary>
        private Thread mCommThread;
        /// <summary>スレッド継続フラグ</summary>
        private volatile bool mContinueThread;
        /// <summary>現在処理中のリクエスト</summary>
        private RequestProcess mCurrentRequest;
        /// <summary>要求待ちのポーリング間隔(ms)</summary>
        private int NOP_POLL_INTERVAL = 10;

        // USB通信
        #region "設定関係"
        /// <summary>送信バッファ管理クラス</summary>
        private SendBufferManager mSendBuff = new SendBufferManager();
        /// <summary>Amp状態取得管理クラス</summary>
        private AmpStatusManager mAmpStatusBuff = new AmpStatusManager();

        /// <summary>
        /// Set whenever a request is entered, so the thread's idle wait ends at once instead of
        /// running the full NOP_POLL_INTERVAL; being auto-reset, one Set releases one wait.
        /// </summary>
        private AutoResetEvent mEntryBuff = new AutoResetEvent(false);
        #endregion
        /// <summary>粗めのコマンドバッファ</summary>
        private RoughSendBuffer mRoughBuffer = new RoughSendBuffer();

        #region "ドライバ関連"
        /// <summary>USBドライバのデバイスパス</summary>
        private string mDevicePath;
        /// <summary>USBドライバ側の受信側エンドポイント番号</summary>
        private int mInEndpoint;
        /// <summary>USBドライバ側の送信体エンドポイント番号</summary>
        private int mOutEndpoint;
        /// <summary>WinUSBデバイス</summary>
        private WinUsbDevice mUsbDevice;
        #endregion

        #region "ドメインイベント設定"
        /// <summary>切断検出イベント</summary>
        private EventHandler<DisconnectAxisEventArgs> bd = null;
        #endregion

        /// <summary>
        /// Called through BeginInvoke with the address of an axis whose amp status is due, so it
        /// runs off the communication thread; it must be assigned before any registered axis
        /// becomes due.
        /// </summary>
        public delegate void delegate_GetAxisState(byte axis);
        /// <summary>Amp状態取得用デリーゲート</summary>
        public delegate_GetAxisState axisState;
        #endregion

        #region "構築/破棄"
        /// <summary>コンストラクタ</summary>
        public UsbThread()
        {
            // No path and zero endpoints: the state Attach expects, since it throws when
            // mDevicePath is set.
            mDevicePath = null;
            mInEndpoint = 0;
            mOutEndpoint = 0;
            // The thread object is only created here; beginThread starts it.
            createThread();
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="devicePath">USBドライバのデバイスパス</param>
        /// <param name="epIn">USBドライバ側の受信側エンドポイント番号</param>
        /// <param name="epOut">USBドライバ側の送信体エンドポイント番号</param>
        public UsbThread(string devicePath, int epIn, int epOut)
        {
            // Both endpoint numbers must be positive, else it throws before any field is set; the
            // device path itself is not checked.
            if (epIn <= 0 || epOut <= 0)
                throw new ArgumentOutOfRangeException();
            mDevicePath = devicePath;
            mInEndpoint = epIn;
            mOutEndpoint = epOut;
            createThread();
        }

        /// <summary>デストラクタ</summary>
        public void Dispose()
        {
            // The thread is stopped first so no Read or Write is running on the device when it is
            // disposed.
            endThread();
            if (mUsbDevice != null)
                mUsbDevice.Dispose();
            mRoughBuffer.Dispose();
        }
        #endregion

        #region "公開プロパティ"
        /// <summary>通信スレッドが送信先軸情報を保持しているか有無</summary>
        public bool ExistsAxis
        {
            // Drops to false once the thread has removed the last axis after failed replies.
            get { return 0 < mSendBuff.GetAxisBuffers().Count; }
        }

        /// <summary>USBドライバのデバイスパス</summary>
        public string DevicePath
        {
            get { return mDevicePath; }
        }

        /// <summary>USBドライバ側の受信側エンドポイント番号</summary>
        public int InEndpoint
        {
            get { return mInEndpoint; }
        }

        /// <summary>USBドライバ側の送信体エンドポイント番号</summary>
        public int OutEndpoint
        {
            get { return mOutEndpoint; }
        }

        /// <summary>Amp状態取得用デリーゲート</summary>
        public delegate_GetAxisState getState { set { axisState = value; } get { return axisState; } }
        #endregion

        #region "切断検出イベント"
        /// <summary>切断検出イベント</summary>
        public event EventHandler<DisconnectAxisEventArgs> DisconnectNOP
        {
            // Handlers go into bd under a lock on this instance, so concurrent add and remove
            // calls do not lose each other.
            add
            {
                lock (this)
                {
                    bd += value;
                }
            }
            remove
            {
                lock (this)
                {
                    bd -= value;
                }
            }
        }
        #endregion

        #region "スレッド操作"
        /// <summary>スレッドを開始します。</summary>
        /// <returns>true:成功</returns>
        public bool Start()
        {
            // Only valid while no device is held; a second Start, or Start after Attach, throws.
            if (mUsbDevice != null)
                throw new InvalidOperationException();

            mUsbDevice = new WinUsbDevice();
            // On a failed open or endpoint setup it returns false and the thread is not started.
            if (!mUsbDevice.Open(mDevicePath))
                return false;

            // エンドポイントの設定条件が変わることが無いのであれば、あらかじめ構築時に終わらせることもできそう
            if (!mUsbDevice.SetReadEndpoint(mInEndpoint, WinUsbDevice.PipeType.Interrupt))
                return false;
            if (!mUsbDevice.SetWriteEndpoint(mOutEndpoint, WinUsbDevice.PipeType.Interrupt))
                return false;

            beginThread();
            return true;
        }

        /// <summary>通信スレッドを終了します。</summary>
        public void Stop()
        {
            endThread();
        }
        #endregion

        #region "リクエスト操作"
        /// <summary>
        /// The axis is registered with both managers so it gets keep-alive NOPs and amp-status
        /// polling.
        /// </summary>
        public void AddAxis(byte axis)
        {
            mSendBuff.AddAxis(axis);
            mAmpStatusBuff.AddAxis(axis);
        }

        /// <summary>
        /// Also called by the communication thread when an axis stops answering.
        /// </summary>
        public void RemoveAxis(byte axis)
        {
            mSendBuff.RemoveAxis(axis);
            mAmpStatusBuff.RemoveAxis(axis);
        }

        public void EntryRequestProcess(RequestProcess request)
        {
            mSendBuff.EntrySendRequest(request);
            mEntryBuff.Set();
            // Blocks the caller until the communication thread sets the request's event, with its
            // Result filled in; a thread that never started or has stopped releases it at once.
            while (!request.AutoResetEv.WaitOne(NOP_POLL_INTERVAL, false))
            {
                // Checked once per NOP_POLL_INTERVAL (10 ms) wait, so a caller whose request can
                // never be served learns of it within about one interval.
                if ((mCommThread.ThreadState & (ThreadState.Stopped | ThreadState.Unstarted)) != 0)
                {
                    mSendBuff.ReleaseAllRequests();
                }
            }
        }
        #endregion

        #region "切り離し／アタッチ"
        /// <summary>切り離し／アタッチ。通信スレッドを再利用する場合に</summary>
        /// <param name="winUsb">Attachしたいデバイス情報(切り離し時のReturn値)</param>
        /// <returns></returns>
        public bool Attach(WinUsbDevice winUsb)
        {
            // Only allowed while no device path is held, i.e. after the parameterless constructor
            // or a Detach.
            if (mDevicePath != null)
                throw new InvalidOperationException();

            //デバイス情報インスタンスを切り離し・アタッチ
            mDevicePath = winUsb.DevicePath;
            // The device is taken over as it stands; Open and endpoint selection are not repeated,
            // only the pipe reset and timeouts in beginThread.
            mUsbDevice = winUsb;
            
            //たった今アタッチしたデバイスを介して通信開始
            beginThread();
            return true;
        }
        
        /// <summary>アタッチされているメインデバイスを切り離したデバイス情報のIntanceを返す</summary>
        /// <returns>切り離したデバイス</returns>
        public WinUsbDevice Detach()
        {
            //スレッドを終了させてアタッチされているWinUsbDeviceを解放する
            endThread();
            // The thread has already joined, so the device is handed back idle and not disposed;
            // the caller owns it from here, and the cleared path allows a later Attach.
            WinUsbDevice detachedWinUsb = mUsbDevice;
            mDevicePath = null;
            mUsbDevice = null;
            return detachedWinUsb;

        }
        #endregion

        /// <summary>粗めのコマンドを受け取る</summary>
        /// <param name="request">粗めのコマンド</param>
        internal void EntryRoughRequest(RequestProcess request)
        {
            // Rough requests are served only when the send buffer is empty, and this caller waits
            // without timeout and without checking the thread's state.
            mRoughBuffer.Entry(request);
            mEntryBuff.Set();
            request.AutoResetEv.WaitOne();
        }

        #region "Privateメソッド"

        private void createThread()
        {
            mCommThread = new Thread(new ThreadStart(usbCommunication));
            // The culture must be set before Start, while the thread is still unstarted.
            CommonUtil.SetCulture(mCommThread);
        }

        private void beginThread()
        {
            // Both pipes are reset to drop stale data, and both timeouts set to FRAME_TIMEOUT so a
            // silent axis makes Read fail instead of blocking.
            mUsbDevice.ResetPipe((byte)mInEndpoint);
            mUsbDevice.ResetPipe((byte)mOutEndpoint);

            mUsbDevice.SetReadTimeout((uint)CommunicationSetting.FRAME_TIMEOUT);
            mUsbDevice.SetWriteTimeout((uint)CommunicationSetting.FRAME_TIMEOUT);

            // The flag is set before Start so the loop's first check sees true.
            mContinueThread = true;
            mCommThread.Start();
        }

        private void endThread()
        {
            // Does nothing when the thread was never started or was already stopped, so repeated
            // Stop, Detach or Dispose calls are harmless.
            if (mContinueThread)
            {
                mContinueThread = false;
                //ミューテックスを解放
                mRoughBuffer.Release();
                // The cancels take the same lock as Write and Read so they never overlap a device
                // call; Join then waits for the loop and its finally block to finish.
                lock (mUsbDevice)
                {
                    mUsbDevice.WriteCancel();
                    mUsbDevice.ReadCancel();
                }
                mCommThread.Join();
            }
        }

        /// <summary>
        /// USBスレッド関数
        /// </summary>
        private void usbCommunication()
        {
            try
            {
                while (mContinueThread)
                {
                    //接続確認要求なら送信する
                    if (!sendSustainNop())
                    {
                        // レスポンスアウトの軸のAmp状態取得
                        SendGetAmpStatusRequest();


                        // Send-buffer requests take precedence; the rough buffer is read only when
                        // it yields nothing.
                        mCurrentRequest = mSendBuff.GetNextRequest();
                        if (mCurrentRequest == null) 
                        {
                            mCurrentRequest = mRoughBuffer.GetNext();
                        }
                        if (mCurrentRequest == null)
                        {
                            // Idle wait of up to 10 ms, cut short by mEntryBuff; the loop then
                            // rechecks NOPs and amp status, so keep-alives continue while idle.
                            mEntryBuff.WaitOne(NOP_POLL_INTERVAL, false);
                        }
                        else
                        {
                            sendRequest();

                            // A stop during sending reports the request as DisconnectAxisError,
                            // releases its caller and leaves the loop.
                            if (!mContinueThread)
                            {
                                mCurrentRequest.Result = CommunicationResult.DisconnectAxisError;
                                mCurrentRequest.AutoResetEv.Set();
                                mCurrentRequest = null;
                                break;
                            }

                            // Any other failure, such as FrameTimeout after all retries,
                            // CheckSumError or HardwareError, marks the axis dead and unregisters
                            // it; ServiceResponseError means the axis did answer, so it is kept.
                            if (mCurrentRequest.Result != CommunicationResult.Success &&
                                mCurrentRequest.Result != CommunicationResult.ServiceResponseError)
                            {//死んでるので切り離し処理
                                RemoveAxis(mCurrentRequest.Axis);
                            }

                            // The event is set after Result and axis removal are final, so the
                            // woken caller sees the finished state.
                            mCurrentRequest.AutoResetEv.Set();   // 最後に実施すること
                            mCurrentRequest = null;
                        }
                    }
                    else
                    {
                        // NOP送信のみ：なにもしない
                    }
                }
            }
            catch (ThreadAbortException)
            {
                //終了時に例外発生は正常なので何もしない
            }
            finally
            {
                // A request still held when the loop ends by exception gets Result None and its
                // caller released; ReleaseAllRequests then frees every request still queued.
                if (mCurrentRequest != null)
                {   //処理中で関数を抜ける場合は、待機中の親スレッドの「Set()」関数を実行してあげる
                    mCurrentRequest.Result = CommunicationResult.None;
                    mCurrentRequest.AutoResetEv.Set();
                    mCurrentRequest = null;
                }

                mSendBuff.ReleaseAllRequests();
            }
        }

        /// <summary>リクエストの送信・受信を行う</summary>
        private void sendRequest()
        {
            // Cleared so replies from an earlier use do not mix in; each successful service
            // appends exactly one reply.
            mCurrentRequest.RecvService.Clear();

            foreach (string sendService in mCurrentRequest.SendService)
            {
                //パケットに変換する
                byte[] command = Packet.MakeCommand(mCurrentRequest.Axis, sendService.ToUpper());
                // Holds only the latest packet, so after a break it names the service that failed.
                mCurrentRequest.LastSendCommand = Encoding.ASCII.GetString(command);

                try
                {
                    //送信/受信処理を行う
                    sendCommand(command);
                }
                catch (Exception e)
                {
                    // Any exception from the device calls is logged and becomes HardwareError,
                    // which ends the service loop below.
                    LogManager.WriteErrorLog(e);
                    mCurrentRequest.ErrorPacket = null;
                    mCurrentRequest.Result = CommunicationResult.HardwareError;
                }

                // On Cancel the remaining services are skipped; sendCommand has already reported
                // Success for it.
                if (mCurrentRequest.Result != CommunicationResult.Success || mCurrentRequest.Cancel)
                    break;

                if (!mContinueThread)
                {
                    mCurrentRequest.Result = CommunicationResult.DisconnectAxisError;
                    break;
                }

                // Each answered service renews the axis's last-contact time, pushing back its next
                // keep-alive NOP.
                mSendBuff.RefleshLastConnection(mCurrentRequest.Axis, DateTime.Now);
            }


            // A request with IsReturnCheck false is always reported as Success, so
            // usbCommunication does not remove its axis even when sending failed.
            if (!mCurrentRequest.IsReturnCheck && mCurrentRequest.Result != CommunicationResult.Success)
            {
                mCurrentRequest.Result = CommunicationResult.Success;
            }
        }

        /// <summary>実際にコマンドの送信・受信をする</summary>
        /// <param name="commandBytes">コマンドバイト配列</param>
        private void sendCommand(byte[] commandBytes)
        {
            // Each attempt rewrites the same packet. FormatError, CheckSumError, ReceiveDataError
            // and FrameTimeout are retried; Success, HardwareError and ServiceResponseError end at
            // once. With RETRY_COUNT 3 and every read timing out, the packet goes out three times
            // and Result stays FrameTimeout.
            for (int i = 0; i < CommunicationSetting.RETRY_COUNT; i++)
            {
                mCurrentRequest.Result = CommunicationResult.None;

                if (mCurrentRequest.Cancel)
                {
                    // Cancel counts as Success so the axis is not treated as dead.
                    mCurrentRequest.Result = CommunicationResult.Success;
                    return;
                }

                if (!mContinueThread)
                {
                    mCurrentRequest.Result = CommunicationResult.DisconnectAxisError;
                    return;
                }

                lock (mUsbDevice)
                {
                    mUsbDevice.Write(commandBytes);
                }

                recvCommand();


                if (mCurrentRequest.Result == CommunicationResult.Success || mCurrentRequest.Result == CommunicationResult.HardwareError ||
                    mCurrentRequest.Result == CommunicationResult.ServiceResponseError)
                    return;
            }
        }

        /// <summary>送信コマンドからの戻り値を受け取る</summary>
        private void recvCommand()
        {
            // Each Read returns at most one packet of the pipe's maximum size; CheckRecvComplete
            // collects the bytes in recvServiceList across reads until a full frame is present.
            WinUsbDevice.WINUSB_PIPE_INFORMATION pipeInfo = mUsbDevice.GetReadPipeInfo();
            List<byte> recvServiceList = new List<byte>();
            recvServiceList.Capacity = (int)pipeInfo.MaximumPacketSize;

            byte[] buff = new byte[pipeInfo.MaximumPacketSize];

            while (true)
            {
                bool recvResult;
                uint transferred;

                if (mCurrentRequest.Cancel)
                {
                    mCurrentRequest.Result = CommunicationResult.Success;
                    return;
                }

                if (!mContinueThread)
                {
                    mCurrentRequest.Result = CommunicationResult.DisconnectAxisError;
                    return;
                }

                // ------ 受信データあるか
                transferred = 0;
                lock (mUsbDevice)
                {
                    recvResult = mUsbDevice.Read(buff, out transferred);
                }

                // The FRAME_TIMEOUT read timeout surfaces as error 121 and becomes FrameTimeout,
                // which sendCommand retries; any other read failure is HardwareError and is not
                // retried.
                if (recvResult == false)
                {
                    // 受信時通信エラー(121:セマフォタイムアウト)
                    if (mUsbDevice.LastError == 121)
                    {
                        mCurrentRequest.Result = CommunicationResult.FrameTimeout;
                        mCurrentRequest.ErrorPacket = null;
                    }
                    else
                    {
                        mCurrentRequest.Result = CommunicationResult.HardwareError;
                        mCurrentRequest.ErrorPacket = null;
                    }
                    return;
                }
                // ここまで受信データあったとして処理を続ける

                // リード成功したらERROR周りで値はセットしない
                mCurrentRequest.ErrorPacket = null;

                CommunicationResult result = Packet.CheckRecvComplete(buff, transferred, recvServiceList, mCurrentRequest.Axis);

                switch (result)
                {
                    // None means the frame is still incomplete, so another packet is read into the
                    // same list.
                    case CommunicationResult.None:
                        continue;   //  受信途中
                    case CommunicationResult.Success:
                        // Only the service part of the collected frame is kept, as ASCII text.
                        mCurrentRequest.RecvService.Add(Encoding.ASCII.GetString(Packet.GetCommandServise(recvServiceList.ToArray())));
                        mCurrentRequest.Result = result;
                        return; //　受信完了
                    default:
                        mCurrentRequest.Result = result;
                        // The bytes received so far are kept for diagnosis; when nothing arrived,
                        // ErrorPacket stays null.
                        if (recvServiceList.Count > 0)
                            mCurrentRequest.ErrorPacket = recvServiceList.ToArray();
                        return;
                }
            }
        }

        /// <summary>通信中の接続確認送信処理</summary>
        /// <returns>
        /// true：送信確認NOPを必要個数送信するか親スレッドの要求を処理した
        /// false:何も送らなかった（切断してしまった場合や、切断に向かっている場合）
        /// </returns>
        private bool sendSustainNop()
        {
            // Sends one NOP to each overdue axis until none is left. Returns true if a NOP was
            // sent or a stop was requested, which makes usbCommunication skip the queues for this
            // pass and recheck the flag.
            bool result = false;
            while (true)
            {
                if (!mContinueThread)
                {
                    result = true;
                    break;
                }
                //  NOP送信担当リストがあれば送信
                byte axis = mSendBuff.GetConnectCheckOverTimeAxis();
                // A returned address of 0 means no axis is due, so axis 0 never gets keep-alives.
                if (axis <= 0)
                    break;

                // 戻り値なし、リクエストがキューされた時は上位呼び出し側の関数で処理
                //以下、移すデータ
                //送信先制御軸アドレス:端末からのレスポンス
                //サービス:NOPを送付する。
                //サービスにてエラー発生時の対応:常に送信する。
                mCurrentRequest = new RequestProcess(axis);
                mCurrentRequest.SendService.Add(Service.MakeNopServiceString());

                sendRequest();
                result = true;
                // Renewed whatever the result, so an axis that answered with ServiceResponseError
                // is no longer overdue when this loop asks for the next axis.
                mSendBuff.RefleshLastConnection(mCurrentRequest.Axis, DateTime.Now);

                if (mCurrentRequest.Result != CommunicationResult.Success)
                {
                    if (mCurrentRequest.Result != CommunicationResult.ServiceResponseError)
                    {
                        RemoveAxis(mCurrentRequest.Axis);
                        if (bd != null)
                        {                                   // 切断検出イベント発火(アプリ側でDisconnectで呼び出された処理の処理予定)
                            // BeginInvoke runs the handlers on another thread so the communication
                            // thread does not wait for the application; the args carry the failed
                            // NOP request.
                            bd.BeginInvoke(this, new DisconnectAxisEventArgs(mCurrentRequest), null, null);
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region "Amp状態取得"
        /// <summary>
        /// Amp状態取得処理
        /// </summary>
        private void SendGetAmpStatusRequest()
        {
            // At most one overdue axis per loop pass; its time is renewed right after the
            // asynchronous call, so it is not picked again before its next interval however long
            // the delegate takes.
            byte axis = mAmpStatusBuff.GetAmpStatusCheckOverTimeAxis();
            if (axis > 0)
            {   // Amp状態情報取得イベント発火
                axisState.BeginInvoke(axis, null, null);

                mAmpStatusBuff.RefleshLastAmpStatus(axis, DateTime.Now);
            }
        }
        #endregion
    }
}
