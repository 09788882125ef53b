/*
 * Runs the amplifier-side parameter initialization as a blocking sequence and reports failures
 * through an exception hierarchy. Each exception carries an error-point label, and the
 * communication variant also carries the failing CommunicationResult. ParamInitOperator.Execute
 * sends a start request, then polls the status every ObserveInterval milliseconds until it leaves
 * Executing, and finally sends a finish request with a success flag. Every exchange goes through
 * requestAxis, which sends one service string and returns the first reply. A Cancel call from
 * another thread, or a disconnect seen through ConnectStateChanged while Execute runs, sets a
 * shared ManualResetEvent that ends the polling wait. Dispose closes that event, after which
 * Execute and Cancel throw ObjectDisposedException.
 */
using System;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS00051.Services;
using System.Threading;

namespace CalvaVik.SetupSystem.SS01200.ParamInit
{
    /// <summary>
    /// パラメータ初期化例外クラス
    /// </summary>
    public class ParamInitException
        : Exception
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="point">エラー発生箇所</param>
        public ParamInitException(string point)
            : this(point, null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="point">エラー発生箇所</param>
        /// <param name="innerException">内部例外</param>
        public ParamInitException(string point, Exception innerException)
            : base(null, innerException)
        {
            // The message is passed as null, so the base Exception supplies its default text;
            // callers read ErrorPoint to tell which step failed.
            ErrorPoint = point;
        }

        /// <summary>
        /// エラー発生箇所
        /// </summary>
        public string ErrorPoint
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// 通信失敗時のパラメータ初期化例外クラス
    /// </summary>
    public class ParamInitCommException
        : ParamInitException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="point">エラー発生箇所</param>
        /// <param name="error">エラー種別</param>
        public ParamInitCommException(string point, CommunicationResult error)
            : this(point, error, null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="point">エラー発生箇所</param>
        /// <param name="error">エラー種別</param>
        /// <param name="innerException">内部例外</param>
        public ParamInitCommException(string point, CommunicationResult error, Exception innerException)
            : base(point, innerException)
        {
            // Holds the non-Success result that caused the step to fail.
            CommError = error;
        }

        /// <summary>
        /// 通信エラー種別
        /// </summary>
        public CommunicationResult CommError
        {
            get;
            private set;
        }
    }

    /// <summary>
    /// キャンセル時のパラメータ初期化例外クラス
    /// </summary>
    public class ParamInitCanceledException
        : ParamInitException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="point">エラー発生箇所</param>
        public ParamInitCanceledException(string point)
            : base(point)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="point">エラー発生箇所</param>
        /// <param name="innerException">内部例外</param>
        public ParamInitCanceledException(string point, Exception innerException)
            : base(point, innerException)
        {
        }
    }

