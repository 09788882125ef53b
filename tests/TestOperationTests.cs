/*
 * Drives TestOperationManager against a StandInAmplifier through the step cycle of the operation
 * screens and checks which answers reach the caller. RunSteps connects axis 1, calls Ready, and
 * requests ServoOn. Its response handler then chains the requests: the first ServoOn 00 starts a
 * Plus step, each Plus 00 asks for Continue, and each Continue 0C queues the next Plus after a
 * rest until enough steps have started. Any other non-00 Continue result, or an Error, releases
 * the waiting test thread. The two facts vary the answer delay, the ServoOn cycle, the wait before
 * Continue and the rest between steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS04000.Communication;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>
    /// 試運転の通信（049 TestOperationManager）を、041 の JOG 調整・039 のイナーシャ計測・049 の位置決め動作と同じ手順
    /// （正方向の 1 ステップ、その応答 00 で 0C まで継続、休止して次のステップ）でスタンドインに対して動かす
    /// </summary>
    [Collection("Communication")]
    public class TestOperationTests
    {
        /// <summary>
        /// Points DataManager at the shipped database and places setup.config and MotorVersion in
        /// the executable folder before ApplicationSettingsManager.Create, so Create finds them
        /// there.
        /// </summary>
        public TestOperationTests()
        {
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            ApplicationSettingsManager.Create();
        }

        /// <summary>
        /// steps 回の位置決めを rest ms の休止を挟んで行い、届いた応答（操作=結果）を返す。継続が 00/0C 以外なら打ち切る。
        /// answerDelay はつないだ後のアンプの応答の遅れ
        /// </summary>
        private static List<string> RunSteps(AmpStandIn.StandInAmplifier amp, TestOperationTuningService.TestOperationTuningType type,
            int answerDelay, int servoOnCycle, int continueDelay, int steps, int rest)
        {
            // The list is filled on the manager's callback thread and read on the test thread, so
            // every access is under lock(answers).
            var answers = new List<string>();
            // Set only by a final Continue result or by an Error. The test thread waits on it for
            // up to 20 s.
            var done = new ManualResetEvent(false);
            AxisManager axis = TestHost.Connect(amp);
            try
            {
                using (var op = new TestOperationManager(null))
                {
                    // Counts Plus steps begun, including the one started from ServoOn. For steps =
                    // 2: ServoOn 00 sets it to 1, the first Continue 0C passes 1 < 2 and sets it
                    // to 2, and the second 0C fails 2 < 2, so it falls through to done.
                    int started = 0;
                    op.OperationResponseReceived += (s, e) =>
                    {
                        foreach (var r in e.ResponseData)
                        {
                            lock (answers) answers.Add(r.RequestOperation + "=" + r.ResultCode);
                            // The started == 0 test makes only the first ServoOn 00 start a step,
                            // so any later ServoOn 00 answers start nothing more.
                            if (r.RequestOperation == TestOperationManager.Operation.ServoOn && r.ResultCode == "00" && started == 0)
                            {
                                started++;
                                op.RequestOperation(TestOperationManager.Operation.Plus);
                            }
                            else if (r.RequestOperation == TestOperationManager.Operation.Plus && r.ResultCode == "00")
                            {
                                Thread.Sleep(continueDelay);   // 呼び手が UI スレッドを経て継続を頼むまでの間
                                // The predicate is false only for 0C.
                                op.RequestOperation(TestOperationManager.Operation.Continue, 50, c => c != "0C");
                            }
                            else if (r.RequestOperation == TestOperationManager.Operation.Continue && r.ResultCode == "0C" && started < steps)
                            {
                                started++;
                                // The next Plus is requested from a pool thread after the rest, so
                                // the response handler returns at once instead of blocking for
                                // rest ms.
                                ThreadPool.QueueUserWorkItem(x => { Thread.Sleep(rest); op.RequestOperation(TestOperationManager.Operation.Plus); });
                            }
                            else if (r.RequestOperation == TestOperationManager.Operation.Continue && r.ResultCode != "00")
                                done.Set();
                        }
                    };
                    // An Error records its request and result codes and also ends the wait, so a
                    // failing run reports at once instead of timing out.
                    op.Error += (s, e) => { lock (answers) answers.Add("Error " + e.RequestCode + "=" + e.ResultCode); done.Set(); };
                    // The delay is applied only after Connect, so it covers Ready and everything
                    // after it. It is cleared again before End.
                    amp.AnswerDelay = answerDelay;
                    // Ready must answer 00 before any operation is requested. The axis number is
                    // the text passed to Connect, parsed to a byte.
                    Assert.Equal("00", op.Ready(byte.Parse(axis.AxisNo), type, false));
                    op.RequestOperation(TestOperationManager.Operation.ServoOn, servoOnCycle, c => true);
                    // If done is not set within 20 s, the answers collected so far become the
                    // failure message.
                    Assert.True(done.WaitOne(20000), string.Join(" ", answers));
                    amp.AnswerDelay = 0;
                    op.End();
                }
            }
            finally
            {
                // Disconnects even when an assertion above has thrown, so the next test in the
                // Communication collection starts with no open axis.
                axis.DisConnect();
            }
            // Returns a copy, so a late callback still adding to the list cannot change what the
            // caller asserts on.
            lock (answers) return answers.ToList();
        }

        /// <summary>
        /// 応答の遅いアンプ（1 回の送信の間にタイマーの起床が入る）でも、1 ステップの応答の後に呼び手が継続を頼む前に停止が出て
        /// 動きを止めることはない（止めると継続が 03 になり、041 は "Continue = 03" で試行を終える）
        /// </summary>
        [Fact]
        public void StepIsNotStoppedBeforeTheCallersContinue()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                // Answers are delayed 250 ms, the ServoOn cycle is 200, the caller waits 100 ms
                // before Continue, and one step runs with no rest. The last answer must be the
                // Continue 0C rather than a 03.
                List<string> answers = RunSteps(amp, TestOperationTuningService.TestOperationTuningType.JogTuning, 250, 200, 100, 1, 0);
                Assert.True(answers.Last() == "Continue=0C", string.Join(" ", answers));
            }
        }

        /// <summary>
        /// 位置決めの間の休止（039 イナーシャ計測・049 位置決め動作の既定は 1000 ms）がキープアライブの 500 ms より長くても、
        /// 完了の後に送る停止の応答は呼び手に届かない（呼び手は停止の 00 で運転を終える）ので、2 回目の位置決めまで進む
        /// </summary>
        [Fact]
        public void RestBetweenStepsGetsNoStopAnswer()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                // No answer delay, ServoOn cycle -1, no wait before Continue, and two steps with a
                // 1000 ms rest. Exactly two Continue 0C answers must arrive, and no answer may
                // start with Stop.
                List<string> answers = RunSteps(amp, TestOperationTuningService.TestOperationTuningType.Inertia, 0, -1, 0, 2, 1000);
                Assert.True(answers.Count(a => a == "Continue=0C") == 2 && !answers.Any(a => a.StartsWith("Stop")), string.Join(" ", answers));
            }
        }
    }
}
