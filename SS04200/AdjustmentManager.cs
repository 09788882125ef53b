/*
 * Runs a test operation on one axis by sending two-character request codes, built into
 * TestOperationTuningService strings inside RequestProcess requests, and reading the result field
 * of each reply. Ready sends the ready request and, on result "00", starts a background thread.
 * The thread wakes on a keep-alive timer every keepAliveTime ms, or when RequestExecute sets its
 * event, and sends either the pending requested operation or the current keep-alive operation.
 * Each reply goes to the current result processor, and two processors form an idle/executing state
 * machine that raises ExecuteCompleted. A failed request or an unexpected code raises Error and
 * ends the thread's loop, while End and Dispose stop the thread.
 */
using System;
using System.Threading;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00051.Services;
using System.Globalization;

namespace CalvaVik.SetupSystem.SS04200
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1049:TypesThatOwnNativeResourcesShouldBeDisposable")]
    public class AdjustmentManager : IDisposable
    {
        /// <summary>
        /// Request codes sent to the amplifier; convertRequestCode maps each one to the matching
        /// TestOperationTuningService code.
        /// </summary>
        public static class RequestCode
        {
            public const string End = "00";
            public const string Ready = "01";
            public const string ServoOff = "02";
            public const string ServoOn = "03";
            public const string Plus = "04";
            public const string Minus = "05";
            public const string Continue = "06";
            public const string Stop = "07";
        }

        /// <summary>
        /// Result codes compared against field OpRspResult of a parsed reply; on the thread, any
        /// code a processor does not list becomes an AdjustmentException.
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
            public const string PositioningComplete = "0C";
            public const string MotorNotSupported = "10";
        }

        /// <summary>
        /// Operation chosen for each thread cycle; getOperationResquestCode turns Execute, Continue
        /// and Stop into Plus "04", Continue "06" and Stop "07".
        /// </summary>
        public enum Operation
        {
            // Note: Do not change values.
            Execute = 0,    // operation execute (run)
            Continue = 1,   // operation continue
            Stop = 2,       // operation stop
        }

        /// <summary>
        /// Carries the request and result codes so raiseError can copy them into ErrorEventArgs;
        /// for any other exception type both codes reach handlers as null.
        /// </summary>
        class AdjustmentException : Exception
        {
            public AdjustmentException(string message)
                : base(message)
            {
            }

            public AdjustmentException(string message, Exception innerException)
                : base(message, innerException)
            {
            }

            public AdjustmentException(string message, string requestCode, string resultCode)
                : base(message)
            {
                RequestCode = requestCode;
                ResultCode = resultCode;
            }

            public string RequestCode { get; private set; }
            public string ResultCode { get; private set; }
        }

        public class ExecuteCompletedEventArgs : EventArgs
        {
            public ExecuteCompletedEventArgs(string resultCode)
            {
                this.ResultCode = resultCode;
            }

            public string ResultCode { get; private set; }
        }

        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(Exception ex, string requestCode, string resultCode)
            {
                Error = ex;
                RequestCode = requestCode;
                ResultCode = resultCode;
            }

            public Exception Error { get; private set; }
            public string RequestCode { get; private set; }
            public string ResultCode { get; private set; }
        }

        #region definitions

        /// <summary>
        /// Signature of adjustIdleProcessor and adjustExecutingProcessor; the resultProcessor field
        /// holds whichever one is the current state.
        /// </summary>
        private delegate void AdjustResultProcessor(string requestCode, string resultCode);

        /// <summary>
        /// Milliseconds termAdjustment waits for the thread to finish before aborting it.
        /// </summary>
        private const int ThreadTerminateTimeout = 3000;  // 3sec

        /// <summary>
        /// Indexes into the array returned by ParseRecieveData; only OpRspResult is read here.
        /// </summary>
        private const int OpRspCmdCode = 0;
        private const int OpRspType = 1;
        private const int OpRspResult = 2;
        private const int OpRspStatus = 3;

        #endregion

        #region public methods & events

        public event EventHandler<ExecuteCompletedEventArgs> ExecuteCompleted;
        public event EventHandler<ErrorEventArgs> Error;

        /// <summary>
        /// By default the thread sends Continue every 500 ms while no operation is requested.
        /// </summary>
        public const Operation DefaultKeepAliveOperaiton = Operation.Continue;
        public const int DefaultKeepAliveTime = 500;  // ms

        /// <summary>
        /// A null culture leaves the thread with the default culture.
        /// </summary>
        public AdjustmentManager(CultureInfo threadCulture)
        {
            this.threadCulture = threadCulture;
        }

        /// <summary>
        /// Throws while a thread from an earlier Ready still exists, including one whose loop ended
        /// on an error, until End or Dispose clears it. The axis and type stored here are used by
        /// every later request, including the thread's. Returns null on a communication failure;
        /// otherwise returns the result code, e.g. "01" with no thread started.
        /// </summary>
        public string Ready(byte axisNo, TestOperationTuningService.TestOperationTuningType operationType)
        {
            if (commThread != null)
                throw new InvalidOperationException();
            this.axisNo = axisNo;
            this.operationType = operationType;
            var rs = requestAdjustment(RequestCode.Ready);
            if (rs == null)
                return null;
            var resultCode = rs[OpRspResult];
            if (resultCode == ResultCode.Success)
                initAdjustment();
            return resultCode;
        }

        /// <summary>
        /// Stops the thread before sending the end request, so no keep-alive request from the
        /// thread follows it; this is harmless when no thread was started.
        /// </summary>
        public string End()
        {
            termAdjustment();
            var rs = requestAdjustment(RequestCode.End);
            if (rs == null)
                return null;
            return rs[OpRspResult];
        }

        /// <summary>
        /// Stores Execute under requestSync and sets the event so the thread wakes at once instead
        /// of at the next timer tick. Two calls before the thread runs send only one Plus, because
        /// the pending value is overwritten and the event is auto-reset.
        /// </summary>
        public void RequestExecute()
        {
            lock (requestSync)
            {
                requestAdjustOperation = Operation.Execute;
                requireOperationEvent.Set();
            }
        }

        #endregion

        #region attributes

        /// <summary>
        /// Manual-reset, so once set it stays set for WaitAny; it also serves as the lock object in
        /// termAdjustment.
        /// </summary>
        private ManualResetEvent threadStopRequireEvent = new ManualResetEvent(false);
        /// <summary>
        /// Auto-reset: each Set from the timer or RequestExecute releases one dispatch.
        /// </summary>
        private AutoResetEvent requireOperationEvent = new AutoResetEvent(false);
        private object requestSync = new object();

        // request resource
        private volatile byte axisNo;
        /// <summary>
        /// Written by Ready and read by the communication thread through makeAdjustmentRequest.
        /// </summary>
        private volatile TestOperationTuningService.TestOperationTuningType operationType;

        private Thread commThread;
        private CultureInfo threadCulture;

        /// <summary>
        /// Changed on the thread by the processors: Continue after a successful Plus, Stop after a
        /// completion code.
        /// </summary>
        private Operation keepAliveOperation = DefaultKeepAliveOperaiton;
        private int keepAliveTime = DefaultKeepAliveTime;

        /// <summary>
        /// Null means nothing is pending; dispatchCommand consumes a value once and clears it.
        /// </summary>
        private Operation? requestAdjustOperation = null;

        private AdjustResultProcessor resultProcessor;

        #endregion

        #region private methods

        /// <summary>
        /// Returns null when the request does not succeed; otherwise the parsed fields of the first
        /// received service.
        /// </summary>
        private string[] requestAdjustment(string requestCode)
        {
            var req = makeAdjustmentRequest(requestCode);
            if (req == null)
                return null;
            AxisUtils.LoggedCommandRequest(req);
            if (req.Result != CommunicationResult.Success)
                return null;
            return TestOperationTuningService.ParseRecieveData(req.RecvService[0]);
        }

        /// <summary>
        /// A request code not listed in convertRequestCode is sent as Code_00.
        /// </summary>
        private RequestProcess makeAdjustmentRequest(string requestCode)
        {
            var type = operationType;
            var req = convertRequestCode(requestCode);
            var data = TestOperationTuningService.CreateSendServiceString(type, req);
            return new RequestProcess(axisNo, PriorityLevel.Priority) { SendService = { data } };
        }

        private void initAdjustment()
        {
            // Every run starts in the idle state.
            resultProcessor = adjustIdleProcessor;
            commThread = new Thread(commandSendWork);
            if (threadCulture != null)
            {
                commThread.CurrentCulture = threadCulture;
                commThread.CurrentUICulture = threadCulture;
            }
            commThread.Name = "Adjustment Communication Thread";
            // Cleared before the start, since termAdjustment leaves it set and a set event would
            // end the new loop at once.
            threadStopRequireEvent.Reset();
            commThread.Start();
        }

        private void termAdjustment()
        {
            // Returns early when no thread exists. Otherwise it waits up to 3000 ms, then aborts,
            // and clears commThread so Ready can be called again.
            lock (threadStopRequireEvent)
            {
                if (commThread == null)
                    return;
                threadStopRequireEvent.Set();
                if (!commThread.Join(ThreadTerminateTimeout))
                    commThread.Abort();
                commThread = null;
            }
        }

        private void commandSendWork()
        {
            // Order matters: when both handles are signalled, WaitAny returns the lower index, so
            // a stop request wins over a pending operation.
            var stopEvents = new WaitHandle[] { threadStopRequireEvent, requireOperationEvent };
            TimerCallback timercallback = state => requireOperationEvent.Set();
            using (var timer = new Timer(timercallback))
            {
                // A due time of 0 sends the first keep-alive right after the start, then one every
                // keepAliveTime ms; the using block disposes the timer when the loop ends.
                timer.Change(0, keepAliveTime);
                int eventIdx;
                while ((eventIdx = WaitHandle.WaitAny(stopEvents)) != 0)
                {
                    if (!dispatchCommand())
                        break;
                }
            }
        }

        /// <summary>
        /// Any exception, whether from communication or from a processor, raises Error and returns
        /// false, which ends the thread's loop.
        /// </summary>
        private bool dispatchCommand()
        {
            var cont = true;
            try
            {
                var op = keepAliveOperation;
                lock (requestSync)
                {
                    if (requestAdjustOperation != null)
                    {
                        op = (Operation)requestAdjustOperation;
                        requestAdjustOperation = null;
                    }
                }
                // E.g. after RequestExecute, op is Execute and reqCode is "04"; otherwise the
                // keep-alive operation is used.
                var reqCode = getOperationResquestCode(op);
                var rs = requestAdjustment(reqCode);
                // The request code is kept and the result code is null, so Error handlers can tell
                // which request failed.
                if (rs == null)
                    throw new AdjustmentException("Communication error", reqCode, null);
                var resultCode = rs[OpRspResult];
                resultProcessor(reqCode, resultCode);
            }
            catch (Exception ex)
            {
                raiseError(ex);
                cont = false;
            }
            return cont;
        }

        /// <summary>
        /// Idle state: Success of a Plus switches to executing with Continue as keep-alive, while
        /// Success of Continue or Stop stays idle. Completion codes are ignored, and any other
        /// code, e.g. "07", throws and ends the loop.
        /// </summary>
        private void adjustIdleProcessor(string requestCode, string resultCode)
        {
            switch (resultCode)
            {
                case ResultCode.Success:
                    if (requestCode == RequestCode.Plus)
                    {
                        keepAliveOperation = Operation.Continue;
                        resultProcessor = adjustExecutingProcessor;
                    }
                    break;
                case ResultCode.FailedComplete:
                case ResultCode.SuccessedComplete:
                    break;
                default:
                    throw new AdjustmentException("Unexpected result code", requestCode, resultCode);
            }
        }

        /// <summary>
        /// Executing state: Success keeps polling. A completion code sets the keep-alive to Stop,
        /// returns to idle and raises ExecuteCompleted. E.g. Plus gives "00" and the state turns
        /// executing; Continue then gives "05", ExecuteCompleted("05") is raised, and the next tick
        /// sends Stop "07".
        /// </summary>
        private void adjustExecutingProcessor(string requestCode, string resultCode)
        {
            switch (resultCode)
            {
                case ResultCode.Success:
                    break;
                case ResultCode.FailedComplete:
                case ResultCode.SuccessedComplete:
                    keepAliveOperation = Operation.Stop;
                    resultProcessor = adjustIdleProcessor;
                    raiseExecuteCompleted(resultCode);
                    break;
                default:
                    throw new AdjustmentException("Unexpected result code", requestCode, resultCode);
            }
        }

        /// <summary>
        /// Undefined enum values return null.
        /// </summary>
        private string getOperationResquestCode(Operation operation)
        {
            string reqCode = null;
            switch (operation)
            {
                case Operation.Execute:
                    reqCode = RequestCode.Plus;
                    break;
                case Operation.Continue:
                    reqCode = RequestCode.Continue;
                    break;
                case Operation.Stop:
                    reqCode = RequestCode.Stop;
                    break;
            }
            return reqCode;
        }

        private TestOperationTuningService.RequestCode convertRequestCode(string requestCode)
        {
            var reqCode = TestOperationTuningService.RequestCode.Code_00;
            switch (requestCode)
            {
                case RequestCode.End:
                    reqCode = TestOperationTuningService.RequestCode.Code_00;
                    break;
                case RequestCode.Ready:
                    reqCode = TestOperationTuningService.RequestCode.Code_01;
                    break;
                case RequestCode.ServoOff:
                    reqCode = TestOperationTuningService.RequestCode.Code_02;
                    break;
                case RequestCode.ServoOn:
                    reqCode = TestOperationTuningService.RequestCode.Code_03;
                    break;
                case RequestCode.Plus:
                    reqCode = TestOperationTuningService.RequestCode.Code_04;
                    break;
                case RequestCode.Minus:
                    reqCode = TestOperationTuningService.RequestCode.Code_05;
                    break;
                case RequestCode.Continue:
                    reqCode = TestOperationTuningService.RequestCode.Code_06;
                    break;
                case RequestCode.Stop:
                    reqCode = TestOperationTuningService.RequestCode.Code_07;
                    break;
            }
            return reqCode;
        }

        /// <summary>
        /// Raised on the communication thread, not the thread that called Ready.
        /// </summary>
        private void raiseExecuteCompleted(string resultCode)
        {
            if (ExecuteCompleted != null)
            {
                var ev = new ExecuteCompletedEventArgs(resultCode);
                ExecuteCompleted(this, ev);
            }
        }

        /// <summary>
        /// Also raised on the communication thread.
        /// </summary>
        private void raiseError(Exception ex)
        {
            if (Error != null)
            {
                string reqCode = null, rspCode = null;
                var adjex = ex as AdjustmentException;
                if (adjex != null)
                {
                    reqCode = adjex.RequestCode;
                    rspCode = adjex.ResultCode;
                }
                var ev = new ErrorEventArgs(ex, reqCode, rspCode);
                Error(this, ev);
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Stops the thread before closing the wait handles it waits on.
        /// </summary>
        public void Dispose()
        {
            termAdjustment();
            threadStopRequireEvent.Close();
            requireOperationEvent.Close();
        }

        #endregion
    }
}
