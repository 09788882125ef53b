/*
 * Drives the recommended-value tuning helpers against a StandInAmplifier. Each communication test
 * starts an amplifier, connects an AxisManager through TestHost.Connect, and disconnects in a
 * finally block before the using block stops the amplifier. Position reaches the amplifier through
 * the ApplicationSettingsManager singleton that the constructor creates. The result-file test
 * needs no amplifier and only reads and writes a temporary CSV. Sharing the Communication
 * collection makes xUnit run these tests one after another rather than in parallel with the other
 * classes in that collection.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS01062;
using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS01062.File;
using CalvaVik.SetupSystem.SS01062.WizardPages.Sequence;
using Xunit;

namespace CalvaVik.SetupSystem.Tests
{
    /// <summary>推奨値導出チューニング（041 SS01062）: 実行可否の判定、調整中の JOG、解析結果ファイルの読込をスタンドインに対して動かす。</summary>
    [Collection("Communication")]
    public class Tuning41Tests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs again each time. It
        /// points DataManager at the shipped database, copies the shipped config and motor version
        /// files, and only then creates the settings singleton.
        /// </summary>
        public Tuning41Tests()
        {
            DataManager.DatabasePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "AmpDescription.db3");
            TestHost.PlaceShippedFiles("setup.config", Path.Combine("MotorFiles", "MotorVersion"));
            ApplicationSettingsManager.Create();
        }

        /// <summary>アドバンストチューニングが開く前の判定（FunctionManager.Exec_AdvancedTuning）: 区分 610 の行がそろう型式は実行でき、
        /// 000/001 のマスタコードが欠けると MSG_E020 で断る</summary>
        [Fact]
        public void AmpStatusCheckNeedsTheTuningRowsWithMasterCodes()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    string msg;
                    // With the untouched description table the check passes, and the out message
                    // stays null.
                    Assert.True(FrmSS01062.IsAmpStatusExecutable(axis, out msg));
                    Assert.Null(msg);

                    // Setting MasterCode to DBNull leaves the 610/001 row present but incomplete,
                    // which is enough for the check to fail with the MSG_E020 text looked up
                    // through MessageManager.
                    axis.TBL500SetupApplicationAddress.SelectRow("610", "001")["MasterCode"] = DBNull.Value;
                    Assert.False(FrmSS01062.IsAmpStatusExecutable(axis, out msg));
                    Assert.Equal(MessageManager.GetMessage("MSG_E020"), msg);
                }
                finally
                {
                    // Disconnecting in finally releases the connection even after a failed
                    // assertion, before the amplifier is disposed.
                    axis.DisConnect();
                }
            }
        }

        /// <summary>調整中の往路 JOG（DuringTuningComm）: 型25 の準備、トレース開始、サーボオンと待ちの後に正方向へ動き出し、エラーを通知しない</summary>
        [Fact]
        public void TuningJogStartsTheOutboundMove()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                // Errors arrive asynchronously through CommEvent, so the handler keeps only an
                // ErrorOccured result for the polling loop to see.
                var comm = new DuringTuningComm(new DuringTuningSeq());
                DuringTuningComm.CommEventArgs error = null;
                comm.CommEvent += (s, e) => { if (e.CodeResult == DuringTuningComm.CommEventArgs.Result.ErrorOccured) error = e; };
                try
                {
                    // The steps run in this order: prepare with axis number 1 and a default
                    // TuningCommonInfo, Start, a synchronous jog-ready request, then the
                    // asynchronous start. ASyncRequestJogStart returns before any motion, so the
                    // test polls the position afterwards.
                    comm.OnPrepareLoad(axis, 1, new TuningCommonInfo(), null);
                    comm.Start();
                    comm.SyncRequestJogReady(false);
                    comm.ASyncRequestJogStart(DuringTuningComm.Direction.First);
                    var watch = System.Diagnostics.Stopwatch.StartNew();
                    // 動き出すのはサーボオン後の 2 s 待ちの後。混んだ 2 コアの CI でも間に合うように長めに待つ
                    while (Position(axis) <= 0 && error == null && watch.ElapsedMilliseconds < 20000) Thread.Sleep(50);
                    // When an error was raised, its message becomes the failure text. Otherwise
                    // the position must have turned positive.
                    Assert.True(error == null, error == null ? null : error.ErrorMessage);
                    Assert.True(Position(axis) > 0, "no move in " + watch.ElapsedMilliseconds + " ms");
                }
                finally
                {
                    // Ending the jog comes before DisConnect, so the end request still has a
                    // connection, and it stops the motion even when an assertion failed.
                    comm.SyncRequestJogEnd();
                    axis.DisConnect();
                }
            }
        }

        /// <summary>調整中のトレース条件: 設定のトリガ条件（既定: シングル、CH1 のレベル 0、トリガ前 52 点）を取ると、トリガ CH が要り、
        /// トリガ位置はバッファ（256 点 x2 = 512 点）の 10 %。条件 1 は立上り、2 は立下り</summary>
        [Fact]
        public void TuningTraceTakesTheConfiguredTriggerCondition()
        {
            using (var amp = new AmpStandIn.StandInAmplifier(0).Start())
            {
                AxisManager axis = TestHost.Connect(amp);
                try
                {
                    var info = new TraceConditionInfo();
                    var settings = ApplicationSettingsManager.Instance;
                    // The condition is read from the class 160 application address rows together
                    // with the position-tuning settings. Immediately after reading, no trigger
                    // channel is required.
                    info.ReadCondition(axis, new SS00080.ApplicationAddressInfoManager(axis.TBL500SetupApplicationAddress, "160"), settings, settings.SettingsPositionTuning);
                    Assert.False(info.RequiredTriggerCH);

                    // With condition 1 a trigger channel becomes required. The 52 pre-trigger
                    // points are 10.2 % of the 512-point buffer, which matches the expected
                    // TriggerIndex of 10.
                    info.SetTraceTriggerCondition(SS06000.Util.ClsTraceInfo.TriggerKind.TrigerCondition1);
                    Assert.True(info.RequiredTriggerCH);
                    Assert.Equal(SS06000.TriggerMode.Single, info.TriggerMode);
                    Assert.Equal(SS06000.TriggerSlope.Up, info.TriggerSlope);
                    Assert.Equal(52, (int)info.TriggerBufferPoint);
                    Assert.Equal(10, info.TriggerIndex);

                    // Between conditions 1 and 2, only the slope is checked.
                    info.SetTraceTriggerCondition(SS06000.Util.ClsTraceInfo.TriggerKind.TrigerCondition2);
                    Assert.Equal(SS06000.TriggerSlope.Down, info.TriggerSlope);
                }
                finally
                {
                    axis.DisConnect();
                }
            }
        }

        /// <summary>
        /// Reads one 4-byte item at the position address in a single request and fails the test
        /// unless the request succeeds. The reply is a hex string parsed as Int32. For an
        /// eight-digit value with the top bit set, such as FFFFFFFF, base-16 Convert.ToInt32 gives
        /// -1, so a move in the negative direction reads below zero.
        /// </summary>
        private static int Position(AxisManager axis)
        {
            var req = new RequestProcess(axis.AxisNumber);
            req.SendService.Add(AddressParameterReadService.CreateSendServiceString(AmpStandIn.StandInAmplifier.AddrPosition, 4, 1));
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(req);
            Assert.Equal(CommunicationResult.Success, req.Result);
            return Convert.ToInt32(AddressParameterReadService.GetValueString(req.RecvService[0]), 16);
        }

        /// <summary>解析結果ファイル（出力ファイル1）: 先頭行は見出し、実行回数・次ステップ・次回数・完了・エラー・最終の後に調整値と測定値が続く。
        /// 一行でも読めなければ全体を失敗（null）にする</summary>
        [Fact]
        public void AdjustResultFileReadsRowsAndRejectsABrokenOne()
        {
            // The file name is fixed, and the finally block deletes the file.
            string path = Path.Combine(Path.GetTempPath(), "t41_output1.csv");
            try
            {
                // The header row is skipped. Row one carries NaN as its second measurement. Row
                // two has completion flag 1, final flag 1 and adjustment value 135.
                System.IO.File.WriteAllLines(path, new[] {
                    "Count,Step,Exec,Complete,Error,Final,P1,M1,M2,M3",
                    "1,1,2,0,0,0,120,1.5,NaN,3",
                    "2,2,1,1,0,1,135,1.25,2,3" });
                var rows = PTuningAdjustResultFile.Load(path, 1);
                Assert.Equal(2, rows.Count);
                Assert.Equal(PTuningAdjustResult.StatusCompletionFlag.Completed, rows[1].CompletionFlag);
                Assert.True(rows[1].IsFinalData);
                Assert.Equal(135m, rows[1].AdjustParameter[0]);
                // The NaN measurement loads with a dash as its ValueString instead of failing its
                // row.
                Assert.Equal("-", rows[0].MeasureData[1].ValueString);

                // The appended row has x in the step column, which cannot be read as a number.
                // Load then returns null rather than the two readable rows.
                System.IO.File.AppendAllText(path, "3,x,1,1,0,1,135,1,2,3\r\n");
                Assert.Null(PTuningAdjustResultFile.Load(path, 1));
            }
            finally
            {
                // Deleted even when an assertion failed, so the fixed name is free for the next
                // run.
                System.IO.File.Delete(path);
            }
        }
    }
}
