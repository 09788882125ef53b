/*
 * Drives the holding brake of one servo axis through a worker thread that sends brake-control
 * test-operation requests. Ready starts the thread, which sends a Ready request and reports back
 * through a ReadyParameter while the caller waits up to one second; on success the thread stays
 * alive. From then on Free and Lock only store the wanted state under a lock and set brakeRequest,
 * and a timer also sets it every ControlIntervalTime ms, so the thread keeps resending the current
 * Free or Lock request. End or Dispose sets endRequest; the thread sends End and exits, and the
 * caller joins it, aborting it if it is late. A failed periodic request stops the loop, sends End
 * and raises Failure on the worker thread.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading;

using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;


namespace CalvaVik.SetupSystem.SS04000.Communication
{
    /// <summary>
    /// 保持ブレーキの制御を行います。
    /// </summary>
    public sealed class HoldingBrakeController : IDisposable
    {
        /// <summary>
        /// 保持ブレーキ制御モードを示します。(リクエストコード)
        /// </summary>
        public class RequestCode : IEquatable<RequestCode>
        {
            /// <summary>
            /// 保持ブレーキ制御モードを解除を要求します。
            /// </summary>
            public static readonly RequestCode End = new RequestCode(0);

            /// <summary>
            /// 保持ブレーキ制御モードを開始を要求します。
            /// </summary>
            public static readonly RequestCode Ready = new RequestCode(1);

            /// <summary>
            /// 保持ブレーキの強制開放を要求します。
            /// </summary>
            public static readonly RequestCode Free = new RequestCode(4);

            /// <summary>
            /// 保持ブレーキの強制閉鎖を要求します。
            /// </summary>
            public static readonly RequestCode Lock = new RequestCode(7);

            /// <summary>
            /// 指定した値からリクエストコードの新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="value">リクエストコードのバイト値.</param>
            public RequestCode(byte value) { Value = value; }

            /// <summary>
            /// リクエストコードのバイト値を取得します。
            /// </summary>
            public byte Value { get; private set; }

            /// <summary>
            /// 現在のインスタンスのハッシュコードを返します。
            /// </summary>
            /// <returns>現在のインスタンスのハッシュコード.</returns>
            public override int GetHashCode() { return Value.GetHashCode(); }

            /// <summary>
            /// オブジェクトがこのインスタンスと等しいかどうかを示す値を返します。
            /// </summary>
            /// <param name="obj">比較するオブジェクト.</param>
            /// <returns>等しい場合は true、それ以外の場合は false.</returns>
            public override bool Equals(object obj) { return Equals(obj as RequestCode); }

            /// <summary>
            /// 指定したリクエストコードが現在のオブジェクトに等しいかどうかを判断します。
            /// </summary>
            /// <param name="other">このオブジェクトと比較するオブジェクト.</param>
            /// <returns>指定したオブジェクトが、このオブジェクトと等しい場合は true.</returns>
            public bool Equals(RequestCode other) { return (this == other); }

            /// <summary>
            /// 2 つのリクエストコードの等価性を判断します。
            /// </summary>
            /// <param name="a">1 つ目のリクエストコード.</param>
            /// <param name="b">2 つ目のリクエストコード.</param>
            /// <returns>2 つのリクエストコードのバイト値が等しい場合は true.</returns>
            public static bool operator ==(RequestCode a, RequestCode b)
            {
                // Reference equality first covers two nulls and the same instance, so the null
                // check below only sees one-sided nulls.
                if (ReferenceEquals(a, b)) return true;
                if (ReferenceEquals(a,null) || ReferenceEquals(b,null)) return false;
                // Codes are compared by byte value, so a code built with new RequestCode(4) equals
                // Free.
                return a.Value == b.Value;
            }

            /// <summary>
            /// 2 つのリクエストコードが等しくないかどうかを決定します。
            /// </summary>
            /// <param name="a">1 つ目のリクエストコード.</param>
            /// <param name="b">2 つ目のリクエストコード.</param>
            /// <returns>2 つのリクエストコードのバイト値が等しくない場合は true.</returns>
            public static bool operator !=(RequestCode a, RequestCode b) { return !(a == b); }
        }

        /// <summary>
        /// 保持ブレーキ制御メッセージを送信したときの結果を示します。(リザルトコード)
        /// </summary>
        public class ResultCode : IEquatable<ResultCode>
        {
            /// <summary>
            /// 指定したステータスコードからリザルトコードの新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="code">ステータスのコード値.</param>
            public static ResultCode FromCode(string code)
            {
                // A status of "00" returns the shared Success instance; any other string,
                // including null, gets a new instance, which still compares equal to the named
                // codes by value.
                if (code == Success.Value) { return Success; }
                return new ResultCode(code);
            }

            /// <summary>
            /// 指定した値からリザルトコードの新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="value">リザルトコードの文字列値.</param>
            public ResultCode(string value) { Value = value; }

            /// <summary>
            /// 処理が終了したことを表します。
            /// </summary>
            public static readonly ResultCode Success = new ResultCode("00");

            /// <summary>
            /// 管理モードが開始されていないことを表します。
            /// </summary>
            public static readonly ResultCode NotReady = new ResultCode("01");

            /// <summary>
            /// 指定された機能をサポートしていないかモードに対応していないことを表します。
            /// </summary>
            public static readonly ResultCode NotSupported = new ResultCode("02");

            /// <summary>
            /// 処理が正常に完了したことを表します。
            /// </summary>
            public static readonly ResultCode SuccessedComplete = new ResultCode("05");

            /// <summary>
            /// 処理が何らかの異常で中断して完了したことを表します。
            /// </summary>
            public static readonly ResultCode FailedComplete = new ResultCode("06");

            /// <summary>
            /// サーボドライブ内でアラームが発生したことを表します。
            /// </summary>
            public static readonly ResultCode Alarm = new ResultCode("07");

            /// <summary>
            /// サーボがON状態のまま試運転された場合などサーボドライブがブレーキ動作を行えない状態であることを表します。
            /// </summary>
            public static readonly ResultCode CantServoOn = new ResultCode("08");

            /// <summary>
            /// オーバートラベル(リミット)が入力されたことで中断して完了したことを表します。
            /// </summary>
            public static readonly ResultCode OverTravel = new ResultCode("09");

            /// <summary>
            /// リザルトコードのステータス値を取得します。
            /// </summary>
            public string Value { get; private set; }

            /// <summary>
            /// 現在のインスタンスのハッシュコードを返します。
            /// </summary>
            /// <returns>現在のインスタンスのハッシュコード.</returns>
            public override int GetHashCode() { return Value == null ? 0 : Value.GetHashCode(); }

            /// <summary>
            /// オブジェクトがこのインスタンスと等しいかどうかを示す値を返します。
            /// </summary>
            /// <param name="obj">比較するオブジェクト.</param>
            /// <returns>等しい場合は true、それ以外の場合は false.</returns>
            public override bool Equals(object obj) { return Equals(obj as ResultCode); }

            /// <summary>
            /// 指定したリザルトコードが現在のオブジェクトに等しいかどうかを示す値を返します。
            /// </summary>
            /// <param name="other">このオブジェクトと比較するオブジェクト.</param>
            /// <returns>指定したオブジェクトが、このオブジェクトと等しい場合は true.</returns>
            public bool Equals(ResultCode other) { return this == other; }

            /// <summary>
            /// 2 つのリザルトコードが等しいかどうかを示す値を返します。
            /// </summary>
            /// <param name="a">1 つ目のリザルトコード.</param>
            /// <param name="b">2 つ目のリザルトコード.</param>
            /// <returns>2 つのリザルトコードのステータス値が等しい場合は true.</returns>
            public static bool operator ==(ResultCode a, ResultCode b)
            {
                // Two nulls compare equal here; Equals(object) passes null for a non-ResultCode
                // argument and so returns false.
                if (ReferenceEquals(a, b)) return true;
                if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
                // Ordinal string comparison: "05" and "5" are different codes.
                return a.Value == b.Value;
            }

            /// <summary>
            /// 2 つのリザルトコードが等しくないかどうかを示す値を返します。
            /// </summary>
            /// <param name="a">1 つ目のリザルトコード.</param>
            /// <param name="b">2 つ目のリザルトコード.</param>
            /// <returns>2 つのリザルトコードのステータス値が等しくない場合は true.</returns>
            public static bool operator !=(ResultCode a, ResultCode b) { return !(a == b); }
        }

        /// <summary>
        /// 保持ブレーキ制御メッセージの送受信結果を表すデータクラスです。
        /// </summary>
        public class ResponseData
        {
            /// <summary>
            /// 指定したリクエストコード、リザルトコード、ステータスコードの値から保持ブレーキ制御レスポンスの新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="request">保持ブレーキ制御モードを示すリクエストコード.</param>
            /// <param name="result">保持ブレーキ制御メッセージを送信したときの結果を示すリザルトコード.</param>
            /// <param name="status">サーボドライブの状態を示すステータスのコード値.</param>
            public ResponseData(RequestCode request, ResultCode result, string status)
            {
                Request = request;
                Result = result;
                // Status is kept as the raw status field of the reply and is not interpreted.
                Status = status;
            }

            /// <summary>
            /// 保持ブレーキ制御モードを示すリクエストコードを取得します。
            /// </summary>
            public RequestCode Request { get; private set; }

            /// <summary>
            /// 保持ブレーキ制御メッセージを送信したときの結果を示すリザルトコードを取得します。
            /// </summary>
            public ResultCode Result { get; private set; }

            /// <summary>
            /// サーボドライブの状態を示すステータスのコード値を取得します。
            /// </summary>
            public string Status { get; private set; }

            /// <summary>
            /// 処理が正常に完了したかどうかを示す値を取得します。
            /// </summary>
            public bool IsSuccessResult { get { return (Result == ResultCode.Success); } }
        }

        /// <summary>
        /// 制御中にエラーが発生したことを通知するイベントのデータを提供します。
        /// </summary>
        public class FailureEventArgs : EventArgs
        {
            /// <summary>
            /// 指定した例外と応答データから <see cref="FailureEventArgs"/> クラスのインスタンスを初期化します。
            /// </summary>
            /// <param name="ex">発生した例外.</param>
            /// <param name="rsp">指定したレスポンスデータ.</param>
            public FailureEventArgs(Exception ex, ResponseData rsp)
            {
                Exception = ex;
                // Exception is null when the drive rejected a request, and Response is null when
                // an exception ended the loop.
                Response = rsp;
            }

            /// <summary>
            /// 制御中に発生した例外を取得します。
            /// </summary>
            public Exception Exception { get; private set; }

            /// <summary>
            /// 制御中に受信したデータを格納した <see cref="ResponseData"/> を取得します。
            /// </summary>
            public ResponseData Response { get; private set; }
        }


        /// <summary>
        /// Hands the axis to the worker thread and carries the Ready result back; the caller reads
        /// Response and Success only after Completed is signalled.
        /// </summary>
        private sealed class ReadyParameter : IDisposable
        {
            /// <summary>
            /// 通信処理完了を通知するイベント。
            /// </summary>
            public ManualResetEvent Completed { get; private set; }

            public ReadyParameter(byte axisNum)
            {
                // Starts unsignalled; the worker sets it once, whether the Ready request succeeded
                // or failed.
                Completed = new ManualResetEvent(false);
                AxisNumber = axisNum;
            }

            public byte AxisNumber { get; private set; }

            public ResponseData Response { get; set; }

            /// <summary>
            /// True only when a Ready response arrived and its result was Success.
            /// </summary>
            public bool Success { get; set; }

            public void Dispose()
            {
                // Called when initTestOperation leaves its using block.
                Completed.Close();
            }
        }


        /// <summary>制御モード開始のタイムアウト</summary>
        private const int OperateReadyTimeout = 1000;

        /// <summary>制御モード解除のタイムアウト</summary>
        private const int OperateEndTimeout  = 1000;

        /// <summary>デフォルトの通信間隔</summary>
        private const int DefaultControlIntervalTime = 500;

        /// <summary>スレッド終了のタイムアウト</summary>
        private const int ThreadAbortTimeout = 500;

        /// <summary>テスト運転機能コード</summary>
        private static readonly string TestOperationCode;
        /// <summary>保持ブレーキ制御実行の機能コード</summary>
        private static readonly string TestOperationFunc;

        /// <summary>制御処理を行うスレッド</summary>
        private Thread commThread;

        /// <summary>スレッドのカルチャー</summary>
        private CultureInfo threadCulture;

        /// <summary>制御モード終了のイベント</summary>
        private ManualResetEvent endRequest = new ManualResetEvent(false);

        /// <summary>ブレーキ操作要求のイベント</summary>
        private ManualResetEvent brakeRequest = new ManualResetEvent(false);

        /// <summary>ブレーキ操作要求のロック</summary>
        private object brakeRequesteSync = new object();

        /// <summary>ブレーキ開放要求</summary>
        private volatile bool brakeRequesteFree = false;

        /// <summary>通信時間間隔(ms)</summary>
        private int ctrlIntervalTime;

        /// <summary>制御中にエラーが発生したことを通知するイベント。</summary>
        public event EventHandler<FailureEventArgs> Failure;

        /// <summary>
        /// 新しいインスタンスを初期化する.
        /// </summary>
        public HoldingBrakeController(CultureInfo threadCulture)
        {
            // A null culture leaves the worker thread on the default culture.
            this.threadCulture = threadCulture;
            // Goes through the setter, so the default of 500 ms passes the same range check as
            // user values.
            ControlIntervalTime = DefaultControlIntervalTime;
        }

        /// <summary>
        /// 保持ブレーキ制御状態を送信する時間間隔(ms)を取得または設定します。
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">0 以下の値が指定された.</exception>
        public int ControlIntervalTime
        {
            get { return ctrlIntervalTime; }
            set
            {
                // Zero and negative values are rejected because the value becomes the period of
                // the timer that paces resends.
                if (value <= 0) throw new ArgumentOutOfRangeException();
                // Read only when the worker starts its loop, so a change made after Ready does not
                // affect a running thread.
                ctrlIntervalTime = value;
            }
        }

        /// <summary>
        /// 指定した軸の保持ブレーキを制御する準備が整ったかどうかを確認し
        /// サーボドライブを保持ブレーキの制御が可能な状態にします。
        /// </summary>
        /// <param name="axisNo">通信対象軸</param>
        /// <returns>通信処理の応答。
        /// 指定したタイムアウト時間内に通信処理が完了しなかった場合は null</returns>
        [SuppressMessage("Microsoft.Design", "CA1031", Justification = "例外は関知しない。")]
        public ResponseData Ready(byte axisNo)
        {
            // Dispose sets endRequest to null, which is the marker for a disposed instance in
            // every public method.
            if (endRequest == null) throw new ObjectDisposedException("HoldingBrakeController");
            // Returns null on timeout, or the drive's reply; a non-success reply also means no
            // worker thread is left running.
            return initTestOperation(axisNo);
        }

        /// <summary>
        /// サーボドライブに保持ブレーキ強制開放要求を送信します。
        /// 通信は非同期で行われます。
        /// </summary>
        /// <exception cref="ObjectDisposedException">Disposeされている.</exception>
        public void Free()
        {
            if (endRequest == null) throw new ObjectDisposedException("HoldingBrakeController");
            // Only records the request; if Ready has not succeeded there is no thread to act on
            // it, and a later Ready clears it.
            requestBrakeControl(true);
        }

        /// <summary>
        /// サーボドライブに保持ブレーキ強制閉鎖要求を送信します。
        /// 通信は非同期で行われます。
        /// </summary>
        /// <exception cref="ObjectDisposedException">Disposeされている.</exception>
        public void Lock()
        {
            if (endRequest == null) throw new ObjectDisposedException("HoldingBrakeController");
            requestBrakeControl(false);
        }

        /// <summary>
        /// サーボドライブに保持ブレーキの制御モード解除を要求し
        /// 解除の完了を待ちます。
        /// </summary>
        /// <exception cref="ObjectDisposedException">このインスタンスはDisposeされています。</exception>
        public void End()
        {
            if (endRequest == null) throw new ObjectDisposedException("HoldingBrakeController");
            // Returns at once if no worker thread exists.
            termTestOperation();
        }

        /// <summary>
        /// このインスタンスによって使用されているすべてのリソースを解放します。
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031", Justification = "例外は関知しない。")]
        public void Dispose()
        {
            // Exceptions from ending the control mode are ignored so the events below are still
            // closed.
            try { termTestOperation(); } catch { }

            // A second Dispose finds commThread and both events null and does nothing more.
            if (endRequest != null)
            {
                endRequest.Close();
                endRequest = null;
            }
            if (brakeRequest != null)
            {
                brakeRequest.Close();
                brakeRequest = null;
            }
        }

        /// <summary>
        /// 通信対象の機能コードを初期化する
        /// </summary>
        static HoldingBrakeController()
        {
            // Fixed unit code expected in the first field of every reply.
            TestOperationCode   = "A6";
            // The BrakeControl type as two upper-case hex digits; a value of 10 would give "0A".
            // Replies must carry it in their second field.
            TestOperationFunc   = ((byte)TestOperationTuningService.TestOperationTuningType.BrakeControl).ToString("X2");
        }


        /// <summary>
        /// サーボドライブに制御モード開始の要求を送信する。
        /// </summary>
        /// <param name="axisNo">軸番号 (1-origin)</param>
        /// <returns>制御モード開始の応答。タイムアウトした場合は null</returns>
        [SuppressMessage("Microsoft.Design", "CA1031", Justification = "エラーはBoolで返す。")]
        private ResponseData initTestOperation(byte axisNo)
        {
            // Only one control session at a time; End or Dispose must clear commThread before
            // Ready can be called again.
            if (commThread != null) throw new InvalidOperationException("すでに開始されている");

            // 通知シグナルの初期化
            endRequest.Reset();
            // Drops any Free or Lock issued before this session, and the state below resets to
            // lock, so the first periodic request is Lock unless Free is called first.
            brakeRequest.Reset();
            brakeRequesteFree = false;

            // 通信スレッドの作成
            commThread = new Thread(commandSendWork);
            // Both cultures are set so text produced on the worker matches the caller's settings.
            if (threadCulture != null)
            {
                commThread.CurrentCulture = threadCulture;
                commThread.CurrentUICulture = threadCulture;
            }
            commThread.Name = "HoldingBrakeController Communication Thread";

            // The parameter and its Completed event are disposed when this method returns, on
            // every path.
            using (var param = new ReadyParameter(axisNo))
            {
                // 通信スレッドの開始
                commThread.Start(param);

                // スレッドの完了を待つ
                bool completed = param.Completed.WaitOne(OperateReadyTimeout, false);
                // The worker did not report within 1000 ms; it is aborted, given up to 500 ms to
                // end, and null is returned.
                if (!completed)
                {
                    commThread.Abort();
                    commThread.Join(ThreadAbortTimeout);

                    // Cleared so a later Ready can start a new session.
                    commThread = null;
                    return null;

                }

                // スレッドの開始に失敗した場合は、スレッドを終了させる
                if (!param.Success)
                {
                    // After a failed Ready the worker returns right after setting Completed, so
                    // this unbounded join finishes once it exits.
                    commThread.Join();
                    commThread = null;
                }

                // On success commThread stays set and the worker keeps sending brake requests
                // until End or Dispose.
                return param.Response;
            }

        }


        /// <summary>
        /// サーボドライブに制御モード終了を要求し、
        /// サーブドライブからの応答を受信するのを待つ。
        /// </summary>
        private void termTestOperation()
        {
            // Nothing to do when no session is running, including after a failed or timed-out
            // Ready.
            if (commThread == null) { return; }

            // 制御モード終了のシグナルを発信
            endRequest.Set();

            // Waits up to 1000 ms for the worker to send End and exit; a worker that already ended
            // after a failure returns at once.
            bool completed = commThread.Join(OperateEndTimeout);
            if (!completed)
            {
                // タイムアウトしたので、通信スレッドを強制終了させる。
                commThread.Abort();
                // Gives the aborted thread up to 500 ms to finish before the reference is dropped.
                commThread.Join(ThreadAbortTimeout);
            }
            commThread = null;
        }


        /// <summary>
        /// 指定した保持ブレーキ操作要求を通信スレッドに通知します。
        /// </summary>
        /// <param name="free">ブレーキ開放の場合は true</param>
        private void requestBrakeControl(bool free)
        {
            // The same lock as getBrakeControlState, so storing the flag and setting the event
            // can't interleave with the worker's read and reset.
            lock (brakeRequesteSync)
            {
                // The latest call wins: Free then Lock before the worker wakes sends only Lock.
                brakeRequesteFree = free;
                brakeRequest.Set();
            }
        }

        /// <summary>
        /// 通信スレッドに通知されている最新の保持ブレーキ操作要求を取得します。
        /// </summary>
        /// <returns>ブレーキ開放の場合は true</returns>
        private bool getBrakeControlState()
        {
            bool ret = false;
            // Reading and resetting under the lock means a request made after the reset sets the
            // event again and is not lost.
            lock (brakeRequesteSync)
            {
                ret = brakeRequesteFree;
                // Manual-reset event, so it must be cleared here or WaitAny would return
                // immediately forever.
                brakeRequest.Reset();
            }
            return ret;
        }


        /// <summary>
        /// 制御モードを開始し、終了が要求されるまで保持ブレーキ制御状態を送信し続ける。
        /// </summary>
        /// <param name="state">通信用パラメータ <see cref="ReadyParameter"/></param>
        [SuppressMessage("Microsoft.Design", "CA1031", Justification = "例外は関知しない。")]
        private void commandSendWork(object state)
        {
            // The outer catch keeps any exception, including one from an empty Failure event, from
            // escaping the thread.
            try
            {
                var param = (ReadyParameter)state;
                var axisNo = param.AxisNumber;

                // 制御開始のリクエスト送信
                try
                {
                    // An exception thrown here leaves Response null and counts as failure.
                    param.Response = requestTestOperation(axisNo, RequestCode.Ready);
                    // Only ResultCode.Success counts; a reply with any other result still reaches
                    // the caller through Response, but the thread ends.
                    param.Success = ((param.Response != null) && param.Response.IsSuccessResult);
                }
                catch
                {
                    param.Success = false;
                }
                // スレッドの終了を通知する。
                param.Completed.Set();

                // エラーなら通信処理を終了する
                if (!param.Success) { return; }


                // 開始できたら、制御モード終了まで、制御状態を送信し続ける

                bool sendError = false;
                ResponseData errorReponse = null;
                Exception error = null;

                try
                {
                    // Created without a due time, so nothing fires until Change below; the null
                    // check covers the field being cleared by Dispose.
                    using (var timer = new Timer(_ => { if (brakeRequest != null) { brakeRequest.Set(); } }))
                    using (var notify = new ManualResetEvent(false))
                    {
                        // endRequest is index 0; WaitAny returns the lowest signalled index, so an
                        // end request wins over a pending brake request.
                        var events = new WaitHandle[]{ endRequest, brakeRequest };


                        // Due time 0 fires the first request at once; with 500 ms the drive gets
                        // Lock immediately, then every 500 ms and right after each Free or Lock
                        // call.
                        timer.Change(0, ControlIntervalTime);
                        for( ; ; )
                        {
                            var no = WaitHandle.WaitAny(events);
                            if (events[no] == endRequest)
                            {
                                // Stops the timer before leaving; Timer.Dispose(WaitHandle)
                                // signals notify once its callbacks have completed.
                                timer.Dispose(notify);
                                break;
                            }

                            // Consumes the pending signal so the next wait blocks until the timer
                            // or a new request.
                            var free = getBrakeControlState();
                            var rq = (free) ? RequestCode.Free : RequestCode.Lock;

                            var rsp = requestTestOperation(axisNo, rq);
                            // Null means communication failed or the reply carried a different
                            // unit or function code.
                            if (rsp == null || !rsp.IsSuccessResult)
                            {
                                // Kept for the Failure event; it is null when no usable reply
                                // arrived.
                                errorReponse = rsp;
                                sendError = true;

                                // Leaves the loop and the control mode is still ended below.
                                timer.Dispose(notify);
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A communication exception ends the loop in the same way as a rejected reply.
                    error = ex;
                    sendError = true;
                }
                // 制御終了
                try
                {
                    // Sent after every kind of loop exit; its reply is ignored and its exceptions
                    // swallowed.
                    requestTestOperation(axisNo, RequestCode.End);
                }
                catch { }

                // エラーがあったら
                if (sendError)
                {
                    var e = new FailureEventArgs(error, errorReponse);
                    // Raised on the worker thread after End has been sent, so handlers must
                    // marshal to their own thread and see the mode already ended.
                    Failure.Invoke(this, e);
                }

            }
            catch { }
        }

        /// <summary>
        /// Sends one brake-control request for the axis and returns the parsed reply, or null if
        /// communication failed or the reply names another function. Exceptions from the
        /// communication layer reach the caller.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031", Justification = "例外は関知しない。")]
        private ResponseData requestTestOperation(byte axisNum, RequestCode reqCode)
        {
            // コマンド初期化
            var tuningType = TestOperationTuningService.TestOperationTuningType.BrakeControl;
            // The byte value is cast to the service's request-code enum, so the values 0, 1, 4 and
            // 7 above must match it.
            var code = (TestOperationTuningService.RequestCode)reqCode.Value;
            var sendService = TestOperationTuningService.CreateSendServiceString(tuningType, code);

            // 送受信
            var proc = new RequestProcess(axisNum, PriorityLevel.Priority);
            // A single service string per request; the reply is read from the first received
            // service.
            proc.SendService.Add(sendService);

            //送信(log対象)
            CalvaVik.SetupSystem.SS00090.AxisUtils.LoggedCommandRequest(proc);

            // 送受信結果チェック
            if (proc.Result != CommunicationResult.Success) { return null; }

            // 受信検査
            var resultData = TestOperationTuningService.ParseRecieveData(proc.RecvService[0]);
            // 機能コードが異なれば、エラー。
            var unitCode = resultData[0];
            var unitFunc = resultData[1];
            // Both fields must match the codes set in the static constructor, or the reply is
            // treated as not received.
            if (TestOperationCode != unitCode || TestOperationFunc != unitFunc)
            {
                return null;
            }

            // 戻り値データ取得
            var resultCode = resultData[2];
            // The fourth field is the drive status, kept unparsed in ResponseData.Status.
            var statusCode = resultData[3];

            // 応答データ構築
            var res = new ResponseData(reqCode, ResultCode.FromCode(resultCode), statusCode);
            // The returned Request is the code that was sent, not one read from the reply.
            return res;
        }
    }
}
