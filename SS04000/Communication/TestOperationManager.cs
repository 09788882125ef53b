/*
 * Runs a test-operation session for one axis. Ready sends the ready request synchronously and, on
 * Success, starts a communication thread and a notification thread; End stops both and sends the
 * end request. The communication thread wakes on a keep-alive timer or a RequestOperation call,
 * sends one command per wake, and publishes servo state, internal status and operation responses
 * under dataSync. The notification thread drains that data and raises every public event on
 * itself. Errors pass through a manual-reset event that the communication thread waits on. A
 * shared stop event, set and later reset by termTestOperation, ends both threads.
 */
namespace CalvaVik.SetupSystem.SS04000.Communication
{
    using CalvaVik.SetupSystem.SS00050;
    using CalvaVik.SetupSystem.SS00051.Services;
    using CalvaVik.SetupSystem.SS00090;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Threading;

    /// <summary>
    /// Owns two worker threads and the wait handles they block on, so End or Dispose has to be
    /// called to stop them. Dispose terminates the threads before it closes the handles.
    /// </summary>
    public class TestOperationManager : IDisposable
    {
        /// <summary>
        /// Read-only record of one answer to a caller-requested operation: the Operation sent, plus
        /// the result code and internal status parsed from the reply. The communication thread
        /// queues these and the notifier delivers them in batches.
        /// </summary>
        public class ResponseData
        {
            public ResponseData(Operation requestOp, string resultCode, string internalStatus)
            {
                this.RequestOperation = requestOp;
                this.ResultCode = resultCode;
                this.InternalStatus = internalStatus;
            }

            public Operation RequestOperation { get; private set; }

            public string ResultCode { get; private set; }

            public string InternalStatus { get; private set; }
        }

        /// <summary>
        /// Raised once with the state seen when the notifier starts. After that it is raised only
        /// when the state differs from the last value raised.
        /// </summary>
        public class ServoStateChangedEventArgs : EventArgs
        {
            public ServoStateChangedEventArgs(bool servoState)
            {
                this.ServoState = servoState;
            }

            public bool ServoState { get; private set; }
        }

        /// <summary>
        /// At notifier start this is raised only for a non-empty status. Afterwards it is raised
        /// whenever the string differs from the previous one, and a change to null counts.
        /// </summary>
        public class InternalStatusChangedEventArgs : EventArgs
        {
            public InternalStatusChangedEventArgs(string status)
            {
                this.InternalStatus = status;
            }

            public string InternalStatus { get; private set; }
        }

        /// <summary>
        /// Holds every response queued since the previous notification, oldest first, so one event
        /// can carry several answers.
        /// </summary>
        public class ResponseOperationEventArgs : EventArgs
        {
            public ResponseOperationEventArgs(ResponseData[] rspData)
            {
                this.ResponseData = rspData;
            }

            public ResponseData[] ResponseData { get; private set; }
        }

        /// <summary>
        /// For an error result code, Exception is null. When the exchange threw, Exception is set,
        /// and ResultCode and InternalStatus stay null if no reply was parsed. A null reply counts
        /// as a throw and is reported as a Communication error exception.
        /// </summary>
        public class TestOperationErrorEventArgs : EventArgs
        {
            public TestOperationErrorEventArgs(string requestCode, string resultCode, string internalStatus, Exception ex)
            {
                this.RequestCode = requestCode;
                this.ResultCode = resultCode;
                this.InternalStatus = internalStatus;
                this.Exception = ex;
            }

            public string RequestCode { get; private set; }

            public string ResultCode { get; private set; }

            public string InternalStatus { get; private set; }

            public Exception Exception { get; private set; }
        }

        // Asynchronous Event handler Related...
        // internal variables for Asynchronous
        // wich provides responder delegate.

        #region internal variables, definitions

