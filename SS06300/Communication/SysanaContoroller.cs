/*
 * Runs the test-operation request sequence for one axis. Synchronous calls send single requests
 * and return the two-character result code, while a communication thread resends the current
 * request every 500 ms and a notify thread raises events with the replies. StartSysanaControl ends
 * any earlier run, sends an all-end and a ready request, queues servo off and starts both threads.
 * The direct-send methods pause the periodic sending, send their own request, and on success queue
 * the next periodic request and resume. Requests reach the communication thread through
 * requestOperation under dataSync, and replies come back through a queue that the notify thread
 * drains.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06300.Properties;

namespace CalvaVik.SetupSystem.SS06300.Communication
{
    /// <summary>
    /// Controler class of Preparation/Message sequence of SysAna Operation.
    /// </summary>
    public class SysanaContoroller : IDisposable
    {
        /// <summary>
        /// Two-character codes read from the result field of a parsed reply and compared as strings
        /// by the callers and by GetResponseErrorString.
        /// </summary>
        public static class ResultCode
        {
            public const string Success = "00";
            public const string NotReady = "01";
            public const string NotSupported = "02";
            public const string SuccessedComplete = "05";
            public const string FailedComplete = "06";
            public const string Alarm = "07";
            public const string CantServoOn = "08";
            public const string OverTravel = "09";
        }

        /// <summary>
        /// Decimal forms of the ExecType numbers 0 to 3; convertExecType produces the same values
        /// from the enum.
        /// </summary>
        public static class ExecTypeValue
        {
            public static readonly decimal None = 0;
            public static readonly decimal SystemAnalysis = 1;
            public static readonly decimal FreqReqTune1 = 2;
            public static readonly decimal FreqReqTune2 = 3;
        }

        /// <summary>
        /// Operation Type
        /// </summary>
        public enum Type
        {
            /// <summary>
            /// Normal Operation. ( Trichord does not use.)
            /// </summary>
            Normal = 0,

            /// <summary>
            /// Open Loop
            /// </summary>
            SysAnaOpen = 1,

            /// <summary>
            /// Close Loop
            /// </summary>
            SysAnaClose = 2,

            /// <summary>
            /// FFT C.Loop
            /// </summary>
            SysAnaCLoop = 3,

            /// <summary>
            /// All Terminate sequence
            /// </summary>
            All = 4,
        }

        /// <summary>
        /// Request Code.
        /// </summary>
        public enum Request
        {
            /// <summary>
            /// No Request
            /// </summary>
            None,

            /// <summary>
            /// Operation End.
            /// </summary>
            SysAnaEnd,

            /// <summary>
            /// Servo Unlock and so on.
            /// </summary>
            Ready,

            /// <summary>
            /// Servo Off
            /// </summary>
            ServoOff,

            /// <summary>
            /// Servo On
            /// </summary>
            ServoOn,

            /// <summary>
            /// Testing
            /// </summary>
            Action,

            /// <summary>
            /// Continue request. (During Testing)
            /// </summary>
            Continue,

            /// <summary>
            /// All Operation Request. (Sysana and Normal)
            /// </summary>
            AllEnd,
        }

        /// <summary>
        /// Execution type that WriteExecType writes into the database parameter; convertExecType
        /// maps each member to the decimal with the same number.
        /// </summary>
        public enum ExecType
        {
            None = 0,
            SystemAnalysis = 1,
            FreqReqTune1 = 2,
            FreqReqTune2 = 3,
        }

        /// <summary>
        /// One parsed reply from a periodic send, paired with the request that produced it;
        /// SizeRemainBuff is null when the reply has no fifth field.
        /// </summary>
        public class ResponseData
        {
            public ResponseData(Request request, string resultCode, string internalStatus, string sizeRemainBuff)
            {
                this.Request = request;
                this.ResultCode = resultCode;
                this.InternalStatus = internalStatus;
                this.SizeRemainBuff = sizeRemainBuff;
            }

            public Request Request { get; private set; }
            public string ResultCode { get; private set; }
            public string InternalStatus { get; private set; }
            public string SizeRemainBuff { get; private set; }
        }

        /// <summary>
        /// Carries every reply queued since the last notification, in send order, so one event may
        /// report several ticks.
        /// </summary>
        public class RequestResponseEventArgs : EventArgs
        {
            public RequestResponseEventArgs(
                ResponseData[] res )
            {
                this.ResponseData = res;
            }

            public ResponseData[] ResponseData { get; private set; }
        }

        /// <summary>
        /// Describes a failed periodic request; ResultCode and InternalStatus stay null when the
        /// failure happened before a reply was parsed, such as a communication error.
        /// </summary>
        public class RequestErrorEventArgs : EventArgs
        {
            public RequestErrorEventArgs(Request request, string resultCode, string internalStatus, Exception ex)
            {
                Request = request;
                ResultCode = resultCode;
                InternalStatus = internalStatus;
                Exception = ex;
            }

            public Request Request { get; private set; }
            public string ResultCode { get; private set; }
            public string InternalStatus { get; private set; }
            public Exception Exception { get; private set; }
        }

        #region Private Field

        /// <summary>
        /// Period of the timer that wakes the communication thread; each tick sends one request
        /// unless sending is paused.
        /// </summary>
        private const int IntervalTimeSysAnaCtrl = 500;   // ms

        /// <summary>
        /// Thread Terminate Timeout.
        /// </summary>
        private const int ThreadTerminateTimeout = 500;   // ms

        /// <summary>
        /// Positions in the string array from ParseRecieveData; the result code is at index 2, and
        /// index 4 is read only when the array is longer than 4.
        /// </summary>
        private const int ResIdxCmdCode = 0;
        private const int ResIdxType = 1;
        private const int ResIdxResult = 2;
        private const int ResIdxStatus = 3;
        private const int ResIdxSizeRemainingBuff = 4;

        /// <summary>
        /// Lock for the state shared between caller threads and the worker threads:
        /// requestOperation, servoState and operationResponses.
        /// </summary>
        private object dataSync = new object();

        /// <summary>
        /// Set to stop both worker threads; termTestOperation resets it once they have ended, while
        /// StopRequest sets it without resetting it.
        /// </summary>
        private ManualResetEvent threadStopRequireEvent = new ManualResetEvent(false);
        /// <summary>
        /// Set by the timer on every tick; as an auto-reset event, ticks that arrive while a send
        /// is still running merge into one wake-up.
        /// </summary>
        private AutoResetEvent requireSysanaEvent = new AutoResetEvent(false);
        /// <summary>
        /// Set after each enqueued reply to wake the notify thread.
        /// </summary>
        private AutoResetEvent requireNotifyEvent = new AutoResetEvent(false);
        /// <summary>
        /// Manual-reset, so it stays set until the notify thread has delivered
        /// requestErrorEventArgs; waitNotifyError watches it to learn that delivery happened.
        /// </summary>
        private ManualResetEvent errorResultEvent = new ManualResetEvent(false);

        private EventHandler<RequestResponseEventArgs> responseReceivedHandler;
        private EventHandler<RequestErrorEventArgs> requestErrorHandler;

        private Thread commThread;
        private Thread notifyThread;

        /// <summary>
        /// Pending request handed from callers to the communication thread; dispatchCommand takes
        /// it and resets it to None, so a second write before the next tick replaces the first.
        /// </summary>
        private volatile Request requestOperation = Request.None;
        /// <summary>
        /// Request the communication thread resends on every tick; only dispatchCommand touches it,
        /// and it changes only when a new request is taken.
        /// </summary>
        private Request currentOperation = Request.None;

        private volatile Queue<ResponseData> operationResponses = new Queue<ResponseData>();

        private byte axisNo = 0;
        private Type operationType = Type.Normal;
        /// <summary>
        /// Chooses between ServoOn and ServoOff for the periodic send while no request has been
        /// taken yet.
        /// </summary>
        private volatile bool servoState = false;

        /// <summary>
        /// When true, dispatchCommand skips its tick, so a direct send from a caller thread is not
        /// mixed with a periodic one.
        /// </summary>
        private bool isPause;

        /// <summary>
        /// Parameter row for the execution type; looked up only when the operation type is not
        /// Normal, and while it is null WriteExecType writes nothing.
        /// </summary>
        private DSAmpInfo.TBL_500_SetupApplicationAddressRow rowExecType;

        // フレームがspliteされたときのエラーを通知する
        private RequestErrorEventArgs requestErrorEventArgs = null;

        // check terminate
        ManualResetEvent commTermEvent = new ManualResetEvent(false);
        /// <summary>
        /// Set by pool work items in termTestOperation once a worker thread has ended; termEvent is
        /// set after both of these are set, and termTestOperation blocks on it.
        /// </summary>
        ManualResetEvent notifyTermEvent = new ManualResetEvent(false);
        ManualResetEvent termEvent = new ManualResetEvent(false);

        #endregion

        #region ctor/Dispose

        /// <summary>
        /// Keeps only the axis number and the type; the execution-type row is looked up in the
        /// setup-application address table only for non-Normal types.
        /// </summary>
        public SysanaContoroller(AxisManager axis, Type type)
        {
            axisNo = axis.AxisNumber;
            operationType = type;

            if (operationType != Type.Normal)
            {
                var tblSetupApp = axis.TBL500SetupApplicationAddress;
                rowExecType = tblSetupApp.SelectRow("180", "001");
            }
        }

        /// <summary>
        /// Ends both worker threads before closing the events they wait on.
        /// </summary>
        public void Dispose()
        {
            termTestOperation();

            threadStopRequireEvent.Close();
            requireSysanaEvent.Close();
            requireNotifyEvent.Close();
        }

        #endregion

        #region Event Handler Define

        /// <summary>
        /// Add and remove are synchronized on the instance; handlers are invoked on the notify
        /// thread, not on the thread that subscribed.
        /// </summary>
        public event EventHandler<RequestResponseEventArgs> ResponseReceivedEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                responseReceivedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                responseReceivedHandler -= value;
            }
        }

        /// <summary>
        /// Raised on the notify thread, with at most one error pending at a time.
        /// </summary>
        public event EventHandler<RequestErrorEventArgs> RequestErrorEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                requestErrorHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                requestErrorHandler -= value;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Start OperationType is Open, Close or FFT CLoop.
        /// Send terminate and ready requests, then start communicate with 500ms interval.
        /// </summary>
        /// <returns>Success is "00" else ErrorCode</returns>
        public string StartSysanaControl()
        {
            string err = null;

            try
            {
                // Ends any running worker threads first, so no periodic send overlaps the start-up
                // requests.
                termTestOperation();
                // Type.All maps to tuning type None, so this end request goes out without this
                // controller's own operation type.
                err = sendRequest(Type.All, Request.AllEnd);
                // Null from sendRequest means a communication error; both null and any non-success
                // code are returned as they stand, for example "01" when the axis is not ready.
                if (err == null || err != ResultCode.Success)
                {
                    return err;
                }

                // request Terminate.
                lock (dataSync)
                {
                    // Clears any pending request; RequestServoOff below then queues servo off as
                    // the first periodic request.
                    requestOperation = Request.None;
                }

                // 通信を開始して、いける状態か確認
                err = sendRequest(Request.Ready);
                if (err == null || err != ResultCode.Success)
                {
                    return err;
                }

                // Queued before the threads start, so the first timer tick, which is due at once,
                // sends servo off.
                RequestServoOff();
                startTestOperation();
            }
            catch
            {
                // Any exception is reported the same way as a communication error, as null.
                return null;
            }

            return err;
        }

        /// <summary>
        /// Request servo on. Next Send, the request will be used  before stored request.
        /// </summary>
        public void RequestServoOn()
        {
            // The next tick takes this request, and later ticks keep resending it until another
            // request replaces it.
            lock (dataSync)
            {
                servoState = true;
                requestOperation = Request.ServoOn;
            }
        }

        /// <summary>
        /// Servo On and Send request.
        /// </summary>
        public string SendServoOn()
        {
            string resp = null;
            try
            {
                // Pausing only sets a flag, so later ticks skip while this direct request is sent;
                // a tick already in progress is not waited for.
                pauseCommunication();

                resp = sendRequest(Request.ServoOn);
                if (resp == null)
                {
                    return null;
                }
                // On success the periodic send switches to ServoOn and resumes; on null or any
                // other code, sending stays paused until a later call clears the flag.
                if (resp == ResultCode.Success)
                {
                    // Request Servo On the next send.
                    RequestServoOn();
                    restartCommunication();
                }
            }
            catch
            {
                return null;
            }

            return resp;
        }

        /// <summary>
        /// Request servo off. Next Send, the request will be used  before stored request.
        /// </summary>
        public void RequestServoOff()
        {
            lock (dataSync)
            {
                servoState = false;
                requestOperation = Request.ServoOff;
            }
        }

        /// <summary>
        /// Servo Off and Send request.
        /// </summary>
        /// <returns>request result.</returns>
        public string SendServoOff()
        {
            string resp = null;
            try
            {
                // Same sequence as SendServoOn, but for servo off.
                pauseCommunication();

                resp = sendRequest(Request.ServoOff);
                if (resp == null)
                {
                    return null;
                }
                if (resp == ResultCode.Success)
                {
                    // Request Servo Off the next send.
                    RequestServoOff();
                    restartCommunication();
                }
            }
            catch
            {
                return null;
            }
            return resp;
        }

        /// <summary>
        /// Request testing. And Set internal state servo on. ( = on the SysanaRequest sequence.)
        /// </summary>
        /// <returns>result.</returns>
        public string RequestSysanaAction()
        {
            string resp = null;
            try
            {
                // Sent directly while periodic sending is paused.
                pauseCommunication();

                resp = sendRequest(Request.Action);
                if (resp == null)
                {
                    return null;
                }
                // Once the action is accepted, the thread resends Continue on each tick, with
                // servoState set to on.
                if (resp == ResultCode.Success)
                {
                    lock (dataSync)
                    {
                        servoState = true;
                        requestOperation = Request.Continue;
                    }

                    restartCommunication();
                }
            }
            catch
            {
                return null;
            }
            return resp;
        }

        /// <summary>
        /// Request Continue. ( and current writed request will be HOLD. #"continue" do not have current request. )
        /// </summary>
        /// <returns>Result code.</returns>
        public string RequestContinue()
        {
            string resp = null;
            try
            {
                // startTestOperation only creates and starts threads that are missing or ended, so
                // calling this while running only changes the request.
                lock (dataSync)
                {
                    requestOperation = Request.Continue;
                }
                startTestOperation();
            }
            catch
            {
                return null;
            }
            return resp;
        }

        /// <summary>
        /// Write data-base and Send Sliding Finish Request ("FF"). It automatically stop the communicate.
        /// </summary>
        public string EndSysanaControl()
        {
            string resp = null;
            try
            {
                // Threads are ended first, so no periodic send follows the end request.
                termTestOperation();
                // Writes 0 into the execution-type parameter when a row exists.
                WriteExecType(ExecType.None);
                // SysAnaEnd maps to request code 00, the same code AllEnd uses, but here with this
                // controller's operation type.
                resp = this.sendRequest(Request.SysAnaEnd);
            }
            catch
            {
                return null;
            }
            return resp;
        }

        /// <summary>
        /// Only sets the stop event; both threads end at their next wait, and the event stays set
        /// until termTestOperation resets it.
        /// </summary>
        public void StopRequest()
        {
            lock (threadStopRequireEvent) { threadStopRequireEvent.Set(); }
        }

        /// <summary>
        /// Returns true without writing when there is no row; otherwise returns the result of the
        /// parameter write.
        /// </summary>
        public bool WriteExecType(ExecType type)
        {
            bool result = true;
            if (rowExecType != null)
            {
                decimal val = convertExecType(type);
                result = AxisUtils.WriteParameterValue(axisNo, rowExecType, val);
            }
            return result;
        }

        /// <summary>
        /// Known error codes map to localized resource strings; the success codes "00" and "05" and
        /// any unknown code come back unchanged, for example "03" returns "03".
        /// </summary>
        public static string GetResponseErrorString(string result)
        {
            string errstr = String.Empty;

            switch (result)
            {
                case ResultCode.NotReady:               errstr = Resources.ResErrStrNotReady;       break;
                case ResultCode.NotSupported:           errstr = Resources.ResErrStrNotSupported;       break;
                case ResultCode.FailedComplete:         errstr = Resources.ResErrStrFailedComplete;       break;
                case ResultCode.Alarm:                  errstr = Resources.ResErrStrAlarm;       break;
                case ResultCode.CantServoOn:            errstr = Resources.ResErrStrCantServoOn;       break;
                case ResultCode.OverTravel:             errstr = Resources.ResErrStrOverTravel;       break;
                case ResultCode.Success:
                case ResultCode.SuccessedComplete:      errstr = result;       break;
                default:                                errstr = result;       break;
            }

            return errstr;
        }

        /// <summary>
        /// True when the constructor found the row, which it looks up only for non-Normal types.
        /// </summary>
        public bool hasDbExecType()
        {
            return (rowExecType != null);
        }

        #endregion

        #region Create

        /// <summary>
        /// Normal maps to SystemIdentification; All and any unlisted value map to None.
        /// </summary>
        TestOperationTuningService.TestOperationTuningType GetRequestType(Type type)
        {
            switch (type)
            {
                case Type.Normal:       return TestOperationTuningService.TestOperationTuningType.SystemIdentification;
                case Type.SysAnaOpen:   return TestOperationTuningService.TestOperationTuningType.ExtSysAnaOpen;
                case Type.SysAnaClose:  return TestOperationTuningService.TestOperationTuningType.ExtSysAnaClose;
                case Type.SysAnaCLoop:  return TestOperationTuningService.TestOperationTuningType.ExtSysAnaLoop;
                case Type.All:          return TestOperationTuningService.TestOperationTuningType.None;
                default:                return TestOperationTuningService.TestOperationTuningType.None;
            }
        }

        /// <summary>
        /// SysAnaEnd and AllEnd share code 00, which is also the fallback for None; Continue uses
        /// 06, and no request maps to 05.
        /// </summary>
        TestOperationTuningService.RequestCode GetRequestCode(Request req)
        {
            switch (req)
            {
                case Request.SysAnaEnd: return TestOperationTuningService.RequestCode.Code_00;
                case Request.AllEnd:    return TestOperationTuningService.RequestCode.Code_00;
                case Request.Ready:     return TestOperationTuningService.RequestCode.Code_01;
                case Request.ServoOff:  return TestOperationTuningService.RequestCode.Code_02;
                case Request.ServoOn:   return TestOperationTuningService.RequestCode.Code_03;
                case Request.Action:    return TestOperationTuningService.RequestCode.Code_04;
                case Request.Continue:  return TestOperationTuningService.RequestCode.Code_06;
                default:                return TestOperationTuningService.RequestCode.Code_00;
            }
        }

        /// <summary>
        /// Create Last Command Request
        /// </summary>
        /// <param name="optype">Operation Type</param>
        /// <param name="req">Request Code</param>
        /// <returns>COmmunication Service.</returns>
        RequestProcess makeTestOperationRequest(Type optype, Request req)
        {
            var tunetype = GetRequestType(optype);
            var reqcode = GetRequestCode(req);
            string sendStr = TestOperationTuningService.CreateSendServiceString(tunetype, reqcode);

            // createRequestProcess
            RequestProcess request = new RequestProcess(axisNo, PriorityLevel.Priority);
            // requestTestOperation reads the reply for this single service string from
            // RecvService[0].
            request.SendService.Add(sendStr);
            return request;
        }

        /// <summary>
        /// Send 1 wakeup request. And return responced result.
        /// </summary>
        /// <param name="type">operation type.</param>
        /// <param name="req">request code.</param>
        /// <returns>result code( 2Bytesstring). return null, if comm error.</returns>
        string sendRequest(Type type, Request req)
        {
            // Used for the direct requests sent from caller threads; the periodic thread calls
            // requestTestOperation itself so it can keep every field.
            var tbluw = requestTestOperation(type, req);
            if (tbluw == null)
            {
                return null;
            }

            // Only the result code is kept; the status and buffer fields are dropped.
            return tbluw[ResIdxResult];
        }

        string sendRequest(Request req)
        {
            // Uses the operation type given to the constructor.
            return sendRequest(this.operationType, req);
        }

        string[] requestTestOperation(Type type, Request req)
        {
            RequestProcess request = makeTestOperationRequest(type, req);
            // Any communication result other than Success gives null, which callers treat as a
            // communication error.
            AxisUtils.LoggedCommandRequest(request);
            if (request.Result != CommunicationResult.Success)
            {
                return null;
            }

            // occer splited frame. for only </Request/SySAnaContinue>
            if (operationType == Type.Normal && req == Request.Continue)
            {
                // With type Normal, a Continue reply is parsed as SystemIdentification; every
                // other reply uses the default parse.
                return TestOperationTuningService.ParseRecieveData(request.RecvService[0], TestOperationTuningService.TestOperationTuningType.SystemIdentification);
            }
            return TestOperationTuningService.ParseRecieveData(request.RecvService[0]);
        }

        #endregion

        #region Thread Methods

        /// <summary>
        /// Send Command on thread. if Send error, it return false.
        /// </summary>
        bool dispatchCommand()
        {
            // Returns true when paused or after a successful send, and false after an error;
            // commandSendWork then leaves its loop and the thread ends.
            bool normal = true;
            Request request = Request.None;
            string resultCode = null;
            string internalStatus = null;
            string sizeRemainBuff = null;

            try
            {
                // pause Communication.
                if (isPause) { return true; }

                // Reads and clears the pending request in one locked step, so a request a caller
                // writes in between is not lost.
                Request reqop;
                lock (dataSync)
                {
                    reqop = requestOperation;
                    requestOperation = Request.None;
                }

                // Set New Request.
                if (reqop != Request.None)
                {
                    // A new request replaces the one resent each tick; with none pending, the
                    // previous request is sent again.
                    currentOperation = reqop;
                }

                // Check First Request.
                if (currentOperation == Request.None)
                {
                    // Only before any request has been taken does the tick follow servoState. For
                    // example, after StartSysanaControl the first tick takes the queued ServoOff,
                    // and every later tick resends ServoOff until a new request arrives.
                    request = (servoState) ? Request.ServoOn : Request.ServoOff;
                }
                else
                {
                    request = currentOperation;
                }

                // Send Request
                var resp = requestTestOperation(operationType, request);
                if( resp == null)
                {
                    // Thrown so that the catch below reports it through the same error path as any
                    // other exception in the send.
                    throw new Exception( "Communication error" );
                }

                resultCode = resp[ResIdxResult];
                internalStatus = resp[ResIdxStatus];
                // The remaining-buffer field is optional: a four-field reply leaves this null.
                if (resp.Length > SysanaContoroller.ResIdxSizeRemainingBuff)
                {
                    sizeRemainBuff = resp[ResIdxSizeRemainingBuff];
                }
                var sendResp = new ResponseData(request, resultCode, internalStatus, sizeRemainBuff);

                // Enqueued under the lock because the notify thread copies and clears the queue
                // under the same lock.
                lock (dataSync)
                {
                    if (sendResp != null)
                    {
                        operationResponses.Enqueue(sendResp);
                    }
                }
                // Wakes the notify thread; replies queued before it runs are delivered together.
                requireNotifyEvent.Set();

            }
            catch (Exception ex)
            {
                // Wait until terminate requested.
                waitNotifyError( new RequestErrorEventArgs(request, resultCode, internalStatus,
                                                           ex) );
                // The call above blocks until the notify thread has raised the error or a stop is
                // requested; either way, false ends the send loop.
                normal = false;
            }

            return normal;
        }

        /// <summary>
        /// Maps each member to its own number, 0 to 3; unlisted values give 0.
        /// </summary>
        private decimal convertExecType(ExecType type)
        {
            decimal val = 0x00;
            switch (type)
            {
                case ExecType.None:                 val = 0x00; break;
                case ExecType.SystemAnalysis:       val = 0x01; break;
                case ExecType.FreqReqTune1:         val = 0x02; break;
                case ExecType.FreqReqTune2:         val = 0x03; break;
                default:                            val = 0x00; break;
            }

            return val;
        }


        #endregion

        /// <summary>
        /// Locks on the stop event so that StopRequest and a second termination cannot interleave
        /// with the set-then-reset sequence. Pool work items join each thread for up to 500 ms,
        /// abort it if it is still running and clear its field; a third item waits for both and
        /// sets termEvent, which this call blocks on.
        /// </summary>
        private void termTestOperation()
        {
            lock (threadStopRequireEvent)
            {
                try
                {
                    // Both worker threads leave their loops when this is set: the communication
                    // thread's WaitAny returns 0, and the notify thread breaks.
                    threadStopRequireEvent.Set();
                    commTermEvent.Reset();
                    notifyTermEvent.Reset();
                    // Reset before queuing, so the waits below cannot see a signal left by an
                    // earlier termination.
                    termEvent.Reset();

                    ThreadPool.QueueUserWorkItem(
                        (state) =>
                            {
                                // comm thread.
                                if (commThread != null)
                                {
                                    if (commThread.Join(ThreadTerminateTimeout) == false)
                                    {
                                        commThread.Abort();
                                    }
                                    commThread = null;
                                }
                                commTermEvent.Set();
                            });
                    ThreadPool.QueueUserWorkItem(
                        (state) =>
                            {
                                // notify thread
                                if (notifyThread != null)
                                {
                                    if (notifyThread.Join(ThreadTerminateTimeout) == false)
                                    {
                                        notifyThread.Abort();
                                    }
                                    notifyThread = null;
                                }
                                notifyTermEvent.Set();
                            });

                    ThreadPool.QueueUserWorkItem(
                        (state) =>
                            {
                                // thread終了まで待つ
                                WaitHandle.WaitAll(new ManualResetEvent[] { commTermEvent, notifyTermEvent });
                                termEvent.Set();
                            });
                    // Returns only after both threads have ended or been aborted and their fields
                    // are null, so createComThread builds new ones.
                    termEvent.WaitOne();
                }
                finally
                {
                    // Reset even when a step fails, so newly started threads are not stopped at
                    // once.
                    threadStopRequireEvent.Reset();
                }
            }
        }

        /// <summary>
        /// When both threads are already running, nothing new is created or started and they keep
        /// running.
        /// </summary>
        void startTestOperation()
        {
            createComThread();
            startComThread();
        }

        void createComThread()
        {
            // Clears any pause left by an earlier direct send.
            isPause = false;

            // Threads that still exist are reused; both are rebuilt after termTestOperation
            // has set them to null. A communication thread that ended on an error is rebuilt too.
            if (commThread == null || (commThread.ThreadState & ThreadState.Stopped) != 0)
            {
                commThread = new Thread(commandSendWork);
                CommonUtil.SetCulture(commThread);
                commThread.Name = "TestOperation Communication Thread";
            }
            if (notifyThread == null)
            {
                notifyThread = new Thread(responseNotifierWork);
                CommonUtil.SetCulture(notifyThread);
                notifyThread.Name = "TestOperation Notify Thread";
            }
        }

        void startComThread()
        {
            // Start notify first!! (To protect operation error.)
            if (notifyThread != null && (notifyThread.ThreadState & ThreadState.Unstarted) != 0)
            {
                // Starting the notify thread first means it is already waiting when the first tick
                // queues a reply or an error.
                notifyThread.Start();
            }

            // Start command when event occured.
            if (commThread != null && (commThread.ThreadState & ThreadState.Unstarted) != 0)
            {
                // Only unstarted threads are started, because a thread object cannot be started
                // twice.
                commThread.Start();
            }
        }

        /// <summary>
        /// Waits on the stop event and the timer event; WaitAny returns index 0 when stop is set
        /// even if a tick is also pending, so a stop ends the loop without a further send.
        /// </summary>
        void commandSendWork()
        {
            var ev = new WaitHandle[] { threadStopRequireEvent, requireSysanaEvent };
            // thread timer
            TimerCallback tmrCallback = (state) => { requireSysanaEvent.Set(); };
            // Created without a schedule; the Change call below gives due time 0 and period 500
            // ms, so the first send happens at once.
            Timer timerThread = new Timer(tmrCallback);

            try
            {
                // Start Periodical Send.
                timerThread.Change(0, IntervalTimeSysAnaCtrl);

                int idx = 0;
                do
                {
                    idx = WaitHandle.WaitAny(ev);
                } while (idx != 0 && dispatchCommand());
            }
            finally
            {
                if (timerThread != null)
                {
                    // Disposing the timer stops further ticks once the loop has ended.
                    timerThread.Dispose();
                }
            }
        }

        /// <summary>
        /// Notify response.
        /// Because, Instance of Stabilizer(form) is refered from data.
        /// This thread notify event. (Not response.)
        /// </summary>
        void responseNotifierWork()
        {
            // Order matters: WaitAny returns the lowest signaled index, so a stop is seen before
            // pending replies or errors.
            WaitHandle[] events = {
                                    threadStopRequireEvent,
                                    requireNotifyEvent,
                                    errorResultEvent
                                };
            // An ObjectDisposedException from waiting on events closed by Dispose ends the thread
            // quietly.
            try
            {
                while (true)
                {
                    int idx = WaitHandle.WaitAny(events);
                    if (events[idx] == threadStopRequireEvent)
                    {
                        // Terminate Notify Thread.
                        break;
                    }
                    else if (events[idx] == requireNotifyEvent)
                    {
                        ResponseData[] responses = null;
                        lock (dataSync)
                        {
                            // Copied and cleared under the lock, then delivered outside it, so
                            // slow handlers do not hold up the communication thread's enqueue.
                            responses = operationResponses.ToArray();
                            operationResponses.Clear();
                        }
                        if (responses.Length > 0 )
                        {
                            if ( responseReceivedHandler != null )
                            {
                                this.responseReceivedHandler(this,
                                                           new RequestResponseEventArgs(
                                                               responses));
                            }
                        }
                    }
                    else if (events[idx] == errorResultEvent)
                    {
                        // With no handler attached, the args and the manual-reset event are left
                        // as they are, so waitNotifyError keeps waiting until a stop is requested.
                        if (this.requestErrorHandler != null)
                        {
                            if (requestErrorEventArgs != null)
                            {
                                this.requestErrorHandler(this, requestErrorEventArgs);

                                // Clearing the args and then resetting the event tells
                                // waitNotifyError that the error has been delivered.
                                requestErrorEventArgs = null;
                                errorResultEvent.Reset();
                            }
                        }
                    }
                }
            }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Hands errorArgs to the notify thread, then polls: every 1 ms it checks the stop event
        /// and then whether errorResultEvent is still set. Returns true once the notify thread has
        /// reset the event, or false if a stop came first.
        /// </summary>
        bool waitNotifyError( RequestErrorEventArgs errorArgs )
        {
            this.requestErrorEventArgs = errorArgs;
            this.errorResultEvent.Set(); // wake another thread. ( for Notify deal.)

            bool normal = true;
            var finished = false;
            do
            {
                var ret = this.threadStopRequireEvent.WaitOne(1, false); // custom-wait.
                if (ret == true)
                {
                    normal = false;
                    break;
                }

                // invoke OK? error args cleared(reset) by another thread.
                finished = this.errorResultEvent.WaitOne(0, false);
            } while (finished);

            return normal;
        }

        /// <summary>
        /// Plain flag that dispatchCommand reads at the start of each tick.
        /// </summary>
        void pauseCommunication()
        {
            isPause = true;
        }

        void restartCommunication()
        {
            isPause = false;
        }
    }
}
