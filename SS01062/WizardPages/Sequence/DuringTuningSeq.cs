/*
 * Runs one motor tuning session as a polling state machine on its own thread.
 * PrepareExecuteSequence stores the axis, tuning info and graph control. StartSequence sets the
 * Order to Init and starts thControl and the DuringTuningComm wrapper, and thControl then ticks
 * every 50 ms until the session ends. Each trial jogs the motor in two directions, reads and saves
 * trace data to a numbered CSV, runs the analysis DLL on its own thread while the graph loads that
 * CSV, and checks the analysis output rows; it then either writes the adjusted parameters and
 * starts another trial or finishes. Callbacks from the comm wrapper, the jog timer, the analysis
 * thread and the graph control only move the shared ExecDatas state forward or call RequestExit,
 * while the Order object carries stop requests from any thread to thControl. When the loop ends,
 * thControl stops servo and jog, resumes the drive recorder, marks the Order Finished and raises
 * FinishThreadEvent with the result and message type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS06000.Extensions;
using CalvaVik.SetupSystem.SS06300.Running;
using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS01062.File;
using CalvaVik.SetupSystem.SS01062.Properties;
using CalvaVik.SetupSystem.SS01062.WizardPages.Parts;

namespace CalvaVik.SetupSystem.SS01062.WizardPages.Sequence
{
    /// <summary>
    /// モータ単体調整の実行処理を管理するクラスです。
    /// </summary>
    public class DuringTuningSeq
    {
        #region 定数

        /// <summary>
        /// 1回目ジョグが終了してから2回目ジョグを開始するまでの
        /// ウエイト時間を指定します。
        /// </summary>
        private const int WaitStartJog2Timeout = 500;

        #endregion

        #region イベント

        #region FinishThreadEvent

        /// <summary>
        /// 処理が終了次第送信するイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="args">FinishThreadEventのデータを格納したFinishThreadEventArgsのインスタンス</param>
        public delegate void FinishThreadEventHandler(object sender, FinishThreadEventArgs args);
        /// <summary>
        /// FinishThreadEventの登録先
        /// </summary>
        private FinishThreadEventHandler finishThreadEvent;
        /// <summary>
        /// 処理が終了次第このイベントを発生させ、各画面に通知する。
        /// </summary>
        public event FinishThreadEventHandler FinishThreadEvent
        {
            // イベント登録またはクリアする過程でスレッドが
            // ずれないように同期化を行う
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Because the accessor is marked Synchronized, it locks on this instance while it
                // runs, so handlers added and removed from different threads do not interleave on
                // the delegate field.
                finishThreadEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                finishThreadEvent -= value;
            }
        }

        /// <summary>
        /// FinishThreadEventのパラメータを生成するクラスです。
        /// </summary>
        public class FinishThreadEventArgs : EventArgs
        {
            /// <summary>
            /// 処理結果情報を取得します。
            /// </summary>
            public TuningResultInfo ResultInfo { get; private set; }
            /// <summary>
            /// エラーメッセージの種別を取得します。
            /// </summary>
            public MessageManager.MessageType MsgType { get; private set; }

            /// <summary>
            /// コンストラクタ
            ///  PTuning処理終了イベントFinishThreadEventの生成処理
            /// </summary>
            /// <param name="result">処理結果</param>
            /// <param name="msgType">エラーメッセージの種別</param>
            public FinishThreadEventArgs(TuningResultInfo result, MessageManager.MessageType msgType)
            {
                // These values are only set here, so a receiver sees exactly the result and
                // message type that thControl chose at the end of its run.
                ResultInfo = result;
                MsgType = msgType;
            }
        }

        #endregion

        #region UpdateMonitorEvent
        /// <summary>
        /// UpdateMonitorEventの登録先
        /// </summary>
        private EventHandler<EventArgs> updateMonitorEvent;
        /// <summary>
        /// 監視データを更新するタイミングで送信するイベントです。
        /// </summary>
        public event EventHandler<EventArgs> UpdateMonitorEvent
        {
            // イベント登録またはクリアする過程でスレッドがずれないように同期化を行う
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // thControl raises this event at the top of its loop whenever its tick counter is
                // back at zero, which is about every tenth 50 ms tick.
                updateMonitorEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                updateMonitorEvent -= value;
            }
        }
        #endregion

        #region UpdateGraphEvent
        /// <summary>
        /// UpdateGraphEventの登録先
        /// </summary>
        private EventHandler<EventArgs> updateGraphEvent;
        /// <summary>
        /// グラフを更新するタイミングで送信するイベントです。
        /// </summary>
        public event EventHandler<EventArgs> UpdateGraphEvent
        {
            // イベント登録またはクリアする過程でスレッドがずれないように同期化を行う
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // finishLoadTraceFileEvent raises this after every trace CSV load that was neither
                // suspended nor failed, whatever the sequence state is at that moment.
                updateGraphEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                updateGraphEvent -= value;
            }
        }
        #endregion

        #region UpdateProgressEvent

        /// <summary>
        /// UpdateProgressEventの登録先
        /// </summary>
        private UpdateProgressEventHandler updateProgressEvent;
        /// <summary>
        /// 進捗状況を更新するタイミングで送信するイベントです。
        /// </summary>
        public event UpdateProgressEventHandler UpdateProgressEvent
        {
            // イベント登録またはクリアする過程でスレッドがずれないように同期化を行う
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // updateProgress raises this with the current counterStep and counterExec;
                // StartSequence, the per-trial check, the completion check and CompletedTuning
                // each send one.
                updateProgressEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                updateProgressEvent -= value;
            }
        }

        #endregion

        #endregion

        #region 構造体

        #region FinishOrder_Data

        /// <summary>
        /// 処理の終了指示の処理情報を持つ構造体です。
        /// </summary>
        private class Order : FastLock
        {
            /// <summary>
            /// 処理の終了指示の処理状態です。
            /// </summary>
            public enum State
            {
                /// <summary>
                /// 初期値
                /// </summary>
                None = 0,
                /// <summary>
                /// 【引数】
                ///   TuningResultInfo
                ///     ※処理結果情報
                /// -------------------
                /// 【解説】
                /// シーケンス処理が初期状態。またはシーケンス処理終了時にTuningResultInfoが返却されて終了し、
                /// thControlメソッド内で初期状態に戻る前の状態。
                /// </summary>
                Init,
                /// <summary>
                /// 【引数】
                /// なし
                /// -------------------
                /// 【解説】
                /// 動作中の状態。
                /// </summary>
                Moving,
                /// <summary>
                /// 【引数】
                ///   TuningResultInfo
                ///     ※処理結果情報
                /// -------------------
                /// 【解説】
                /// 処理完了、エラー発生、ユーザ中止によりシーケンス処理に終了指示を受け取った状態。引数はエラー情報。
                /// </summary>
                ReceivedFinish,
                /// <summary>
                /// 【引数】
                /// なし
                /// -------------------
                /// 【解説】
                /// ウィザード側からユーザ中止で切断を受け取った状態。
                /// </summary>
                ReceivedDisconnect,
                /// <summary>
                /// 【引数】
                /// なし
                /// -------------------
                /// 【解説】
                /// DuringTuningSeqクラスでのシーケンス処理が終了している状態。
                /// </summary>
                Finished
            }
            /// <summary>
            /// 処理の終了指示の処理状態を取得/設定します。
            /// </summary>
            public State StOrder { get; set; }
            /// <summary>
            /// 処理の終了指示のパラメータを取得/設定します。
            /// </summary>
            public TuningResultInfo ResultInfo;

            /// <summary>
            /// 処理の終了指示の処理情報を持つ構造体の初期化処理
            /// </summary>
            public Order()
            {
                // Starting at Finished means RequestExit and Disconnect return true before
                // StartSequence has run; StartSequence is what moves the Order to Init.
                StOrder = State.Finished;
                ResultInfo = new TuningResultInfo();
            }
        }

        #endregion

        #region ExecDatas

        /// <summary>
        /// シーケンス実行のデータを持つ構造体です。
        /// </summary>
        private class ExecDatas : FastLock
        {
            /// <summary>
            /// 処理実行の処理状態です。
            /// </summary>
            public enum ExecState
            {
                /// <summary>
                /// 初期値
                /// </summary>
                None = 0,
                /// <summary>
                /// 初期処理状態です。
                /// </summary>
                Init,
                /// <summary>
                /// １回目のジョグ動作を開始する状態です。
                /// </summary>
                StartJog1,
                /// <summary>
                /// １回目のジョグ動作終了待ちの状態です。
                /// </summary>
                WaitJog1,
                /// <summary>
                /// １回目のジョグ動作を終了する状態です。
                /// </summary>
                EndJog1,
                /// <summary>
                /// 1回目ジョグ終了後、
                /// 2回目ジョグを動作開始するまでのウェイト状態です。
                /// </summary>
                WaitStartJog2,
                /// <summary>
                /// ２回目のジョグ動作を開始する状態です。
                /// </summary>
                StartJog2,
                /// <summary>
                /// トレースデータ採取終了待ちの状態です。
                /// </summary>
                WaitTrace,
                /// <summary>
                /// トレースデータの読み出しを処理を実行する状態です。
                /// </summary>
                ReadTraceData,
                /// <summary>
                /// トレースデータ採取完了を検知し、
                /// トレースデータファイルの保存処理を実行する状態です。
                /// </summary>
                SaveTraceDataFile,
                /// <summary>
                /// ジョグ完了後、読み込んだトレースデータの解析を行う状態です。
                /// </summary>
                ExecuteAnalysis,
                /// <summary>
                /// トレースデータの表示処理を行う状態です。
                /// </summary>
                DisplayTraceData,
                /// <summary>
                /// トレースデータの表示処理が終了した状態です。
                /// </summary>
                FinishDisplayTraceData,
                /// <summary>
                /// トレースデータの解析処理が終了した状態です。
                /// </summary>
                FinishExecuteAnalysis,
                /// <summary>
                /// 解析結果データ(調整後パラメータ出力)のチェックを行う状態です。
                /// </summary>
                CheckOutputError,
                /// <summary>
                /// パラメータの書き込み処理を行う状態です。
                /// </summary>
                SendParameters,
                /// <summary>
                /// 調整完了を通知する状態です。
                /// </summary>
                CompletedTuning,
                /// <summary>
                /// 調整完了後、シーケンス処理を終了するまでのウエイト状態です。
                /// </summary>
                CompletedTuningWait
            }
            /// <summary>
            /// 処理実行の処理状態
            /// </summary>
            public ExecState execState { get; set; }
            /// <summary>
            /// 終了状態( OFF:未設定  ON:設定済み )
            /// </summary>
            public bool OnFinishState;
            /// <summary>
            /// 終了状態で、サーボオフがDONE
            /// </summary>
            public bool FinishState_DoneServoOff;
            /// <summary>
            /// ドライブレコーダの再開が不要か( false:通信を中断中 )
            /// </summary>
            public bool bRestartDriveRecorder;
            /// <summary>
            /// ジョグが準備完了している
            /// </summary>
            public bool bRequestJog;
            /// <summary>
            /// 解析スレッドのエラー情報
            /// </summary>
            public ErrorEventArgs AnalysisThreadError;

            /// <summary>
            /// 処理実行の進捗情報を持つ構造体の初期化処理です。
            /// </summary>
            public ExecDatas()
            {
                // The first sequenceExecute call turns Init into StartJog1. bRestartDriveRecorder
                // starts true because nothing has been suspended yet; thControl clears it right
                // after suspending, and reastartDriveRecorder resumes only while it is false.
                execState = ExecState.Init;
                bRestartDriveRecorder = true;
                bRequestJog = false;
                OnFinishState = false;
                FinishState_DoneServoOff = false;
            }
        }

        #endregion

        #endregion

        #region 直接構造体を持っている変数

        #region 終了要求構造体
        /// <summary>
        /// 終了要求用プロパティ
        /// </summary>
        private Order order;
        #endregion

        #region 実行進捗構造体
        /// <summary>
        /// Execution state shared across threads: thControl, the comm callback, the jog-2 timer and
        /// the analysis and graph callbacks all read and write it, each time through its ReadLock
        /// or WriteLock.
        /// </summary>
        private ExecDatas exe;
        #endregion

        #region 文字列構造体
        /// <summary>
        /// DLLファイル物理パス
        /// </summary>
        private string dllPath;
        #endregion

        #region クラスを使用している変数

        #region Thread
        /// <summary>
        /// モータ単体調整の制御を行うスレッド
        /// </summary>
        private Thread threadMain;
        #endregion

        #region HashTable
		/// <summary>
		/// トレースデータのアナログデータ
		/// </summary>
        private Hashtable analogData;
		/// <summary>
		/// トレースデータのデジタルデータ
		/// </summary>
        private Hashtable digitalData;
        #endregion

        #region PositionTuningStepCount
		/// <summary>
		/// モータ単体調整の進捗テーブルの数
		/// </summary>
        private PositionTuningStepCount progressSize;
        #endregion

        #region InternalPTuningComm
        /// <summary>
        /// AMP通信用スレッドのラッパーです。
        /// </summary>
        private DuringTuningComm comm;            
        #endregion

        #region ステートマシン
        /// <summary>
        /// ジョグ制御ステートマシンからのメッセージ
        /// </summary>
        public delegate void UpdateProgressEventHandler(object sender, UpdateProgressEventArgs args);
        /// <summary>
        /// ジョグ制御ステートマシンからのメッセージ
        /// </summary>
        public class UpdateProgressEventArgs : EventArgs
        {
            public UpdateProgressEventArgs(bool bTable, bool retry, int step, int exec, bool finish)
            {
                TableOnly   = bTable;
                // Status is Fail when the trial is being retried and Success otherwise; no other
                // RunStatus value is produced here.
                Status      = retry ? CtrlProgressTable.RunStatus.Fail : CtrlProgressTable.RunStatus.Success;
                CounterStep = step;
                CounterExec = exec;
                Finished    = finish;
            }
            public bool TableOnly { get; private set; }
            public CtrlProgressTable.RunStatus Status { get; private set; }
            public int CounterStep { get; private set; }
            public int CounterExec { get; private set; }
            public bool Finished { get; private set; }
        }
        #endregion

        #region AxisManager
        /// <summary>
        /// アンプ情報
        /// </summary>
        private AxisManager axis;        
        /// <summary>
        /// 軸番号
        /// </summary>
        private byte axisNo;
        #endregion

        #region TuningCommonInfo
        /// <summary>
        /// モータ単体調整情報
        /// </summary>
        private TuningCommonInfo tuningInfo;      
        #endregion
        #region ApplicationAddressInfoManager
        /// <summary>
        /// Passed on to TraceCondition.ReadCondition and to comm.OnPrepareLoad; nothing else in
        /// this class reads it.
        /// </summary>
        private ApplicationAddressInfoManager appAddrInfo;
        #endregion
        #region CtrlGraphTrace
        /// <summary>
        /// トレース波形制御
        /// </summary>
        private CtrlGraphTrace ctrlGraph;
        #endregion
        #region AnalysisThread
        /// <summary>
        /// 解析DLLの呼出スレッド
        /// </summary>
        private AnalysisThread analysisThread;
        #endregion

        #region apmfileフォルダ内、解析DLLが生成した解析結果データが格納されたリスト
        /// <summary>
        /// Filled in CheckOutputError and read again in SendParameters. SendParameters can only be
        /// reached from CheckOutputError, so the list is always loaded before its last row is used.
        /// </summary>
        private List<PTuningAdjustResult> outputList;
        #endregion
        #endregion

        #endregion

        #region インスタンス変数
        /// <summary>
        /// トレース波形の表示保存ファイル名に使用する連番
        /// </summary>
        private int traceFileNameNumber = 1;
        /// <summary>
        /// サーボパックアンプが現在処理しているステップ
        /// </summary>
        private int counterStep;
        /// <summary>
        /// サーボパックアンプが現在処理しているステップの実行番号
        /// </summary>
        private int counterExec;
        /// <summary>
        /// サーボパックアンプがリトライ処理をした回数
        /// </summary>
        private int counterRetry;
        /// <summary>
        /// トレース波形の表示保存に使用する表示保存ファイルのフルパス
        /// </summary>
        private string traceFilePath;
        /// <summary>
        /// 調整完了後、シーケンス処理を終了するまでの待ちの経過カウンタ
        /// </summary>
        private uint CounterCompleteWait;
        #endregion

        #region インスタンス変数(時間系)
        /// <summary>
        /// Jog間の待ち時間確保用のTimer
        /// </summary>
        private System.Timers.Timer waitStartJog2Timer;
        #endregion

        #region スタティック変数
        /// <summary>
        /// アナログトレースサンプリング周期指定出力トリガ点(次回接続時に利用する、バックアップ値)
        /// </summary>
        private static ushort? bakTriggerBufferPoint;
        #endregion

        #region インスタンス変数
        /// <summary>
        /// アラーム出力監視情報データテーブルから取得した表示項目情報
        /// </summary>
        private Dictionary<CtrlExtMonitor.IDX_AlarmLamp, CtrlExtMonitor.MdbAppInfo> dicAlarmLamp
            = new Dictionary<CtrlExtMonitor.IDX_AlarmLamp, CtrlExtMonitor.MdbAppInfo>() {
                {   CtrlExtMonitor.IDX_AlarmLamp.lamp1,
                    new CtrlExtMonitor.MdbAppInfo(){Division = "611", Code = "000"} },
                {   CtrlExtMonitor.IDX_AlarmLamp.lamp2,
                    new CtrlExtMonitor.MdbAppInfo(){Division = "611", Code = "001"} },
                {   CtrlExtMonitor.IDX_AlarmLamp.lamp3,
                    new CtrlExtMonitor.MdbAppInfo(){Division = "611", Code = "002"} },
                {   CtrlExtMonitor.IDX_AlarmLamp.lamp4,
                    new CtrlExtMonitor.MdbAppInfo(){Division = "611", Code = "003"} },
        };
        /// <summary>
        /// モニタデータテーブルから取得した表示項目情報
        /// </summary>
        private Dictionary<CtrlExtMonitor.IDX_MonitorData, CtrlExtMonitor.MdbAppInfo> dicMonitorData
            = new Dictionary<CtrlExtMonitor.IDX_MonitorData, CtrlExtMonitor.MdbAppInfo>() {
                {   CtrlExtMonitor.IDX_MonitorData.data1,
                    new CtrlExtMonitor.MdbAppInfo(){Division="611", Code="010"}},
                {   CtrlExtMonitor.IDX_MonitorData.data2,
                    new CtrlExtMonitor.MdbAppInfo(){Division="611", Code="011"}},
                {   CtrlExtMonitor.IDX_MonitorData.data3,
                    new CtrlExtMonitor.MdbAppInfo(){Division="611", Code="012"}},
                {   CtrlExtMonitor.IDX_MonitorData.data4,
                    new CtrlExtMonitor.MdbAppInfo(){Division="611", Code="013"}},
                {   CtrlExtMonitor.IDX_MonitorData.data5,
                    new CtrlExtMonitor.MdbAppInfo(){Division="611", Code="014"}},
                {   CtrlExtMonitor.IDX_MonitorData.data6,
                    new CtrlExtMonitor.MdbAppInfo(){Division="611", Code="015"}},
            };
        /// <summary>
        /// 実行状態ステータスの変遷リスト
        /// </summary>
        private static IDictionary<ExecDatas.ExecState, ExecDatas.ExecState>
            dicNextExecState = new Dictionary<ExecDatas.ExecState, ExecDatas.ExecState>() {
            { ExecDatas.ExecState.WaitJog1, ExecDatas.ExecState.EndJog1 },
            { ExecDatas.ExecState.WaitTrace, ExecDatas.ExecState.ReadTraceData },
        };
        #endregion
        /// <summary>
        /// コンストラクタ
        /// 
        /// ここでは終了指示・実行進捗の情報と通信処理の生成のみ行う。
        /// 実行時の処理はthControlメソッドで行う。
        /// </summary>
        public DuringTuningSeq()
        {
            // comm is given this instance, and it reports back through CommEvent, which
            // StartSequence connects to notifySequenceEvent.
            order = new Order();
            exe = new ExecDatas();
            comm = new DuringTuningComm(this);
        }

        #region メソッド
        /// <summary>
        /// シーケンスの開始準備
        /// </summary>
        /// <param name="axis">アンプ情報</param>
        /// <param name="axisNo">軸番号</param>
        /// <param name="tuningInfo">モータ単体共通情報</param>
        public void PrepareExecuteSequence(AxisManager axis, byte axisNo, TuningCommonInfo tuningInfo
            , ApplicationAddressInfoManager appAddrInfo, CtrlGraphTrace ctrlGraphTrace)
        {
            // These fields must be set before StartSequence, because StartSequence subscribes to
            // ctrlGraph and thControl uses axis, tuningInfo and ctrlGraph from its first tick.
            this.axis = axis;
            this.axisNo = axisNo;
            this.tuningInfo = tuningInfo;
            this.appAddrInfo = appAddrInfo;
            ctrlGraph = ctrlGraphTrace;

            ApplicationSettingsManager settings = ApplicationSettingsManager.Instance;
            // Loads tuningInfo.TraceCondition from the axis, the address info and the
            // position-tuning settings. readTraceSettingFile can later override the sampling
            // period and trigger point from the temporary settings file.
            this.tuningInfo.TraceCondition.ReadCondition(this.axis, this.appAddrInfo, settings, settings.SettingsPositionTuning);

            // Hands the same inputs to the comm wrapper; the wrapper is not started until
            // StartSequence.
            comm.OnPrepareLoad(axis, axisNo, tuningInfo, appAddrInfo);
        }

        /// <summary>
        /// シーケンスの開始
        /// </summary>
        public void StartSequence(PositionTuningStepCount progressSize, string dllPath)
        {
            // progressSize sets the upper bounds for the step and execution numbers that
            // verifyOutputDataFormat accepts, and dllPath goes into every AnalysisArgument.
            this.progressSize = progressSize;
            this.dllPath      = dllPath;

            // Subscribes once per StartSequence call; the handler is what moves DisplayTraceData
            // on to FinishDisplayTraceData.
            ctrlGraph.FinishLoadTraceDataCsvEvent += new CtrlGraphTrace.FinishLoadTraceDataCsvEventHandler(finishLoadTraceFileEvent);
			
            // Init is the signal thControl waits for before its one-time setup (drive recorder
            // suspend, trace condition, jog ready), after which it switches the Order to Moving.
            order.WriteLock(() => { order.StOrder = Order.State.Init; });

            // 制御用スレッドを起動する
            threadMain = new Thread(thControl);
            CommonUtil.SetCulture(threadMain);
            threadMain.Start();

            // The comm handler is attached after thControl has started and before comm.Start, so
            // thControl may already be inside its Init branch when comm starts reporting.
            comm.CommEvent += new DuringTuningComm.FromCommEventHandler(notifySequenceEvent);
            comm.Start();

            // 制御カウンタを初期化する
            counterStep = 0;
            // Step 0 with execution 1 is the starting progress sent to the wizard by the
            // updateProgress call below; later values come from the analysis output rows.
            counterExec = 1;

            updateProgress(false, false, false);
        }
        /// <summary>
        /// シーケンスの終了要求
        /// </summary>
        public bool RequestExit(TuningResultInfo resultInfo)
        {
            // Returns true only when the sequence has already reached Finished. In that case the
            // drive recorder is also resumed here, if thControl left it suspended.
            bool ret = false;
            order.WriteLock(() =>
            {
                // The first stop request wins: a later RequestExit or Disconnect is ignored, so an
                // error raised during shutdown cannot replace the reason the sequence stopped.
                // From None, Init or Moving, the request is stored as ReceivedFinish together with
                // the given result, and thControl picks it up on its next tick.
                switch (order.StOrder)
                {
                    case Order.State.Finished:
                        ret = true;
                        break;
                    case Order.State.ReceivedFinish:
                    case Order.State.ReceivedDisconnect:
                        // 既に終了要求を受けている場合は何もしない。
                        break;
                    default:
                        order.StOrder = Order.State.ReceivedFinish;
                        order.ResultInfo = resultInfo;
                        break;
                    }
                });
            if (ret) reastartDriveRecorder();
            return ret;
        }

        /// <summary>
        /// 切断処理が要求された場合に処理を行う
        /// </summary>
        public bool Disconnect()
        {
            // Follows the same rules as RequestExit, but stores ReceivedDisconnect without a
            // result, which thControl turns into Cancel. It does not resume the drive recorder.
            bool ret = false;
            order.WriteLock(() =>
            {
                switch (order.StOrder)
                {
                    case Order.State.Finished:
                        ret = true;
                        break;
                    case Order.State.ReceivedFinish:
                    case Order.State.ReceivedDisconnect:
                        // 既に終了要求を受けている場合は何もしない。
                        break;
                    default:
                        order.StOrder = Order.State.ReceivedDisconnect;
                        break;
                    }
                });
            return ret;
        }

        private void reastartDriveRecorder()
        {
            bool bRestart = true;
            // The flag is read and set back to true inside one WriteLock call, so a second call
            // finds true and does not resume again; SyncResumeDriveRecorder runs once per suspend
            // even though the end of thControl and a later RequestExit both call this.
            exe.WriteLock(() => { bRestart = exe.bRestartDriveRecorder; exe.bRestartDriveRecorder = true; });
            if (bRestart == false)  // 通信は抜けているので、ドライブレコーダを再開する
                comm.SyncResumeDriveRecorder();
        }

        /// <summary>
        /// 進捗状況を通知する。
        /// </summary>
        /// <param name="bTable">進捗テーブルのみのアップデートならtrueが設定される</param>
        /// <param name="retry">リトライを行うのであればtrueが設定される</param>
        /// <param name="finish">最終処理ならtrueが設定される</param>
        private void updateProgress(bool bTable, bool retry, bool finish)
        {
            // Sends the table-only flag, the retry status and the finish flag together with the
            // current counters; nothing is sent when no handler is attached.
            if (updateProgressEvent != null)
            {
                updateProgressEvent(this, new UpdateProgressEventArgs(bTable, retry, counterStep, counterExec, finish));
            }
        }

        /// <summary>
        /// 最終行以外の解析結果データのチェック
        /// </summary>
        /// <param name="last">チェック対象</param>
        /// <returns>チェック結果</returns>
        private TuningResultInfo verifyOutputData(PTuningAdjustResult last)
        {
            // 今回の試行回数で、未完了の解析結果データであるかチェックを行う
            TuningResultInfo result = verifyOutputDataFormat(traceFileNameNumber,
                PTuningAdjustResult.StatusCompletionFlag.Incomplete,
                last, progressSize);
            // The row must belong to the current trial and still be Incomplete. Only when that
            // format check passes is the error flag examined: an error on trial 1 is a start
            // error, an error on a later trial counts toward the retry limit, and an error-free
            // trial resets the count.
            if (result.Result == TuningResultInfo.ResultKind.OK)
            {
                // 1回目の試行でエラーの場合は開始エラー
                if (traceFileNameNumber == 1 && last.ErrorFlag != 0)
                {
                    result.Result = TuningResultInfo.ResultKind.StartError;
                    // ErrorNumber takes the trial number written in the row itself.
                    result.ErrorNumber = last.NumberOfMeasurements;
                }
                else if (last.ErrorFlag != 0)
                {
                    // counterRetry counts consecutive failing trials and is reset by thControl's
                    // Init branch and by any clean trial. If TraceRetryMax were 3, errors on
                    // trials 2, 3 and 4 would give RetryError on trial 4, while errors on 2 and 3,
                    // a clean trial 4 and an error on 5 would leave the count at 1. Below the
                    // limit the result stays OK and the caller reports a retry.
                    counterRetry++;
                    if (counterRetry >= TuningCommonInfo.TraceRetryMax)
                    {
                        result.Result = TuningResultInfo.ResultKind.RetryError;
                        result.ErrorNumber = last.NumberOfMeasurements;
                    }
                }
                else
                {
                    counterRetry = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// 最終行データの妥当性を確認します。
        /// </summary>
        /// <param name="last2">最終処理の1つ前の処理結果</param>
        /// <param name="last">最終処理の処理結果</param>
        /// <returns>処理した結果を返却します。</returns>
        private TuningResultInfo verifyOutputLastData(PTuningAdjustResult last2, PTuningAdjustResult last)
        {
            // 一つ前の解析結果データのフォーマットをチェック
            TuningResultInfo result = verifyOutputDataFormat(traceFileNameNumber,
                null,
                last2, progressSize);
            // Used when the output has one row more than the current trial number. The
            // second-to-last row must belong to the current trial (any completion flag), and the
            // last row must be Completed, flagged final, and name a trial from 1 up to the current
            // one. For example, on trial 3 with four rows, index 2 must say trial 3, and index 3
            // must be a Completed final row naming trial 1, 2 or 3.
            if (result.Result == TuningResultInfo.ResultKind.OK)
            {
                // 最終行の解析結果データのフォーマットをチェック
                result = verifyOutputDataFormat(null,
                    PTuningAdjustResult.StatusCompletionFlag.Completed,
                    last, progressSize);
                if (result.Result == TuningResultInfo.ResultKind.OK)
                {
                    // 最終行の解析結果データであることを判定
                    if (last.IsFinalData == false)
                    {
                        result.Result = TuningResultInfo.ResultKind.OtherError;
                        result.OtherErrorMsg = Resources.MsgErrAnaOutput;
                        return result;
                    }
                    // トレース波形の表示保存番号と最終行データが示す試行回数の齟齬の確認
                    if (last.NumberOfMeasurements <= 0 ||
                        traceFileNameNumber < last.NumberOfMeasurements)
                    {
                        result.Result = TuningResultInfo.ResultKind.OtherError;
                        result.OtherErrorMsg = Resources.MsgErrAnaOutput;
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 解析結果データの出力項目の値をチェックする
        /// </summary>
        /// <param name="index">null以外を設定した場合、解析結果データの試行回数の値は、指定された値と等しいかチェック</param>
        /// <param name="complete">null以外を設定した場合、解析結果データの完了フラグの値は、指定された値と等しいかチェック</param>
        /// <param name="data">チェック対象の解析結果データ</param>
        /// <param name="progress">調整動作ステップ情報</param>
        /// <returns>チェック結果</returns>
        private TuningResultInfo verifyOutputDataFormat(int? index
            , PTuningAdjustResult.StatusCompletionFlag? complete
            , PTuningAdjustResult data, PositionTuningStepCount progress)
        {
            // The checks run in order and only the first failure is reported, always as OtherError
            // with the analysis-output message. If none fails, the fresh TuningResultInfo is
            // returned untouched, and callers compare it against OK.
            TuningResultInfo result = new TuningResultInfo();
            // Bounds enforced below: the trial number must equal index when index is given;
            // NextStep must be 1..progress.NumStep; NextExecutionCount must be
            // 1..progress.NumStepCount; the completion flag must be a defined enum value and equal
            // complete when complete is given; ErrorFlag must not be negative. For example, with
            // NumStep 5, a row with NextStep 0 or 6 is rejected.
            string msg = Resources.MsgErrAnaOutput;
            // 解析結果データでチェック対象の出力変数が候補より外れている場合はエラー
            if (index.HasValue                && data.NumberOfMeasurements != index.Value) { result.Result = TuningResultInfo.ResultKind.OtherError; result.OtherErrorMsg = msg; }
            else if (data.NextStep                <= 0 || progress.NumStep         < data.NextStep          ) { result.Result = TuningResultInfo.ResultKind.OtherError; result.OtherErrorMsg = msg; }  // ステップNo、ステップ実行回数は 1始まり
            else if (data.NextExecutionCount      <= 0 || progress.NumStepCount    < data.NextExecutionCount) { result.Result = TuningResultInfo.ResultKind.OtherError; result.OtherErrorMsg = msg; }  // ステップNo、ステップ実行回数は 1始まり
            else if (Enum.IsDefined(typeof(PTuningAdjustResult.StatusCompletionFlag), data.CompletionFlag) == false)
                                                                                                   { result.Result = TuningResultInfo.ResultKind.OtherError; result.OtherErrorMsg = msg; }
            else if (complete                   != null &&             data.CompletionFlag != complete.Value ) { result.Result = TuningResultInfo.ResultKind.OtherError; result.OtherErrorMsg = msg; }
            else if (data.ErrorFlag               < 0   )              { result.Result = TuningResultInfo.ResultKind.OtherError; result.OtherErrorMsg = msg; }
            return result;
        }
        #endregion

        #region スレッド制御処理

        /// <summary>
        /// モータ単体調整の制御行うスレッドの処理です。
        /// </summary>
        private void thControl()
        {
            // シーケンス処理のインターバル[msec]
            // 中断検知やスレッドの同期の関係で10～100を指定する。
            int sleepMsec = 50;
            // ウィザード側への終了通知で通知するメッセージの種別
            MessageManager.MessageType msgType = MessageManager.MessageType.Information;
            // シーケンス処理の終了状態
            TuningResultInfo tuningResult = new TuningResultInfo();

            // Everything from the first tick to the end of the loop is inside this try, so any
            // exception ends the loop with an error result and the shutdown steps below still run.
            try
            {
                EventArgs args = new EventArgs();
                bool bContinue = true;
                // count paces the monitor event. The event is raised when count is 0, count is
                // then set to 10, and it drops by one per 50 ms tick, so a subscriber is called
                // about every 500 ms.
                uint count = 0;
                // Each pass first acts on any Init or stop request in the Order; only when none is
                // pending does it run one sequenceExecute step.
                while (bContinue)
                {
                    if (updateMonitorEvent != null && count == 0)
                    {
                        updateMonitorEvent(this, args);
                        count = 10;
                    }
                    Thread.Sleep(sleepMsec);
                    count--;

                    // 終了指示を監視して中断要求なら終了する
                    Order.State st = Order.State.None;
                    // The Order state is copied under ReadLock, and the branches below act on that
                    // copy.
                    order.ReadLock(() => st = order.StOrder);
                    // Runs once per StartSequence. It suspends the drive recorder and clears
                    // bRestartDriveRecorder so the end of the run knows to resume it, refreshes
                    // the trace settings, sends the trace condition and the jog direction, and
                    // sets bRequestJog so shutdown knows that servo off and jog end are needed.
                    if (st == Order.State.Init)
                    {
                        // ドライブレコーダの連続通信を中断
                        comm.SyncSuspendDriveRecorder();
                        exe.WriteLock(() => exe.bRestartDriveRecorder = false);

                        // トレース情報ファイル設定値読込の処理
                        readTraceSettingFile();

                        // 指令点とエンコーダ点のアクセス方向を送信
                        comm.SyncWriteOpeTraceCondition();

                        // 波形表示保存CSV形式に出力する情報を格納する構造体を初期化する
                        ctrlGraph.CreateGraphTables();

                        // ジョグ 方向の値を送信
                        bool orderDirectionValue = Convert.ToBoolean(tuningInfo.TraceCondition.CommandDirectionValue);
                        comm.SyncRequestJogReady(orderDirectionValue);

                        exe.WriteLock(() => exe.bRequestJog = true);

                        // トレースデータ採取開始
                        comm.WriteAmpParameter("150", "010", 1);

                        // Retry counting starts fresh for this session. Switching the Order to
                        // Moving is what lets sequenceExecute and the trace read proceed.
                        counterRetry = 0;
                        order.WriteLock(() => order.StOrder = Order.State.Moving);
                        // continue skips sequenceExecute on this tick, so the first jog starts on
                        // the next tick.
                        continue;
                    }
                    // The stored result decides the message type. OtherError is shown as Error;
                    // StartError, RetryError and Cancel keep Information; any other kind,
                    // including OK, is replaced by OtherError with the MSG_W062 message.
                    if (st == Order.State.ReceivedFinish)
                    {
                        // 終了通知を受けたのであれば、値を重複処理しないようにして終了する
                        order.ReadLock(() => tuningResult = order.ResultInfo);
                        switch (tuningResult.Result)
                        {
                            case TuningResultInfo.ResultKind.OtherError:
                                msgType = MessageManager.MessageType.Error;
                                break;
                            case TuningResultInfo.ResultKind.StartError:
                                break;
                            case TuningResultInfo.ResultKind.RetryError:
                                break;
                            case TuningResultInfo.ResultKind.Cancel:
                                break;
                            default:
                                tuningResult.Result = TuningResultInfo.ResultKind.OtherError;
                                tuningResult.OtherErrorMsg = MessageManager.GetMessage("MSG_W062"
                                    , Resources.Title_PositionTuningDialog);
                                msgType = MessageManager.MessageType.Error;
                                break;
                        }
                        bContinue = false;
                        // With bContinue false the loop ends and shutdown runs. Stop requests
                        // arriving after this are ignored, because the Order still reads
                        // ReceivedFinish.
                        continue;
                    }
                    // 通信切断受け付けたのであれば、終了する
                    if (st == Order.State.ReceivedDisconnect)
                    {
                        // A disconnect from the wizard ends the run as Cancel with the Information
                        // message type.
                        tuningResult.Result = TuningResultInfo.ResultKind.Cancel;
                        bContinue = false;
                        continue;
                    }

                    // シーケンス処理(トレースデータ採取はシーケンス処理完了まで継続実施)
                    if (sequenceExecute(sleepMsec))
                    {
                        // A true return means CompletedTuningWait has counted down; tuningResult
                        // then keeps the value it was created with.
                        bContinue = false;
                        continue;
                    }

                }
            }
            catch (SetupApplicationException ex)
            {
                // A SetupApplicationException, such as a failed parameter write in SendParameters,
                // keeps its message; its Warning level maps to MessageType.Warning and any other
                // level to Error.
                tuningResult.Result = TuningResultInfo.ResultKind.OtherError;
                tuningResult.OtherErrorMsg = ex.Message;
                msgType = ex.ErrorType == SetupApplicationException.ErrorLevel.Warning
                    ? MessageManager.MessageType.Warning
                    : MessageManager.MessageType.Error;

            }
            catch (Exception ex)
            {
                // 上位にはエラーは投げず、結果情報にエラーを格納して終了要求する
                LogManager.WriteErrorLog(ex);
                // Any other exception is logged and reported as OtherError. It is not rethrown, so
                // FinishThreadEvent is still raised.
                tuningResult.Result = TuningResultInfo.ResultKind.OtherError;
                tuningResult.OtherErrorMsg = ex.Message;
                msgType = MessageManager.MessageType.Error;
            }

            // 各終了通知を送る
            bool stoped = false;
            // Shutdown first asks the graph control to stop loading. The returned flag says
            // whether loading has stopped, and the finally block keeps asking until it has.
            try
            {
                // 波形読み込みを抜けるように動きを促す
                stoped = ctrlGraph.StopLoadTraceData();

                if (axis.IsConnected)
                {
                    try
                    {
                        // These stop requests are sent only while the axis is still connected.
                        comm.SyncRequestSuspendTrace();
                        bool requestJog = false;
                        exe.ReadLock(() => requestJog = exe.bRequestJog);
                        // bRequestJog is set only after SyncRequestJogReady in the Init branch, so
                        // servo off and jog end are sent only when jog was actually readied.
                        if (requestJog)
                        {
                            // ジョグ動作が可能になっている場合のみ実施

                            // サーボオフ要求は非同期で送信し、終了状態の間は通信イベントで完了のみを受け取る
                            exe.WriteLock(() => exe.OnFinishState = true);
                            comm.ASyncRequestServoOff();

                            // DONEになるまでポーリングする
                            bool done = false;
                            DateTime st = DateTime.Now;
                            TimeSpan timeout = TimeSpan.FromSeconds(5);
                            // Polls with Thread.Sleep(0) for at most 5 seconds; on timeout the jog
                            // end request is sent anyway.
                            while (done == false)
                            {
                                Thread.Sleep(0);
                                if (DateTime.Now - st >= timeout) break;
                                exe.ReadLock(() => done = exe.FinishState_DoneServoOff);
                            }
                            comm.SyncRequestJogEnd();
                        }
                    }
                    catch (Exception error)
                    {
                        // UIスレッド側で通信エラーが先に送信されていなければ設定する
                        if (tuningResult.Result == TuningResultInfo.ResultKind.OK)
                        {
                            tuningResult.Result = TuningResultInfo.ResultKind.OtherError;
                            tuningResult.OtherErrorMsg = error.Message;
                            msgType = MessageManager.MessageType.Error;
                        }
                    }
                }
            }
            finally
            {
                // comm.Exit and the recorder resume run even when the shutdown steps above threw.
                comm.Exit();
                // Resumes the drive recorder only if the Init branch suspended it and no earlier
                // call has resumed it.
                reastartDriveRecorder();

                // 波形読み込みの停止を待つ
                while (stoped == false)
                {
                    Thread.Sleep(0);
                    // Keeps calling StopLoadTraceData without a pause until it reports that
                    // loading has stopped.
                    stoped = ctrlGraph.StopLoadTraceData();
                }
            }
            // スレッド処理によって通信エラーなどが発生する前に削除された際の対策
            if (axis.IsConnected == false)
            {
                // A disconnected axis overrides any result with Cancel and leaves the message type
                // unchanged.
                tuningResult.Result = TuningResultInfo.ResultKind.Cancel;
            }

            // 処理終了通知を行う
            order.WriteLock(() => { order.StOrder = Order.State.Finished; });
            // Finished is set before the event is raised, so a handler that calls RequestExit or
            // Disconnect gets true back. The handlers run on the control thread, not on the thread
            // that called StartSequence.
            if (finishThreadEvent != null)
            {
                finishThreadEvent(this, new FinishThreadEventArgs(tuningResult, msgType));
            }
        }

        #region テーブル送信処理
        /// <summary>
        /// トレースデータの採取とテーブル送信の制御を行う
        /// </summary>
        /// <param name="sleepMsec">シーケンス処理のインターバル[msec]</param>
        /// <returns>処理が終了したならtrueを返す</returns>
        private bool sequenceExecute(int sleepMsec)
        {
            // complete becomes true only in CompletedTuningWait; every other state returns false
            // and keeps thControl's loop running.
            bool complete = false;
            TuningResultInfo result = new TuningResultInfo();

            ExecDatas.ExecState st = ExecDatas.ExecState.None;
            // Init is turned into StartJog1 under the same lock that reads the state, so a trial
            // always begins with the first jog. Each tick handles only the state read here. States
            // that wait on another thread (WaitJog1, WaitStartJog2, WaitTrace, DisplayTraceData)
            // have no case and simply let the tick pass.
            exe.WriteLock(() => 
            {
                if (exe.execState == ExecDatas.ExecState.Init)
                    exe.execState = ExecDatas.ExecState.StartJog1;

                st = exe.execState;
            });

            switch (st)
            {

                case ExecDatas.ExecState.StartJog1:

                    // まず、指定された方向のジョグ動作を送る
                    comm.ASyncRequestJogStart(DuringTuningComm.Direction.First);

                    // WaitJog1 is left only when notifySequenceEvent receives a Finish result,
                    // which dicNextExecState maps to EndJog1.
                    exe.WriteLock(() => exe.execState = ExecDatas.ExecState.WaitJog1);

                    break;

                case ExecDatas.ExecState.EndJog1:

                    // 1回目ジョグ終了後、
                    // 2回目ジョグを動作開始するまでのWait
                    waitStartJog2Timer          = new System.Timers.Timer();
                    // The timer raises Elapsed on a thread-pool thread after WaitStartJog2Timeout
                    // (500 ms). The handler stops the timer so it fires once, then sets StartJog2
                    // for the next tick to act on.
                    waitStartJog2Timer.Elapsed += (sender, args) =>
                    {
                        waitStartJog2Timer.Stop();
                        exe.WriteLock(() => exe.execState = ExecDatas.ExecState.StartJog2);
                    };
                    waitStartJog2Timer.Interval = WaitStartJog2Timeout;
                    waitStartJog2Timer.Start();

                    // Until the timer fires, WaitStartJog2 has no case here and ticks pass without
                    // action.
                    exe.WriteLock(() => exe.execState = ExecDatas.ExecState.WaitStartJog2);

                    break;

                case ExecDatas.ExecState.StartJog2:

                    // 次に、もう一つの方向のジョグ動作を送る
                    comm.ASyncRequestJogStart(DuringTuningComm.Direction.Second);

                    // The next Finish event from comm moves WaitTrace on to ReadTraceData.
                    exe.WriteLock(() => exe.execState = ExecDatas.ExecState.WaitTrace);

                    break;

                case ExecDatas.ExecState.ReadTraceData:

                    // トレースデータを取得する
                    comm.ReadTraceData(out analogData, out digitalData, () =>
                    {
                        bool bStop = false;
                        order.ReadLock(() => bStop = (order.StOrder != Order.State.Moving));
                        return bStop;
                    });

                    Order.State orderSt = Order.State.None;
                    order.ReadLock(() => orderSt = order.StOrder);
                    // If a stop request cut the read short, the state stays ReadTraceData, and the
                    // next thControl tick sees the request and ends the loop.
                    if (orderSt == Order.State.Moving)
                    {
                        // 取得したトレースデータを保存する
                        exe.WriteLock(() => exe.execState = ExecDatas.ExecState.SaveTraceDataFile);
                    }

                    break;

                case ExecDatas.ExecState.SaveTraceDataFile:

                    // トレースデータファイル保存処理
                    string tempFolder = FileManagerPTuning.GetTemporaryFolderPath();
                    // The file name is Name_File_Input3 formatted with the trial number, so each
                    // trial writes its own CSV in the temporary folder. traceFilePath is kept for
                    // the analysis and display steps.
                    string fileName = string.Format(Resources.Name_File_Input3, traceFileNameNumber);
                    traceFilePath = Path.Combine(tempFolder, fileName);
                    result = ctrlGraph.SaveDataFile_csv(traceFilePath, analogData, digitalData);
                    if (result.Result != TuningResultInfo.ResultKind.OK)
                    {
                        // On a failed save the state stays SaveTraceDataFile. RequestExit turns
                        // the Order into ReceivedFinish, and thControl stops on its next tick
                        // before this case runs again.
                        RequestExit(result);
                    }
                    else
                    {
                        // 解析処理
                        exe.WriteLock(() => exe.execState = ExecDatas.ExecState.ExecuteAnalysis);
                    }

                    break;

                case ExecDatas.ExecState.ExecuteAnalysis:

                    // 解析 DLLの呼出
                    AnalysisArgument analysisArgument = new AnalysisArgument(dllPath
                        , FileManagerPTuning.GetTemporaryFolderPath()
                        , Resources.Name_File_Input1
                        , Resources.Name_File_Input2
                        , Path.GetFileName(traceFilePath)
                        , Resources.Name_File_Output1);
                    // The analysis DLL runs on its own thread, and completeAnalysisEvent stores
                    // its outcome in exe.AnalysisThreadError.
                    analysisThread = new AnalysisThread(analysisArgument);
                    analysisThread.CompleteEvent += new AnalysisThread.CompleteAnalysisHandler(completeAnalysisEvent);
                    // Clearing the stored outcome before Start means FinishExecuteAnalysis cannot
                    // act on the previous trial's result.
                    exe.WriteLock(() => exe.AnalysisThreadError = null);
                    analysisThread.Start();

                    // 1回目の解析時のみ、0番目のトレース生データの保存を指示する
                    if (traceFileNameNumber == 1)
                    {
                        // On the first trial only, index 0 of the raw trace data is marked to be
                        // kept, so that FinishDisplayTraceData can later store it in
                        // tuningInfo.SavingTraceData.
                        List<int> indexList = new List<int>() { 0 };
                        ctrlGraph.OrderSavingTraceRawData(indexList);
                    }

                    // トレースデータ表示保存CSV読み込みを行う
                    ctrlGraph.LoadingDataFile_csv(traceFilePath);

                    // From here, display and analysis run side by side; finishLoadTraceFileEvent
                    // advances DisplayTraceData once the CSV has loaded.
                    exe.WriteLock(() => exe.execState = ExecDatas.ExecState.DisplayTraceData);

                    break;

                case ExecDatas.ExecState.FinishDisplayTraceData:

                    // 1回目の解析時のみ、保存を指示したトレース生データを取得して格納する。
                    if (traceFileNameNumber == 1)
                    {
                        // A null result leaves the state unchanged, so this case runs again on
                        // each tick until the saved raw data is available.
                        IList<TraceRawData> savingTraceData = ctrlGraph.GetSavingTraceRawData(1);
                        if (savingTraceData == null)
                            break;
                        tuningInfo.SavingTraceData = savingTraceData;
                    }

                    exe.WriteLock(() => exe.execState = ExecDatas.ExecState.FinishExecuteAnalysis);

                    break;

                case ExecDatas.ExecState.FinishExecuteAnalysis:

                    // スレッド実行エラーの検知
                    ErrorEventArgs error = null;
                    // Until completeAnalysisEvent has stored a value, error is null and the state
                    // stays put, so this case polls once per tick.
                    exe.ReadLock(() => error = exe.AnalysisThreadError);
                    if (error != null)
                    {
                        // 解析スレドの停止を待つ
                        analysisThread.Stop();
                        analysisThread = null;
                        if (error.ErrorOccured)
                        {
                            //例外情報をログ出力
                            LogManager.WriteErrorLog(error.exception);

                            //エラー終了する
                            result.Result = TuningResultInfo.ResultKind.OtherError;
                            result.OtherErrorMsg = MessageManager.GetMessage("MSG_06300_W200");
                            RequestExit(result);
                        }
                        else
                        {
                            // 調整後パラメータ出力値チェック処理に移行する
                            exe.WriteLock(() => exe.execState = ExecDatas.ExecState.CheckOutputError);
                        }
                    }

                    break;

                case ExecDatas.ExecState.CheckOutputError:

                    // 解析結果データを読み込む
                    outputList = FileManagerPTuning.LoadOutputFile1(tuningInfo.ValidAdjustParam.Count());
                    if (outputList == null || outputList.Count == 0)
                    {
                        result.Result = TuningResultInfo.ResultKind.OtherError;
                        result.OtherErrorMsg = Resources.MsgErrAnaOutput;
                        RequestExit(result);
                    }
                    else
                    {
                        // 解析結果データの最終行の情報を格納する。
                        PTuningAdjustResult last = outputList.Last();
                        // 行数が、現在の試行回数と等しい場合の処理
                        // 解析結果データテーブルの最終行が、今回の試行回数の情報が格納された行なら、
                        // 調整後パラメータ送信処理に移行する(=0行目の解析結果データの場合も含んでいる)               
                        if (outputList.Count == traceFileNameNumber)
                        {
                            result = verifyOutputData(last);
                            if (result.Result != TuningResultInfo.ResultKind.OK)
                            {
                                RequestExit(result);
                            }
                            else
                            {
                                // 進捗情報を取得し、ウィザード側に通知する
                                counterStep = last.NextStep;
                                counterExec = last.NextExecutionCount;
                                bool retry = last.ErrorFlag != 0;
                                updateProgress(false, retry, false);

                                // 試行回数を進める
                                this.traceFileNameNumber++;

                                // The trial number has already been advanced, so the next save
                                // uses the next file name and the next check expects one more row.
                                exe.WriteLock(() => exe.execState = ExecDatas.ExecState.SendParameters);
                            }
                        }

                        // 解析結果データテーブルの行が、今回の試行回数より1多い場合、
                        // 調整完了の処理へと移行する
                        else if (outputList.Count == traceFileNameNumber + 1)
                        {
                            //行数が 次回試行回数と等しい場合の処理
                            //最終行と、その1行前の行の情報を使用してチェックする。
                            PTuningAdjustResult last2 = outputList[outputList.Count() - 2];
                            // last2 is the row for the current trial, and its NextStep and
                            // NextExecutionCount become the final progress shown.
                            result = verifyOutputLastData(last2, last);
                            if (result.Result != TuningResultInfo.ResultKind.OK)
                            {
                                RequestExit(result);
                            }
                            else
                            {
                                // モータ単体調整完了処理
                                counterStep = last2.NextStep;
                                counterExec = last2.NextExecutionCount;
                                updateProgress(false, false, false);
                                // The completion path goes straight to CompletedTuning; the
                                // AdjustParameter values of the final row are not written to the
                                // axis.
                                exe.WriteLock(() => exe.execState = ExecDatas.ExecState.CompletedTuning);
                            }
                        }
                        else
                        {
                            //行数が、上記以外の場合の処理
                            //終了要求処理に移行する
                            result.Result = TuningResultInfo.ResultKind.OtherError;
                            result.OtherErrorMsg = Resources.MsgErrAnaOutput;
                            RequestExit(result);
                        }
					}

                    break;

                case ExecDatas.ExecState.SendParameters:

                    // 解析結果データテーブルの最終行の情報を格納する(1行目以降)
                    PTuningAdjustResult lastData = outputList.Last();
                    // Parameters are written in ValidAdjustParam order, pairing entry i with
                    // AdjustParameter[i] of the last output row. The loop count is the same count
                    // that LoadOutputFile1 was given.
                    for (int i = 0; i < tuningInfo.ValidAdjustParam.Count(); i++)
                    {
                        DSAmpInfo.TBL_500_SetupApplicationAddressRow Parm = tuningInfo.ValidAdjustParam[i];
                        decimal Data = lastData.AdjustParameter[i];

                        bool ret = AxisUtils.WriteParameterValue(axisNo, Parm, Data);
                        if (!ret)
                        {
                            // A failed write throws with the address as six hex digits (an address
                            // of 0x1234 prints as 0x001234). thControl catches the exception and
                            // ends the run as OtherError; parameters written before the failure
                            // stay written.
                            throw new SetupApplicationException(string.Format("Write Parameter error. Address=0x{0:X6}",
                                Parm.Address));
                        }
                    }

                    // トレース情報ファイル設定値を再度読み込み、更新した条件を送信する
                    readTraceSettingFile();
                    // The trace settings are reread after each parameter write, so changes to the
                    // settings file between trials apply to the next trial's trace.
                    comm.SyncWriteConditionUpdatedSetting();

                    // Returning to StartJog1 begins the next trial with both jogs and a new trace.
                    exe.WriteLock(() => exe.execState = ExecDatas.ExecState.StartJog1);

                    break;

                case ExecDatas.ExecState.CompletedTuning:

                    // A table-only progress update with the finish flag tells the wizard that
                    // tuning is done while the sequence keeps ticking.
                    updateProgress(true, false, true);

                    exe.WriteLock(() => exe.execState = ExecDatas.ExecState.CompletedTuningWait);

                    // 2000 ms divided by the tick interval gives the number of ticks to wait: with
                    // sleepMsec at 50 that is 40 ticks, about 2 seconds, before sequenceExecute
                    // returns true.
                    CounterCompleteWait = (uint)2000 / unchecked((uint)sleepMsec); //トレース波形読み込み中の次の処理への遷移を防ぐ

                    break;

                case ExecDatas.ExecState.CompletedTuningWait:

                    // Decremented once per tick; complete is set when it reaches 0, which ends
                    // thControl's loop.
                    CounterCompleteWait--;
                    if (CounterCompleteWait == 0)
                        complete = true;

                    break;

            }
            return complete;
        }

        #endregion
        #endregion

        #region イベント処理

        /// <summary>
        /// 制御処理の進捗状態を検知する
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">通信の結果</param>
        private void notifySequenceEvent(object sender, DuringTuningComm.CommEventArgs e)
        {
            TuningResultInfo info;

            bool onFinish = false;
            // While thControl is shutting down (OnFinishState), any comm event is taken as the
            // servo-off completion and is not used for anything else.
            exe.ReadLock(() => onFinish = exe.OnFinishState);
            if (onFinish)
            {
                exe.WriteLock(() => exe.FinishState_DoneServoOff = true);
                return;
            }
            switch (e.CodeResult)
            {
                case DuringTuningComm.CommEventArgs.Result.Finish:
                    ExecDatas.ExecState st = ExecDatas.ExecState.None;
                    exe.ReadLock(() => st = exe.execState);
                    // Only WaitJog1 and WaitTrace have a follow-on state in dicNextExecState; a
                    // Finish event in any other state is ignored.
                    if (dicNextExecState.ContainsKey(st))
                        exe.WriteLock(() => exe.execState = dicNextExecState[st]);
                    break;
                case DuringTuningComm.CommEventArgs.Result.ErrorOccured:
                    info = new TuningResultInfo();
                    info.Result = TuningResultInfo.ResultKind.OtherError;
                    info.OtherErrorMsg = e.ErrorMessage;
                    // A communication error becomes an OtherError stop request carrying the comm
                    // message; result codes other than Finish and ErrorOccured are ignored.
                    RequestExit(info);
                    break;
            }

        }
        /// <summary>
        /// 解析処理完了のイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">ErrorEventArgs</param>
        private void completeAnalysisEvent(object sender, ErrorEventArgs e)
        {
            // Stores the analysis outcome, success or failure, for FinishExecuteAnalysis to pick
            // up. It runs on whichever thread raises CompleteEvent.
            exe.WriteLock(() => exe.AnalysisThreadError = e);
        }

        /// <summary>
        /// トレース波形読み込み処理が完了した時の処理です。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">FinishLoadTraceDataCsvEventArgsのインスタンス</param>
        private void finishLoadTraceFileEvent(object sender, CtrlGraphTrace.FinishLoadTraceDataCsvEventArgs e)
        {
            // 中断によってイベントが呼ばれた時は何もしない
            if (e.bSuspended) return;
            // A load error stops the sequence through RequestExit, and no graph update is
            // requested for it.
            if (e.ErrorOccured)
            {
                //エラー終了する
                TuningResultInfo ret = new TuningResultInfo();
                ret.Result = TuningResultInfo.ResultKind.OtherError;
                ret.OtherErrorMsg = e.ErrorMessage;
                RequestExit(ret);
                return;
            }

            // 状態変数を表示処理が終わったことにする
            exe.WriteLock(() =>
            {
                // Only DisplayTraceData is advanced, so a load event that arrives in any other
                // state does not move the sequence.
                if (exe.execState == ExecDatas.ExecState.DisplayTraceData)
                    exe.execState = ExecDatas.ExecState.FinishDisplayTraceData;
            });

            // トレース波形の更新を要求する
            if (this.updateGraphEvent != null) this.updateGraphEvent(this, new EventArgs());
        }
        #endregion

        #region API連携処理
        /// <summary>
        /// 状態レジスタ用の表示情報を取得します。
        /// </summary>
        /// <returns>表示情報を返します。</returns>
        public Dictionary<CtrlExtMonitor.IDX_AlarmLamp, CtrlExtMonitor.MdbAppInfo> InfoAlarmLamp
        {
            get
            {
                // Returns the field's dictionary itself, not a copy, so a change made by a caller
                // is seen by every later reader.
                return this.dicAlarmLamp;
            }
        }
        /// <summary>
        /// モニタ表示用の表示情報を取得します。
        /// </summary>
        /// <returns>表示情報を返します。</returns>
        public Dictionary<CtrlExtMonitor.IDX_MonitorData, CtrlExtMonitor.MdbAppInfo> InfoMonitorData
        {
            get
            {
                // Also returns the field's own dictionary, shared with every caller.
                return this.dicMonitorData;
            }
        }
        #endregion

        #region Adjust_Trace_Setting.txt関連
        /// <summary>
        /// Adjust_Trace_Setting.txtを読み込む
        /// </summary>
        private void readTraceSettingFile()
        {
            // The file is read only when at least one of the two flags is 0. When both are
            // nonzero, the trigger point comes from the configuration and the sampling period
            // stays as ReadCondition set it.
            SettingsPositionTuningInfo settingInfo = ApplicationSettingsManager.Instance.SettingsPositionTuning;
            //どれか一つでも0(アナログトレースサンプリング周期を指定する)ならトレース情報ファイルを読む
            //設定画面で、全ての項目が自動設定に設定している場合はファイルを読み込まない
            if (settingInfo.SamplingTimeFlag == 0 || settingInfo.HorizontalPositionFlag == 0)
            {
                //tempフォルダ内のファイルを探す
                string tempFolder = CalvaVik.SetupSystem.SS01062.File.FileManagerPTuning.GetTemporaryFolderPath();
                string fileName = Resources.Name_File_Trace_Setting;
                string path = Path.Combine(tempFolder, fileName);
                try
                {
                    using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
                    {
                        string str = String.Empty;
                        //トレース周期
                        str = sr.ReadLine().Trim();
                        if (settingInfo.SamplingTimeFlag == 0)
                        {
                            double update = 0;
                            // A first line that does not parse as a double leaves the sampling
                            // period unchanged and raises no error.
                            if (double.TryParse(str, out update))
                            {
                                tuningInfo.TraceCondition.SamplingStandard = update;
                            }
                        }

                        //位置偏差
                        if (settingInfo.HorizontalPositionFlag == 0)
                        {
                            str = sr.ReadLine().Trim();
                            // ushort.Parse throws on text that is not a whole number from 0 to
                            // 65535. That, a missing file, or a missing line (ReadLine returns
                            // null, and Trim then throws) all land in the catch below.
                            ushort update = ushort.Parse(str);
                            tuningInfo.TraceCondition.TriggerBufferPoint = update;
                            // The backup is static and shared by every instance, so a later
                            // session whose file cannot be read falls back to the last trigger
                            // point read successfully.
                            bakTriggerBufferPoint = tuningInfo.TraceCondition.TriggerBufferPoint;
                        }
                        else
                        {
                            tuningInfo.TraceCondition.SetTriggerBufferPointFromConfig();
                        }
                    }
                }
                catch
                {
                    if (bakTriggerBufferPoint.HasValue)
                    {
                        tuningInfo.TraceCondition.TriggerBufferPoint = bakTriggerBufferPoint.Value;
                    }
                    else
                    {
                        tuningInfo.TraceCondition.SetTriggerBufferPointFromConfig();
                    }
                }
            }
            else
            {
                tuningInfo.TraceCondition.SetTriggerBufferPointFromConfig();
            }
            {
                // 範囲外のチェックを行い、アンプ表示での誤認を防ぐ
                ushort limit = (ushort)tuningInfo.TraceCondition.TraceMode.GetBufferingPoints();
                // The trigger point is capped at the trace mode's buffering point count; for
                // example, 1200 with a limit of 1000 becomes 1000.
                if (tuningInfo.TraceCondition.TriggerBufferPoint > limit) tuningInfo.TraceCondition.TriggerBufferPoint = limit;
                // TriggerIndex is the trigger point as a whole percentage of the limit: 250 of
                // 1000 gives 25, and 1000 of 1000 gives 100. Math.Round on a decimal rounds halves
                // to even, so 125 of 1000 (12.5) gives 12 and 135 (13.5) gives 14; the added 0.1
                // is dropped by the int cast.
                tuningInfo.TraceCondition.TriggerIndex = (int)(Math.Round(Convert.ToDecimal(tuningInfo.TraceCondition.TriggerBufferPoint) * 100.0M / limit) + 0.1M);
            }
        }
        #endregion
    }
}