        // AutoReset Event is needs auto reset in access locations every time
        // so not use AutoReset, ManualReset event have to WaitOne in a loop.
        private ManualResetEvent threadStopRequireEvent = new ManualResetEvent(false);
        /// <summary>
        /// Auto-reset wake signal for the communication thread, set by RequestOperation and by the
        /// keep-alive timer. Several sets before one wait collapse into a single send.
        /// </summary>
        private AutoResetEvent requireTestOperationEvent = new AutoResetEvent(false);
        /// <summary>
        /// Auto-reset signal from the communication thread to the notifier after each non-error
        /// answer. Coalesced sets lose nothing because the responses pile up in operationResponses.
        /// </summary>
        private AutoResetEvent requireNotifyEvent = new AutoResetEvent(false);
        /// <summary>
        /// Manual-reset hand-off for errors. The communication thread sets it and then waits until
        /// the notifier resets it after raising Error.
        /// </summary>
        private ManualResetEvent errorResultEvent = new ManualResetEvent(false);

        private Thread commThread;
        private Thread notifyThread;

        private object dataSync = new object();
        private object requestSync = new object();

        // shared area for responder thread
        private CultureInfo threadCulture = null;
        /// <summary>
        /// Written by Ready before the threads start, then read by the communication thread each
        /// time it builds a request.
        /// </summary>
        private volatile byte axisNo;
        private volatile TestOperationTuningService.TestOperationTuningType operationType;
        /// <summary>
        /// Enqueue and drain both happen under dataSync; the code does not rely on the volatile
        /// modifier for the queue's contents.
        /// </summary>
        private volatile Queue<ResponseData> operationResponses = new Queue<ResponseData>();
        private volatile bool servoState;
        private volatile string internalStatus;

        // local worker thread shared member
        private TestOperationRequest currentTestOpInfo = null;
        // Request from notify thread
        private TestOperationRequest requestTestOpInfo = null;
        // Stop queued by postOperationResponse after an operation has ended
        private TestOperationRequest closingStop = null;
        /// <summary>
        /// Slot for the pending error. The communication thread writes it before setting
        /// errorResultEvent, and the notifier clears it after raising Error.
        /// </summary>
        private TestOperationErrorEventArgs operationErrorEventArgs = null;
        #endregion


        /// <summary>
        /// Wake period in milliseconds. It is used while no operation runs and as the cycle of the
        /// closing Stop.
        /// </summary>
        public const int DefaultTestOperationKeepAlive = 500;
        /// <summary>
        /// Join timeout per thread in milliseconds. Both threads are joined in parallel, so the
        /// wait before any Abort stays near 3000 ms rather than 6000 ms.
        /// </summary>
        private const int ThreadTerminateTimeout = 3000;
        /// <summary>
        /// Indexes into the array returned by ParseRecieveData; only the result and status entries
        /// are read here.
        /// </summary>
        private const int OpRspCmdCode = 0;
        private const int OpRspType = 1;
        private const int OpRspResult = 2;
        private const int OpRspStatus = 3;

        public event EventHandler<ServoStateChangedEventArgs> ServoStateChanged;
        public event EventHandler<InternalStatusChangedEventArgs> InternalStatusChanged;
        public event EventHandler<ResponseOperationEventArgs> OperationResponseReceived;
        public event EventHandler<TestOperationErrorEventArgs> Error;


        /// <summary>
        /// When threadCulture is non-null, it becomes both the culture and the UI culture of the
        /// two worker threads, so event handlers run under it. When it is null, the threads keep
        /// their defaults.
        /// </summary>
        public TestOperationManager(CultureInfo threadCulture)
        {
            // to inheriting threaded value.
            this.threadCulture = threadCulture;
        }

        #region property
        /// <summary>
        /// The locked read matches the writes the communication thread makes under dataSync. It
        /// reflects the last reply, which may be newer than the last ServoStateChanged.
        /// </summary>
        public bool ServoState
        {
            get
            {
                bool ret;
                lock (dataSync)
                    ret = this.servoState;

                return ret;
            }
        }

        public string InternalStatus
        {
            get
            {
                string ret;
                lock (dataSync)
                    ret = internalStatus;

                return ret;
            }
        }
        #endregion