    /// <summary>
    /// パラメータ初期化実行用オブジェクト
    /// </summary>
    public class ParamInitOperator
        : IDisposable
    {
        /// <summary>
        /// 既定の初期化状態返答ポーリング間隔（ミリ秒）
        /// </summary>
        public const int DefaultObserveInterval = 500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="axis">アンプ管理オブジェクト</param>
        public ParamInitOperator(AxisManager axis)
        {
            // The axis is fixed for the object's lifetime; ObserveInterval starts at 500 ms and
            // may be changed before Execute.
            Axis = axis;
            ObserveInterval = DefaultObserveInterval;
        }

        /// <summary>
        /// アンプ管理オブジェクトを取得します。
        /// </summary>
        public AxisManager Axis
        {
            get;
            private set;
        }

        /// <summary>
        /// 初期化状態返答ポーリング間隔（ミリ秒）を取得・設定します。
        /// </summary>
        public int ObserveInterval
        {
            get;
            set;
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <exception cref="ParamInitException">処理中に失敗した場合</exception>
        /// <exception cref="InvalidOperationException">前回の呼び出しから再呼び出しされていない</exception>
        /// <exception cref="ObjectDisposedException">既にオブジェクトが破棄されている</exception>
        public void Execute()
        {
            // cancelSignal becomes null only in Dispose, so this is the disposed check.
            if (cancelSignal == null)
                throw new ObjectDisposedException("ParamInitOperator");
            // A second Execute while one is running throws rather than sharing cancelSignal and
            // the event subscription.
            if (executing)
                throw new InvalidOperationException();

            try
            {
                executing = true;
                // The subscription lasts only for this run, so a disconnect at any other time does
                // not touch the signal.
                Axis.ConnectStateChanged += new EventHandler(Axis_ConnectStateChanged);
                // Reset clears a signal left by an earlier Cancel or disconnect. As a result, a
                // Cancel called before Execute starts has no effect on this run.
                cancelSignal.Reset();

                // パラメータ初期化を実行
                executeCore();
            }
            finally
            {
                // A new delegate instance still unsubscribes, because delegate equality compares
                // target and method.
                Axis.ConnectStateChanged -= new EventHandler(Axis_ConnectStateChanged);
                executing = false;
            }
        }

        /// <summary>
        /// 実行中の処理をキャンセル
        /// </summary>
        /// <remarks>
        /// 実行待機中ならパラメータ初期化処理を中止する。
        /// アンプ側の初期化処理をキャンセル要求より先に完了して返答した場合パラメータ初期化処理は正常終了する。
        /// </remarks>
        public void Cancel()
        {
            if (cancelSignal == null)
                throw new ObjectDisposedException("ParamInitOperator");
            // Set wakes the WaitOne in the polling loop at once. Called while idle, it only leaves
            // the signal set until the next Execute resets it.
            cancelSignal.Set();
        }

        /// <summary>
        /// 後始末処理
        /// </summary>
        public void Dispose()
        {
            if (cancelSignal != null)
            {
                // Nulling the field makes later Execute and Cancel calls throw, and makes the
                // connection handler skip the event.
                cancelSignal.Close();
                cancelSignal = null;
            }
        }

        /// <summary>
        /// パラメータ初期化処理を実行する
        /// </summary>
        /// <exception cref="ParamInitException">パラメータ初期化処理中に回復不能なエラーが発生した場合</exception>
        private void executeCore()
        {
            try
            {
                // パラメータ初期化を要求する
                requestInitStart("E1");

                // 終了するまで状態を確認する
                for (; ;)
                {
                    // WaitOne both paces the polling and checks for cancellation: it returns false
                    // after the interval elapses and true as soon as the signal is set. With the
                    // default, the status is queried about every 500 ms plus the request time.
                    if (cancelSignal.WaitOne(ObserveInterval))
                        throw new ParamInitCanceledException("E2");

                    // Executing repeats the loop, Successful leaves it, and any other status fails
                    // with point E4.
                    var result = requestInitStatus("E3");
                    if (result == SafetyParameterInitService.InitStatus.Executing)
                        continue;

                    if (result != SafetyParameterInitService.InitStatus.Successful)
                        throw new ParamInitException("E4");
                    else
                        break;
                }
            }
            catch
            {
                // パラメータ初期化が完了できなかったので終了を通知する
                if (Axis.IsConnected)
                    requestInitFinish(null, false);
                // On any failure, including cancellation, a finish request with false is sent if
                // the axis is still connected. Errors from that request are suppressed, and the
                // original exception is rethrown unchanged.
                throw;
            }

            // パラメータ初期化が正常終了したので終了を通知する
            requestInitFinish("E5", true);
        }

        /// <summary>
        /// パラメータ初期化を要求する
        /// </summary>
        /// <param name="point">エラーポイント文字列</param>
        /// <exception cref="ParamInitException">エラーが発生した場合</exception>
        private void requestInitStart(string point)
        {
            // A non-Success result becomes ParamInitCommException, and any other exception is
            // wrapped as ParamInitException with the same point.
            try
            {
                string service = SafetyParameterInitService.MakeExecute();

                CommunicationResult commResult;
                requestAxis(service, out commResult);

                if (commResult != CommunicationResult.Success)
                    throw new ParamInitCommException(point, commResult);
            }
            catch (ParamInitException)
            {
                // This passes the communication exception through so the general catch below does
                // not wrap it a second time.
                throw;
            }
            catch (Exception ex)
            {
                throw new ParamInitException(point, ex);
            }
        }

        /// <summary>
        /// パラメータ初期化状態を取得する
        /// </summary>
        /// <param name="point">エラーポイント文字列</param>
        /// <returns>実行状態</returns>
        /// <exception cref="ParamInitException">エラーが発生した場合</exception>
        private SafetyParameterInitService.InitStatus requestInitStatus(string point)
        {
            try
            {
                string service = SafetyParameterInitService.MakeStatus();

                CommunicationResult commResult;
                string recvService = requestAxis(service, out commResult);

                if (commResult != CommunicationResult.Success)
                    throw new ParamInitCommException(point, commResult);

                // Decoding the reply is left to GetStatus; if it throws, the exception is wrapped
                // with point E3.
                return SafetyParameterInitService.GetStatus(recvService);
            }
            catch (ParamInitException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new ParamInitException(point, ex);
            }
        }

        /// <summary>
        /// パラメータ初期化の完了を要求する
        /// </summary>
        /// <param name="point">エラーポイント文字列</param>
        /// <param name="initResult">初期化結果</param>
        private void requestInitFinish(string point, bool initResult)
        {
            try
            {
                // When initResult is true, failures propagate with the given point. When it is
                // false, every failure is suppressed so the caller's original error survives,
                // which is why the failure path passes a null point.
                string service = SafetyParameterInitService.MakeFinish(initResult);

                CommunicationResult commResult;
                requestAxis(service, out commResult);

                if (commResult != CommunicationResult.Success)
                    throw new ParamInitCommException(point, commResult);
            }
            catch (ParamInitException)
            {
                // 正常終了の要求時以外は例外を抑止する
                if (initResult)
                    throw;
            }
            catch (Exception ex)
            {
                // 正常終了の要求時以外は例外を抑止する
                if (initResult)
                    throw new ParamInitException(point, ex);
            }
        }

        /// <summary>
        /// 軸へのサービス要求通信
        /// </summary>
        /// <param name="service">要求サービス文字列</param>
        /// <param name="commError">通信結果</param>
        /// <returns>成功時: 返答サービス文字列 / 失敗時: null</returns>
        private string requestAxis(string service, out CommunicationResult commError)
        {
            // Each call builds a fresh RequestProcess for the axis number holding one service
            // string and sends it through the logged request helper.
            RequestProcess p = new RequestProcess(Axis.AxisNumber);
            p.SendService.Add(service);
            AxisUtils.LoggedCommandRequest(p);

            // Callers check commError before using the return value, so the null returned on
            // failure is never parsed.
            commError = p.Result;
            if (p.Result != CommunicationResult.Success)
                return null;

            // Only the first reply is read, matching the single service that was sent.
            return p.RecvService[0];
        }

        /// <summary>
        /// 通信状態が変化した
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void Axis_ConnectStateChanged(object sender, EventArgs e)
        {
            // 切断状態 -> 初期化完了待機を中止する
            if (!Axis.IsConnected && cancelSignal != null)
                cancelSignal.Set();
        }

        /// <summary>
        /// このオブジェクトで処理の実行中かどうか
        /// (trueの場合は反復呼び出し不可能、必ずExecute()を戻ってから呼ぶ)
        /// </summary>
        private volatile bool executing;

        /// <summary>
        /// キャンセル判定用
        /// 反復呼び出し中またはDispose()したあとならnull
        /// </summary>
        private ManualResetEvent cancelSignal = new ManualResetEvent(false);
    }

}
