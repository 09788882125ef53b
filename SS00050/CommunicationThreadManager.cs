/*
 * Keeps a dictionary from amplifier axis number to the serial, USB or network thread that serves
 * it, so several axes can share one port, device or endpoint, and a thread is disposed once its
 * last axis is removed. Each ConnectAxis overload finds or starts a thread and registers the axis.
 * It then sends a disconnect request followed by a connect request and returns the data from the
 * connect reply. Later requests go through EntryRequestProcess, which routes by axis, raises
 * MemoryWritten on success and passes failures to EntryError on another thread, where a message is
 * shown and, unless the failure is a service response error, the axis is dropped. For test runs,
 * getAxisState is handed to each thread as its getState callback; it reads the servo and alarm
 * addresses registered in ampStateData and publishes them through ServoState, AlarmCode and
 * AmpStateChanged. Dictionary access is serialized on objLockRemoveAxis, while event subscription
 * locks the instance itself.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Linq;
using System.Text;

using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00051;
using CalvaVik.SetupSystem.SS00051.Services;
using System.Globalization;
using System.Threading;

#pragma warning disable 1591 // 間違ったドキュメント警告を黙らせるー

namespace CalvaVik.SetupSystem.SS00050
{
    public class CommunicationThreadManager : IDisposable
    {
        #region -- Constant --
        /// <summary>
        /// Caption passed to MessageManager.Show by ShowComErrorMessage for every communication
        /// error dialog.
        /// </summary>
        private const string TITLE_COMMUNICATION_ERROR = "Communication Error";
        #endregion

        #region -- Enum --
        /// <summary>
        /// Result type of GetAxisDeviceType; NotConnected is -1, so Unknown, Serial and Usb take 0,
        /// 1 and 2 in turn.
        /// </summary>
        public enum DeviceType { NotConnected = -1, Unknown, Serial, Usb };
        #endregion

        //シリアルポートのデータビット数設定プロパティを読み書きします。(BIT)
        public Int32 PORT_DATA_BITS { get { return CommunicationSetting.PORT_DATA_BITS; } set { CommunicationSetting.PORT_DATA_BITS = value; } }
        //シリアルポートのパリティビット設定プロパティを読み書きします。
        public Parity PORT_PARITY { get { return CommunicationSetting.PORT_PARITY; } set { CommunicationSetting.PORT_PARITY = value; } }
        //シリアルポートのストップビット数設定プロパティを読み書きします。（BIT）
        public StopBits PORT_STOP_BITS { get { return CommunicationSetting.PORT_STOP_BITS; } set { CommunicationSetting.PORT_STOP_BITS = value; } }
        //通信のリトライ回数プロパティを読み書きします。（回）
        public byte RETRY_COUNT { get { return CommunicationSetting.RETRY_COUNT; } set { CommunicationSetting.RETRY_COUNT = value; } }
        //フレームタイムアウトプロパティを読み書きします。（ミリ秒）
        public Int32 FRAME_TIMEOUT { get { return CommunicationSetting.FRAME_TIMEOUT; } set { CommunicationSetting.FRAME_TIMEOUT = value; } }
        //通信無応答タイムアウトのプロパティを読み書きします。（ミリ秒）
        public Int32 NO_RESPONSE_TIMEOUT { get { return CommunicationSetting.NO_RESPONSE_TIMEOUT; } set { CommunicationSetting.NO_RESPONSE_TIMEOUT = value; } }
        //接続確認間隔のプロパティを読み書きします。（ミリ秒）
        public Int32 CONNECTION_CHECK_TIME { get { return CommunicationSetting.CONNECTION_CHECK_TIME; } set { CommunicationSetting.CONNECTION_CHECK_TIME = value; } }
        //ネットワーク設定送信タイムアウトのプロパティを読み書きします。（ミリ秒）
        public Int32 NETWORK_SEND_TIMEOUT { get { return CommunicationSetting.NETWORK_SEND_TIMEOUT; } set { CommunicationSetting.NETWORK_SEND_TIMEOUT = value; } }
        //ネットワーク設定受信タイムアウトのプロパティを読み書きします。（ミリ秒）
        public Int32 NETWORK_RECEIVE_TIMEOUT { get { return CommunicationSetting.NETWORK_RECEIVE_TIMEOUT; } set { CommunicationSetting.NETWORK_RECEIVE_TIMEOUT = value; } }
        //ネットワーク接続確認間隔のプロパティを読み書きします。（ミリ秒）
        public Int32 NETWORK_CONNECTION_CHECK_TIME { get { return CommunicationSetting.NETWORK_CONNECTION_CHECK_TIME; } set { CommunicationSetting.NETWORK_CONNECTION_CHECK_TIME = value; } }
        //ネットワーク通信のリトライ回数プロパティを読み書きします。（回）
        public byte NETWORK_RETRY_COUNT { get { return CommunicationSetting.NETWORK_RETRY_COUNT; } set { CommunicationSetting.NETWORK_RETRY_COUNT = value; } }
        //ネットワーク接続確認間隔のプロパティを読み書きします。（ミリ秒）
        public Int32 NETWORK_PING_CHECK_TIME { get { return CommunicationSetting.NETWORK_PING_CHECK_TIME; } set { CommunicationSetting.NETWORK_PING_CHECK_TIME = value; } }
        //ネットワーク通信のリトライ回数プロパティを読み書きします。（回）
        public byte NETWORK_PING_RETRY_COUNT { get { return CommunicationSetting.NETWORK_PING_RETRY_COUNT; } set { CommunicationSetting.NETWORK_PING_RETRY_COUNT = value; } }

        // デバイス接続用GUID
        public System.Guid UsbInterfaceGUID { get; set; }
        // USBデバイス用エンドポイント番号
        public Int32 UsbInEndpoint { get; set; }
        /// <summary>
        /// The GUID and both endpoint numbers are passed to the USB enumerator only on its first
        /// Collect, and to each UsbThread when a USB ConnectAxis creates it; threads already
        /// running keep the values they were built with.
        /// </summary>
        public Int32 UsbOutEndpoint { get; set; }

        // サーボオンフラグ
        public bool ServoState
        {
            get { return servo; }
            // Only getAxisState assigns this, once per call, after its reads have finished or been
            // skipped.
            private set { servo = value; }

        }

        // アラームコード
        public string AlarmCode
        {
            get { return code; }
            // Like ServoState, set only at the end of getAxisState, falling back to "00" when no
            // value was read.
            private set { code = value; }
        }
        // アンプ番号
        public string AxisNo
        {
            get { return axisNo; }
            // getAxisState writes the backing axisNo field directly, as the unpadded hex form of
            // the polled axis, so axis 10 gives "A".
            private set { axisNo = value; }
        }

        #region -- Delegate --
        public delegate void DisConnectAxisEventHandler(byte axis, EventArgs e);
        /// <summary>
        /// Raised from RemoveAxis after an axis has left the dictionary, through BeginInvoke, so
        /// handlers run on a thread-pool thread rather than on the caller's thread.
        /// </summary>
        public event DisConnectAxisEventHandler AxisDisconnect
        {
            // Subscription locks the manager instance, not objLockRemoveAxis, so adding or
            // removing a handler never waits on dictionary work.
            add { lock (this) { q += value; } }
            remove { lock (this) { q -= value; } }
        }

        /// <summary>
        /// Raised synchronously on the requesting thread when a successful request yields arguments
        /// from CommMemoryWrittenEventArgs.TryCreate; requests for which it returns null raise
        /// nothing.
        /// </summary>
        public event EventHandler<MemoryWrittenEventArgs> MemoryWritten
        {
            add { lock (this) { r += value; } }
            remove { lock (this) { r -= value; } }
        }

        /// <summary>
        /// getAxisState raises this with null event arguments after every call, including calls
        /// that found the axis offline, so handlers must read ServoState, AlarmCode and AxisNo
        /// rather than e.
        /// </summary>
        public event EventHandler AmpStateChanged                            // テスト運転中に使用するデリゲート
        {
            add { lock (this) { t += value; } }
            remove { lock (this) { t -= value; } }
        }
        #endregion -- Delegate --

        public CommunicationThreadManager()
        {
            // Paired with EndPeriod(1) in the finalizer; both calls must use the same value.
            WinmmTimer.BeginPeriod(1);
        }

        ~CommunicationThreadManager()
        {
            // Runs at finalization rather than in Dispose, so the period raised by the constructor
            // stays raised until the garbage collector finalizes the manager.
            WinmmTimer.EndPeriod(1);
        }

        public void Dispose()
        {
            // Disposes each registered thread but leaves mCommThreadList and ampStateData
            // unchanged and raises no AxisDisconnect.
            foreach (var commThread in mCommThreadList.Values)
            {
                commThread.Dispose();
            }
        }

        #region -- Access to amp --
        /// <summary>
        /// ＣＯＭポートを使用し接続する
        /// </summary>
        /// <param name="portName">COMポート名</param>
        /// <param name="baudRate">ボーレート</param>
        /// <param name="axis">軸番</param>
        public byte[] ConnectAxis(String portName, UInt32 baudRate, byte axis)
        {
            // The name is checked case-insensitively against the ports the system reports right
            // now, so a port that is no longer present is rejected before any thread is created.
            if (!isExistCOMPortName(portName))
            {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_00050_W010"));
            }

            // Several axes on one serial line share a single COMPortThread, so an existing thread
            // for this port is reused rather than opened again.
            COMPortThread commThread = getManagedCOMPortThread(portName);

            if (commThread != null && isAxisManaged(axis))
            {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_00050_W011"));
            }

            if (commThread == null)
            {
                // A new port cannot take an axis number that another thread already serves,
                // because the dictionary is keyed by axis alone. The same check is made above
                // when the port thread already exists.
                if (isAxisManaged(axis))
                {
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_00050_W011"));
                }

                // The port name is passed uppercased, which fits the case-insensitive lookup in
                // getManagedCOMPortThread.
                commThread = new COMPortThread(portName.ToUpper(), baudRate);

                // 切断イベント処理追加。
                commThread.DisconnectNOP += new EventHandler<DisconnectAxisEventArgs>(comThread_DisconnectNOP);

                // Gives the thread a callback into getAxisState; when it is invoked is up to the
                // thread.
                commThread.getState = new COMPortThread.delegate_GetAxisState(getAxisState);

                // A failing Start is logged with the full exception text, and the caller receives
                // only the connection message, not the caught exception.
                try
                {
                    commThread.Start();
                }
                catch (Exception ex)
                {
                    LogManager.WriteComErrorLog(ex.ToString());
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_00050_W011"));
                }
            }

            // 軸番登録
            commThread.AddAxis(axis);

            // 軸番に対応するCommunicationThreadを登録
            addAxisCommunication(axis, commThread);

            //
            // 接続処理
            // (リトライ処理は行わないので、RequestFactoryのIsSendRetryプロパティは初期値のままとしています。)

            // 通電確認処理措置。
            RequestProcess disQuest = new RequestProcess(axis, PriorityLevel.Priority);
            // This request is sent first with IsReturnCheck off, and its Result is never read
            // here, so only the following connect request decides whether the connection
            // succeeded.
            disQuest.SendService.Add(Service.MakeDisconnectServiceString());
            disQuest.ConnectProcess = true;
            disQuest.IsReturnCheck = false;
            commThread.EntryRequestProcess(disQuest);
            // 接続確認及びバージョン情報取得措置。
            RequestProcess request = new RequestProcess(axis, PriorityLevel.Priority);
            request.SendService.Add(Service.MakeConnectServiceString());
            request.ConnectProcess = true;

            // Blocks until the thread has answered or given up; the outcome is then read from
            // Result on the same request object.
            commThread.EntryRequestProcess(request);

            // On failure the error is logged and the axis is removed before the message is built;
            // RemoveAxis disposes the thread if this was its only axis and raises AxisDisconnect.
            // A result with no message text, such as DisconnectAxisError, ends in null instead of
            // an exception.
            if (request.Result != CommunicationResult.Success)
            {
                WriteComError(request);
                RemoveAxis(request.Axis);
                string message = GetComErrorMessage(request);
                if (message.Length > 0)
                {
                    throw new SetupApplicationException(message);
                }
                return null;
            }

            // The connect request holds one service, so RecvService[0] is its reply, and the
            // returned bytes are that reply's service data.
            return Service.GetServiseData(request.RecvService[0]);
        }

        /// <summary>
        /// 統合サーボパック(USB接続)
        /// </summary>
        /// <param name="devicePath">デバイスパス</param>
        /// <param name="axis">軸番</param>
        /// <returns></returns>
        public byte[] ConnectAxis(string devicePath, byte axis)
        {
            // The thread is looked up by device path, compared ordinally without case, and several
            // axes on the same device share one UsbThread.
            UsbThread commThread = getManagedUsbThread(devicePath);

            if (commThread != null && isAxisManaged(axis))
            {
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_00050_W011"));
            }

            if (commThread == null)
            {
                if (isAxisManaged(axis))
                {
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_00050_W011"));
                }

                // 接続スレッド作成
                commThread = new UsbThread(devicePath, UsbInEndpoint, UsbOutEndpoint);

                // 切断イベント処理追加。
                commThread.DisconnectNOP += new EventHandler<DisconnectAxisEventArgs>(comThread_DisconnectNOP);

                commThread.getState = new UsbThread.delegate_GetAxisState(getAxisState);

                // スレッド起動
                if (!commThread.Start())
                {
                    // Here Start reports failure by returning false; the thread is disposed
                    // because it was never added to mCommThreadList and so cannot be reached from
                    // there.
                    commThread.Dispose();
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_00050_W011"));
                }
            }

            // 軸番登録
            commThread.AddAxis(axis);

            // 軸番に対応するCommunicationThreadを登録
            addAxisCommunication(axis, commThread);

            //
            // 接続処理
            // (リトライ処理は行わないので、RequestFactoryのIsSendRetryプロパティは初期値のままとしています。)
            // 通電確認処理措置。
            RequestProcess disQuest = new RequestProcess(axis, PriorityLevel.Priority);
            disQuest.SendService.Add(Service.MakeDisconnectServiceString());
            disQuest.ConnectProcess = true;
            disQuest.IsReturnCheck = false;
            commThread.EntryRequestProcess(disQuest);
            // 接続確認及びバージョン情報取得措置。
            RequestProcess request = new RequestProcess(axis, PriorityLevel.Priority);
            request.SendService.Add(Service.MakeConnectServiceString());
            request.ConnectProcess = true;

            commThread.EntryRequestProcess(request);

            if (request.Result != CommunicationResult.Success)
            {
                WriteComError(request);
                RemoveAxis(request.Axis);
                string message = GetComErrorMessage(request);
                if (message.Length > 0)
                {
                    throw new SetupApplicationException(message);
                }
                return null;
            }

            return Service.GetServiseData(request.RecvService[0]);
        }

        public byte[] ConnectAxis(String ipAddress, String strport, byte axis)
        {
            // Int32.Parse uses the current culture and throws FormatException or OverflowException
            // for text such as "abc" or "99999999999", before any lookup is made.
            int port = Int32.Parse(strport);

            // A network thread is reused only when both the connect string and the port match, and
            // the string is compared case-sensitively.
            NetworkThread commThread = getManagedNetworkThread(ipAddress, port);

            if (commThread != null && isAxisManaged(axis))
            {
                // This overload reports its connection failures with MSG_01020_W005, where the
                // serial and USB overloads use MSG_00050_W011.
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_01020_W005"));
            }

            if (commThread == null)
            {
                if (isAxisManaged(axis))
                {
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_01020_W005"));
                }

                // 接続スレッド作成
                commThread = new NetworkThread(ipAddress, port);

                // 切断イベント処理追加。
                commThread.DisconnectNOP += new EventHandler<DisconnectAxisEventArgs>(comThread_DisconnectNOP);

                commThread.getState = new NetworkThread.delegate_GetAxisState(getAxisState);

                // スレッド起動
                if (!commThread.Start())
                {
                    commThread.Dispose();
                    throw new SetupApplicationException(MessageManager.GetMessage("MSG_01020_W005"));
                }
            }

            // 軸番登録
            commThread.AddAxis(axis);

            // 軸番に対応するCommunicationThreadを登録
            addAxisCommunication(axis, commThread);

            //
            // 接続処理
            // (リトライ処理は行わないので、RequestFactoryのIsSendRetryプロパティは初期値のままとしています。)
            // 通電確認処理措置。
            RequestProcess disQuest = new RequestProcess(axis, PriorityLevel.Priority);
            disQuest.SendService.Add(Service.MakeDisconnectServiceString());
            disQuest.ConnectProcess = true;
            disQuest.IsReturnCheck = false;
            commThread.EntryRequestProcess(disQuest);
            // 接続確認及びバージョン情報取得措置。
            RequestProcess request = new RequestProcess(axis, PriorityLevel.Priority);
            request.SendService.Add(Service.MakeConnectServiceString());
            request.ConnectProcess = true;

            commThread.EntryRequestProcess(request);

            if (request.Result != CommunicationResult.Success)
            {
                WriteComError(request);
                RemoveAxis(request.Axis);
                string message = GetComErrorMessage(request);
                if (message.Length > 0)
                {
                    throw new SetupApplicationException(message);
                }
                return null;
            }

            return Service.GetServiseData(request.RecvService[0]);
        }

        /// <summary>
        /// アンプに対して切断処理をリクエスト
        /// </summary>
        /// <param name="axis">アンプ軸番</param>
        public void DisconnectAxis(byte axis)
        {
            // An axis that is not registered is ignored, so a second call for the same axis
            // returns here.
            ICommunicationThread commThread = getManagedAxisThread(axis);

            if (commThread == null)
            {
                return;
            }

            // メッセージ作成
            RequestProcess request = new RequestProcess(axis, PriorityLevel.Priority);
            // The Result of this disconnect request is not checked; the axis is removed whether or
            // not the amplifier answered.
            request.SendService.Add(Service.MakeDisconnectServiceString());

            // エントリーリクエスト
            commThread.EntryRequestProcess(request);

            RemoveAxis(axis);
        }

        /// <summary>
        /// Memory上にリクエストを登録する。応答が帰ってくるまでスレッドをブロックする。
        /// </summary>
        /// <param name="request">登録するMemory</param>
        public void EntryRequestProcess(RequestProcess request)
        {
            // Routing is by request.Axis alone; with no thread for it, Result becomes
            // DisconnectAxisError, and neither MemoryWritten nor the error handling below runs.
            ICommunicationThread commThread = getManagedAxisThread(request.Axis);

            if (commThread == null)
            {
                request.Result = CommunicationResult.DisconnectAxisError;
                return;
            }

            // エントリー
            commThread.EntryRequestProcess(request);

            if (request.Result == CommunicationResult.Success)
            {
                // 指令値書込みイベント(指定されたアドレスのみ)発生
                // writtensekidData 生産完了時の書込みチェック情報更新のため ver2.0.0.2
                if (r != null)
                {
                    // TryCreate decides whether this request counts as a memory write; null means
                    // no event is raised.
                    MemoryWrittenEventArgs args = CommMemoryWrittenEventArgs.TryCreate(request);
                    if (args != null)
                    {
                        r(this, args);
                    }
                }
            }
            else
            {
                // Failures are passed to EntryError through BeginInvoke, so this method returns
                // without waiting for the message to be shown; the callback only calls EndInvoke
                // to complete the asynchronous call.
                EntryErrorHandler entryError = new EntryErrorHandler(EntryError);
                entryError.BeginInvoke(request, ar => { ((EntryErrorHandler)ar.AsyncState).EndInvoke(ar); }, entryError);
            }
        }

        /// <summary>
        /// 指定された軸番が現在制御中の軸番であるかどうか取得する。
        /// </summary>
        /// <param name="axis">軸番</param>
        /// <returns>制御中であればtrue、制御中でなければfalse</returns>
        public bool IsOnlineAxis(byte axis)
        {
            // True only while the axis has an entry in mCommThreadList, that is, from its
            // ConnectAxis registration until RemoveAxis.
            return isAxisManaged(axis);
        }

        public DeviceType GetAxisDeviceType(byte axis)
        {
            // The device type is read from the thread's class; a NetworkThread matches neither
            // test below and is reported as Unknown.
            ICommunicationThread commThread = getManagedAxisThread(axis);
            if (commThread == null)
            {
                return DeviceType.NotConnected;
            }
            else if (commThread is UsbThread)
            {
                return DeviceType.Usb;
            }
            else if (commThread is COMPortThread)
            {
                return DeviceType.Serial;
            }
            else
            {
                return DeviceType.Unknown;
            }
        }

        /// <summary>
        /// 軸番に対応したシリアルポート名称を取得する。
        /// </summary>
        /// <param name="axis">軸番</param>
        /// <returns>シリアルポート名称</returns>
        public String GetSerialPortName(byte axis)
        {
            // as gives null both for an unregistered axis and for a USB or network axis, so both
            // cases return an empty name.
            COMPortThread commThrad = getManagedAxisThread(axis) as COMPortThread;

            if (commThrad == null)
            {
                return String.Empty;
            }

            return commThrad.COMPort;
        }

        /// <summary>
        /// 軸番に対応したボーレートを取得する。
        /// </summary>
        /// <param name="axis">軸番</param>
        /// <returns>ボーレート</returns>
        public UInt32 GetSerialPortBaudRate(byte axis)
        {
            // Zero stands for any axis that is not served by a serial thread.
            COMPortThread commThrad = getManagedAxisThread(axis) as COMPortThread;

            if (commThrad == null)
            {
                return 0;
            }

            return commThrad.BaudRate;
        }
        #endregion
        #region -- Public Method --

        #region -- Serial --

        /// <summary>
        /// シリアルポートの名称を取得する。
        /// </summary>
        /// <returns></returns>
        public String[] GetPortNames()
        {
            // Names come straight from SerialPort.GetPortNames, in the order and case the system
            // reports.
            return SerialPort.GetPortNames();
        }
        #endregion

        #region -- Usb --

        /// <summary>
        /// 認識済みアンプを取得
        /// </summary>
        /// <param name="reEnumerate">再認識フラグ</param>
        /// <returns>認識済みアンプ</returns>
        public UsbAmpInfo[] GetUsbAmplifiers(bool reEnumerate)
        {
            // The enumerator is built lazily: the first call collects regardless of reEnumerate,
            // and later calls rescan only when reEnumerate is true, otherwise returning the
            // previous result.
            if (mAmpEnumerator == null)
            {
                mAmpEnumerator = new UsbAmpEnumerator();
                mAmpEnumerator.Collect(UsbInterfaceGUID, UsbInEndpoint, UsbOutEndpoint);
            }
            else if (reEnumerate)
            {
                mAmpEnumerator.Refresh();
            }

            return mAmpEnumerator.ToArray();
        }
        
        /// <summary>
        /// 接続済み統合アンプの内部軸を取得
        /// </summary>
        /// <returns>(デバイスパス, 軸番, アンプ機種, モータ機種)</returns>
        public List<UsbInternalAxisInfo> GetConnectedUsbInternalAxises()
        {
            var result = new List<UsbInternalAxisInfo>();
            // Creates an empty list typed for the anonymous {Axis, Thread} pair so that it can be
            // filled inside the lock.
            var mainAxises = Enumerable.Repeat(new { Axis = (byte)0, Thread = (UsbThread)null }, 0).ToList();
            // Only the snapshot is taken under the lock; the slower device queries below run
            // without it, so an axis removed meanwhile may still be queried through its former
            // thread.
            lock (objLockRemoveAxis)
            {
                mainAxises.AddRange(mCommThreadList.Select(entry => { return new { Axis = entry.Key, Thread = entry.Value as UsbThread }; }).Where(entry => { return entry.Thread != null; }));
            }

            if (mainAxises.Count <= 0)
            {
                return result;
            }

            // Asks one axis for its amplifier and motor model in one request, where RecvService[0]
            // and [1] answer the two services in order. Any failure, exception or empty amplifier
            // model gives null, and callers filter these out.
            Func<UsbThread, byte, UsbInternalAxisInfo> getUsbAxis = (usbThread, axisNum) =>
            {
                try
                {
                    var request = new RequestProcess(axisNum);
                    request.SendService.Add(SS00051.Services.GetAmpModelService.CreateSendServiceString());
                    request.SendService.Add(SS00051.Services.GetMotorModelService.CreateSendServiceString());
                    usbThread.EntryRoughRequest(request);
                    if (request.Result != CommunicationResult.Success) { return null; }

                    var ampModel = SS00051.Services.GetAmpModelService.GetAmpModelName(request.RecvService[0]);
                    var motorModel = SS00051.Services.GetMotorModelService.GetMotorModelName(request.RecvService[1]);

                    if (string.IsNullOrEmpty(ampModel)) { return null; }

                    return new UsbInternalAxisInfo() {DevicePath = usbThread.DevicePath, AxisNumber = axisNum, AmpModel = ampModel, MotorModel = motorModel };
                }
                catch (Exception)
                {
                    return null;
                }
            };

            // 既存軸から内部軸を取得
            result.AddRange(mainAxises.Select(entry => { return getUsbAxis(entry.Thread, entry.Axis); }).Where(axis => { return axis != null; }));

            // 全てのUSB軸について内部軸を取得して追加
            var usbThreads = mainAxises.Select(info => { return info.Thread; }).Distinct();
            // Each distinct thread is then sent a request addressed to axis 0x00 that lists axis
            // numbers, so numbers without an entry of their own can be added.
            foreach (var usbThread in usbThreads)
            {
                try
                {
                    var request = new RequestProcess(0x00);
                    request.SendService.Add(SS00051.Services.GetAxisService.CreateSendServiceString());
                    usbThread.EntryRoughRequest(request);
                    if (request.Result != CommunicationResult.Success) { continue; }

                    // 0x01～0x0Fの軸番について確認
                    var detectAxises = SS00051.Services.GetAxisService.GetAxis(request.RecvService[0]).Where(num => { return (0x01 <= num && num <= 0x0F); });
                    foreach (var axisNum in detectAxises)
                    {
                        // Skips numbers already found for the same device path. Example: a device
                        // registered under axis 1 that reports 1, 2 and 0x10 keeps the 1 found
                        // above, loses 0x10 to the range filter, and queries only 2.
                        bool isDetected = result.Any(usb => { return usb.AxisNumber == axisNum && usb.DevicePath.Equals(usbThread.DevicePath, StringComparison.OrdinalIgnoreCase); });
                        if (!isDetected)
                        {
                            var axis = getUsbAxis(usbThread, axisNum);
                            if (axis != null)
                            {
                                result.Add(axis);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // エラーの場合は何もしない
                }
            }

            return result;
        }
        #endregion

        #region -- Network --

        /// <summary>
        /// Opens a temporary NetworkThread that is never added to mCommThreadList, lists the axes
        /// behind ipAddress and port, and stops the thread both when Start fails and after the
        /// scan.
        /// </summary>
        public List<NetworkAxisInfo> GetConnectedNetworkAxis(string ipAddress, int port)
        {
            List<NetworkAxisInfo> result = new List<NetworkAxisInfo>();

            NetworkThread networkThread = new NetworkThread(ipAddress, port);
            // Only DisconnectNOP is hooked; this temporary thread gets no getState callback.
            networkThread.DisconnectNOP += new EventHandler<DisconnectAxisEventArgs>(comThread_DisconnectNOP);

            if (!networkThread.Start())
            {
                networkThread.Stop();
                throw new SetupApplicationException(MessageManager.GetMessage("MSG_01020_W005"));
            }

            // Same shape as getUsbAxis, but the result records the thread's Connect and Port
            // instead of a device path.
            Func<NetworkThread, byte, NetworkAxisInfo> getAxisInfo = (thread, axisNum) =>
            {
                try
                {
                    RequestProcess request = new RequestProcess(axisNum);
                    request.SendService.Add(SS00051.Services.GetAmpModelService.CreateSendServiceString());
                    request.SendService.Add(SS00051.Services.GetMotorModelService.CreateSendServiceString());
                    thread.EntryRoughRequest(request);
                    if (request.Result != CommunicationResult.Success) { return null; }

                    string ampModel = SS00051.Services.GetAmpModelService.GetAmpModelName(request.RecvService[0]);
                    string motorModel = SS00051.Services.GetMotorModelService.GetMotorModelName(request.RecvService[1]);

                    if (String.IsNullOrEmpty(ampModel)) { return null; }

                    return new NetworkAxisInfo() { Connect = thread.Connect, Port = thread.Port, AxisNumber = axisNum, AmpModel = ampModel, MotorModel = motorModel };
                }
                catch (Exception)
                {
                    return null;
                }
            };

            try
            {
                RequestProcess request = new RequestProcess(0x00);
                request.SendService.Add(SS00051.Services.GetAxisService.CreateSendServiceString());
                networkThread.EntryRoughRequest(request);
                // A failed axis-list request returns the empty list rather than an error, and
                // exceptions inside the scan are swallowed, so the caller may receive a partial
                // list.
                if (request.Result != CommunicationResult.Success) { return result; }

                // 0x01～0x0Fの軸番について確認
                var detectAxises = SS00051.Services.GetAxisService.GetAxis(request.RecvService[0]).Where(num => { return (0x01 <= num && num <= 0x0F); });
                foreach (var axisNum in detectAxises)
                {
                    // result starts empty and only ever holds this endpoint, so this check skips
                    // only a number that the device reports more than once.
                    bool isDetected = result.Any(network => { return network.AxisNumber == axisNum && network.Connect.Equals(networkThread.Connect, StringComparison.OrdinalIgnoreCase) && network.Port == networkThread.Port; });
                    if (!isDetected)
                    {
                        var axis = getAxisInfo(networkThread, axisNum);
                        if (axis != null)
                        {
                            result.Add(axis);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // エラーの場合は何もしない
            }
            finally
            {
                // Stop runs after the early return as well as after any swallowed exception.
                networkThread.Stop();
            }

            return result;
        }
        #endregion
        #endregion

        #region -- static Method --
        /// <summary>
        /// Com通信エラーメッセージ表示
        /// サーボパック通信のエラーメッセージを作成して表示します
        /// ＣＯＭポート通信のUSB通信の処理内と各画面処理内に実装されているものをまとめました
        /// trasnportがあるので統合します
        /// </summary>
        /// <param name="req"></param>
        public static void ShowComErrorMessage(RequestProcess req)
        {
            // An empty message means the result is not one that gets reported, and in that case
            // nothing is logged or shown.
            string message = GetComErrorMessage(req);

            if (message.Length < 1)
            {
                return;
            }

            WriteComError(req);
            MessageManager.Show(GetComErrorMessage(req), TITLE_COMMUNICATION_ERROR, MessageManager.MessageType.Error);
        }

        /// <summary>
        /// RequestProcess を通信エラーのメッセージに変換して返します
        /// 変換対象ではない場合は empty を返します
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static string GetComErrorMessage(RequestProcess req)
        {
            // ErrorPacket must hold at least 8 bytes here, because Encoding.GetString throws for a
            // shorter or null packet. Example: axis 10 whose packet holds "05" in bytes 6 and 7
            // gives the W100 text with axis "A" and code "05".
            if (req.Result == CommunicationResult.ServiceResponseError)
            {
                // サービスレスポンスエラー応答
                return GetServiceMessage(req.Axis.ToString("X"), Encoding.ASCII.GetString(req.ErrorPacket, 6, 2));
            }
            else if (req.Result == CommunicationResult.HardwareError)
            {
                // ハードウェアエラー応答
                return MessageManager.GetMessage("MSG_00050_E002", new string[] { req.Axis.ToString("X") });
            }
            else
            {
                // Other results get the E001 text with the axis and a reason. Results not listed
                // in the switch, Success and DisconnectAxisError among them, leave messageID empty
                // and fall through to an empty string.
                string messageID = "";

                switch (req.Result)
                {
                    case CommunicationResult.CheckSumError:
                        messageID = "MSG_00050_S100";    // チェックサムエラー
                        break;
                    case CommunicationResult.FormatError:
                        messageID = "MSG_00050_S102";    // フォーマットエラー
                        break;
                    // None shares the frame timeout message.
                    case CommunicationResult.None:
                    case CommunicationResult.FrameTimeout:
                        messageID = "MSG_00050_S104";    // 受信完了しない（受信タイムアウト)
                        break;
                    case CommunicationResult.ReceiveDataError:
                        messageID = "MSG_00050_S101";      // 受信ビットスリップエラー
                        break;
                    default:
                        break;
                }

                if (messageID.Length > 0)
                {
                    return MessageManager.GetMessage("MSG_00050_E001", new string[] { req.Axis.ToString("X"), MessageManager.GetMessage(messageID) });
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Writes one log entry per failed request: the result name in brackets, then each
        /// character of LastSendCommand as two hex digits with the characters repeated in
        /// parentheses, then the error packet bytes in the same way. Example: a command "AB" logs
        /// "41 42 (A B )".
        /// </summary>
        public static void WriteComError(RequestProcess req)
        {
            if (req.Result != CommunicationResult.Success)
            {
                StringBuilder logMessageBuilder = new StringBuilder();
                logMessageBuilder.Append("["); logMessageBuilder.Append(req.Result); logMessageBuilder.Append("]"); logMessageBuilder.AppendLine();
                if (req.LastSendCommand != null)
                {
                    StringBuilder sendAscii = new StringBuilder();

                    foreach (char sendChar in req.LastSendCommand.ToCharArray())
                    {
                        // The (byte) cast keeps only the low eight bits of each char, so the hex
                        // column matches the text only for characters up to 0xFF.
                        logMessageBuilder.Append(((byte)sendChar).ToString("X2")); logMessageBuilder.Append(" ");
                        sendAscii.Append(sendChar); sendAscii.Append(" ");
                    }

                    logMessageBuilder.Append("("); logMessageBuilder.Append(sendAscii.ToString()); logMessageBuilder.Append(")"); logMessageBuilder.AppendLine();
                }

                if (req.ErrorPacket != null)
                {
                    StringBuilder recvAscii = new StringBuilder();
                    foreach (byte err in req.ErrorPacket)
                    {
                        logMessageBuilder.Append(err.ToString("X2")); logMessageBuilder.Append(" ");
                        // Packet bytes are repeated without separators, unlike the sent characters
                        // above.
                        recvAscii.Append((char)err);
                    }

                    logMessageBuilder.Append("("); logMessageBuilder.Append(recvAscii.ToString()); logMessageBuilder.Append(")");
                }

                SS00001.LogManager.WriteComErrorLog(logMessageBuilder.ToString());
            }
        }
        #endregion

        #region -- テスト運転 --
        /// <summary>
        /// Reads the servo-state and alarm-code addresses registered for this axis in ampStateData
        /// and publishes the values. An offline or unregistered axis, or a failed request,
        /// publishes false and "00", so stale values from an earlier call are not kept.
        /// </summary>
        public void getAxisState(byte axisno)
        {
            // サーボオン・オフ状態とアラームコードを取得するメソッド。テスト運転中のみ20mS周期で実行する
            // テスト運転を行っているアンプのみが対象。

            // ver2.2.3.7 テスト運転を切断したあと、このメソッドは呼ばれず、このメソッドで設定した値が用いられ、切断前にサーボが入っていたら
            // サーボオンと判断し、制御出力切替が非活性になり、SB-OFF許可ポップアップを出してしまう有効化してしまう問題のため対応

            bool servo = false;
            // The locals servo and code hide the fields of the same names; the fields change only
            // through ServoState and AlarmCode at the end.
            string code = "00";
            if (IsOnlineAxis(axisno))
            {
                // テスト運転リストの検索
                bool findaxis = false;
                int searchindex = 0;
                // Linear search; setAmpStateAddress keeps at most one entry per axis, so the first
                // match is the only one.
                for (int stidx = 0; stidx < ampStateData.Count; stidx++)
                {
                    if (ampStateData[stidx].axisno == axisno)
                    {
                        searchindex = stidx;
                        findaxis = true;
                        break;
                    }
                }

                if (findaxis)
                {
                    // 送信データの作成
                    byte count = 1;         // データ数は1固定
                    RequestProcess request = new RequestProcess(axisno, PriorityLevel.Usually);
                    string sendservice;

                    // アドレス+データの作成
                    int address = ampStateData[searchindex].servoAddress;
                    // Both reads use count 1 and the address as six hex digits, so 0x1234 becomes
                    // "001234". The two services share one request, so RecvService[0] holds the
                    // servo state and [1] the alarm code.
                    sendservice = SS00051.Services.AddressParameterReadService.CreateSendServiceString(address.ToString("X6"), count, 1);
                    request.SendService.Add(sendservice);
                    address = ampStateData[searchindex].alarmCodeAddress;
                    sendservice = SS00051.Services.AddressParameterReadService.CreateSendServiceString(address.ToString("X6"), count, 1);
                    request.SendService.Add(sendservice);

                    // データ送受信
                    AmpStateGetRequestProcess(request);

                    // 取得データの分解
                    if (request.Result == CommunicationResult.Success)
                    {
                        string[] recdatas;

                        // サーボオン状態
                        recdatas = SS00051.Services.AddressParameterReadService.ParseRecieveValue(count, request.RecvService[0]);
                        // Any first value other than "00" counts as servo on, and the alarm code
                        // is kept as the returned text.
                        servo = recdatas[0] != "00";

                        // アラームコード
                        recdatas = SS00051.Services.AddressParameterReadService.ParseRecieveValue(count, request.RecvService[1]);
                        code = recdatas[0];
                    }
                }
            }

            ServoState = servo;
            AlarmCode = code;
            // Written straight to the field as unpadded hex, so axis 0x0A appears as "A".
            axisNo = axisno.ToString("X");

            // 取得したらイベントを発火
            if (t != null)
            {
                t(this, null);
            }
        }

        /// <summary>
        /// Registers the two addresses that getAxisState reads for an axis: ampData[0] is the
        /// servo-state address and ampData[1] the alarm-code address, so fewer than two items throw
        /// ArgumentOutOfRangeException. Any existing entry for the axis is removed first and the
        /// new one is appended, which keeps one entry per axis.
        /// </summary>
        public void setAmpStateAddress(byte axisNo, List<int> ampData)
        {
            // 同一の軸番はリストから削除して追加
            for (int exitidx = 0; exitidx < ampStateData.Count; exitidx++)
            {
                if (ampStateData[exitidx].axisno == axisNo)
                {
                    deleteAmpStateAddress(axisNo);
                    break;
                }
            }

            // テスト運転を行う場合は呼ばれる。軸番順だとは限らないみたいなので順不同を前提にしています
            ampStateData.Add(new st_ampState(axisNo, ampData[0], ampData[1]));
        }

        /// <summary>
        /// Takes an int but compares only its low byte, so 0x101 removes the entry for axis 1. At
        /// most one entry is removed, and setAmpStateAddress never allows more than one per axis.
        /// </summary>
        public void deleteAmpStateAddress(int axisno)
        {
            // テスト運転を終了する場合は呼ばれる。軸番順だとは限らないみたいなので順不同を前提にしています

            for (int stidx = 0; stidx < ampStateData.Count; stidx++)
            {
                if (ampStateData[stidx].axisno == (byte)axisno)
                {
                    ampStateData.RemoveAt(stidx);
                    break;
                }
            }
        }
        #endregion -- テスト運転 --

        #region -- Private Method --
        /// <summary>
        /// Runs where DisconnectNOP is raised and passes the event's request to EntryError
        /// asynchronously, so the raising code does not wait while the error is handled.
        /// </summary>
        private void comThread_DisconnectNOP(object sender, DisconnectAxisEventArgs e)
        {
            // コールバックで呼ばれるデリゲート
            EntryErrorHandler entryError = new EntryErrorHandler(EntryError);
            entryError.BeginInvoke(e.SendRequest, ar => { ((EntryErrorHandler)ar.AsyncState).EndInvoke(ar); }, entryError);
        }

        /// <summary>
        /// 軸番をリストから削除する
        /// </summary>
        /// <param name="axis"></param>
        private void RemoveAxis(byte axis)
        {
            // 通信スレッドからMemoryを削除
            lock (objLockRemoveAxis)
            {
                // Lookup, removal and the check for remaining axes run under one lock, so they all
                // see the same dictionary state.
                ICommunicationThread commThread = getManagedAxisThread(axis);

                if (commThread == null)
                {
                    // An unknown axis returns here, so no AxisDisconnect is raised for it.
                    return;
                }

                // 通信スレッドから削除
                commThread.RemoveAxis(axis);

                // mCommThreadList から削除
                mCommThreadList.Remove(axis);

                // 登録されていなければ終了し、通信スレッドを閉じる
                bool isRegistered = mCommThreadList.Values.Any(th => { return commThread == th; });
                // Example: axes 1 and 2 share one COM port. Removing 1 leaves 2 mapped to the
                // thread, so the thread stays open; removing 2 afterwards disposes it.
                if (!isRegistered)
                {
                    commThread.Dispose();
                    commThread = null;
                }
            }

            // The event is raised after the lock is released and asynchronously, so handlers run
            // apart from this call and do not hold objLockRemoveAxis.
            if (q != null)
            {
                // 切断イベント。デリゲートにてコールバック
                DisConnectAxisEventHandler handler = new DisConnectAxisEventHandler(q);
                handler.BeginInvoke(axis, new EventArgs(), ar => { ((DisConnectAxisEventHandler)ar.AsyncState).EndInvoke(ar); }, handler);
            }
        }

        #region -- Event Method --
        private delegate void EntryErrorHandler(RequestProcess request);
        /// <summary>
        /// Runs on a thread-pool thread through BeginInvoke, so the application culture is set for
        /// the message text, and the thread's own cultures are restored afterwards because pool
        /// threads are reused.
        /// </summary>
        private void EntryError(RequestProcess request)
        {
            // コールバックで呼ばれるメソッド 
            // メッセージの表示

            // メッセージにカルチャを適用
            CultureInfo OriginalUICulture = Thread.CurrentThread.CurrentUICulture;
            CultureInfo OriginalCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // メッセージにカルチャを適用
                Thread.CurrentThread.CurrentUICulture = SystemConstant.ApplicationCulture;
                Thread.CurrentThread.CurrentCulture = SystemConstant.ApplicationCulture;

                // サービスレスポンスエラーはsuccessのままコールバックが呼ばれる
                if (request.Result == CommunicationResult.ServiceResponseError)
                {
                    // A service response error keeps the axis registered and only shows the
                    // message.
                    ShowComErrorMessage(request);
                }
                else if (request.Result != CommunicationResult.Success)
                {
                    // 送受信以外のエラー結果ならば軸番を止める
                    RemoveAxis(request.Axis);
                    // RemoveAxis runs first, so AxisDisconnect handlers have already been
                    // scheduled when the message is shown.
                    ShowComErrorMessage(request);
                }
            }
            finally
            {
                // 上記で変更した言語を元に戻す
                Thread.CurrentThread.CurrentUICulture = OriginalUICulture;
                Thread.CurrentThread.CurrentCulture = OriginalCulture;
            }
        }

        /// <summary>
        /// Same routing, MemoryWritten handling and asynchronous error handling as
        /// EntryRequestProcess, used by getAxisState for its read; a failure here can therefore
        /// remove the polled axis through EntryError.
        /// </summary>
        private void AmpStateGetRequestProcess(RequestProcess request)
        {
            // テスト運転中のみ使用するメソッド。サーボオン状態とアラームコード取得用

            ICommunicationThread commThread = getManagedAxisThread(request.Axis);

            if (commThread == null)
            {
                request.Result = CommunicationResult.DisconnectAxisError;
                return;
            }

            // エントリー
            commThread.EntryRequestProcess(request);

            if (request.Result == CommunicationResult.Success)
            {
                // 指令値書込みイベント(指定されたアドレスのみ)発生
                // writtensekidData 生産完了時の書込みチェック情報更新のため ver2.0.0.2
                if (r != null)
                {
                    MemoryWrittenEventArgs args = CommMemoryWrittenEventArgs.TryCreate(request);
                    if (args != null)
                    {
                        r(this, args);
                    }
                }
            }
            else
            {
                EntryErrorHandler entryError = new EntryErrorHandler(EntryError);
                entryError.BeginInvoke(request, ar => { ((EntryErrorHandler)ar.AsyncState).EndInvoke(ar); }, entryError);
            }
        }
        #endregion

        #region -- MemoryWritten Event --
        /// <summary>
        /// Abstract argument type for MemoryWritten; with a protected constructor, instances come
        /// only from derived types, such as those that CommMemoryWrittenEventArgs.TryCreate
        /// returns.
        /// </summary>
        public abstract class MemoryWrittenEventArgs : EventArgs
        {
            public abstract MemoryInfo[] MemoryAreas { get; }

            // どの範囲でも上書きされている場合はtrue
            public abstract bool IsAreaWritten(UInt32 areaHead, UInt32 areaSize);

            public RequestProcess Request { get; protected set; }

            protected MemoryWrittenEventArgs() { }

            /// <summary>
            /// One written range, with a start Address and a Size that are fixed at construction
            /// because both setters are private.
            /// </summary>
            public class MemoryInfo
            {
                public MemoryInfo(UInt32 address, UInt32 size)
                {
                    Address = address;
                    Size = size;
                }

                public UInt32 Address
                {
                    get;
                    private set;
                }

                public UInt32 Size
                {
                    get;
                    private set;
                }
            }
        }
        #endregion

        #region -- Busy（通信中）管理 --
        /// <summary>
        /// All reads and writes of mCommThreadList go through objLockRemoveAxis, the same lock that
        /// RemoveAxis and the snapshot in GetConnectedUsbInternalAxises use.
        /// </summary>
        private bool isAxisManaged(byte axisNum)
        {
            lock (objLockRemoveAxis)
            {
                return mCommThreadList.ContainsKey(axisNum);
            }
        }

        private void addAxisCommunication(byte axisNum, ICommunicationThread commThread)
        {
            lock (objLockRemoveAxis)
            {
                // Dictionary.Add throws ArgumentException for an axis already present, which is
                // why every ConnectAxis overload checks isAxisManaged before reaching this.
                mCommThreadList.Add(axisNum, commThread);
            }
        }
        #endregion

        private COMPortThread getManagedCOMPortThread(String portName)
        {
            lock (objLockRemoveAxis)
            {
                // Linear scan of the registered threads, comparing port names uppercased, so
                // "com3" finds a thread on "COM3".
                foreach (var commThread in mCommThreadList.Values)
                {
                    var com = commThread as COMPortThread;
                    if (com != null && portName.ToUpper() == com.COMPort.ToUpper())
                    {
                        return com;
                    }
                }

                return null;
            }
        }

        private UsbThread getManagedUsbThread(string devicePath)
        {
            lock (objLockRemoveAxis)
            {
                // Threads with a null DevicePath are skipped first, because the ordinal,
                // case-insensitive Equals would otherwise be called on null.
                return mCommThreadList.Values.OfType<UsbThread>().Where(usbThread => { return usbThread.DevicePath != null; }).FirstOrDefault(usbThread => { return usbThread.DevicePath.Equals(devicePath, StringComparison.OrdinalIgnoreCase); });
            }
        }

        private NetworkThread getManagedNetworkThread(string connect, int port)
        {
            lock (objLockRemoveAxis)
            {
                foreach (var commThread in mCommThreadList.Values)
                {
                    var network = commThread as NetworkThread;
                    // Connect is compared with ==, so the same host written with different case or
                    // spelling gets a separate thread.
                    if (network != null && network.Connect == connect && network.Port == port)
                    {
                        return network;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns null for an unregistered axis, and every caller treats that as not connected.
        /// </summary>
        private ICommunicationThread getManagedAxisThread(byte axis)
        {
            ICommunicationThread value;

            lock (objLockRemoveAxis)
            {
                if (!mCommThreadList.TryGetValue(axis, out value))
                {
                    return null;
                }
            }

            return value;
        }

        private bool isExistCOMPortName(String portName)
        {
            // Port names are read again from the system on each call rather than cached.
            string[] portNames = GetPortNames();
            foreach (string pn in portNames)
            {
                if (portName.ToUpper().Equals(pn.ToUpper()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// code is the two-character text from the error packet. Each of 02 to 08 selects its own
        /// text, and anything else, such as "01" or "0A", selects W110; the result is W100 filled
        /// with the axis, the raw code and that text.
        /// </summary>
        private static String GetServiceMessage(String axis, String code)
        {
            String result = null;

            if (code.Equals("02"))
            {
                // 未実装サービス
                result = "MSG_00050_W112";
            }
            else if (code.Equals("03"))
            {
                // 無効データ
                result = "MSG_00050_W113";
            }
            else if (code.Equals("04"))
            {
                // 禁止異常
                result = "MSG_00050_W114";
            }
            else if (code.Equals("05"))
            {
                // サービスデータ異常
                result = "MSG_00050_W115";
            }
            else if (code.Equals("06"))
            {
                // 書込み禁止
                result = "MSG_00050_W116";
            }
            else if (code.Equals("07"))
            {
                // 運転禁止
                result = "MSG_00050_W117";
            }
            else if (code.Equals("08"))
            {
                // ビットの意味なし
                result = "MSG_00050_W118";
            }
            else
            {
                // その他のエラー<-未定義エラー
                result = "MSG_00050_W110";
            }

            return MessageManager.GetMessage("MSG_00050_W100",
                new String[] { axis, code, MessageManager.GetMessage(result) });
        }
        #endregion

        #region -- Delegate --
        /// <summary>
        /// Backing field of AlarmCode; it starts as "00", matching the default that getAxisState
        /// publishes.
        /// </summary>
        private string code = "00";
        #endregion

        #region -- Private Filed --
        /// <summary>
        /// The key is the axis number. Several keys may map to one thread when axes share a port,
        /// device or endpoint, and RemoveAxis disposes a thread once no key maps to it.
        /// </summary>
        private Dictionary<byte, ICommunicationThread> mCommThreadList = new Dictionary<byte, ICommunicationThread>();
        /// <summary>
        /// q, r and t back AxisDisconnect, MemoryWritten and AmpStateChanged, and they change only
        /// under lock(this).
        /// </summary>
        private DisConnectAxisEventHandler q = null;
        private EventHandler<MemoryWrittenEventArgs> r = null;
        private EventHandler t = null;                        // テスト運転のサーボオン・オフ状態取得時に使用するデリゲート
        /// <summary>
        /// Created on the first GetUsbAmplifiers call and kept for later refreshes.
        /// </summary>
        private UsbAmpEnumerator mAmpEnumerator = null;
        private String axisNo;
        private bool servo;
        /// <summary>
        /// Guards mCommThreadList only; ampStateData and the event fields are handled outside it.
        /// </summary>
        private object objLockRemoveAxis = new Object();

        /// <summary>
        /// One test-run registration: the axis and the two addresses that getAxisState reads for
        /// it.
        /// </summary>
        public struct st_ampState
        {
            public byte axisno;     // 正式にはtestrunno
            public Int32 servoAddress;      // 分解された値が入る
            public Int32 alarmCodeAddress;  // 分解された値が入る

            public st_ampState(byte axisno, Int32 servoAddress, Int32 alarmCodeAddress)
            {
                this.axisno = axisno;
                this.servoAddress = servoAddress;
                this.alarmCodeAddress = alarmCodeAddress;
            }
        }
        /// <summary>
        /// Unordered; entries are appended and removed by axis, with at most one per axis.
        /// </summary>
        List<st_ampState> ampStateData = new List<st_ampState>();

        #endregion
    }
}