        /// <summary>
        /// Maps each of the six Operation members to its request code. A value outside the enum
        /// yields null, which dispatchCommand treats as an operation that cannot start.
        /// </summary>
        public static string GetOperationRequestCode(Operation operation)
        {
            string requestCode = null;
            switch (operation)
            {
                case Operation.ServoOn:
                    requestCode = RequestCode.ServoOn;
                    break;
                case Operation.ServoOff:
                    requestCode = RequestCode.ServoOff;
                    break;
                case Operation.Plus:
                    requestCode = RequestCode.Plus;
                    break;
                case Operation.Minus:
                    requestCode = RequestCode.Minus;
                    break;
                case Operation.Continue:
                    requestCode = RequestCode.Continue;
                    break;
                case Operation.Stop:
                    requestCode = RequestCode.Stop;
                    break;
            }
            return requestCode;
        }

        /// <summary>
        /// Returns null when the exchange fails; otherwise it returns the drive's result code. The
        /// worker threads start only on Success, so any other answer leaves the manager idle.
        /// initialServoState decides whether the keep-alive sends ServoOn or ServoOff until a reply
        /// changes it.
        /// </summary>
        public string Ready(byte axisNo, TestOperationTuningService.TestOperationTuningType operationType, bool initialServoState)
        {
            // check termination for preventing multiply starting..
            termTestOperation();

            this.axisNo = axisNo;
            this.operationType = operationType;
            this.servoState = initialServoState;
            this.internalStatus = null;

            // request test operation....
            string[] recvData = requestTestOperation(RequestCode.Ready);
            if (recvData == null)
                return null;

            this.internalStatus = recvData[OpRspStatus];
            string resultCode = recvData[OpRspResult];

            // The timer's first tick fires at once after start, so the first keep-alive goes out
            // right after a successful Ready.
            if (resultCode == ResultCode.Success)
                initTestOperation();

            return resultCode;
        }

        /// <summary>
        /// Both threads are stopped before End is sent, so the end request never interleaves with a
        /// keep-alive or an operation send. internalStatus is updated here without any event,
        /// because the notifier is already stopped.
        /// </summary>
        public string End()
        {
            this.termTestOperation();
            string[] recvData = requestTestOperation(RequestCode.End);
            if (recvData == null)
                return null;

            this.internalStatus = recvData[OpRspStatus];
            return recvData[OpRspResult];
        }

        public void RequestOperation(Operation operation)
        {
            this.RequestOperation(operation, -1);
        }

        public void RequestOperation(Operation operation, int cycleTime)
        {
            this.RequestOperation(operation, cycleTime, null);
        }

        /// <summary>
        /// This only queues the request; the communication thread sends it on its next wake. A
        /// cycleTime of -1 sends once. Any other value resends on that period in milliseconds while
        /// the responder, if one is given, returns true. Example: (Plus, 200, r) sends Plus at
        /// once, then every 200 ms until r returns false or the drive answers with a completion or
        /// error code.
        /// </summary>
        public void RequestOperation(Operation operation, int cycleTime, TestOperationResponder responder)
        {
            Debug.WriteLine(string.Format("Start operation = {0}, cycleTime = {1}, has_responder = {2}", operation.ToString(), cycleTime.ToString(), responder != null ? "true" : "false"));

            lock (requestSync)
            {
                // A newer call overwrites a request the communication thread has not yet taken, so
                // of several quick calls only the latest is sent.
                this.requestTestOpInfo = new TestOperationRequest(operation, cycleTime, responder);
                requireTestOperationEvent.Set();
            }
        }

        /// <summary>
        /// Sets the stop event without resetting it. Both worker threads exit, and an error
        /// hand-off in progress returns false. The event stays set until the next
        /// termTestOperation, called from Ready, End or Dispose, resets it.
        /// </summary>
        public void StopRequest()
        {
            this.threadStopRequireEvent.Set();
        }

        /// <summary>
        /// The threads are stopped first because they wait on the handles closed below.
        /// </summary>
        public void Dispose()
        {
            termTestOperation();
            threadStopRequireEvent.Close();
            requireTestOperationEvent.Close();
            requireNotifyEvent.Close();
        }

        /// <summary>
        /// Fresh Thread objects are created each time, because a started Thread cannot be started
        /// again.
        /// </summary>
        private void initTestOperation()
        {
            this.commThread = new Thread(commandSendWork);
            this.notifyThread = new Thread(responseNotifierWork);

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
        /// Locking the event object serializes terminations, so two callers cannot join and null
        /// the same thread fields at once. With no threads running, the null checks skip the joins
        /// and the call only sets and resets the stop event.
        /// </summary>
        private void termTestOperation()
        {
            // because do stop the worker threads. 
            lock (threadStopRequireEvent)
            {
                try
                {
                    // Manual reset lets both threads see the stop on their next wait. A
                    // communication thread polling in waitNotifyError sees it too.
                    threadStopRequireEvent.Set();
                    using (ManualResetEvent commTermEvent = new ManualResetEvent(false))
                    using (ManualResetEvent notifyTermEvent = new ManualResetEvent(false))
                    using (ManualResetEvent termEvent = new ManualResetEvent(false))
                    {
                        // Each thread is joined on its own pool thread, so the two 3000 ms
                        // timeouts run at the same time. A thread still alive after its timeout is
                        // aborted.
                        ThreadPool.QueueUserWorkItem(state =>
                            {
                                if (commThread != null)
                                {
                                    if (!commThread.Join(ThreadTerminateTimeout))
                                        commThread.Abort();

                                    commThread = null;
                                }

                                commTermEvent.Set();
                            });

                        ThreadPool.QueueUserWorkItem(state =>
                            {
                                if (notifyThread != null)
                                {
                                    if (!notifyThread.Join(ThreadTerminateTimeout))
                                        notifyThread.Abort();

                                    notifyThread = null;
                                }

                                notifyTermEvent.Set();
                            });

                        ThreadPool.QueueUserWorkItem(state =>
                            {
                                // Merges the two per-thread signals into one handle for the
                                // caller. The using blocks dispose the events only after termEvent
                                // is set and the caller's wait returns.
                                WaitHandle.WaitAll(new ManualResetEvent[] { commTermEvent, notifyTermEvent });
                                termEvent.Set();
                            });

                        termEvent.WaitOne();
                    }
                }
                finally
                {
                    // Resetting in finally means the threads started by the next Ready do not exit
                    // at once, even if termination threw.
                    this.threadStopRequireEvent.Reset();
                }
            }
        }

        /// <summary>
        /// Sends one command per wake until the stop event is set or dispatchCommand returns false.
        /// It never resets the stop event itself.
        /// </summary>
        private void commandSendWork()
        {
            WaitHandle[] waits =
            {
                this.threadStopRequireEvent,
                this.requireTestOperationEvent,
            };

            // The timer signals the same wake event as RequestOperation, so dispatchCommand
            // handles ticks and caller requests alike.
            TimerCallback callback = (state) =>
            {
                this.requireTestOperationEvent.Set();
            };
            using (Timer awakeTimer = new Timer(callback))
            {
                // A due time of 0 makes the first send happen right after the thread starts. After
                // that it sends every 500 ms until the period changes.
                awakeTimer.Change(0, DefaultTestOperationKeepAlive);

                while (true)
                {
                    // WaitAny returns the lowest signaled index, so a stop wins over a pending
                    // wake when both are set.
                    int ind = WaitHandle.WaitAny(waits);
                    if (ind == 0)
                        break;

                    int? changedPeriod;
                    bool ret = this.dispatchCommand(out changedPeriod);
                    // false comes from an exception or from a stop during the error hand-off. The
                    // thread then ends, while the notifier keeps running until the stop event is
                    // set.
                    if (!ret)
                        break;

                    if (changedPeriod.HasValue)
                    {
                        Debug.WriteLine(string.Format("awakeTimer.Change changedPeriod = {0}", changedPeriod.Value.ToString()));
                        // Setting both due time and period to the new value delays the next send
                        // by one full cycle. A CycleTime of -1 means Timeout.Infinite, so
                        // single-shot operations get no periodic wake until something changes the
                        // period again. A tick of the old period taken during the send is
                        // dropped, unless a request is waiting.
                        awakeTimer.Change(changedPeriod.Value, changedPeriod.Value);
                        // requestSync makes this check and reset atomic with RequestOperation, so
                        // the reset cannot swallow a request that has just arrived.
                        lock (requestSync)
                            if (this.requestTestOpInfo == null)
                                this.requireTestOperationEvent.Reset();
                    }
                }
            }
        }

        /// <summary>
        /// Runs one exchange and decides what the next wake sends. changedPeriod is set only when
        /// the current operation object changes: it becomes the new cycle time, or 500 ms when no
        /// operation remains. The return is false when the loop must end.
        /// </summary>
        private bool dispatchCommand(out int? changedPeriod)
        {
            changedPeriod = null;

            bool ret = true;

            string requestCode = null;
            string resultCode = null;
            string status = null;

            try
            {
                // Compared by reference at the end to tell whether this exchange swapped or
                // finished the operation. A new request with the same content still counts as a
                // change.
                TestOperationRequest oldOpInfo = this.currentTestOpInfo;

                // get local copy and get and clear the request info.
                TestOperationRequest localRequestOpInfo;
                // Take-and-clear under requestSync pairs with RequestOperation, so each request is
                // consumed once.
                lock (requestSync)
                {
                    localRequestOpInfo = this.requestTestOpInfo;
                    this.requestTestOpInfo = null;
                }

                // With no new request, the current operation, if any, is sent again.
                if (localRequestOpInfo != null)
                    currentTestOpInfo = localRequestOpInfo;

                // copy current operation info to local....
                if (this.currentTestOpInfo == null)
                {
                    // With nothing to run, the servo command matching the last known state is sent
                    // as a keep-alive. Its answer is not queued as a response.
                    requestCode = this.servoState ? RequestCode.ServoOn : RequestCode.ServoOff;
                }
                else
                {
                    // convert enum to test opration request code string
                    requestCode = this.convertRequestType(this.currentTestOpInfo.Operation);
                    // Only an Operation value outside the enum gets here. The operation is dropped
                    // and the timer returns to the 500 ms keep-alive.
                    if (requestCode == null)
                    {
                        // cannot start operation
                        // operation error...
                        this.currentTestOpInfo = null;
                        changedPeriod = DefaultTestOperationKeepAlive;
                        requestCode = this.servoState ? RequestCode.ServoOn : RequestCode.ServoOff;
                    }
                }
                Debug.WriteLine(string.Format("requestTestOperation requestCode = {0}", requestCode));

                string[] recvData = this.requestTestOperation(requestCode);

                // A failed exchange becomes an exception so the catch below reports it and ends
                // the thread.
                if (recvData == null)
                    throw new Exception("Communication error");

                resultCode = recvData[OpRspResult];
                status = recvData[OpRspStatus];
                // Example: ServoOn answered Success gives true. Any request answered Alarm or
                // CantServoOn gives false. Every other answer keeps the previous state.
                bool nextServoState = this.getNextServoState(requestCode, resultCode);

                ResponseData operationResponse = null;
                // The Stop that postOperationResponse queues is this class's own traffic, like the
                // servo keep-alive, so its answers are not reported as a caller's Stop.
                if (this.currentTestOpInfo != null && this.currentTestOpInfo != this.closingStop)
                {
                    // The response is queued even for an error result. The error branch does not
                    // signal the notifier, so that entry is delivered with the next non-error
                    // answer.
                    operationResponse = new ResponseData(this.currentTestOpInfo.Operation, resultCode, status);
                }

                // State and response are published together under dataSync, so the notifier's
                // snapshot never sees one without the other.
                lock (dataSync)
                {
                    this.servoState = nextServoState;
                    this.internalStatus = status;
                    if (operationResponse != null)
                        this.operationResponses.Enqueue(operationResponse);
                }

                bool isErr = this.isErrorResult(resultCode);
                if (isErr)
                {
                    // do stop current operation to prevent multiply occurrance.
                    this.currentTestOpInfo = null;
                    // The operation is cleared first so the next wake falls back to the
                    // keep-alive. The Stop's own reply is not examined.
                    this.requestTestOperation(RequestCode.Stop);

                    // Blocks until the notifier has raised Error or a stop is requested; false
                    // ends the loop.
                    ret = this.waitNotifyError(new TestOperationErrorEventArgs(requestCode, resultCode, status, null));
                }
                else
                {
                    // Check the posting operation needs repeating and posting complete notify event
                    if (this.currentTestOpInfo != null)
                    {
                        // A CycleTime of -1 marks a single shot. The responder is still called for
                        // it because &= always evaluates its right side, but only a cycle other
                        // than -1 can keep posting. Example: CycleTime 100 with a responder
                        // returning false on its third call sends three commands.
                        bool needKeepPosting = this.currentTestOpInfo.CycleTime != -1;
                        if (this.currentTestOpInfo.Responder != null)
                        {
                            needKeepPosting &= this.currentTestOpInfo.Responder(resultCode);
                        }

                        if (needKeepPosting == false)
                        {
                            this.currentTestOpInfo = null;
                        }
                    }

                    // Signalled before postOperationResponse, which changes only
                    // currentTestOpInfo, so the notifier can publish this answer already.
                    this.requireNotifyEvent.Set();

                    postOperationResponse(requestCode, resultCode);
                }

                // Example: a repeating Plus with CycleTime 200 that ends gives changedPeriod 500.
                // A new request object with CycleTime 50 gives 50.
                if (this.currentTestOpInfo != oldOpInfo)
                {
                    changedPeriod = this.currentTestOpInfo == null ? DefaultTestOperationKeepAlive : this.currentTestOpInfo.CycleTime;
                }
            }
            catch (Exception ex)
            {
                // The hand-off result is ignored because the loop ends after an exception either
                // way.
                this.waitNotifyError(new TestOperationErrorEventArgs(requestCode, resultCode, status, ex));
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Only the six listed success-family codes are non-errors. Any other code, including an
        /// unknown one or null, is an error.
        /// </summary>
        private bool isErrorResult(string resultCode)
        {
            switch (resultCode)
            {
                case ResultCode.Success:
                case ResultCode.NotExecuted:
                case ResultCode.Executing:
                case ResultCode.FailedComplete:
                case ResultCode.SuccessedComplete:
                case ResultCode.PositioningComplete:
                    // Success family
                    return false;
                case ResultCode.Alarm:
                case ResultCode.CantServoOn:
                case ResultCode.MotorNotSupported:
                case ResultCode.NotReady:
                case ResultCode.NotSupported:
                case ResultCode.OverTravel:
                default:
                    return true;
            }
        }

        /// <summary>
        /// Starts from the current servoState, so only the listed result codes change it.
        /// </summary>
        private bool getNextServoState(string requestCode, string resultCode)
        {
            bool nextServoState = this.servoState;

            switch (resultCode)
            {
                case ResultCode.Success:
                    {
                        if (requestCode == RequestCode.ServoOn)
                        {
                            nextServoState = true;
                        }
                        else if (requestCode == RequestCode.ServoOff)
                        {
                            nextServoState = false;
                        }
                    }
                    break;
                case ResultCode.Alarm:
                case ResultCode.CantServoOn:
                    nextServoState = false;
                    break;
                default:
                    break;
            }

            return nextServoState;
        }

        /// <summary>
        /// Runs after every non-error answer, the keep-alive and the closing Stop included. Any
        /// Success or PositioningComplete that leaves no current operation therefore installs a
        /// fresh closing Stop. closingStop keeps that instance so dispatchCommand can leave its
        /// answers out of OperationResponseReceived.
        /// </summary>
        private void postOperationResponse(string requestCode, string resultCode)
        {
            // After Success or PositioningComplete of an operation that has ended (a single shot, or
            // a repeating one whose responder stopped it), a Stop is sent every 500 ms until the
            // drive answers Success. A repeating operation still going on (Continue while the
            // drive answers 00) keeps running. Completion and error codes drop the operation.
            switch (resultCode)
            {
                case ResultCode.Success:
                case ResultCode.PositioningComplete:
                    if (this.currentTestOpInfo == null)
                    {
                        // A new object each time, so the reference comparison in dispatchCommand
                        // sees a change and sets the timer to 500 ms. Its responder keeps posting
                        // while the answer is not Success.
                        this.currentTestOpInfo = this.closingStop = new TestOperationRequest(Operation.Stop, DefaultTestOperationKeepAlive,
                            delegate(string stopResult)
                            {
                                return stopResult != ResultCode.Success;
                            });
                    }
                    break;
                // These codes clear the operation, so the next wake sends the servo keep-alive.
                case ResultCode.FailedComplete:
                case ResultCode.SuccessedComplete:
                case ResultCode.Alarm:
                case ResultCode.NotReady:
                case ResultCode.CantServoOn:
                case ResultCode.OverTravel:
                case ResultCode.MotorNotSupported:
                    {
                        this.currentTestOpInfo = null;
                    }
                    break;
                default:
                    break;
            }
        }

        private string convertRequestType(Operation operation)
        {
            return GetOperationRequestCode(operation);
        }

        /// <summary>
        /// Returns true once the notifier has raised Error and reset the event, or false as soon as
        /// the stop event is seen. It checks both about every millisecond. The event is reset only
        /// after an Error handler has run, so with no handler it returns only on a stop.
        /// </summary>
        private bool waitNotifyError(TestOperationErrorEventArgs errorArgs)
        {
            this.operationErrorEventArgs = errorArgs;
            this.errorResultEvent.Set();

            bool resume = true;

            while (true)
            {
                bool raiseAborted = this.threadStopRequireEvent.WaitOne(1, false);
                if (raiseAborted)
                {
                    resume = false;
                    break;
                }

                bool raised = this.errorResultEvent.WaitOne(0, false);
                if (raised == false)
                    break;
            }

            return resume;
        }

        /// <summary>
        /// Every public event is raised on this thread. It first announces the current servo state
        /// unconditionally, and the internal status if that is non-empty. On each notify signal it
        /// then compares a locked snapshot with the last values it raised.
        /// </summary>
        private void responseNotifierWork()
        {
            WaitHandle[] waits =
            {
                this.threadStopRequireEvent,
                this.requireNotifyEvent,
                this.errorResultEvent,
            };

            // Initial Raise ServoStateChanged Event
            bool oldServoState;
            string oldInternalStatus;

            lock (dataSync)
            {
                oldServoState = this.servoState;
                oldInternalStatus = this.internalStatus;
            }

            if (this.ServoStateChanged != null)
                this.ServoStateChanged(this, new ServoStateChangedEventArgs(oldServoState));

            if (this.InternalStatusChanged != null && string.IsNullOrEmpty(oldInternalStatus) == false)
                this.InternalStatusChanged(this, new InternalStatusChangedEventArgs(oldInternalStatus));

            while (true)
            {
                // stop sits at index 0, so it wins when several handles are set.
                int ind = WaitHandle.WaitAny(waits);
                if (waits[ind] == this.threadStopRequireEvent)
                    return;
                else if (waits[ind] == this.requireNotifyEvent)
                {
                    bool newServoState;
                    string newInternalStatus;
                    ResponseData[] rspData;

                    lock (dataSync)
                    {
                        newServoState = this.servoState;
                        newInternalStatus = this.internalStatus;
                        // Draining inside the lock hands over every response queued since the last
                        // wake, in order. The communication thread can keep enqueuing right after.
                        rspData = this.operationResponses.ToArray();
                        this.operationResponses.Clear();
                    }

                    // Handlers run without holding dataSync, so a slow handler does not block the
                    // communication thread's locked updates.
                    if (oldServoState != newServoState && this.ServoStateChanged != null)
                        this.ServoStateChanged(this, new ServoStateChangedEventArgs(newServoState));

                    if (oldInternalStatus != newInternalStatus && this.InternalStatusChanged != null)
                        this.InternalStatusChanged(this, new InternalStatusChangedEventArgs(newInternalStatus));

                    if (rspData.Length > 0 && this.OperationResponseReceived != null)
                        this.OperationResponseReceived(this, new ResponseOperationEventArgs(rspData));

                    oldServoState = newServoState;
                    oldInternalStatus = newInternalStatus;
                }
                else if (waits[ind] == this.errorResultEvent)
                {
                    // The event is reset only after a handler has run with stored arguments, and
                    // that reset is what releases waitNotifyError.
                    if (this.Error != null)
                    {
                        if (this.operationErrorEventArgs != null)
                        {
                            this.Error(this, operationErrorEventArgs);
                            this.operationErrorEventArgs = null;

                            this.errorResultEvent.Reset();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Request codes sent to the drive. They are compared only with other request codes, so
        /// equal strings in ResultCode do not clash.
        /// </summary>
        public static class RequestCode
        {
            public const string Ready = "01";
            public const string End = "00";
            public const string ServoOn = "03";
            public const string ServoOff = "02";
            public const string Plus = "04";
            public const string Minus = "05";
            public const string Continue = "06";
            public const string Stop = "07";
        }

        /// <summary>
        /// Codes read from the reply's result field. isErrorResult splits them into the success
        /// family and errors.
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
        /// Builds, sends and parses one request. It returns the parsed fields, or null when the
        /// code has no mapping or the exchange did not succeed. Callers index the result with the
        /// OpRsp constants.
        /// </summary>
        private string[] requestTestOperation(string requestCode)
        {
            RequestProcess request = this.makeTestOperationRequest(requestCode);
            if (request == null)
                return null;

            AxisUtils.LoggedCommandRequest(request);

            if (request.Result != CommunicationResult.Success)
                return null;

            // Only the first received service string is parsed.
            return TestOperationTuningService.ParseRecieveData(request.RecvService[0]);
        }

        /// <summary>
        /// Combines the operation type stored by Ready with the service request code. The local
        /// copy reads the volatile field once.
        /// </summary>
        private RequestProcess makeTestOperationRequest(string requestCode)
        {
            TestOperationTuningService.TestOperationTuningType opType = this.operationType;

            TestOperationTuningService.RequestCode rqCode = TestOperationTuningService.RequestCode.Code_00;
            switch (requestCode)
            {
                case RequestCode.Ready:
                    rqCode = TestOperationTuningService.RequestCode.Code_01;
                    break;
                case RequestCode.End:
                    rqCode = TestOperationTuningService.RequestCode.Code_00;
                    break;
                case RequestCode.ServoOn:
                    rqCode = TestOperationTuningService.RequestCode.Code_03;
                    break;
                case RequestCode.ServoOff:
                    rqCode = TestOperationTuningService.RequestCode.Code_02;
                    break;
                case RequestCode.Plus:
                    rqCode = TestOperationTuningService.RequestCode.Code_04;
                    break;
                case RequestCode.Minus:
                    rqCode = TestOperationTuningService.RequestCode.Code_05;
                    break;
                case RequestCode.Continue:
                    rqCode = TestOperationTuningService.RequestCode.Code_06;
                    break;
                case RequestCode.Stop:
                    rqCode = TestOperationTuningService.RequestCode.Code_07;
                    break;
                // An unmapped code yields no request, which requestTestOperation reports as null.
                default:
                    return null;
            }

            string request = TestOperationTuningService.CreateSendServiceString(opType, rqCode);
            // Each request targets the stored axis at Priority level and carries one send string.
            return new RequestProcess(this.axisNo, PriorityLevel.Priority) { SendService = { request } };
        }

        /// <summary>
        /// Called on the communication thread with the result code after each non-error answer to a
        /// caller's operation; returning false stops the repetition. Because it runs on that
        /// thread, a slow responder delays the next send.
        /// </summary>
        public delegate bool TestOperationResponder(string resultCode);

        public enum Operation
        {
            ServoOff,
            ServoOn,
            Plus,
            Minus,
            Continue,
            Stop,
        }

        /// <summary>
        /// Once taken from requestTestOpInfo, only the communication thread uses it. The shorter
        /// constructors default to CycleTime -1, meaning send once, and no responder.
        /// </summary>
        private class TestOperationRequest
        {
            public Operation Operation;
            public int CycleTime;
            public TestOperationResponder Responder;

            public TestOperationRequest(Operation operation)
                : this(operation, -1, null)
            {
            }

            public TestOperationRequest(Operation operation, int cycleTime)
                : this(operation, cycleTime, null)
            {
            }

            public TestOperationRequest(Operation operation, int cycleTime, TestOperationResponder responder)
            {
                this.Operation = operation;
                this.CycleTime = cycleTime;
                this.Responder = responder;
            }
        }
    }
}
